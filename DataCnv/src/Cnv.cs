/*
 * Keeps the settings for a six-channel signal source: one amplitude per channel plus 51-slot
 * harmonic and phase tables. It also turns a device status buffer into a generator state and packs
 * a profile into the 16-bit word block for the generator. CreateGeneratorState reads the model
 * bits of word 2 and the range codes in words 6 and 7. It sets Ku, Ki and intg, which match the
 * parameters of CreateProfileForGenerate; that method picks its word layout by intg. DeviceBufer
 * puts a byte array and a word array in one storage slot. Each settings class clones itself by
 * building a fresh instance and copying every field and array element, so a copy shares no arrays
 * with its source.
 */
using System;
using System.Runtime.InteropServices;

namespace DataCnv
{
    #region tpr

    /// <summary>
    /// Сигнал
    /// </summary>
    [Serializable]
    public class TSignal : System.ICloneable
    {
        public string name;                         // Название
        public double main_garm;                    // Основная гармоника
        /// <summary>
        /// Only slots 0..40 are packed in the standard layout, while the intg layout packs all 51.
        /// </summary>
        public double[] proc_garm = new double[51]; // Поцентная гармоника
        /// <summary>
        /// Phase in degrees. On packing, a value above 180 is shifted down by 360 once and then
        /// scaled by 100, so 270 becomes -90 and is sent as -9000.
        /// </summary>
        public double[] phase = new double[51];     // Фаза

        // Интегральные гармоники
        public double[] proc_intgarm = new double[51];
        /// <summary>
        /// Same 51-slot layout as proc_garm and phase. Only the intg layout of
        /// CreateProfileForGenerate packs these two arrays.
        /// </summary>
        public double[] phase_intgarm = new double[51];

        public int lib_number;  //Номер кривой

        /// <summary>
        /// Конструктор
        /// </summary>
        public TSignal()
        {
            name = "new";
            main_garm = 220;
            for (int i = 0; i < 51; i++)
            {
                proc_garm[i] = 0;
                phase[i] = 0;
                proc_intgarm[i] = 0;
                phase_intgarm[i] = 0;
            }
            // Slot 1 is the first harmonic, so the default shape is a pure fundamental at 100 with
            // slot 0, slots 2..50 and all phases at zero.
            proc_garm[1] = 100;
            lib_number = 0;
        }

        /// <summary>
        /// Копирование
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A new TSignal brings fresh arrays, so the element-by-element copy below gives a deep
            // copy. The loop bound 51 must match the sizes in the field initializers.
            TSignal SignalClone = new TSignal();
            SignalClone.name = this.name;
            for (int i = 0; i < 51; i++)
            {
                SignalClone.proc_garm[i] = this.proc_garm[i];
                SignalClone.phase[i] = this.phase[i];
                SignalClone.proc_intgarm[i] = this.proc_intgarm[i];
                SignalClone.phase_intgarm[i] = this.phase_intgarm[i];
            }
            SignalClone.main_garm = this.main_garm;
            SignalClone.lib_number = this.lib_number;

            return SignalClone;
        }

    }

    /// <summary>
    /// Профиль
    /// </summary>
    [Serializable]
    public class TProfile : System.ICloneable
    {
        public string name;                             // Название профиля
        public int mode;                                // Номер режима
        public string mode_name;                        // Название режима
        public double freq;                             // Частота
        /// <summary>
        /// Channel order matches checks. Even slots 0, 2 and 4 are voltage forms scaled by the
        /// voltage divider and Ku when packed; odd slots 1, 3 and 5 are current forms scaled by Ki.
        /// </summary>
        public TSignal[] forms = new TSignal[6];        // Формы кривых
        public double[] Uan = new double[3];            // Фаза фазы А (Uan[0]) // фаза выхода В (Uan[1]) // фаза выхода С (Uan[2])
        /// <summary>
        /// UIan[0] is packed as it is. UIan[1] is added to Uan[0], and UIan[2] to 360 - Uan[2];
        /// each sum is reduced by whole turns before packing.
        /// </summary>
        public double[] UIan = new double[3];           // Сдвиг по фазе между выходом напряжений и соответствующим выходом тока
        /// <summary>
        /// A false entry makes CreateProfileForGenerate send zero amplitude for that channel, but
        /// that channel's harmonic tables are still packed.
        /// </summary>
        public bool[] checks = new bool[6];             // Каналы UA, IA, UB, IB, UC, IC
        public ushort UlimEt;                           // Предел выхода напряжения
        public ushort IlimEt;                           // Предел выхода тока
        public ushort UlimPov;                           // Предел выхода напряжения
        public ushort IlimPov;                           // Предел выхода тока
        public double UNom;                             // Номинальное напряжение
        public double ULinNom;                          // Линейное напряжение
        public double INom;                             // Номинальный ток
        public double FNom;                             // Частота
        public double Ku;                               // Масштабный множитель для 10вольт
        public double Ki;                               // Масштабный множитель для 1амперов
        public double MaxError;                         // Максимальный разрешимый класс точности
        public double ConstEt;                          // Константа прибора
        public uint NumImpMeter;                        //число импульсов на выходе эталона для проверки счетчиков
        /// <summary>
        /// The constructor sets this equal to NumImpMeter, and Clone copies it as its own value.
        /// </summary>
        public uint CopyNumImpMeter;                    //число импульсов на выходе эталона для проверки счетчиков
        public uint NumImpMeter2;                       //число импульсов на выходе эталона для проверки счетчиков
        public uint NumImpEt;                           //число импульсов на выходе эталона для проверки эталонов
        public uint TimePov;                            //время проверки счетчиков (мин. значение = 4 сек)
        public uint CopyTimePov;                        //время проверки счетчиков (мин. значение = 4 сек)
        public byte PovType;                            //режим проверки счетчиков
        public uint NumImpInterval;                       //длительность интервала при фиксированном интервале
        public uint TimeInterval;                       //длительность интервала при фиксированном интервале
        public int Pause;                               // пауза между переключениями прогр. ключей Sync
        
        /// <summary>
        /// Конструктор
        /// </summary>
        public TProfile()
        {
            // Формы кривых
            for (int i = 0; i < 6; i++)
            {
                // Every channel starts enabled with a default TSignal, and the amplitudes are
                // overridden below.
                forms[i] = new TSignal();
                checks[i] = true;
            }

            mode_name = "DEFAULT";
            name = "DEFAULT";
            freq = 50;
            for (int i = 0; i < 3; i++)
            {
                UIan[i] = 0;
                // With the default of 120, packing gives 12000 for Uan[0]. For Uan[2], 360 - 120 =
                // 240 folds to -120, giving -12000.
                Uan[i] = 120;
            }
            // Voltage channels default to 220 and current channels to 1, the same as UNom and INom
            // set below.
            forms[0].main_garm = 220;
            forms[2].main_garm = 220;
            forms[4].main_garm = 220;
            forms[1].main_garm = 1;
            forms[3].main_garm = 1;
            forms[5].main_garm = 1;

            mode = 0;
            UlimEt = (ushort)(0);         //0..2: 480В/220В/60В
            IlimEt = (ushort)(0);        //0..3: 100А/10А/2А/500мА/(0:3)
            UlimPov = (ushort)(0);        //0..2: 480В/220В/60В
            IlimPov = (ushort)(0);        //0..3: 100А/10А/2А/500мА/(100А)
            UNom = 220;
            // The line value is the phase value times the square root of 3, so 220 * 1.732... is
            // about 381.05.
            ULinNom = 220 * Math.Pow(3, 0.5);
            INom = 1;
            FNom = 50;
            Ku = 150;
            Ki = 150;
            MaxError = 0.5;
            // Derived from the voltage range at index 0 of EmCnv.ULim31Ex and the current range at
            // index 3 of EmCnv.ILim31Ex: 4000 is divided by their product, then multiplied by 3600
            // * 1000. Clone overwrites this value with the stored one rather than keeping the
            // recomputed one.
            ConstEt = 4000/(EmCnv.ULim31Ex[(int)(0)] * EmCnv.ILim31Ex[(int)(3)])*3600*1000; 
            NumImpMeter = 1;
            NumImpMeter2 = 1;
            NumImpEt = 1;
            TimePov = 1;
            PovType = 0;
            CopyNumImpMeter = NumImpMeter;
            CopyTimePov = TimePov;
            NumImpInterval = 0;
            TimeInterval = 0;
            Pause = 5;
        }

        /// <summary>
        /// Копирование
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // A default-constructed profile has every field overwritten below. A field added to
            // the class keeps its default in the copy unless a line is added here.
            TProfile ProfileClone = new TProfile();
            ProfileClone.name = this.name;
            ProfileClone.mode = this.mode;
            ProfileClone.mode_name = this.mode_name;
            ProfileClone.freq = this.freq;
            for (int i = 0; i < 6; i++)
            {
                ProfileClone.forms[i] = new TSignal();
                // Each form is deep-copied through TSignal.Clone, so edits to the copy's harmonic
                // tables do not reach the source.
                ProfileClone.forms[i] = (TSignal)this.forms[i].Clone();
                ProfileClone.checks[i] = this.checks[i];
            }
            for (int i = 0; i < 3; i++)
            {
                ProfileClone.Uan[i] = this.Uan[i];
                ProfileClone.UIan[i] = this.UIan[i];
            }

            ProfileClone.UlimEt = this.UlimEt;
            ProfileClone.IlimEt = this.IlimEt;
            ProfileClone.UlimPov = this.UlimPov;
            ProfileClone.IlimPov = this.IlimPov;
            ProfileClone.UNom = this.UNom;
            ProfileClone.ULinNom = this.ULinNom;
            ProfileClone.INom = this.INom;
            ProfileClone.FNom = this.FNom;
            ProfileClone.Ku = this.Ku;
            ProfileClone.Ki = this.Ki;
            ProfileClone.MaxError = this.MaxError;
            ProfileClone.ConstEt = this.ConstEt;
            ProfileClone.NumImpMeter = this.NumImpMeter;
            ProfileClone.NumImpMeter2 = this.NumImpMeter2;
            ProfileClone.NumImpEt = this.NumImpEt;
            ProfileClone.TimePov = this.TimePov;
            ProfileClone.PovType = this.PovType;
            ProfileClone.CopyNumImpMeter = this.CopyNumImpMeter;
            ProfileClone.CopyTimePov = this.CopyTimePov;
            ProfileClone.NumImpInterval = this.NumImpInterval;
            ProfileClone.TimeInterval = this.TimeInterval;
            ProfileClone.Pause = this.Pause;
            return ProfileClone;
        } 
    }

    #endregion

    #region gen

    /// <summary>
    /// Состояние генератора
    /// </summary>
    public class _GenState : System.ICloneable
    {
        public bool exists;             // Состояние - найден или нет
        public bool generate;           // Состояние - выдается ли сигнал
        public bool synchro;            // Состояние - есть ли UA для синхронизации ключей
        /// <summary>
        /// CreateGeneratorState sets 0 for a standard Ч33, 1 for the E5 Ч33 codes and 2 for the E8
        /// Ч33. It sets 0xfffd, 0xfffe or 0xffff for the Э31 variants.
        /// </summary>
        public ushort type;             // Тип генератора
        /// <summary>
        /// For standard-precision units this follows bit 8 of status word 2 and selects the larger
        /// Ku and Ki pair. Every high-precision path sets it false.
        /// </summary>
        public bool new_type;           // Новый генератор
        /// <summary>
        /// Matches the Ku and Ki parameters of CreateProfileForGenerate. The value is either 1000
        /// and 100000 or 100 and 1000.
        /// </summary>
        public int Ku;                  // Состояние - Ku
        public int Ki;                  // Состояние - Ki
        public string version;          // Версия ГЭНу
        /// <summary>
        /// Taken from the limit table chosen by generator type, indexed by status word 6 for
        /// voltage and word 7 for current.
        /// </summary>
        public double Ulim;             // Состояние - предел напряжения                   
        public double Ilim;             // Состояние - предел тока
        /// <summary>
        /// The raw current range code from word 7, kept beside the decoded Ilim value.
        /// </summary>
        public ushort IlimGen;          // код предела тока
        /// <summary>
        /// Selects the CreateProfileForGenerate layout. High-precision types set it true and
        /// standard types false.
        /// </summary>
        public bool intg;               // поддерживает передачу диаграммы интегральных гармоник
        /// <summary>
        /// Set to 2492 when intg is true, otherwise 1022.
        /// </summary>
        public ushort NumBytesForLoadProfile;   //количество байтов, отведенных под профиль

        public object Clone()
        {
            // A field-by-field copy. There are no arrays here, and version is an immutable string
            // shared by reference.
            _GenState GenClone = new _GenState();
            GenClone.exists = this.exists;
            GenClone.generate = this.generate;
            GenClone.synchro = this.synchro;
            GenClone.type = this.type;
            GenClone.new_type = this.new_type;
            GenClone.Ku = this.Ku;
            GenClone.Ki = this.Ki;
            GenClone.version = this.version;
            GenClone.Ulim = this.Ulim;
            GenClone.Ilim = this.Ilim;
            GenClone.IlimGen = this.IlimGen;
            GenClone.intg = this.intg;
            GenClone.NumBytesForLoadProfile = this.NumBytesForLoadProfile;
            return GenClone;
        }
    }

    /// <summary>
    /// Генератор
    /// </summary>
    public class GenCnv
    {
        /// <summary>
        /// Range tables in volts and amperes, indexed by the codes in status words 6 and 7. The Ex
        /// tables serve the Э31 with bit 10 set, the E5 Э31 and the E8 Ч33. A code past a table's
        /// end throws IndexOutOfRangeException.
        /// </summary>
        public static double[] UlimGen31Ex = { 480, 220, 60 };
        public static double[] IlimGen31Ex = { 100, 10, 2, 0.5 };
        public static double[] UlimGen31 = { 220, 60 };
        public static double[] IlimGen31 = { 50, 10, 2, 0.5 };
        public static double[] UlimGen33 = { 220, 60 };
        public static double[] IlimGen33 = { 5, 0.5 };
        public static double[] UlimGen33Ex = { 220, 60 };
        public static double[] IlimGen33Ex = { 100, 10, 1 };
        /// <summary>
        /// Создает состояние
        /// </summary>
        /// <param name="GenState"></param> // состояние
        /// <param name="buf"></param>      // буфер данных
        /// <param name="EfString"></param> // строка эфирного сообщения
        /// <returns></returns>
        public static bool CreateGeneratorState(ref _GenState GenState, DeviceBufer buf, string EfString)
        {
            // The generate and synchro flags come from words 3 and 4 before the model is checked.
            // They are updated even when the method later rejects the device.
            if (buf.words[3] == 0) GenState.generate = false; else GenState.generate = true;
            if (buf.words[4] == 0) GenState.synchro = false; else GenState.synchro = true;
            // Bit 6 of word 2 splits high-precision units from standard ones. Here type holds only
            // that masked bit, and each branch reassigns it.
            UInt16 type = (UInt16)(buf.words[2] & (1 << 6));
            if (type != 0)
            {
                // Генератор повышенной точности
                if ((UInt16)(buf.words[2] & (1 << 8)) != 0)
                {
                    // Генератор повышенной точности Е8
                    type = (ushort)(buf.words[2] & ((1 << 6) - 1));
                    // In the bit-8 branch only the low six bits name the model. For example, word
                    // 2 equal to 0x161 has bits 8 and 6 set and low bits 0x21, which gives 33.
                    if (type == 33)
                    {
                        // Генератор Ч33
                        GenState.type = 2;
                        GenState.Ulim = UlimGen33Ex[buf.words[6]];
                        GenState.Ilim = IlimGen33Ex[buf.words[7]];
                        // Inserting a point after the first digit turns the model number into a
                        // dotted string, so 33 gives "3.3" and version reads EfString + " - 3.3 -
                        // 100".
                        GenState.version = (EfString + " - " + Convert.ToString(type & 0x3f).Insert(1, ".") + " - 100");
                        GenState.Ku = 1000;
                        GenState.Ki = 100000;
                        GenState.intg = true;
                        GenState.new_type = false;
                    }
                    else
                    {
                        // An unknown model marks the device absent and returns false without
                        // setting type, limits or version.
                        GenState.exists = false;
                        return false;
                    }
                }
                else
                {
                    // Генератор повышенной точности Е5
                    type = (UInt16)(buf.words[2] & ((1 << 8) - 1));
                    // Here the full low byte, which still contains bit 6, is the model code, and
                    // bit 7 is what separates 0x61 from 0xe1.
                    switch (type)
                    {
                        case 95/* 0x5f */: // Эфирный генератор Э31
                            GenState.type = 0xfffd;
                            GenState.Ulim = UlimGen31Ex[buf.words[6]];
                            GenState.Ilim = IlimGen31Ex[buf.words[7]];
                            // Masking with 0xbf clears bit 6, so 95 (0x5f) prints as 31 and
                            // becomes "3.1". Code 97 below likewise prints as 33.
                            GenState.version = (EfString + " - " + Convert.ToString(type & 0xbf).Insert(1, "."));
                            GenState.Ku = 1000;
                            GenState.Ki = 100000;
                            GenState.intg = true;
                            GenState.new_type = false;
                            break;
                        case 97/* 0x61 */: // Генератор Ч33 },e5
                            GenState.type = 1;
                            GenState.Ulim = UlimGen33[buf.words[6]];
                            GenState.Ilim = IlimGen33[buf.words[7]];
                            GenState.version = (EfString + " - " + Convert.ToString(type & 0xbf).Insert(1, "."));
                            GenState.Ku = 1000;
                            GenState.Ki = 100000;
                            GenState.intg = true;
                            GenState.new_type = false;
                            break;
                        case 225/* 0xe1 */:  // Генератор Ч33 },e8
                            GenState.type = 1;
                            GenState.Ulim = UlimGen33[buf.words[6]];
                            GenState.Ilim = IlimGen33[buf.words[7]];
                            // Masking with 0x3f keeps only the low six bits, so 225 (0xe1) also
                            // prints as 33.
                            GenState.version = (EfString + " - " + Convert.ToString(type & 0x3f).Insert(1, "."));
                            GenState.Ku = 1000;
                            GenState.Ki = 100000;
                            GenState.intg = true;
                            GenState.new_type = false;
                            break;
                        // Code 0x60 falls through with every unlisted code to the rejection below.
                        case 96/* 0x60 */: // Генератор повышенной точности Е
                        default:
                            GenState.exists = false;
                            return false;
                    }
                }
            }
            else
            {
                // Генератор штатной точности
                type = (UInt16)(buf.words[2] & ((1 << 8) - 1));
                // Standard units also use the low byte. Bit 6 is clear in this branch, so 31 and
                // 33 arrive without it.
                switch (type)
                {
                    case 31/* 0x1f */:  // Эфирный генератор Э31
                        // Bit 10 picks the extended Э31 tables, which add a 480 V range and raise
                        // the top current range from 50 A to 100 A.
                        if ((UInt16)(buf.words[2] & (1 << 10)) != 0)
                        {
                            GenState.type = 0xfffe;
                            GenState.Ulim = UlimGen31Ex[buf.words[6]];
                            GenState.Ilim = IlimGen31Ex[buf.words[7]];
                        }
                        else
                        {
                            GenState.type = 0xffff;
                            GenState.Ulim = UlimGen31[buf.words[6]];
                            GenState.Ilim = IlimGen31[buf.words[7]];
                        }
                        GenState.version = (EfString + " - " + Convert.ToString(type).Insert(1, "."));
                        // Bit 8 shifted right by 7 gives 2 when set, so only zero versus non-zero
                        // matters: a set bit 8 means new_type.
                        if (((buf.words[2] & (1 << 8)) >> 7) == 0) GenState.new_type = false; else GenState.new_type = true;
                        // New-type units get the finer scale 1000/100000 and older ones 100/1000.
                        // For 220 V with a divider of 1, that packs 220000 versus 22000.
                        if (GenState.new_type)
                        {
                            GenState.Ku = 1000;
                            GenState.Ki = 100000;
                        }
                        else
                        {
                            GenState.Ku = 100;
                            GenState.Ki = 1000;
                        }
                        GenState.intg = false;
                        break;
                    case 33/* 0x21 */: // Генератор Ч33
                        GenState.type = 0;
                        GenState.Ulim = UlimGen33[buf.words[6]];
                        GenState.Ilim = IlimGen33[buf.words[7]];
                        GenState.version = (EfString + " - " + Convert.ToString(type).Insert(1, "."));
                        if (((buf.words[2] & (1 << 8)) >> 7) == 0) GenState.new_type = false; else GenState.new_type = true;
                        if (GenState.new_type)
                        {
                            GenState.Ku = 1000;
                            GenState.Ki = 100000;
                        }
                        else
                        {
                            GenState.Ku = 100;
                            GenState.Ki = 1000;
                        }
                        GenState.intg = false;
                        break;
                    // Code 0x20 and every unlisted code mark the device absent and return false.
                    case 32/* 0x20 */:
                    default:
                        GenState.exists = false;
                        return false;
                }
            }
            // Reached only for a supported model: the raw current code is stored and the device is
            // marked present.
            GenState.IlimGen = buf.words[7];
            GenState.exists = true;
            // The integral-harmonic layout gets the larger reserved profile size.
            if (GenState.intg)
                GenState.NumBytesForLoadProfile = 2492;
            else
                GenState.NumBytesForLoadProfile = 1022;
            
            return true;
        }

        // Разбить число на старшее и младшее слово
        private static void IntToWords(uint num, ref UInt16 m, ref UInt16 l)
        {
            // The low 16 bits go to l and the upper 16 bits to m. For 220000 (0x35B60), m is 3 and
            // l is 23392 (0x5B60).
            l = (UInt16)num;
            num >>= 16;
            m = (UInt16)num;
        }

        // Создать профиль для генератора
        public static bool CreateProfileForGenerate(ref UInt16[] words, TProfile prof, double Ku, double Ki, bool intg, double VoltageDivider)
        {
            double data;
            int i;
            ushort temp;
            int k;
            // Both layouts write words 2..20 the same way and leave words 0 and 1 untouched. They
            // differ in how many harmonic slots follow and in the extra integral block of the intg
            // layout.
            if (!intg)
            {
                // Создание данных состояния
                if (prof.checks[0]) data = prof.forms[0].main_garm * VoltageDivider * Ku; else data = 0;
                IntToWords((uint)(data), ref words[2], ref words[3]);
                if (prof.checks[1]) data = prof.forms[1].main_garm * Ki; else data = 0;
                IntToWords((uint)(data), ref words[4], ref words[5]);
                if (prof.checks[2]) data = prof.forms[2].main_garm * VoltageDivider * Ku; else data = 0;
                IntToWords((uint)(data), ref words[6], ref words[7]);
                if (prof.checks[3]) data = prof.forms[3].main_garm * Ki; else data = 0;
                IntToWords((uint)(data), ref words[8], ref words[9]);
                if (prof.checks[4]) data = prof.forms[4].main_garm * VoltageDivider * Ku; else data = 0;
                IntToWords((uint)(data), ref words[10], ref words[11]);
                if (prof.checks[5]) data = prof.forms[5].main_garm * Ki; else data = 0;
                IntToWords((uint)(data), ref words[12], ref words[13]);
                words[14] = 0; //добавка для нестабильности частоты
                // Angles go out in hundredths of a degree as signed 16-bit values, and anything
                // above 180 is shifted down once by 360. For example, 240 becomes -120, then
                // -12000, which is stored as the unsigned word 53536.
                data = prof.UIan[0];
                if (data > 180) data -= 360;
                data *= 100;
                words[15] = (UInt16)((Int16)data);
                data = prof.Uan[0];
                if (data > 180) data -= 360;
                data *= 100;
                words[16] = (ushort)((Int16)data);
                // The sum is first reduced by whole turns, with k truncating toward zero. So 300 +
                // 100 = 400 becomes 40, while a negative sum stays negative.
                data = (prof.Uan[0] + prof.UIan[1]);
                k = (int)(data / 360);
                data = data - 360 * k;
                if (data > 180) data -= 360;
                data *= 100;
                words[17] = (UInt16)((Int16)data);
                // The C voltage angle is sent as 360 minus Uan[2]. With the default 120 this is
                // 240, which folds to -120, so words[18] gets -12000.
                data = 360 - prof.Uan[2];
                if (data > 180) data -= 360;
                data *= 100;
                words[18] = (ushort)((Int16)data);
                data = 360 - prof.Uan[2] + prof.UIan[2];
                k = (int)(data / 360);
                data = data - 360 * k;
                if (data > 180) data -= 360;
                data *= 100;
                words[19] = (UInt16)((Int16)data);
                // Frequency in hundredths of a hertz, so 50 Hz gives 5000.
                temp = (ushort)(prof.freq * 100);
                words[20] = temp;
                // Only harmonic slots 0..40 of the 51 are sent. Each form takes 82 words (41
                // amplitude and phase pairs) starting at 21 + 82 * form, so the last word written
                // is 512 and words needs at least 513 entries.
                for (i = 0; i < 41; i++)
                {
                    //первая форма 1 канал
                    data = prof.forms[0].proc_garm[i] * 100;
                    words[21 + 2 * i] = (ushort)((short)data);

                    data = prof.forms[0].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[21 + 2 * i + 1] = (ushort)((short)data);

                    // Вторая форм1 2 канал
                    data = prof.forms[1].proc_garm[i] * 100;
                    words[21 + 2 * 41 + 2 * i] = (ushort)((short)data);

                    data = prof.forms[1].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[21 + 2 * 41 + 2 * i + 1] = (ushort)((short)data);

                    //третья форма 1 канал
                    data = prof.forms[2].proc_garm[i] * 100;
                    words[21 + 2 * 41 * 2 + 2 * i] = (ushort)((short)data);

                    data = prof.forms[2].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[21 + 2 * 41 * 2 + 2 * i + 1] = (ushort)((short)data);

                    // четвертая форма 2 канал
                    data = prof.forms[3].proc_garm[i] * 100;
                    words[21 + 2 * 41 * 3 + 2 * i] = (ushort)((short)data);

                    data = prof.forms[3].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[21 + 2 * 41 * 3 + 2 * i + 1] = (ushort)((short)data);

                    //пятая форма 1 канал
                    data = prof.forms[4].proc_garm[i] * 100;
                    words[21 + 2 * 41 * 4 + 2 * i] = (ushort)((short)data);

                    data = prof.forms[4].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[21 + 2 * 41 * 4 + 2 * i + 1] = (ushort)((short)data);

                    // шестая форма 2 канал
                    data = prof.forms[5].proc_garm[i] * 100;
                    words[21 + 2 * 41 * 5 + 2 * i] = (ushort)((short)data);

                    data = prof.forms[5].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[21 + 2 * 41 * 5 + 2 * i + 1] = (ushort)((short)data);
                }
            }
            else
            {
                //создаем профиль с интегральными гармониками
                int first = 0; //словостартового адреса для форм
                int pos = 0;   //позиция последнего записанного слова
                // The harmonic count comes from the array length, which is 51 with the
                // constructor's arrays, so each form block here is 102 words.
                int forms_len = prof.forms[0].proc_garm.GetLength(0);
                // Создание данных состояния
                if (prof.checks[0]) data = prof.forms[0].main_garm * VoltageDivider * Ku; else data = 0;
                IntToWords((uint)(data), ref words[2], ref words[3]);
                if (prof.checks[1]) data = prof.forms[1].main_garm * Ki; else data = 0;
                IntToWords((uint)(data), ref words[4], ref words[5]);
                if (prof.checks[2]) data = prof.forms[2].main_garm * VoltageDivider * Ku; else data = 0;
                IntToWords((uint)(data), ref words[6], ref words[7]);
                if (prof.checks[3]) data = prof.forms[3].main_garm * Ki; else data = 0;
                IntToWords((uint)(data), ref words[8], ref words[9]);
                if (prof.checks[4]) data = prof.forms[4].main_garm * VoltageDivider * Ku; else data = 0;
                IntToWords((uint)(data), ref words[10], ref words[11]);
                if (prof.checks[5]) data = prof.forms[5].main_garm * Ki; else data = 0;
                IntToWords((uint)(data), ref words[12], ref words[13]);
                words[14] = 0; //добавка для нестабильности частоты
                data = prof.UIan[0];
                if (data > 180) data -= 360;
                data *= 100;
                words[15] = (UInt16)((Int16)data);
                data = prof.Uan[0];
                if (data > 180) data -= 360;
                data *= 100;
                words[16] = (ushort)((Int16)data);
                data = (prof.Uan[0] + prof.UIan[1]);
                k = (int)(data/360);
                data = data - 360 * k;
                if (data > 180) data -= 360;
                data *= 100;
                words[17] = (UInt16)((Int16)data);
                data = 360 - prof.Uan[2];
                if (data > 180) data -= 360;
                data *= 100;
                words[18] = (ushort)((Int16)data);
                data = 360 - prof.Uan[2] + prof.UIan[2];
                k = (int)(data / 360);
                data = data - 360 * k;
                if (data > 180) data -= 360;
                data *= 100;
                words[19] = (UInt16)((Int16)data);
                temp = (ushort)(prof.freq * 100);
                words[20] = temp;

                //формы
                first = 21;
                // Forms start at word 21 as in the other layout, but with all 51 slots. Form f
                // fills words 21 + 102 * f through 122 + 102 * f, so the last form ends at word
                // 632.
                for (i = 0; i < forms_len; i++)
                {
                    data = prof.forms[0].proc_garm[i] * 100;
                    words[first + 2 * i] = (ushort)((short)data);
                    data = prof.forms[0].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[first + 2 * i + 1] = (ushort)((short)data);

                    //вторая форма
                    data = prof.forms[1].proc_garm[i] * 100;
                    words[first + forms_len * 2 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[1].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[first + forms_len * 2 + 2 * i + 1] = (ushort)((short)data);

                    //третья форма
                    data = prof.forms[2].proc_garm[i] * 100;
                    words[first + forms_len * 2 * 2 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[2].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[first + forms_len * 2 * 2 + 2 * i + 1] = (ushort)((short)data);

                    //чевертая форма
                    data = prof.forms[3].proc_garm[i] * 100;
                    words[first + forms_len * 2 * 3 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[3].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[first + forms_len * 2 * 3 + 2 * i + 1] = (ushort)((short)data);

                    //пятая форма
                    data = prof.forms[4].proc_garm[i] * 100;
                    words[first + forms_len * 2 * 4 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[4].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[first + forms_len * 2 * 4 + 2 * i + 1] = (ushort)((short)data);


                    //шестая форма
                    data = prof.forms[5].proc_garm[i] * 100;
                    words[first + forms_len * 2 * 5 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[5].phase[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[first + forms_len * 2 * 5 + 2 * i + 1] = (ushort)((short)data);
                    // pos counts from word 2, so the absolute index is pos + 2. After the last
                    // pass (i = 50) pos is 630, which points at word 632.
                    pos = 19 + forms_len * 2 * 5 + 2 * i + 1;
                }
                // Three zero words, 633 to 635, separate the form blocks from the integral block.
                // pos then becomes 634, so the integral block starts at word 636.
                pos++;
                words[2 + pos] = 0;
                words[2 + pos + 1] = 0;
                words[2 + pos + 2] = 0;
                pos += 3;

                //интегральные гармоники
                forms_len = prof.forms[0].proc_intgarm.GetLength(0);
                // Integral harmonics use the same 102-word-per-form layout from word 636. The last
                // word written is 1247, so words must hold at least 1248 entries.
                for (i = 0; i < forms_len; i++)
                {
                    data = prof.forms[0].proc_intgarm[i] * 100;
                    words[2 + pos + 2 * i] = (ushort)((short)data);
                    data = prof.forms[0].phase_intgarm[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[2 + pos + 2 * i + 1] = (ushort)((short)data);

                    data = prof.forms[1].proc_intgarm[i] * 100;
                    words[2 + pos + forms_len * 2 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[1].phase_intgarm[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[2 + pos + forms_len * 2 + 2 * i + 1] = (ushort)((short)data);

                    data = prof.forms[2].proc_intgarm[i] * 100;
                    words[2 + pos + forms_len * 2 * 2 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[2].phase_intgarm[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[2 + pos + forms_len * 2 * 2 + 2 * i + 1] = (ushort)((short)data);

                    data = prof.forms[3].proc_intgarm[i] * 100;
                    words[2 + pos + forms_len * 2 * 3 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[3].phase_intgarm[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[2 + pos + forms_len * 2 * 3 + 2 * i + 1] = (ushort)((short)data);

                    data = prof.forms[4].proc_intgarm[i] * 100;
                    words[2 + pos + forms_len * 2 * 4 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[4].phase_intgarm[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[2 + pos + forms_len * 2 * 4 + 2 * i + 1] = (ushort)((short)data);

                    data = prof.forms[5].proc_intgarm[i] * 100;
                    words[2 + pos + forms_len * 2 * 5 + 2 * i] = (ushort)((short)data);
                    data = prof.forms[5].phase_intgarm[i];
                    if (data > 180) data -= 360;
                    data *= 100;
                    words[2 + pos + forms_len * 2 * 5 + 2 * i + 1] = (ushort)((short)data);
                }
            }
            // No path returns false; a words array that is too short throws
            // IndexOutOfRangeException instead.
            return true;
        }


    }
    #endregion

    #region EM

    /// <summary>
    /// Состояние ИВТМ
    /// </summary>
    public class _IvtmInfo : System.ICloneable
    {
        public bool exists;                // Состояние - ИВТМ найден или нет
        public string type;               // Тип
        public float temperature;         // Температура
        public float vlazhnost;           // Влажность
        public int davlenie;              // Давление
        public bool is_enabled;          // Состояние - ИВТМ включен или нет
        public object Clone()
        {
                // A field-by-field copy; every field is a value type or a string.
                _IvtmInfo IvtmClone = new _IvtmInfo();
                IvtmClone.exists = this.exists;
                IvtmClone.type = this.type;
                IvtmClone.temperature = this.temperature;
                IvtmClone.vlazhnost = this.vlazhnost;
                IvtmClone.davlenie = this.davlenie;
                IvtmClone.is_enabled = this.is_enabled;
                return IvtmClone;
        }
    }

    /// <summary>
    /// Буфер для хранения принимаемых и отправляемых данных
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct DeviceBufer
    {
        /// <summary>
        /// Both fields sit at offset 0 and so share one reference slot, which means whichever array
        /// is assigned last is the object both names refer to.
        /// </summary>
        [FieldOffset(0)]
        public byte[] bytes;
        [FieldOffset(0)]
        public UInt16[] words;
        /// <summary>
        /// buf_size is the word count; the shared storage holds twice as many bytes.
        /// </summary>
        public DeviceBufer(int buf_size)
        {
            words = new UInt16[buf_size];
            // bytes is assigned after words, so the byte array of buf_size * 2 elements is what
            // remains in the shared slot.
            bytes = new byte[buf_size * 2];
        }
    }

    /// <summary>
    /// Структура, хранящая параметры счетчика
    /// </summary>
    [Serializable]
    public class _EmInfo : System.ICloneable
    {
        public bool exist;
        public byte c_type;
        public string type;
        public UInt16 num;
        public string version;
        public UInt16 num_ver;
        /// <summary>
        /// code_limits, values, limits and lim_flags share one 11-entry index and are copied
        /// together by Clone, while valuesU has 10 entries.
        /// </summary>
        public UInt16[] code_limits = new UInt16[11];
        public double[] values = new double[11];
        public double[] valuesU = new double[10];
        public string[] limits = new string[11];
        public int num_limits;
        public int num_limitsU;
        public UInt16[] lim_flags = new UInt16[11];
        public bool new_power_format = false;
        //Калибровочные коэффициенты
        public double[,] UcalA = new double[2,4];
        public double[,] UcalB = new double[2,4];
        public double[,] UcalC = new double[2,4];
        public double[,] IcalA = new double[2,11];
        public double[,] IcalB = new double[2,11];
        public double[,] IcalC = new double[2,11];
        /// <summary>
        /// The angle tables are 4 by 11, and Clone copies them with the 11-entry index in its outer
        /// loop.
        /// </summary>
        public UInt16[,] UphA = new UInt16[4, 11]; // калибровочные углы
        public UInt16[,] UphB = new UInt16[4, 11];
        public UInt16[,] UphC = new UInt16[4, 11];
        public UInt16[,] IphA = new UInt16[4, 11];
        public UInt16[,] IphB = new UInt16[4, 11];
        public UInt16[,] IphC = new UInt16[4, 11];
        public UInt16[] ph_c = new UInt16[11];
        public object Clone()
        {
            // A new instance brings fresh arrays of the declared sizes, which the loops below fill
            // element by element. Their bounds are hard-coded and must follow any change to those
            // sizes.
            _EmInfo EmClone = new _EmInfo();
            EmClone.exist = this.exist;
            EmClone.c_type = this.c_type;
            EmClone.type = this.type;
            EmClone.num = this.num;
            EmClone.version = this.version;
            EmClone.num_ver = this.num_ver;
            EmClone.num_limits = this.num_limits;
            EmClone.num_limitsU = this.num_limitsU;
            EmClone.new_power_format = this.new_power_format;
            for (int i = 0; i < 11; i++)
            {
                EmClone.code_limits[i] = this.code_limits[i];
                EmClone.values[i] = this.values[i];
                EmClone.limits[i] = this.limits[i];
                EmClone.lim_flags[i] = this.lim_flags[i];
            }
            for (int i = 0; i < 10; i++)
            {
                EmClone.valuesU[i] = this.valuesU[i];
            }
                
            //калибровочные параметры
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    EmClone.UcalA[i,j] = this.UcalA[i,j];
                    EmClone.UcalB[i,j] = this.UcalB[i,j];
                    EmClone.UcalC[i,j] = this.UcalC[i,j];
                    EmClone.IcalA[i,j] = this.IcalA[i,j];
                    EmClone.IcalB[i,j] = this.IcalB[i,j];
                    EmClone.IcalC[i,j] = this.IcalC[i,j];
                }
                for (int j = 4; j < 11; j++)
                {
                    EmClone.IcalA[i,j] = this.IcalA[i,j];
                    EmClone.IcalB[i,j] = this.IcalB[i,j];
                    EmClone.IcalC[i,j] = this.IcalC[i,j];
                }
            }
            // The outer index runs over the 11 columns and the inner one over the 4 rows, with
            // ph_c copied alongside.
            for (int i = 0; i < 11; i++)
            {
                for (int j=0; j<4;j++)
                {
                    EmClone.UphA[j,i] = this.UphA[j,i];
                    EmClone.UphB[j,i] = this.UphB[j, i];
                    EmClone.UphC[j, i] = this.UphC[j, i];
                    EmClone.IphA[j, i] = this.IphA[j, i];
                    EmClone.IphB[j, i] = this.IphB[j, i];
                    EmClone.IphC[j, i] = this.IphC[j, i];
                }
                EmClone.ph_c[i] = this.ph_c[i];
            }

            return EmClone;
        }
    }
    #endregion
}
