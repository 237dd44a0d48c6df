/*
 * Turns raw device buffers into typed values. It decodes a system page into an _EmInfo (type text,
 * device number, version, current and voltage limit lists, c_type code) and a measurement page
 * into a __zamer record. The helper methods turn 16-bit words from DeviceBufer.words into doubles
 * using several fixed-point forms: 16.16, 2^-20 scaled, signed words over a divisor, and sign word
 * plus integer and fraction words. ParseSysPage and ParseSysPageEx choose a branch from substrings
 * of the decoded type and version and return false when a check fails. Each ParseZamer variant
 * reads its own fixed word layout, and none of them checks which layout the buffer actually holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DataCnv
{
   /// <summary>
   /// Static members only; the class keeps no instance state, and the shared data is the static
   /// limit tables below.
   /// </summary>
   public class EmCnv
   {

      /// <summary>
      /// Display strings indexed by a one-digit limit code that ParseSysPage reads from the version
      /// text in its c_type 2 branch. Codes 0 to 3 get lim_flags 1 and codes 4 and up get 2;
      /// indexes 0 and 4 hold blank entries. Example: code 6 gives "100 К", and ILim33Val[6] gives
      /// the value 100.
      /// </summary>
      public static string[] ILim33 = { "", "1 Т", "10 Т", "50 Т", " ", "10 К", "100 К", "1000 К", "300 К", "3000 К" };

      /// <summary>
      /// Parallel to ILim33: entry k is the number stored in EmInfo.values for code k, so both
      /// arrays must keep the same length and order.
      /// </summary>
      public static Double[] ILim33Val = { 1, 1, 10, 50, 1, 10, 100, 1000, 300, 3000 };

      /// <summary>
      /// Three voltage limits copied into EmInfo.valuesU for the c_type 1 and 2 results of
      /// ParseSysPage.
      /// </summary>
      public static UInt16[] ULim33 = { 400, 250, 100 };

      /// <summary>
      /// Three voltage limits copied into EmInfo.valuesU for the c_type 3 result of ParseSysPageEx.
      /// </summary>
      public static UInt16[] ULim33T = { 240, 120, 60 };


      /// <summary>
      /// Voltage limits copied three at a time into EmInfo.valuesU for the c_type 0 and 4 results
      /// of ParseSysPage.
      /// </summary>
      public static UInt16[] ULim31 = { 220, 120, 60 };

      /// <summary>
      /// Nine current limits copied in order into EmInfo.values, and as text into EmInfo.limits,
      /// for the c_type 0 and 4 results. num_limits is set to 9 to match this length.
      /// </summary>
      public static Double[] ILim31 = { 50, 10, 5, 2.5, 1, 0.5, 0.25, 0.1, 0.05 };

      public static UInt16[] ULim31Ex = { 480, 240, 120, 60 };

      public static Double[] ILim31Ex = { 100, 50, 25, 10, 5, 2.5, 1, 0.5, 0.25, 0.1, 0.05 };


      /// <summary>
      /// Joins two words into one 32-bit value with m as the high half. Example: m = 1, l = 2 gives
      /// 65538. Holding m in a UInt32 before the shift keeps the result unsigned when m has its top
      /// bit set.
      /// </summary>
      public static UInt32 CreateInt(UInt16 m, UInt16 l)
      {
         UInt32 u32;
         u32 = m;
         u32 = ((u32 << 16) + l);
         return u32;
      }

      //S - знак пФ - 1 - ;  L(C) - отстает(опережает)
      public static Char lcDef(double Kp, bool b)
      {
         // Returns 'L' or 'C' from a power factor Kp and a flag b. Every call in this class passes
         // b = true when the matching QreaktGeom value is negative. An exact ±1 always gives 'L'.
         // Otherwise, with b false, positive Kp gives 'L'; with b true, negative Kp gives 'L'. All
         // other cases give 'C', so Kp = 0 gives 'C' either way.
         if (Math.Abs(Kp) == 1)
            return 'L';
         else
            if (b == false)
            {
               if (Kp > 0)
                  return 'L';
               else
                  return 'C';
            }
            else
            {
               if (Kp < 0)
                  return 'L';
               else
                  return 'C';
            }
      }


      /// <summary>
      /// Unsigned fixed-point decode: m is the whole part and l is a fraction of num. With num
      /// 65536 this is a 16.16 value, so m = 5, l = 32768 gives 5.5. A zero num returns 0 instead
      /// of dividing.
      /// </summary>
      public static Double CreateDouble(UInt16 m, UInt16 l, Int32 num)
      {
         if (num == 0)
            return 0;
         Double dbl, d1;
         dbl = m;
         d1 = l;

         d1 /= num;

         return dbl + d1;
      }


      /// <summary>
      /// Like CreateDouble, except the high word carries four fractional bits: the result is m/16 +
      /// l/num. With num 1048576 (2^20) this equals the 32-bit value m:l divided by 2^20. Example:
      /// m = 1, l = 0 gives 0.0625, and m = 80 gives 5.0. With any other num the two halves use
      /// different scales. For that reason ParseZamer31KM switches to CreateDouble when its
      /// multiplier is 1.
      /// </summary>
      public static Double CreateDoubleEx(UInt16 m, UInt16 l, Int32 num)
      {
         if (num == 0)
            return 0;
         Double dbl, d1;
         dbl = m;
         dbl /= 16;
         d1 = l;

         d1 /= num;

         return dbl + d1;
      }


      /// <summary>
      /// Signed 32-bit fixed-point decode: m:l is read as a two's-complement number and divided by
      /// num. The high half carries the sign and the unsigned low half is added after scaling,
      /// which matches dividing the whole signed value. Example with num 65536: m = 0xFFFF, l =
      /// 0x8000 gives -1 + 0.5 = -0.5, the same as 0xFFFF8000 (-32768) over 65536. A zero num
      /// returns 0.
      /// </summary>
      public static Double WordsToDouble(UInt16 m, UInt16 l, UInt32 num)
      {
         if (num == 0)
            return 0;
         Int32 iSgn = 0;
         Double d1;
         iSgn = m;
         // A high word of 0x8000 or more lands in the Int32 sign bit here, so the value becomes
         // negative.
         iSgn <<= 16;
         d1 = (Double)l / (Double)num;
         Double dbl;
         dbl = (Double)iSgn;
         // Dividing the magnitude and then negating gives the same result as dividing the negative
         // value directly. The low word is then added as a positive fraction whatever the sign.
         if (dbl < 0)
         {
            dbl = Math.Abs(dbl);
            dbl /= num;
            dbl *= (Double)(-1);
         }
         else
            dbl /= num;

         dbl += d1;
         return dbl;
      }




      /// <summary>
      /// Reads one word as a signed 16-bit number and divides it by num. With num 128, 0xFF80
      /// (-128) gives -1.0 and 0x0100 gives 2.0. With num 4096 the range is just under ±8. A zero
      /// num returns 0.
      /// </summary>
      public static Double UsToDouble(UInt16 us, UInt32 num)
      {
         if (num == 0)
            return 0;
         Int16 is16;
         Double dbl;
         is16 = (Int16)us;
         dbl = is16;
         if (dbl < 0)
         {
            dbl = Math.Abs(dbl);
            dbl /= num;
            dbl *= (Double)(-1);
         }
         else
            dbl /= num;

         return dbl;
      }

      /// <summary>
      /// Truncates toward zero to n decimal places; it does not round. Example: 2.71828 with n = 3
      /// becomes 2718.28, then 2718, then 2.718; -1.2345 gives -1.234. An n of zero or less returns
      /// num unchanged.
      /// </summary>
      public static Double RoundNum(Double num, Int32 n)
      {
         if (n <= 0)
            return num;
         Double d;
         Int64 i64;
         d = Math.Pow(10, n);
         i64 = (Int64)(num * d);
         return (Double)i64 / d;
         
      }


      /// <summary>
      /// Inverse of CreateInt: l gets the low 16 bits and m the high 16 bits. Example: 0x00012345
      /// gives m = 0x0001 and l = 0x2345. Both outputs are ref, so the caller's variables are
      /// overwritten.
      /// </summary>
      public static void IntToWords(UInt32 num, ref UInt16 m, ref UInt16 l)
      {
         l = (UInt16)num;
         num >>= 16;
         m = (UInt16)num;
      }


      /// <summary>
      /// Decodes a power value spread over four words: a sign word, then a 48-bit magnitude
      /// m_intpart:l_intpart:dr with 20 fractional bits. The top 28 bits (m:l shifted right by 4)
      /// form the integer part. The low nibble of l_intpart joined to dr forms a 20-bit fraction
      /// over 1048576. Example: m = 0, l = 0x0018, dr = 0 gives integer 1 and fraction 0x80000 /
      /// 1048576 = 0.5, so 1.5. Any nonzero sign word negates the result.
      /// </summary>
      public static Double CreatePwMult(UInt16 sign, UInt16 m_intpart, UInt16 l_intpart, UInt16 dr)
      {
         UInt32 ui32 = CreateInt(m_intpart, l_intpart) >> 4;
         Double intpart = ui32;

         ui32 = (UInt32)(l_intpart & 0xF);
         ui32 = (ui32 << 16) | (UInt32)dr;
         Double dbl_dr = (Double)ui32 / 1048576;
         if (sign != 0)
            return -(intpart + dbl_dr);
         else
            return (intpart + dbl_dr);
      }


      /// <summary>
      /// Same four-word sign and magnitude layout as CreatePwMult, but with 16 fractional bits: m:l
      /// is the whole integer part and dr is a fraction of 65536. Example: m = 0, l = 3, dr = 16384
      /// gives 3.25, or -3.25 if the sign word is nonzero. The same words 0, 0, 0x0018, 0 give 24.0
      /// here but 1.5 in CreatePwMult.
      /// </summary>
      public static Double CreatePw(UInt16 sign, UInt16 m_intpart, UInt16 l_intpart, UInt16 dr)
      {
         Double intpart = CreateInt(m_intpart, l_intpart);
         Double dbl_dr = dr;
         dbl_dr /= 65536;
         if (sign != 0)
            return -(intpart + dbl_dr);
         else
            return intpart + dbl_dr;
      }


      /// <summary>
      /// Returns the magnitude of a signed 16-bit word over 4096, so the result is never negative.
      /// Example: 0xF000 (-4096) becomes 65536 - 61440 = 4096 and gives 1.0, and 0x0800 gives 0.5.
      /// </summary>
      public static Double CreateKpw(UInt16 us, Int32 num)
      {
         Int16 is16;
         is16 = (Int16)us;
         if (is16 < 0)
            us = (UInt16)(65536 - us);
         return us / 4096.0;
      }



      /// <summary>
      /// Builds the device type text from 14 bytes starting at ar[sm]. Bytes are taken in pairs and
      /// each pair is reversed. Any byte of 0xA0 or more is moved into the Unicode block starting
      /// at U+0410; lower bytes are used as their own character code. Positions 14 and 15 stay as
      /// spaces, and trailing spaces and NULs are then trimmed, so zero or blank padding never
      /// reaches the result.
      /// </summary>
      private static String FormType(Byte[] ar, Int32 sm)
      {
         
         // Starting with 16 spaces lets the loop assign by index, and leaves the two unfilled
         // positions blank for the trim loop.
         StringBuilder sb = new StringBuilder(new String(' ', 16));
         Byte b;

         for (Int32 i = 0; i < 14; i += 2)
         {
            // The byte at offset i+1 goes to position i and the byte at offset i goes to position
            // i+1. So bytes 0x41, 0x42 at offsets 0 and 1 come out as "BA".
            b = ar[sm + i + 1];
            if (b >= 0xA0)
            {
               // (b + 0x20 - 0xC0) + 0x410 reduces to b - 0xA0 + 0x410, so 0xA0 becomes U+0410 and
               // 0xA1 becomes U+0411.
               sb[i] = (char)((b + 0x20 - 0xC0) + 0x410);
            }
            else
            {
               sb[i] = (char)(b);
            }
            b = ar[sm + i];
            if (b >= 0xA0)
            {
               sb[i + 1] = (char)((b + 0x20 - 0xC0) + 0x410);
            }
            else
            {
               sb[i + 1] = (char)(b);
            }

         }

         // Walks back from the end removing only trailing blanks and NULs, and stops at the first
         // other character, so spaces inside the name remain. Removing at index i while moving
         // downward never shifts an index still to be checked.
         for (Int32 i = 15; i >= 0; i--)
         {
            if (sb[i] == ' ' || sb[i] == 0)
               sb.Remove(i, 1);
            else
               break;

         }

         return sb.ToString();
      }


      /// <summary>
      /// Formats two words as an uppercase hex version string. Dots go after the first and second
      /// hex digits of us1, and the hex digits of us2 follow with no separator. Example: us1 =
      /// 0x5301, us2 = 0x12 gives "5301", then "5.301", then "5.3.01", then "5.3.0112". Hex output
      /// has no leading zeros, so us1 must be 0x10 or more for the second Insert index to exist.
      /// The length of the result also varies with both words, which affects callers that take
      /// fixed substrings.
      /// </summary>
      private static String CreateVersion(UInt16 us1, UInt16 us2)
      {
         String s1 = "", s2 = "";
         
         s1 = us1.ToString("X");

         StringBuilder sb = new StringBuilder(s1); 
        
         sb.Insert(1, ".");
         sb.Insert(3, ".");

         s2 = us2.ToString("X");

         sb = sb.Append(s2);

         return sb.ToString();
      }

      /// <summary>
      /// Fills EmInfo from a system page for two families, chosen by substrings of the decoded
      /// type: "3-3T"/"3.3T" gives c_type 3, and "3.1"/"3-1" gives c_type 7. Both read tagged
      /// three-word records from word 24 up to a zero tag word. It returns false on a nonzero byte
      /// 1, an unknown tag, no counted limit records, an unparsable version or any other type.
      /// EmInfo is passed by ref, so fields written before a false return stay in the caller's
      /// copy.
      /// </summary>
      public static Boolean ParseSysPageEx(ref _EmInfo EmInfo, DeviceBufer buf)
      {

         // Byte 1 of the page must be zero, or the page is rejected before anything is written.
         if (buf.bytes[1] != 0)
            return false;
         
         //форм-р 16 байт
         EmInfo.type = FormType(buf.bytes, 4);
         // Word 10 is stored as num. Words 11 and 12 build the version string, and word 11 is also
         // kept as num_ver.
         EmInfo.num = buf.words[10];

         // Cleared here; only the 3.1 branch sets it again, when the version number falls in 702
         // to 799.
         EmInfo.new_power_format = false;

         
         EmInfo.version = CreateVersion(buf.words[11], buf.words[12]);
         EmInfo.num_ver = buf.words[11];
        
        


         //для 03  03Т
         if (EmInfo.type.Contains("3-3T") || EmInfo.type.Contains("3.3T")) 
         {
            EmInfo.num_limits = 0;
            int i = 0, i1 = 0;
            System.Text.StringBuilder s = new System.Text.StringBuilder("");
            double dl = 0;
            // Each record is three words: a tag, a value word and an alternative value word. i
            // counts records, at most 9, and i1 walks the words. The raw tag goes into lim_flags
            // and selects the text suffix; any tag outside 1 to 4 fails the whole parse.
            while (buf.words[24 + i1] != 0 && i < 9)
            {
               EmInfo.num_limits++;
               EmInfo.lim_flags[i] = buf.words[24 + i1];
               switch (buf.words[24 + i1])
               {
                  case 1:
                     s = new System.Text.StringBuilder(" Т");
                     break;
                  case 2:
                     s = new System.Text.StringBuilder(" К");
                     break;
                  case 3:
                     s = new System.Text.StringBuilder(" Кв");
                     break;
                  case 4:
                     s = new System.Text.StringBuilder(" У");
                     break;
                  default:
                     return false;
               }

               i1++;
               // The second word is a limit in quarter units, so 40 gives 10.
               dl = buf.words[24 + i1];
               dl /= 4;

               i1++;

               // A zero third word keeps the quarter-unit value. A nonzero third word replaces it
               // with word / 262144, truncated to three decimals, and the second word is then
               // ignored. Example: 131072 gives 0.5.
               if (buf.words[24 + i1] == 0)
               {

                  EmInfo.limits[i] = dl.ToString() + s.ToString();
                  EmInfo.values[i] = dl;
               }
               else
               {

                  dl = buf.words[24 + i1];
                  dl /= 262144;

                  // Multiplying by 1000, casting to int and dividing back truncates toward zero at
                  // three decimals; it does not round.
                  dl = (int)(dl * 1000) / 1000d;
                  EmInfo.limits[i] = dl.ToString() + s.ToString();
                  EmInfo.values[i] = dl;
               }
               i1++;
               i++;
            }
            // A list that starts with a zero tag word leaves num_limits at 0 and fails the parse.
            if (EmInfo.num_limits == 0)
               return false;

            // This family uses the fixed ULim33T voltage limits; no voltage limits are read from
            // the page.
            EmInfo.num_limitsU = 3;
            for (i = 0; i < EmInfo.num_limitsU; i++)
               EmInfo.valuesU[i] = ULim33T[i];

            EmInfo.c_type = 3;

         }
         else
         {
            //Для 1 и 3.1 
            if (EmInfo.type.Contains("3.1") || EmInfo.type.Contains("3-1"))
            {

               EmInfo.num_limits = 0;
               EmInfo.num_limitsU = 0;
               int i = 0, i1 = 0;
               System.Text.StringBuilder s = new System.Text.StringBuilder("");
               int index;
               double dl = 0;
               double d2 = 0;
               int MAXLIMITS = 37;
               // The same tag/word/word record list starts at word 24, with up to 37 records. Here
               // tag 1 adds a voltage limit and tag 2 a current limit, each with its own count.
               // For tag 1, high/64 + low/4194304 equals (high:low)/2^22. For tag 2, high/512 +
               // low/33554432 equals (high:low)/2^25.
               while (buf.words[24 + i1] != 0 && i < MAXLIMITS)
               {
                  index = buf.words[24 + i1];
                  i1++;
                  dl = buf.words[24 + i1];
                  i1++;
                  d2 = buf.words[24 + i1];
                  switch (index)
                  {
                     case 1:
                        dl /= 64;
                        d2 /= 4194304;
                        // Example: words 14080 and 0 give 14080/64 = 220. The voltage value is
                        // stored without truncation.
                        EmInfo.valuesU[EmInfo.num_limitsU] = dl + d2;
                        EmInfo.num_limitsU++;
                        break;
                     case 2:
                        dl /= 512;
                        d2 /= 33554432;
                        // Current limits are truncated to three decimals, always given the " Т"
                        // suffix and flagged 1. Example: high word 25600 and low word 0 give 50.
                        EmInfo.values[EmInfo.num_limits] = (int)((dl + d2) * 1000) / 1000d;
                        EmInfo.limits[EmInfo.num_limits] = EmInfo.values[EmInfo.num_limits].ToString() + new System.Text.StringBuilder(" Т");
                        EmInfo.lim_flags[EmInfo.num_limits] = 1;
                        EmInfo.num_limits++;
                        break;
                     // Tags 3 and 4 are accepted, so the loop moves past their three words; only
                     // tags 1 and 2 write into EmInfo.
                     case 3:
                        dl /= 4;
                        d2 /= 262144;
                        break;
                     case 4:
                        dl /= 512;
                        d2 /= 33554432;
                        break;
                     default:
                        return false;
                  }

                  i1++;
                  i++;

               }
               // Voltage records are optional here, but at least one current record is required.
               if (EmInfo.num_limits == 0)
                  return false;

               // The first five version characters are split at the dots and rejoined. Example:
               // us1 = 0x702 gives "7.0.2", then "702", then 702, which turns on new_power_format;
               // the range is 702 to 799. A non-decimal piece raises FormatException, which fails
               // the parse. The version needs at least five characters for this Substring.
               string str = EmInfo.version.Substring(0, 5);

               string[] strArrays;
               char[] chrs = new char[] { '.' };
               strArrays = str.Split(chrs, 3);

                string strVal = "";
                for (Int32 j = 0; j < (Int32)strArrays.Length; j++)
                {
                    strVal += strArrays[j];
                }

                Int32 iver = 0;
                try
                {
                    iver = Convert.ToInt32(strVal);
                    if (iver >= 702 && iver < 800)
                        EmInfo.new_power_format = true;
                }
                catch (FormatException)
                {              
                    return false;
                }


                    // c_type 7 is set only after the version parsed successfully.
                    EmInfo.c_type = 7;
            }
            else
                return false;
         }

         return true;
      }


      /// <summary>
      /// Fills EmInfo from a system page for types containing "3-3"/"3.3" (c_type 1 or 2),
      /// "3.1"/"3-1" (c_type 0, 4 or 5) and "3_1" (c_type 6). Within a family, the source of the
      /// limits is chosen by version: records on the page, digits in the version text, or the fixed
      /// tables. It returns false when a check fails or no family matches, and fields already
      /// written stay in the caller's EmInfo. "3.3" is a substring of "3.3T", so such types also
      /// take the first branch here.
      /// </summary>
      public static Boolean ParseSysPage(ref _EmInfo EmInfo, DeviceBufer buf)
      {

         if (buf.bytes[1] != 0)
            return false;
         //форм-р 16 байт
         EmInfo.type = FormType(buf.bytes, 4);
         EmInfo.num = buf.words[10];

         EmInfo.new_power_format = false;

         System.Text.StringBuilder s = new System.Text.StringBuilder("");
         UInt16 us;
         int i, i1;
         double dl;
         //для 03  03Т
         if (EmInfo.type.Contains("3-3") || EmInfo.type.Contains("3.3")) //для 03  03Т
         {

            // Only this branch sets num_ver; the 3.1 and 3_1 branches build the version string but
            // leave num_ver as it was.
            EmInfo.version = CreateVersion(buf.words[11], buf.words[12]);
            EmInfo.num_ver = buf.words[11];
        
         

            // A top nibble of 0xF in word 12 means the limits are a record list on the page. Any
            // other value means they are encoded as digits in the version string.
            us = (UInt16)(buf.words[12] & (0xF000));

            if (us == 0xF000)
            {

               EmInfo.num_limits = 0;
               i = 0; i1 = 0;

               dl = 0;
               // Records start at word 54 here, up to 4 of them, and only tags 1 and 2 are
               // accepted. Otherwise the three-word form matches ParseSysPageEx, with the second
               // word in quarter units.
               while (buf.words[54 + i1] != 0 && i < 4)
               {
                  EmInfo.num_limits++;
                  EmInfo.lim_flags[i] = buf.words[54 + i1];
                  switch (buf.words[54 + i1])
                  {
                     case 1:
                        s = new System.Text.StringBuilder(" Т");
                        break;
                     case 2:
                        s = new System.Text.StringBuilder(" К");
                        break;

                     default:
                        return false;


                  }

                  i1++;
                  dl = buf.words[54 + i1];
                  dl /= 4;

                  i1++;

                  if (buf.words[54 + i1] == 0)
                  {

                     EmInfo.limits[i] = dl.ToString() + s.ToString();
                     EmInfo.values[i] = dl;
                  }
                  else
                  {

                     // A nonzero third word gives word / 65536, so 32768 gives 0.5. Unlike
                     // ParseSysPageEx, it is not truncated.
                     dl = buf.words[54 + i1];
                     dl /= 65536;

                     EmInfo.limits[i] = dl.ToString() + s.ToString();
                     EmInfo.values[i] = dl;
                  }
                  i1++;
                  i++;
               }
               if (EmInfo.num_limits == 0)
                  return false;


               EmInfo.num_limitsU = 3;
               for (i = 0; i < EmInfo.num_limitsU; i++)
                  EmInfo.valuesU[i] = ULim33[i];

               EmInfo.c_type = 1;


            }
            else
            {

               // Version characters 5 to 8 are read as single decimal digits and stored in
               // reverse, so code_limits[0] comes from position 8. Convert.ToUInt16 throws on a
               // non-digit character, and Substring throws when the version is shorter than nine
               // characters.
               EmInfo.code_limits[3] = Convert.ToUInt16(EmInfo.version.Substring(5, 1));
               EmInfo.code_limits[2] = Convert.ToUInt16(EmInfo.version.Substring(6, 1));
               EmInfo.code_limits[1] = Convert.ToUInt16(EmInfo.version.Substring(7, 1));
               EmInfo.code_limits[0] = Convert.ToUInt16(EmInfo.version.Substring(8, 1));

               EmInfo.num_limits = 0;
               i = 0; i1 = 0;
               for (i = 0; i < 4; i++)
               {
                  if (EmInfo.code_limits[i] != 0)
                     EmInfo.num_limits++;
               }
               // Shifts the codes down by 4 - num_limits places. Example: characters "6700" give
               // codes {0, 0, 7, 6} and num_limits 2; after the shift, code_limits[0] = 7 and
               // code_limits[1] = 6.
               for (i = 0; i < 3; i++)
                  EmInfo.code_limits[i] = EmInfo.code_limits[4 - EmInfo.num_limits + i];

               // Entries past num_limits are blanked, so text and flags from an earlier parse do
               // not remain.
               for (i = EmInfo.num_limits; i < 4; i++)
               {
                  EmInfo.limits[i] = "";
                  EmInfo.lim_flags[i] = 0;
               }
               // One pass that swaps each adjacent 8 followed by 7 into 7, 8.
               for (i = 0; i < EmInfo.num_limits - 1; i++)
               {
                  if (EmInfo.code_limits[i] == 8 && EmInfo.code_limits[i + 1] == 7)
                  {
                     EmInfo.code_limits[i] = 7;
                     EmInfo.code_limits[i + 1] = 8;
                  }
               }

               // Codes 0 to 3 get flag 1 and codes 4 and up get flag 2. The code indexes the
               // ten-entry ILim33 and ILim33Val, so 9 is the highest digit they hold.
               for (i = 0; i < EmInfo.num_limits; i++)
               {
                  if (EmInfo.code_limits[i] < 4)
                     EmInfo.lim_flags[i] = 1;
                  else
                     EmInfo.lim_flags[i] = 2;
                  EmInfo.limits[i] = ILim33[EmInfo.code_limits[i]];
                  EmInfo.values[i] = ILim33Val[EmInfo.code_limits[i]];
               }


               // All four digits zero leaves num_limits at 0 and fails the parse.
               if (EmInfo.num_limits == 0)
                  return false;

               EmInfo.num_limitsU = 3;
               for (i = 0; i < EmInfo.num_limitsU; i++)
                  EmInfo.valuesU[i] = ULim33[i];

               EmInfo.c_type = 2;




            }
         }
         else
         {
            Double ver;
            string str1;
            if (EmInfo.type.Contains("3.1") || EmInfo.type.Contains("3-1"))
            {

               EmInfo.version = CreateVersion(buf.words[11], buf.words[12]);

               string t = EmInfo.version.Substring(0, 3);

               ver = 0;

               try
               {
                  ver = Convert.ToDouble(t);
               }
               catch (Exception)
               {
                  str1 = t.Replace(".", ",");
                  ver = Convert.ToDouble(str1);
               }

               // The version range picks the result. [3.3, 4) and [4.3, 5) give c_type 4 with the
               // fixed tables. [5, 5.3) reads records as c_type 5. Below 3 and [4, 4.3) give
               // c_type 0 with the same tables. Everything else fails, including [3, 3.3) and 5.3
               // and above.
               if ((ver >= 4.3 && ver < 5) || (ver < 4 && ver >= 3.3))
               {
                  EmInfo.c_type = 4;
                  EmInfo.num_limits = 9;

                  for (i = 0; i < EmInfo.num_limits; i++)
                  {
                     EmInfo.values[i] = ILim31[i];
                     EmInfo.limits[i] = Convert.ToString(ILim31[i]);
                  }

                  EmInfo.num_limitsU = 3;
                  for (i = 0; i < EmInfo.num_limitsU; i++)
                     EmInfo.valuesU[i] = ULim31[i];
               }
               else
                  if (ver >= 5 && ver < 5.3)
                  {
                     EmInfo.num_limits = 0;
                     EmInfo.num_limitsU = 0;
                     ver = 0;
                     i = 0; i1 = 0;
                     int val = 0;
                     // Records start again at word 24 as a tag word and two value words. Both tags
                     // here use (high:low)/2^22, truncated to three decimals by RoundNum. Tag 1
                     // adds a voltage limit (at most 4); tag 2 adds a current limit (at most 11,
                     // flagged 0). i + val counts all records and ends the loop at 15. ver holds
                     // each value from here on, because the parsed version is not read again.
                     while (buf.words[24 + i1] != 0 && (i + val) < 15)
                     {
                        switch (buf.words[24 + i1])
                        {
                           case 1:
                              if (i >= 4)
                                 return false;
                              EmInfo.num_limitsU += 1;
                              i1++;
                              ver = buf.words[24 + i1];
                              ver /= 64;
                              EmInfo.valuesU[i] = ver;
                              i1++;
                              ver = buf.words[24 + i1];
                              ver /= 4194304;
                              // Example: words 14080 and 32768 give 220 + 0.0078125 = 220.0078125,
                              // truncated to 220.007.
                              EmInfo.valuesU[i] = RoundNum(EmInfo.valuesU[i] + ver, 3);

                              i1++;
                              i++;
                              break;
                           case 2:
                              if (val >= 11)
                                 return false;
                              EmInfo.lim_flags[val] = 0;
                              EmInfo.num_limits += 1;
                              i1++;
                              ver = buf.words[24 + i1];
                              ver /= 64;
                              EmInfo.values[val] = ver;
                              i1++;
                              ver = buf.words[24 + i1];
                              ver /= 4194304;
                              EmInfo.values[val] = RoundNum(EmInfo.values[val] + ver, 3);


                              // limits holds only the number text, with no suffix, unlike the 3.3
                              // branches.
                              EmInfo.limits[val] = EmInfo.values[val].ToString();
                              i1++;
                              val++;
                              break;
                           default:
                              return false;
                        }
                     }
                     // At least one voltage record and at least one current record are both
                     // required.
                     if (EmInfo.num_limitsU == 0)
                        return false;

                     if (EmInfo.num_limits == 0)
                        return false;

                     EmInfo.c_type = 5;
                  }
                  else
                  {
                     // Reached only when neither range above matched; the version ranges here
                     // decide between c_type 0 and failure.
                     if ((ver < 3) || (ver >= 4 && ver < 4.3))
                     {
                        EmInfo.c_type = 0;
                        
                     }
                     else
                        return false;

                     EmInfo.num_limits = 9;

                     for (i = 0; i < EmInfo.num_limits; i++)
                     {
                        EmInfo.values[i] = ILim31[i];
                        EmInfo.limits[i] = Convert.ToString(ILim31[i]);
                     }

                     EmInfo.num_limitsU = 3;
                     for (i = 0; i < EmInfo.num_limitsU; i++)
                        EmInfo.valuesU[i] = ULim31[i];

                  }

            }
            else
            {
               // Types spelled with "3_1" are rewritten to "3.1" before the version check, so
               // EmInfo.type shows the dotted form even when the parse then fails.
               if (EmInfo.type.Contains("3_1"))
               {
                  EmInfo.type = EmInfo.type.Replace("3_1", "3.1");
                  EmInfo.version = CreateVersion(buf.words[11], buf.words[12]);

                  string t = EmInfo.version.Substring(0, 3);

                  ver = 0;

                  try
                  {
                     ver = Convert.ToDouble(t);
                  }
                  catch (Exception)
                  {
                     str1 = t.Replace(".", ",");
                     ver = Convert.ToDouble(str1);
                  }

                  // Only versions in [5.3, 6) are accepted, and version characters 4 and 5 must
                  // then read as the number 1. Example: "5.3.01…" gives "01", which passes.
                  // Convert.ToByte throws, rather than the parse returning false, if those
                  // characters are not decimal.
                  if (ver >= 5.3 && ver < 6)
                  {
                     t = EmInfo.version.Substring(4, 2);
                     if (Convert.ToByte(t) != 1)
                        return false;

                     EmInfo.num_limits = 0;
                     EmInfo.num_limitsU = 0;
                     ver = 0;
                     i = 0; i1 = 0;
                     int val = 0;
                     // This record loop matches the c_type 5 loop above word for word, with the
                     // same limits of 4 voltage records, 11 current records and 15 in total.
                     while (buf.words[24 + i1] != 0 && (i + val) < 15)
                     {
                        switch (buf.words[24 + i1])
                        {
                           case 1:
                              if (i >= 4)
                                 return false;
                              EmInfo.num_limitsU += 1;
                              i1++;
                              ver = buf.words[24 + i1];
                              ver /= 64;
                              EmInfo.valuesU[i] = ver;
                              i1++;
                              ver = buf.words[24 + i1];
                              ver /= 4194304;
                              EmInfo.valuesU[i] = RoundNum(EmInfo.valuesU[i] + ver, 3);

                              i1++;
                              i++;
                              break;
                           case 2:
                              if (val >= 11)
                                 return false;
                              EmInfo.lim_flags[val] = 0;
                              EmInfo.num_limits += 1;
                              i1++;
                              ver = buf.words[24 + i1];
                              ver /= 64;
                              EmInfo.values[val] = ver;
                              i1++;
                              ver = buf.words[24 + i1];
                              ver /= 4194304;
                              EmInfo.values[val] = RoundNum(EmInfo.values[val] + ver, 3);


                              EmInfo.limits[val] = EmInfo.values[val].ToString();
                              i1++;
                              val++;
                              break;
                           default:
                              return false;
                        }
                     }
                     if (EmInfo.num_limitsU == 0)
                        return false;

                     if (EmInfo.num_limits == 0)
                        return false;

                     // c_type 6 is set only when at least one voltage and one current record were
                     // read.
                     EmInfo.c_type = 6;
                  }
                  else
                     return false;
               }
               else
               return false;
            }
         }

         return true;
      }



      /// <summary>
      /// Copies two limit words from the page into the caller's variables: word 3 into u and word 2
      /// into i.
      /// </summary>
      public static void BackSetupLimits(ref UInt16 u, ref UInt16 i, DeviceBufer buf)
      {
         u = (buf.words[3]);   //Uлим4 Uлим3
         i = (buf.words[2]);     //Iлим1  Iлим2
      }


      /// <summary>
      /// Decodes a measurement page in which each phase takes a 152-word block: Ia at 42, Ib at
      /// 194, Ic at 346, each with its voltage 76 words later (Ua at 118). Currents, voltages,
      /// frequency and sequence values are 16.16 via CreateDouble, and powers use the four-word
      /// CreatePw form. Angle words are signed over 128 and power-factor words signed over 4096.
      /// Every field comes from a fixed word index, and the highest word read is 1183.
      /// </summary>
      public static void ParseZamer33T(ref __zamer zam, DeviceBufer buf)
      {

         zam.Ia = CreateDouble(buf.words[42], buf.words[43], 65536);

         zam.Ua = CreateDouble(buf.words[118], buf.words[119], 65536);


         zam.Ib = CreateDouble(buf.words[194], buf.words[195], 65536);

         zam.Ub = CreateDouble(buf.words[270], buf.words[271], 65536);

         zam.Ic = CreateDouble(buf.words[346], buf.words[347], 65536);

         zam.Uc = CreateDouble(buf.words[422], buf.words[423], 65536);

         zam.Uab = CreateDouble(buf.words[122], buf.words[123], 65536);

         zam.Ubc = CreateDouble(buf.words[274], buf.words[275], 65536);

         zam.Uca = CreateDouble(buf.words[426], buf.words[427], 65536);

         // Each four-word power group is sign, high, low and fraction. Within phase A the groups
         // run at 4-word steps from 56: active, S, QreaktPer, QreaktSdv, QreaktGeom, with the
         // power-factor word at 76. The summed groups use the same order from word 458, followed
         // by P1, P2, P0 and Kps at 490.
         zam.PaktA = CreatePw(buf.words[56], buf.words[57], buf.words[58], buf.words[59]);

         zam.PaktB = CreatePw(buf.words[208], buf.words[209], buf.words[210], buf.words[211]);

         zam.PaktC = CreatePw(buf.words[360], buf.words[361], buf.words[362], buf.words[363]);

         zam.PaktS = CreatePw(buf.words[458], buf.words[459], buf.words[460], buf.words[461]);


         zam.SpolnA = CreatePw(buf.words[60], buf.words[61], buf.words[62], buf.words[63]);

         zam.SpolnB = CreatePw(buf.words[212], buf.words[213], buf.words[214], buf.words[215]);

         zam.SpolnC = CreatePw(buf.words[364], buf.words[365], buf.words[366], buf.words[367]);

         zam.SpolnS = CreatePw(buf.words[462], buf.words[463], buf.words[464], buf.words[465]);


         zam.QreaktPerA = CreatePw(buf.words[64], buf.words[65], buf.words[66], buf.words[67]);

         zam.QreaktPerB = CreatePw(buf.words[216], buf.words[217], buf.words[218], buf.words[219]);

         zam.QreaktPerC = CreatePw(buf.words[368], buf.words[369], buf.words[370], buf.words[371]);

         zam.QreaktPerS = CreatePw(buf.words[466], buf.words[467], buf.words[468], buf.words[469]);


         zam.QreaktSdvA = CreatePw(buf.words[68], buf.words[69], buf.words[70], buf.words[71]);

         zam.QreaktSdvB = CreatePw(buf.words[220], buf.words[221], buf.words[222], buf.words[223]);

         zam.QreaktSdvC = CreatePw(buf.words[372], buf.words[373], buf.words[374], buf.words[375]);

         zam.QreaktSdvS = CreatePw(buf.words[470], buf.words[471], buf.words[472], buf.words[473]);


         zam.QreaktGeomA = CreatePw(buf.words[72], buf.words[73], buf.words[74], buf.words[75]);

         zam.QreaktGeomB = CreatePw(buf.words[224], buf.words[225], buf.words[226], buf.words[227]);

         zam.QreaktGeomC = CreatePw(buf.words[376], buf.words[377], buf.words[378], buf.words[379]);

         zam.QreaktGeomS = CreatePw(buf.words[474], buf.words[475], buf.words[476], buf.words[477]);

         // These words are signed 16-bit over 128, so 5760 gives 45.0 and a negative word gives a
         // negative value.
         zam.uiA = UsToDouble(buf.words[54], 128);

         zam.uiB = UsToDouble(buf.words[206], 128);

         zam.uiC = UsToDouble(buf.words[358], 128);

         zam.uAuB = UsToDouble(buf.words[131], 128);

         zam.uBuC = UsToDouble(buf.words[283], 128);

         zam.uCuA = UsToDouble(buf.words[435], 128);

         // Power factors are signed words over 4096, so 4096 gives exactly 1.0 and 0xF000 gives
         // -1.0. lcDef treats an exact ±1 as 'L'.
         zam.Kpa = UsToDouble(buf.words[76], 4096);

         zam.Kpb = UsToDouble(buf.words[228], 4096);

         zam.Kpc = UsToDouble(buf.words[380], 4096);



         zam.Kps = UsToDouble(buf.words[490], 4096);


         // The flag passed to lcDef is whether the matching QreaktGeom is negative; zero counts as
         // not negative.
         Boolean b;

         if (zam.QreaktGeomA < 0)
            b = true;
         else
            b = false;
         zam.LCa = lcDef(zam.Kpa, b);

         if (zam.QreaktGeomB < 0)
            b = true;
         else
            b = false;
         zam.LCb = lcDef(zam.Kpb, b);

         if (zam.QreaktGeomC < 0)
            b = true;
         else
            b = false;
         zam.LCc = lcDef(zam.Kpc, b);

         if (zam.QreaktGeomS < 0)
            b = true;
         else
            b = false;
         zam.LCs = lcDef(zam.Kps, b);



         zam.Freq = CreateDouble(buf.words[494], buf.words[495], 65536);


         // Six rows of 40 words, the first at word 2 and each 76 words after the previous one. Row
         // k ends just before the Ia, Ua, Ib, Ub, Ic, Uc group for k = 0 to 5, so row 0 is words
         // 2–41 and Ia is at 42. Each word is a fraction of 65536 multiplied by 100, so 32768
         // gives 50 and 6554 gives about 10.0.
         for (int i = 0; i < 6; i++)
         {

            for (int j = 0; j < 40; j++)
               zam.garm_nesin[i, j] = CreateDouble(0, buf.words[2 + i * 76 + j], 65536) * 100;
         }

         zam.UphA1Garm = CreateDouble(buf.words[120], buf.words[121], 65536);

         zam.UphB1Garm = CreateDouble(buf.words[272], buf.words[273], 65536);

         zam.UphC1Garm = CreateDouble(buf.words[424], buf.words[425], 65536);

         zam.IphA1Garm = CreateDouble(buf.words[44], buf.words[45], 65536);

         zam.IphB1Garm = CreateDouble(buf.words[196], buf.words[197], 65536);

         zam.IphC1Garm = CreateDouble(buf.words[348], buf.words[349], 65536);

         zam.Uab1Garm = CreateDouble(buf.words[124], buf.words[125], 65536);

         zam.Ubc1Garm = CreateDouble(buf.words[276], buf.words[277], 65536);

         zam.Uca1Garm = CreateDouble(buf.words[428], buf.words[429], 65536);

         zam.Usr_vypA = CreateDouble(buf.words[126], buf.words[127], 65536);

         zam.Usr_vypB = CreateDouble(buf.words[278], buf.words[279], 65536);

         zam.Usr_vypC = CreateDouble(buf.words[430], buf.words[431], 65536);


         // UsrA to UsrC and IsrA to IsrC are signed pairs decoded by WordsToDouble. The Usr_vyp
         // and Isr_vyp values beside them are unsigned.
         zam.UsrA = WordsToDouble(buf.words[128], buf.words[129], 65536);

         zam.UsrB = WordsToDouble(buf.words[280], buf.words[281], 65536);

         zam.UsrC = WordsToDouble(buf.words[432], buf.words[433], 65536);

         zam.Isr_vypA = CreateDouble(buf.words[50], buf.words[51], 65536);

         zam.Isr_vypB = CreateDouble(buf.words[202], buf.words[203], 65536);

         zam.Isr_vypC = CreateDouble(buf.words[354], buf.words[355], 65536);

         zam.IsrA = WordsToDouble(buf.words[52], buf.words[53], 65536);

         zam.IsrB = WordsToDouble(buf.words[204], buf.words[205], 65536);

         zam.IsrC = WordsToDouble(buf.words[356], buf.words[357], 65536);



         zam.P1 = CreatePw(buf.words[478], buf.words[479], buf.words[480], buf.words[481]);

         zam.P2 = CreatePw(buf.words[482], buf.words[483], buf.words[484], buf.words[485]);

         zam.P0 = CreatePw(buf.words[486], buf.words[487], buf.words[488], buf.words[489]);


         zam.I1U1 = UsToDouble(buf.words[491], 128);

         zam.I2U2 = UsToDouble(buf.words[492], 128);

         zam.I0U0 = UsToDouble(buf.words[493], 128);

         zam.Uy = CreateDouble(buf.words[510], buf.words[511], 65536);

         zam.Uya = CreateDouble(buf.words[512], buf.words[513], 65536);

         zam.Uyb = CreateDouble(buf.words[514], buf.words[515], 65536);

         zam.Uyc = CreateDouble(buf.words[516], buf.words[517], 65536);



         // K2u and K0u are 16.16 values multiplied by 100 after decoding, so a decoded 0.02
         // becomes 2.
         zam.K2u = CreateDouble(buf.words[496], buf.words[497], 65536);
         zam.K2u = zam.K2u * 100;

         zam.K0u = CreateDouble(buf.words[498], buf.words[499], 65536);
         zam.K0u = zam.K0u * 100;

         zam.I1 = CreateDouble(buf.words[500], buf.words[501], 65536);

         zam.I2 = CreateDouble(buf.words[502], buf.words[503], 65536);

         zam.I0 = CreateDouble(buf.words[504], buf.words[505], 65536);

         zam.U2 = CreateDouble(buf.words[506], buf.words[507], 65536);

         zam.U0 = CreateDouble(buf.words[508], buf.words[509], 65536);



         // Harmonic angles are 40 consecutive words per phase, from 584, 624 and 664. Harmonic
         // powers are 40 four-word CreatePw groups per phase, from 704, 864 and 1024. So entry i
         // comes from word 584 + i, 704 + 4i, and so on.
         for (int i = 0; i < 40; i++)
         {
            zam.garm_anglesA[i] = UsToDouble(buf.words[584 + i], 128);
            zam.garm_anglesB[i] = UsToDouble(buf.words[624 + i], 128);
            zam.garm_anglesC[i] = UsToDouble(buf.words[664 + i], 128);

            zam.garm_powersA[i] = CreatePw(buf.words[704 + 4 * i], buf.words[704 + 4 * i + 1], buf.words[704 + 4 * i + 2], buf.words[704 + 4 * i + 3]);

            zam.garm_powersB[i] = CreatePw(buf.words[864 + 4 * i], buf.words[864 + 4 * i + 1], buf.words[864 + 4 * i + 2], buf.words[864 + 4 * i + 3]);

            zam.garm_powersC[i] = CreatePw(buf.words[1024 + 4 * i], buf.words[1024 + 4 * i + 1], buf.words[1024 + 4 * i + 2], buf.words[1024 + 4 * i + 3]);

         }


         // The limit words are stored raw: Ulim from word 519 and Ilim from word 518.
         zam.Ulim = buf.words[519];
         zam.Ilim = buf.words[518];





      }


      //AKA 31 K
      public static void ParseZamer31K(ref __zamer zam, DeviceBufer buf)
      {

         // Reads the same word positions as ParseZamer33T, but with a 2^20 scale for currents,
         // voltages, first-harmonic values, averages, Uy values and sequence currents and
         // voltages. CreateDoubleEx and WordsToDouble both divide by 1048576. Example: Ia words 80
         // and 0 give 5.0 here but 80.0 in ParseZamer33T. Freq, K2u, K0u and the harmonic rows
         // keep the 16.16 decode; powers, angles and power factors are decoded as in
         // ParseZamer33T.
         zam.Ia = CreateDoubleEx(buf.words[42], buf.words[43], 1048576);

         zam.Ua = CreateDoubleEx(buf.words[118], buf.words[119], 1048576);


         zam.Ib = CreateDoubleEx(buf.words[194], buf.words[195], 1048576);

         zam.Ub = CreateDoubleEx(buf.words[270], buf.words[271], 1048576);

         zam.Ic = CreateDoubleEx(buf.words[346], buf.words[347], 1048576);

         zam.Uc = CreateDoubleEx(buf.words[422], buf.words[423], 1048576);

         zam.Uab = CreateDoubleEx(buf.words[122], buf.words[123], 1048576);

         zam.Ubc = CreateDoubleEx(buf.words[274], buf.words[275], 1048576);

         zam.Uca = CreateDoubleEx(buf.words[426], buf.words[427], 1048576);

         zam.PaktA = CreatePw(buf.words[56], buf.words[57], buf.words[58], buf.words[59]);

         zam.PaktB = CreatePw(buf.words[208], buf.words[209], buf.words[210], buf.words[211]);

         zam.PaktC = CreatePw(buf.words[360], buf.words[361], buf.words[362], buf.words[363]);

         zam.PaktS = CreatePw(buf.words[458], buf.words[459], buf.words[460], buf.words[461]);


         zam.SpolnA = CreatePw(buf.words[60], buf.words[61], buf.words[62], buf.words[63]);

         zam.SpolnB = CreatePw(buf.words[212], buf.words[213], buf.words[214], buf.words[215]);

         zam.SpolnC = CreatePw(buf.words[364], buf.words[365], buf.words[366], buf.words[367]);

         zam.SpolnS = CreatePw(buf.words[462], buf.words[463], buf.words[464], buf.words[465]);


         zam.QreaktPerA = CreatePw(buf.words[64], buf.words[65], buf.words[66], buf.words[67]);

         zam.QreaktPerB = CreatePw(buf.words[216], buf.words[217], buf.words[218], buf.words[219]);

         zam.QreaktPerC = CreatePw(buf.words[368], buf.words[369], buf.words[370], buf.words[371]);

         zam.QreaktPerS = CreatePw(buf.words[466], buf.words[467], buf.words[468], buf.words[469]);


         zam.QreaktSdvA = CreatePw(buf.words[68], buf.words[69], buf.words[70], buf.words[71]);

         zam.QreaktSdvB = CreatePw(buf.words[220], buf.words[221], buf.words[222], buf.words[223]);

         zam.QreaktSdvC = CreatePw(buf.words[372], buf.words[373], buf.words[374], buf.words[375]);

         zam.QreaktSdvS = CreatePw(buf.words[470], buf.words[471], buf.words[472], buf.words[473]);


         zam.QreaktGeomA = CreatePw(buf.words[72], buf.words[73], buf.words[74], buf.words[75]);

         zam.QreaktGeomB = CreatePw(buf.words[224], buf.words[225], buf.words[226], buf.words[227]);

         zam.QreaktGeomC = CreatePw(buf.words[376], buf.words[377], buf.words[378], buf.words[379]);

         zam.QreaktGeomS = CreatePw(buf.words[474], buf.words[475], buf.words[476], buf.words[477]);

         zam.uiA = UsToDouble(buf.words[54], 128);

         zam.uiB = UsToDouble(buf.words[206], 128);

         zam.uiC = UsToDouble(buf.words[358], 128);

         zam.uAuB = UsToDouble(buf.words[131], 128);

         zam.uBuC = UsToDouble(buf.words[283], 128);

         zam.uCuA = UsToDouble(buf.words[435], 128);

         zam.Kpa = UsToDouble(buf.words[76], 4096);

         zam.Kpb = UsToDouble(buf.words[228], 4096);

         zam.Kpc = UsToDouble(buf.words[380], 4096);



         zam.Kps = UsToDouble(buf.words[490], 4096);


         Boolean b;

         if (zam.QreaktGeomA < 0)
            b = true;
         else
            b = false;
         zam.LCa = lcDef(zam.Kpa, b);

         if (zam.QreaktGeomB < 0)
            b = true;
         else
            b = false;
         zam.LCb = lcDef(zam.Kpb, b);

         if (zam.QreaktGeomC < 0)
            b = true;
         else
            b = false;
         zam.LCc = lcDef(zam.Kpc, b);

         if (zam.QreaktGeomS < 0)
            b = true;
         else
            b = false;
         zam.LCs = lcDef(zam.Kps, b);



         // Frequency stays 16.16 even though the values around it use the 2^20 scale.
         zam.Freq = CreateDouble(buf.words[494], buf.words[495], 65536);


         // The same six rows of 40 words at a 76-word stride as in ParseZamer33T, scaled by 100.
         for (int i = 0; i < 6; i++)
         {

            for (int j = 0; j < 40; j++)
               zam.garm_nesin[i, j] = CreateDouble(0, buf.words[2 + i * 76 + j], 65536) * 100;
         }

         zam.UphA1Garm = CreateDoubleEx(buf.words[120], buf.words[121], 1048576);

         zam.UphB1Garm = CreateDoubleEx(buf.words[272], buf.words[273], 1048576);

         zam.UphC1Garm = CreateDoubleEx(buf.words[424], buf.words[425], 1048576);

         zam.IphA1Garm = CreateDoubleEx(buf.words[44], buf.words[45], 1048576);

         zam.IphB1Garm = CreateDoubleEx(buf.words[196], buf.words[197], 1048576);

         zam.IphC1Garm = CreateDoubleEx(buf.words[348], buf.words[349], 1048576);

         zam.Uab1Garm = CreateDoubleEx(buf.words[124], buf.words[125], 1048576);

         zam.Ubc1Garm = CreateDoubleEx(buf.words[276], buf.words[277], 1048576);

         zam.Uca1Garm = CreateDoubleEx(buf.words[428], buf.words[429], 1048576);

         zam.Usr_vypA = CreateDoubleEx(buf.words[126], buf.words[127], 1048576);

         zam.Usr_vypB = CreateDoubleEx(buf.words[278], buf.words[279], 1048576);

         zam.Usr_vypC = CreateDoubleEx(buf.words[430], buf.words[431], 1048576);


         // Signed averages over 2^20: words 0xFFFF and 0 give -65536 / 1048576 = -0.0625.
         zam.UsrA = WordsToDouble(buf.words[128], buf.words[129], 1048576);

         zam.UsrB = WordsToDouble(buf.words[280], buf.words[281], 1048576);

         zam.UsrC = WordsToDouble(buf.words[432], buf.words[433], 1048576);

         zam.Isr_vypA = CreateDoubleEx(buf.words[50], buf.words[51], 1048576);

         zam.Isr_vypB = CreateDoubleEx(buf.words[202], buf.words[203], 1048576);

         zam.Isr_vypC = CreateDoubleEx(buf.words[354], buf.words[355], 1048576);

         zam.IsrA = WordsToDouble(buf.words[52], buf.words[53], 1048576);

         zam.IsrB = WordsToDouble(buf.words[204], buf.words[205], 1048576);

         zam.IsrC = WordsToDouble(buf.words[356], buf.words[357], 1048576);



         zam.P1 = CreatePw(buf.words[478], buf.words[479], buf.words[480], buf.words[481]);

         zam.P2 = CreatePw(buf.words[482], buf.words[483], buf.words[484], buf.words[485]);

         zam.P0 = CreatePw(buf.words[486], buf.words[487], buf.words[488], buf.words[489]);


         zam.I1U1 = UsToDouble(buf.words[491], 128);

         zam.I2U2 = UsToDouble(buf.words[492], 128);

         zam.I0U0 = UsToDouble(buf.words[493], 128);

         zam.Uy = CreateDoubleEx(buf.words[510], buf.words[511], 1048576);

         zam.Uya = CreateDoubleEx(buf.words[512], buf.words[513], 1048576);

         zam.Uyb = CreateDoubleEx(buf.words[514], buf.words[515], 1048576);

         zam.Uyc = CreateDoubleEx(buf.words[516], buf.words[517], 1048576);



         // K2u and K0u keep the 16.16 decode, times 100, in every ParseZamer variant.
         zam.K2u = CreateDouble(buf.words[496], buf.words[497], 65536);
         zam.K2u = zam.K2u * 100;

         zam.K0u = CreateDouble(buf.words[498], buf.words[499], 65536);
         zam.K0u = zam.K0u * 100;

         zam.I1 = CreateDoubleEx(buf.words[500], buf.words[501], 1048576);

         zam.I2 = CreateDoubleEx(buf.words[502], buf.words[503], 1048576);

         zam.I0 = CreateDoubleEx(buf.words[504], buf.words[505], 1048576);

         zam.U2 = CreateDoubleEx(buf.words[506], buf.words[507], 1048576);

         zam.U0 = CreateDoubleEx(buf.words[508], buf.words[509], 1048576);



         for (int i = 0; i < 40; i++)
         {
            zam.garm_anglesA[i] = UsToDouble(buf.words[584 + i], 128);
            zam.garm_anglesB[i] = UsToDouble(buf.words[624 + i], 128);
            zam.garm_anglesC[i] = UsToDouble(buf.words[664 + i], 128);

            zam.garm_powersA[i] = CreatePw(buf.words[704 + 4 * i], buf.words[704 + 4 * i + 1], buf.words[704 + 4 * i + 2], buf.words[704 + 4 * i + 3]);

            zam.garm_powersB[i] = CreatePw(buf.words[864 + 4 * i], buf.words[864 + 4 * i + 1], buf.words[864 + 4 * i + 2], buf.words[864 + 4 * i + 3]);

            zam.garm_powersC[i] = CreatePw(buf.words[1024 + 4 * i], buf.words[1024 + 4 * i + 1], buf.words[1024 + 4 * i + 2], buf.words[1024 + 4 * i + 3]);

         }


         zam.Ulim = buf.words[519];
         zam.Ilim = buf.words[518];



      }
      //AKA 31 K for 100  !!!!50G INTG
      public static void ParseZamer31K_100_50G_INTG(ref __zamer zam, DeviceBufer buf)
      {

         // A layout with a 280-word block per phase: Ia at 104, Ib at 384, Ic at 664, and voltages
         // 140 words later (Ua at 244). Scaling matches ParseZamer31K. The difference is that uiA
         // to uCuA and I1U1 to I0U0 are signed 32-bit pairs over 65536 rather than single words
         // over 128. Harmonic data has 50 entries, plus 52 row values in intgarm_nesin. The
         // highest word read is 1657.
         zam.Ia = CreateDoubleEx(buf.words[104], buf.words[105], 1048576);

         zam.Ua = CreateDoubleEx(buf.words[244], buf.words[245], 1048576);


         zam.Ib = CreateDoubleEx(buf.words[384], buf.words[385], 1048576);

         zam.Ub = CreateDoubleEx(buf.words[524], buf.words[525], 1048576);

         zam.Ic = CreateDoubleEx(buf.words[664], buf.words[665], 1048576);

         zam.Uc = CreateDoubleEx(buf.words[804], buf.words[805], 1048576);

         zam.Uab = CreateDoubleEx(buf.words[248], buf.words[249], 1048576);

         zam.Ubc = CreateDoubleEx(buf.words[528], buf.words[529], 1048576);

         zam.Uca = CreateDoubleEx(buf.words[808], buf.words[809], 1048576);

         // Power groups run from A at 120, B at 400, C at 680 and the sums at 842. Each is active,
         // S, QreaktPer, QreaktSdv, QreaktGeom at 4-word steps, followed by the power-factor word
         // at 140, 420, 700 and 874.
         zam.PaktA = CreatePw(buf.words[120], buf.words[121], buf.words[122], buf.words[123]);

         zam.PaktB = CreatePw(buf.words[400], buf.words[401], buf.words[402], buf.words[403]);

         zam.PaktC = CreatePw(buf.words[680], buf.words[681], buf.words[682], buf.words[683]);

         zam.PaktS = CreatePw(buf.words[842], buf.words[843], buf.words[844], buf.words[845]);


         zam.SpolnA = CreatePw(buf.words[124], buf.words[125], buf.words[126], buf.words[127]);

         zam.SpolnB = CreatePw(buf.words[404], buf.words[405], buf.words[406], buf.words[407]);

         zam.SpolnC = CreatePw(buf.words[684], buf.words[685], buf.words[686], buf.words[687]);

         zam.SpolnS = CreatePw(buf.words[846], buf.words[847], buf.words[848], buf.words[849]);


         zam.QreaktPerA = CreatePw(buf.words[128], buf.words[129], buf.words[130], buf.words[131]);

         zam.QreaktPerB = CreatePw(buf.words[408], buf.words[409], buf.words[410], buf.words[411]);

         zam.QreaktPerC = CreatePw(buf.words[688], buf.words[689], buf.words[690], buf.words[691]);

         zam.QreaktPerS = CreatePw(buf.words[850], buf.words[851], buf.words[852], buf.words[853]);


         zam.QreaktSdvA = CreatePw(buf.words[132], buf.words[133], buf.words[134], buf.words[135]);

         zam.QreaktSdvB = CreatePw(buf.words[412], buf.words[413], buf.words[414], buf.words[415]);

         zam.QreaktSdvC = CreatePw(buf.words[692], buf.words[693], buf.words[694], buf.words[695]);

         zam.QreaktSdvS = CreatePw(buf.words[854], buf.words[855], buf.words[856], buf.words[857]);


         zam.QreaktGeomA = CreatePw(buf.words[136], buf.words[137], buf.words[138], buf.words[139]);

         zam.QreaktGeomB = CreatePw(buf.words[416], buf.words[417], buf.words[418], buf.words[419]);

         zam.QreaktGeomC = CreatePw(buf.words[696], buf.words[697], buf.words[698], buf.words[699]);

         zam.QreaktGeomS = CreatePw(buf.words[858], buf.words[859], buf.words[860], buf.words[861]);

         // Example: words 0x002D and 0 give 45.0, and 0xFFD3 and 0 give -45.0.
         zam.uiA = WordsToDouble(buf.words[116], buf.words[117], 65536);

         zam.uiB = WordsToDouble(buf.words[396], buf.words[397], 65536);

         zam.uiC = WordsToDouble(buf.words[676], buf.words[677], 65536);

         zam.uAuB = WordsToDouble(buf.words[258], buf.words[259], 65536);

         zam.uBuC = WordsToDouble(buf.words[538], buf.words[539], 65536);

         zam.uCuA = WordsToDouble(buf.words[818], buf.words[819], 65536);

         zam.Kpa = UsToDouble(buf.words[140], 4096);

         zam.Kpb = UsToDouble(buf.words[420], 4096);

         zam.Kpc = UsToDouble(buf.words[700], 4096);



         zam.Kps = UsToDouble(buf.words[874], 4096);


         Boolean b;

         if (zam.QreaktGeomA < 0)
            b = true;
         else
            b = false;
         zam.LCa = lcDef(zam.Kpa, b);

         if (zam.QreaktGeomB < 0)
            b = true;
         else
            b = false;
         zam.LCb = lcDef(zam.Kpb, b);

         if (zam.QreaktGeomC < 0)
            b = true;
         else
            b = false;
         zam.LCc = lcDef(zam.Kpc, b);

         if (zam.QreaktGeomS < 0)
            b = true;
         else
            b = false;
         zam.LCs = lcDef(zam.Kps, b);



         // Frequency is read as 16.16 at word 882.
         zam.Freq = CreateDouble(buf.words[882], buf.words[883], 65536);


         // Each of the six rows spans 140 words from word 2: 50 words go into garm_nesin and the
         // next 52 into intgarm_nesin. A row ends just before the Ia, Ua, Ib, Ub, Ic, Uc group it
         // pairs with, so row 0 uses words 2–103 and Ia is at 104. Both parts are word / 65536
         // times 100.
         for (int i = 0; i < 6; i++)
         {

            for (int j = 0; j < 50; j++)
               zam.garm_nesin[i, j] = CreateDouble(0, buf.words[2 + i * 140 + j], 65536) * 100;

            for (int j = 0; j < 52; j++)
               zam.intgarm_nesin[i, j] = CreateDouble(0, buf.words[2 + i * 140 + 50 + j], 65536) * 100;
         }

         zam.UphA1Garm = CreateDoubleEx(buf.words[246], buf.words[247], 1048576);

         zam.UphB1Garm = CreateDoubleEx(buf.words[526], buf.words[527], 1048576);

         zam.UphC1Garm = CreateDoubleEx(buf.words[806], buf.words[807], 1048576);

         zam.IphA1Garm = CreateDoubleEx(buf.words[106], buf.words[107], 1048576);

         zam.IphB1Garm = CreateDoubleEx(buf.words[386], buf.words[387], 1048576);

         zam.IphC1Garm = CreateDoubleEx(buf.words[666], buf.words[667], 1048576);

         zam.Uab1Garm = CreateDoubleEx(buf.words[250], buf.words[251], 1048576);

         zam.Ubc1Garm = CreateDoubleEx(buf.words[530], buf.words[531], 1048576);

         zam.Uca1Garm = CreateDoubleEx(buf.words[810], buf.words[811], 1048576);

         zam.Usr_vypA = CreateDoubleEx(buf.words[252], buf.words[253], 1048576);

         zam.Usr_vypB = CreateDoubleEx(buf.words[532], buf.words[533], 1048576);

         zam.Usr_vypC = CreateDoubleEx(buf.words[812], buf.words[813], 1048576);


         zam.UsrA = WordsToDouble(buf.words[254], buf.words[255], 1048576);

         zam.UsrB = WordsToDouble(buf.words[534], buf.words[535], 1048576);

         zam.UsrC = WordsToDouble(buf.words[814], buf.words[815], 1048576);

         zam.Isr_vypA = CreateDoubleEx(buf.words[112], buf.words[113], 1048576);

         zam.Isr_vypB = CreateDoubleEx(buf.words[392], buf.words[393], 1048576);

         zam.Isr_vypC = CreateDoubleEx(buf.words[672], buf.words[673], 1048576);

         zam.IsrA = WordsToDouble(buf.words[114], buf.words[115], 1048576);

         zam.IsrB = WordsToDouble(buf.words[394], buf.words[395], 1048576);

         zam.IsrC = WordsToDouble(buf.words[674], buf.words[675], 1048576);



         zam.P1 = CreatePw(buf.words[862], buf.words[863], buf.words[864], buf.words[865]);

         zam.P2 = CreatePw(buf.words[866], buf.words[867], buf.words[868], buf.words[869]);

         zam.P0 = CreatePw(buf.words[870], buf.words[871], buf.words[872], buf.words[873]);


         zam.I1U1 = WordsToDouble(buf.words[876], buf.words[877], 65536);

         zam.I2U2 = WordsToDouble(buf.words[878], buf.words[879], 65536);

         zam.I0U0 = WordsToDouble(buf.words[880], buf.words[881], 65536);

         zam.Uy = CreateDoubleEx(buf.words[898], buf.words[899], 1048576);

         zam.Uya = CreateDoubleEx(buf.words[900], buf.words[901], 1048576);

         zam.Uyb = CreateDoubleEx(buf.words[902], buf.words[903], 1048576);

         zam.Uyc = CreateDoubleEx(buf.words[904], buf.words[905], 1048576);



         zam.K2u = CreateDouble(buf.words[884], buf.words[885], 65536);
         zam.K2u = zam.K2u * 100;

         zam.K0u = CreateDouble(buf.words[886], buf.words[887], 65536);
         zam.K0u = zam.K0u * 100;

         zam.I1 = CreateDoubleEx(buf.words[888], buf.words[889], 1048576);

         zam.I2 = CreateDoubleEx(buf.words[890], buf.words[891], 1048576);

         zam.I0 = CreateDoubleEx(buf.words[892], buf.words[893], 1048576);

         zam.U2 = CreateDoubleEx(buf.words[894], buf.words[895], 1048576);

         zam.U0 = CreateDoubleEx(buf.words[896], buf.words[897], 1048576);



         // 50 harmonics per phase. Angles start at 908, 958 and 1008, and four-word powers at
         // 1058, 1258 and 1458; each phase block follows straight after the previous one.
         for (int i = 0; i < 50; i++)
         {
            zam.garm_anglesA[i] = UsToDouble(buf.words[908 + i], 128);
            zam.garm_anglesB[i] = UsToDouble(buf.words[958 + i], 128);
            zam.garm_anglesC[i] = UsToDouble(buf.words[1008 + i], 128);

            zam.garm_powersA[i] = CreatePw(buf.words[1058 + 4 * i], buf.words[1058 + 4 * i + 1], buf.words[1058 + 4 * i + 2], buf.words[1058 + 4 * i + 3]);

            zam.garm_powersB[i] = CreatePw(buf.words[1258 + 4 * i], buf.words[1258 + 4 * i + 1], buf.words[1258 + 4 * i + 2], buf.words[1258 + 4 * i + 3]);

            zam.garm_powersC[i] = CreatePw(buf.words[1458 + 4 * i], buf.words[1458 + 4 * i + 1], buf.words[1458 + 4 * i + 2], buf.words[1458 + 4 * i + 3]);

         }


         // The limit words sit right after the Uy group: Ilim at 906 and Ulim at 907, both raw.
         zam.Ulim = buf.words[907];
         zam.Ilim = buf.words[906];



      }

      //AKA 31 KM
      public static void ParseZamer31KM(ref __zamer zam, DeviceBufer buf, Int32 mult, Boolean new_power_format)
      {

         // A layout with a 484-word block per phase: Ia at 206, Ib at 690, Ic at 1174, and
         // voltages 242 words later (Ua at 448). Voltages always use the 2^20 scale. Currents with
         // mult 1 decode as 16.16 through CreateDouble; any other mult uses CreateDoubleEx with
         // divisor 65536 × mult. CreateDoubleEx always divides the high word by 16, so it would
         // not give high + low/65536 for mult 1. With mult 16 the divisor is 1048576, matching the
         // voltage scaling.
         if (mult == 1)
            zam.Ia = CreateDouble(buf.words[206], buf.words[207], 65536*mult);
         else
            zam.Ia = CreateDoubleEx(buf.words[206], buf.words[207], 65536 * mult);

         // Voltages take no part in the mult split and are always (high:low)/2^20.
         zam.Ua = CreateDoubleEx(buf.words[448], buf.words[449], 1048576);


         if (mult == 1)
            zam.Ib = CreateDouble(buf.words[690], buf.words[691], 65536 * mult);
         else
            zam.Ib = CreateDoubleEx(buf.words[690], buf.words[691], 65536 * mult);

         zam.Ub = CreateDoubleEx(buf.words[932], buf.words[933], 1048576);


         if (mult == 1)
            zam.Ic = CreateDouble(buf.words[1174], buf.words[1175], 65536 * mult);
         else
            zam.Ic = CreateDoubleEx(buf.words[1174], buf.words[1175], 65536 * mult);

         zam.Uc = CreateDoubleEx(buf.words[1416], buf.words[1417], 1048576);


         zam.Uab = CreateDoubleEx(buf.words[452], buf.words[453], 1048576);

         zam.Ubc = CreateDoubleEx(buf.words[936], buf.words[937], 1048576);

         zam.Uca = CreateDoubleEx(buf.words[1420], buf.words[1421], 1048576);

         // new_power_format picks CreatePwMult (20 fractional bits) over CreatePw (16 fractional
         // bits) for every power group here, including P1, P2, P0 and the harmonic powers.
         // ParseSysPageEx sets a field of this name for versions 702 to 799. Example: words 0, 0,
         // 0x0018, 0 give 1.5 with CreatePwMult and 24.0 with CreatePw.
         if (new_power_format)
         {

            // Power groups run from A at 222, B at 706, C at 1190 and the sums at 1454. Each is
            // active, S, QreaktPer, QreaktSdv, QreaktGeom at 4-word steps, then the power-factor
            // word at 242, 726, 1210 and 1486.
            zam.PaktA = CreatePwMult(buf.words[222], buf.words[223], buf.words[224], buf.words[225]);

            zam.PaktB = CreatePwMult(buf.words[706], buf.words[707], buf.words[708], buf.words[709]);

            zam.PaktC = CreatePwMult(buf.words[1190], buf.words[1191], buf.words[1192], buf.words[1193]);

            zam.PaktS = CreatePwMult(buf.words[1454], buf.words[1455], buf.words[1456], buf.words[1457]);


            zam.SpolnA = CreatePwMult(buf.words[226], buf.words[227], buf.words[228], buf.words[229]);

            zam.SpolnB = CreatePwMult(buf.words[710], buf.words[711], buf.words[712], buf.words[713]);

            zam.SpolnC = CreatePwMult(buf.words[1194], buf.words[1195], buf.words[1196], buf.words[1197]);

            zam.SpolnS = CreatePwMult(buf.words[1458], buf.words[1459], buf.words[1460], buf.words[1461]);


            zam.QreaktPerA = CreatePwMult(buf.words[230], buf.words[231], buf.words[232], buf.words[233]);

            zam.QreaktPerB = CreatePwMult(buf.words[714], buf.words[715], buf.words[716], buf.words[717]);

            zam.QreaktPerC = CreatePwMult(buf.words[1198], buf.words[1199], buf.words[1200], buf.words[1201]);

            zam.QreaktPerS = CreatePwMult(buf.words[1462], buf.words[1463], buf.words[1464], buf.words[1465]);


            zam.QreaktSdvA = CreatePwMult(buf.words[234], buf.words[235], buf.words[236], buf.words[237]);

            zam.QreaktSdvB = CreatePwMult(buf.words[718], buf.words[719], buf.words[720], buf.words[721]);

            zam.QreaktSdvC = CreatePwMult(buf.words[1202], buf.words[1203], buf.words[1204], buf.words[1205]);

            zam.QreaktSdvS = CreatePwMult(buf.words[1466], buf.words[1467], buf.words[1468], buf.words[1469]);


            zam.QreaktGeomA = CreatePwMult(buf.words[238], buf.words[239], buf.words[240], buf.words[241]);

            zam.QreaktGeomB = CreatePwMult(buf.words[722], buf.words[723], buf.words[724], buf.words[725]);

            zam.QreaktGeomC = CreatePwMult(buf.words[1206], buf.words[1207], buf.words[1208], buf.words[1209]);

            zam.QreaktGeomS = CreatePwMult(buf.words[1470], buf.words[1471], buf.words[1472], buf.words[1473]);
         }
         else
         {

            zam.PaktA = CreatePw(buf.words[222], buf.words[223], buf.words[224], buf.words[225]);

            zam.PaktB = CreatePw(buf.words[706], buf.words[707], buf.words[708], buf.words[709]);

            zam.PaktC = CreatePw(buf.words[1190], buf.words[1191], buf.words[1192], buf.words[1193]);

            zam.PaktS = CreatePw(buf.words[1454], buf.words[1455], buf.words[1456], buf.words[1457]);


            zam.SpolnA = CreatePw(buf.words[226], buf.words[227], buf.words[228], buf.words[229]);

            zam.SpolnB = CreatePw(buf.words[710], buf.words[711], buf.words[712], buf.words[713]);

            zam.SpolnC = CreatePw(buf.words[1194], buf.words[1195], buf.words[1196], buf.words[1197]);

            zam.SpolnS = CreatePw(buf.words[1458], buf.words[1459], buf.words[1460], buf.words[1461]);


            zam.QreaktPerA = CreatePw(buf.words[230], buf.words[231], buf.words[232], buf.words[233]);

            zam.QreaktPerB = CreatePw(buf.words[714], buf.words[715], buf.words[716], buf.words[717]);

            zam.QreaktPerC = CreatePw(buf.words[1198], buf.words[1199], buf.words[1200], buf.words[1201]);

            zam.QreaktPerS = CreatePw(buf.words[1462], buf.words[1463], buf.words[1464], buf.words[1465]);


            zam.QreaktSdvA = CreatePw(buf.words[234], buf.words[235], buf.words[236], buf.words[237]);

            zam.QreaktSdvB = CreatePw(buf.words[718], buf.words[719], buf.words[720], buf.words[721]);

            zam.QreaktSdvC = CreatePw(buf.words[1202], buf.words[1203], buf.words[1204], buf.words[1205]);

            zam.QreaktSdvS = CreatePw(buf.words[1466], buf.words[1467], buf.words[1468], buf.words[1469]);


            zam.QreaktGeomA = CreatePw(buf.words[238], buf.words[239], buf.words[240], buf.words[241]);

            zam.QreaktGeomB = CreatePw(buf.words[722], buf.words[723], buf.words[724], buf.words[725]);

            zam.QreaktGeomC = CreatePw(buf.words[1206], buf.words[1207], buf.words[1208], buf.words[1209]);

            zam.QreaktGeomS = CreatePw(buf.words[1470], buf.words[1471], buf.words[1472], buf.words[1473]);

         }


         // Angle values here are signed pairs over 65536, as in ParseZamer31K_100_50G_INTG.
         zam.uiA = WordsToDouble(buf.words[218], buf.words[219], 65536);

         zam.uiB = WordsToDouble(buf.words[702], buf.words[703], 65536);

         zam.uiC = WordsToDouble(buf.words[1186], buf.words[1187], 65536);

         zam.uAuB = WordsToDouble(buf.words[462], buf.words[463], 65536);

         zam.uBuC = WordsToDouble(buf.words[946], buf.words[947], 65536);

         zam.uCuA = WordsToDouble(buf.words[1430], buf.words[1431], 65536);

         zam.Kpa = UsToDouble(buf.words[242], 4096);

         zam.Kpb = UsToDouble(buf.words[726], 4096);

         zam.Kpc = UsToDouble(buf.words[1210], 4096);



         zam.Kps = UsToDouble(buf.words[1486], 4096);


         Boolean b;

         if (zam.QreaktGeomA < 0)
            b = true;
         else
            b = false;
         zam.LCa = lcDef(zam.Kpa, b);

         if (zam.QreaktGeomB < 0)
            b = true;
         else
            b = false;
         zam.LCb = lcDef(zam.Kpb, b);

         if (zam.QreaktGeomC < 0)
            b = true;
         else
            b = false;
         zam.LCc = lcDef(zam.Kpc, b);

         if (zam.QreaktGeomS < 0)
            b = true;
         else
            b = false;
         zam.LCs = lcDef(zam.Kps, b);



         // Frequency is 16.16 at word 1494 and takes no part in mult.
         zam.Freq = CreateDouble(buf.words[1494], buf.words[1495], 65536);

         // Rows are handled two at a time. Even rows (0, 2, 4) end just before Ia, Ib, Ic and use
         // the current divisor 65536 × mult; odd rows (1, 3, 5) end just before Ua, Ub, Uc and use
         // 1048576. Each row spans 242 words from word 2 and holds two-word values: 50 pairs for
         // garm_nesin, then from 100 words in, 52 pairs for intgarm_nesin. Every value is
         // multiplied by 100. The rows always use CreateDoubleEx, so with mult 1 a row value is
         // high/16 + low/65536 before scaling.
         for (int i = 0; i < 6; i += 2)
         {
            for (int j = 0; j < 50; j++)
            {
               zam.garm_nesin[i, j] = CreateDoubleEx(buf.words[2 + i * 242 + j * 2], buf.words[2 + i * 242 + j * 2 + 1], 65536 * mult) * 100;
               zam.garm_nesin[i + 1, j] = CreateDoubleEx(buf.words[2 + (i + 1) * 242 + j * 2], buf.words[2 + (i + 1) * 242 + j * 2 + 1], 1048576) * 100;
            }
            for (int j = 0; j < 52; j++)
            {
               zam.intgarm_nesin[i, j] = CreateDoubleEx(buf.words[2 + i * 242 + 100 + j * 2], buf.words[2 + i * 242 + 100 + j * 2 + 1], 65536 * mult) * 100;

               zam.intgarm_nesin[i + 1, j] = CreateDoubleEx(buf.words[2 + (i + 1) * 242 + 100 + j * 2], buf.words[2 + (i + 1) * 242 + 100 + j * 2 + 1], 1048576) * 100;
            }
         }
         zam.UphA1Garm = CreateDoubleEx(buf.words[450], buf.words[451], 1048576);

         zam.UphB1Garm = CreateDoubleEx(buf.words[934], buf.words[935], 1048576);

         zam.UphC1Garm = CreateDoubleEx(buf.words[1418], buf.words[1419], 1048576);

         // First-harmonic currents follow the same mult split as Ia to Ic, reading the pair right
         // after each phase current.
         if (mult == 1)
         {
            zam.IphA1Garm = CreateDouble(buf.words[208], buf.words[209], 65536 * mult);

            zam.IphB1Garm = CreateDouble(buf.words[692], buf.words[693], 65536 * mult);

            zam.IphC1Garm = CreateDouble(buf.words[1176], buf.words[1177], 65536 * mult);
         }
         else
         {
            zam.IphA1Garm = CreateDoubleEx(buf.words[208], buf.words[209], 65536 * mult);

            zam.IphB1Garm = CreateDoubleEx(buf.words[692], buf.words[693], 65536 * mult);

            zam.IphC1Garm = CreateDoubleEx(buf.words[1176], buf.words[1177], 65536 * mult);
         }

         zam.Uab1Garm = CreateDoubleEx(buf.words[454], buf.words[455], 1048576);

         zam.Ubc1Garm = CreateDoubleEx(buf.words[938], buf.words[939], 1048576);

         zam.Uca1Garm = CreateDoubleEx(buf.words[1422], buf.words[1423], 1048576);

         zam.Usr_vypA = CreateDoubleEx(buf.words[456], buf.words[457], 1048576);

         zam.Usr_vypB = CreateDoubleEx(buf.words[940], buf.words[941], 1048576);

         zam.Usr_vypC = CreateDoubleEx(buf.words[1424], buf.words[1425], 1048576);


         zam.UsrA = WordsToDouble(buf.words[458], buf.words[459], 1048576);

         zam.UsrB = WordsToDouble(buf.words[942], buf.words[943], 1048576);

         zam.UsrC = WordsToDouble(buf.words[1426], buf.words[1427], 1048576);

         // Isr_vyp follows the mult split. IsrA to IsrC use WordsToDouble with 65536 × mult in
         // both branches, because WordsToDouble has no separate scale for the high word.
         if (mult == 1)
         {
            zam.Isr_vypA = CreateDouble(buf.words[214], buf.words[215], 65536 * mult);

            zam.Isr_vypB = CreateDouble(buf.words[698], buf.words[699], 65536 * mult);

            zam.Isr_vypC = CreateDouble(buf.words[1182], buf.words[1183], 65536 * mult);


            zam.IsrA = WordsToDouble(buf.words[216], buf.words[217], (UInt32)(65536 * mult));

            zam.IsrB = WordsToDouble(buf.words[700], buf.words[701], (UInt32)(65536 * mult));

            zam.IsrC = WordsToDouble(buf.words[1184], buf.words[1185], (UInt32)(65536 * mult));
         }
         else
         {
            zam.Isr_vypA = CreateDoubleEx(buf.words[214], buf.words[215], 65536 * mult);

            zam.Isr_vypB = CreateDoubleEx(buf.words[698], buf.words[699], 65536 * mult);

            zam.Isr_vypC = CreateDoubleEx(buf.words[1182], buf.words[1183], 65536 * mult);


            zam.IsrA = WordsToDouble(buf.words[216], buf.words[217], (UInt32)(65536 * mult));

            zam.IsrB = WordsToDouble(buf.words[700], buf.words[701], (UInt32)(65536 * mult));

            zam.IsrC = WordsToDouble(buf.words[1184], buf.words[1185], (UInt32)(65536 * mult));
         }


         if (new_power_format)
         {
            zam.P1 = CreatePwMult(buf.words[1474], buf.words[1475], buf.words[1476], buf.words[1477]);

            zam.P2 = CreatePwMult(buf.words[1478], buf.words[1479], buf.words[1480], buf.words[1481]);

            zam.P0 = CreatePwMult(buf.words[1482], buf.words[1483], buf.words[1484], buf.words[1485]);
         }
         else
         {
            zam.P1 = CreatePw(buf.words[1474], buf.words[1475], buf.words[1476], buf.words[1477]);

            zam.P2 = CreatePw(buf.words[1478], buf.words[1479], buf.words[1480], buf.words[1481]);

            zam.P0 = CreatePw(buf.words[1482], buf.words[1483], buf.words[1484], buf.words[1485]);
         }


         // Sequence angle values are signed pairs over 65536, at 1488, 1490 and 1492.
         zam.I1U1 = WordsToDouble(buf.words[1488], buf.words[1489], 65536);

         zam.I2U2 = WordsToDouble(buf.words[1490], buf.words[1491], 65536);

         zam.I0U0 = WordsToDouble(buf.words[1492], buf.words[1493], 65536);

         zam.Uy = CreateDoubleEx(buf.words[1510], buf.words[1511], 1048576);

         zam.Uya = CreateDoubleEx(buf.words[1512], buf.words[1513], 1048576);

         zam.Uyb = CreateDoubleEx(buf.words[1514], buf.words[1515], 1048576);

         zam.Uyc = CreateDoubleEx(buf.words[1516], buf.words[1517], 1048576);



         zam.K2u = CreateDouble(buf.words[1496], buf.words[1497], 65536);
         zam.K2u = zam.K2u * 100;

         zam.K0u = CreateDouble(buf.words[1498], buf.words[1499], 65536);
         zam.K0u = zam.K0u * 100;

         // Sequence currents follow the same mult split as the phase currents, while U2 and U0
         // keep the 2^20 scale.
         if (mult == 1)
         {
            zam.I1 = CreateDouble(buf.words[1500], buf.words[1501], 65536 * mult);

            zam.I2 = CreateDouble(buf.words[1502], buf.words[1503], 65536 * mult);

            zam.I0 = CreateDouble(buf.words[1504], buf.words[1505], 65536 * mult);
         }
         else
         {
            zam.I1 = CreateDoubleEx(buf.words[1500], buf.words[1501], 65536 * mult);

            zam.I2 = CreateDoubleEx(buf.words[1502], buf.words[1503], 65536 * mult);

            zam.I0 = CreateDoubleEx(buf.words[1504], buf.words[1505], 65536 * mult);
         }


         zam.U2 = CreateDoubleEx(buf.words[1506], buf.words[1507], 1048576);

         zam.U0 = CreateDoubleEx(buf.words[1508], buf.words[1509], 1048576);



         // Harmonic angles are 50 words per phase, from 1520, 1570 and 1620. Harmonic powers are
         // 50 four-word groups from 1670, 1870 and 2070, in the same power format as the phase
         // powers. The highest word read is 2269.
         for (int i = 0; i < 50; i++)
         {
            zam.garm_anglesA[i] = UsToDouble(buf.words[1520 + i], 128);
            zam.garm_anglesB[i] = UsToDouble(buf.words[1570 + i], 128);
            zam.garm_anglesC[i] = UsToDouble(buf.words[1620 + i], 128);
            if (new_power_format)
            {
               zam.garm_powersA[i] = CreatePwMult(buf.words[1670 + 4 * i], buf.words[1670 + 4 * i + 1], buf.words[1670 + 4 * i + 2], buf.words[1670 + 4 * i + 3]);

               zam.garm_powersB[i] = CreatePwMult(buf.words[1870 + 4 * i], buf.words[1870 + 4 * i + 1], buf.words[1870 + 4 * i + 2], buf.words[1870 + 4 * i + 3]);

               zam.garm_powersC[i] = CreatePwMult(buf.words[2070 + 4 * i], buf.words[2070 + 4 * i + 1], buf.words[2070 + 4 * i + 2], buf.words[2070 + 4 * i + 3]);
            }
            else
            {
               zam.garm_powersA[i] = CreatePw(buf.words[1670 + 4 * i], buf.words[1670 + 4 * i + 1], buf.words[1670 + 4 * i + 2], buf.words[1670 + 4 * i + 3]);

               zam.garm_powersB[i] = CreatePw(buf.words[1870 + 4 * i], buf.words[1870 + 4 * i + 1], buf.words[1870 + 4 * i + 2], buf.words[1870 + 4 * i + 3]);

               zam.garm_powersC[i] = CreatePw(buf.words[2070 + 4 * i], buf.words[2070 + 4 * i + 1], buf.words[2070 + 4 * i + 2], buf.words[2070 + 4 * i + 3]);
            }
         }


         // Ulim is word 1519, stored raw. Word 1518 packs two bytes: the low byte goes into Ilim
         // and the high byte into IlimType, so 0x0203 gives Ilim 3 and IlimType 2.
         zam.Ulim = buf.words[1519];
         zam.Ilim = (UInt16)(buf.words[1518] & 0xFF);
         zam.IlimType = (UInt16)((buf.words[1518] >> 8) & 0xFF);

      }





      public static void ParseZamer(ref __zamer zam, DeviceBufer buf)
      {

         // Decodes the layout with a 144-word block per phase: Ia at 42, Ib at 186, Ic at 330, and
         // voltages 72 words later (Ua at 114), as 16.16 values through CreateDouble. This layout
         // carries no averages, sequence powers, sequence angles, per-phase Uy values or harmonic
         // angles and powers. Those fields are set to 0 at the end rather than left from an
         // earlier use of zam. The highest word read is 469.
         zam.Ia = CreateDouble(buf.words[42], buf.words[43], 65536);

         zam.Ua = CreateDouble(buf.words[114], buf.words[115], 65536);


         zam.Ib = CreateDouble(buf.words[186], buf.words[187], 65536);

         zam.Ub = CreateDouble(buf.words[258], buf.words[259], 65536);

         zam.Ic = CreateDouble(buf.words[330], buf.words[331], 65536);

         zam.Uc = CreateDouble(buf.words[402], buf.words[403], 65536);

         zam.Uab = CreateDouble(buf.words[118], buf.words[119], 65536);

         zam.Ubc = CreateDouble(buf.words[262], buf.words[263], 65536);

         zam.Uca = CreateDouble(buf.words[406], buf.words[407], 65536);

         // Power groups run from A at 52, B at 196, C at 340 and the sums at 434, in the order
         // active, S, QreaktPer, QreaktSdv, QreaktGeom. The phase power-factor words follow at 72,
         // 216 and 360.
         zam.PaktA = CreatePw(buf.words[52], buf.words[53], buf.words[54], buf.words[55]);

         zam.PaktB = CreatePw(buf.words[196], buf.words[197], buf.words[198], buf.words[199]);

         zam.PaktC = CreatePw(buf.words[340], buf.words[341], buf.words[342], buf.words[343]);

         zam.PaktS = CreatePw(buf.words[434], buf.words[435], buf.words[436], buf.words[437]);


         zam.SpolnA = CreatePw(buf.words[56], buf.words[57], buf.words[58], buf.words[59]);

         zam.SpolnB = CreatePw(buf.words[200], buf.words[201], buf.words[202], buf.words[203]);

         zam.SpolnC = CreatePw(buf.words[344], buf.words[345], buf.words[346], buf.words[347]);

         zam.SpolnS = CreatePw(buf.words[438], buf.words[439], buf.words[440], buf.words[441]);


         zam.QreaktPerA = CreatePw(buf.words[60], buf.words[61], buf.words[62], buf.words[63]);

         zam.QreaktPerB = CreatePw(buf.words[204], buf.words[205], buf.words[206], buf.words[207]);

         zam.QreaktPerC = CreatePw(buf.words[348], buf.words[349], buf.words[350], buf.words[351]);

         zam.QreaktPerS = CreatePw(buf.words[442], buf.words[443], buf.words[444], buf.words[445]);


         zam.QreaktSdvA = CreatePw(buf.words[64], buf.words[65], buf.words[66], buf.words[67]);

         zam.QreaktSdvB = CreatePw(buf.words[208], buf.words[209], buf.words[210], buf.words[211]);

         zam.QreaktSdvC = CreatePw(buf.words[352], buf.words[353], buf.words[354], buf.words[355]);

         zam.QreaktSdvS = CreatePw(buf.words[446], buf.words[447], buf.words[448], buf.words[449]);


         zam.QreaktGeomA = CreatePw(buf.words[68], buf.words[69], buf.words[70], buf.words[71]);

         zam.QreaktGeomB = CreatePw(buf.words[212], buf.words[213], buf.words[214], buf.words[215]);

         zam.QreaktGeomC = CreatePw(buf.words[356], buf.words[357], buf.words[358], buf.words[359]);

         zam.QreaktGeomS = CreatePw(buf.words[450], buf.words[451], buf.words[452], buf.words[453]);

         zam.uiA = UsToDouble(buf.words[50], 128);

         zam.uiB = UsToDouble(buf.words[194], 128);

         zam.uiC = UsToDouble(buf.words[338], 128);

         zam.uAuB = UsToDouble(buf.words[123], 128);

         zam.uBuC = UsToDouble(buf.words[267], 128);

         zam.uCuA = UsToDouble(buf.words[411], 128);

         zam.Kpa = UsToDouble(buf.words[72], 4096);

         zam.Kpb = UsToDouble(buf.words[216], 4096);

         zam.Kpc = UsToDouble(buf.words[360], 4096);



         // No summed power-factor word is read. Kps is PaktS / SpolnS (80 over 100 gives 0.8), or
         // 0 when SpolnS is zero, and lcDef then uses it like the word-based factors.
         if (zam.SpolnS != 0)
            zam.Kps = zam.PaktS / zam.SpolnS;
         else
            zam.Kps = 0;


         Boolean b;

         if (zam.QreaktGeomA < 0)
            b = true;
         else
            b = false;
         zam.LCa = lcDef(zam.Kpa, b);

         if (zam.QreaktGeomB < 0)
            b = true;
         else
            b = false;
         zam.LCb = lcDef(zam.Kpb, b);

         if (zam.QreaktGeomC < 0)
            b = true;
         else
            b = false;
         zam.LCc = lcDef(zam.Kpc, b);

         if (zam.QreaktGeomS < 0)
            b = true;
         else
            b = false;
         zam.LCs = lcDef(zam.Kps, b);



         zam.Freq = CreateDouble(buf.words[454], buf.words[455], 65536);


         // Six rows of 40 words at a 72-word stride from word 2. Row k ends just before the Ia,
         // Ua, Ib, Ub, Ic, Uc group, so row 0 is words 2–41 and Ia is at 42.
         for (int i = 0; i < 6; i++)
         {

            for (int j = 0; j < 40; j++)
               zam.garm_nesin[i, j] = CreateDouble(0, buf.words[2 + i * 72 + j], 65536) * 100;
         }

         zam.UphA1Garm = CreateDouble(buf.words[116], buf.words[117], 65536);

         zam.UphB1Garm = CreateDouble(buf.words[260], buf.words[261], 65536);

         zam.UphC1Garm = CreateDouble(buf.words[404], buf.words[405], 65536);

         zam.IphA1Garm = CreateDouble(buf.words[44], buf.words[45], 65536);

         zam.IphB1Garm = CreateDouble(buf.words[188], buf.words[189], 65536);

         zam.IphC1Garm = CreateDouble(buf.words[332], buf.words[333], 65536);

         zam.Uab1Garm = CreateDouble(buf.words[120], buf.words[121], 65536);

         zam.Ubc1Garm = CreateDouble(buf.words[264], buf.words[265], 65536);

         zam.Uca1Garm = CreateDouble(buf.words[408], buf.words[409], 65536);



         // Only the summed Uy is read; Uya, Uyb and Uyc are set to 0 below.
         zam.Uy = CreateDouble(buf.words[456], buf.words[457], 65536);



         zam.K2u = CreateDouble(buf.words[458], buf.words[459], 65536);
         zam.K2u = zam.K2u * 100;

         zam.K0u = CreateDouble(buf.words[460], buf.words[461], 65536);
         zam.K0u = zam.K0u * 100;

         zam.I1 = CreateDouble(buf.words[462], buf.words[463], 65536);

         zam.I2 = CreateDouble(buf.words[464], buf.words[465], 65536);

         zam.I0 = CreateDouble(buf.words[466], buf.words[467], 65536);



         // Ulim comes from word 469 and Ilim from word 468, both stored raw.
         zam.Ulim = buf.words[469];
         zam.Ilim = buf.words[468];


         // From here on, the fields this layout does not carry are set to 0.
         zam.UsrA = 0;

         zam.UsrB = 0;

         zam.UsrC = 0;

         zam.Usr_vypA = 0;

         zam.Usr_vypB = 0;

         zam.Usr_vypC = 0;

         zam.IsrA = 0;

         zam.IsrB = 0;

         zam.IsrC = 0;

         zam.Isr_vypA = 0;

         zam.Isr_vypB = 0;

         zam.Isr_vypC = 0;



         zam.P1 = 0;

         zam.P2 = 0;

         zam.P0 = 0;

         zam.I1U1 = 0;

         zam.I2U2 = 0;

         zam.I0U0 = 0;

         zam.U2 = 0;

         zam.U0 = 0;

         zam.Uya = 0;

         zam.Uyb = 0;

         zam.Uyc = 0;

         // The first 40 entries of each harmonic angle and power array are set to 0.
         for (int i = 0; i < 40; i++)
         {
            zam.garm_anglesA[i] = 0;
            zam.garm_anglesB[i] = 0;
            zam.garm_anglesC[i] = 0;

            zam.garm_powersA[i] = 0;

            zam.garm_powersB[i] = 0;

            zam.garm_powersC[i] = 0;

         }





      }

      //AKA 31 
      public static void ParseZamer31(ref __zamer zam, DeviceBufer buf)
      {

         // Reads the same word positions as ParseZamer, with the 2^20 scale (divisor 1048576) for
         // currents, voltages, first-harmonic values, Uy and I1, I2, I0. Freq, K2u, K0u and the
         // harmonic rows stay 16.16. Example: Ia words 80 and 0 give 5.0 here but 80.0 in
         // ParseZamer.
         zam.Ia = CreateDoubleEx(buf.words[42], buf.words[43], 1048576);

         zam.Ua = CreateDoubleEx(buf.words[114], buf.words[115], 1048576);


         zam.Ib = CreateDoubleEx(buf.words[186], buf.words[187], 1048576);

         zam.Ub = CreateDoubleEx(buf.words[258], buf.words[259], 1048576);

         zam.Ic = CreateDoubleEx(buf.words[330], buf.words[331], 1048576);

         zam.Uc = CreateDoubleEx(buf.words[402], buf.words[403], 1048576);

         zam.Uab = CreateDoubleEx(buf.words[118], buf.words[119], 1048576);

         zam.Ubc = CreateDoubleEx(buf.words[262], buf.words[263], 1048576);

         zam.Uca = CreateDoubleEx(buf.words[406], buf.words[407], 1048576);

         zam.PaktA = CreatePw(buf.words[52], buf.words[53], buf.words[54], buf.words[55]);

         zam.PaktB = CreatePw(buf.words[196], buf.words[197], buf.words[198], buf.words[199]);

         zam.PaktC = CreatePw(buf.words[340], buf.words[341], buf.words[342], buf.words[343]);

         zam.PaktS = CreatePw(buf.words[434], buf.words[435], buf.words[436], buf.words[437]);


         zam.SpolnA = CreatePw(buf.words[56], buf.words[57], buf.words[58], buf.words[59]);

         zam.SpolnB = CreatePw(buf.words[200], buf.words[201], buf.words[202], buf.words[203]);

         zam.SpolnC = CreatePw(buf.words[344], buf.words[345], buf.words[346], buf.words[347]);

         zam.SpolnS = CreatePw(buf.words[438], buf.words[439], buf.words[440], buf.words[441]);


         zam.QreaktPerA = CreatePw(buf.words[60], buf.words[61], buf.words[62], buf.words[63]);

         zam.QreaktPerB = CreatePw(buf.words[204], buf.words[205], buf.words[206], buf.words[207]);

         zam.QreaktPerC = CreatePw(buf.words[348], buf.words[349], buf.words[350], buf.words[351]);

         zam.QreaktPerS = CreatePw(buf.words[442], buf.words[443], buf.words[444], buf.words[445]);


         zam.QreaktSdvA = CreatePw(buf.words[64], buf.words[65], buf.words[66], buf.words[67]);

         zam.QreaktSdvB = CreatePw(buf.words[208], buf.words[209], buf.words[210], buf.words[211]);

         zam.QreaktSdvC = CreatePw(buf.words[352], buf.words[353], buf.words[354], buf.words[355]);

         zam.QreaktSdvS = CreatePw(buf.words[446], buf.words[447], buf.words[448], buf.words[449]);


         zam.QreaktGeomA = CreatePw(buf.words[68], buf.words[69], buf.words[70], buf.words[71]);

         zam.QreaktGeomB = CreatePw(buf.words[212], buf.words[213], buf.words[214], buf.words[215]);

         zam.QreaktGeomC = CreatePw(buf.words[356], buf.words[357], buf.words[358], buf.words[359]);

         zam.QreaktGeomS = CreatePw(buf.words[450], buf.words[451], buf.words[452], buf.words[453]);

         zam.uiA = UsToDouble(buf.words[50], 128);

         zam.uiB = UsToDouble(buf.words[194], 128);

         zam.uiC = UsToDouble(buf.words[338], 128);

         zam.uAuB = UsToDouble(buf.words[123], 128);

         zam.uBuC = UsToDouble(buf.words[267], 128);

         zam.uCuA = UsToDouble(buf.words[411], 128);

         zam.Kpa = UsToDouble(buf.words[72], 4096);

         zam.Kpb = UsToDouble(buf.words[216], 4096);

         zam.Kpc = UsToDouble(buf.words[360], 4096);



         // As in ParseZamer, Kps is computed from the summed powers rather than read from the
         // page, and is 0 when SpolnS is zero.
         if (zam.SpolnS != 0)
            zam.Kps = zam.PaktS / zam.SpolnS;
         else
            zam.Kps = 0;


         Boolean b;

         if (zam.QreaktGeomA < 0)
            b = true;
         else
            b = false;
         zam.LCa = lcDef(zam.Kpa, b);

         if (zam.QreaktGeomB < 0)
            b = true;
         else
            b = false;
         zam.LCb = lcDef(zam.Kpb, b);

         if (zam.QreaktGeomC < 0)
            b = true;
         else
            b = false;
         zam.LCc = lcDef(zam.Kpc, b);

         if (zam.QreaktGeomS < 0)
            b = true;
         else
            b = false;
         zam.LCs = lcDef(zam.Kps, b);



         zam.Freq = CreateDouble(buf.words[454], buf.words[455], 65536);


         // The same six rows of 40 words at a 72-word stride as in ParseZamer, each word / 65536
         // times 100.
         for (int i = 0; i < 6; i++)
         {

            for (int j = 0; j < 40; j++)
               zam.garm_nesin[i, j] = CreateDouble(0, buf.words[2 + i * 72 + j], 65536) * 100;
         }

         zam.UphA1Garm = CreateDoubleEx(buf.words[116], buf.words[117], 1048576);

         zam.UphB1Garm = CreateDoubleEx(buf.words[260], buf.words[261], 1048576);

         zam.UphC1Garm = CreateDoubleEx(buf.words[404], buf.words[405], 1048576);

         zam.IphA1Garm = CreateDoubleEx(buf.words[44], buf.words[45], 1048576);

         zam.IphB1Garm = CreateDoubleEx(buf.words[188], buf.words[189], 1048576);

         zam.IphC1Garm = CreateDoubleEx(buf.words[332], buf.words[333], 1048576);

         zam.Uab1Garm = CreateDoubleEx(buf.words[120], buf.words[121], 1048576);

         zam.Ubc1Garm = CreateDoubleEx(buf.words[264], buf.words[265], 1048576);

         zam.Uca1Garm = CreateDoubleEx(buf.words[408], buf.words[409], 1048576);



         zam.Uy = CreateDoubleEx(buf.words[456], buf.words[457], 1048576);



         zam.K2u = CreateDouble(buf.words[458], buf.words[459], 65536);
         zam.K2u = zam.K2u * 100;

         zam.K0u = CreateDouble(buf.words[460], buf.words[461], 65536);
         zam.K0u = zam.K0u * 100;

         zam.I1 = CreateDoubleEx(buf.words[462], buf.words[463], 1048576);

         zam.I2 = CreateDoubleEx(buf.words[464], buf.words[465], 1048576);

         zam.I0 = CreateDoubleEx(buf.words[466], buf.words[467], 1048576);



         // The limit words are at the same positions as in ParseZamer: Ulim at 469 and Ilim at
         // 468.
         zam.Ulim = buf.words[469];
         zam.Ilim = buf.words[468];


         // Fields absent from this layout are set to 0, as in ParseZamer.
         zam.UsrA = 0;

         zam.UsrB = 0;

         zam.UsrC = 0;

         zam.Usr_vypA = 0;

         zam.Usr_vypB = 0;

         zam.Usr_vypC = 0;

         zam.IsrA = 0;

         zam.IsrB = 0;

         zam.IsrC = 0;

         zam.Isr_vypA = 0;

         zam.Isr_vypB = 0;

         zam.Isr_vypC = 0;



         zam.P1 = 0;

         zam.P2 = 0;

         zam.P0 = 0;

         zam.I1U1 = 0;

         zam.I2U2 = 0;

         zam.I0U0 = 0;

         zam.U2 = 0;

         zam.U0 = 0;

         zam.Uya = 0;

         zam.Uyb = 0;

         zam.Uyc = 0;

         for (int i = 0; i < 40; i++)
         {
            zam.garm_anglesA[i] = 0;
            zam.garm_anglesB[i] = 0;
            zam.garm_anglesC[i] = 0;

            zam.garm_powersA[i] = 0;

            zam.garm_powersB[i] = 0;

            zam.garm_powersC[i] = 0;

         }






      }

   }







}
