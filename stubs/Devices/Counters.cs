// Stands in for the pulse counters ("ПТНЧ") on the devices under test, which MivaDex drives over
// UDP through DeviceExchange.PtnchExch: 64-byte datagrams, command in byte 0, one endpoint per
// device on 127.0.0.1.
using System;
using System.Net;
using System.Net.Sockets;

namespace DeviceStandIns
{
    class Counter
    {
        readonly UdpClient udp;
        readonly ushort number;
        readonly byte verHi, verLo;
        readonly double error;      // погрешность устройства, %
        int state;                  // 0 - стоит, 2 - идёт замер, 1 - готов
        uint etImp;                 // импульсов эталона на замер

        public Counter(int port, ushort number, string version, double error)
        {
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            this.number = number;
            string[] v = version.Split('.');
            verHi = byte.Parse(v[0]); verLo = byte.Parse(v[1]);
            this.error = error;
        }

        static void Float(byte[] b, int at, float v)
        {
            byte[] f = BitConverter.GetBytes(v);
            Array.Reverse(f);           // старшим байтом вперёд
            f.CopyTo(b, at);
        }

        public void Serve()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] t = udp.Receive(ref from);
                byte[] r = new byte[64];
                // Counted pulses: the reference pulses the device saw, off by its error.
                float count = (float)Math.Round(etImp / (1 + error / 100));
                switch (t[0])
                {
                    case 0xFC:      // ReadDevice: number, version
                        r[0] = (byte)(number >> 8); r[1] = (byte)number; r[2] = verHi; r[3] = verLo;
                        break;
                    case 0x0E:      // StartMeterCalibr: reference pulses, pulses of the meter (BE32)
                        etImp = (uint)(t[1] << 24 | t[2] << 16 | t[3] << 8 | t[4]);
                        state = 2;
                        Array.Copy(t, r, 64);
                        break;
                    case 0xFD:      // ReadResult: error * 10000, pulse count, state; running once, then done
                        Float(r, 0, state == 1 ? (float)(error * 10000) : 0);
                        Float(r, 4, state == 1 ? count : 0);
                        r[8] = (byte)state;
                        if (state == 2) state = 1;
                        break;
                    case 0xFA:      // ReadResultImp: pulse count
                        Float(r, 0, state == 1 ? count : 0);
                        break;
                    case 0xFE:      // StopMode
                        state = 0;
                        Array.Copy(t, r, 64);
                        break;
                    default:        // SetMode: the byte is the number of reference pulses
                        etImp = t[0];
                        state = 2;
                        Array.Copy(t, r, 64);
                        break;
                }
                udp.Send(r, 64, from);
            }
        }
    }
}
