using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static MivaDex.Tests.FormTools;

namespace MivaDex.Tests
{
    // Main window jobs through MarsForm as Program creates it (new, shown, closed):
    // menus and buttons are clicked, context-menu handlers are called by name, and the modal
    // windows they open (dialogs, message boxes, file dialogs) are answered by Answers.
    // The program reads config.cfg from the working folder and ptnclist.ptnc from its own folder.
    [Collection("MarsForm")]
    public class MainWindowTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "mivadex-mw-" + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Directory.GetCurrentDirectory();
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
        readonly string ptnclist = Path.Combine(Application.StartupPath, "ptnclist.ptnc");
        readonly List<MarsForm> forms = new List<MarsForm>();

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            File.Delete(ptnclist);
        }

        public void Dispose()
        {
            foreach (MarsForm f in forms)
                f.Dispose();
            File.Delete(ptnclist);
            Directory.SetCurrentDirectory(oldDir);
            Directory.Delete(dir, true);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }

        MarsForm Open()
        {
            MarsForm f = new MarsForm();
            forms.Add(f);
            f.Show();
            Application.DoEvents();
            // the file dialogs start where a user would have gone (under Mono they start in a remembered folder)
            Get<FileDialog>(f, "OpenMetodFileDialog").InitialDirectory = dir;
            Get<FileDialog>(f, "SaveMetodFileDialog").InitialDirectory = dir;
            return f;
        }

        static void Focus(MarsForm f, int row)
        {
            Get<SourceGrid2.Grid>(f, "grid1").Rows[row].Focus();
        }

        static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (match(c)) return c;
                Control r = Find(c, match);
                if (r != null) return r;
            }
            return null;
        }

        static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;

        // Answers a file dialog (open or save) with the given path, as a user types it and presses Open/Save.
        static Action<Form> FileName(string path)
        {
            return f =>
            {
                Find(f, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                ((Button)Find(f, c => c is Button && (c.Text == "Open" || c.Text == "Save"))).PerformClick();
            };
        }

        // Answers a folder dialog with the given folder.
        static Action<Form> Folder(string path)
        {
            return f =>
            {
                ((FolderBrowserDialog)Get<object>(f, "owner")).SelectedPath = path;
                f.DialogResult = DialogResult.OK;
            };
        }

        // Answers, in order, each modal window opened while it lives; one more window than answers fails the test.
        sealed class Answers : IDisposable
        {
            readonly Queue<Action<Form>> queue;
            readonly HashSet<Form> seen = new HashSet<Form>();
            readonly List<string> errors = new List<string>();
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public Answers(params Action<Form>[] answers)
            {
                queue = new Queue<Action<Form>>(answers);
                timer.Tick += delegate
                {
                    foreach (Form f in new ArrayList(Application.OpenForms))
                        if (f.Modal && f.Visible && seen.Add(f))
                        {
                            Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : null;
                            // answered after the tick, so a window the answer opens is answered too
                            f.BeginInvoke(new Action(() => Answer(f, answer)));
                        }
                };
                timer.Start();
            }

            void Answer(Form f, Action<Form> answer)
            {
                try
                {
                    if (answer == null)
                        throw new InvalidOperationException("unexpected window");
                    answer(f);
                }
                catch (Exception e)
                {
                    errors.Add(f.Text + ": " + e.Message);
                    f.DialogResult = DialogResult.Cancel;
                }
            }

            public void Dispose()
            {
                timer.Dispose();
                Assert.Empty(errors);
                Assert.Empty(queue);
            }
        }

        // File › New, Save (.mtd), Load it back: profiles, nominal modes, grid and the 1:100 divider restored.
        [Fact]
        public void MethodFile_SaveAndLoad_RestoresProfilesModesAndDivider()
        {
            MarsForm f = Open();
            string mtd = Path.Combine(dir, "m.mtd");
            Click(f, "NewMenuItem");
            Call(f, "AddProfileMenuItem_Click");
            Call(f, "AddProfileMenuItem_Click");
            Get<TextBox>(f, "UaTextBox").Text = "100";
            Get<ComboBox>(f, "UDivComboBox").SelectedIndex = 3;
            using (new Answers(FileName(mtd)))
                Click(f, "SaveMenuItem");

            Click(f, "NewMenuItem");
            Get<ComboBox>(f, "UDivComboBox").SelectedIndex = 0;
            Assert.Empty(f.SD.prof_list);
            using (new Answers(FileName(mtd)))
                Click(f, "LoadMenuItem");

            Assert.Equal(2, f.SD.prof_list.Count);
            Assert.Contains(f.SD.prof_list, p => p.forms[0].main_garm == 100);
            Assert.Single(f.SD.NominalBlock);
            Assert.Equal(2, Get<ListView>(f, "ProfListView").Items.Count);
            Assert.Equal(9, Get<SourceGrid2.Grid>(f, "grid1").ColumnsCount);
            Assert.Equal(3, Get<ComboBox>(f, "UDivComboBox").SelectedIndex);

            // a file that is not a method is refused with a message and changes nothing
            File.WriteAllText(mtd, "no method");
            using (new Answers(FileName(mtd), Ok))
                Click(f, "LoadMenuItem");
            Assert.Equal(2, f.SD.prof_list.Count);
        }

        // The method dialog's OK changes the method: transducer 4..20 mA gives Min/Max, ParList and 10 columns.
        [Fact]
        public void MethodDialog_Ok_ChangesMethodAndGrid()
        {
            MarsForm f = Open();
            using (new Answers(m =>
            {
                Get<RadioButton>(m, "PreobRadioButton").Checked = true;
                Get<ComboBox>(m, "OutputTypeComboBox").SelectedIndex = 5;
                Get<Button>(m, "button1").PerformClick();
            }))
                Click(f, "MetodButton");

            Assert.Equal(1, f.SD.MetodType);
            Assert.Equal(0.004, f.SD.Min);
            Assert.Equal(0.02, f.SD.Max);
            Assert.NotEmpty(f.ParList);
            Assert.Equal(10, Get<SourceGrid2.Grid>(f, "grid1").ColumnsCount);
        }

        // Add a nominal mode and profiles in it, edit values, copy phase A to B and C, delete a profile and the mode.
        [Fact]
        public void NominalModesAndProfiles_AddEditCopyDelete()
        {
            MarsForm f = Open();
            using (new Answers(d =>
            {
                Call(d, "AddButton_Click");
                Get<NumericUpDown>(d, "UnomBox").Value = 100;
                ((Button)d.AcceptButton).PerformClick();
            }))
                Click(f, "NomButton");
            ComboBox modes = Get<ComboBox>(f, "NominalComboBox");
            Assert.Equal(2, modes.Items.Count);
            Assert.Equal(173.2, f.SD.NominalBlock[1].ULinnom);

            modes.SelectedIndex = 1;
            Call(f, "AddProfileMenuItem_Click");
            Call(f, "AddProfileMenuItem_Click");
            Assert.All(f.SD.prof_list, p => Assert.Equal(2, p.mode));
            Assert.Equal(100, f.SD.prof_list[0].UNom);
            Get<TextBox>(f, "UaTextBox").Text = "57";
            Get<TextBox>(f, "IaTextBox").Text = "5";
            // A number too long for a whole-number box is refused like other bad text.
            foreach (string box in new[] { "edPause", "NumImpTextBox" })
            {
                TextBox t = Get<TextBox>(f, box);
                t.Text = "7";
                t.Text = "99999999999";
                Assert.Equal("7", t.Text);
            }
            Click(f, "AtoBButton");
            Click(f, "AtoCButton");
            DataCnv.TSignal[] forms = f.SD.prof_list[f.index_profile].forms;
            Assert.Equal(new double[] { 57, 5, 57, 5, 57, 5 }, Array.ConvertAll(forms, s => s.main_garm));
            Call(f, "DeleteProfileMenuItem_Click");
            Assert.Single(f.SD.prof_list);

            using (new Answers(d =>
            {
                Get<ListBox>(d, "ModeListBox").SelectedIndex = 1;
                Get<Button>(d, "DeleteButton").PerformClick();
                ((Button)d.AcceptButton).PerformClick();
            }))
                Click(f, "NomButton");
            Assert.Single(modes.Items);
            Assert.Empty(f.SD.prof_list);
        }

        // The device menu opened with the focus on the header row, and A → B / A → C after
        // File › New (no profile selected), raise nothing and change no device or profile.
        [Fact]
        public void HeaderRowMenuAndCopyWithNoProfile_ChangeNothing()
        {
            MarsForm f = Open();
            Call(f, "AddDeviceMenuItem_Click");
            Call(f, "AddProfileMenuItem_Click");
            int enabled = f.SD.ptnc_list[0].enabled;
            Focus(f, 0);
            ContextMenuStrip menu = Get<ContextMenuStrip>(f, "contextMenuStrip2");
            menu.Show(Get<SourceGrid2.Grid>(f, "grid1"), System.Drawing.Point.Empty);
            menu.Close();
            Click(f, "NewMenuItem");
            Click(f, "AtoBButton");
            Click(f, "AtoCButton");
            Assert.Equal(enabled, Assert.Single(f.SD.ptnc_list).enabled);
            Assert.Empty(f.SD.prof_list);
        }

        // Add, edit properties, delete, restart devices; the list is written at close and read at the next start.
        [Fact]
        public void Devices_EditedListIsKeptAcrossRestart()
        {
            MarsForm f = Open();
            Call(f, "AddDeviceMenuItem_Click");
            Call(f, "AddDeviceMenuItem_Click");
            Call(f, "AddDeviceMenuItem_Click");
            Focus(f, 1);
            using (new Answers(d =>
            {
                Get<TextBox>(d, "NameBox").Text = "Counter A";
                Get<TextBox>(d, "IpBox").Text = "127.0.0.1";
                Get<NumericUpDown>(d, "PortBox").Value = 11001;
                ((Button)d.AcceptButton).PerformClick();
            }))
                Call(f, "DevicePropertiesMenuItem_Click");
            Focus(f, 2);
            using (new Answers(Ok))
                Call(f, "DeleteDeviceMenuItem_Click");
            Focus(f, 2);
            Call(f, "RestartMenuItem_Click");
            Assert.Equal(2, f.SD.ptnc_list.Count);
            Assert.True(f.SD.ptnc_list[1].restart);
            f.Close();

            MarsForm g = Open();
            Assert.Equal(2, g.SD.ptnc_list.Count);
            Assert.Equal("Counter A", g.SD.ptnc_list[0].name);
            Assert.Equal("127.0.0.1", g.SD.ptnc_list[0].ip);
            Assert.Equal(11001, g.SD.ptnc_list[0].port);
            Assert.Equal(3, Get<SourceGrid2.Grid>(g, "grid1").RowsCount);
        }

        // Params changes ports and the weather meter, Eng the language; both are written to config.cfg and used at the next start.
        [Fact]
        public void OptionsAndLanguage_AreKeptAcrossRestart()
        {
            MarsForm f = Open();
            Assert.Equal("Файл", Get<ToolStripMenuItem>(f, "FileMenuItem").Text);
            using (new Answers(d =>
            {
                Get<ComboBox>(d, "EtPortBox").Text = "COM7";
                Get<ComboBox>(d, "GenRateBox").SelectedItem = 9600;
                Get<CheckBox>(d, "MeteoCheckBox").Checked = true;
                Get<NumericUpDown>(d, "AddressBox").Value = 5;
                Get<NumericUpDown>(d, "NumZamBox").Value = 3;
                ((Button)d.AcceptButton).PerformClick();
            }))
                Click(f, "ParamsMenuItem");
            Assert.Equal("COM7", f.ED.et_em.port);
            Assert.Equal(3, f.NumUsred);
            using (new Answers(Ok))
                Click(f, "EngLangMenuItem");
            f.Close();

            MarsForm g = Open();
            Assert.Equal("COM7", g.SD.EtPort);
            Assert.Equal(9600, g.SD.GenRate);
            Assert.True(g.SD.IsMeteoDeviceEnabled);
            Assert.Equal(5, g.SD.MeteoNetAddress);
            Assert.True(Get<ToolStripMenuItem>(g, "EngLangMenuItem").Checked);
            Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
            Assert.Equal("File", Get<ToolStripMenuItem>(g, "FileMenuItem").Text);
        }

        // Save results of a device (.pvr), Save all, Load results and Report open the report window with them.
        [Fact]
        public void Results_SaveSaveAllLoadAndReport()
        {
            MarsForm f = Open();
            Call(f, "AddProfileMenuItem_Click");
            Call(f, "AddDeviceMenuItem_Click");
            f.SD.ptnc_list[0].results[0].state = 1;
            f.SD.ptnc_list[0].results[0].error = 0.25;
            string pvr = Path.Combine(dir, "one.pvr");
            using (new Answers(FileName(pvr)))
                Click(f, "SaveResultsButton");
            Assert.True(File.Exists(pvr));
            string all = Path.Combine(dir, "all");
            Directory.CreateDirectory(all);
            using (new Answers(Folder(all)))
                Click(f, "SaveAllResults");
            Assert.Single(Directory.GetFiles(all, "*.pvr"));

            List<__meter_res> shown = null;
            Action<Form> report = r => { shown = new List<__meter_res>(((ReportForm)r).results); r.Close(); };
            using (new Answers(FileName(pvr), report))
                Click(f, "LoadResultsButton");
            Assert.Equal(0.25, Assert.Single(shown).error);
            shown = null;
            using (new Answers(report))
                Click(f, "ReportButton");
            Assert.Equal(0.25, Assert.Single(shown).error);
        }
    }
}
