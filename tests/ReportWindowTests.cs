using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using DataCnv;
using Xunit;
using static MivaDex.Tests.FormTools;

namespace MivaDex.Tests
{
    // Report window jobs, from the main window as a user reaches them: a method with an
    // accuracy mode (number 1: two points, the first accepted) and a creep mode (number 2: one
    // accepted point), one device measured, then Report (or Load results) and the buttons of the
    // report window. Modal windows are answered from a timer; Excel and Word are the stand-in in
    // stubs/Office, which writes what it would show into MIVADEX_OFFICE_OUT.
    [Collection("MarsForm")]
    public class ReportWindowTests : IDisposable
    {
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mivadex-rw-" + Guid.NewGuid().ToString("N"))).FullName;
        readonly ResourceManager text = new ResourceManager("MivaDex.TextItems", typeof(MarsForm).Assembly);
        readonly Action restore;
        MarsForm main;

        public ReportWindowTests()
        {
            // The main window sets the thread's culture (Russian without config.cfg, which it reads
            // from the working folder) and reads a device list from its own folder.
            string cwd = Directory.GetCurrentDirectory();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture, ui = Thread.CurrentThread.CurrentUICulture;
            restore = () =>
            {
                Directory.SetCurrentDirectory(cwd);
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = ui;
            };
            Directory.SetCurrentDirectory(dir);
            File.Delete(Path.Combine(Application.StartupPath, "ptnclist.ptnc"));
            Environment.SetEnvironmentVariable("MIVADEX_OFFICE_OUT", Directory.CreateDirectory(Path.Combine(dir, "out")).FullName);
        }

        public void Dispose()
        {
            if (main != null)
                main.Dispose();
            Environment.SetEnvironmentVariable("MIVADEX_OFFICE_OUT", null);
            restore();
            Directory.Delete(dir, true);
        }

        /// <summary>Runs act; the modal windows it opens are given, in the order they open, to the
        /// answers. An answer that opens windows answers them with a Modal of its own. A
        /// failing answer, a window without answer, one left open or an answer left over fails.</summary>
        static void Modal(Action act, params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Exception failed = null;
            DateTime end = DateTime.Now.AddSeconds(30);
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form w in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (w.Modal && DateTime.Now > end)
                        {
                            failed = failed ?? new TimeoutException("window left open: " + w.Text);
                            w.DialogResult = DialogResult.Cancel;
                        }
                        if (!w.Modal || !w.Visible || !seen.Add(w))
                            continue;
                        try
                        {
                            if (queue.Count == 0)
                                throw new InvalidOperationException("unexpected window " + w.Text);
                            queue.Dequeue()(w);
                        }
                        catch (Exception e)
                        {
                            failed = failed ?? e;
                            w.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                timer.Start();
                act();
            }
            if (failed != null)
                throw new Exception("in a modal window: " + failed.Message, failed);
            Assert.Empty(queue);
        }

        // A file dialog answered as a user goes to the folder, types the name (if given, else keeps
        // the one proposed) and presses Open or Save.
        static Action<Form> FileName(string folder, string name = null)
        {
            return w =>
            {
                object view = typeof(FileDialog).GetField("mwfFileView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Get<FileDialog>(w, "owner"));
                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, folder });
                var all = new List<Control>();
                for (int i = 0; i < all.Count + 1; i++)
                    all.AddRange((i == 0 ? w : all[i - 1]).Controls.Cast<Control>());
                if (name != null)
                    all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
                ((Button)w.AcceptButton).PerformClick();
            };
        }

        // The report window: checks, then closes it.
        static Action<Form> Report(Action<ReportForm> check)
        {
            return w =>
            {
                check((ReportForm)w);
                w.Close();
            };
        }

        /// <summary>The main window, shown, with the method of this test class and one device whose
        /// points were measured: point 1 accepted with error 0.12, point 2 rejected, point 3 (creep)
        /// accepted; the device row is focused.</summary>
        MarsForm Measured(int powerType)
        {
            main = new MarsForm();
            main.Show();
            Application.DoEvents();
            ServerData sd = main.SD;
            sd.MetodName = "M-1";
            sd.PowerType = powerType;
            sd.Class = 0.5;
            sd.CalibrationDate = new DateTime(2024, 3, 5, 14, 15, 16);
            sd.Etalon = "ET-3";
            sd.EtNumber = 42;
            sd.EtVersion = "2.1";
            sd.NominalBlock.Clear();
            sd.NominalBlock.Add(new __NominalData { number = 1, Type = 0 });
            sd.NominalBlock.Add(new __NominalData { number = 2, Type = 1, Unom = 230 });
            foreach (int mode in new[] { 1, 1, 2 })
                sd.prof_list.Add(new TProfile { mode = mode });
            main.GetType().GetMethod("AddDeviceMenuItem_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
            SourceGrid2.Grid grid = Get<SourceGrid2.Grid>(main, "grid1");
            grid[1, 6].Value = "Dev-7";
            grid[1, 7].Value = "123";
            grid[1, 8].Value = "2020";

            List<__meter_res> res = sd.ptnc_list[0].results;
            res[0].state = 1;
            res[0].error = 0.12;
            res[0].max_error = 1;
            __zamer z = res[0].zam;
            z.Ua = 220.5; z.Ub = 221; z.Uc = 219.25; z.Ia = 5; z.Ib = 5.5; z.Ic = 4.75;
            z.Kpa = 0.5; z.Kpb = 0.866; z.Kpc = 1; z.PaktS = 1650.25;
            z.QreaktGeomA = 300; z.QreaktGeomB = -200; z.QreaktGeomC = 0; z.QreaktGeomS = 1234.5678912;
            z.SpolnA = 600; z.SpolnB = 400; z.SpolnC = 500; z.PaktA = 500; z.PaktB = 300; z.PaktC = 500;
            res[1].state = 2;
            res[2].state = 1;
            res[2].NumImp = 0;
            res[2].max_error = 1;
            res[2].zam.Ua = 230;
            return main;
        }

        static string[] Rows(DataView view)
        {
            return view.Cast<DataRowView>().Select(r => string.Join("|", r.Row.ItemArray)).ToArray();
        }

        // The grid of each nominal mode as the combo box shows it, one string per row.
        static List<string[]> Grids(ReportForm r)
        {
            var combo = Get<ToolStripComboBox>(r, "NominalComboBox");
            var grids = new List<string[]>();
            for (int i = 0; i < combo.Items.Count; i++)
            {
                combo.SelectedIndex = i;
                DataGrid shown = new[] { "ResDataGrid", "Res2DataGrid", "Res3DataGrid", "Res4DataGrid" }
                    .Select(n => Get<DataGrid>(r, n)).Single(g => g.Visible);
                grids.Add(Rows((DataView)shown.DataSource));
            }
            return grids;
        }

        string Shown(string kind)
        {
            return File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "out"), kind + "-*").Single());
        }

        // Report opens the window with one table per nominal mode; the combo box switches
        // both the table and the grid (accuracy: ResDataGrid, creep: Res2DataGrid).
        [Fact]
        public void Report_ShowsATablePerNominalMode_SwitchedByTheComboBox()
        {
            MarsForm f = Measured(0);
            Modal(() => Click(f, "ReportButton"), Report(r =>
            {
                var combo = Get<ToolStripComboBox>(r, "NominalComboBox");
                Assert.Equal(2, combo.Items.Count);
                Assert.Equal(0, combo.SelectedIndex);
                DataGrid accuracy = Get<DataGrid>(r, "ResDataGrid"), creep = Get<DataGrid>(r, "Res2DataGrid");
                Assert.True(accuracy.Visible);
                // point, Ua, Ub, Uc, Ia, Ib, Ic, Kpa, Kpb, Kpc, P, error, limit; the rejected point is left out
                Assert.Equal(new[] { string.Join("|", "1", "220,5", "221", "219,25", "5", "5,5", "4,75", "0,5", "0,866", "1", "1650,25", "0,12", "1") },
                    Rows((DataView)accuracy.DataSource));

                combo.SelectedIndex = 1;
                Assert.True(creep.Visible);
                Assert.False(accuracy.Visible);
                // point, Ua, Ub, Uc, pulses, limit
                Assert.Equal(new[] { "1|230|0|0|0|1" }, Rows((DataView)creep.DataSource));

                string info = string.Join("\n", Get<ListBox>(r, "InfoListBox").Items.Cast<object>());
                Assert.Contains(": Dev-7", info);
                Assert.Contains(": 123", info);
                Assert.Contains(": M-1", info);
                string etalon = Get<Label>(r, "EtalonStripLabel").Text;
                Assert.Contains("ET-3", etalon);
                Assert.Contains("42", etalon);
                Assert.Contains("2.1", etalon);
                Assert.Contains("05.03.2024", etalon);
            }));
        }

        // Save results writes a .pvr of the accepted points; Load results opens the window
        // with the same results and tables. With nothing accepted, Save says so and writes nothing.
        [Fact]
        public void SaveResults_LoadResults_GivesTheSameResults()
        {
            MarsForm f = Measured(0);
            List<string[]> saved = null;
            Modal(() => Click(f, "ReportButton"), Report(r =>
            {
                saved = Grids(r);
                Modal(() => Click(r, "SaveResultsButton"), FileName(dir));
            }));
            // the name proposed: device^number^date^time^power type
            string pvr = Directory.GetFiles(dir, "*.pvr").Single();
            Assert.Equal("Dev-7^123^05032024^141516^0.pvr", Path.GetFileName(pvr));

            Modal(() => Click(f, "LoadResultsButton"), FileName(dir, Path.GetFileName(pvr)), Report(r =>
            {
                Assert.Equal("Dev-7", r.DeviceName);
                Assert.Equal("123", r.Number);
                Assert.Equal(new DateTime(2024, 3, 5, 14, 15, 16), r.CalibrationDate);
                Assert.Equal(new[] { 0.12, 100 }, r.results.Select(x => x.error));
                Assert.Equal(new[] { 220.5, 230 }, r.results.Select(x => x.zam.Ua));
                Assert.Equal(new[] { 1, 2 }, r.prof_list.Select(p => p.mode));
                Assert.Equal(saved, Grids(r));
            }));

            File.Delete(pvr);
            foreach (__meter_res x in f.SD.ptnc_list[0].results)
                x.state = 0;
            Modal(() => Click(f, "ReportButton"), Report(r => Modal(() => Click(r, "SaveResultsButton"), FileName(dir), m =>
            {
                Assert.Equal(text.GetString("CalibrationErrorString18"), Get<string>(m, "msgbox_text"));
                m.Close();
            })));
            Assert.Empty(Directory.GetFiles(dir, "*.pvr"));
        }

        // Export to Excel writes the sheet through the stand-in: a meter (geometric reactive
        // power, 3 elements 4 wires) from Report, a transducer (active power, 3 elements 4 wires)
        // from Load results.
        [Fact]
        public void ExportToExcel_WritesMeterAndTransducerSheets()
        {
            MarsForm f = Measured(4);
            Modal(() => Click(f, "ReportButton"), Report(r => Click(r, "ExportExcelButton")));
            string[] sheet = Shown("excel").Split('\n');
            Assert.Contains(sheet, l => l.StartsWith("\t**" + text.GetString("MeterString") + ": Dev-7**\t"));
            Assert.Contains(sheet, l => l.Contains("(" + text.GetString("ReactiveGeomPowerString") + ")**"));
            // B: point, C-E: U, F-H: I, I-K: Q / S per phase, L: Q (cut to 8 characters), M: error, O: limit
            Assert.Contains(sheet, l => l.StartsWith("\t1\t220.5\t221\t219.25\t5\t5.5\t4.75\t0,5 L\t-0,5 C\t0 L\t1234.567\t0.12\t\t1"));
            Assert.Contains(sheet, l => l.StartsWith("\t1\t230\t0\t0\t0\t\t1\t"));
            Assert.Contains("#merged M19:N19", sheet);

            __IO_RESULTS io = new __IO_RESULTS
            {
                MetodName = "P-1", MetodType = 1, Schem = 0, PreobType = 2, PreobOutput = 4, ErrorType = 1,
                DeviceName = "Tr-9", Number = "77", Year = "2019", Class = 0.2, PerMin = 0, PerMax = 1000,
                StrPreobOutput = "[ 4 ... 20 ] mA", CalibrationDate = new DateTime(2024, 4, 1), EtDevice = "ET-3", EtNumber = 42
            };
            io.NominalBlock.Add(new __NominalData { number = 1, Type = 0 });
            io.prof_list.Add(new TProfile { mode = 1 });
            io.results.Add(new __meter_res { state = 1, PostValue = 12, EtValue = 500.5, RealValue = 501, error = 0.1, max_error = 0.5 });
            io.results[0].zam.Ua = 57.7;
            io.results[0].zam.Kpa = 1;
            string pvr = Path.Combine(dir, "t.pvr");
            using (FileStream s = File.Create(pvr))
                new BinaryFormatter().Serialize(s, io);
            Directory.Delete(Path.Combine(dir, "out"), true);
            Modal(() => Click(f, "LoadResultsButton"), FileName(dir, "t.pvr"), Report(r => Click(r, "ExportExcelButton")));
            sheet = Shown("excel").Split('\n');
            Assert.Contains(sheet, l => l.StartsWith("\t**" + text.GetString("PreobString") + ": Tr-9**\t"));
            // B: point, C: output, D-F: U, G-I: I, J-L: power factors, M: P reference, N: P transducer, O: error, Q: limit
            Assert.Contains(sheet, l => l.StartsWith("\t1\t12\t57.7\t0\t0\t0\t0\t0\t1 L\t") && l.EndsWith("\t500.5\t501\t0.1\t\t0.5"));
            Assert.Contains("#merged B3:H3", sheet);
        }

        // Export to template fills the markers and puts the table of each mode at its
        // marker, in a Word template and in an Excel one.
        [Theory]
        [InlineData("t.docx", "word", "%device% № %factory_num%, %date%, %class%\n%table_metrolog%\n%table_samohod%\n")]
        [InlineData("t.xlsx", "excel", "%device%\t%factory_num%\t%date%\t%class%\n%table_metrolog%\n\n%table_samohod%\n")]
        public void ExportToTemplate_FillsMarkersAndTables(string name, string kind, string template)
        {
            MarsForm f = Measured(0);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, template);
            Modal(() => Click(f, "ReportButton"), Report(r => Modal(() => Click(r, "ExportTemplate"), FileName(dir, name))));

            string shown = Shown(kind);
            Assert.DoesNotMatch("%[a-z_]+%", shown);
            Assert.Contains("Dev-7", shown);
            Assert.Contains("123", shown);
            Assert.Contains(DateTime.Now.ToShortDateString(), shown);
            string[] lines = shown.Split('\n');
            Assert.Contains(lines, l => l.Contains(text.GetString("ErrorLimitString1")) && l.Contains("U(a)"));
            Assert.Contains(lines, l => l.TrimStart('\t').StartsWith(string.Join("\t", "1", "220,5", "221", "219,25", "5", "5,5", "4,75", "0,5", "0,866", "1", "1650,25", "0,12", "1")));
            Assert.Contains(lines, l => l.TrimStart('\t').StartsWith(string.Join("\t", "1", "230", "0", "0", "0", "1")));
        }

        // A mode whose table has no marker in the template is left out; the rest stays.
        [Theory]
        [InlineData("n.docx", "word")]
        [InlineData("n.xlsx", "excel")]
        public void ExportToTemplate_ModeWithNoMarkerIsLeftOut(string name, string kind)
        {
            MarsForm f = Measured(0);
            File.WriteAllText(Path.Combine(dir, name), "%device%\n%table_metrolog%\n");
            Modal(() => Click(f, "ReportButton"), Report(r => Modal(() => Click(r, "ExportTemplate"), FileName(dir, name))));

            string[] lines = Shown(kind).Split('\n');
            Assert.Contains(lines, l => l.StartsWith("Dev-7"));
            Assert.Contains(lines, l => l.TrimStart('\t').StartsWith("1\t220,5\t"));
            Assert.DoesNotContain(lines, l => l.TrimStart('\t').StartsWith("1\t230\t"));
        }
    }
}
