/*
 * Builds request frames for three kinds of device links and checks the replies. EmExch sends
 * binary word frames with a CRC-16 trailer through CLlExch. PtnchExch sends fixed 64-byte UDP
 * datagrams. Ivtm7mExch sends ASCII hex frames with an additive checksum through Ivtm7mDriver.
 * Each command method opens its own link, fills the class's transmit buffer, does one
 * request/reply exchange, closes the link and validates the answer. Most replies stay in the
 * receive buffer (em_rx or r_buf) for the caller to read after a zero result, so the next command
 * overwrites them; ReadMeteoInfo decodes its reply into a struct.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ComPort;
using DataCnv;

namespace DeviceExchange
{
  /// <summary>
  /// Класс для обмена данными с устройством
  /// осуществляет выполнение команд протокола и обмен данными
  /// </summary>
  unsafe public class EmExch
  {
    /// <summary>
    /// 0x400C is 16396 bytes: 16384 bytes of data plus the 10-byte header used by the bulk write
    /// commands plus the 2-byte CRC.
    /// </summary>
    private const int buf_size = 0x400C;  // размер буфера обмена с устройством
    /// <summary>
    /// Generator polynomial used by updcrc. The CRC put into every frame and the zero-result check
    /// on every reply both depend on it.
    /// </summary>
    private const UInt16 MASK16 = 0x1021;  // полином для вычисления контрольной суммы

    ///** Свойства подключения удаленного устройства *************************/
    /// <summary>Шаблон GUI для отображения процесса выполнения команд протокола</summary>
    public IProgress pr = null;
    public String port;         // порт
    public int rate;            // скорость обмена
    /// <summary>Код результата последней команды</summary>
    public Byte error;
    /// <summary>
    /// Both timeouts go to CLlExch when each command creates its link, so changing them affects the
    /// next command, not one in progress.
    /// </summary>
    public int wr = 1000;      // Таймаут между отправкой команды и вводом ответа
    public int rd = 7500;      // Таймаут чтения ответного сообщения по КС каналу
                                            /*************************************************************************/
    /// <summary>Буфер для передачи команд устройству</summary>
    public DeviceBufer em_tx = new DeviceBufer(buf_size);
    /// <summary>Буфер для приема ответов от устройства</summary>
    public DeviceBufer em_rx = new DeviceBufer(buf_size);
    /*========================== Внутренние функции ==========================*/
    /// <summary>
    /// Вычисление контрольной суммы
    /// </summary>
    /// <param name="c">Код символа</param>
    /// <param name="crc">Полученная контрольная сумма</param>
    /// <returns>Контрольная сумма</returns>
    private UInt16 updcrc(UInt16 c, UInt16 crc)
    {
      int count;
      Boolean fb;
      // Shifts the eight bits of c into crc, bit 7 first. Each c<<=1 moves the next data bit to
      // position 8, where it is tested, so only the low byte of c has any effect. When the bit
      // pushed out of bit 15 was 1, the polynomial is XORed in.
      for (count = 0; count < 8; count++)
      {
        // The top bit must be captured before the shift, because the shift discards it.
        fb = Convert.ToBoolean(crc & 0x8000);
        crc <<= 1;
        crc += (UInt16)(((c <<= 1) & 0x100) == 0 ? 0 : 1);
        if (fb)
          crc ^= MASK16;
      }
      return crc;
    }

    /// <summary>
    /// Вычисление контрольной суммы
    /// </summary>
    /// <param name="txt">Сообщение для вычисления CRC</param>
    /// <param name="lll">Длина сообщения</param>
    /// <returns>Контрольная сумма сообщения</returns>
    private UInt16 crc16a(byte[] txt, UInt16 lll)
    {
      UInt16 i;
      UInt16 crc = 0;
      // lll is a byte count and i is UInt16, so at most 65535 bytes can be covered.
      for (i = 0; i < lll; i++)
        crc = updcrc(txt[i], crc);
      // Two zero bytes push the last 16 message bits fully through the register. A message
      // followed by its own CRC, in the byte order the code puts it in, therefore gives 0, which
      // is the test every reply check relies on.
      crc = updcrc(0, crc);
      crc = updcrc(0, crc);
      int f = crc;
      // Swaps the two bytes before the value is stored into a word of em_tx. For example 0x1234
      // becomes 0x3412, because the UInt16 cast drops the bits shifted above bit 15.
      crc = (UInt16)((f >> 8) + (f << 8));
      return crc;
    }
    /* ==================== ФУНКЦИИ, РЕАЛИЗУЮЩИЕ УПРАВЛЯЮЩИЕ КОМАНДЫ================ */

    public Byte ReadDeviceEx()  // Команда чтения информации о фотометре
    {
      int size = 0;
      Byte res = 0;
      // A fresh link object is built for every command from the current port, rate and timeouts;
      // it is closed again before the reply is checked.
      CLlExch com = new CLlExch(port, rate, wr, rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        // If Open throws, 1 is returned at once and error keeps the value left by the previous
        // command; every other path updates error.
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        // Frame layout shared by every EmExch command: word 0 is the command code, word 1 the
        // number of payload bytes after the 4-byte header, then the payload words, then the CRC
        // over header and payload. Here 4 payload bytes give a CRC over 8 bytes and a 10-byte
        // frame.
        em_tx.words[0] = 0x0F02;
        em_tx.words[1] = 4;
        em_tx.words[2] = 0;
        em_tx.words[3] = 0x100;
        em_tx.words[4] = crc16a(em_tx.bytes, 8);
        // 10 is the number of bytes sent. size receives the reply length, which then bounds the
        // CRC check.
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, 10, ref size);
        com.Close();  // закрываем связь
        // Statuses 0 and 255 from LowLevelExchange both lead to a CRC check over the whole reply,
        // CRC included, which must come out 0. A non-zero result becomes 50; any other status is
        // returned unchanged.
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte SetLimits(ref UInt16 u, ref UInt16 i)
    {
      int size = 0;
      Byte res = 0;
      CLlExch com = new CLlExch(port, rate, wr, rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        em_tx.words[0] = 0x0202;
        em_tx.words[1] = 4;
        // i goes in word 2 before u in word 3.
        em_tx.words[2] = i;
        em_tx.words[3] = u;
        em_tx.words[4] = crc16a(em_tx.bytes, 8);
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, 10, ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
          else
          {
            // The reply uses the same word positions. The ref arguments are overwritten only when
            // the reply CRC checks out; on any failure they keep the caller's values.
            i = em_rx.words[2];
            u = em_rx.words[3];
          }
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte SetLimitsEx(ref UInt16 u, ref UInt16 i, ref UInt16 i_type)
    {
      int size = 0;
      Byte res = 0;
      CLlExch com = new CLlExch(port, rate, wr, rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        em_tx.words[0] = 0x0202;
        // Six payload bytes (i_type, i, u), so the CRC covers 10 bytes and 12 bytes are sent.
        em_tx.words[1] = 6;
        em_tx.words[2] = i_type;
        em_tx.words[3] = i;
        em_tx.words[4] = u;
        em_tx.words[5] = crc16a(em_tx.bytes, 10);
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, 12, ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
          else
          {
            // Reply words 2 to 4 come back in the order they were sent and are copied back only
            // after a correct CRC.
            i_type = em_rx.words[2];
            i = em_rx.words[3];
            u = em_rx.words[4];
          }
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }
    // *********************************************************

    public Byte ReadZamer()    // Команда замера ФИ
    {
      int size = 0;
      Byte res = 0;
      CLlExch com = new CLlExch(port,rate,wr,rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        em_tx.words[0] = 0x0302;
        // No payload: length word 0, CRC over the 4-byte header alone, 6 bytes sent. The
        // measurement reply is left in em_rx.
        em_tx.words[1] = 0;
        em_tx.words[2] = crc16a(em_tx.bytes, 4);
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, 6, ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte ReadShortZamer(UInt16 power)    // Команда короткого быстрого замера ФИ
    {
      int size = 0;
      Byte res = 0;
      CLlExch com = new CLlExch(port, rate, wr, rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        em_tx.words[0] = 0x0402;
        // One payload word, so the CRC covers 6 bytes and 8 are sent.
        em_tx.words[1] = 2;
        em_tx.words[2] = power;
        em_tx.words[3] = crc16a(em_tx.bytes, 6);
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, 8, ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte SetEtalonMode(UInt16 mode, UInt16 power)    // Команда подключения эталонного светодиода
    {
      int size = 0;
      Byte res = 0;
      CLlExch com = new CLlExch(port,rate,wr,rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        em_tx.words[0] = 0x1202;
        em_tx.words[1] = 4;
        // mode precedes power in the payload; nothing is read back from the reply.
        em_tx.words[2] = mode;
        em_tx.words[3] = power;
        em_tx.words[4] = crc16a(em_tx.bytes, 8);
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, 10, ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte ReadRam(UInt16 f_page,UInt16 shift, UInt16 num_words)   // Команда чтения буфера ОЗУ
    {
      int size = 0;
      Byte res = 0;
      CLlExch com = new CLlExch(port,rate,wr,rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        // Page, offset and word count are sent as three payload words. The data returned is left
        // in em_rx undecoded, and size is not passed back to the caller.
        em_tx.words[0] = 0x0902;
        em_tx.words[1] = 6;
        em_tx.words[2] = f_page;
        em_tx.words[3] = shift;
        em_tx.words[4] = num_words;
        em_tx.words[5] = crc16a(em_tx.bytes, 10);
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, 12, ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte WriteRam(UInt16 f_page, UInt16 shift, UInt16 num_words, UInt16[] bytes) // Команда записи данных в буфер ОЗУ
    {
      int size = 0;
      Byte res = 0;

      CLlExch com = new CLlExch(port,rate,wr,rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        em_tx.words[0] = 0x0802;
        // The payload is three parameter words plus num_words data words. For num_words = 3:
        // length 12, CRC over 16 bytes stored in words[8], and 18 bytes sent.
        em_tx.words[1] = (UInt16)(6 + num_words * 2);
        em_tx.words[2] = f_page;
        em_tx.words[3] = shift;
        em_tx.words[4] = num_words;
        // bytes must hold at least num_words entries, and 6 + num_words words must fit in the
        // buffer's words.
        for (int ii = 0; ii < num_words; ii++)
        {
          em_tx.words[5 + ii] = bytes[ii];
        }
        // The CRC slot follows the last data word, so its index moves with num_words.
        em_tx.words[5 + num_words] = crc16a(em_tx.bytes, (UInt16)(10 + num_words * 2));
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, (10 + num_words*2 + 2), ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte ReadFlash(UInt16 flash_num, UInt16 f_page, UInt16 num_pages)   // Команда чтения данных из страниц флеш
    {
      int size = 0;
      Byte res = 0;

      CLlExch com = new CLlExch(port,rate,wr,rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        // Same three-word request shape as ReadRam but with command 0x0B02; the page data returned
        // is left in em_rx.
        em_tx.words[0] = 0x0B02;
        em_tx.words[1] = 6;
        em_tx.words[2] = flash_num;
        em_tx.words[3] = f_page;
        em_tx.words[4] = num_pages;
        em_tx.words[5] = crc16a(em_tx.bytes, 10);
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, 12, ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte WriteFlash(UInt16 flash_num, UInt16 f_page, UInt16 num_pages, UInt16 pg, UInt16[] bytes)  // Команда записи данных в флеш
    {
      int size = 0;
      Byte res = 0;

      CLlExch com = new CLlExch(port,rate,wr,rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        em_tx.words[0] = 0x0A02;
        // pg is the byte size of one page. For pg = 256 and num_pages = 2: 512 data bytes, 256
        // words copied, length 518, CRC over 522 bytes at words[261], and 524 bytes sent.
        em_tx.words[1] = (UInt16)(6 + pg*num_pages);
        em_tx.words[2] = flash_num;
        em_tx.words[3] = f_page;
        em_tx.words[4] = num_pages;
        // The copy count is a word count, so the total page bytes are halved.
        for (int ii = 0; ii < num_pages*pg/2; ii++)
        {
          em_tx.words[5 + ii] = bytes[ii];
        }
        em_tx.words[5 + (num_pages * pg / 2)] = crc16a(em_tx.bytes, (UInt16)(10 + num_pages * pg));
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, (10 + num_pages * pg + 2), ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }

    public Byte WriteEeprom(UInt16 address, UInt16 num_words, UInt16[] bytes) // Команда записи данных в EEPROM
    {
      int size = 0;
      Byte res = 0;

      CLlExch com = new CLlExch(port,rate,wr,rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        // calc holds the data as separate bytes, low byte first, so an inner CRC can be taken over
        // the data alone, apart from the frame header.
        Byte[] calc = new Byte[num_words * 2];
        em_tx.words[0] = 0x0C02;
        em_tx.words[1] = (UInt16)(6 + 2 * num_words);
        // Word 2 always carries this fixed value; only address and num_words vary in the
        // parameters.
        em_tx.words[2] = 0x1234;
        em_tx.words[3] = address;
        em_tx.words[4] = num_words;
        for (int ii = 0; ii < num_words; ii++)
        {
          em_tx.words[5 + ii] = bytes[ii];
          calc[2*ii] = (Byte)bytes[ii];
          calc[2*ii + 1] = (Byte)(bytes[ii] >> 8);
        }
        // The inner CRC covers every data word except the last and overwrites that last word, so
        // the caller's final array entry is never sent. For num_words = 4: inner CRC over 6 bytes
        // into words[8], outer CRC over 18 bytes into words[9], and 20 bytes sent.
        em_tx.words[5 + num_words - 1] = crc16a(calc, (UInt16)(num_words * 2 - 2));
        // The outer CRC is computed after the inner one is in place, so it also covers the inner
        // CRC.
        em_tx.words[5 + num_words] = crc16a(em_tx.bytes, (UInt16)(10 + num_words * 2));
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, (10 + num_words*2 + 2), ref size);
        com.Close();  // закрываем связь
        if (res == 0 || res == 255)
        {
          UInt16 ccc = crc16a(em_rx.bytes, (UInt16)size);
          if (ccc != 0)
            res = 50;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }
  }

  /// <summary>
  /// Sends one-byte UDP commands, each followed by 0xAA, in a 64-byte datagram and waits for a
  /// 64-byte answer. Every method returns 0 when both sizes match and 0xFF on any mismatch, timeout
  /// or exception. The answer stays in r_buf.
  /// </summary>
  public class PtnchExch
  {
    /// <summary>
    /// These fields are rebuilt on every call and kept only until the next one; ep_rem ends up
    /// holding whoever answered last.
    /// </summary>
    Socket s;
    IPAddress broadcast;
    IPEndPoint ep;
    EndPoint ep_rem;

    /// <summary>
    /// By default the limited broadcast address and port 11000 are used; the second constructor
    /// replaces both.
    /// </summary>
    public String ip = "255.255.255.255";
    public int port = 11000;
    /// <summary>
    /// t_buf is never cleared. A command that writes only bytes 0 and 1 still sends whatever
    /// earlier commands left in bytes 2 to 63, such as the counts from StartMeterCalibr.
    /// </summary>
    public Byte[] t_buf = new Byte[64];
    public Byte[] r_buf = new Byte[64];

    public PtnchExch() { }
    public PtnchExch(string ip, UInt16 port)
    {
      this.ip = ip;
      this.port = port;
    }

    public Byte SetMode(Byte cmd)
    {
      t_buf[0] = cmd;
      t_buf[1] = 0xAA;
      // A new datagram socket is created on each call; nothing here binds it to a fixed local
      // port.
      s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
      try
      {
        broadcast = IPAddress.Parse(ip);
        ep = new IPEndPoint(broadcast, port);
        ep_rem = (EndPoint)ep;
        // ReceiveFrom throws SocketException after 2000 ms without data, which the handler turns
        // into 0xFF.
        s.ReceiveTimeout = 2000;
        // The whole 64-byte array is sent, not just the bytes the command set. A short send counts
        // as failure without waiting for a reply.
        if (s.SendTo(t_buf, ep) == 64)
        {
          // ReceiveFrom replaces ep_rem with the sender's endpoint. Only a reply of exactly 64
          // bytes counts as success.
          int rec = s.ReceiveFrom(r_buf, ref ep_rem);
          if (rec == 64) return 0;
          else return 0xFF;
        }
        else
        {
          return 0xFF;
        }
      }
      catch (System.Net.Sockets.SocketException)
      {
        return 0xFF;
      }
      catch (Exception)
      {
        return 0xFF;
      }
    }

    public Byte StartMeterCalibr(UInt32 et_imp, UInt32 pov_imp)
    {
      t_buf[0] = 0x0E;
      // Both counts are written high byte first: et_imp = 0x01020304 gives bytes 1 to 4 as 01 02
      // 03 04, and pov_imp fills bytes 5 to 8 the same way, with the 0xAA marker moved to byte 9.
      t_buf[1] = (Byte)(et_imp >> 24);
      t_buf[2] = (Byte)(et_imp >> 16);
      t_buf[3] = (Byte)(et_imp >> 8);
      t_buf[4] = (Byte)(et_imp);
      t_buf[5] = (Byte)(pov_imp >> 24);
      t_buf[6] = (Byte)(pov_imp >> 16);
      t_buf[7] = (Byte)(pov_imp >> 8);
      t_buf[8] = (Byte)(pov_imp);
      t_buf[9] = 0xAA;
      s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
      try
      {
        broadcast = IPAddress.Parse(ip);
        ep = new IPEndPoint(broadcast, port);
        ep_rem = (EndPoint)ep;
        s.ReceiveTimeout = 2000;
        if (s.SendTo(t_buf, ep) == 64)
        {
          int rec = s.ReceiveFrom(r_buf, ref ep_rem);
          if (rec == 64) return 0;
          else return 0xFF;
        }
        else
        {
          return 0xFF;
        }
      }
      catch (System.Net.Sockets.SocketException)
      {
        return 0xFF;
      }
      catch (Exception)
      {
        return 0xFF;
      }
    }

    public Byte ReadDevice()
    {
      // Same exchange as SetMode with command byte 0xFC; the device's answer is left in r_buf.
      t_buf[0] = 0xFC;
      t_buf[1] = 0xAA;
      s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
      try
      {
        broadcast = IPAddress.Parse(ip);
        ep = new IPEndPoint(broadcast, port);
        ep_rem = (EndPoint)ep;
        s.ReceiveTimeout = 2000;
        if (s.SendTo(t_buf, ep) == 64)
        {
          int rec = s.ReceiveFrom(r_buf, ref ep_rem);
          if (rec == 64) return 0;
          else return 0xFF;
        }
        else
        {
          return 0xFF;
        }
      }
      catch (System.Net.Sockets.SocketException)
      {
        return 0xFF;
      }
      catch (Exception)
      {
        return 0xFF;
      }
    }

    public Byte ReadResult()
    {
      // Command byte 0xFD; the 64-byte answer is left in r_buf for the caller to decode.
      t_buf[0] = 0xFD;
      t_buf[1] = 0xAA;
      s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
      try
      {
        broadcast = IPAddress.Parse(ip);
        ep = new IPEndPoint(broadcast, port);
        ep_rem = (EndPoint)ep;
        s.ReceiveTimeout = 2000;
        if (s.SendTo(t_buf, ep) == 64)
        {
          int rec = s.ReceiveFrom(r_buf, ref ep_rem);
          if (rec == 64) return 0;
          else return 0xFF;
        }
        else
        {
          return 0xFF;
        }
      }
      catch (System.Net.Sockets.SocketException)
      {
        return 0xFF;
      }
      catch (Exception)
      {
        return 0xFF;
      }
    }
    public Byte ReadResultImp()
    {
      // Command byte 0xFA, otherwise identical to ReadResult.
      t_buf[0] = 0xFA;
      t_buf[1] = 0xAA;
      s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
      try
      {
        broadcast = IPAddress.Parse(ip);
        ep = new IPEndPoint(broadcast, port);
        ep_rem = (EndPoint)ep;
        s.ReceiveTimeout = 2000;
        if (s.SendTo(t_buf, ep) == 64)
        {
          int rec = s.ReceiveFrom(r_buf, ref ep_rem);
          if (rec == 64) return 0;
          else return 0xFF;
        }
        else
        {
          return 0xFF;
        }
      }
      catch (System.Net.Sockets.SocketException)
      {
        return 0xFF;
      }
      catch (Exception)
      {
        return 0xFF;
      }
    }


    public Byte StopMode()
    {
      // Command byte 0xFE, sent and acknowledged like the others.
      t_buf[0] = 0xFE;
      t_buf[1] = 0xAA;
      s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
      try
      {
        broadcast = IPAddress.Parse(ip);
        ep = new IPEndPoint(broadcast, port);
        ep_rem = (EndPoint)ep;
        s.ReceiveTimeout = 2000;
        if (s.SendTo(t_buf, ep) == 64)
        {
          int rec = s.ReceiveFrom(r_buf, ref ep_rem);
          if (rec == 64) return 0;
          else return 0xFF;
        }
        else
        {
          return 0xFF;
        }
      }
      catch (System.Net.Sockets.SocketException)
      {
        return 0xFF;
      }
      catch (Exception)
      {
        return 0xFF;
      }
    }
  }

  /// <summary>
  /// Talks to an addressed device through Ivtm7mDriver using ASCII frames of hex digits. Each
  /// command builds one frame in em_tx, exchanges it, and then checks the two-hex-digit additive
  /// checksum in the reply before using anything in it.
  /// </summary>
  public unsafe class Ivtm7mExch
  {
    /// <summary>
    /// 1024 bytes, well above the 16-byte request frames built here.
    /// </summary>
    private const int buf_size = 0x400;  // размер буфера обмена с устройством
    private const String DEVICE_IVTM_TYPE_STRING = "ИВТМ-7М 5Д";

    /// <summary>Шаблон GUI для отображения процесса выполнения команд протокола</summary>
    public IProgress pr = null;
    public String port;         // порт
    public int rate;            // скорость обмена
    /// <summary>
    /// Sent as four hex digits in every frame and, in ReadMeteoInfo, compared with the address in
    /// the reply.
    /// </summary>
    public ushort address;      // адрес устройства на шине RS-485
    /// <summary>Код результата последней команды</summary>
    public Byte error;
    public int wr = 1000;      // Таймаут между отправкой команды и вводом ответа
    public int rd = 2000;      // Таймаут чтения ответного сообщения по КС каналу
                               /*************************************************************************/
                               /// <summary>Буфер для передачи команд устройству</summary>
    public DeviceBufer em_tx = new DeviceBufer(buf_size);
    /// <summary>Буфер для приема ответов от устройства</summary>
    public DeviceBufer em_rx = new DeviceBufer(buf_size);
  
    /// <summary>
    /// Defaults are address 255, 9600 and COM1; the timeouts keep their field initialisers.
    /// </summary>
    public Ivtm7mExch()
    {
      address = 255;
      rate = 9600;
      port = "COM1";
    }

    public Ivtm7mExch(UInt16 address, string port, int bd_rate)
    {
      this.address = address;
      this.rate = bd_rate;
      this.port = port;
    }
    /* ==================== ФУНКЦИИ, РЕАЛИЗУЮЩИЕ УПРАВЛЯЮЩИЕ КОМАНДЫ================ */
    public Byte ReadSystemInfo(ref String DeviceInfo)
    {
      int size = 0;
      Byte res = 0;
      // Cleared first, so any failure returns with an empty string.
      DeviceInfo = "";
      Ivtm7mDriver com = new Ivtm7mDriver(port, rate, wr, rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        int pos = 0;
        // Frame: '$', four hex digits of address, "RR", four hex digits of function code, two of
        // length, two of checksum, then CR, 16 bytes in all. For address 1 the checksummed part is
        // "$0001RR000004", whose byte sum 685 mod 256 = 0xAD, giving "...04AD" and then CR.
        em_tx.bytes[pos++] = Convert.ToByte('$');                           // Начало пакета отправляемого устройству 
        String addr_s = String.Format("{0:X04}", address);                  // Адрес устройства
        Byte[] addr_b = System.Text.Encoding.ASCII.GetBytes(addr_s);
        Array.Copy(addr_b, 0, em_tx.bytes, pos, addr_b.GetLength(0));
        pos += addr_b.GetLength(0);
        em_tx.bytes[pos++] = Convert.ToByte('R');                           // 'R' - символ начала посылки на устройство
        em_tx.bytes[pos++] = Convert.ToByte('R');
        String com_s = String.Format("{0:X04}", 0);                         // Код функции "Чтения информации о устройстве" = 0
        Byte[] com_b = System.Text.Encoding.ASCII.GetBytes(com_s);
        Array.Copy(com_b, 0, em_tx.bytes, pos, com_b.GetLength(0));
        pos += com_b.GetLength(0);
        String length_s = String.Format("{0:X02}", 4);                     // Код длины переменной части пакета протокола ИВТМ-7М
        Byte[] length_b = System.Text.Encoding.ASCII.GetBytes(length_s);
        Array.Copy(length_b, 0, em_tx.bytes, pos, length_b.GetLength(0));
        pos += length_b.GetLength(0);
        // Byte arithmetic wraps, so csum is the sum of all bytes before it modulo 256.
        Byte csum = 0;
        for (int i = 0; i < pos; i++)                                       // Подсчет контрольной суммы
          csum += em_tx.bytes[i];
        String csum_s = String.Format("{0:X02}", csum);
        Byte[] csum_b = System.Text.Encoding.ASCII.GetBytes(csum_s);
        Array.Copy(csum_b, 0, em_tx.bytes, pos, csum_b.GetLength(0));
        pos += csum_b.GetLength(0);
        em_tx.bytes[pos++] = 0x0D;

        // pos is the full frame length including the CR, 16 here.
        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, pos, ref size);
        com.Close();  // закрываем связь
        // When the status is 0 but fewer than 8 bytes arrive, res stays 0 and DeviceInfo stays
        // empty.
        if (res == 0 && size >= 8)
        {
          byte calc_cs = 0;
          // The reply checksum covers every byte before the last three: two hex checksum
          // characters and one final byte.
          for (int i = 0; i < size - 3; i++)
            calc_cs += em_rx.bytes[i];
          try
          {
            // The two characters at size - 3 and size - 2 are parsed as hex. A non-hex character
            // raises FormatException and gives 2; a wrong sum gives 3.
            char[] charr = System.Text.Encoding.ASCII.GetChars(em_rx.bytes, size - 3, 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(charr);
            UInt16 _cs = Convert.ToUInt16(sb.ToString(), 16);
            // Only the checksum is checked; on success the fixed type string is reported, not text
            // taken from the reply.
            if (_cs != calc_cs)
              res = 3;
            else
              DeviceInfo = DEVICE_IVTM_TYPE_STRING;
          }
          catch (FormatException)
          {
            res = 2;
          }
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }
    /*** Команда чтения информации о состоянии метеостанции**********************/
    public Byte ReadMeteoInfo(ref _IvtmInfo IvtmInfo)
    {
      int size = 0;
      Byte res = 0;
      Ivtm7mDriver com = new Ivtm7mDriver(port, rate, wr, rd);
      try
      {
        com.Open();
      }
      catch (SystemException)
      {
        return (1);
      }
      if (com.IsOpen)  // проверяем не занят ли порт
      {
        com.pr = pr;
        int pos = 0;
        em_tx.bytes[pos++] = Convert.ToByte('$');                           // Начало пакета отправляемого устройству 
        String addr_s = String.Format("{0:X04}", address);                  // Адрес устройства
        Byte[] addr_b = System.Text.Encoding.ASCII.GetBytes(addr_s);
        Array.Copy(addr_b, 0, em_tx.bytes, pos, addr_b.GetLength(0));
        pos += addr_b.GetLength(0);
        em_tx.bytes[pos++] = Convert.ToByte('R');                           // начало посылки на устройстве
        em_tx.bytes[pos++] = Convert.ToByte('R');
        String com_s = String.Format("{0:X04}", 0);                         // Код функции "Чтения информации о состоянии метеостанции"
        Byte[] com_b = System.Text.Encoding.ASCII.GetBytes(com_s);
        Array.Copy(com_b, 0, em_tx.bytes, pos, com_b.GetLength(0));
        pos += com_b.GetLength(0);
        // Same request as ReadSystemInfo except for the length field of 16, so the checksum
        // characters differ.
        String length_s = String.Format("{0:X02}", 16);                     // Код длины переменной части пакета протокола ИВТМ-7М
        Byte[] length_b = System.Text.Encoding.ASCII.GetBytes(length_s);
        Array.Copy(length_b, 0, em_tx.bytes, pos, length_b.GetLength(0));
        pos += length_b.GetLength(0);
        Byte csum = 0;
        for (int i = 0; i < pos; i++)                                       // Подсчет контрольной суммы
          csum += em_tx.bytes[i];
        String csum_s = String.Format("{0:X02}", csum);
        Byte[] csum_b = System.Text.Encoding.ASCII.GetBytes(csum_s);
        Array.Copy(csum_b, 0, em_tx.bytes, pos, csum_b.GetLength(0));
        pos += csum_b.GetLength(0);
        em_tx.bytes[pos++] = 0x0D;

        res = com.LowLevelExchange(em_tx.bytes, ref em_rx.bytes, pos, ref size);
        com.Close();  // закрываем связь
        // Unlike ReadSystemInfo, a bad status or a reply under 8 bytes is turned into 1 here,
        // which skips the decoding below.
        if (res == 0 && size >= 8)
        {
          byte calc_cs = 0;
          for (int i = 0; i < size - 3; i++)
            calc_cs += em_rx.bytes[i];
          try
          {
            char[] charr = System.Text.Encoding.ASCII.GetChars(em_rx.bytes, size - 3, 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(charr);
            UInt16 _cs = Convert.ToUInt16(sb.ToString(), 16);
            if (_cs != calc_cs)
              res = 3;
          }
          catch (FormatException)
          {
            res = 2;
          }
        }
        else
          res = 1;

        // Fields are read at fixed character offsets: address at 1 to 4, "RR" at 5 to 6,
        // temperature at 7 to 14, humidity at 15 to 22 and pressure at 31 to 34; characters 23 to
        // 30 are not read.
        if (res == 0)
        {
          //извлекаем адрес устройства
          char[] cArr = System.Text.Encoding.ASCII.GetChars(em_rx.bytes, 1, 4);
          StringBuilder sb = new StringBuilder();
          sb.Append(cArr);
          // A wrong address sets 2, but decoding still goes on, so IvtmInfo is filled even when 2
          // is returned.
          UInt16 _addr = Convert.ToUInt16(sb.ToString(), 16);
          if (_addr != address)
            res = 2;
          //извлекаем ответ
          cArr = System.Text.Encoding.ASCII.GetChars(em_rx.bytes, 5, 2);
          sb = new StringBuilder();
          sb.Append(cArr);
          // The reply must echo the same "RR" marker the request carried.
          if (sb.ToString() != "RR")
            res = 2;
          try
          {
            cArr = System.Text.Encoding.ASCII.GetChars(em_rx.bytes, 7, 8);
            sb = new StringBuilder();
            sb.Append(cArr);
            // The 8 hex digits are the bytes of a 32-bit float as the device holds them, low byte
            // first; parsed as one number they come out high byte first, so they are reversed for
            // BitConverter, which reads them little-endian here. "0000C841" gives 25.0.
            UInt32 num = Convert.ToUInt32(sb.ToString(), 16);
            Byte[] a = BitConverter.GetBytes(num);
            Array.Reverse(a);
            Single c = BitConverter.ToSingle(a, 0);
            // The value is rounded to one decimal place through double before it is stored.
            IvtmInfo.temperature = Convert.ToSingle(Math.Round(Convert.ToDouble(c),1));
          }
          catch (FormatException)
          {
            res = 2;
          }
          try
          {
            // Humidity is decoded the same way as temperature, from the next eight characters.
            cArr = System.Text.Encoding.ASCII.GetChars(em_rx.bytes, 15, 8);
            sb = new StringBuilder();
            sb.Append(cArr);
            UInt32 num = Convert.ToUInt32(sb.ToString(), 16);
            Byte[] a = BitConverter.GetBytes(num);
            Array.Reverse(a);
            Single c = BitConverter.ToSingle(a, 0);
            IvtmInfo.vlazhnost = Convert.ToSingle(Math.Round(Convert.ToDouble(c), 1));
          }
          catch (FormatException)
          {
            res = 2;
          }
          try
          {
            // The reply must be at least 35 bytes for this read, although only 8 are required
            // above.
            cArr = System.Text.Encoding.ASCII.GetChars(em_rx.bytes, 31, 4);
            sb = new StringBuilder();
            sb.Append(cArr);
            // Pressure is 4 hex digits of a signed 16-bit value, low byte first; "E002" gives 736.
            UInt16 num = Convert.ToUInt16(sb.ToString(), 16);
            // The byte swap makes the first two hex digits the low byte, as the comment above
            // describes.
            Byte[] a = BitConverter.GetBytes(num);
            Array.Reverse(a);
            Int16 c = BitConverter.ToInt16(a, 0);
            IvtmInfo.davlenie = c;
          }
          catch (FormatException)
          {
            res = 2;
          }
          // type and exists are set whenever the checksum passed, even if a later field check
          // changed res to 2.
          IvtmInfo.type = DEVICE_IVTM_TYPE_STRING;
          IvtmInfo.exists = true;
        }
      }
      else
        res = 1;
      error = res;
      return (error);
    }
  
  }
}
