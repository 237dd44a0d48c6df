/*
 * Serializable data records for the program's settings and calibration protocols. __IO_CONFIG
 * holds port names, baud rates, the meteo device address and enable flag, and the language,
 * mirroring the port fields of ServerData. __IO_RESULTS holds one protocol: method parameters,
 * meter identity, reference and meteo conditions, and the result, profile and nominal-block lists.
 * IO_Metod_Data holds a method's settings and the same two lists. The types only carry data and
 * have no logic of their own.
 */
using System;
using System.Collections.Generic;
using DataCnv;

namespace MivaDex
{
    [Serializable]
    public class __IO_CONFIG
    {
        public string et_port;
        public string gen_port;
        public string meteo_port;
        public int et_rate;
        public int gen_rate;
        public int meteo_rate;
        public ushort meteo_net_address;
        /// <summary>
        /// This is a byte, while the matching ServerData.IsMeteoDeviceEnabled is a bool, so copying
        /// between them needs a conversion.
        /// </summary>
        public byte is_meteo_device_enabled;
        public int Lang;//язык
    }



    //структура протокола о поверке
    [Serializable]
    public class __IO_RESULTS
    {
        public byte Version;
        public string MetodName;
        public int MetodType; //тип поверки
        public int Schem;
        public double Class;
        public string DeviceName; //модель ПУ
        public string Number;
        public string Year;
        public int PowerType; //тип измерений
        public int PreobType; //тип преобразователя
        public int PreobOutput; //выход ПТ в [ 0 ... +5 ] В
        public double Min; //lim1
        public double Max; //lim2
        public double PerMin; //% от lim
        public double PerMax;
        public int ErrorType;
        public string StrPreobOutput;
        public DateTime CalibrationDate;//доп дата
        public string EtDevice;

        public string EtVersion;
        public int EtNumber;
        public string MeteoDevice;

        public float Temperature;
        public float Vlazhnost;
        public int Davlenie;
        /// <summary>
        /// The three lists start empty when the record is constructed, so a fresh record can be
        /// appended to without a null check.
        /// </summary>
        public List<TProfile> prof_list = new List<TProfile>();

        public List<__meter_res> results = new List<__meter_res>();
        public List<__NominalData> NominalBlock = new List<__NominalData>();

    }

    [Serializable]
    public class IO_Metod_Data
    {
        public byte version;
        public string MetodName;
        public bool Podstr;
        public bool Pchek;
        public bool Uchek;
        public bool Ichek;
        public bool Achek;
        public int NumUsred;
        public int NumPause;
        public int MetodType;
        public int Schem;
        public double Class;
        public int PowerType;
        public int PreobType;
        public int PreobOutput;
        public double Min;
        public double Max;
        public double PerMin;
        public double PerMax;
        public int ErrorType;
        public int VotageDivider;

        public List<__NominalData> NominalBlock = new List<__NominalData>();
        public List<TProfile> prof_list = new List<TProfile>();

    }
   

}
