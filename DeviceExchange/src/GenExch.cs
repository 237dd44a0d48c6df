/*
 * Sends command frames to a device over a serial link and checks the checksum of each reply. Every
 * public method opens a new CLlExch on port with rate, wr and rd, fills gen_tx with a command
 * word, a byte-length word, parameters, any payload and a trailing crc16a checksum, then hands the
 * frame to Transfer. Transfer runs the exchange, closes the link and leaves the reply in gen_rx
 * for the caller to read. The status byte is returned and, unless Open throws, also kept in error;
 * gen_tx and gen_rx are shared by every call, so calls must not overlap.
 */
using System;
using ComPort;
using System.IO.Ports;
using DataCnv;

namespace DeviceExchange {
    public class GenExch {
        #region Константы
        const int buf_size = 16396;
        /// <summary>
        /// Polynomial XORed into the register in updcrc whenever a 1 bit is shifted out of bit 15.
        /// </summary>
        const ushort MASK16 = 4129;
        #endregion
        #region Данные
        public IProgress pr = null;
        public string port;

        public int wr = 1000;
        public int rd = 15000;
        public int rate;

        /// <summary>
        /// Request frame: the methods fill it through words, crc16a reads it through bytes, and
        /// Transfer sends its first tx_len bytes.
        /// </summary>
        public DeviceBufer gen_tx = new DeviceBufer(16396);
        /// <summary>
        /// Reply frame filled by LowLevelExchange; its data stays here for the caller after a
        /// method returns.
        /// </summary>
        public DeviceBufer gen_rx = new DeviceBufer(16396);
        public byte error;
        #endregion

        #region Алгоритм вычисления контрольной суммы
        /// <summary>
        /// Feeds the byte in c into crc most significant bit first: each step saves bit 15, shifts
        /// crc left, moves the next bit of c in as bit 0 and XORs MASK16 if the saved bit was set.
        /// With c = 0x80 and crc = 0, the first step leaves crc = 1.
        /// </summary>
        private ushort updcrc(ushort c, ushort crc) {
            ushort i;
            bool tmp;

            for (i = 0; i < 8; ++i) {
                tmp = Convert.ToBoolean(crc & 0x8000);
                crc <<= 1;
                if (((c <<= 1) & 0x100) != 0) ++crc;
                if (tmp) crc ^= MASK16;
            }
            return crc;
        }
        private ushort crc16a(byte[] txt, ushort lll) {
            ushort i, crc = 0, w;

            for (i = 0; i < lll; ++i) crc = updcrc(txt[i], crc);
            // Two zero bytes flush the last 16 message bits through the register, so a frame
            // ending in its own checksum yields 0.
            crc = updcrc(0, crc);
            crc = updcrc(0, crc);
            w = crc;
            // Swaps high and low bytes; the swap of 0 is still 0, so the zero check in Transfer is
            // unaffected.
            crc = (ushort)((w >> 8) + (w << 8));

            return crc;
        }
        #endregion

        #region Обмен с устройством
        private byte Transfer(CLlExch exch, int tx_len) {
            int rx_len = 0;
            byte res = exch.LowLevelExchange(gen_tx.bytes, ref gen_rx.bytes, tx_len, ref rx_len);
            // The link is closed before the reply is checked, whatever the result.
            exch.Close();
            // Only a status of 0 or 255 leads to the reply being checked; since the reply ends in
            // its checksum, any nonzero crc16a over rx_len bytes turns the status into 50.
            if ((res == 0 || res == 255) && crc16a(gen_rx.bytes, (ushort)rx_len) != 0) res = 50;
            return res;
        }

        public byte ReadRam(ushort f_page, ushort shift, ushort num_words) {
            byte res;
            CLlExch exch = new CLlExch(port, rate, wr, rd);
            try {
                exch.Open();
            } catch (SystemException) {
                return 1;
            }
            if (exch.IsOpen) {
                exch.pr = pr;
                gen_tx.words[0] = 0x0902;
                // Length word counts the three parameter bytes pairs, 6 bytes; the frame is 10
                // header and parameter bytes plus 2 checksum bytes, hence 12.
                gen_tx.words[1] = 6;
                gen_tx.words[2] = f_page;
                gen_tx.words[3] = shift;
                gen_tx.words[4] = num_words;
                gen_tx.words[5] = crc16a(gen_tx.bytes, 10);
                res = Transfer(exch, 12);
            } else res = 1;
            error = res;
            return error;
        }

        public byte WriteRam(ushort f_page, ushort shift, ushort num_words, ushort[] bytes) {
            byte res;
            CLlExch exch = new CLlExch(port, rate, wr, rd);
            try {
                exch.Open();
            } catch (SystemException) {
                return 1;
            }
            if (exch.IsOpen) {
                exch.pr = pr;
                gen_tx.words[0] = 0x0802;
                // For num_words = 4 the length word is 14, the checksum covers 18 bytes and lands
                // in words[9], and 20 bytes are sent.
                gen_tx.words[1] = (ushort)(6 + num_words * 2);
                gen_tx.words[2] = f_page;
                gen_tx.words[3] = shift;
                gen_tx.words[4] = num_words;
                for (int i = 0; i < num_words; i++) gen_tx.words[5 + i] = bytes[i];
                gen_tx.words[5 + num_words] = crc16a(gen_tx.bytes, (ushort)(10 + num_words * 2));
                res = Transfer(exch, 10 + num_words * 2 + 2);
            } else res = 1;
            error = res;
            return error;
        }

        public byte ReadFlash(ushort flash_num, ushort f_page, ushort num_pages) {
            byte res;
            CLlExch exch = new CLlExch(port, rate, wr, rd);
            try {
                exch.Open();
            } catch (SystemException) {
                return 1;
            }
            if (exch.IsOpen) {
                exch.pr = pr;
                gen_tx.words[0] = 0x0B02;
                gen_tx.words[1] = 6;
                gen_tx.words[2] = flash_num;
                gen_tx.words[3] = f_page;
                gen_tx.words[4] = num_pages;
                gen_tx.words[5] = crc16a(gen_tx.bytes, 10);
                res = Transfer(exch, 12);
            } else res = 1;
            error = res;
            return error;
        }

        public byte WriteFlash(ushort flash_num, ushort f_page, ushort num_pages, ushort pg, ushort[] bytes) {
            byte res;
            CLlExch exch = new CLlExch(port, rate, wr, rd);
            try {
                exch.Open();
            } catch (SystemException) {
                return 1;
            }
            if (exch.IsOpen) {
                exch.pr = pr;
                // Payload size in bytes; for num_pages = 2 and pg = 256 it is 512, so 256 words
                // are copied, the length word is 518, the checksum goes to words[261] and 524
                // bytes are sent.
                int data_len = num_pages * pg;
                gen_tx.words[0] = 0x0A02;
                gen_tx.words[1] = (ushort)(6 + data_len);
                gen_tx.words[2] = flash_num;
                gen_tx.words[3] = f_page;
                gen_tx.words[4] = num_pages;
                for (int i = 0; i < data_len / 2; i++) gen_tx.words[5 + i] = bytes[i];
                gen_tx.words[5 + data_len / 2] = crc16a(gen_tx.bytes, (ushort)(10 + data_len));
                res = Transfer(exch, 10 + data_len + 2);
            } else res = 1;
            error = res;
            return error;
        }

        public byte GetGeneratorState() {
            byte res;
            CLlExch exch = new CLlExch(port, rate, wr, rd);
            try {
                exch.Open();
            } catch (SystemException) {
                return 1;
            }
            if (exch.IsOpen) {
                exch.pr = pr;
                gen_tx.words[0] = 0x0702;
                gen_tx.words[1] = 2;
                // Same 0x0702 frame as OnOffGenerator, with the parameter fixed at 6.
                gen_tx.words[2] = 6;
                gen_tx.words[3] = crc16a(gen_tx.bytes, 6);
                res = Transfer(exch, 8);
            } else res = 1;
            error = res;
            return error;
        }

        public byte OnOffGenerator(ushort attr) {
            byte res;
            CLlExch exch = new CLlExch(port, rate, wr, rd);
            try {
                exch.Open();
            } catch (SystemException) {
                return 1;
            }
            if (exch.IsOpen) {
                exch.pr = pr;
                gen_tx.words[0] = 0x0702;
                gen_tx.words[1] = 2;
                gen_tx.words[2] = attr;
                gen_tx.words[3] = crc16a(gen_tx.bytes, 6);
                res = Transfer(exch, 8);
            } else res = 1;
            error = res;
            return error;
        }

        /// <summary>
        /// Only the header and checksum are written here, so the profile bytes must already be in
        /// gen_tx from byte 4 on.
        /// </summary>
        public byte LoadProfileToDevice(ushort num_bytes) {
            byte res;
            CLlExch exch = new CLlExch(port, rate, wr, rd);
            try {
                exch.Open();
            } catch (SystemException) {
                return 1;
            }
            if (exch.IsOpen) {
                exch.pr = pr;
                gen_tx.words[0] = 0x0102;
                gen_tx.words[1] = num_bytes;
                // The checksum word follows the profile at word 2 + num_bytes / 2, which lines up
                // with the byte count only when num_bytes is even.
                gen_tx.words[2 + num_bytes / 2] = crc16a(gen_tx.bytes, (ushort)(4 + num_bytes));
                res = Transfer(exch, 4 + num_bytes + 2);
            } else res = 1;
            error = res;
            return error;
        }
        #endregion
    }
}
