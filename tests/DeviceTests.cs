using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DataCnv;
using DeviceExchange;
using Xunit;

namespace MivaDex.Tests
{
    // Starts the device stand-ins (stubs/devices.sh start) in a temporary folder with its own
    // settings. The serial ports need the ioctl shim in LD_PRELOAD of this process:
    // eval "$(stubs/devices.sh env)" before dotnet test.
    public class DevicesFixture : IDisposable
    {
        /// <summary>
        /// A GUID makes each fixture's folder unique, so fixtures never share config or port files.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "devices-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before any constructor body, so Counters can already use these
        /// ports when the base constructor calls it.
        /// </summary>
        public readonly int Counter = FreePort(), Silent = FreePort();
        readonly string script;

        public DevicesFixture()
        {
            // The check runs before anything starts, so a missing shim fails with instructions
            // instead of a serial timeout in each test.
            if ((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").IndexOf("ioctl_shim") < 0)
                throw new InvalidOperationException("LD_PRELOAD lacks the ioctl shim: run eval \"$(stubs/devices.sh env)\" before dotnet test");
            // Walks up from the output folder until it finds stubs/devices.sh. TrimEnd('/') makes
            // GetDirectoryName drop a whole folder level rather than just a trailing slash.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "devices.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            script = Path.Combine(root, "stubs", "devices.sh");
            Directory.CreateDirectory(Dir);
            // The meter, generator and weather meter map to COM1..COM3, matching the clients built
            // below. The weather values 25.0, 45.5 and 736 are what Ivtm_ReadsWeather expects.
            File.WriteAllLines(Path.Combine(Dir, "devices.cfg"), new[] {
                "meter=COM1", "generator=COM2", "ivtm=COM3",
                "ivtm.address=1", "ivtm.t=25.0", "ivtm.h=45.5", "ivtm.p=736" });
            // The counter lines are appended after the fixed lines and before start, so the script
            // sees the whole config on its first run.
            File.AppendAllLines(Path.Combine(Dir, "devices.cfg"), Counters());
            Script("start");
        }

        // The counters' lines of devices.cfg (a derived fixture's fields are set before this runs).
        protected virtual string[] Counters()
        {
            // Port, then number, version and error. 4660 comes back from ReadDevice as bytes 0x12
            // 0x34, version 2.5 as 2 and 5, and 0.05 as the calibration error.
            return new[] { "counter=" + Counter + " 4660 2.5 0.05" };
        }

        void Script(string cmd)
        {
            // With UseShellExecute false, the child inherits this process's environment,
            // LD_PRELOAD included.
            Process p = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" " + cmd + " \"" + Dir + "\"") { UseShellExecute = false });
            // Waits up to 300000 ms, five minutes; a timeout or a nonzero exit code fails the
            // fixture.
            Assert.True(p.WaitForExit(300000));
            Assert.Equal(0, p.ExitCode);
        }

        protected static int FreePort()
        {
            // Binding to port 0 lets the OS pick a free loopback port, read back from the local
            // endpoint; the client is disposed, releasing the port.
            using (UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)u.Client.LocalEndPoint).Port;
        }

        public void Dispose()
        {
            Script("stop");
            Directory.Delete(Dir, true);
        }
    }

    // The device clients of DeviceExchange against the stand-ins, called as MivaDex calls them
    // (MarsForm.ReferenceMeter/DeviceRequests/MeterCounters/CountersAndWeather.cs), with MivaDex's timeouts (Service_Class.cs).
    public class DeviceTests : IClassFixture<DevicesFixture>
    {
        readonly DevicesFixture d;
        public DeviceTests(DevicesFixture d) { this.d = d; }

        /// <summary>
        /// wr and rd are write and read timeouts; the generator gets the longer read timeout, 7500
        /// against the meter's 4000.
        /// </summary>
        EmExch Em() { return new EmExch { port = Path.Combine(d.Dir, "COM1"), rate = 115200, wr = 1000, rd = 4000 }; }
        GenExch Gen() { return new GenExch { port = Path.Combine(d.Dir, "COM2"), rate = 115200, wr = 1000, rd = 7500 }; }

        /// <summary>
        /// Return code 0 is success. The parsed state supplies the generate flag and the
        /// coefficients a profile needs.
        /// </summary>
        static _GenState State(GenExch gen)
        {
            _GenState st = new _GenState();
            Assert.Equal(0, gen.GetGeneratorState());
            Assert.True(GenCnv.CreateGeneratorState(ref st, gen.gen_rx, "Г"));
            return st;
        }

        // GenerateProfile (MarsForm.DeviceRequests.cs): profile from the last state, load, switch on.
        static void Generate(GenExch gen, TProfile prof)
        {
            // The state must be read first: Ku, Ki, intg and the byte count for loading all come
            // from it. In these tests OnOffGenerator(0) switches output on and OnOffGenerator(1)
            // switches it off.
            _GenState st = State(gen);
            GenCnv.CreateProfileForGenerate(ref gen.gen_tx.words, prof, st.Ku, st.Ki, st.intg, 1);
            Assert.Equal(0, gen.LoadProfileToDevice(st.NumBytesForLoadProfile));
            Assert.Equal(0, gen.OnOffGenerator(0));
        }

        static TProfile Profile()
        {
            // 50.5 Hz, 230 V on form 0, 5 A on form 1, angle 30 on UIan[0]. The meter test expects
            // PaktA = 230 · 5 · cos(π/6) ≈ 995.93.
            TProfile prof = new TProfile { freq = 50.5 };
            prof.forms[0].main_garm = 230;
            prof.forms[1].main_garm = 5;
            prof.UIan[0] = 30;
            return prof;
        }

        [Fact]
        public void Generator_ReadsState_LoadsProfile_SwitchesOnAndOff()
        {
            GenExch gen = Gen();
            Assert.Equal(0, gen.OnOffGenerator(1));
            Assert.False(State(gen).generate);

            Generate(gen, Profile());
            _GenState st = State(gen);
            Assert.True(st.generate);
            Assert.True(st.synchro);
            Assert.Equal(220, st.Ulim);     // smallest ranges holding 230 V and 5 A: 220 V (the largest), 10 A
            Assert.Equal(10, st.Ilim);

            Assert.Equal(0, gen.OnOffGenerator(1));
            Assert.False(State(gen).generate);
        }

        [Fact]
        public void Meter_ProbedAndMeasuring_ShowsWhatTheGeneratorPutsOut()
        {
            EmExch em = Em();
            GenExch gen = Gen();
            _EmInfo info = new _EmInfo();
            __zamer zam = new __zamer();
            // RequestEm (MarsForm.ReferenceMeter.cs)
            Assert.Equal(0, em.SetEtalonMode(1, 0));
            Assert.Equal(0, em.ReadFlash(0, 0x1FE3, 1));
            Assert.True(EmCnv.ParseSysPage(ref info, em.em_rx));
            Assert.Equal(5, info.c_type);
            Assert.Equal(1234, info.num);
            Assert.Equal(new double[] { 220, 60 }, new[] { info.valuesU[0], info.valuesU[1] });
            Assert.Equal(0, em.ReadDeviceEx());
            Assert.True(EmCnv.ParseSysPageEx(ref info, em.em_rx));

            Generate(gen, Profile());
            Assert.Equal(0, em.ReadShortZamer(0));
            EmCnv.ParseZamer31K(ref zam, em.em_rx);
            Assert.Equal(230, zam.Ua, 3);
            Assert.Equal(5, zam.Ia, 3);
            Assert.Equal(30, zam.uiA, 3);
            Assert.Equal(120, zam.uAuB, 3);
            Assert.Equal(230 * 5 * Math.Cos(Math.PI / 6), zam.PaktA, 2);
            Assert.Equal(50.5, zam.Freq, 3);

            // ranges (SetupLimits), then a measurement from SetEtalonMode (RequestModeZamer)
            ushort u = 0, i = 1;
            // u and i are passed by ref. The measurement after SetEtalonMode(0, 0) reports Ilim 1,
            // the i sent here.
            Assert.Equal(0, em.SetLimits(ref u, ref i));
            Assert.Equal(0, em.SetEtalonMode(0, 0));
            EmCnv.ParseZamer31K(ref zam, em.em_rx);
            Assert.Equal(1, zam.Ilim);

            // Once output is off, the next measurement reads zero voltage and zero frequency.
            Assert.Equal(0, gen.OnOffGenerator(1));
            Assert.Equal(0, em.ReadZamer());
            EmCnv.ParseZamer31K(ref zam, em.em_rx);
            Assert.Equal(0, zam.Ua);
            Assert.Equal(0, zam.Freq);
        }

        [Fact]
        public void MemoryCommands_WriteAndReadBack()
        {
            EmExch em = Em();
            GenExch gen = Gen();
            ushort[] data = { 1, 2, 3, 4, 5, 6, 7, 8 };
            // Only the first 3 words of data are written. The readback data starts at reply word
            // 2.
            Assert.Equal(0, em.WriteRam(3, 10, 3, data));
            Assert.Equal(0, em.ReadRam(3, 10, 3));
            Assert.Equal(new ushort[] { 1, 2, 3 }, new[] { em.em_rx.words[2], em.em_rx.words[3], em.em_rx.words[4] });
            Assert.Equal(0, em.WriteFlash(1, 5, 2, 8, data));       // 2 pages of 8 bytes
            Assert.Equal(0, em.ReadFlash(1, 6, 1));
            Assert.Equal(new ushort[] { 5, 8 }, new[] { em.em_rx.words[2], em.em_rx.words[5] });
            Assert.Equal(0, em.WriteEeprom(0x20, 4, data));

            Assert.Equal(0, gen.WriteRam(7, 0, 2, data));
            // Reading one word at offset 1 returns data[1], which is 2.
            Assert.Equal(0, gen.ReadRam(7, 1, 1));
            Assert.Equal(2, gen.gen_rx.words[2]);
            Assert.Equal(0, gen.WriteFlash(0, 9, 1, 4, data));
            Assert.Equal(0, gen.ReadFlash(0, 9, 1));
            Assert.Equal(new ushort[] { 1, 2, 0 }, new[] { gen.gen_rx.words[2], gen.gen_rx.words[3], gen.gen_rx.words[4] });
        }

        [Fact]
        public void SerialErrors_BadCrcGives50_MissingPortGives1()
        {
            EmExch em = Em();
            GenExch gen = Gen();
            // a nonzero word 0 of RAM page 0xFFFF makes the stand-in's next reply carry a bad CRC
            Assert.Equal(0, em.WriteRam(0xFFFF, 0, 1, new ushort[] { 1 }));
            // After that write, a bad reply CRC yields 50. A port file that does not exist in the
            // folder, COM9 below, yields 1.
            Assert.Equal(50, em.ReadZamer());
            Assert.Equal(0, gen.WriteRam(0xFFFF, 0, 1, new ushort[] { 1 }));
            Assert.Equal(50, gen.GetGeneratorState());
            Assert.Equal(1, new EmExch { port = Path.Combine(d.Dir, "COM9"), rate = 115200 }.ReadZamer());
        }

        [Fact]
        public void Ivtm_ReadsWeather_OtherAddressGetsNoAnswer()
        {
            // RequestIvtm / ReadMeteoData (MarsForm.CountersAndWeather.cs)
            Ivtm7mExch ivtm = new Ivtm7mExch(1, Path.Combine(d.Dir, "COM3"), 9600);
            string s = null;
            _IvtmInfo info = new _IvtmInfo();
            Assert.Equal(0, ivtm.ReadSystemInfo(ref s));
            Assert.Equal("ИВТМ-7М 5Д", s);
            Assert.Equal(0, ivtm.ReadMeteoInfo(ref info));
            Assert.Equal(new object[] { 25.0f, 45.5f, 736 }, new object[] { info.temperature, info.vlazhnost, info.davlenie });

            // Address 2 is not configured, so no reply comes. rd = 300 shortens the wait; the call
            // returns 2 and leaves s empty.
            Ivtm7mExch other = new Ivtm7mExch(2, Path.Combine(d.Dir, "COM3"), 9600) { rd = 300 };
            Assert.Equal(2, other.ReadSystemInfo(ref s));
            Assert.Equal("", s);
        }

        [Fact]
        public void Counter_Identified_CalibrationResult_SilentCounterGivesFF()
        {
            // The counter is reached over the loopback address at the fixture's counter port.
            PtnchExch p = new PtnchExch("127.0.0.1", (ushort)d.Counter);
            // RequestPtnch (MarsForm.DeviceRequests.cs)
            Assert.Equal(0, p.ReadDevice());
            Assert.Equal(new byte[] { 0x12, 0x34, 2, 5 }, new[] { p.r_buf[0], p.r_buf[1], p.r_buf[2], p.r_buf[3] });
            // WorkPtnc (MarsForm.MeterCounters.cs): start, then poll until done
            Assert.Equal(0, p.StartMeterCalibr(2000, 10));
            Assert.Equal(0, p.ReadResult());
            Assert.Equal(2, p.r_buf[8]);
            Assert.Equal(0, p.ReadResult());
            Assert.Equal(1, p.r_buf[8]);
            // Bytes 0..3 hold the error times 10000. Bytes 4..7 hold the pulse count: 2000 /
            // 1.0005 ≈ 1999.0005, truncated to 1999.
            Assert.Equal(0.05, BeFloat(p.r_buf, 0) / 10000.0, 6);
            Assert.Equal(1999u, (uint)BeFloat(p.r_buf, 4));        // 2000 / 1.0005
            Assert.Equal(0, p.ReadResultImp());
            Assert.Equal(1999u, (uint)BeFloat(p.r_buf, 0));
            Assert.Equal(0, p.SetMode(15));
            Assert.Equal(0, p.StopMode());

            // Nothing answers on the silent port, and ReadDevice returns 0xFF.
            Assert.Equal(0xFF, new PtnchExch("127.0.0.1", (ushort)d.Silent).ReadDevice());
        }

        static float BeFloat(byte[] b, int at)
        {
            // The four bytes are reversed, so a big-endian float reads correctly with BitConverter
            // on a little-endian machine.
            return BitConverter.ToSingle(new[] { b[at + 3], b[at + 2], b[at + 1], b[at] }, 0);
        }
    }
}
