// Stands in for the IVTM-7M weather meter that MivaDex reads over a serial port (RS-485) through
// DeviceExchange.Ivtm7mExch / ComPort.Ivtm7mDriver. Request: '$', address (4 hex digits), "RR",
// memory address (4 hex), length (2 hex), byte-sum checksum (2 hex), CR. Reply: '!', address,
// "RR", the bytes read as hex, checksum, CR. Only requests to its own address are answered.
using System;
using System.Text;

namespace DeviceStandIns
{
    class Ivtm
    {
        readonly PtyEnd pty;
        readonly ushort address;
        /// <summary>Memory read by "RR": temperature (float) at 0, humidity (float) at 4,
        /// pressure (int16) at 12, all low byte first.</summary>
        readonly byte[] mem = new byte[256];

        public Ivtm(string path, ushort address, float t, float h, short p)
        {
            pty = new PtyEnd(path);
            this.address = address;
            BitConverter.GetBytes(t).CopyTo(mem, 0);
            BitConverter.GetBytes(h).CopyTo(mem, 4);
            BitConverter.GetBytes(p).CopyTo(mem, 12);
        }

        static string Sum(string s)
        {
            byte cs = 0;
            foreach (char c in s) cs += (byte)c;
            return cs.ToString("X2");
        }

        public void Serve()
        {
            var req = new StringBuilder();
            while (true)
            {
                char c = (char)pty.ReadByte();
                if (c == '$') req.Length = 0;
                if (c != '\r') { req.Append(c); continue; }
                string s = req.ToString();
                req.Length = 0;
                // $AAAARRMMMMLLCC
                if (s.Length != 15 || s[0] != '$' || s.Substring(5, 2) != "RR" || Sum(s.Substring(0, 13)) != s.Substring(13)
                    || Convert.ToUInt16(s.Substring(1, 4), 16) != address)
                    continue;
                int at = Convert.ToInt32(s.Substring(7, 4), 16), n = Convert.ToInt32(s.Substring(11, 2), 16);
                var r = new StringBuilder("!" + s.Substring(1, 4) + "RR");
                for (int i = 0; i < n; i++) r.Append(mem[(at + i) % mem.Length].ToString("X2"));
                r.Append(Sum(r.ToString())).Append('\r');
                pty.Write(Encoding.ASCII.GetBytes(r.ToString()));
            }
        }
    }
}
