/*
 * Describes four fixed binary records as C# structs whose byte layout is set field by field with
 * FieldOffset, so each record lines up with a block of 16-bit words. Every scalar is a UInt16 at
 * an even offset, so word n of a block sits at byte offset 2n; for example, word 20 is at byte 40.
 * Values that the comments mark as Float32 are kept here as separate words and are never combined.
 * Each _ex variant shares its leading fields with the plain struct but inserts extra fields that
 * move every later offset, so a block must be read with the struct that matches its own layout.
 * Fixed-length arrays use ByValArray, which lays their elements out inline at the given offset in
 * the unmanaged form.
 */
using System;
using System.Runtime.InteropServices;

namespace DataCnv
{
    /// <summary>
    /// Summary record of 36 words (72 bytes): five four-word groups, then two-word pairs starting
    /// at offset 40, then the single words Ilim and Ulim at 68 and 70. Ulim ends exactly at Size,
    /// so a new field also needs Size raised, or the marshaled block will be too short.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 72, Pack = 1)]
    public struct __block_sum
    {
        /*****Расчетные величины */
        //активная мощность Р1 Word[0,1,2,3]  [Float32]
        [FieldOffset(0)]
        public UInt16 sign_PaktS;
        /// <summary>
        /// Inside a group the offsets step by 2, so sign_PaktS, m_PaktS, l_PaktS and d_PaktS are
        /// words 0 to 3, as the comment above lists.
        /// </summary>
        [FieldOffset(2)]
        public UInt16 m_PaktS;
        [FieldOffset(4)]
        public UInt16 l_PaktS;
        [FieldOffset(6)]
        public UInt16 d_PaktS;
        //полная мощность S1 [word 4,5,6,7]  [Float32]
        [FieldOffset(8)]
        public UInt16 sign_SpolnS;
        [FieldOffset(10)]
        public UInt16 m_SpolnS;
        [FieldOffset(12)]
        public UInt16 l_SpolnS;
        [FieldOffset(14)]
        public UInt16 d_SpolnS;
        //Perezragruzka[8,9,10,11]   [Float32]
        [FieldOffset(16)]
        public UInt16 sign_QreaktPerS;
        [FieldOffset(18)]
        public UInt16 m_QreaktPerS;
        [FieldOffset(20)]
        public UInt16 l_QreaktPerS;
        /// <summary>
        /// d_QreaktPerS at 22 is word 11, which closes the [8,9,10,11] group named above.
        /// </summary>
        [FieldOffset(22)]
        public UInt16 d_QreaktPerS;
        //geom[12,13,14,15] [Float32]	
        [FieldOffset(24)]
        public UInt16 sign_QreaktGeomS;
        [FieldOffset(26)]
        public UInt16 m_QreaktGeomS;
        [FieldOffset(28)]
        public UInt16 l_QreaktGeomS;
        [FieldOffset(30)]
        public UInt16 d_QreaktGeomS;
        //QresaktSdv[16,17,18,19] [Float32]
        [FieldOffset(32)]
        public UInt16 sign_QreaktSdvS;
        [FieldOffset(34)]
        public UInt16 m_QreaktSdvS;
        [FieldOffset(36)]
        public UInt16 l_QreaktSdvS;
        /// <summary>
        /// d_QreaktSdvS at 38 is word 19, the last word of the fifth group; the layout switches to
        /// two-word pairs after it.
        /// </summary>
        [FieldOffset(38)]
        public UInt16 d_QreaktSdvS;

        //частота [word 20,21  ]
        [FieldOffset(40)]
        public UInt16 m_freq;
        /// <summary>
        /// l_freq at 42 is word 21, so the frequency is the pair at words 20 and 21, with no sign_
        /// or d_ words around it.
        /// </summary>
        [FieldOffset(42)]
        public UInt16 l_freq;
        //напряжение y [Float32]
        [FieldOffset(44)]
        public UInt16 m_Uy;
        /// <summary>
        /// l_Uy at 46 is word 23. In __block_sum_ex the Uy pair moves to 104–107.
        /// </summary>
        [FieldOffset(46)]
        public UInt16 l_Uy;
        //	прямой порядок коэф несимметрии [Float32]
        [FieldOffset(48)]
        public UInt16 m_K2u;
        [FieldOffset(50)]
        public UInt16 l_K2u;
        //    Kosn[26,27] нулевого порядка коэф несимметрии [Float32]
        [FieldOffset(52)]
        public UInt16 m_K0u;
        /// <summary>
        /// l_K0u at 54 is word 27, matching the Kosn[26,27] label.
        /// </summary>
        [FieldOffset(54)]
        public UInt16 l_K0u;
        //I1   [Float32]
        [FieldOffset(56)]
        public UInt16 m_I1;
        [FieldOffset(58)]
        public UInt16 l_I1;
        //    I2[30,31]   [Float32]
        [FieldOffset(60)]
        public UInt16 m_I2;
        [FieldOffset(62)]
        public UInt16 l_I2;
        //    I0[32,33]   [Float32]
        [FieldOffset(64)]
        public UInt16 m_I0;
        /// <summary>
        /// l_I0 at 66 is word 33, matching I0[32,33]. Ilim and Ulim that follow are words 34 and
        /// 35.
        /// </summary>
        [FieldOffset(66)]
        public UInt16 l_I0;
        //    Ilim
        [FieldOffset(68)]
        public UInt16 Ilim;
        //    Ulim
        [FieldOffset(70)]
        public UInt16 Ulim;

    };

    /// <summary>
    /// Extended summary of 726 words (1452 bytes). The first 40 bytes repeat __block_sum's five
    /// groups at the same offsets. From 40 on the two structs differ: P1, P2, P0 and four single
    /// words take up 40–71, which moves m_freq from 40 to 72 and shifts every later field.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 1452, Pack = 1)]
    public struct __block_sum_ex
    {
        #region P,S

        /***** Расчетные величины */
        //активная мощность Р1 Word[0,1,2,3]  [Float32]
        [FieldOffset(0)]
        public UInt16 sign_PaktS;
        [FieldOffset(2)]
        public UInt16 m_PaktS;
        [FieldOffset(4)]
        public UInt16 l_PaktS;
        [FieldOffset(6)]
        public UInt16 d_PaktS;
        //полная мощность S1 [word 4,5,6,7]  [Float32]
        [FieldOffset(8)]
        public UInt16 sign_SpolnS;
        [FieldOffset(10)]
        public UInt16 m_SpolnS;
        [FieldOffset(12)]
        public UInt16 l_SpolnS;
        [FieldOffset(14)]
        public UInt16 d_SpolnS;
        //Perezragruzka[8,9,10,11]   [Float32]
        [FieldOffset(16)]
        public UInt16 sign_QreaktPerS;
        [FieldOffset(18)]
        public UInt16 m_QreaktPerS;
        [FieldOffset(20)]
        public UInt16 l_QreaktPerS;
        [FieldOffset(22)]
        public UInt16 d_QreaktPerS;
        //geom[12,13,14,15] [Float32]	
        [FieldOffset(24)]
        public UInt16 sign_QreaktGeomS;
        [FieldOffset(26)]
        public UInt16 m_QreaktGeomS;
        [FieldOffset(28)]
        public UInt16 l_QreaktGeomS;
        [FieldOffset(30)]
        public UInt16 d_QreaktGeomS;
        //QresaktSdv[16,17,18,19] [Float32]
        [FieldOffset(32)]
        public UInt16 sign_QreaktSdvS;
        [FieldOffset(34)]
        public UInt16 m_QreaktSdvS;
        [FieldOffset(36)]
        public UInt16 l_QreaktSdvS;
        [FieldOffset(38)]
        public UInt16 d_QreaktSdvS;
        #endregion
        //для Uлин
        //P1 Word[20,21,22,23]  [Float32]
        [FieldOffset(40)]
        public UInt16 sign_P1;
        /// <summary>
        /// The P1 group begins at offset 40 (word 20), right after the fifth group, as the word
        /// list above states.
        /// </summary>
        [FieldOffset(42)]
        public UInt16 m_P1;
        [FieldOffset(44)]
        public UInt16 l_P1;
        [FieldOffset(46)]
        public UInt16 d_P1;

        //P2 [word 24,25,26,27]  [Float32]
        [FieldOffset(48)]
        public UInt16 sign_P2;
        [FieldOffset(50)]
        public UInt16 m_P2;
        [FieldOffset(52)]
        public UInt16 l_P2;
        /// <summary>
        /// d_P2 at 54 is word 27, the end of the [24,25,26,27] group; P0 follows at word 28.
        /// </summary>
        [FieldOffset(54)]
        public UInt16 d_P2;

        //P0 [word 28,29,30,31]   [Float32]
        [FieldOffset(56)]
        public UInt16 sign_P0;
        [FieldOffset(58)]
        public UInt16 m_P0;
        [FieldOffset(60)]
        public UInt16 l_P0;
        [FieldOffset(62)]
        public UInt16 d_P0;

        //	коэффициент мощности
       [FieldOffset(64)]
       public UInt16 Kp;
       /// <summary>
       /// The four single words from 64 to 71 are words 32 to 35; they end just before the
       /// frequency pair at word 36.
       /// </summary>
       [FieldOffset(66)]
       public UInt16 i1u1;
       [FieldOffset(68)]
       public UInt16 i2u2;
       [FieldOffset(70)]
       public UInt16 i0u0;
        /*****Расчетные величины */
        //частота [word 36,37  ]
        [FieldOffset(72)]
        public UInt16 m_freq;
        /// <summary>
        /// l_freq at 74 is word 37, matching the [word 36,37] label.
        /// </summary>
        [FieldOffset(74)]
        public UInt16 l_freq;     

        //	прямой порядок коэф несимметрии [Float32]
        [FieldOffset(76)]
        public UInt16 m_K2u;
        [FieldOffset(78)]
        public UInt16 l_K2u;
        //    Kosn[40,41] нулевого порядка коэф несимметрии [Float32]
        [FieldOffset(80)]
        public UInt16 m_K0u;
        /// <summary>
        /// l_K0u at 82 is word 41, matching Kosn[40,41].
        /// </summary>
        [FieldOffset(82)]
        public UInt16 l_K0u;

        //    Действующее значение первой гармоники тока
        [FieldOffset(84)]
        public UInt16 m_I1;
        [FieldOffset(86)]
        public UInt16 l_I1;
        //    Действующее значение прямой последовательности основной гармоники
        [FieldOffset(88)]
        public UInt16 m_I2;
        [FieldOffset(90)]
        public UInt16 l_I2;
        //    Действующее значение нулевой последовательности основной гармоники
        [FieldOffset(92)]
        public UInt16 m_I0;
        [FieldOffset(94)]
        public UInt16 l_I0;
        [FieldOffset(96)]
        public UInt16 m_U2;
        [FieldOffset(98)]
        public UInt16 l_U2;
        [FieldOffset(100)]
        public UInt16 m_U0;
        [FieldOffset(102)]
        public UInt16 l_U0;
        //    Действующее значение линейного напряжения
        [FieldOffset(104)]
        public UInt16 m_Uy;
        [FieldOffset(106)]
        public UInt16 l_Uy;
        /// <summary>
        /// Uya, Uyb and Uyc follow Uy as three more pairs, words 54 to 59, ending at offset 119.
        /// </summary>
        [FieldOffset(108)]
        public UInt16 m_Uya;
        [FieldOffset(110)]
        public UInt16 l_Uya;
        [FieldOffset(112)]
        public UInt16 m_Uyb;
        [FieldOffset(114)]
        public UInt16 l_Uyb;
        [FieldOffset(116)]
        public UInt16 m_Uyc;
        [FieldOffset(118)]
        public UInt16 l_Uyc;

        //    Ilim
        [FieldOffset(120)]
        public UInt16 Ilim;
        //    Ulim
        [FieldOffset(122)]
        public UInt16 Ulim;

        /// <summary>
        /// 64 words (128 bytes) starting at 124 fill the space up to 252, where garm_anglesA
        /// begins. Changing SizeConst without moving every later offset would make the arrays
        /// overlap or leave a gap.
        /// </summary>
        [FieldOffset(124)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType=UnmanagedType.U2, SizeConst=64)]
        public UInt16[] reserve;

        // данные в массивах 
        [FieldOffset(252)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 40)]
        public UInt16[] garm_anglesA;
        /// <summary>
        /// Each angle array holds 40 words (80 bytes): A at 252, B at 252+80=332, C at 412.
        /// </summary>
        [FieldOffset(332)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 40)]
        public UInt16[] garm_anglesB;
        [FieldOffset(412)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 40)]
        public UInt16[] garm_anglesC;

        /// <summary>
        /// Each power array holds 160 words (320 bytes): A at 492, B at 812, C at 1132. Since
        /// 1132+320=1452 equals Size, garm_powersC ends the struct.
        /// </summary>
        [FieldOffset(492)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 160)]
        public UInt16[] garm_powersA;
        [FieldOffset(812)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 160)]
        public UInt16[] garm_powersB;
        [FieldOffset(1132)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 160)]
        public UInt16[] garm_powersC;


    };

    /// <summary>
    /// Per-phase record of 76 words (152 bytes). It matches __block_phase up to offset 95, then
    /// inserts the Usr and Usr_vyp pairs at 96–103. Every field from ui onward therefore sits 8
    /// bytes later than in __block_phase, which accounts for the size difference of 152 versus 144.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 152, Pack = 1)]
    public struct __block_phase_ex
    {
        //действующие значения фазные [word 0,1,2,3,4,5,6,7]  [Float32]*4 
        [FieldOffset(0)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 40)]
        public UInt16[] garm_nesin;

        /// <summary>
        /// garm_nesin takes 40 words (80 bytes) from offset 0, so the first scalar, m_DstPh, is
        /// word 40.
        /// </summary>
        [FieldOffset(80)]
        public UInt16 m_DstPh;
        [FieldOffset(82)]
        public UInt16 l_DstPh;

        [FieldOffset(84)]
        public UInt16 m_DstPh1Garm;
        [FieldOffset(86)]
        public UInt16 l_DstPh1Garm;

        [FieldOffset(88)]
        public UInt16 m_DstLin;
        /// <summary>
        /// The DstPh, DstPh1Garm, DstLin and DstLin1Garm pairs occupy 80–95, the same as in
        /// __block_phase.
        /// </summary>
        [FieldOffset(90)]
        public UInt16 l_DstLin;

        //действующие значения первой гармоники линейные
        [FieldOffset(92)]
        public UInt16 m_DstLin1Garm;
        [FieldOffset(94)]
        public UInt16 l_DstLin1Garm;
        
        //действующее значение напряжения в перекрытом УАТ
        [FieldOffset(96)]
        public UInt16 m_Usr;
        /// <summary>
        /// The Usr and Usr_vyp pairs (96–103) exist only in this variant and are the cause of the
        /// 8-byte shift.
        /// </summary>
        [FieldOffset(98)]
        public UInt16 l_Usr;
       
        //действующее значение выпрямленного напряжения
        [FieldOffset(100)]
        public UInt16 m_Usr_vyp;
        [FieldOffset(102)]
        public UInt16 l_Usr_vyp;

        //напряжение U
        [FieldOffset(104)]
        public UInt16 ui;
        [FieldOffset(106)]
        public UInt16 uu;

        //Pакт
        [FieldOffset(108)]
        public UInt16 sign_Pakt;
        /// <summary>
        /// The Pakt, Spoln, QreaktPer, QreaktGeom and QreaktSdv groups are four words each,
        /// starting at 108, 116, 124, 132 and 140.
        /// </summary>
        [FieldOffset(110)]
        public UInt16 m_Pakt;
        [FieldOffset(112)]
        public UInt16 l_Pakt;
        [FieldOffset(114)]
        public UInt16 d_Pakt;

        //Spoln
        [FieldOffset(116)]
        public UInt16 sign_Spoln;
        [FieldOffset(118)]
        public UInt16 m_Spoln;
        [FieldOffset(120)]
        public UInt16 l_Spoln;
        [FieldOffset(122)]
        public UInt16 d_Spoln;

        //QreaktPer
        [FieldOffset(124)]
        public UInt16 sign_QreaktPer;
        [FieldOffset(126)]
        public UInt16 m_QreaktPer;
        [FieldOffset(128)]
        public UInt16 l_QreaktPer;
        [FieldOffset(130)]
        public UInt16 d_QreaktPer;
        
        //QreaktGeom
        [FieldOffset(132)]
        public UInt16 sign_QreaktGeom;
        [FieldOffset(134)]
        public UInt16 m_QreaktGeom;
        [FieldOffset(136)]
        public UInt16 l_QreaktGeom;
        [FieldOffset(138)]
        public UInt16 d_QreaktGeom;

        //QreaktSdv
        [FieldOffset(140)]
        public UInt16 sign_QreaktSdv;
        [FieldOffset(142)]
        public UInt16 m_QreaktSdv;
        [FieldOffset(144)]
        public UInt16 l_QreaktSdv;
        [FieldOffset(146)]
        public UInt16 d_QreaktSdv;

        //коэффициент мощности
        [FieldOffset(148)]
        public UInt16 Kp;
        /// <summary>
        /// The single reserve word at 150 follows Kp at 148 and brings the record to its 152-byte
        /// Size.
        /// </summary>
        [FieldOffset(150)]
        public UInt16 reserve;

    }

    /// <summary>
    /// Per-phase record of 72 words (144 bytes), with the same field order as __block_phase_ex but
    /// without the Usr and Usr_vyp pairs. From ui onward its offsets are 8 lower, for example ui at
    /// 96 against 104 and Kp at 140 against 148.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 144, Pack = 1)]
    public struct __block_phase
    {
        //действующие значения фазные [word 0,1,2,3,4,5,6,7]  [Float32]*4 
        [FieldOffset(0)]
        [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U2, SizeConst = 40)]
        public UInt16[] garm_nesin;

        /// <summary>
        /// The scalars start at offset 80 (word 40), right after the 40-word garm_nesin array.
        /// </summary>
        [FieldOffset(80)]
        public UInt16 m_DstPh;
        [FieldOffset(82)]
        public UInt16 l_DstPh;

        [FieldOffset(84)]
        public UInt16 m_DstPh1Garm;
        [FieldOffset(86)]
        public UInt16 l_DstPh1Garm;

        [FieldOffset(88)]
        public UInt16 m_DstLin;
        [FieldOffset(90)]
        public UInt16 l_DstLin;

        //действующие значения первой гармоники линейные
        [FieldOffset(92)]
        public UInt16 m_DstLin1Garm;
        [FieldOffset(94)]
        public UInt16 l_DstLin1Garm;

        //напряжение U
        [FieldOffset(96)]
        public UInt16 ui;
        [FieldOffset(98)]
        public UInt16 uu;

        //Pакт
        [FieldOffset(100)]
        public UInt16 sign_Pakt;
        /// <summary>
        /// The Pakt group starts at 100, directly after the ui and uu words at 96 and 98.
        /// </summary>
        [FieldOffset(102)]
        public UInt16 m_Pakt;
        [FieldOffset(104)]
        public UInt16 l_Pakt;
        [FieldOffset(106)]
        public UInt16 d_Pakt;

        //Spoln
        [FieldOffset(108)]
        public UInt16 sign_Spoln;
        [FieldOffset(110)]
        public UInt16 m_Spoln;
        [FieldOffset(112)]
        public UInt16 l_Spoln;
        [FieldOffset(114)]
        public UInt16 d_Spoln;

        //QreaktPer
        [FieldOffset(116)]
        public UInt16 sign_QreaktPer;
        [FieldOffset(118)]
        public UInt16 m_QreaktPer;
        [FieldOffset(120)]
        public UInt16 l_QreaktPer;
        [FieldOffset(122)]
        public UInt16 d_QreaktPer;

        //QreaktGeom
        [FieldOffset(124)]
        public UInt16 sign_QreaktGeom;
        [FieldOffset(126)]
        public UInt16 m_QreaktGeom;
        [FieldOffset(128)]
        public UInt16 l_QreaktGeom;
        [FieldOffset(130)]
        public UInt16 d_QreaktGeom;

        //QreaktSdv
        [FieldOffset(132)]
        public UInt16 sign_QreaktSdv;
        [FieldOffset(134)]
        public UInt16 m_QreaktSdv;
        [FieldOffset(136)]
        public UInt16 l_QreaktSdv;
        /// <summary>
        /// d_QreaktSdv at 138 closes the last four-word group, leaving 140–143 for Kp and reserve.
        /// </summary>
        [FieldOffset(138)]
        public UInt16 d_QreaktSdv;

        //коэффициент мощности
        [FieldOffset(140)]
        public UInt16 Kp;
        /// <summary>
        /// reserve at 142 ends at 144, which equals Size, so nothing follows it in the block.
        /// </summary>
        [FieldOffset(142)]
        public UInt16 reserve;

    }

}
