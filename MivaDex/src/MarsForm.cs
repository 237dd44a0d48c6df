/*
 * Builds the main measurement form, restoring settings from a binary config file in the working
 * directory, localizing its text and preparing the results grid and device event handlers. The
 * constructor deserializes the config into port, rate and meteo settings and the language. If any
 * step fails, it falls back to fixed defaults. It then sets the thread cultures before building
 * controls and reading strings, so culture-sensitive lookups and number formatting follow the
 * chosen language. The Load handler finishes setup: grid headers, initial enable states, the first
 * nominal entry, reference and generator ports, divider choices and event subscriptions.
 * CalcProfile derives peak amplitudes and line-to-line voltages from a profile's phase values.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using DataCnv;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using DeviceExchange;

namespace MivaDex
{

    public partial class MarsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once in the constructor from the process working directory, not the executable's
        /// folder; the config path is built from it by appending a backslash and the file name.
        /// </summary>
        public String dir_str = "";
        public ServerData SD = new ServerData();
        public UppuData ED = new UppuData();
        public __ProfInfo ProfInfo = new __ProfInfo();
        public Thread EmThread, GenThread, PtncThread, MeteoThread;
        int et_thread, gen_thread, ptnc_thread, meteo_thread;
        public int index_profile = -1, index_mode = -1, NumUsred = 1, NumPause = 2;
        bool poverka, requesting;
        public bool Podstr, Pchek, Uchek, Ichek, Achek;
        bool stop_pov, was_stop_pov;
        public int f_prof, c_prof, CalcTime;
        public String[] ParList;
        double VoltageDivider = 1;
        private string str = "0";

        /// <summary>
        /// Created in the constructor only after InitializeComponent; LoadMainFormStrings and
        /// MarsForm_Load both read it, so neither may run before construction reaches that point.
        /// </summary>
        private System.Resources.ResourceManager LocRM;
        /// <summary>
        /// Language is normalized in the constructor to either English or Russian; NewLanguage
        /// starts equal to it.
        /// </summary>
        private _Lang Language, NewLanguage;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem AddProfileMenuItem;
        private ToolStripMenuItem DeleteProfileMenuItem;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem FileMenuItem;
        private ToolStripMenuItem NewMenuItem;
        private ToolStripMenuItem LoadMenuItem;
        private ToolStripMenuItem SaveMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem ExitMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem AddDeviceMenuItem;
        private ToolStripMenuItem DeleteDeviceMenuItem;
        private ToolStripMenuItem DevicePropertiesMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ImageList imageList1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem DisableDeviceMenuItem;
        private ToolStripMenuItem OptionsMenuItem;
        private ToolStripMenuItem ParamsMenuItem;
        private Panel panel1;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private GroupBox ProfileGroupBox;
        private GroupBox groupBox3;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox UcUaTextBox;
        private TextBox UbUcTextBox;
        private TextBox UaUbTextBox;
        private Button AtoCButton;
        private Button AtoBButton;
        private Label label4;
        private Label label3;
        private Label label2;
        private TextBox UIcTextBox;
        private TextBox UIbTextBox;
        private TextBox UIaTextBox;
        private TextBox IcTextBox;
        private TextBox UcTextBox;
        private TextBox UbTextBox;
        private TextBox IbTextBox;
        private TextBox IaTextBox;
        private TextBox UaTextBox;
        private Label label13;
        private Label label12;
        private TextBox KiTextBox;
        private TextBox KuTextBox;
        private ToolStripMenuItem RequestDeviceMenuItem;
        private System.Windows.Forms.Timer MainTimer;
        private ImageList imageList2;
        private ToolStripMenuItem ModeMenuItem;
        private ToolStripMenuItem AutoMenuItem;
        private ToolStripMenuItem PoluAutoMenuItem;
        private ToolStripMenuItem RequestAllDevicesMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem StopRequestMenuItem;
        private GroupBox MeterPovGroupBox;
        private Panel panel7;
        private Panel panel11;
        private Panel panel9;
        private Panel panel13;
        private Panel panel2;
        private GroupBox groupBox1;
        private Label UcUaLabel;
        private Label UbUcLabel;
        private Label UaUbLabel;
        private TextBox UcaEtTextBox;
        private TextBox UbcEtTextBox;
        private TextBox UabEtTextBox;
        private GroupBox PowerGroupBox;
        private TextBox PaEtTextBox;
        private Label IcLabel;
        private Label IbLabel;
        private Label IaLabel;
        private Label UcLabel;
        private Label UbLabel;
        private Label UaLabel;
        private TextBox IcEtTextBox;
        private TextBox IbEtTextBox;
        private TextBox IaEtTextBox;
        private TextBox UcEtTextBox;
        private TextBox UbEtTextBox;
        private TextBox UaEtTextBox;
        private ToolStrip toolStrip1;
        private ToolStripButton StopPovButton;
        private ToolStripProgressBar progressBar1;
        private ToolStripButton StartPovButton;
        private ToolStripLabel StateLabel;
        private ToolStripSeparator toolStripSeparator4;

        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton SaveResultsButton;
        private ToolStripButton LoadResultsButton;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton ReportButton;
        private ToolStripSeparator toolStripSeparator7;
        private TextBox PbEtTextBox;
        private TextBox PcEtTextBox;
        private TextBox PsEtTextBox;
        private TextBox KpaEtTextBox;
        private TextBox KpcEtTextBox;
        private TextBox KpbEtTextBox;
        private TextBox KpsEtTextBox;
        private Label label10;
        private Label label9;
        private Label label1;
        private Label label11;
        private System.Windows.Forms.Timer CalcTimer;
        private ToolStripLabel State2Label;
        private ToolStripSeparator toolStripSeparator8;
        private SourceGrid2.Grid grid1;
        private ToolStripButton MetodButton;
        private Panel panel6;
        private ComboBox NominalComboBox;
        private Button NomButton;
        private Label label8;
        private TextBox MaxErrorTextBox;
        private GroupBox groupBox2;
        private Label label14;
        private TextBox FreqTextBox;
        private ToolStripMenuItem RestartMenuItem;
        private OpenFileDialog OpenMetodFileDialog;
        private SaveFileDialog SaveMetodFileDialog;
        private CheckBox UaCheckBox;
        private CheckBox IaCheckBox;
        private CheckBox IbCheckBox;
        private CheckBox UbCheckBox;
        private CheckBox IcCheckBox;
        private CheckBox UcCheckBox;

        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private Label ConstLabel;
        private Panel FirstMeterPovPanel;
        private RadioButton NumImp2RadioButton;
        private TextBox TimePovTextBox;
        private RadioButton TimePovRadioButton;
        private TextBox NumImpTextBox;
        private RadioButton NumImpRadioButton;
        private Label ModeTypeLabel;
        private TextBox edPause;
        private Label label17;

        private ToolStripButton SaveAllResults;
        private ToolStripMenuItem LanguageMenuItem;
        private ToolStripMenuItem RusLangMenuItem;
        private ToolStripMenuItem EngLangMenuItem;
        private Panel SecondMeterPovPanel;
        private TextBox ExtrNumImpTextBox;
        private TextBox ExtrTimeTextBox;
        private Label label16;
        private Label label15;
        private ListView ProfListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel panel8;
        private ComboBox UDivComboBox;
        private Label label18;

        /// <summary>
        /// Order matters here: settings and language first, then culture, then controls, then
        /// resource strings, then menu check marks that depend on both controls and language.
        /// </summary>
        public MarsForm()
        {
            // Default used when the config cannot be read, because the catch block never assigns
            // Language.
            Language = _Lang.Russian;
            // Depends on the directory the process was started from, so launching from elsewhere
            // makes the config lookup fail and the defaults apply.
            dir_str = System.IO.Directory.GetCurrentDirectory();
            FileStream fs = null;
            try
            {
                // FileMode.Open throws if the file is absent, which sends control to the catch
                // block with fs still null.
                fs = new FileStream(dir_str + "\\config.cfg", FileMode.Open, FileAccess.Read);
                BinaryFormatter bf = new BinaryFormatter();
                // The cast throws if the stream holds some other type; that exception also lands
                // in the catch block and resets every setting to defaults.
                __IO_CONFIG Rec = (__IO_CONFIG)bf.Deserialize(fs);
                // Closed right after reading; if Deserialize throws first, the catch block closes
                // it instead.
                fs.Close();
                SD.EtPort = Rec.et_port;
                SD.EtRate = Rec.et_rate;
                SD.GenPort = Rec.gen_port;
                SD.GenRate = Rec.gen_rate;
                SD.MeteoPort = Rec.meteo_port;
                SD.MeteoRate = Rec.meteo_rate;
                SD.MeteoNetAddress = Rec.meteo_net_address;
                SD.IsMeteoDeviceEnabled = Convert.ToBoolean(Rec.is_meteo_device_enabled);

                // A null or empty stored meteo port replaces all four meteo settings with the
                // defaults, while the reference and generator values just read from the file are
                // kept.
                if (SD.MeteoPort == null || SD.MeteoPort == "")
                {
                    SD.MeteoPort = "COM3";
                    SD.MeteoRate = 9600;
                    SD.MeteoNetAddress = 1;
                    SD.IsMeteoDeviceEnabled = false;
                }
                // Only the meteo device is copied into ED here; the reference and generator ports
                // are copied later in MarsForm_Load.
                ED.meteo_dev.address = SD.MeteoNetAddress;
                ED.meteo_dev.port = SD.MeteoPort;
                ED.meteo_dev.rate = SD.MeteoRate;

                // Assigned last, so Language changes only when the whole read succeeded; the
                // switch below turns any value other than English into Russian.
                Language = (_Lang)Rec.Lang;
            }
            catch
            {
                // fs is null when the FileStream constructor itself threw, so only an opened
                // stream is closed.
                if (fs != null)
                    fs.Close();
                // Every port, rate and meteo setting gets a default, overwriting any values
                // assigned from the file before the failure.
                SD.EtPort = "COM1";
                SD.EtRate = 115200;
                SD.GenPort = "COM2";
                SD.GenRate = 115200;
                SD.MeteoPort = "COM3";
                SD.MeteoRate = 9600;
                SD.MeteoNetAddress = 1;
                SD.IsMeteoDeviceEnabled = false;
                ED.meteo_dev.address = SD.MeteoNetAddress;
                ED.meteo_dev.port = SD.MeteoPort;
                ED.meteo_dev.rate = SD.MeteoRate;
            }

            // Sets both UI culture, which selects resource strings, and formatting culture, which
            // decides how Convert.ToString writes numbers; false ignores the user's own overrides
            // of that culture's settings.
            switch (Language)
            {
                case _Lang.English:
                    {
                        Thread.CurrentThread.CurrentUICulture=new CultureInfo("en-US",false);
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
                        break;
                    }
                default:
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU",false);
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU", false);
                        // Normalizes unknown stored values to Russian, so the menu switch below
                        // always matches one of its two cases.
                        Language = _Lang.Russian;
                        break;
                    }
            }

            NewLanguage = Language;
            // Creates the controls that LoadMainFormStrings and the menu check marks below write
            // to.
            InitializeComponent();
            //Инициализация ресурсов
            LocRM = new ResourceManager("MivaDex.TextItems",
                    System.Reflection.Assembly.GetExecutingAssembly());
            //Перевод текста главной формы
            LoadMainFormStrings();

            // Exactly one of the two language items ends checked, because Language is by now
            // either Russian or English.
            switch (Language)
            {
                case _Lang.Russian:
                    {
                        EngLangMenuItem.Checked = false;
                        RusLangMenuItem.Checked = true;
                        break;
                    }
                case _Lang.English:
                    {
                        EngLangMenuItem.Checked = true;
                        RusLangMenuItem.Checked = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Rewrites all visible captions, tooltips and menu texts from LocRM under the current UI
        /// culture and always returns true. A key missing from the resources gives null from
        /// GetString.
        /// </summary>
        public bool LoadMainFormStrings()
        {
            this.Text = LocRM.GetString("DrasaNiaUPPUString");
            NomButton.Text = LocRM.GetString("NomButtonString");
            // Assumes the list view already has at least two columns from InitializeComponent;
            // index 1 is the second column.
            ProfListView.Columns[1].Text = LocRM.GetString("NameString");
            groupBox1.Text = LocRM.GetString("MeterageString");
            ProfileGroupBox.Text = LocRM.GetString("ProfileString");
            UaCheckBox.Text = "Ua, " + LocRM.GetString("VoltString");
            UbCheckBox.Text = "Ub, " + LocRM.GetString("VoltString");
            UcCheckBox.Text = "Uc, " + LocRM.GetString("VoltString");
            IaCheckBox.Text = "Ia, " + LocRM.GetString("AmperString");
            IbCheckBox.Text = "Ib, " + LocRM.GetString("AmperString");
            IcCheckBox.Text = "Ic, " + LocRM.GetString("AmperString");
            UaLabel.Text = "Ua(" + LocRM.GetString("VoltString") + ")";
            UbLabel.Text = "Ub(" + LocRM.GetString("VoltString") + ")";
            UcLabel.Text = "Uc(" + LocRM.GetString("VoltString") + ")";
            UaUbLabel.Text = "Uab(" + LocRM.GetString("VoltString") + ")";
            UbUcLabel.Text = "Ubc(" + LocRM.GetString("VoltString") + ")";
            UcUaLabel.Text = "Uca(" + LocRM.GetString("VoltString") + ")";
            IaLabel.Text = "Ia(" + LocRM.GetString("AmperString") + ")";
            IbLabel.Text = "Ib(" + LocRM.GetString("AmperString") + ")";
            IcLabel.Text = "Ic(" + LocRM.GetString("AmperString") + ")";
            label14.Text = LocRM.GetString("FreqNetString") + ", " + LocRM.GetString("HertsString") + ":";
            // Right-aligns the label against its text box with a 7-pixel gap, using the label's
            // Width after the new text is set; e.g. a box at Left 200 and a label 120 wide puts
            // the label at Left 73. The same pattern repeats for the other labels below.
            label14.Left = FreqTextBox.Left - label14.Width - 7;
            label8.Text = LocRM.GetString("ErrorLimitString") + ":";
            label8.Left = MaxErrorTextBox.Left - label8.Width - 7;
            label12.Text = "Ku, " + LocRM.GetString("OverLoadString") + ", %";
            label12.Left = KuTextBox.Left - label12.Width - 7;
            label13.Text = "Ki, " + LocRM.GetString("OverLoadString") + ", %";
            label13.Left = KiTextBox.Left - label13.Width - 7;
            label17.Text = LocRM.GetString("PauseBeforeTestingString") + ":";
            label17.Left = edPause.Left - label17.Width - 7;
            MeterPovGroupBox.Text = LocRM.GetString("MeterPovGroupBoxString");
            NumImpRadioButton.Text = LocRM.GetString("NumCalcImpString");
            NumImp2RadioButton.Text = LocRM.GetString("SettingNumImpString") + ":";
            TimePovRadioButton.Text = LocRM.GetString("MeterTimeTestString") + ":";
            label16.Text = LocRM.GetString("NumImpString") + ":";
            label16.Left = ExtrNumImpTextBox.Left - label16.Width - 7;
            label15.Text = LocRM.GetString("TimeIntervalString") + ":";
            label15.Left = ExtrTimeTextBox.Left - label15.Width - 7;
            label18.Text = LocRM.GetString("VoltageDividerString") + ":";

            // Toolbar buttons show no text of their own here, so only their tooltips are
            // localized.
            StartPovButton.ToolTipText = LocRM.GetString("StartTestingString");
            StopPovButton.ToolTipText = LocRM.GetString("StopTestingString");
            MetodButton.ToolTipText = LocRM.GetString("MethodParamString");
            LoadResultsButton.ToolTipText = LocRM.GetString("LoadTestingResultsFromFileString");
            SaveResultsButton.ToolTipText = LocRM.GetString("SaveTestingResultsToFileString");
            SaveAllResults.ToolTipText = LocRM.GetString("SaveAllTestingResultsString");
            ReportButton.ToolTipText = LocRM.GetString("ViewTestingResultsString");

            FileMenuItem.Text = LocRM.GetString("FileMenuItem");
            NewMenuItem.Text = LocRM.GetString("NewMenuItem");
            LoadMenuItem.Text = LocRM.GetString("LoadMenuItem");
            SaveMenuItem.Text = LocRM.GetString("SaveMenuItem");
            ExitMenuItem.Text = LocRM.GetString("ExitMenuItem");
            ModeMenuItem.Text = LocRM.GetString("ModeMenuItem");
            AutoMenuItem.Text = LocRM.GetString("AutoMenuItem");
            PoluAutoMenuItem.Text = LocRM.GetString("PoluAutoMenuItem");
            OptionsMenuItem.Text = LocRM.GetString("OptionsMenuItem");
            ParamsMenuItem.Text = LocRM.GetString("ParamsMenuItem") + " ...";
            LanguageMenuItem.Text = LocRM.GetString("LanguageString");
            RusLangMenuItem.Text = LocRM.GetString("RusLangString");
            EngLangMenuItem.Text = LocRM.GetString("EngLangString");
            EngLangMenuItem.Text = LocRM.GetString("EngLangString");
            toolStripMenuItem1.Text = LocRM.GetString("ReferenceMenuItem");
            toolStripMenuItem4.Text = LocRM.GetString("HelpMenuItem");
            toolStripMenuItem5.Text = LocRM.GetString("AboutMenuItem");

            AddProfileMenuItem.Text = LocRM.GetString("AddProfileString");
            DeleteProfileMenuItem.Text = LocRM.GetString("DeleteProfileString");
            // Reuses the ParamsMenuItem string, but without the " ..." suffix added to the main
            // menu item above.
            DevicePropertiesMenuItem.Text = LocRM.GetString("ParamsMenuItem");

            AddDeviceMenuItem.Text = LocRM.GetString("AddDevicePTNCHString");
            DeleteDeviceMenuItem.Text = LocRM.GetString("DeleteDevicePTNCHString");
            DisableDeviceMenuItem.Text = LocRM.GetString("DisableDevicePTNCHString");
            RequestAllDevicesMenuItem.Text = LocRM.GetString("RequestAllDevicesString");
            RequestDeviceMenuItem.Text = LocRM.GetString("RequestDeviceString");
            RestartMenuItem.Text = LocRM.GetString("StartDevicePTNCHString");
            StopRequestMenuItem.Text = LocRM.GetString("StopRequestString");

            return true;
        }

        /// <summary>
        /// Runs after construction, so LocRM and the culture are already set; builds the results
        /// grid, sets initial control states and subscribes the device event handlers.
        /// </summary>
        private void MarsForm_Load(object sender, EventArgs e)
        {
            SourceGrid2.VisualModels.Common common=new SourceGrid2.VisualModels.Common(false);
            grid1.BorderStyle = BorderStyle.Fixed3D;
            grid1.Selection.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            // Nine columns are created, matching header cells 0 to 8 below; row 0 is inserted by
            // hand to hold the headers.
            grid1.ColumnsCount = 9;
            grid1.FixedRows = 0;
            grid1.Rows.Insert(0);
            grid1[0, 0] = new SourceGrid2.Cells.Real.Header(LocRM.GetString("PTNCHString"));
            grid1[0, 1] = new SourceGrid2.Cells.Real.Header(LocRM.GetString("ExchangeString"));
            grid1[0, 2] = new SourceGrid2.Cells.Real.Header("% ....");
            grid1[0, 3] = new SourceGrid2.Cells.Real.Header(LocRM.GetString("ImpulsesString"));
            grid1[0, 4] = new SourceGrid2.Cells.Real.Header(LocRM.GetString("ErrorString") + " %");
            grid1[0, 5] = new SourceGrid2.Cells.Real.Header(LocRM.GetString("ErrorLimitString1") + " %");
            grid1[0, 6] = new SourceGrid2.Cells.Real.Header(LocRM.GetString("MeterString"));
            grid1[0, 7] = new SourceGrid2.Cells.Real.Header(LocRM.GetString("SerialNumberString"));
            grid1[0, 8] = new SourceGrid2.Cells.Real.Header(LocRM.GetString("YearOfReleaseString"));
            // Fixed widths add up to 670 pixels across the nine columns.
            grid1.Columns[0].Width = 70;
            grid1.Columns[1].Width = 90;
            grid1.Columns[2].Width = 60;
            grid1.Columns[3].Width = 110;
            grid1.Columns[4].Width = 90;
            grid1.Columns[5].Width = 60;
            grid1.Columns[6].Width = 60;
            grid1.Columns[7].Width = 70;
            grid1.Columns[8].Width = 60;

            LoadPTNCH();
            // Starting state: profiles can be added but not deleted, the profile group is
            // disabled, and stop, report and save buttons stay off.
            AddProfileMenuItem.Enabled = true;
            DeleteProfileMenuItem.Enabled = false;
            ProfileGroupBox.Enabled = false;
            panel8.Enabled = true;
            ProfListView.Items.Clear();
            StopPovButton.Enabled = false;
            ReportButton.Enabled = false;
            SaveResultsButton.Enabled = false;
            SaveAllResults.Enabled = false;
            // A single nominal entry numbered 1 is added with whatever Unom, ULinnom and Inom
            // values its type starts with.
            __NominalData iData = new __NominalData();
            iData.number = 1;
            SD.NominalBlock.Add(iData);
            // Reads index 0, so the text describes the entry just added only when NominalBlock was
            // empty before; numbers are formatted under the culture set in the constructor, e.g.
            // 57.7 shows as "57,7" under ru-RU.
            NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[0].Unom) + " " + LocRM.GetString("VoltString") +
                ", [ " + Convert.ToString(SD.NominalBlock[0].ULinnom) + " " + LocRM.GetString("VoltString") + " ] , " +
                Convert.ToString(SD.NominalBlock[0].Inom) + " " + LocRM.GetString("AmperString"));
            // Selecting index 0 needs the single item added just above; an empty combo box would
            // throw here.
            NominalComboBox.SelectedIndex = 0;
            PowerGroupBox.Text = LocRM.GetString("ActivePowerString") + " " + LocRM.GetString("PowerString") +
                ", " + LocRM.GetString("WattString");
            StateLabel.Visible = false; State2Label.Visible = false;
            AutoMenuItem.CheckState = CheckState.Checked;
            PoluAutoMenuItem.CheckState = CheckState.Unchecked;
            NumImpRadioButton.Checked = true; TimePovRadioButton.Checked = false;
            NumImpTextBox.Enabled = false; TimePovTextBox.Enabled = false;
            // Reference and generator ports are copied into ED here, from values the constructor
            // already read or defaulted.
            ED.et_em.port = SD.EtPort;
            ED.et_em.rate = SD.EtRate;
            ED.gen.port = SD.GenPort;
            ED.gen.rate = SD.GenRate;

            // Item 0 is a descriptive entry, and array element 0 is skipped by the loop, so combo
            // item k for k of 1 or more shows "1 : " followed by VoltageListDividers[k]; a
            // four-element array gives four items.
            UDivComboBox.Items.Add(LocRM.GetString("VoltageDividerConnectionString"));
            for (int i=1; i<VoltageListDividers.Length; i++)
                UDivComboBox.Items.Add("1 : " + VoltageListDividers[i]);
            UDivComboBox.SelectedIndex = 0;



            // Subscriptions come last, after the grid, combo boxes and ports are set up, so a
            // handler invoked later finds them in place; each one is attached with += and never
            // removed here.
            OnGetEtalonInfo += new GetEtalonInfo(ShowEtalonInfo);
            OnGetEtalonInfoEx += new GetEtalonInfoEx(ShowEtalonInfoEx);
            OnReadZamerInfo += new ReadZamer(ShowZamerInfo);
            OnReadShortZamerInfo += new ReadShortZamer(ShowShortZamerInfo);
            OnReadModeZamerInfo += new ReadModeZamer(ShowModeZamerInfo);
            OnStopModeZamerInfo += new StopModeZamer(StopModeZamerInfo);
            OnReadPtnc += new ReadPtnc(PtncInfo);
            OnStartPtnc += new StartPtnc(StartPtncInfo);
            OnResultPtnc += new ResultPtnc(WorkPtncInfo);
            OnResultPtnc2 += new ResultPtnc2(WorkPtncInfo2);
            OnResultPtnc3 += new ResultPtnc3(WorkPtncInfo3);
            OnSetLimits += new SetLimits(SetLimitsInfo);
            AutomatMeterCalibr += new AMeterCalibr(OnAutomatMeterCalibr);
            OnSetEtalonMode += new SetEtalonMode(SetEtalonModeInfo);
            OnReadGen += new ReadGen(GenInfo);
            OnReadGenEx += new ReadGenEx(GenInfoEx);
            OnGenProf += new GenProf(Generate);
            OnStopGenProf += new StopGenProf(StopGenerate);
            OnGetMeteoDeviceInfo += new GetMeteoDeviceInfo(ShowMeteoDeviceInfo);
            OnReadMeteoData += new ReadMeteoDataDelegate(ShowMeteoData);
        }

        /// <summary>
        /// Fills ProfInfo from the profile, reading voltages from forms 0, 2 and 4 and currents
        /// from forms 1, 3 and 5.
        /// </summary>
        public void CalcProfile(TProfile prof)
        {
            // Multiplying by the square root of 2, about 1.414, turns a sine's RMS amplitude into
            // its peak; a main_garm of 220 gives about 311.1.
            ProfInfo.UaMax = prof.forms[0].main_garm * Math.Pow(2,0.5);
            ProfInfo.UbMax = prof.forms[2].main_garm * Math.Pow(2,0.5);
            ProfInfo.UcMax = prof.forms[4].main_garm * Math.Pow(2,0.5);
            ProfInfo.IaMax = prof.forms[1].main_garm * Math.Pow(2,0.5);
            ProfInfo.IbMax = prof.forms[3].main_garm * Math.Pow(2,0.5);
            ProfInfo.IcMax = prof.forms[5].main_garm * Math.Pow(2,0.5);
            // Law of cosines with the angle in Uan[0] converted from degrees to radians; Ua = Ub =
            // 220 at 120 degrees gives the square root of 48400 + 48400 + 48400, about 381.1, and
            // equal phases at 0 degrees give 0.
            ProfInfo.Uab = Math.Sqrt(Math.Pow(prof.forms[0].main_garm, 2) + Math.Pow(prof.forms[2].main_garm, 2) - 2 * prof.forms[0].main_garm * prof.forms[2].main_garm * Math.Cos(prof.Uan[0] * Math.PI / 180));
            // Same formula for phases B and C, using the angle in Uan[1].
            ProfInfo.Ubc = Math.Sqrt(Math.Pow(prof.forms[2].main_garm, 2) + Math.Pow(prof.forms[4].main_garm, 2) - 2 * prof.forms[2].main_garm * prof.forms[4].main_garm * Math.Cos(prof.Uan[1] * Math.PI / 180));
            // Same formula for phases C and A, using the angle in Uan[2], which closes the set of
            // three line-to-line voltages.
            ProfInfo.Uca = Math.Sqrt(Math.Pow(prof.forms[4].main_garm, 2) + Math.Pow(prof.forms[0].main_garm, 2) - 2 * prof.forms[4].main_garm * prof.forms[0].main_garm * Math.Cos(prof.Uan[2] * Math.PI / 180));
        }
    }
}
