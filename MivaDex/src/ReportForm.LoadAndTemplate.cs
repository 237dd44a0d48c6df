using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace MivaDex
{
    public partial class ReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// While ReportForm_Load builds the table of one nominal mode, SetCellValue2 writes into
        /// it: row 1 names the columns, each later row is one test point. Null otherwise.
        /// </summary>
        private DataTable grid_table;

        /// <summary>
        /// Fills what the callers (MarsForm.Files.cs) leave to the window: the nominal modes in the
        /// combo box, one table per mode in dt and data_list, the device and method details and the
        /// reference meter; then shows the first mode. A table has the columns and rows of the
        /// report's table for the method, scheme and mode type (TemplateFillHeaderMeter/Preob and
        /// TemplateFillDataMeter/Preob): the accepted points (state 1) of the mode, numbered from 1.
        /// </summary>
        private void ReportForm_Load(object sender, EventArgs e)
        {
            PHASING ph = Schem == 0 ? PHASING.PH_34 : Schem == 1 ? PHASING.PH_33 : PHASING.PH_12;
            POWER_TYPE pt = ReportPowerType();
            string volt = " " + LocRM.GetString("VoltString");

            for (int n = 0; n < NominalBlock.Count; n++)
            {
                __NominalData nb = NominalBlock[n];

                // название режима, как в главном окне (MarsForm.LoadMethod.cs)
                string u = Schem == 0 ? nb.Unom + volt + ", [ " + nb.ULinnom + volt + " ]" : Schem == 1 ? nb.ULinnom + volt : nb.Unom + volt;
                string i = nb.Inom + " " + LocRM.GetString("AmperString");
                if (MetodType == 0)
                    NominalComboBox.Items.Add(nb.Type != 1 ? u + ", " + i : u);
                else if (pt == POWER_TYPE.Current)
                    NominalComboBox.Items.Add(i);
                else if (pt == POWER_TYPE.Freq)
                    NominalComboBox.Items.Add(nb.Unom + volt + ", " + nb.Fnom + " " + LocRM.GetString("HertsString"));
                else if (pt == POWER_TYPE.U)
                    NominalComboBox.Items.Add(nb.Unom + volt);
                else
                    NominalComboBox.Items.Add(u + ", " + i);

                // таблица режима
                REPORT_TYPE type = nb.Type == 1 ? REPORT_TYPE.SAMOHOD : nb.Type == 2 ? REPORT_TYPE.CHUVSTV : REPORT_TYPE.METROLOG;
                grid_table = new DataTable();
                if (MetodType == 0)
                    TemplateFillHeaderMeter(pt, type, ph, new Point(1, 1));
                else
                    TemplateFillHeaderPreob(pt, ph, new Point(1, 1));
                int row = 2;
                for (int m = 0; m < prof_list.Count; m++)
                {
                    if (prof_list[m].mode == nb.number && results[m].state == 1)
                    {
                        if (MetodType == 0)
                            TemplateFillDataMeter(pt, type, ph, new Point(row, 1), m, row - 1);
                        else
                            TemplateFillDataPreob(pt, ph, new Point(row, 1), m, row - 1);
                        row++;
                    }
                }
                dt.Add(grid_table);
                // no empty row for new entries: the table only shows results (an empty mode then
                // gives the grid nothing to edit when it takes the focus)
                data_list.Add(new DataView(grid_table) { AllowNew = false });
            }
            grid_table = null;

            // прибор и методика
            InfoListBox.Items.Add(LocRM.GetString(MetodType == 0 ? "MeterString" : "PreobString") + ": " + DeviceName);
            InfoListBox.Items.Add(LocRM.GetString("SerialNumberString1") + ": " + Number);
            InfoListBox.Items.Add(LocRM.GetString("YearOfReleaseString1") + ": " + Year);
            InfoListBox.Items.Add(LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class));
            InfoListBox.Items.Add(LocRM.GetString("TestingMethodString") + ": " + MetodName);
            InfoListBox.Items.Add(LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString(ph == PHASING.PH_34 ? "Ph34String1" : ph == PHASING.PH_33 ? "Ph33String1" : "Ph12String1"));
            string[] kind = { "", "ActivePowerString", "ApparentPowerString", "ReactiveGeomPowerString", "ReactiveSdvPowerString",
                              "ReactivePerPowerString", "CurrentString", "FreqString", "VoltageString", "ReactivePowerString" }; // по POWER_TYPE
            string power = LocRM.GetString(kind[(int)pt]);
            if (pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv || pt == POWER_TYPE.RPerek)
                power = LocRM.GetString("ReactivePowerString") + " (" + power + ")";
            InfoListBox.Items.Add(LocRM.GetString("PowerTypeString") + ": " + power);
            if (MetodType != 0)
            {
                InfoListBox.Items.Add(LocRM.GetString("InputRangeMeasuringString") + ": [" + Convert.ToString(PerMin) + " ... " + Convert.ToString(PerMax) + "]");
                InfoListBox.Items.Add(LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput);
            }
            if (IvtmInfo.exists)
            {
                InfoListBox.Items.Add(LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature + " C");
                InfoListBox.Items.Add(LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie + " " + LocRM.GetString("DavlenieOboznString"));
                InfoListBox.Items.Add(LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost + " %");
            }

            // эталон
            EtalonStripLabel.Text = LocRM.GetString("EtalonString") + ": " + EtDevice + ", " + LocRM.GetString("SerialNumberString1") + ": " + EtNumber +
                ", " + LocRM.GetString("VersionString") + ": " + EtVersion + ", " + LocRM.GetString("TestingDateString") + ": " + CalibrationDate.ToShortDateString();

            if (NominalComboBox.Items.Count > 0)
                NominalComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The report's power type as the template methods name it: for meters by PowerType, for
        /// transducers by PreobType, with the same fallbacks as ExportExcelButton_Click.
        /// </summary>
        private POWER_TYPE ReportPowerType()
        {
            if (MetodType == 0)
                return PowerType == 1 ? POWER_TYPE.Apparent : PowerType == 2 ? POWER_TYPE.RPerek : PowerType == 3 ? POWER_TYPE.RSdv
                    : PowerType == 4 ? POWER_TYPE.RGeom : POWER_TYPE.Active;
            return PreobType == 1 ? POWER_TYPE.Current : PreobType == 2 ? POWER_TYPE.Active : PreobType == 3 ? POWER_TYPE.Apparent
                : PreobType == 4 ? POWER_TYPE.Reactive : PreobType == 5 ? POWER_TYPE.Freq : POWER_TYPE.U;
        }

        /// <summary>
        /// Export to a template: the user picks an Excel or Word file with the markers %date%,
        /// %device%, … and %table_…%; it is opened in Excel (ws) or Word (doc), the *_New method
        /// for the same MetodType, Schem, PowerType and PreobType as ExportExcelButton_Click
        /// fills it, and the application is shown with the result, which the user saves.
        /// </summary>
        private void TemplateExport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            string excelFiles = "*.xls;*.xlsx;*.xlt;*.xltx", wordFiles = "*.doc;*.docx;*.dot;*.dotx;*.rtf";
            dialog.Filter = LocRM.GetString("TemplateFileString") + " (" + excelFiles + ";" + wordFiles + ")|" + excelFiles + ";" + wordFiles
                + "|" + LocRM.GetString("DocExcelString") + " (" + excelFiles + ")|" + excelFiles
                + "|" + LocRM.GetString("DocWordString") + " (" + wordFiles + ")|" + wordFiles;
            if (dialog.ShowDialog() == DialogResult.Cancel)
                return;

            Excel.Application xl = null;
            Word.Application word = null;
            if (Path.GetExtension(dialog.FileName).ToLower().StartsWith(".xl"))
            {
                xl = new Excel.Application();
                ws = (Excel.Worksheet)xl.Workbooks.Open(dialog.FileName).Worksheets[1];
            }
            else
            {
                word = new Word.Application();
                doc = word.Documents.Open(dialog.FileName);
            }

            // the same choice as in ExportExcelButton_Click: [Schem][PowerType] for meters (Schem
            // 0 to 2 only, PowerType 1 to 4, any other active), PreobType 1 to 5 for transducers
            // (any other voltage) with Schem 0, 1 or any other for P, S and Q
            if (MetodType == 0)
            {
                Action[][] meter = {
                    new Action[] { ExportActivePowerMeter34_New, ExportApparentPowerMeter34_New, ExportPerekrReactivePowerMeter34_New, ExportShiftReactivePowerMeter34_New, ExportGeomReactivePowerMeter34_New },
                    new Action[] { ExportActivePowerMeter33_New, ExportApparentPowerMeter33_New, ExportPerekrReactivePowerMeter33_New, ExportShiftReactivePowerMeter33_New, ExportGeomReactivePowerMeter33_New },
                    new Action[] { ExportActivePowerMeter12_New, ExportApparentPowerMeter12_New, ExportPerekrReactivePowerMeter12_New, ExportShiftReactivePowerMeter12_New, ExportGeomReactivePowerMeter12_New } };
                if (Schem >= 0 && Schem <= 2)
                    meter[Schem][PowerType >= 1 && PowerType <= 4 ? PowerType : 0]();
            }
            else
            {
                int s = Schem == 0 ? 0 : Schem == 1 ? 1 : 2;
                Action[] preob = { ExportVoltagePreob_New, ExportCurrentPreob_New,
                    new Action[] { ExportActivePowerPreob34_New, ExportActivePowerPreob33_New, ExportActivePowerPreob12_New }[s],
                    new Action[] { ExportApparentPowerPreob34_New, ExportApparentPowerPreob33_New, ExportApparentPowerPreob12_New }[s],
                    new Action[] { ExportReactivePowerPreob34_New, ExportReactivePowerPreob33_New, ExportReactivePowerPreob12_New }[s],
                    ExportFreqPreob_New };
                preob[PreobType >= 1 && PreobType <= 5 ? PreobType : 0]();
            }

            // The filled template is the user's now; the next export starts without it.
            ws = null;
            doc = null;
            if (xl != null)
                xl.Visible = true;
            else
                word.Visible = true;
        }
    }
}
