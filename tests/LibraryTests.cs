/*
 * Checks DataCnv's conversions against hand-worked numbers. Each test fills a profile or a
 * DeviceBufer with raw values, calls one GenCnv or EmCnv method and compares the result field by
 * field. Only the words a test sets are nonzero.
 */
using System;
using DataCnv;
using Xunit;

namespace MivaDex.Tests
{
    // Conversions of DataCnv that need no device: values worked out by hand from each test's input.
    public class LibraryTests
    {
        [Fact]
        public void CreateProfileForGenerate_PacksAmplitudesPhasesFrequencyAndHarmonics()
        {
            TProfile prof = new TProfile();
            prof.forms[0].main_garm = 220;      // UA
            prof.forms[1].main_garm = 5;        // IA
            prof.forms[0].proc_garm[1] = 100;
            prof.forms[0].proc_garm[3] = 5;
            prof.forms[0].phase[3] = 270;       // folded to -90
            prof.UIan[0] = 30;
            prof.freq = 50;
            ushort[] words = new ushort[1300];

            // Voltage amplitudes are scaled by 1000 and currents by 100000, then split high word
            // first: 220000 = 3 × 65536 + 0x5B60.
            Assert.True(GenCnv.CreateProfileForGenerate(ref words, prof, 1000, 100000, false, 1));

            Assert.Equal(new ushort[] { 3, 0x5B60, 7, 0xA120 }, new[] { words[2], words[3], words[4], words[5] }); // 220000, 500000
            // Angles, frequency and harmonic percentages are stored in hundredths, so 30 degrees
            // gives 3000 and 50 Hz gives 5000.
            Assert.Equal(3000, words[15]);                        // IA phase
            Assert.Equal(12000, words[16]);                       // UB = Uan[0]
            Assert.Equal(12000, words[17]);                       // IB = Uan[0] + UIan[1]
            // An angle above 180 folds into the negative half: 240 becomes -120, stored as the
            // two's complement of 12000.
            Assert.Equal(unchecked((ushort)-12000), words[18]);   // UC = 360 - 120 -> -120
            Assert.Equal(5000, words[20]);                        // 50 Hz
            // Harmonic n uses word 21+2n for its percent and 21+2n+1 for its phase. Harmonic 3 at
            // 5 % gives 500 in word 27, and its phase of 270, folded to -90, gives -9000 in word
            // 28.
            Assert.Equal(10000, words[21 + 2]);                   // harmonic 1, 100 %
            Assert.Equal(500, words[21 + 6]);                     // harmonic 3, 5 %
            Assert.Equal(unchecked((ushort)-9000), words[21 + 7]);
        }

        [Fact]
        public void ParseZamer31K_DecodesVoltagesCurrentsAnglesPowersFrequency()
        {
            DeviceBufer buf = new DeviceBufer(4096);
            // Voltages and currents are read as raw/16, and angles as raw/128.
            buf.words[118] = 220 * 16;                            // Ua, 12.20
            buf.words[42] = 5 * 16;                               // Ia
            buf.words[54] = 30 * 128;                             // angle Ia-Ua
            buf.words[131] = unchecked((ushort)(-120 * 128));     // angle Ua-Ub
            // Powers and frequency join an integer word with a fraction word over 65536: 0x4000 is
            // 0.25 and 0x8000 is 0.5.
            buf.words[58] = 952; buf.words[59] = 0x4000;          // PaktA = 952.25
            // Word 72 carries the sign and word 74 the magnitude.
            buf.words[72] = 1; buf.words[74] = 550;               // QreaktGeomA = -550
            // Power factors are raw/4096, so 2048 gives 0.5.
            buf.words[76] = 0x0800;                               // Kpa = 0.5
            buf.words[494] = 50; buf.words[495] = 0x8000;         // 50.5 Hz
            buf.words[518] = 3; buf.words[519] = 2;
            __zamer zam = new __zamer();

            EmCnv.ParseZamer31K(ref zam, buf);

            Assert.Equal(220, zam.Ua);
            Assert.Equal(5, zam.Ia);
            Assert.Equal(30, zam.uiA);
            Assert.Equal(-120, zam.uAuB);
            Assert.Equal(952.25, zam.PaktA);
            Assert.Equal(-550, zam.QreaktGeomA);
            Assert.Equal(0.5, zam.Kpa);
            Assert.Equal(50.5, zam.Freq);
            Assert.Equal(2, zam.Ulim);
            Assert.Equal(3, zam.Ilim);
        }

        [Fact]
        public void CreateGeneratorState_AcceptsKnownTypeAndRejectsUnknown()
        {
            DeviceBufer buf = new DeviceBufer(64);
            // The low byte is the type code and bit 8 marks the new type. Range codes 0 and 1 map
            // to 220 V and 10 A.
            buf.words[2] = 0x1F | (1 << 8);   // standard precision 3.1, new type
            buf.words[3] = 1;                 // generating
            buf.words[6] = 0;                 // 220 V
            buf.words[7] = 1;                 // 10 A
            _GenState st = new _GenState();

            Assert.True(GenCnv.CreateGeneratorState(ref st, buf, "Ef"));
            Assert.True(st.exists && st.generate && st.new_type);
            Assert.False(st.synchro || st.intg);
            Assert.Equal("Ef - 3.1", st.version);
            Assert.Equal(220, st.Ulim);
            Assert.Equal(10, st.Ilim);
            Assert.Equal(100000, st.Ki);
            Assert.Equal(1022, st.NumBytesForLoadProfile);

            // An unknown code makes the call return false and clear exists.
            buf.words[2] = 0x60;              // high precision, unknown code
            Assert.False(GenCnv.CreateGeneratorState(ref st, buf, "Ef"));
            Assert.False(st.exists);
        }

        [Fact]
        public void ParseSysPage_ReadsNameSerialVersionAndRangeTable()
        {
            DeviceBufer buf = new DeviceBufer(256);
            byte[] name = { 0xBD, 0xB1, (byte)' ', (byte)'3', (byte)'.', (byte)'1' }; // "ЭС 3.1"
            // Each byte pair is swapped (i ^ 1) and the name is padded with spaces to 14 bytes.
            // The parsed type comes back without the padding.
            for (int i = 0; i < 14; i++)
                buf.bytes[4 + (i ^ 1)] = i < name.Length ? name[i] : (byte)' ';
            buf.words[10] = 1234;
            buf.words[11] = 0x512; buf.words[12] = 0x1;          // "5.1.21" -> c_type 5
            // Table values are raw/64, so 220*64 gives 220 and 32 gives 0.5.
            ushort[] table = { 1, 220 * 64, 0, 2, 5 * 64, 0, 2, 32, 0, 0 };
            for (int i = 0; i < table.Length; i++) buf.words[24 + i] = table[i]; // words overlays bytes
            _EmInfo info = new _EmInfo();

            Assert.True(EmCnv.ParseSysPage(ref info, buf));
            Assert.Equal("ЭС 3.1", info.type);
            Assert.Equal(1234, info.num);
            Assert.Equal("5.1.21", info.version);
            Assert.Equal(5, info.c_type);
            Assert.Equal(1, info.num_limitsU);
            Assert.Equal(220, info.valuesU[0]);
            Assert.Equal(2, info.num_limits);
            Assert.Equal(new[] { 5, 0.5 }, new[] { info.values[0], info.values[1] });

            // A nonzero status byte makes the parse fail.
            buf.bytes[1] = 1;                                     // error status
            Assert.False(EmCnv.ParseSysPage(ref info, buf));
        }

        [Fact]
        public void CreateKpw_GivesFractionalPowerFactor()
        {
            Assert.Equal(0.5, EmCnv.CreateKpw(0x0800, 4096));
            // As a ushort, -1024 is 0xFC00. The result 1024/4096 = 0.25 shows only the magnitude
            // counts.
            Assert.Equal(0.25, EmCnv.CreateKpw(unchecked((ushort)-1024), 4096)); // the sign is dropped
        }
    }
}
