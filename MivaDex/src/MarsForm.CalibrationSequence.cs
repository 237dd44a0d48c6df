/*
 * Runs one step of an automatic meter test as a state machine keyed on SD.State: each call does
 * the work for the current state, mostly by updating StateLabel and starting a worker thread
 * (EmThread, GenThread, PtncThread or MeteoThread) that talks to the devices, and it never changes
 * SD.State itself. SET_LIM derives the voltage and current ranges, the etalon constant ConstEt and
 * the impulse counts and test time for the profile at f_prof+c_prof, and later states read those
 * values back from the same SD.prof_list entry. GENERATE clones that profile into SD.copy_prof and
 * ED.GenProf. GENERATE_UI and GENERATE_P then retune ED.GenProf against the measurement in
 * SD.tmp_zam while SD.need_recalc is set. STOP_POV records the etalon details and re-enables the
 * form's controls.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using DataCnv;
using DeviceExchange;

namespace MivaDex
{
	/// <summary>
	/// Форма по умолчанию
	/// </summary>
	public partial class MarsForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Handles the step for the current SD.State and returns; any long work is left to the
        /// thread it starts. It sets Label, ListView, ProgressBar and button properties directly,
        /// so it has to run on the thread that owns the form's controls.
        /// </summary>
        public void OnAutomatMeterCalibr()
        {
            // While stop_pov is set, every state except STOP_WAIT_TIME is skipped, so after a stop
            // request only the query for the results of a timed run can still go ahead.
            if (stop_pov && SD.State!=METER_POV.STOP_WAIT_TIME)
                return;


            // zamer_data carries a measurement count (num) and a power value to the
            // RequestShortZamer and RequestShortZamerDop workers; meter_pov_data carries an etalon
            // count (et_num) and a meter count (pov_num) to the Ptnc workers.
            __ZamData zamer_data=new __ZamData();
            __MeterPovData meter_pov_data=new __MeterPovData();

            // j is the index of every range search, so after each search it holds the chosen range
            // index, which is then cast into SD.Unlim or SD.Inlim.
            int i,j=0;
            // main_garm ends up as the largest enabled voltage amplitude and main_garm1 as the
            // largest enabled current amplitude; main_garm2 is the margin factor, 1.0 or 1.1, that
            // the current range search divides by.
            double main_garm,main_garm1,main_garm2;
            // UIlim is the target power computed from SD.copy_prof in GENERATE_P, compared there
            // with the measured value held in Power.
            double UIlim=0;
            // Index of the first entry of SD.EtDevice.values equal to 10; below it, the current
            // range may be chosen again with the wider margin.
            int Ilimold;
            // Per-phase or partial power terms; in the branch for a Schem other than 0 and 2,
            // WattA and WattB first hold a cosine sum and a sine sum.
            double WattA, WattB, WattC;
            // Volt1 is the line-voltage based sum used when Schem is neither 0 nor 2; Volt12 is
            // scratch space reused for each rounded impulse count and time.
            double Volt1, Volt12;
            // Power the tested meter should register for the profile, used to convert between
            // impulse counts and test time.
            double Watt;
            double Power;
            // Packs the chosen voltage range, current range and SD.InlimType into one object so
            // they can go to the SetupLimits thread as a single argument.
            __Limits lims=new __Limits();
    
            switch(SD.State)
            {
                // First state of a run: starts the background threads that keep polling the
                // devices, then the MainTimer.
                case METER_POV.NONE:
                {
                    // сбрасываем признак конца потоков
                    et_thread=0;
                    gen_thread=0;
                    ptnc_thread=0;
                    
                    // не запускаем поток взаимодействия с ИВТМ-7, если его не используем
                    if (AutoMenuItem.Checked && SD.IsMeteoDeviceEnabled)
                        meteo_thread=0;
                    else 
                        meteo_thread=1;
                    
                    // запускаем потоки регистрации текущих запросов
                    EmThread=new Thread(new ThreadStart(RequestEmEx));
                    // Each Thread object is created anew, because a .NET Thread can be started
                    // only once; the fields are overwritten on every run.
                    GenThread=new Thread(new ThreadStart(RequestGenEx));
                    PtncThread=new Thread(new ThreadStart(RequestPtnchEx));

                    // запускаем поток взаимодействия с ИВТМ-7, если его используем
                    if(AutoMenuItem.Checked && SD.IsMeteoDeviceEnabled)
                        MeteoThread=new Thread(new ThreadStart(RequestIvtm));

                    EmThread.Start();
                    GenThread.Start();
                    PtncThread.Start();

                    // стартуем поток взаимодействия с ИВТМ-7, если его используем
                    if(AutoMenuItem.Checked && SD.IsMeteoDeviceEnabled)
                        MeteoThread.Start();

                    // MainTimer starts only after the worker threads are running.
                    MainTimer.Start();
                    break;
                }
                
                // exists and type are cleared before ReadMeteoData starts, so until that thread
                // writes them the meteo device reads as absent with an empty type.
                case METER_POV.READ_METEO_DATA:
                {
                    SD.IvtmInfo.exists = false;
                    SD.IvtmInfo.type = "";
                    StateLabel.Text=LocRM.GetString("RequestMeteoDataString") + " ...";
                    MeteoThread=new Thread(new ThreadStart(ReadMeteoData));
                    MeteoThread.Start();
                    break;
                }

                // Prepares the profile under test. It resets the stop flags and marks the profile
                // in the list. It picks voltage and current ranges for the etalon type
                // SD.EtDevice.c_type and computes ConstEt. For MetodType 0 it also computes the
                // impulse counts and test time. It then hands the ranges to SetupLimits on
                // EmThread.
                case METER_POV.SET_LIM:
                {
                    StateLabel.Text=LocRM.GetString("SetRangesString") + " ...";
                    this.ClearResults();
                    // ED.stop_etalon, stop_pov, was_stop_pov and SD.FixTime are cleared so flags
                    // left over from an earlier run cannot affect this one.
                    ED.stop_etalon=false;
    
                    stop_pov=false;
                    was_stop_pov=false;
                    SD.FixTime=false;
    
                    // Default range type. Only etalon type 7 replaces it, with 0 at the end of its
                    // branch, and the value travels to SetupLimits in lims.i_type.
                    SD.InlimType=65535;

                    //Устанавливаем поверяемый режим
                    ProfListView.Items[c_prof].Selected=true;
                    // c_prof indexes ProfListView, while the matching profile sits at
                    // f_prof+c_prof in SD.prof_list; the same offset is used for every profile
                    // access below.
                    ProfListView.EnsureVisible(c_prof);
                    ProfListView.Items[c_prof].ImageIndex=1; // сделать иконку курсор в ProfListItem
                    // CalcProfile is run on the profile before its amplitudes are read for the
                    // range search.
                    CalcProfile(SD.prof_list[f_prof+c_prof]);

                    // очищаем данные по ИВТМ-7, если не используем его
                    if ( !(AutoMenuItem.Checked && SD.IsMeteoDeviceEnabled) )
                    {
                        SD.IvtmInfo.exists = false;
                        SD.IvtmInfo.type = "";
                    }
                        

                    // задаем верхний и нижний предел
                    SD.Unlim=0;
                    // Both limits start at 0. If c_type is outside 0 to 7, no branch below runs,
                    // so they stay 0 and ConstEt keeps whatever the profile already held.
                    SD.Inlim=0;
    
                    // Even indexes 0, 2 and 4 of forms and checks are the phase A, B and C
                    // voltages, and odd indexes 1, 3 and 5 are the currents, matching the Ua/Ia to
                    // Uc/Ic comparisons in GENERATE_UI. Phase A is the starting value, with 0 used
                    // when its channel is unchecked.
                    main_garm=SD.prof_list[f_prof+c_prof].forms[0].main_garm;
                    if(!SD.prof_list[f_prof+c_prof].checks[0])
                        main_garm=0;
    
                    main_garm1=SD.prof_list[f_prof+c_prof].forms[1].main_garm;
                    if(!SD.prof_list[f_prof+c_prof].checks[1])
                        main_garm1=0;
    
                    // j = 1 and 2 visit channels 2/3 and 4/5, so main_garm and main_garm1 become
                    // the largest enabled voltage and current. Example: voltages 220, 230 and 225,
                    // all checked, give main_garm = 230; with no voltage checked it stays 0.
                    for(j=1;j<3;j++)
                    {
                        if(SD.prof_list[f_prof+c_prof].checks[2*j])
                            if(main_garm<SD.prof_list[f_prof+c_prof].forms[2*j].main_garm)
                                main_garm=SD.prof_list[f_prof+c_prof].forms[2*j].main_garm;
    
                        if(SD.prof_list[f_prof+c_prof].checks[2*j+1])
                            if(main_garm1<SD.prof_list[f_prof+c_prof].forms[2*j+1].main_garm)
                                main_garm1=SD.prof_list[f_prof+c_prof].forms[2*j+1].main_garm;
                    }
    
                    // получаем нижний и верхний пределы
                    if(SD.EtDevice.c_type==1 || SD.EtDevice.c_type==2)
                    {
                        // Walks down from index 2 while the voltage with a 10% margin,
                        // main_garm/1.1, exceeds ULim33[j], and stops at the first j whose entry
                        // is at least that value, or at 0. Example: main_garm = 230 gives 209.09,
                        // so if ULim33[2] >= 209.09 the loop ends at once with Unlim = 2.
                        for (j=2; (j>0)&&(main_garm/1.1 > DataCnv.EmCnv.ULim33[j]); j--);
                        SD.Unlim=(ushort)j;
    
                        // For c_type 1 and 2 there is no current search; the current range comes
                        // straight from SD.Ilim. ConstEt = 4000 / (voltage range value × current
                        // range value) × 3600 × 1000. Example: 220 and 5 give 4000/1100 × 3.6e6 ≈
                        // 13,090,909.
                        SD.Inlim = SD.Ilim;
    
                        // получаем константу эталона
                        SD.prof_list[f_prof+c_prof].ConstEt=4000.0/(DataCnv.EmCnv.ULim33[(int)SD.Unlim]*SD.EtDevice.values[(int)SD.Inlim])*3600.0*1000.0;
                    }
    
                    // c_type 3 works like 1 and 2 but reads its voltage ranges from ULim33T.
                    if(SD.EtDevice.c_type==3)
                    {
                        for (j=2; (j>0)&&(main_garm/1.1 > DataCnv.EmCnv.ULim33T[j]); j--);
                        SD.Unlim=(ushort)j;
    
                        SD.Inlim = SD.Ilim;
    
                        // получаем константу эталона
                        SD.prof_list[f_prof+c_prof].ConstEt=4000.0/(DataCnv.EmCnv.ULim33T[(int)SD.Unlim]*SD.EtDevice.values[(int)SD.Inlim])*3600.0*1000.0;
                    }
    
                    // c_type 0 and 4 search both ranges in the ILim31/ULim31 tables. The current
                    // margin is 1.0 when GenInfo.IlimGen is 0 and 1.1 otherwise, and in both cases
                    // it is widened by a further factor of 1.002.
                    if(SD.EtDevice.c_type==0 || SD.EtDevice.c_type==4)
                    {
                        if(SD.GenInfo.IlimGen==0)
                            main_garm2=1.0;
                        else
                            main_garm2=1.1;
                        
    
                        // Walks down from index 8 while main_garm1/(main_garm2·1.002) is at least
                        // ILim31[j]. The stop therefore needs an entry strictly greater than the
                        // scaled current, whereas the voltage search also stops on an equal entry.
                        // Example: 5 with IlimGen nonzero gives 5/1.1022 ≈ 4.536, and an entry
                        // equal to 4.536 is still passed over.
                        for (j=8; (j>0)&&( main_garm1/(main_garm2*1.002) >= DataCnv.EmCnv.ILim31[j] ); j--);
                        SD.Inlim=(ushort)j;
                        // Voltage search in ULim31 with the same rule as the other tables: indexes
                        // 2 down to 0 with a 10% margin.
                        for (j=2; ( j>0 )&&( main_garm/1.1 > DataCnv.EmCnv.ULim31[j] ); j--);
                        SD.Unlim=(ushort)j;
                        // получаем константу эталона
                        SD.prof_list[f_prof+c_prof].ConstEt=4000.0/(DataCnv.EmCnv.ULim31[(int)SD.Unlim]*DataCnv.EmCnv.ILim31[(int)SD.Inlim])*3600.0*1000.0;
                    }

                    // c_type 5 and 6 use the extended tables: ILim31Ex is searched from index 10
                    // and ULim31Ex from index 3.
                    if(SD.EtDevice.c_type==5 || SD.EtDevice.c_type==6)
                    {
                        if(SD.GenInfo.IlimGen==0)
                        {
                            main_garm2=1.0;
                            
                            // First pass with no extra margin.
                            for (j=10; (j>0)&&( main_garm1/(main_garm2*1.002) >= DataCnv.EmCnv.ILim31Ex[j] ); j--);
                            SD.Inlim=(ushort)j;

                            // If the first pass lands below index 3, the search is repeated with
                            // the 1.1 margin. Its result replaces the first only when it is also
                            // below 3. Example: first pass 2 and second pass 1 give Inlim = 1;
                            // first pass 2 and second pass 4 keep 2.
                            if(SD.Inlim<3)
                            {
                                main_garm2=1.1;

                                for (j=10; (j>0)&&( main_garm1/(main_garm2*1.002) >= DataCnv.EmCnv.ILim31Ex[j] ); j--);

                                if(j<3)
                                    SD.Inlim=(ushort)j;
                            }
                        }
                        else
                        {
                            // When IlimGen is nonzero, only the 1.1 margin is tried.
                            main_garm2=1.1;
                            
                            for (j=10; (j>0)&&( main_garm1/(main_garm2*1.002) >= DataCnv.EmCnv.ILim31Ex[j] ); j--);
                            SD.Inlim=(ushort)j;
                        }

                        // Voltage range from ULim31Ex, walking down from index 3 with a 10%
                        // margin.
                        for (j=3; ( j>0 )&&( main_garm/1.1 > DataCnv.EmCnv.ULim31Ex[j] ); j--);
                        SD.Unlim=(ushort)j;
                        // получаем константу эталона
                        SD.prof_list[f_prof+c_prof].ConstEt=4000.0/(DataCnv.EmCnv.ULim31Ex[(int)SD.Unlim]*DataCnv.EmCnv.ILim31Ex[(int)SD.Inlim])*3600.0*1000.0;
                    }

                    // c_type 7 reads both range tables from the device: SD.EtDevice.values with
                    // num_limits entries for current, and valuesU with num_limitsU entries for
                    // voltage. Each count must be at least 1, because with 0 the search leaves j
                    // at -1.
                    if(SD.EtDevice.c_type==7)
                    {
                        if(SD.GenInfo.IlimGen==0)
                        {
                            main_garm2=1.0;
                            
                            // Same downward search as for the fixed tables, starting from the last
                            // entry, first with no margin.
                            for ( j=(int)SD.EtDevice.num_limits-1; (j>0)&&( main_garm1/(main_garm2*1.002) >= SD.EtDevice.values[j] ); j--);
                            SD.Inlim=(ushort)j;

                            //избавляемся от перехода 2
                            Ilimold=0;
                            // Finds the first entry equal to 10. If none matches, Ilimold stays 0,
                            // Inlim can never be below it, and the retry is skipped.
                            for( i=0; i< (int)SD.EtDevice.num_limits; i++)
                            {
                                if(SD.EtDevice.values[i]==10)
                                {
                                    Ilimold=i;
                                    break;
                                }
                            }

                            // The retry with the 1.1 margin happens only below Ilimold, and its
                            // result is kept only if it is also below Ilimold, in the same way as
                            // the threshold 3 for c_type 5 and 6. Example: values 1, 2, 5, 10, 50
                            // give Ilimold = 3, so a first result of 2 may become 0, 1 or 2 but
                            // never 3 or 4.
                            if(SD.Inlim<Ilimold)
                            {
                                main_garm2=1.1;

                                for ( j=(int)SD.EtDevice.num_limits-1; (j>0)&&( main_garm1/(main_garm2*1.002) >= SD.EtDevice.values[j] ); j--);

                                if(j<Ilimold)
                                    SD.Inlim=(ushort)j;
                            }
                        }
                        else
                        {
                            main_garm2=1.1;
                            
                            for (j=(int)SD.EtDevice.num_limits-1; (j>0)&&( main_garm1/(main_garm2*1.002) >= SD.EtDevice.values[j] ); j--);
                            SD.Inlim=(ushort)j;
                        }

                        // Voltage range from valuesU, with the same 10% rule, starting at the last
                        // entry.
                        for (j=(int)SD.EtDevice.num_limitsU-1; ( j>0 )&&( main_garm/1.1 > SD.EtDevice.valuesU[j] ); j--);
                        SD.Unlim=(ushort)j;
                        // получаем константу эталона
                        SD.prof_list[f_prof+c_prof].ConstEt=4000.0/(SD.EtDevice.valuesU[(int)SD.Unlim]*SD.EtDevice.values[(int)SD.Inlim])*3600.0*1000.0;
                        SD.InlimType = 0;
                    }
    
                    // MetodType 0 computes the impulse counts and test time stored on the profile.
                    // For other methods these fields keep their previous values and only the
                    // limits are sent.
                    if(SD.MetodType==0)
                    {
                        // CalcProfile runs again here before the power formulas read forms, UIan
                        // and Uan.
                        CalcProfile(SD.prof_list[f_prof+c_prof]);
                        
                        // вычисляем потребляемую метрологом активную мощность, Вт
                        if(SD.Schem==2)
                        {
                            // Schem 2 uses phase A only, with U = forms[0], I = forms[1] and angle
                            // φ = UIan[0] in degrees. PowerType 1 gives U·I; 2 and 3 give U·I·sin
                            // φ; 4 gives √((U·I)² − (U·I·cos φ)²), which equals |U·I·sin φ|; any
                            // other value gives U·I·cos φ. Example: 220, 5 and 60° give 1100,
                            // 952.6, 952.6 and 550.
                            switch(SD.PowerType)
                            {
                                case 1:
                                    Watt = SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm;
                                    break;
                                case 2:
                                case 3:
                                    Watt = SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                           Math.Sin( Math.PI * SD.prof_list[f_prof+c_prof].UIan[0] / 180.0 );
                                    break;
                                case 4:
                                    Watt = Math.Sqrt(Math.Pow(SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm, 2.0) -
                                        Math.Pow(SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                        Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[0] / 180.0), 2.0));
                                    break;
                                default:
                                    Watt = SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                        Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[0] / 180.0);
                                    break;
                            }
                        }
                        else if(SD.Schem==0)
                        {
                            // Schem 0 sums the three phases (forms 0/1, 2/3 and 4/5 with
                            // UIan[0..2]), using the same choice of product, sine, root and cosine
                            // forms as Schem 2.
                            switch(SD.PowerType)
                            {
                                case 1:
                                    Watt = SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm +
                                        SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm +
                                        SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm;
                                    break;
                                // PowerType 2 multiplies each phase current by the other two phase
                                // voltages, with angles built from the Uan offsets and UIan. It
                                // divides each difference by √3 and adds the three results.
                                case 2:
                                    WattA = ( SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[0] - SD.prof_list[f_prof+c_prof].UIan[0] ) / 180.0)  -
                                        SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm  *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[0] + SD.prof_list[f_prof+c_prof].Uan[1] - SD.prof_list[f_prof+c_prof].UIan[0] ) / 180.0 ) ) / Math.Sqrt(3.0);

                                    WattB = ( SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[1] - SD.prof_list[f_prof+c_prof].UIan[1] )/ 180.0 )   -
                                        SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[0] +  SD.prof_list[f_prof+c_prof].UIan[1] ) / 180.0 ) ) / Math.Sqrt(3.0);

                                    WattC = ( SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[0] + SD.prof_list[f_prof+c_prof].Uan[1] + SD.prof_list[f_prof+c_prof].UIan[2] ) / 180.0 )   -
                                        SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[1] + SD.prof_list[f_prof+c_prof].UIan[2] ) / 180.0 )) / Math.Sqrt(3.0);

                                    Watt = WattA + WattB + WattC;
                                    break;
                                case 3:
                                    Watt = SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                           Math.Sin( Math.PI * SD.prof_list[f_prof+c_prof].UIan[0] / 180.0 ) +
                                           SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm *
                                           Math.Sin( Math.PI * SD.prof_list[f_prof+c_prof].UIan[1] / 180.0 ) +
                                           SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                           Math.Sin( Math.PI * SD.prof_list[f_prof+c_prof].UIan[2] / 180.0 );
                                    break;
                                case 4:
                                    Watt = Math.Sqrt(Math.Pow(SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm +
                                        SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm +
                                        SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm, 2.0) -
                                        Math.Pow(SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                        Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[0] / 180.0) +
                                        SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm *
                                        Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[1] / 180.0) +
                                        SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                        Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[2] / 180.0), 2.0));
                                    break;
                                default:
                                    Watt = SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                        Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[0] / 180.0) +
                                        SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm *
                                        Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[1] / 180.0) +
                                        SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                        Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[2] / 180.0);
                                    break;
                            }
                        }
                        else
                        {
                            // Other Schem values use the line voltages ProfInfo.Uab and
                            // ProfInfo.Ubc with the phase A and C currents: Volt1 = (Uab·Ia +
                            // Ubc·Ic)·√3/2. Example: Uab = Ubc = 380 and Ia = Ic = 5 give 2 × 1900
                            // × 0.866 ≈ 3290.9.
                            Volt1 = ProfInfo.Uab * SD.prof_list[f_prof+c_prof].forms[1].main_garm * Math.Sqrt(3.0) / 2.0 + ProfInfo.Ubc * SD.prof_list[f_prof+c_prof].forms[5].main_garm * Math.Sqrt(3.0) / 2.0;
                            
                            // WattA sums four cosine terms marked Pa, Pb, Pc and Pb' as Pa − Pb +
                            // Pc − Pb'. WattB uses the same terms with sines, except that Pb is
                            // added: Pa + Pb + Pc − Pb'.
                            WattA = SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                    Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[0] / 180.0) -       //Pa
                                    SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                    Math.Cos(Math.PI * (SD.prof_list[f_prof+c_prof].Uan[0] - SD.prof_list[f_prof+c_prof].UIan[0]) / 180.0) +       //Pb
                                    SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                    Math.Cos(Math.PI * SD.prof_list[f_prof+c_prof].UIan[2] / 180.0) -       //Pc
                                    SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                    Math.Cos(Math.PI * (SD.prof_list[f_prof+c_prof].Uan[1] + SD.prof_list[f_prof+c_prof].UIan[2]) / 180.0);       //Pb'
                            WattB = SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                    Math.Sin(Math.PI * SD.prof_list[f_prof+c_prof].UIan[0] / 180.0) +       //Pa
                                    SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                    Math.Sin(Math.PI * (SD.prof_list[f_prof+c_prof].Uan[0] - SD.prof_list[f_prof+c_prof].UIan[0]) / 180.0) +       //Pb
                                    SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                    Math.Sin(Math.PI * SD.prof_list[f_prof+c_prof].UIan[2] / 180.0) -       //Pc
                                    SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                    Math.Sin(Math.PI * (SD.prof_list[f_prof+c_prof].Uan[1] + SD.prof_list[f_prof+c_prof].UIan[2]) / 180.0);       //Pb'

                            // Case 2 recomputes WattA and WattB with the cross-phase formulas, so
                            // the sums above are used only by cases 3 and 4 and the default.
                            switch(SD.PowerType)
                            {
                                case 1:
                                    Watt = Volt1;
                                    break;
                                case 2:
                                    WattA = ( SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[0] - SD.prof_list[f_prof+c_prof].UIan[0] ) / 180.0)  -
                                        SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[1].main_garm  *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[0] + SD.prof_list[f_prof+c_prof].Uan[1] - SD.prof_list[f_prof+c_prof].UIan[0] ) / 180.0 ) ) / Math.Sqrt(3.0);

                                    WattB = ( SD.prof_list[f_prof+c_prof].forms[4].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[1] - SD.prof_list[f_prof+c_prof].UIan[1] )/ 180.0 )   -
                                        SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[3].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[0] +  SD.prof_list[f_prof+c_prof].UIan[1] ) / 180.0 ) ) / Math.Sqrt(3.0);

                                    WattC = ( SD.prof_list[f_prof+c_prof].forms[0].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[0] + SD.prof_list[f_prof+c_prof].Uan[1] + SD.prof_list[f_prof+c_prof].UIan[2] ) / 180.0 )   -
                                        SD.prof_list[f_prof+c_prof].forms[2].main_garm * SD.prof_list[f_prof+c_prof].forms[5].main_garm *
                                        Math.Cos(Math.PI * ( SD.prof_list[f_prof+c_prof].Uan[1] + SD.prof_list[f_prof+c_prof].UIan[2] ) / 180.0 )) / Math.Sqrt(3.0);

                                    Watt = WattA + WattB + WattC;
                                    break;
                                case 3:
                                    Watt = WattB;
                                    break;
                                case 4:
                                    // The root carries no sign, whatever the sign of the reactive
                                    // sum in WattB.
                                    Watt = Math.Sqrt( Math.Pow(Volt1, 2.0) - Math.Pow(WattA, 2.0) );
                                    break;
                                default:    // активная мощность
                                    Watt = WattA;
                                    break;
                            } // switch
                        }
    
                        // вычисляем значение константы счетчика
                        Volt12=1000.0 / SD.Class * SD.NominalBlock[index_mode].Const / SD.prof_list[f_prof+c_prof].ConstEt;
                        if (Volt12<1) SD.prof_list[f_prof+c_prof].NumImpMeter= 1;
                        else SD.prof_list[f_prof+c_prof].NumImpMeter=(uint)(Volt12+0.5);

                        // вычисляем число, которое запишем в счетчик
                        if(SD.prof_list[f_prof+c_prof].PovType==0) 
                            SD.prof_list[f_prof+c_prof].CopyNumImpMeter= SD.prof_list[f_prof+c_prof].NumImpMeter;
                        else if(SD.prof_list[f_prof+c_prof].PovType==1)
                        {
                            // PovType 1 uses the preset NumImpMeter2, with 0 replaced by 1.
                            if(SD.prof_list[f_prof+c_prof].NumImpMeter2==0) 
                                SD.prof_list[f_prof+c_prof].CopyNumImpMeter = 1;
                            else 
                                SD.prof_list[f_prof+c_prof].CopyNumImpMeter = SD.prof_list[f_prof+c_prof].NumImpMeter2;
                        }
                        else
                        {
                            // Any other PovType fixes the test time instead. CopyTimePov takes
                            // TimePov, and the meter count is TimePov × constant / 3.6e6 × |Watt|,
                            // rounded, at least 1. Example: 60, 1600 and 550 give 14.67, so 15
                            // impulses. A zero Watt becomes 1e-6, which here yields the minimum
                            // count of 1.
                            SD.prof_list[f_prof+c_prof].CopyTimePov = SD.prof_list[f_prof+c_prof].TimePov;
                            if(Watt==0)
                                Watt = 1e-6;
                            Volt12 = SD.prof_list[f_prof+c_prof].CopyTimePov * SD.NominalBlock[index_mode].Const / 3.6e+6 * Math.Abs(Watt);
                            if (Volt12 < 1) SD.prof_list[f_prof+c_prof].CopyNumImpMeter = 1;
                            else SD.prof_list[f_prof+c_prof].CopyNumImpMeter = (uint)(Volt12+0.5);
                        }

                        // вычисляем число импульсов, которое отсчитает эталон
                        Volt12=SD.prof_list[f_prof+c_prof].CopyNumImpMeter*SD.prof_list[f_prof+c_prof].ConstEt/SD.NominalBlock[index_mode].Const;
                        // Volt12 now holds the etalon count CopyNumImpMeter × ConstEt / meter
                        // constant, which is rounded and kept at least 1. Example: 15 × 13,090,909
                        // / 1600 ≈ 122,727.
                        if (Volt12<1) SD.prof_list[f_prof+c_prof].NumImpEt=1;
                        else SD.prof_list[f_prof+c_prof].NumImpEt = (uint)(Volt12+0.5);


                        // Except for PovType 2, the test time follows from the impulse count:
                        // 3.6e6 × CopyNumImpMeter / (|Watt| × constant), rounded, at least 1.
                        // Example: 12 impulses, 550 and 1600 give 49.09, so 49. PovType values
                        // other than 0, 1 and 2 reach here after the fixed-time branch, so their
                        // CopyTimePov is overwritten.
                        if(SD.prof_list[f_prof+c_prof].PovType!=2)
                        {
                            if(Watt==0)
                                Watt = 1e-6;
                            Volt12 = 3.6e+6 * SD.prof_list[f_prof+c_prof].CopyNumImpMeter / (Math.Abs( Watt ) * SD.NominalBlock[index_mode].Const);
                            if (Volt12 < 1) 
                                SD.prof_list[f_prof+c_prof].CopyTimePov=1;
                            else 
                                SD.prof_list[f_prof+c_prof].CopyTimePov = (uint)(Volt12+0.5);
                        }
                    }

                    lims.u=SD.Unlim;
                    lims.i=SD.Inlim;
                    lims.i_type=SD.InlimType;
                    
                    // SetupLimits gets the limits on EmThread, and the method returns right after
                    // starting it.
                    EmThread=new Thread(new ParameterizedThreadStart(SetupLimits));
                    EmThread.Start(lims);

                    
                    break;
                }

                case METER_POV.GENERATE:
                {
                    StateLabel.Text=LocRM.GetString("SetSignalString") + " ...";
                    // Two clones of the profile under test. SD.copy_prof keeps the requested
                    // values that retuning compares against. ED.GenProf is the profile the
                    // retuning states change before calling GenerateProfile again.
                    SD.copy_prof=(TProfile)SD.prof_list[f_prof+c_prof].Clone();
                    ED.GenProf=(TProfile)SD.prof_list[f_prof+c_prof].Clone();
                    GenThread=new Thread(new ThreadStart(GenerateProfile));
                    GenThread.Start();
                    break;
                }

                // The three pause states share one action: they clear ED.et_zam, then start a
                // short measurement on EmThread with a count from GetPause and power 0.
                case METER_POV.PAUSE_UI:
                case METER_POV.PAUSE_P:
                case METER_POV.PAUSE:
                {
                    StateLabel.Text=LocRM.GetString("PauseString") + " ...";
                    ED.et_zam.Clear();
                    zamer_data.num=GetPause();
                    zamer_data.power=0;
                    
                    EmThread=new Thread(new ParameterizedThreadStart(RequestShortZamer));
                    EmThread.Start(zamer_data);
                    break;
                }

                // Accumulating measurement over NumUsred readings. SD.need_recalc is set, so
                // GENERATE_UI and GENERATE_P retune the signal until it is cleared.
                case METER_POV.USRED_UI:
                case METER_POV.USRED_P:
                {
                    StateLabel.Text=LocRM.GetString("MsrNakoplString") + " ...";
    
                    ED.et_zam.Clear();

                    // i is boxed as the object argument that RequestZamer receives.
                    i=NumUsred;

                    SD.need_recalc=true;
            
                    EmThread=new Thread(new ParameterizedThreadStart(RequestZamer));
                    EmThread.Start(i);
                    break;
                }

                // Retunes ED.GenProf from the last measurement in SD.tmp_zam, channel by channel,
                // then restarts generation. need_recalc is not cleared here; only GENERATE_P
                // clears it.
                case METER_POV.GENERATE_UI:
                {
                    StateLabel.Text=LocRM.GetString("RetrainingString") + " ...";

                    
                    // перестройка по амплитуде
                    if(Uchek && SD.need_recalc)
                    {
                        // A voltage channel is corrected only if it is enabled and its measured
                        // value is nonzero and within ±10% of the requested value. The generated
                        // amplitude is then scaled by requested/measured. Example: requested 220,
                        // measured 218 and generated 220 give 220 × 220 / 218 ≈ 222.02. A reading
                        // outside the band leaves the channel as it is.
                        if(SD.tmp_zam.Ua!=0 && SD.copy_prof.checks[0] && SD.tmp_zam.Ua <= 1.1*SD.copy_prof.forms[0].main_garm &&  SD.tmp_zam.Ua >= 0.9*SD.copy_prof.forms[0].main_garm)
                            ED.GenProf.forms[0].main_garm= SD.copy_prof.forms[0].main_garm / SD.tmp_zam.Ua * ED.GenProf.forms[0].main_garm;
                        
                        if(SD.tmp_zam.Ub!=0 && SD.copy_prof.checks[2] && SD.tmp_zam.Ub <= 1.1*SD.copy_prof.forms[2].main_garm &&  SD.tmp_zam.Ub >= 0.9*SD.copy_prof.forms[2].main_garm)
                            ED.GenProf.forms[2].main_garm= SD.copy_prof.forms[2].main_garm / SD.tmp_zam.Ub * ED.GenProf.forms[2].main_garm;

                        if(SD.tmp_zam.Uc!=0 && SD.copy_prof.checks[4] && SD.tmp_zam.Uc <= 1.1*SD.copy_prof.forms[4].main_garm &&  SD.tmp_zam.Uc >= 0.9*SD.copy_prof.forms[4].main_garm)
                            ED.GenProf.forms[4].main_garm= SD.copy_prof.forms[4].main_garm / SD.tmp_zam.Uc * ED.GenProf.forms[4].main_garm;
                    }

                    if(Ichek && SD.need_recalc)
                    {
                        // Currents follow the same ±10% rule against forms 1, 3 and 5.
                        if(SD.tmp_zam.Ia!=0 && SD.copy_prof.checks[1] && SD.tmp_zam.Ia <= 1.1* SD.copy_prof.forms[1].main_garm &&  SD.tmp_zam.Ia >= 0.9*SD.copy_prof.forms[1].main_garm)
                            ED.GenProf.forms[1].main_garm= SD.copy_prof.forms[1].main_garm / SD.tmp_zam.Ia * ED.GenProf.forms[1].main_garm;
                        
                        if(SD.tmp_zam.Ib!=0 && SD.copy_prof.checks[3] && SD.tmp_zam.Ib <= 1.1* SD.copy_prof.forms[3].main_garm &&  SD.tmp_zam.Ib >= 0.9*SD.copy_prof.forms[3].main_garm)
                            ED.GenProf.forms[3].main_garm= SD.copy_prof.forms[3].main_garm / SD.tmp_zam.Ib * ED.GenProf.forms[3].main_garm;
                        
                        if(SD.tmp_zam.Ic!=0 && SD.copy_prof.checks[5] && SD.tmp_zam.Ic <= 1.1* SD.copy_prof.forms[5].main_garm &&  SD.tmp_zam.Ic >= 0.9*SD.copy_prof.forms[5].main_garm)
                            ED.GenProf.forms[5].main_garm= SD.copy_prof.forms[5].main_garm / SD.tmp_zam.Ic * ED.GenProf.forms[5].main_garm;
                    }

                    // перестройка по фазе
                    if(Achek && SD.need_recalc)
                    {
                        // A phase angle is corrected only when the measured angle is within 3
                        // degrees of the requested one and both its voltage and current channels
                        // are enabled. The generated angle is shifted by the measured error.
                        // Example: requested 60, measured 61.2 and generated 60 give 60 − 1.2 =
                        // 58.8.
                        if(Math.Abs( SD.tmp_zam.uiA - SD.copy_prof.UIan[0]) <= 3 && SD.copy_prof.checks[0] && SD.copy_prof.checks[1])
                            ED.GenProf.UIan[0] = SD.copy_prof.UIan[0] - (SD.tmp_zam.uiA - ED.GenProf.UIan[0]);

                        if(Math.Abs( SD.tmp_zam.uiB - SD.copy_prof.UIan[1]) <= 3 && SD.copy_prof.checks[2] && SD.copy_prof.checks[3])
                            ED.GenProf.UIan[1] = SD.copy_prof.UIan[1] - (SD.tmp_zam.uiB - ED.GenProf.UIan[1]);

                        if(Math.Abs( SD.tmp_zam.uiC - SD.copy_prof.UIan[2]) <= 3 && SD.copy_prof.checks[4] && SD.copy_prof.checks[5])
                            ED.GenProf.UIan[2] = SD.copy_prof.UIan[2] - (SD.tmp_zam.uiC - ED.GenProf.UIan[2]);
                    }
            
                    // Generation restarts on GenThread whether or not any channel was corrected.
                    GenThread=new Thread(new ThreadStart(GenerateProfile));
                    GenThread.Start();
                    break;
                }

                // Corrects the total power. It computes the target UIlim from SD.copy_prof with
                // the same formulas as SET_LIM and pairs it with the matching measured value from
                // SD.tmp_zam, chosen by PowerType.
                case METER_POV.GENERATE_P:
                {
                    // перестройка по потребляемой мощности
                    if(Pchek && SD.need_recalc)
                    {
                        // вычисляем, что должно быть
                        CalcProfile(SD.copy_prof);

                        // вычисляем состояние режима, которое надо установить
                        if(SD.Schem==2)
                        {
                            // Schem 2 uses phase A only; PowerType selects both the target formula
                            // and the phase A measured value.
                            switch(SD.PowerType)
                            {
                                case 1:
                                    UIlim = SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm;
                                    Power = SD.tmp_zam.SpolnA;
                                    break;
                                case 2:
                                case 3:
                                    UIlim = SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm * Math.Sin(Math.PI * SD.copy_prof.UIan[0] / 180.0);
                                    Power = SD.tmp_zam.QreaktSdvA;
                                    break;
                                case 4:
                                    UIlim = Math.Sqrt( Math.Pow(SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm, 2.0) - Math.Pow(SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm *
                                        Math.Cos(Math.PI * SD.copy_prof.UIan[0] / 180.0), 2.0));
                                    Power = SD.tmp_zam.QreaktGeomA;
                                    break;
                                default:
                                    UIlim = SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm * Math.Cos(Math.PI * SD.copy_prof.UIan[0] / 180.0);
                                    Power = SD.tmp_zam.PaktA;
                                    break;
                            } // switch
                        } // for zveno fazy A
                        else if(SD.Schem==0)
                        {
                            // Schem 0 compares three-phase target sums with the measured totals
                            // whose names end in S.
                            switch(SD.PowerType)
                            {
                                case 1:
                                    UIlim = SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm +
                                            SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[3].main_garm +
                                            SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[5].main_garm;
                                    Power = SD.tmp_zam.SpolnS;
                                    break;
                                case 2:
                                    WattA = ( SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[1].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[0] - SD.copy_prof.UIan[0] ) / 180.0) -
                                        SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[1].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[0] + SD.copy_prof.Uan[1] - SD.copy_prof.UIan[0] ) / 180.0 ) ) /
                                        Math.Sqrt(3.0);

                                    WattB = ( SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[3].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[1] - SD.copy_prof.UIan[1] )/ 180.0 )   -
                                        SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[3].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[0] +  SD.copy_prof.UIan[1] ) / 180.0 ) ) /
                                        Math.Sqrt(3.0);

                                    WattC = ( SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[5].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[0] + SD.copy_prof.Uan[1] + SD.copy_prof.UIan[2] ) / 180.0 )   -
                                        SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[5].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[1] + SD.copy_prof.UIan[2] ) / 180.0 )) / Math.Sqrt(3.0);

                                    // Each cross-phase term takes the sign of the measured
                                    // QreaktPer value for its phase; a measured 0 leaves the term
                                    // as computed.
                                    if(SD.tmp_zam.QreaktPerA > 0 && WattA < 0 || SD.tmp_zam.QreaktPerA < 0 && WattA > 0)
                                        WattA = -WattA;
                                    if(SD.tmp_zam.QreaktPerB > 0 && WattB < 0 || SD.tmp_zam.QreaktPerB < 0 && WattB > 0)
                                        WattB = -WattB;
                                    if(SD.tmp_zam.QreaktPerC > 0 && WattC < 0 || SD.tmp_zam.QreaktPerC < 0 && WattC > 0)
                                        WattC = -WattC;

                                    UIlim = WattA + WattB + WattC;
                                    Power = SD.tmp_zam.QreaktPerS;
                                    break;
                                case 3:
                                    UIlim = SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm *
                                            Math.Sin( Math.PI * SD.copy_prof.UIan[0] / 180.0 ) +
                                            SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[3].main_garm *
                                            Math.Sin( Math.PI * SD.copy_prof.UIan[1] / 180.0 ) +
                                            SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[5].main_garm *
                                            Math.Sin( Math.PI * SD.copy_prof.UIan[2] / 180.0 );
                                    Power = SD.tmp_zam.QreaktSdvS;
                                    break;
                                case 4:
                                    UIlim = Math.Sqrt(Math.Pow( SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm +
                                            SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[3].main_garm +
                                            SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[5].main_garm, 2.0) -

                                            Math.Pow(SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm*
                                            Math.Cos(Math.PI * SD.copy_prof.UIan[0] / 180.0) +
                                            SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[3].main_garm *
                                            Math.Cos(Math.PI * SD.copy_prof.UIan[1] / 180.0) +
                                            SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[5].main_garm *
                                            Math.Cos(Math.PI * SD.copy_prof.UIan[2] / 180.0) , 2.0));
                                    Power = SD.tmp_zam.QreaktGeomS;
                                    break;
                                default:
                                    UIlim = SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm *
                                            Math.Cos(Math.PI * SD.copy_prof.UIan[0] / 180.0) +
                                            SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[3].main_garm *
                                            Math.Cos(Math.PI * SD.copy_prof.UIan[1] / 180.0) +
                                            SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[5].main_garm *
                                            Math.Cos(Math.PI * SD.copy_prof.UIan[2] / 180.0);
                                    Power = SD.tmp_zam.PaktS;
                                    break;
                            } // switch
                        }
                        else
                        {
                            // Same line-voltage sums as in SET_LIM, built from SD.copy_prof.
                            Volt1 = ProfInfo.Uab * SD.copy_prof.forms[1].main_garm * Math.Sqrt(3.0) / 2.0 + ProfInfo.Ubc * SD.copy_prof.forms[5].main_garm * Math.Sqrt(3.0) / 2.0;

                            WattA = SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm *
                                    Math.Cos(Math.PI * SD.copy_prof.UIan[0] / 180.0) -       //Pa
                                    SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[1].main_garm *
                                    Math.Cos(Math.PI * (SD.copy_prof.Uan[0] - SD.copy_prof.UIan[0]) / 180.0) +       //Pb
                                    SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[5].main_garm *
                                    Math.Cos(Math.PI * SD.copy_prof.UIan[2] / 180.0) -       //Pc
                                    SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[5].main_garm *
                                    Math.Cos(Math.PI * (SD.copy_prof.Uan[1] + SD.copy_prof.UIan[2]) / 180.0);       //Pb'
                            WattB = SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[1].main_garm *
                                    Math.Sin(Math.PI * SD.copy_prof.UIan[0] / 180.0) +       //Pa
                                    SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[1].main_garm *
                                    Math.Sin(Math.PI * (SD.copy_prof.Uan[0] - SD.copy_prof.UIan[0]) / 180.0) +       //Pb
                                    SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[5].main_garm *
                                    Math.Sin(Math.PI * SD.copy_prof.UIan[2] / 180.0) -       //Pc
                                    SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[5].main_garm *
                                    Math.Sin(Math.PI * (SD.copy_prof.Uan[1] + SD.copy_prof.UIan[2]) / 180.0);       //Pb'

                            switch(SD.PowerType)
                            {
                                case 1:
                                    UIlim = Volt1;
                                    Power = SD.tmp_zam.SpolnS;
                                    break;
                                case 2:
                                    WattA = ( SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[1].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[0] - SD.copy_prof.UIan[0] ) / 180.0) -
                                        SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[1].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[0] + SD.copy_prof.Uan[1] - SD.copy_prof.UIan[0] ) / 180.0 ) ) /
                                        Math.Sqrt(3.0);

                                    WattB = ( SD.copy_prof.forms[4].main_garm * SD.copy_prof.forms[3].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[1] - SD.copy_prof.UIan[1] )/ 180.0 )   -
                                        SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[3].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[0] +  SD.copy_prof.UIan[1] ) / 180.0 ) ) /
                                        Math.Sqrt(3.0);

                                    WattC = ( SD.copy_prof.forms[0].main_garm * SD.copy_prof.forms[5].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[0] + SD.copy_prof.Uan[1] + SD.copy_prof.UIan[2] ) / 180.0 )   -
                                        SD.copy_prof.forms[2].main_garm * SD.copy_prof.forms[5].main_garm *
                                        Math.Cos(Math.PI * ( SD.copy_prof.Uan[1] + SD.copy_prof.UIan[2] ) / 180.0 )) / Math.Sqrt(3.0);

                                    if(SD.tmp_zam.QreaktPerA > 0 && WattA < 0 || SD.tmp_zam.QreaktPerA < 0 && WattA > 0)
                                        WattA = -WattA;
                                    if(SD.tmp_zam.QreaktPerB > 0 && WattB < 0 || SD.tmp_zam.QreaktPerB < 0 && WattB > 0)
                                        WattB = -WattB;
                                    if(SD.tmp_zam.QreaktPerC > 0 && WattC < 0 || SD.tmp_zam.QreaktPerC < 0 && WattC > 0)
                                        WattC = -WattC;

                                    UIlim = WattA + WattB + WattC;
                                    Power = SD.tmp_zam.QreaktPerS;
                                    break;
                                case 3:
                                    UIlim = WattB;
                                    Power = SD.tmp_zam.QreaktSdvS;
                                    break;
                                case 4:
                                    // The root has no sign, so UIlim takes the sign of the sine
                                    // sum WattB.
                                    UIlim = Math.Sqrt( Math.Pow(Volt1, 2.0) - Math.Pow(WattA, 2.0) );
                                    if(WattB < 0)
                                        UIlim = -UIlim;
                                    Power = SD.tmp_zam.QreaktGeomS;
                                    break;
                                default:    // активная мощность
                                    UIlim = WattA;
                                    Power = SD.tmp_zam.PaktS;
                                    break;
                            } // switch
                        }

                        // The correction applies only when the measurement is nonzero and within
                        // ±10% of the target, and Math.Max and Math.Min keep the band correct for
                        // a negative target. Example: UIlim = −550 gives a band from −605 to −495.
                        // The whole ratio is applied to the phase A current forms[1], so UIlim 550
                        // and Power 540 turn 5 into about 5.093.
                        if(Power!=0 && Power <= Math.Max(1.1*UIlim, 0.9*UIlim) &&  Power >= Math.Min(1.1*UIlim, 0.9*UIlim))
                        {
                            ED.GenProf.forms[1].main_garm = UIlim / Power * ED.GenProf.forms[1].main_garm;
                            
                            SD.need_recalc=false; // отключить перестройку
                        }
                    }
                    
                    // Generation is restarted every time, whether or not a correction was made.
                    GenThread=new Thread(new ThreadStart(GenerateProfile));
                    GenThread.Start();
                    break;
                }

                // Shows either the calibration text in automatic mode or the meter and etalon
                // impulse counts from SET_LIM. It then sets the etalon mode for SD.PowerType on
                // EmThread.
                case METER_POV.START_METER_ETALON:
                {
                    if(AutoMenuItem.Checked)
                        StateLabel.Text=LocRM.GetString("CalibrationString") + " ...";
                    else
                        StateLabel.Text="N(" + LocRM.GetString("MeterImpString") + ") = "+Convert.ToString(SD.prof_list[f_prof+c_prof].CopyNumImpMeter) +", N(" + LocRM.GetString("EtalonImpString") + ") = "+Convert.ToString(SD.prof_list[f_prof+c_prof].NumImpEt); 
                    
                    ED.stop_etalon=false;
                    
                    // устанавливаем скорости, на которых можно работать
                    EmThread=new Thread(new ParameterizedThreadStart(SetEtalonCalibrMode));
                    // PowerType is passed as a boxed ushort, and C# unboxing must use exactly that
                    // type.
                    EmThread.Start((ushort)SD.PowerType);
                    break;
                }

                // Starts the test proper. RequestModeZamer measures on EmThread while a Ptnc
                // worker receives the etalon count NumImpEt and the meter count CopyNumImpMeter in
                // meter_pov_data.
                case METER_POV.METER_POVERKA:
                {
                    //Запускаем поверку
                    if(AutoMenuItem.Checked)
                        StateLabel.Text="N(" + LocRM.GetString("MeterImpString") + ") = "+Convert.ToString(SD.prof_list[f_prof+c_prof].CopyNumImpMeter) +", N(" + LocRM.GetString("EtalonImpString") + ") = "+Convert.ToString(SD.prof_list[f_prof+c_prof].NumImpEt)+", T(" + LocRM.GetString("SecString") + ") = " + Convert.ToString(SD.prof_list[f_prof+c_prof].CopyTimePov);
    
                    EmThread=new Thread(new ThreadStart(RequestModeZamer));
                    EmThread.Start();
    
                    meter_pov_data=new __MeterPovData();
                    meter_pov_data.et_num=SD.prof_list[f_prof+c_prof].NumImpEt;
                    meter_pov_data.pov_num=SD.prof_list[f_prof+c_prof].CopyNumImpMeter;

                    // Automatic mode uses WorkPtnc and also restarts CalcTimer from 0, showing t=0
                    // in State2Label; manual mode uses WorkPtncCal without the timer.
                    if(AutoMenuItem.Checked)
                    {
                        PtncThread=new Thread(new ParameterizedThreadStart(WorkPtnc));
                        PtncThread.Start(meter_pov_data);
                        CalcTime=0;
                        CalcTimer.Start();
                        State2Label.Text="t="+Convert.ToString(CalcTime);
                        State2Label.Visible=true;
                    }
                    else
                    {
                        PtncThread=new Thread(new ParameterizedThreadStart(WorkPtncCal));
                        PtncThread.Start(meter_pov_data);
                    }
                    break;
                }

                case METER_POV.START_CALC_TIME:
                {
                    // запускаем поверку на фиксированное время
                    StateLabel.Text=LocRM.GetString("MesuringAndCalcImpString") +" ...   T(" + LocRM.GetString("SecString") + ") = " +Convert.ToString(SD.prof_list[f_prof+c_prof].TimeInterval);
            
            
                    // Fixed-time test. ED.et_zam gets one empty __zamer before
                    // RequestShortZamerDuration starts, and StartPtnc3 runs with et_num 15 and
                    // pov_num 0. TimeInterval is only displayed here.
                    ED.stop_etalon=false;
            
                    ED.et_zam.Clear();
                    ED.et_zam.Add(new DataCnv.__zamer());
                    
                    EmThread=new Thread(new ThreadStart(RequestShortZamerDuration));
                    EmThread.Start();
            
                    meter_pov_data=new __MeterPovData();
                    meter_pov_data.et_num=15;
                    meter_pov_data.pov_num=0;
                    PtncThread=new Thread(new ParameterizedThreadStart(StartPtnc3));
                    PtncThread.Start(meter_pov_data);
        
                    break;
                }

                case METER_POV.WAIT_TIME:
                {
                    // задержка контроля окончания поверки, при автоматической обработке емкости счетчика

                    
                    CalcTime=0;
                    // No thread is started. The counter CalcTime is reset and shown, CalcTimer
                    // runs and SD.FixTime is set; SET_LIM clears FixTime again.
                    State2Label.Text="t="+Convert.ToString(CalcTime);
                    State2Label.Visible=true;
                    CalcTimer.Start();
            
                    
                    SD.FixTime = true;

                    break;
                }

                case METER_POV.STOP_WAIT_TIME:
                {
                    // Requests the results on PtncThread through WorkPtnc3; this is the only state
                    // the stop guard lets through while stop_pov is set.
                    StateLabel.Text=LocRM.GetString("RequestResultsString") + " ...    T(" + LocRM.GetString("SecString") + ") = " +Convert.ToString(SD.prof_list[f_prof+c_prof].TimeInterval);
                    
                    PtncThread=new Thread(new ThreadStart(WorkPtnc3));
                    PtncThread.Start();

                    break;
                }

                // In automatic mode this starts the same pause measurement as PAUSE. In manual
                // mode it puts one empty __zamer into ED.et_zam and starts RequestShortZamerDop
                // with num 0. In both modes a Ptnc worker is started afterwards.
                case METER_POV.START_PREOB_PTNC:
                {
                    // проверяем преобразователь
                    if(AutoMenuItem.Checked)
                    {
                        StateLabel.Text=LocRM.GetString("PauseString") + " ...";
                        ED.et_zam.Clear();
                        zamer_data.num=GetPause();
                        zamer_data.power=0;
                        
                        EmThread=new Thread(new ParameterizedThreadStart(RequestShortZamer));
                        EmThread.Start(zamer_data);
                    }
                    else
                    {
                        StateLabel.Text=LocRM.GetString("MeterageString") + " ...";
                        ED.et_zam.Clear();
                        ED.et_zam.Add(new DataCnv.__zamer());
                        
                        zamer_data.num=0;
                        zamer_data.power=0;
            
                        ED.stop_etalon=false;
            
                        EmThread=new Thread(new ParameterizedThreadStart( RequestShortZamerDop ));
                        EmThread.Start(zamer_data);
                    }

                    //Устанавливаем режим работы эталона

                    meter_pov_data=new __MeterPovData();
                    // PreobOutput values 1 to 7 map to et_num 2, 3, 5, 7, 8, 9 and 10; any other
                    // value, 0 included, gives 1. Example: PreobOutput 3 sends et_num 5.
                    switch(SD.PreobOutput)
                    {
                        case 1:
                            meter_pov_data.et_num=2;
                            break;
                        case 2:
                            meter_pov_data.et_num=3;
                            break;
                        case 3:
                            meter_pov_data.et_num=5;
                            break;
                        case 4:
                            meter_pov_data.et_num=7;
                            break;
                        case 5:
                            meter_pov_data.et_num=8;
                            break;
                        case 6:
                            meter_pov_data.et_num=9;
                            break;
                        case 7:
                            meter_pov_data.et_num=10;
                            break;
                        default:
                            meter_pov_data.et_num=1;
                            break;
                    }
                    meter_pov_data.pov_num=0;
                    
                    // WorkPtnc2 runs in automatic mode and WorkPtncCal2 in manual mode, and both
                    // receive meter_pov_data.
                    if (AutoMenuItem.Checked)
                        PtncThread=new Thread(new ParameterizedThreadStart(WorkPtnc2));
                    else
                        PtncThread=new Thread(new ParameterizedThreadStart(WorkPtncCal2));

                    PtncThread.Start(meter_pov_data);
                    break;
                }

                case METER_POV.PREOB_POVERKA:
                {
                    // Short measurement with a count of 3 and power 0; ED.et_zam is left as it is.
                    StateLabel.Text="" + LocRM.GetString("CalibrationString") + " ...";
                    ED.stop_etalon=false;

                    zamer_data.num=3;
                    zamer_data.power=0;
                    
                    EmThread=new Thread(new ParameterizedThreadStart(RequestShortZamer));
                    EmThread.Start(zamer_data);
                    break;
                }

                case METER_POV.GEN_OFF:
                {
                    // State2Label is hidden before StopGenerateProfile starts on GenThread.
                    StateLabel.Text=LocRM.GetString("StopSignalGenerationString") + " ...";
                    GenThread=new Thread(new ThreadStart(StopGenerateProfile));
                    State2Label.Visible=false;
                    GenThread.Start();
                    break;
                }

                case METER_POV.STOP_POV:
                {
                    // End of a run: stamps the calibration time, copies the etalon's type, number
                    // and version into SD, then restores the form.
                    SD.CalibrationDate=DateTime.Now;
                    
                    SD.Etalon=SD.EtDevice.type;
                    SD.EtNumber=SD.EtDevice.num;
                    SD.EtVersion=SD.EtDevice.version;

                    StateLabel.Visible=false;
                    State2Label.Visible=false;
                    progressBar1.Style=ProgressBarStyle.Blocks;
                    // MessageBox.Show is modal, so the list and buttons below are re-enabled only
                    // after the user presses OK.
                    MessageBox.Show(LocRM.GetString("TestingDevicesFinishString"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    ClearResults();       // выводим результаты
                    
                    // Checkboxes on the profile list return only in automatic mode.
                    if(AutoMenuItem.Checked)
                        ProfListView.CheckBoxes=true;
    
                    // ImageIndex -1 removes the cursor icon that SET_LIM placed on the tested
                    // item.
                    for(j=0;j<ProfListView.Items.Count;j++)
                        ProfListView.Items[j].ImageIndex=-1; // сделать иконку курсор в ProfListItem
    
                    ProfListView.Update();
    
                    // For MetodType 1, the cell [j+1, 2] for each entry of SD.ptnc_list is made
                    // editable again; grid row 0 is not touched.
                    if(SD.MetodType==1)
                        for(j=0;j<SD.ptnc_list.Count;j++)
                            grid1[j+1,2].DataModel.EnableEdit=true;
            
                    ProfileGroupBox.Enabled=true;
                    panel8.Enabled=true;
        
            
                    // The start, load, save and report controls and the menus are enabled again
                    // and only the stop button is disabled, so a new run can be started.
                    StartPovButton.Enabled=true;
                    MetodButton.Enabled=true;
                    LoadResultsButton.Enabled=true;
                    SaveResultsButton.Enabled=true;
                    SaveAllResults.Enabled=true;
                    ReportButton.Enabled=true;
                    NomButton.Enabled=true;
                    NominalComboBox.Enabled=true;
            
                    FileMenuItem.Enabled=true;
                    ModeMenuItem.Enabled=true;
                    OptionsMenuItem.Enabled=true;
            
                    StopPovButton.Enabled=false;
            
                    // poverka is cleared last, after the form is fully restored.
                    poverka=false;
                    break;
                }

            }
		}
	}
}
