/*
 * Drives a reference meter through ED.et_em and passes its results to the calibration sequence.
 * The worker-side methods send a device command, parse the reply from em_rx with the parser chosen
 * by ED.EtDevice.c_type, store the outcome in ED and raise one of the private event fields.
 * Several of them retry the command up to three times, 200 ms apart. ED.et_res carries that
 * outcome as 0 for success or 0xFF for failure. Most UI-side methods, whose signatures match the
 * event delegates, use Invoke to rerun on the form's thread, read ED, set SD.State and call
 * automatMeterCalibr. RequestEm or RequestEmEx fills the c_type that every measurement parse
 * switches on.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DataCnv;
using System.Threading;
using System.Resources;


namespace MivaDex
{
    public partial class MarsForm : Form
    {

        /// <summary>
        /// The custom accessors keep handlers in the onGetEtalonInfo field, which RequestEm raises
        /// once at the end of the probe on the worker thread.
        /// </summary>
        public event GetEtalonInfo OnGetEtalonInfo
        {
            add { onGetEtalonInfo += value; }
            remove { onGetEtalonInfo -= value; }
        }

        /// <summary>
        /// Handlers are kept in onGetEtalonInfoEx, raised by RequestEmEx after the probe and its
        /// single short reading.
        /// </summary>
        public event GetEtalonInfoEx OnGetEtalonInfoEx
        {
            add { onGetEtalonInfoEx += value; }
            remove { onGetEtalonInfoEx -= value; }
        }

        /// <summary>
        /// Handlers are kept in onReadZamerInfo, which RequestZamer raises after each stored
        /// reading and once more when a reading finally fails.
        /// </summary>
        public event ReadZamer OnReadZamerInfo
        {
            add { onReadZamerInfo += value; }
            remove { onReadZamerInfo -= value; }
        }

        /// <summary>
        /// Handlers are kept in onReadShortZamerInfo. RequestShortZamer, RequestShortZamerDop and
        /// RequestShortZamerDuration all raise it, so one UI handler serves all three loops.
        /// </summary>
        public event ReadShortZamer OnReadShortZamerInfo
        {
            add { onReadShortZamerInfo += value; }
            remove { onReadShortZamerInfo -= value; }
        }

        /// <summary>
        /// Probes the reference meter and fills ED.EtDevice. A zero result from reading one byte at
        /// flash address 0x1FE3 selects the system-page layout. Any other result falls back to
        /// ReadDeviceEx and the extended layout. The handler in onGetEtalonInfo runs on every path, so the UI
        /// always gets et_res and exist to act on.
        /// </summary>
        public void RequestEm()
        {
            // Runs before the flash read, and its return value is not checked. A failure here
            // surfaces only through the reads that follow.
            this.ED.et_em.SetEtalonMode(1, 0);

           // A return of 0 means the reply bytes are in ED.et_em.em_rx for ParseSysPage. Any
           // nonzero return, whatever its value, sends control to the extended path below.
           if (ED.et_em.ReadFlash(0, 0x1FE3, 1) == 0)
           {
               // If this parse fails, et_res and exist are reset so the UI sees the meter as absent.
               if (DataCnv.EmCnv.ParseSysPage(ref ED.EtDevice, ED.et_em.em_rx))
               {
                   ED.et_res = 0;
                   ED.EtDevice.exist = true;
               }
               else
               {
                   ED.et_res = 0xFF;
                   ED.EtDevice.exist = false;
               }
           }
           else
           {
               // This is the second way to identify the meter. Its reply also lands in em_rx, and
               // a nonzero return marks the meter absent with no further attempt.
               if (ED.et_em.ReadDeviceEx() == 0)
               {
                   if (DataCnv.EmCnv.ParseSysPageEx(ref ED.EtDevice, ED.et_em.em_rx))
                   {
                       ED.EtDevice.exist = true;
                       ED.et_res = 0;
                   }
                   else
                   {
                       ED.et_res = 0xFF;
                       ED.EtDevice.exist = false;
                   }
               }
               else
               {
                   ED.et_res = 0xFF;
                   ED.EtDevice.exist = false;
               }
           }

            // This is raised after all branches have set et_res and exist, so a handler can read
            // both from ED. It runs on the worker thread.
            if (onGetEtalonInfo != null)
            {
                onGetEtalonInfo();
            }
        }

        /// <summary>
        /// Same probe as RequestEm, followed by one short measurement so the current ranges can be
        /// shown. The handler in onGetEtalonInfoEx runs once on every path, as in RequestEm.
        /// </summary>
        public void RequestEmEx()
        {
            // The prelude and both identification paths match RequestEm. Only the success branches
            // add a measurement.
            this.ED.et_em.SetEtalonMode(1, 0);

           if (ED.et_em.ReadFlash(0, 0x1FE3, 1) == 0)
           {
               if (DataCnv.EmCnv.ParseSysPage(ref ED.EtDevice, ED.et_em.em_rx))
               {
                   // The 200 ms gap separates the identification command from the measurement
                   // command. Every device read in this file is preceded by the same delay.
                   Thread.Sleep(200);
                   // The parse below switches on EtDevice.c_type, which ParseSysPage has just
                   // filled, so the identification must come first. The argument 0 is the same
                   // power value that RequestShortZamerDop and RequestShortZamerDuration pass.
                   if (ED.et_em.ReadShortZamer(0) == 0)
                   {
                       // Cases 1 and 2 share one parser, and so do cases 4 and 5. Case 7 also
                       // passes 16 and the new_power_format flag from the probe. A c_type outside
                       // 0 to 7 matches no case, so ED.zam keeps whatever it held before.
                       switch (ED.EtDevice.c_type)
                       {
                           case 0:
                               DataCnv.EmCnv.ParseZamer31(ref ED.zam, ED.et_em.em_rx); break;
                           case 1:
                           case 2:
                               DataCnv.EmCnv.ParseZamer(ref ED.zam, ED.et_em.em_rx); break;
                           case 3:
                               DataCnv.EmCnv.ParseZamer33T(ref ED.zam, ED.et_em.em_rx); break;
                           case 4:
                           case 5:
                               DataCnv.EmCnv.ParseZamer31K(ref ED.zam, ED.et_em.em_rx); break;
                           case 6:
                               DataCnv.EmCnv.ParseZamer31K_100_50G_INTG(ref ED.zam, ED.et_em.em_rx); break;
                           case 7:
                               DataCnv.EmCnv.ParseZamer31KM(ref ED.zam, ED.et_em.em_rx, 16, ED.EtDevice.new_power_format); break;
                       }

                       // ED.zam now holds this reading. ShowEtalonInfoEx later copies its Ulim and
                       // Ilim into ED and SD.
                       ED.et_res = 0;
                       ED.EtDevice.exist = true;
                   }
                   else
                   {
                       ED.et_res = 0xFF; 
                   }
               }
               else
               {
                   ED.EtDevice.exist = false;
                   ED.et_res = 0xFF;
               }
           }
           else
           {
               // This extended path mirrors the one above, but here a failed measurement also sets
               // exist to false.
               if (ED.et_em.ReadDeviceEx() == 0)
               {
                   if (DataCnv.EmCnv.ParseSysPageEx(ref ED.EtDevice, ED.et_em.em_rx))
                   {
                       // The delay and measurement repeat the system-page branch, with c_type now
                       // filled by ParseSysPageEx.
                       Thread.Sleep(200);
                       if (ED.et_em.ReadShortZamer(0) == 0)
                       {
                           switch (ED.EtDevice.c_type)
                           {
                               case 0:
                                   DataCnv.EmCnv.ParseZamer31(ref ED.zam, ED.et_em.em_rx); break;
                               case 1:
                               case 2:
                                   DataCnv.EmCnv.ParseZamer(ref ED.zam, ED.et_em.em_rx); break;
                               case 3:
                                   DataCnv.EmCnv.ParseZamer33T(ref ED.zam, ED.et_em.em_rx); break;
                               case 4:
                               case 5:
                                   DataCnv.EmCnv.ParseZamer31K(ref ED.zam, ED.et_em.em_rx); break;
                               case 6:
                                   DataCnv.EmCnv.ParseZamer31K_100_50G_INTG(ref ED.zam, ED.et_em.em_rx); break;
                               case 7:
                                   DataCnv.EmCnv.ParseZamer31KM(ref ED.zam, ED.et_em.em_rx, 16, ED.EtDevice.new_power_format); break;
                           }

                           ED.EtDevice.exist = true;
                           ED.et_res = 0;
                       }
                       else
                       {
                           ED.EtDevice.exist = false;
                           ED.et_res = 0xFF; 
                       }
                   }
                   else
                   {
                       ED.EtDevice.exist = false;
                       ED.et_res = 0xFF;
                   }
               }
               else
               {
                   ED.EtDevice.exist = false;
                   ED.et_res = 0xFF;
               }
            }

            // This is raised exactly once, after whichever branch ran. et_res tells the handler
            // whether ED.zam is fresh.
            if (onGetEtalonInfoEx != null)
            {
                onGetEtalonInfoEx();
            }
        }

        /// <summary>
        /// When called from a worker thread, it clones ED.EtDevice into SD.EtDevice on that thread
        /// and then re-enters through Invoke. On the form's thread InvokeRequired is false, so the
        /// re-entered call does nothing more, and the copy is the method's whole effect.
        /// </summary>
        public void ShowEtalonInfo()
        {
            if (this.InvokeRequired)
            {
                SD.EtDevice = (DataCnv._EmInfo)ED.EtDevice.Clone();     //копируем структуру опроса эталонной н-ки в поток ui
                GetEtalonInfo d = new GetEtalonInfo(ShowEtalonInfo);
                this.Invoke(d);       //метод доступен для других потоков
            }
        }

        /// <summary>
        /// When called from a worker thread, it copies the meter info and the ranges of the latest
        /// reading into SD, then blocks in Invoke. The re-entered call on the form's thread only
        /// sets et_thread to 1.
        /// </summary>
        public void ShowEtalonInfoEx()
        {
            if (this.InvokeRequired)
            {
                SD.EtDevice = (DataCnv._EmInfo)ED.EtDevice.Clone();     //копируем структуру опроса эталонной н-ки в поток ui
                // These are read from ED.zam as RequestEmEx left it. If its measurement failed,
                // they are the values from the last successful parse.
                ED.Ulim = ED.zam.Ulim;
                ED.Ilim = ED.zam.Ilim;
                SD.Ulim = ED.zam.Ulim;
                SD.Ilim = ED.zam.Ilim;
                
                GetEtalonInfoEx d = new GetEtalonInfoEx(ShowEtalonInfoEx);
                this.Invoke(d);       //метод доступен для других потоков
            }
            else
            {
                et_thread = 1;
            }
        }


        /// <summary>
        /// This is the UI side of RequestZamer. It checks in order: a device failure, then a change
        /// of range against the nominal SD values, and only then the normal display and averaging
        /// logic. A call from another thread re-enters through Invoke.
        /// </summary>
        public void ShowZamerInfo()
        {
            if (!this.InvokeRequired)
            {
                // Cancel stops the run and marks the reference meter absent. OK only restores the
                // marquee and leaves SD.State unchanged, so the handler in automatMeterCalibr repeats the current
                // step.
                if (ED.et_res != 0)
                {
                    // The bar switches to Blocks while the dialog is shown and goes back to
                    // Marquee only on OK.
                    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString23"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.EtDevice.exist = false;
                        SD.State = METER_POV.STOP_POV;
                    }
                    else
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                    // automatMeterCalibr is called after OK and after Cancel. On Cancel it sees
                    // STOP_POV.
                    if (automatMeterCalibr != null)
                        automatMeterCalibr();
                }
                else if (SD.Unlim != ED.Ulim || SD.Inlim != ED.Ilim)
                {
                    // ED.Ulim and ED.Ilim come from the latest reading, and SD.Unlim and SD.Inlim
                    // are the expected values. For example, SD.Unlim 3 against ED.Ulim 4 lands
                    // here. OK resets the state to NONE, and Cancel stops the run.
                    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString24"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.State = METER_POV.STOP_POV;
                    }
                    else
                    {
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                        SD.State = METER_POV.NONE;
                    }
                    if (automatMeterCalibr != null)
                        automatMeterCalibr();
                }
                else
                {
                    // The newest entry is shown whatever the state. The Count check keeps an empty
                    // list from being indexed.
                    if (ED.et_zam.Count > 0)
                        ShowResultsEtalon(ED.et_zam[ED.et_zam.Count - 1]);

                    // Only the two averaging states change anything here. In any other state the
                    // reading is just displayed.
                    switch (SD.State)
                    {
                        case METER_POV.USRED_UI:
                            // Averaging waits for NumUsred readings. With NumUsred 5 and three
                            // stored readings nothing happens, and the fifth reading's event
                            // triggers UsredZam, which writes the average into SD.tmp_zam.
                            if (ED.et_zam.Count >= NumUsred)
                            {
                                ED.UsredZam(ref SD.tmp_zam);
                                ShowResultsEtalon(SD.tmp_zam);

                                // The averaged U/I value leads to GENERATE_UI, and the P branch
                                // below leads to GENERATE_P, which is the next step of the
                                // sequence.
                                SD.State = METER_POV.GENERATE_UI;
                                if (automatMeterCalibr != null)
                                    automatMeterCalibr();
                            }
                            break;
                        case METER_POV.USRED_P:
                            if (ED.et_zam.Count >= NumUsred)
                            {
                                ED.UsredZam(ref SD.tmp_zam);
                                ShowResultsEtalon(SD.tmp_zam);

                                SD.State = METER_POV.GENERATE_P;
                                if (automatMeterCalibr != null)
                                    automatMeterCalibr();
                            }
                            break;
                    }
                }
            }
            else
            {
                ReadZamer d = new ReadZamer(ShowZamerInfo);
                this.Invoke(d);       //метод доступен для других потоков
            }
        }

        /// <summary>
        /// Worker loop that takes up to the number of readings passed in data. Each reading is
        /// tried up to three times, 200 ms apart. Each success is appended to ED.et_zam, and the
        /// handler in onReadZamerInfo is raised once per reading.
        /// </summary>
        public void RequestZamer(object data)
        {
            // data must be a boxed int, or the cast throws. A count of 0 or less skips the loop,
            // so no event is raised.
            int i = (int)data;
            byte ret = 0xFF;

            for (int k = 0; k < i; k++)
            {
                // stop_pov ends the loop with break; ED.stop_etalon returns at once. Neither path
                // raises onReadZamerInfo.
                if (stop_pov == true)
                    break;
                if (ED.stop_etalon == true)
                    return;

                // Each attempt, including the first, waits 200 ms. The three attempts therefore
                // add up to 600 ms of sleep before a reading is counted as failed.
                Thread.Sleep(200);
                // ReadZamer takes no arguments, unlike the ReadShortZamer calls used by the
                // short-reading loops.
                ret = ED.et_em.ReadZamer();

                // The nested checks make at most three calls. The first call that returns 0 stops
                // the retries.
                if (ret != 0)
                {
                    Thread.Sleep(200);
                    ret = ED.et_em.ReadZamer();
                    if (ret != 0)
                    {
                        Thread.Sleep(200);
                        ret = ED.et_em.ReadZamer();
                    }
                }

                if (ret == 0)
                {
                    // This is the same c_type dispatch as in the probe, filling ED.zam from em_rx.
                    switch (ED.EtDevice.c_type)
                    {
                        case 0:
                            DataCnv.EmCnv.ParseZamer31(ref ED.zam, ED.et_em.em_rx); break;
                        case 1:
                        case 2:
                            DataCnv.EmCnv.ParseZamer(ref ED.zam, ED.et_em.em_rx); break;
                        case 3:
                            DataCnv.EmCnv.ParseZamer33T(ref ED.zam, ED.et_em.em_rx); break;
                        case 4:
                        case 5:
                            DataCnv.EmCnv.ParseZamer31K(ref ED.zam, ED.et_em.em_rx); break;
                        case 6:
                            DataCnv.EmCnv.ParseZamer31K_100_50G_INTG(ref ED.zam, ED.et_em.em_rx); break;
                        case 7:
                            DataCnv.EmCnv.ParseZamer31KM(ref ED.zam, ED.et_em.em_rx, 16, ED.EtDevice.new_power_format); break;
                    }

                    // ED.zam is filled in place by the next parse, so a copy is appended.
                    ED.et_zam.Add((__zamer)ED.zam.Clone());
                    // These ranges come from the reading itself and are compared with the nominal
                    // SD values just below.
                    ED.Ulim = ED.zam.Ulim;
                    ED.Ilim = ED.zam.Ilim;

                    ED.et_res = 0;

                    //Проверка изменения Unom и Iэталонного во время поверки
                    if (SD.Unlim != ED.Ulim || SD.Inlim != ED.Ilim)
                    {
                        // The handler is raised before the return, so ShowZamerInfo sees the
                        // mismatch and shows the range dialog. The return ends polling, and the
                        // remaining readings are not taken.
                        if (onReadZamerInfo != null)
                        {
                            onReadZamerInfo();
                        }

                        return;
                    }
                    else
                    {
                        // When the ranges match, the event fires and the loop goes on to the next
                        // reading.
                        if (onReadZamerInfo != null)
                        {
                            onReadZamerInfo();
                        }
                    }
                }
                else
                {
                    // After three failed attempts et_res is set to 0xFF. onReadZamerInfo is raised once and
                    // polling stops.
                    ED.et_res = 0xFF;
                    if (onReadZamerInfo != null)
                    {
                        onReadZamerInfo();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// This is the UI side of the three short-reading loops. A device failure and a range
        /// change each show a dialog and return early. Otherwise the state decides whether enough
        /// readings have gathered to move the sequence on.
        /// </summary>
        public void ShowShortZamerInfo()
        {
            if (!this.InvokeRequired)
            {
                // The failure dialog behaves as in ShowZamerInfo: Cancel stops the run and marks
                // the meter absent, and OK keeps the current state.
                if (ED.et_res != 0)
                {
                    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString23"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.EtDevice.exist = false;
                        SD.State = METER_POV.STOP_POV;
                    }
                    else
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                    if (automatMeterCalibr != null)
                        automatMeterCalibr();
                    return;
                }

                //Проверка изменения Unom и Iэталонного во время поверки
                if (SD.Unlim != ED.Ulim || SD.Inlim != ED.Ilim)
                {
                    // OK resets the state to NONE and Cancel stops the run. In both cases
                    // automatMeterCalibr runs and the method returns before any state-based logic.
                    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString24"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.State = METER_POV.STOP_POV;
                    }
                    else
                    {
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                        SD.State = METER_POV.NONE;
                    }
                    if (automatMeterCalibr != null)
                        automatMeterCalibr();
                    return;
                }

                // The newest stored reading is shown. The loops that overwrite index 0 show their
                // latest value here too.
                if (ED.et_zam.Count > 0)
                    ShowResultsEtalon(ED.et_zam[ED.et_zam.Count - 1]);

                // The pause lasts until et_zam holds GetPause() readings; with a pause of 10, the
                // tenth reading advances the state. A Type of 0 in the current nominal block leads
                // to START_METER_ETALON, and any other Type leads to START_CALC_TIME.
                if (SD.State == METER_POV.PAUSE)
                {
                    if (ED.et_zam.Count >= GetPause())
                    {
                        byte t = SD.NominalBlock[this.index_mode].Type;
                        if (t == 0)
                        {
                            SD.State = METER_POV.START_METER_ETALON;
                        }
                        else
                        {
                            SD.State = METER_POV.START_CALC_TIME;
                        }

                        if (automatMeterCalibr != null)
                            automatMeterCalibr();
                    }
                }
                else if (SD.State == METER_POV.PAUSE_UI)
                {
                    // The U/I pause moves on to averaging. The same et_zam count keeps growing, so
                    // NumUsred in ShowZamerInfo is compared against all readings stored since the
                    // list was last emptied.
                    if (ED.et_zam.Count >= GetPause())
                    {
                        SD.State = METER_POV.USRED_UI;
                        if (automatMeterCalibr != null)
                            automatMeterCalibr();
                    }
                }
                else if (SD.State == METER_POV.PAUSE_P)
                {
                    // The P pause moves on to averaging in the same way, ending at USRED_P.
                    if (ED.et_zam.Count >= GetPause())
                    {
                        SD.State = METER_POV.USRED_P;
                        if (automatMeterCalibr != null)
                            automatMeterCalibr();
                    }
                }
                else if (SD.State == METER_POV.START_PREOB_PTNC)
                {
                    // This advances only when AutoMenuItem is checked. Otherwise the state stays
                    // START_PREOB_PTNC however many readings arrive.
                    if (AutoMenuItem.Checked == true && ED.et_zam.Count >= GetPause())
                    {
                        SD.State = METER_POV.PREOB_POVERKA;
                        if (automatMeterCalibr != null)
                            automatMeterCalibr();
                    }
                }
                else if (SD.State == METER_POV.STOP_WAIT_TIME)
                {
                    //остановка индивидуальной поверки
                    if (ED.stop_etalon == true && stop_pov == false)
                    {
                        // Both flags are required: stop_etalon set and stop_pov clear. Each list
                        // entry whose enabled field is 0 gets a copy of et_zam[0] in slot f_prof +
                        // c_prof; with f_prof 1 and c_prof 2 that is results[3]. et_zam[0] is the
                        // slot the continuous loops overwrite.
                        for (int i = 0; i < SD.ptnc_list.Count; i++)
                        {
                            if (SD.ptnc_list[i].enabled == 0)
                            {
                                SD.ptnc_list[i].results[f_prof + c_prof].zam = (__zamer)ED.et_zam[0].Clone();
                            }
                        }

                        // Once the results are stored, the sequence moves on to GEN_OFF.
                        SD.State = METER_POV.GEN_OFF;
                        if (automatMeterCalibr != null)
                            automatMeterCalibr();
                    }
                }
            }
            else
            {
                // This marshals to the form's thread and blocks the calling worker until the
                // handler returns.
                ReadShortZamer d = new ReadShortZamer(ShowShortZamerInfo);
                this.Invoke(d);       //метод доступен для других потоков
            }
        }

        /// <summary>
        /// Takes z.num short readings at z.power, retrying each one up to three times. stop_pov
        /// returns without raising onReadShortZamerInfo.
        /// </summary>
        public void RequestShortZamer(object data)
        {
            byte ret = 0xFF;
            // data must be a boxed __ZamData, or the cast throws. z.num sets the number of
            // readings, and z.power is passed on each read.
            __ZamData z = (__ZamData)data;

            for (int i = 0; i < z.num; i++)
            {
                // This is checked once per reading, before the delay. ED.stop_etalon is not
                // checked here, although this method may set it itself.
                if (stop_pov == true)
                    return;

                Thread.Sleep(200);
                // Each of the three attempts passes the same z.power.
                ret = ED.et_em.ReadShortZamer(z.power);

                if (ret != 0)
                {
                    Thread.Sleep(200);
                    ret = ED.et_em.ReadShortZamer(z.power);
                    if (ret != 0)
                    {
                        Thread.Sleep(200);
                        ret = ED.et_em.ReadShortZamer(z.power);
                    }
                }

                if (ret == 0)
                {
                    switch (ED.EtDevice.c_type)
                    {
                        case 0:
                            DataCnv.EmCnv.ParseZamer31(ref ED.zam, ED.et_em.em_rx); break;
                        case 1:
                        case 2:
                            DataCnv.EmCnv.ParseZamer(ref ED.zam, ED.et_em.em_rx); break;
                        case 3:
                            DataCnv.EmCnv.ParseZamer33T(ref ED.zam, ED.et_em.em_rx); break;
                        case 4:
                        case 5:
                            DataCnv.EmCnv.ParseZamer31K(ref ED.zam, ED.et_em.em_rx); break;
                        case 6:
                            DataCnv.EmCnv.ParseZamer31K_100_50G_INTG(ref ED.zam, ED.et_em.em_rx); break;
                        case 7:
                            DataCnv.EmCnv.ParseZamer31KM(ref ED.zam, ED.et_em.em_rx, 16, ED.EtDevice.new_power_format); break;
                    }

                    // Each reading is appended as a clone, because ED.zam is filled in place by
                    // the next parse. The growing count drives the pause checks in
                    // ShowShortZamerInfo.
                    ED.et_zam.Add((__zamer)ED.zam.Clone());
                    ED.Ulim = ED.zam.Ulim;
                    ED.Ilim = ED.zam.Ilim;

                    ED.et_res = 0;

                    //Проверка изменения Unom и Iэталонного во время поверки
                    if (SD.Unlim != ED.Ulim || SD.Inlim != ED.Ilim)
                    {
                        // As in RequestZamer, the event fires before the return so the UI handler
                        // can show the range dialog.
                        if (onReadShortZamerInfo != null)
                        {
                            onReadShortZamerInfo();
                        }

                        return;
                    }
                    else
                    {
                        // This happens only on the last reading; with z.num 5 it is the one at i
                        // equal to 4, and only in PREOB_POVERKA. That reading is stored into each
                        // entry whose enabled field is 0.
                        if (SD.State == METER_POV.PREOB_POVERKA && i == (z.num - 1))
                        {
                            for (int j = 0; j < SD.ptnc_list.Count; j++)
                            {
                                if (SD.ptnc_list[j].enabled == 0)
                                {
                                    // The clone keeps the stored result independent of later
                                    // parses into ED.zam.
                                    SD.ptnc_list[j].results[f_prof + c_prof].zam = (__zamer)ED.zam.Clone();
                                }
                            }

                            // RequestShortZamerDuration polls this flag to end its loop, and
                            // ShowShortZamerInfo checks it in STOP_WAIT_TIME. It is set before the
                            // event below, so the handler already sees it.
                            ED.stop_etalon = true;
                        }

                        if (onReadShortZamerInfo != null)
                        {
                            onReadShortZamerInfo();
                        }
                    }
                }
                else
                {
                    // After three failed attempts the event fires once and the loop ends, leaving
                    // the earlier readings in et_zam.
                    ED.et_res = 0xFF;
                    if (onReadShortZamerInfo != null)
                    {
                        onReadShortZamerInfo();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// data is not used. The loop reads at power 0 until stop_pov is set, a range change occurs
        /// or three attempts fail. It replaces et_zam[0] instead of appending, so the list must
        /// already hold an entry and its count does not grow.
        /// </summary>
        public void RequestShortZamerDop(object data)
        {
            byte ret = 0xFF;

            // stop_pov is read only at the top of each pass, so a pass already running, with up to
            // 600 ms of sleeps, finishes first.
            while (stop_pov == false)
            {
                Thread.Sleep(200);
                ret = ED.et_em.ReadShortZamer(0);

                if (ret != 0)
                {
                    Thread.Sleep(200);
                    ret = ED.et_em.ReadShortZamer(0);
                    if (ret != 0)
                    {
                        Thread.Sleep(200);
                        ret = ED.et_em.ReadShortZamer(0);
                    }
                }

                if (ret == 0)
                {
                    switch (ED.EtDevice.c_type)
                    {
                        case 0:
                            DataCnv.EmCnv.ParseZamer31(ref ED.zam, ED.et_em.em_rx); break;
                        case 1:
                        case 2:
                            DataCnv.EmCnv.ParseZamer(ref ED.zam, ED.et_em.em_rx); break;
                        case 3:
                            DataCnv.EmCnv.ParseZamer33T(ref ED.zam, ED.et_em.em_rx); break;
                        case 4:
                        case 5:
                            DataCnv.EmCnv.ParseZamer31K(ref ED.zam, ED.et_em.em_rx); break;
                        case 6:
                            DataCnv.EmCnv.ParseZamer31K_100_50G_INTG(ref ED.zam, ED.et_em.em_rx); break;
                        case 7:
                            DataCnv.EmCnv.ParseZamer31KM(ref ED.zam, ED.et_em.em_rx, 16, ED.EtDevice.new_power_format); break;
                    }

                    // This stores ED.zam itself, not a clone as the counting loops do. Its Ulim
                    // and Ilim are copied into ED right after.
                    ED.et_zam[0] = ED.zam;
                    ED.Ulim = ED.zam.Ulim;
                    ED.Ilim = ED.zam.Ilim;
                    
                    ED.et_res = 0;

                    //Проверка изменения Unom и Iэталонного во время поверки
                    if (SD.Unlim != ED.Ulim || SD.Inlim != ED.Ilim)
                    {
                        if (onReadShortZamerInfo != null)
                        {
                            onReadShortZamerInfo();
                        }
                        // A range change raises the event and ends this loop, leaving
                        // ShowShortZamerInfo to ask the operator.
                        return;
                    }
                    else
                    {
                        if (onReadShortZamerInfo != null)
                        {
                            onReadShortZamerInfo();
                        }
                    }
                }
                else
                {
                    ED.et_res = 0xFF;
                    if (onReadShortZamerInfo != null)
                    {
                        onReadShortZamerInfo();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// This works like RequestShortZamerDop, but the loop is governed by ED.stop_etalon instead
        /// of stop_pov. RequestShortZamer sets that flag after the last reading in PREOB_POVERKA.
        /// </summary>
        public void RequestShortZamerDuration()
        {
            byte ret = 0xFF;

            // The flag is read only before each pass. Setting it does not interrupt a read already
            // under way.
            while (ED.stop_etalon == false)
            {
                Thread.Sleep(200);
                ret = ED.et_em.ReadShortZamer(0);

                if (ret != 0)
                {
                    Thread.Sleep(200);
                    ret = ED.et_em.ReadShortZamer(0);
                    if (ret != 0)
                    {
                        Thread.Sleep(200);
                        ret = ED.et_em.ReadShortZamer(0);
                    }
                }
                
                if (ret == 0)
                {
                    switch (ED.EtDevice.c_type)
                    {
                        case 0:
                            DataCnv.EmCnv.ParseZamer31(ref ED.zam, ED.et_em.em_rx); break;
                        case 1:
                        case 2:
                            DataCnv.EmCnv.ParseZamer(ref ED.zam, ED.et_em.em_rx); break;
                        case 3:
                            DataCnv.EmCnv.ParseZamer33T(ref ED.zam, ED.et_em.em_rx); break;
                        case 4:
                        case 5:
                            DataCnv.EmCnv.ParseZamer31K(ref ED.zam, ED.et_em.em_rx); break;
                        case 6:
                            DataCnv.EmCnv.ParseZamer31K_100_50G_INTG(ref ED.zam, ED.et_em.em_rx); break;
                        case 7:
                            DataCnv.EmCnv.ParseZamer31KM(ref ED.zam, ED.et_em.em_rx, 16, ED.EtDevice.new_power_format); break;
                    }

                    // Index 0 must already exist. It is the slot that the STOP_WAIT_TIME branch of
                    // ShowShortZamerInfo copies into the result lists.
                    ED.et_zam[0] = ED.zam;
                    ED.Ulim = ED.zam.Ulim;
                    ED.Ilim = ED.zam.Ilim;
                    
                    ED.et_res = 0;

                    //Проверка изменения Unom и Iэталонного во время поверки
                    if (SD.Unlim != ED.Ulim || SD.Inlim != ED.Ilim)
                    {
                        if (onReadShortZamerInfo != null)
                        {
                            onReadShortZamerInfo();
                        }
                        return;
                    }
                    else
                    {
                        if (onReadShortZamerInfo != null)
                        {
                            onReadShortZamerInfo();
                        }
                    }
                }
                else
                {
                    // A third consecutive failure reports et_res 0xFF and exits, even if
                    // stop_etalon is still false.
                    ED.et_res = 0xFF;
                    if (onReadShortZamerInfo != null)
                    {
                        onReadShortZamerInfo();
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Handlers are kept in onSetLimits and are called with the ranges ED holds after
        /// SetupLimits.
        /// </summary>
        public event SetLimits OnSetLimits
        {
            add { onSetLimits += value; }
            remove { onSetLimits -= value; }
        }

        /// <summary>
        /// data must be a boxed __Limits. An i_type of 0xFFFF selects the command without a current
        /// type, and any other value selects the extended command that sends it. The fields go by
        /// ref, so whatever the device call leaves in them is what gets stored.
        /// </summary>
        public void SetupLimits(object data)
        {
            __Limits l = (__Limits)data;
            byte ret;
            
            if (l.i_type == 0xFFFF)
            {
                ret = ED.et_em.SetLimits(ref l.u, ref l.i);
            }
            else
            {
                ret = ED.et_em.SetLimitsEx(ref l.u, ref l.i, ref l.i_type);
            }

            // Both 0 and 0xFF are taken as accepted. The ranges in ED are updated only on these
            // results, so onSetLimits always reports the last values ED holds.
            if(ret == 0 || ret == 0xFF)
            {
                // On the plain path ED.IlimType becomes 0xFFFF. SetLimitsInfo then compares that
                // value against SD.InlimType.
                ED.Ulim = l.u;
                ED.Ilim = l.i;
                ED.IlimType = l.i_type;

                ED.et_res = 0;
            }
            else
            {
                // On rejection ED keeps its previous ranges. The event below reports those older
                // values together with et_res 0xFF.
                ED.et_res = 0xFF;
            }

            if (onSetLimits != null)
            {
                // The values go through the event arguments. SetLimitsInfo reads them from its
                // parameters, not from ED.
                onSetLimits(ED.Ulim, ED.Ilim, ED.IlimType);
            }
        }

        /// <summary>
        /// This is the UI side of SetupLimits. When u, i and i_type all equal the nominal SD
        /// values, the state becomes GENERATE. For example, matching u and i with i_type 0xFFFF
        /// against an SD.InlimType of 2 counts as a mismatch and shows the dialog.
        /// </summary>
        public void SetLimitsInfo(UInt16 u, UInt16 i, UInt16 i_type)
        {
            if (!this.InvokeRequired)
            {
                if (ED.et_res != 0)
                {
                    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString23"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        // After Cancel, automatMeterCalibr below is invoked so the sequence processes STOP_POV.
                        SD.State = METER_POV.STOP_POV;
                        SD.EtDevice.exist = false;
                    }
                    else
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                    if (automatMeterCalibr != null)
                        automatMeterCalibr();
                }
                else
                {
                    if (u != SD.Unlim || i != SD.Inlim || i_type != SD.InlimType)
                    {
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                        // OK here only restores the marquee and leaves SD.State unchanged, so
                        // automatMeterCalibr repeats the limit step. Cancel stops the run.
                        if (MessageBox.Show(LocRM.GetString("CalibrationErrorString25"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                        {
                            SD.State = METER_POV.STOP_POV;
                        }
                        else
                            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                    }
                    else
                    {
                        SD.State = METER_POV.GENERATE;
                    }
                    if (automatMeterCalibr != null)
                        automatMeterCalibr();
                }
            }
            else
            {
                // The three values are passed through Invoke as arguments, so the form's thread
                // gets exactly what the worker reported.
                SetLimits d = new SetLimits(SetLimitsInfo);
                this.Invoke(d, u, i, i_type);       //метод доступен для других потоков
            }
        }

        /// <summary>
        /// Handlers are kept in onSetEtalonMode, which SetEtalonCalibrMode raises once after its
        /// attempts.
        /// </summary>
        public event SetEtalonMode OnSetEtalonMode
        {
            add { onSetEtalonMode += value; }
            remove { onSetEtalonMode -= value; }
        }

        public void SetEtalonCalibrMode(object data)
        {
            // data must be a boxed ushort. The first argument is 0 here, whereas the probes call
            // SetEtalonMode with 1 and a power of 0.
            ushort dev_power = (ushort)data;
            byte ret = 0xFF;
            //Запись мощности в пзу устройства
            ret = ED.et_em.SetEtalonMode(0, dev_power);

            // Up to three attempts are made, 200 ms apart. Unlike the read loops, the first
            // attempt has no delay before it.
            if (ret != 0)
            {
                Thread.Sleep(200);
                ret = ED.et_em.SetEtalonMode(0, dev_power);
                if (ret != 0)
                {
                    Thread.Sleep(200);
                    ret = ED.et_em.SetEtalonMode(0, dev_power);
                }
            }

            if (ret == 0)
            {
                ED.et_res = 0;
            }
            else
            {
                ED.et_res = 0xFF;
            }

            // The event carries no arguments. SetEtalonModeInfo reads the outcome from ED.et_res.
            if (onSetEtalonMode != null)
            {
                onSetEtalonMode();
            }
        }

        /// <summary>
        /// On success, moves straight to METER_POVERKA. On failure, Cancel stops the run and marks
        /// the reference meter absent. OK keeps the state, and automatMeterCalibr repeats the step.
        /// </summary>
        public void SetEtalonModeInfo()
        {
            if (!this.InvokeRequired)
            {
                if (ED.et_res != 0)
                {
                    this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString23"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.State = METER_POV.STOP_POV;
                        SD.EtDevice.exist = false;
                    }
                    else
                        this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
                    if (automatMeterCalibr != null)
                        automatMeterCalibr();
                }
                else
                {
                    SD.State = METER_POV.METER_POVERKA;
                    if (automatMeterCalibr != null)
                        automatMeterCalibr();
                }
            }
            else
            {
                // This marshals the notification to the form's thread and blocks the worker until
                // SetEtalonModeInfo finishes there.
                SetEtalonMode d = new SetEtalonMode(SetEtalonModeInfo);
                this.Invoke(d);       //метод доступен для других потоков
            }
        }
    }
}
