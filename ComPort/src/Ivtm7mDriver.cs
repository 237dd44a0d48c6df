/*
 * Two serial-port classes that each send a request one byte at a time and read a framed reply into
 * a buffer the caller supplies. Each returns a byte status code and sets b_rd to the reply length.
 * Ivtm7mDriver waits for a start marker and then reads up to a carriage-return stop byte. CLlExch
 * writes only while CTS is held, then reads a four-byte header whose bytes 2 and 3 give the length
 * of the payload that follows. The port must be open before either exchange is called.
 */
using System;
using System.IO.Ports;

namespace ComPort
{
    public class Ivtm7mDriver : SerialPort
    {       
        /// <summary>
        /// Every reply starts with one of these two markers, success or error, and ends with the
        /// stop byte.
        /// </summary>
        const byte SUCCESS_START_BYTE = 0x21;
        const byte ERROR_START_BYTE = 0x3F;
        const byte STOP_BYTE = 0x0D;
        public IProgress pr;

        /// <summary>
        /// Defaults are COM1 at 19200 baud, 8N1, a 2000 ms read timeout, a 500 ms write timeout,
        /// and RTS and DTR both off.
        /// </summary>
        public Ivtm7mDriver()
        {                        
            this.BaudRate = 19200;
            this.DataBits = 8;
            this.PortName = "COM1";
            this.Parity = Parity.None;
            this.ReadTimeout = 2000;
            this.WriteTimeout = 500;
            this.StopBits = StopBits.One;
            this.RtsEnable = false;
            this.DtrEnable = false;
            this.Handshake = Handshake.None;
            
        }

        /// <summary>
        /// The write timeout comes before the read timeout in the argument list; both are in
        /// milliseconds.
        /// </summary>
        public Ivtm7mDriver(String port, int rate,int wr_time, int rd_time)
        {
            this.BaudRate = rate;
            this.DataBits = 8;
            this.PortName = port;
            this.Parity = Parity.None;
            this.ReadTimeout = rd_time;
            this.WriteTimeout = wr_time;
            this.StopBits = StopBits.One;
            this.RtsEnable = false;
            this.DtrEnable = false;
            this.Handshake = Handshake.None;
        }


        /// <summary>
        /// Returns 0 on success, 1 if a write times out, 2 if a read times out or the reply would
        /// overrun uRx, and 3 if the device answered with the error marker.
        /// </summary>
        public byte LowLevelExchange(byte[] uTx, ref byte[] uRx,int b_wr, ref int b_rd)
        {
            b_rd = 0;            
            int i,n;            
            byte c;      
            try        
            {
                for (i = 0; i < b_wr; i++)
                {                             
                        Write(uTx, i, 1);                    
                }
            }
            catch(TimeoutException)
            {
                return 1;
            }
            try
            {
                i = 0;
                n = 0;
                c = 0;
                // i stays 0 in this loop, so each byte read before a start marker overwrites
                // uRx[0], and the stored frame always begins with its marker at index 0.
                while ((c != SUCCESS_START_BYTE) && (c != ERROR_START_BYTE))
                {
                    n = 0;
                    n = Read(uRx, i, 1);
                    if (n == 0)
                        throw (new TimeoutException());
                    c = uRx[i];                                                          
                }
                // Example: the reply 21 31 32 0D leaves i at 4 after the second loop, so b_rd is
                // 4, counting both the marker and the stop byte.
                i++;
                while(c!=STOP_BYTE)
                {
                    // A reply with no stop byte that fills uRx is reported as code 2, just like a
                    // timeout, and b_rd stays 0.
                    if (i >= uRx.Length) throw (new TimeoutException());
                    n = 0;
                    n = Read(uRx, i, 1);
                    if (n == 0) throw (new TimeoutException());
                    c = uRx[i];                                                          
                    i++;
                }
                b_rd = i;               
                
                                        
            }
            catch (TimeoutException)
            {
                return 2;
            }
            
            if (uRx[0] == ERROR_START_BYTE)
                return 3;
            else
                return 0;
        }
        
    }

    
    public class CLlExch:SerialPort
    {
        public IProgress pr;
        /// <summary>
        /// Defaults are COM1 at 115200 baud with RTS asserted.
        /// </summary>
        public CLlExch()
        {                        
            this.BaudRate = 115200;
            this.DataBits = 8;
            this.PortName = "COM1";
            this.Parity = Parity.None;
            this.ReadTimeout = 2000;
            this.WriteTimeout = 500;
            this.StopBits = StopBits.One;
            this.RtsEnable = true;
            this.DtrEnable = false;
            this.Handshake = Handshake.None;
            
        }

        public CLlExch(String port, int rate, int wr_time, int rd_time)
        {
            this.BaudRate = rate;
            this.DataBits = 8;
            this.PortName = port;
            this.Parity = Parity.None;
            this.ReadTimeout = rd_time;
            this.WriteTimeout = wr_time;
            this.StopBits = StopBits.One;
            this.RtsEnable = true;
            this.DtrEnable = false;
            this.Handshake = Handshake.None;
        }


        /// <summary>
        /// Returns 2 if CTS drops or a write times out, and 3 if a read times out or the declared
        /// length does not fit in uRx; otherwise it returns the second byte of the reply.
        /// </summary>
        public byte LowLevelExchange(byte[] uTx, ref byte[] uRx, int b_wr, ref int b_rd)
        {
            int i, n, ii;
            int w_n = 16;
            // Example: with b_wr = 35, ii is 2, so the loops write bytes 0–31 in two blocks of 16
            // and then bytes 32–34 in the remainder loop.
            ii = b_wr / w_n;
            b_rd = 0;
            
            try
            {
                for (n = 0; n < ii; n++)
                {                                               
                        for ( i = 0; i < w_n; i++)
                        {                     
                            if (!CtsHolding)
                                throw new TimeoutException();
                            Write(uTx, n * w_n + i, 1);
                        }                                      
                }
                for (i = 0; i < b_wr - (w_n * ii); i++)
                {
                    if (!CtsHolding)
                        throw new TimeoutException();
                    Write(uTx, (w_n * ii )+ i, 1);
                }
            }
            catch (TimeoutException)
            {
                return 2;
            }
            try
            {
                n = 0;
                n = Read(uRx, 0, 1);
                if (n == 0) throw (new TimeoutException());
                b_rd++; 

                n = 0;
                n = Read(uRx, 1, 1);
                if (n == 0) throw (new TimeoutException());
                b_rd++; 

                for (i = 2; i < 4; i++)
                {
                    n = 0;
                    n = Read(uRx, i, 1);
                    if (n == 0) throw (new TimeoutException());
                    b_rd++; 
                }
                // The length is little-endian: uRx[2] = 0x0A and uRx[3] = 0x01 give 266, so the
                // whole frame is 4 + 266 + 2 = 272 bytes.
                int ByteAmount = 0;
                ByteAmount = uRx[3];
                ByteAmount = (ByteAmount << 8) | (uRx[2]);
                if (4 + ByteAmount + 2 > uRx.Length) throw (new TimeoutException());

                // Reads the payload plus two trailing bytes. b_rd grows with each byte, so after
                // code 3 it holds the count actually received.
                for (i = 4; i < 4 + ByteAmount + 2; i++)
                {
                    n = 0;
                    n = Read(uRx, i, 1);
                    if (n == 0) throw (new TimeoutException());
                    b_rd++; 
                }
                
            }
            catch (TimeoutException)
            {
                return 3;
            }
            
            return uRx[1];                      
            
        }


    }
    
    public interface IProgress
    {
        void StepBar();
    }
}
