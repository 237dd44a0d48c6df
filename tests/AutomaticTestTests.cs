using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static MivaDex.Tests.FormTools;

namespace MivaDex.Tests
{
    // The device stand-ins in a temporary folder that becomes the program's working folder (COM1..3,
    // config.cfg): two counters on 127.0.0.1 (errors 0.05 % and 0.8 % against the limit 0.5 %)
    // and a port where no counter answers.
    public class AutomaticTestDevices : DevicesFixture
    {
        public readonly int[] Ports = { FreePort(), FreePort(), FreePort() };

        protected override string[] Counters()
        {
            return new[] { "counter=" + Ports[0] + " 4660 2.5 0.05", "counter=" + Ports[1] + " 4661 2.6 0.8" };
        }
    }

    // Requesting devices and the automatic test (Auto and Semi-auto) through
    // MarsForm as Program creates it, against the device stand-ins. Message boxes are answered OK.
    [Collection("MarsForm")]
    public class AutomaticTestTests : IClassFixture<AutomaticTestDevices>, IDisposable
    {
        readonly string oldDir = Directory.GetCurrentDirectory();
        readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
        readonly string ptnclist = Path.Combine(Application.StartupPath, "ptnclist.ptnc");
        readonly MarsForm f;
        readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 };
        int boxes;

        public AutomaticTestTests(AutomaticTestDevices d)
        {
            Directory.SetCurrentDirectory(d.Dir);
            using (FileStream s = File.Create("config.cfg"))
                new BinaryFormatter().Serialize(s, new __IO_CONFIG { et_port = "COM1", et_rate = 115200, gen_port = "COM2", gen_rate = 115200,
                    meteo_port = "COM3", meteo_rate = 9600, meteo_net_address = 1, is_meteo_device_enabled = 1 });
            File.WriteAllText(ptnclist, string.Format("A\r127.0.0.1\r{0}\r0\r\r\nB\r127.0.0.1\r{1}\r0\r\r\nSilent\r127.0.0.1\r{2}\r0\r\r\n", d.Ports[0], d.Ports[1], d.Ports[2]));
            f = new MarsForm();
            f.Show();
            Application.DoEvents();
            answer.Tick += delegate
            {
                foreach (Form m in new ArrayList(Application.OpenForms))
                    if (m.Modal && m.Visible && m.DialogResult == DialogResult.None) { boxes++; m.DialogResult = DialogResult.OK; }
            };
            answer.Start();
        }

        public void Dispose()
        {
            answer.Dispose();
            f.Dispose();
            File.Delete(ptnclist);
            Directory.SetCurrentDirectory(oldDir);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = uiCulture;
        }

        void Until(Func<bool> done, int seconds)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!done() && w.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "state " + f.SD.State);
        }

        object Cell(int row, int col)
        {
            return Get<SourceGrid2.Grid>(f, "grid1")[row, col].Value;
        }

        // The image list holds blank pictures; each is given its own shade of red, so the index of
        // the icon a cell shows can be read back (0 failed, 2 answered, 4 pass, 5 fail).
        void MarkIcons()
        {
            ImageList il = Get<ImageList>(f, "imageList1");
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.Images.Clear();
            for (int i = 0; i < 8; i++)
            {
                Bitmap b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.FromArgb(255, i * 30, 0, 0));
                il.Images.Add(b);
            }
        }

        int Icon(int row, int col)
        {
            object cell = Get<SourceGrid2.Grid>(f, "grid1")[row, col];
            object vm = cell.GetType().GetProperty("VisualModel").GetValue(cell, null);
            Bitmap b = (Bitmap)vm.GetType().GetProperty("Image").GetValue(vm, null);
            return b == null ? -1 : (b.GetPixel(8, 8).R + 15) / 30;
        }

        // Two checked profiles of the selected mode.
        void TwoProfiles()
        {
            MarkIcons();
            Call(f, "AddProfileMenuItem_Click");
            Call(f, "AddProfileMenuItem_Click");
            Assert.Equal(2, Get<ListView>(f, "ProfListView").CheckedItems.Count);
        }

        // Request all fills number and version from each counter, marks the silent one failed; Stop request ends a request.
        [Fact]
        public void RequestAll_FillsNumbersAndVersions_SilentFails_StopEndsIt()
        {
            MarkIcons();
            Call(f, "RequestAllDevicesMenuItem_Click");
            Until(() => !Get<bool>(f, "requesting"), 20);
            Assert.Equal("№ 4660; 2.5", Cell(1, 1));
            Assert.Equal("№ 4661; 2.6", Cell(2, 1));
            Assert.Equal(4661, f.SD.ptnc_list[1].number);
            Assert.Equal("2.6", f.SD.ptnc_list[1].version);
            Assert.Equal(new[] { 2, 2, 0 }, new[] { Icon(1, 1), Icon(2, 1), Icon(3, 1) });
            Assert.Equal(2, f.SD.ptnc_list[2].enabled);

            f.SD.ptnc_list[0].number = 0;
            Call(f, "RequestAllDevicesMenuItem_Click");
            Call(f, "StopRequestMenuItem_Click");
            Until(() => !Get<bool>(f, "requesting"), 1);
            Thread.Sleep(300);
            Application.DoEvents();
            Assert.Equal(0, f.SD.ptnc_list[0].number);
        }

        // Auto: Stop ends a run in its first profile; then a whole run goes through both profiles
        // with the weather meter, the generator, the reference meter and the counters.
        [Fact]
        public void Auto_StopEndsRunEarly_ThenRunTestsBothProfiles()
        {
            TwoProfiles();
            Click(f, "StartPovButton");
            Until(() => f.SD.State == METER_POV.METER_POVERKA, 30);
            Click(f, "StopPovButton");
            Until(() => !Get<bool>(f, "poverka"), 15);
            Assert.Equal(2, boxes);         // "stop?" and "finished"
            Assert.Equal(100, f.SD.ptnc_list[0].results[1].error);
            Assert.Equal(0, f.SD.ptnc_list[0].results[1].state);

            Click(f, "StartPovButton");
            Until(() => !Get<bool>(f, "poverka"), 60);
            Assert.Equal(3, boxes);
            Assert.Equal(25f, f.SD.IvtmInfo.temperature);
            for (int p = 0; p < 2; p++)
            {
                Assert.Equal(new byte[] { 1, 1, 0 }, new[] { f.SD.ptnc_list[0].results[p].state, f.SD.ptnc_list[1].results[p].state, f.SD.ptnc_list[2].results[p].state });
                Assert.Equal(0.05, f.SD.ptnc_list[0].results[p].error, 3);
                Assert.Equal(0.8, f.SD.ptnc_list[1].results[p].error, 2);
                Assert.Equal(220, f.SD.ptnc_list[0].results[p].zam.Ua, 3);     // what the meter measured of the generator
            }
            Assert.Equal(f.SD.ptnc_list[1].results[1].error.ToString(), Cell(2, 4));
            Assert.Equal(new[] { 4, 5, 0 }, new[] { Icon(1, 5), Icon(2, 5), Icon(3, 1) });
        }

        // Semi-auto: the first checked profile is tested until Stop; the counters' errors show as they come.
        [Fact]
        public void SemiAuto_TestsFirstProfileUntilStop()
        {
            TwoProfiles();
            Click(f, "PoluAutoMenuItem");
            Assert.False(Get<ToolStripMenuItem>(f, "AutoMenuItem").Checked);
            Click(f, "StartPovButton");
            Until(() => f.SD.ptnc_list[1].results[0].error != 100, 30);
            Until(() => (string)Cell(2, 4) == f.SD.ptnc_list[1].results[0].error.ToString(), 5);
            Assert.Equal(new[] { 4, 5 }, new[] { Icon(1, 5), Icon(2, 5) });
            Assert.True(Get<bool>(f, "poverka"));

            Click(f, "StopPovButton");
            Until(() => !Get<bool>(f, "poverka"), 15);
            Assert.Equal(2, boxes);
            Assert.Equal(0.05, f.SD.ptnc_list[0].results[0].error, 3);
            Assert.Equal(new byte[] { 1, 1, 0 }, new[] { f.SD.ptnc_list[0].results[0].state, f.SD.ptnc_list[1].results[0].state, f.SD.ptnc_list[2].results[0].state });
            Assert.Equal(100, f.SD.ptnc_list[0].results[1].error);
        }
    }
}
