/*
 * Shared data types for a meter calibration workflow, including per-point records such as
 * __NominalData and __meter_res, the per-device record __ptnc_data, the METER_POV step enum and
 * several small code tables. ServerData keeps the current method parameters, the device list and
 * the default port settings. UppuData owns the exchange objects for the reference meter,
 * generator, device and meteo instrument, together with their result codes. UppuData.UsredZam
 * turns the buffered reference samples in et_zam into one averaged measurement and handles phase
 * angles that straddle ±180 degrees.
 */
using System;
using System.Collections.Generic;
using DataCnv;
using System.IO.Ports;
using DeviceExchange;
namespace MivaDex
{
    /// <summary>
    /// Plain holder of three ushort limit values; no range checks are applied.
    /// </summary>
    public class __Limits
    {
        public ushort u;
        public ushort i;
        public ushort i_type;

    }

    public class __ZamData
    {
        public int num;
        public ushort power;
        public __ZamData() {}

    }

    public class __MeterPovData
    {
        public uint et_num;
        public uint pov_num;
        public __MeterPovData() { }
    }

    /// <summary>
    /// Meteo readings; the float, float and int field types match Temperature, Vlazhnost and
    /// Davlenie in __IO_RESULTS.
    /// </summary>
    public class __MeteoData
    {
        public string device;
        public float temperature;
        public float vlazhnost;
        public int davlenie;

        public __MeteoData() {}
    }

    /// <summary>
    /// Nine double values, all zero after the empty constructor.
    /// </summary>
    public class __ProfInfo
    {
        public double UaMax;
        public double UbMax;
        public double UcMax;
        public double IaMax;
        public double IbMax;
        public double IcMax;
        public double Uab;
        public double Ubc;
        public double Uca;
        public __ProfInfo()
        {
        }
    }
    [Serializable]
    public class __NominalData
    {
        public int PowerType;//тип измерений (1,2,3,4)
        public int number;
        public bool del;
        public int Number;
        public byte Type;

        public double Unom = 220;
        /// <summary>
        /// This is computed from the literal 220, not from Unom, so changing Unom later leaves it
        /// unchanged. The cast truncates to two decimals: 220*√3 = 381.0512…, ×100 = 38105.12, cast
        /// to 38105, /100 = 381.05.
        /// </summary>
        public double ULinnom = (int)(220 * Math.Sqrt(3) * 100) / 100d;

        public double Inom = 1;
        public double Fnom = 50;
        public double Const = 5000;

        public string Device="";
        public string Version="";

    }

    [Serializable]
    public class __meter_res
    {
        public UInt32 NumImp; //импульсы  
        public UInt32 NumImpEt;//импульсы эталона
        public double prc; //процент изменения тока нагрузки
        public double PostValue;  //учитывая константу преобразования
        public double EtValue; //измерения измерителя
        public double Uet; //напряжение на этталоне
        public double Iet; //ток на этталоне
        public double RealValue; //реальное измерение рассчетами
        public byte state = 0; //1 - выполнен ,2-невыполнен 
        /// <summary>
        /// For a new record, error and max_error both start at 100 and Kpet starts at 1.
        /// </summary>
        public double error = 100; //погрешность
        public double max_error = 100;
        public double Kpet = 1; //К коэфициент приведения
        public char LC='L';
        /// <summary>
        /// Each new result is created with its own __zamer instance.
        /// </summary>
        public __zamer zam = new __zamer();
    }
    /// <summary>
    /// Record for one device in ServerData.ptnc_list, holding its identity, network endpoint
    /// defaults, its own results list and run flags such as restart and pause.
    /// </summary>
    public class __ptnc_data
    {

        public ushort number = 0; //номер ПУ
        public string name = ""; //моедль ПУ
        public string version = "0.0"; //версия ПУ
        public string ip = "10.2.0.0";
        public int port = 11000;

        public List<__meter_res> results = new List<__meter_res>();
        public int enabled = 0;
        public int state = 0;
        public double value = 0;
        public uint num_imp = 0;
        public bool restart = false;
        public bool pause = false;

    }

    /// <summary>
    /// Steps are numbered explicitly from 0 to 20, so each name keeps a fixed integer value
    /// wherever the number is stored or compared.
    /// </summary>
    public enum METER_POV
    {
        NONE = 0,
        INIT_DEV = 1,
        READ_METEO_DATA = 2,
        SET_LIM = 3,
        GENERATE = 4,
        PAUSE_UI = 5,
        USRED_UI = 6,
        GENERATE_UI = 7,
        PAUSE_P = 8,
        USRED_P = 9,
        GENERATE_P = 10,
        PAUSE = 11,
        START_METER_ETALON = 12,
        METER_POVERKA = 13,
        GEN_OFF = 14,
        STOP_POV = 15,
        START_PREOB_PTNC = 16,
        PREOB_POVERKA = 17,
        START_CALC_TIME = 18,
        WAIT_TIME = 19,
        STOP_WAIT_TIME=20
    }


    /// <summary>
    /// Central state of the current calibration run: method parameters, the current step in State,
    /// the device and profile lists, averaging buffers and port settings.
    /// </summary>
    public class ServerData
    {
        //const
        public const ushort TRANSCODE = 0;
        /// <summary>
        /// This is an instance field rather than a const, so it can differ per ServerData object;
        /// it defaults to 16.
        /// </summary>
        public int MAX_NUM_DEVICE = 16;
        public METER_POV State=METER_POV.NONE;

        public int MetodType;
        public int Schem;
        public double Class;

        public int PowerType; //тип измерений
        public int PreobType; //тип преобразователя
        public int PreobOutput; //выход ПТ в [ 0 ... +5 ] В
        public string StrPreobOutput;
        public double Min; //lim1
        public double Max; //lim2
        public double PerMin; //% от lim
        public double PerMax;
        public int ErrorType;

        public DateTime CalibrationDate;//доп дата

        public List<__ptnc_data> ptnc_list = new List<__ptnc_data>();

        public int EtNumber;

        public List<TProfile> prof_list = new List<TProfile>();

        public List<__NominalData> NominalBlock = new List<__NominalData>();

        public __zamer tmp_zam = new __zamer();
        public bool need_recalc = true;

        public DateTime StartIntervalTime;
        public bool FixTime=false;

        public ushort Ulim;
        public ushort Ilim;
        public ushort Unlim;
        public ushort Inlim;
        public ushort InlimType;

        public List<__zamer> et_zam = new List<__zamer>();
        /// <summary>
        /// Field initializers run before this body, including those declared after the constructor
        /// such as MetodName and the port defaults. Values set here therefore win, and State ends
        /// up assigned NONE twice.
        /// </summary>
        public ServerData()
        {
            MetodType = 0;
            Schem = 0;
            Class = 0.5;
            PowerType = 0;
            State = METER_POV.NONE;
            PreobType = 0;
            PreobOutput = 0;
            // Equals ListLimits[0], matching the default PreobOutput of 0 and the Min of 0 and Max
            // of 5 set here.
            StrPreobOutput = "[ 0 ... +5 ] В";
            Min = 0;
            Max = 5;
            PerMin = 0;
            PerMax = 100;
            ErrorType = 0;
            StartIntervalTime = new DateTime();
        }

        public string MetodName = "";
        public string Etalon = "";
        public string EtVersion = "";

        public TProfile copy_prof = new TProfile();
        public _EmInfo EtDevice = new _EmInfo();
        public _GenState GenInfo = new _GenState();

        public _IvtmInfo IvtmInfo = new _IvtmInfo();

        public int EtRate = 19200;
        public int GenRate = 19200;
        public int MeteoRate = 9600;
        public ushort MeteoNetAddress = 1;


        /// <summary>
        /// Default ports and rates; __IO_CONFIG has a matching field for each.
        /// </summary>
        public string EtPort = "COM5";
        public string GenPort = "COM4";
        public string MeteoPort = "COM3";

        public bool IsMeteoDeviceEnabled;

        /// <summary>
        /// Eight output ranges, indexed 0 to 7 as marked; the four volt ranges come first, then the
        /// four milliamp ranges.
        /// </summary>
        public static readonly string[] ListLimits = new string[]   {   "[ 0 ... +5 ] В",  //0
                                                                        "[ 0 ... +10 ] В", //1
                                                                        "[ -5 ... +5 ] В", //2
                                                                        "[ -10 ... +10 ] В",//3
                                                                        "[ 0 ... +20 ] мА", //4
                                                                        "[ +4 ... +20 ] мА",//5
                                                                        "[ 0 ... +5 ] мА",  //6
                                                                        "[ -5 ... +5 ] мА"}; //7

    }

    /// <summary>
    /// Runtime exchange state: one exchange object per instrument, their last result codes, the
    /// limits and the reference sample buffer et_zam.
    /// </summary>
    public class UppuData
    {
        public ushort ptnc_number = 0;
        public bool stop_etalon = false;
        /// <summary>
        /// Result codes start at 0xFF, the value of DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR,
        /// so before any exchange stores a code each one reads as an error rather than SUCCES (0).
        /// </summary>
        public byte et_res = 0xFF;
        public byte gen_res = 0xFF;
        public byte ptnc_res = 0xFF;
        public byte meteo_res = 0xFF;
        public bool stop_request = false;

        public EmExch et_em = new EmExch();
        public GenExch gen = new GenExch();
        public PtnchExch ptnch = new PtnchExch();
        public Ivtm7mExch meteo_dev = new Ivtm7mExch();

        /// <summary>
        /// -1 is not a valid list index, unlike the first position 0.
        /// </summary>
        public int ptnc_index = -1;

        public string ptnc_version = "0.0";

        public UInt16 Ulim;
        public UInt16 Ilim;
        public UInt16 IlimType;

        public _EmInfo EtDevice = new _EmInfo();
        public _GenState GenInfo = new _GenState();
        public _IvtmInfo IvtmInfo = new _IvtmInfo();

        public __zamer zam = new __zamer();
        public List<__zamer> et_zam = new List<__zamer>();

        public TProfile GenProf = new TProfile();

        /// <summary>
        /// Every instance sets wr and rd on the reference meter and generator exchange objects
        /// here, with a larger rd for the generator (7500 versus 4000).
        /// </summary>
        public UppuData()
        {
            et_em.wr = 1000;
            et_em.rd = 4000;
            gen.wr = (ushort)1000;
            gen.rd = (ushort)7500;
        }

        /// <summary>
        /// The parameter zam shadows the field zam, so the result goes to the caller's variable,
        /// which is replaced by a new object cloned from the first sample. Fields not summed below
        /// are left as Clone returned them from that sample.
        /// </summary>
        public void UsredZam(ref __zamer zam)
        {
            //усредняем эталон

            int i;
            // Per-phase flags for A, B and C: 1 means plain averaging, and 2 means the first
            // sample lay at or beyond ±90 degrees, so later negative angles are shifted by 360.
            byte[] neg = new byte[3] { 1, 1, 1 };

            // With no samples the caller's zam is left untouched, which also keeps the divisions
            // below from dividing by zero.
            if (et_zam.Count == 0) return;
            zam = (__zamer)et_zam[0].Clone();
            //получаем первое измерение
            if ((Math.Abs(et_zam[0].uiA) >= 90))
            {
                // A first angle near ±180 is moved into 0..360 (for example -170 becomes 190), so
                // later samples on either side of the wrap average correctly.
                if (et_zam[0].uiA < 0)
                    zam.uiA = 360 + et_zam[0].uiA;
                else
                    zam.uiA = et_zam[0].uiA;
                neg[0] = 2;

            }
            else
                zam.uiA = et_zam[0].uiA;

            if ((Math.Abs(et_zam[0].uiB) >= 90))
            {
                if (et_zam[0].uiB < 0)
                    zam.uiB = 360 + et_zam[0].uiB;
                else
                    zam.uiB = et_zam[0].uiB;

                neg[1] = 2;
            }
            else
                zam.uiB = et_zam[0].uiB;

            if ((Math.Abs(et_zam[0].uiC) >= 90))
            {
                if (et_zam[0].uiC < 0)
                    zam.uiC = 360 + et_zam[0].uiC;
                else
                    zam.uiC = et_zam[0].uiC;
                neg[2] = 2;
            }
            else
                zam.uiC = et_zam[0].uiC;


            // Starts at 1 because the first sample is already in zam through the clone.
            for (i = 1; i < et_zam.Count; i++)
            {
                zam.Ua += et_zam[i].Ua;
                zam.Ub += et_zam[i].Ub;
                zam.Uc += et_zam[i].Uc;
                zam.Ia += et_zam[i].Ia;
                zam.Ib += et_zam[i].Ib;
                zam.Ic += et_zam[i].Ic;
                zam.PaktA += et_zam[i].PaktA;
                zam.PaktB += et_zam[i].PaktB;
                zam.PaktC += et_zam[i].PaktC;
                zam.PaktS += et_zam[i].PaktS;
                zam.SpolnA += et_zam[i].SpolnA;
                zam.SpolnB += et_zam[i].SpolnB;
                zam.SpolnC += et_zam[i].SpolnC;
                zam.SpolnS += et_zam[i].SpolnS;
                zam.QreaktGeomA += et_zam[i].QreaktGeomA;
                zam.QreaktGeomB += et_zam[i].QreaktGeomB;
                zam.QreaktGeomC += et_zam[i].QreaktGeomC;
                zam.QreaktGeomS += et_zam[i].QreaktGeomS;
                zam.QreaktPerA += et_zam[i].QreaktPerA;
                zam.QreaktPerB += et_zam[i].QreaktPerB;
                zam.QreaktPerC += et_zam[i].QreaktPerC;
                zam.QreaktPerS += et_zam[i].QreaktPerS;
                zam.QreaktSdvA += et_zam[i].QreaktSdvA;
                zam.QreaktSdvB += et_zam[i].QreaktSdvB;
                zam.QreaktSdvC += et_zam[i].QreaktSdvC;
                zam.QreaktSdvS += et_zam[i].QreaktSdvS;

                // Worked case: samples 179 and -179 give zam.uiA = 179, then 179 + 360 - 179 =
                // 360, averaged to 180; without the shift the sum and the average would both be 0.
                // The result can therefore exceed 180.
                if ((neg[0] == 2) && (et_zam[i].uiA < 0))
                    zam.uiA = zam.uiA + 360 + et_zam[i].uiA;
                else
                    zam.uiA = zam.uiA + et_zam[i].uiA;

                if ((neg[1] == 2) && (et_zam[i].uiB < 0))
                    zam.uiB = zam.uiB + 360 + et_zam[i].uiB;
                else
                    zam.uiB = zam.uiB + et_zam[i].uiB;

                if ((neg[2] == 2) && (et_zam[i].uiC < 0))
                    zam.uiC = zam.uiC + 360 + et_zam[i].uiC;
                else
                    zam.uiC = zam.uiC + et_zam[i].uiC;


            }

            // Each summed quantity is divided by the sample count, giving an arithmetic mean;
            // Count is at least 1 here.
            zam.Ua = zam.Ua / et_zam.Count;
            zam.Ub = zam.Ub / et_zam.Count;
            zam.Uc = zam.Uc / et_zam.Count;
            zam.Ia = zam.Ia / et_zam.Count;
            zam.Ib = zam.Ib / et_zam.Count;
            zam.Ic = zam.Ic / et_zam.Count;
            zam.PaktA = zam.PaktA / et_zam.Count;
            zam.PaktB = zam.PaktB / et_zam.Count;
            zam.PaktC = zam.PaktC / et_zam.Count;
            zam.PaktS = zam.PaktS / et_zam.Count;
            zam.SpolnA = zam.SpolnA / et_zam.Count;
            zam.SpolnB = zam.SpolnB / et_zam.Count;
            zam.SpolnC = zam.SpolnC / et_zam.Count;
            zam.SpolnS = zam.SpolnS / et_zam.Count;
            zam.QreaktGeomA = zam.QreaktGeomA / et_zam.Count;
            zam.QreaktGeomB = zam.QreaktGeomB / et_zam.Count;
            zam.QreaktGeomC = zam.QreaktGeomC / et_zam.Count;
            zam.QreaktGeomS = zam.QreaktGeomS / et_zam.Count;
            zam.QreaktPerA = zam.QreaktPerA / et_zam.Count;
            zam.QreaktPerB = zam.QreaktPerB / et_zam.Count;
            zam.QreaktPerC = zam.QreaktPerC / et_zam.Count;
            zam.QreaktPerS = zam.QreaktPerS / et_zam.Count;
            zam.QreaktSdvA = zam.QreaktSdvA / et_zam.Count;
            zam.QreaktSdvB = zam.QreaktSdvB / et_zam.Count;
            zam.QreaktSdvC = zam.QreaktSdvC / et_zam.Count;
            zam.QreaktSdvS = zam.QreaktSdvS / et_zam.Count;
            zam.uiA = zam.uiA / et_zam.Count;
            zam.uiB = zam.uiB / et_zam.Count;
            zam.uiC = zam.uiC / et_zam.Count;
        }
    };

    internal enum PHASING
    {
        /// <summary>
        /// Numbered from 1, so 0 matches no phasing.
        /// </summary>
        PH_34=1,
        PH_33=2,
        PH_12=3
    }

    /// <summary>
    /// Only Active is numbered and the rest follow on, so Apparent = 2, RGeom = 3, RSdv = 4, RPerek
    /// = 5, Current = 6, Freq = 7, U = 8 and Reactive = 9.
    /// </summary>
    internal enum POWER_TYPE
    {
        Active = 1,
        Apparent,
        RGeom,
        RSdv,
        RPerek,
        Current,
        Freq,
        U,
        Reactive
    }

    internal enum REPORT_TYPE
    {
        /// <summary>
        /// Values 0, 1 and 2, the same numbering as TypeBlock.
        /// </summary>
        METROLOG = 0,
        SAMOHOD,
        CHUVSTV
    }

    // Коды результата обмена с прибором (там, где не написаны числами 0 и 0xFF).
    internal static class DEVICE_EXCHANGE_RESULT_CODES
    {
        /// <summary>
        /// SUCCES is 0 and EXECUTION_ERROR is 0xFF, which is the initial value of each result code
        /// in UppuData.
        /// </summary>
        public const byte SUCCES = 0, EXECUTION_ERROR = 0xFF;
    }

    // Методика: 0 - счетчик (SD.MetodType).
    internal static class METHOD_TYPE
    {
        public const int IZER = 0;
    }

    // Состояние результата (__meter_res.state) и прибора: 0 - нет, 1 - выполнен, 2 - идет проход.
    internal enum PROFSTATE
    {
        OFF = 0,
        ON,
        WORK
    }

    internal static class ControllerState
    {
        public const int Idle = 0;
    }

    // Тип номинального блока (__NominalData.Type): 0 - погрешность, 1 - самоход, 2 - чувствительность.
    internal static class Block
    {
        internal enum nominal_block_types { Current = 0, Tension, Power }
    }

    internal enum TypeBlock
    {
        Error = 0,
        Samohod,
        Chuvstv
    }

    internal static class State
    {
        public const byte FINISHED = 1;
    }


    /// <summary>
    /// Russian is 0 and English is 1; __IO_CONFIG.Lang is a plain int.
    /// </summary>
    public enum _Lang
    {
        Russian = 0,
        English
    }

    
}
