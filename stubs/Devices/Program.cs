// Stand-ins for the devices MivaDex drives (generator, reference meter, IVTM-7M weather meter,
// pulse counters). This file: settings and start-up. Started by stubs/devices.sh.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace DeviceStandIns
{
    static class Program
    {
        /// <summary>
        /// Arguments: settings files (key=value lines, '#' starts a comment) and single key=value
        /// settings; a later value of a key replaces an earlier one, except "counter", which adds.
        /// </summary>
        static void Main(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var cfg = new Dictionary<string, string>();
            var counters = new List<string>();
            foreach (string a in args)
                foreach (string line in a.Contains("=") ? new[] { a } : File.ReadAllLines(a))
                {
                    string s = line.Trim();
                    int eq = s.IndexOf('=');
                    if (s.StartsWith("#") || eq < 0) continue;
                    string key = s.Substring(0, eq).Trim(), val = s.Substring(eq + 1).Trim();
                    if (key == "counter") counters.Add(val); else cfg[key] = val;
                }

            var gen = new Generator();
            Run(new LlServer(cfg["generator"] + ".dev", gen).Serve);
            Run(new LlServer(cfg["meter"] + ".dev", new Meter(gen)).Serve);
            Run(new Ivtm(cfg["ivtm"] + ".dev", ushort.Parse(cfg["ivtm.address"]), float.Parse(cfg["ivtm.t"], CultureInfo.InvariantCulture),
                float.Parse(cfg["ivtm.h"], CultureInfo.InvariantCulture), short.Parse(cfg["ivtm.p"])).Serve);
            foreach (string c in counters)
            {
                string[] f = c.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                Run(new Counter(int.Parse(f[0]), ushort.Parse(f[1]), f[2], double.Parse(f[3], CultureInfo.InvariantCulture)).Serve);
            }
            Console.WriteLine("ready");
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
        }

        static void Run(ThreadStart serve)
        {
            new Thread(serve) { IsBackground = true }.Start();
        }
    }

    /// <summary>
    /// The device end of a pty. Read and write go through separate streams: Mono's FileStream
    /// opened ReadWrite on a pty sends read bytes back out on the next write.
    /// </summary>
    class PtyEnd
    {
        readonly FileStream rd, wr;

        public PtyEnd(string path)
        {
            rd = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            wr = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
        }

        public byte ReadByte()
        {
            int b = rd.ReadByte();
            if (b < 0) throw new EndOfStreamException();
            return (byte)b;
        }

        public void Write(byte[] data)
        {
            wr.Write(data, 0, data.Length);
            wr.Flush();
        }
    }
}
