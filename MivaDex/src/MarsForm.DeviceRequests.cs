/*
 * Worker-thread code drives a reference meter, a generator and a list of networked devices, and
 * form-thread handlers turn each outcome into the next calibration step. A request method calls
 * the device through ED, records a result code and parsed data in ED, then raises a private
 * delegate exposed through a public add/remove event. The matching handler checks InvokeRequired.
 * On a worker thread it marshals itself onto the form with Control.Invoke, which blocks the worker
 * until the handler returns. On the form thread it reads ED or the snapshot copied into SD, may
 * show an OK/Cancel prompt, sets SD.State and calls automatMeterCalibr to move the state machine
 * on. Device calls are mostly retried up to three times, with 200 ms sleeps between attempts.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DataCnv;
using DeviceExchange;

using SourceLibrary;
using SourceLibrary.Drawing;

using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;


namespace MivaDex
{
    public partial class MarsForm : System.Windows.Forms.Form
    {
        #region EtalonMeter

        /// <summary>
        /// Public add/remove wrapper over the private onReadModeZamerInfo delegate, which
        /// RequestModeZamer raises after every measurement pass and once more on a failed read.
        /// </summary>
        public event ReadModeZamer OnReadModeZamerInfo
        {
            add { onReadModeZamerInfo += value; }
            remove { onReadModeZamerInfo -= value; }
        }
        /// <summary>
        /// Blocks its thread in a poll loop until a stop flag is set, a read fails or the limits
        /// differ. When the subscribed handler marshals with Invoke, as ShowModeZamerInfo does,
        /// each pass also waits for that handler and any message box it shows. The closing
        /// SetEtalonMode(1,0) call and onStopModeZamerInfo always run after the loop, whatever
        /// ended it.
        /// </summary>
        public void RequestModeZamer()
        {
            byte result = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;

            // Each pass reads one measurement and raises onReadModeZamerInfo once. The loop ends on either stop
            // flag, a failed read, or a change in the limits.
            while (true)
            {
                // The stop flags are read only at the top of a pass, so a stop set during a pass
                // takes effect at the start of the next one.
                if (ED.stop_etalon == true) break;
                if (stop_pov == true) break;

                // Up to three attempts with 200 ms pauses between them. In the worst case that is
                // three calls and 400 ms of sleep before the pass counts as failed.
                result = ED.et_em.SetEtalonMode(0, 0);

                if ((result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES))
                {
                    Thread.Sleep(200);
                    result = ED.et_em.SetEtalonMode(0, 0);

                    if ((result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES))
                    {
                        Thread.Sleep(200);
                        result = ED.et_em.SetEtalonMode(0, 0);
                    }
                }

                if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    // c_type selects the parser for the reply held in em_rx. Types 1 and 2 share
                    // ParseZamer, and 4 and 5 share ParseZamer31K. A value outside 0 to 7 parses
                    // nothing, so ED.zam keeps its previous contents and is still copied and
                    // reported below.
                    switch (ED.EtDevice.c_type)
                    {
                        case 0:
                            EmCnv.ParseZamer31(ref ED.zam, ED.et_em.em_rx);
                            break;
                        case 1:
                            EmCnv.ParseZamer(ref ED.zam, ED.et_em.em_rx);
                            break;
                        case 2:
                            EmCnv.ParseZamer(ref ED.zam, ED.et_em.em_rx);
                            break;
                        case 3:
                            EmCnv.ParseZamer33T(ref ED.zam, ED.et_em.em_rx);
                            break;

                       case 4:
                            EmCnv.ParseZamer31K(ref ED.zam, ED.et_em.em_rx);
                            break;
                        case 5:
                            EmCnv.ParseZamer31K(ref ED.zam, ED.et_em.em_rx);
                            break;
                        case 6:
                            EmCnv.ParseZamer31K_100_50G_INTG(ref ED.zam, ED.et_em.em_rx);
                            break;
                        case 7:
                            // Only type 7 passes extra arguments: the constant 16 and the device's
                            // new_power_format setting.
                            EmCnv.ParseZamer31KM(ref ED.zam, ED.et_em.em_rx, 16, ED.EtDevice.new_power_format);
                            break;

                     }

                    // SD.tmp_zam gets the result of Clone rather than the ED.zam reference, so the
                    // form-thread handler does not read the object the next pass parses into.
                    SD.tmp_zam = (__zamer)ED.zam.Clone();

                    // The limits come from the parsed measurement, so a parser that leaves ED.zam
                    // unchanged also leaves these values as they were.
                    ED.Ulim = ED.zam.Ulim;
                    ED.Ilim = ED.zam.Ilim;

                    ED.et_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;

                    // The same limit comparison is repeated in ShowModeZamerInfo. Breaking here
                    // ends polling once the handler has reported the mismatch, and onReadModeZamerInfo is raised
                    // only once on this path.
                    if ((SD.Unlim != ED.Ulim) || (SD.Inlim != ED.Ilim))
                    {
                        if (onReadModeZamerInfo != null)
                        {
                            onReadModeZamerInfo();
                        }

                        break;
                    }
                    if (onReadModeZamerInfo != null)
                    {
                        onReadModeZamerInfo();
                    }
                }
                else
                {
                    // A failed read also ends polling. et_res is overwritten by the mode (1,0)
                    // result below before onStopModeZamerInfo is raised.
                    ED.et_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;

                    if (onReadModeZamerInfo != null)
                    {
                        onReadModeZamerInfo();
                    }

                    break;
                }
            }

            // Runs once after the loop, with the same three-attempt retry. Its result, not the
            // last measurement, decides et_res.
            result = ED.et_em.SetEtalonMode(1, 0);
            if ((result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES))
            {
                Thread.Sleep(200);
                result = ED.et_em.SetEtalonMode(1, 0);

                if ((result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES))
                {
                    Thread.Sleep(200);
                    result = ED.et_em.SetEtalonMode(1, 0);
                }
            }

            if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                ED.et_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;
            else
                ED.et_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;

            // onStopModeZamerInfo is raised after et_res holds the outcome of the final mode switch, not of the last
            // measurement.
            if (onStopModeZamerInfo != null)
            {
                onStopModeZamerInfo();
            }
        }
        /// <summary>
        /// Checks a failed read first, then a limit mismatch, and only when both pass does it
        /// display and store the measurement. The two error branches call automatMeterCalibr; the
        /// success branch does not.
        /// </summary>
        public void ShowModeZamerInfo()
        {
            if (!this.InvokeRequired)
            {

                // Cancel marks the reference device absent and stops calibration. OK leaves
                // SD.State as it was, so automatMeterCalibr re-enters the same state.
                if (ED.et_res != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    // The progress bar stops animating while the prompt is up, and it returns to
                    // Marquee only if the user chooses to continue.
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString23"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.EtDevice.exist = false;
                        SD.State = METER_POV.STOP_POV;
                    }
                    else
                    {
                        progressBar1.Style = ProgressBarStyle.Marquee;
                    }

                    // automatMeterCalibr is called directly on the form thread. It finishes before
                    // this handler returns, and so before the blocked worker resumes.
                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }

                if ((SD.Unlim != ED.Ulim) || (SD.Inlim != ED.Ilim))
                {
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    // When the limits differ from the expected ones, OK sets the state to NONE and
                    // Cancel stops calibration. automatMeterCalibr is raised in both cases so the state machine
                    // moves on.
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString24"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.State = METER_POV.STOP_POV;
                    }
                    else
                    {
                        progressBar1.Style = ProgressBarStyle.Marquee;
                        SD.State = METER_POV.NONE;
                    }

                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }

                // Shows the snapshot taken in RequestModeZamer, not ED.zam, which the worker
                // overwrites on its next pass.
                ShowResultsEtalon(SD.tmp_zam);

                int i;

                // Only entries with enabled == 0, the value PtncInfo sets after a successful read,
                // receive a clone of the measurement. It is stored at results[f_prof + c_prof].
                // For example, f_prof 0 and c_prof 2 write results[2], and entries marked 2 keep
                // whatever that slot held.
                for (i = 0; i < SD.ptnc_list.Count; i++)
                {
                    if (SD.ptnc_list[i].enabled == 0)
                    {
                        SD.ptnc_list[i].results[f_prof + c_prof].zam = (__zamer)SD.tmp_zam.Clone();
                    }
                }

                return;
            }

            // Control.Invoke runs this method again on the form thread and blocks the calling
            // worker until it returns.
            ReadModeZamer method = new ReadModeZamer(ShowModeZamerInfo);

            this.Invoke(method);
        }

        /// <summary>
        /// Public add/remove wrapper over onStopModeZamerInfo, which RequestModeZamer raises once
        /// after its poll loop ends.
        /// </summary>
        public event StopModeZamer OnStopModeZamerInfo
        {
            add { onStopModeZamerInfo += value; }
            remove { onStopModeZamerInfo -= value; }
        }
        /// <summary>
        /// ED.et_res here reflects the final SetEtalonMode(1,0) call. A failure shows the same
        /// prompt as ShowModeZamerInfo. Success sets GEN_OFF, the state StopGenerate checks for,
        /// and advances the state machine.
        /// </summary>
        public void StopModeZamerInfo()
        {
            if (!this.InvokeRequired)
            {
                if (ED.et_res != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString23"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.EtDevice.exist = false;
                        SD.State = METER_POV.STOP_POV;
                    }
                    else
                    {
                        progressBar1.Style = ProgressBarStyle.Marquee;
                    }

                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }


                SD.State = METER_POV.GEN_OFF;

                if (automatMeterCalibr != null)
                {
                    automatMeterCalibr.Invoke();
                }

                return;

            }

            // Re-enters on the form thread; the worker stays blocked until the handler, including
            // its call to automatMeterCalibr, has finished.
            StopModeZamer method = new StopModeZamer(StopModeZamerInfo);

            this.Invoke(method);

        }

        #endregion

        #region Generator

        /// <summary>
        /// Public add/remove wrapper over onReadGen, raised once by each RequestGen call.
        /// </summary>
        public event ReadGen OnReadGen
        {
            add { onReadGen += value; }
            remove { onReadGen -= value; }
        }
        /// <summary>
        /// Public add/remove wrapper over onReadGenEx, raised once by each RequestGenEx call.
        /// </summary>
        public event ReadGenEx OnReadGenEx
        {
            add { onReadGenEx += value; }
            remove { onReadGenEx -= value; }
        }
        /// <summary>
        /// Makes a single state read with no retry. gen_res records only whether the exchange
        /// succeeded. A reply that CreateGeneratorState rejects leaves gen_res at SUCCES but clears
        /// GenInfo.exists, so readers need to check both.
        /// </summary>
        public void RequestGen()
        {
            if (ED.gen.GetGeneratorState() == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
            {
                ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES; 
                if (GenCnv.CreateGeneratorState(ref ED.GenInfo, ED.gen.gen_rx, LocRM.GetString("EfString")) == false)
                {
                    ED.GenInfo.exists = false;
                }
            }
            else
            {
                ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                ED.GenInfo.exists = false;
            }

            if (onReadGen != null)
            {
                onReadGen();
            }
        }
        /// <summary>
        /// Sends OnOffGenerator(1), waits 200 ms, then reads the state once. Unlike RequestGen, it
        /// ignores the return of CreateGeneratorState, so exists is cleared only when one of the
        /// two device calls fails.
        /// </summary>
        public void RequestGenEx()
        {
            byte result = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;

            result = ED.gen.OnOffGenerator(1);

            if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
            {
                Thread.Sleep(200);

                if (ED.gen.GetGeneratorState() == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;
                    GenCnv.CreateGeneratorState(ref ED.GenInfo, ED.gen.gen_rx, LocRM.GetString("EfString"));
                }
                else
                {
                    ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                    ED.GenInfo.exists = false;
                }
            }
            else
            {
                ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                ED.GenInfo.exists = false;
            }

            if (onReadGenEx != null)
            {
                onReadGenEx();
            }
        }

        /// <summary>
        /// The copy into SD.GenInfo happens on the calling worker thread before Invoke. The
        /// re-entered call on the form thread returns at once, so a direct call from the form
        /// thread copies nothing.
        /// </summary>
        public void GenInfo()
        {
            if (!this.InvokeRequired)
            {
                return;
            }
            else
            {
                SD.GenInfo = (_GenState)ED.GenInfo.Clone();

                ReadGen method = new ReadGen(GenInfo);

                this.Invoke(method);
            }
        }
        /// <summary>
        /// Uses the same copy-then-Invoke pattern as GenInfo. On the form thread it sets gen_thread
        /// to 1 after the worker has already copied ED.GenInfo.
        /// </summary>
        public void GenInfoEx()
        {
            if (!this.InvokeRequired)
            {
                gen_thread = 1;
            }
            else
            {
                SD.GenInfo = (_GenState)ED.GenInfo.Clone();

                ReadGenEx method = new ReadGenEx(GenInfoEx);

                this.Invoke(method);
            }
        }

        /// <summary>
        /// Public add/remove wrapper over onGenProf, raised once at the end of every
        /// GenerateProfile call.
        /// </summary>
        public event GenProf OnGenProf
        {
            add { onGenProf += value; }
            remove { onGenProf -= value; }
        }
        /// <summary>
        /// Runs three stages in order: load the profile, call OnOffGenerator(0), then read the
        /// state. Each stage gets up to three attempts 200 ms apart, with a further 200 ms pause
        /// before stages two and three. The first stage that still fails sets gen_res to
        /// EXECUTION_ERROR and clears exists, and the later stages are skipped. onGenProf is raised
        /// in every case.
        /// </summary>
        public void GenerateProfile()
        {
            byte result = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;

            // Encodes ED.GenProf into gen_tx.words using Ku, Ki and intg from the last state
            // parsed into ED.GenInfo, plus VoltageDivider. It therefore relies on an earlier
            // successful state read.
            GenCnv.CreateProfileForGenerate(ref ED.gen.gen_tx.words, ED.GenProf, ED.GenInfo.Ku, ED.GenInfo.Ki, ED.GenInfo.intg, VoltageDivider);
            // The byte count passed to each load attempt also comes from ED.GenInfo and is the
            // same on every retry.
            result = ED.gen.LoadProfileToDevice(ED.GenInfo.NumBytesForLoadProfile);

            if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
            {
                Thread.Sleep(200);
                result = ED.gen.LoadProfileToDevice(ED.GenInfo.NumBytesForLoadProfile);

                if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    Thread.Sleep(200);
                    result = ED.gen.LoadProfileToDevice(ED.GenInfo.NumBytesForLoadProfile);
                }
            }

            if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
            {
                Thread.Sleep(200);
                result = ED.gen.OnOffGenerator(0);

                if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    Thread.Sleep(200);
                    result = ED.gen.OnOffGenerator(0);

                    if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                    {
                        Thread.Sleep(200);
                        result = ED.gen.OnOffGenerator(0);
                    }
                }

                if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    Thread.Sleep(200);
                    // The state read after the switch refreshes ED.GenInfo, which Generate copies
                    // into SD.GenInfo before it runs on the form thread.
                    result = ED.gen.GetGeneratorState();

                    if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                    {
                        Thread.Sleep(200);
                        result = ED.gen.GetGeneratorState();

                        if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                        {
                            Thread.Sleep(200);
                            result = ED.gen.GetGeneratorState();
                        }
                    }

                    if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                    {
                        ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;
                        if (GenCnv.CreateGeneratorState(ref ED.GenInfo, ED.gen.gen_rx, LocRM.GetString("EfString")) == false)
                        {
                            ED.GenInfo.exists = false;
                        }
                    }
                    else
                    {
                        ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                        ED.GenInfo.exists = false;
                    }
                }
                else
                {
                    ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                    ED.GenInfo.exists = false;
                }
            }
            else
            {
                ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                ED.GenInfo.exists = false;
            }

            if (onGenProf != null)
            {
                onGenProf();
            }
        }
        /// <summary>
        /// On a worker thread it copies ED.GenInfo into SD.GenInfo and re-enters itself through a
        /// ReadGenEx delegate with Invoke. On the form thread it maps the generating state in
        /// SD.State to the next state and calls automatMeterCalibr.
        /// </summary>
        public void Generate()
        {
            if (!this.InvokeRequired)
            {
                // Cancel requests a recalculation, stops calibration and marks the generator
                // absent. OK clears need_recalc and leaves SD.State unchanged, so
                // automatMeterCalibr re-enters the same generating state.
                if (ED.gen_res != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString26"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.need_recalc = true;
                        SD.State = METER_POV.STOP_POV;
                        SD.GenInfo.exists = false;
                    }
                    else
                    {
                        progressBar1.Style = ProgressBarStyle.Marquee;
                        SD.need_recalc = false;
                    }

                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }

                // Goes straight to PAUSE for the IZER method, or START_PREOB_PTNC otherwise, when
                // Podstr is false or none of Pchek, Uchek, Ichek and Achek is set; otherwise it
                // goes to PAUSE_UI. Example: Podstr true and only Ichek true gives PAUSE_UI.
                if (SD.State == METER_POV.GENERATE)
                {
                    if (Podstr == false || (Pchek == false && Uchek == false && Ichek == false && Achek == false))
                    {
                        if (SD.MetodType == METHOD_TYPE.IZER)
                        {
                            SD.State = METER_POV.PAUSE;
                        }
                        else
                        {
                            SD.State = METER_POV.START_PREOB_PTNC;
                        }
                    }
                    else
                    {
                        SD.State = METER_POV.PAUSE_UI;
                    }

                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }

                // GENERATE_UI always sets need_recalc. It goes on to PAUSE_P only when Pchek is
                // set; otherwise it takes the same exit as GENERATE.
                if (SD.State == METER_POV.GENERATE_UI)
                {
                    SD.need_recalc = true;

                    if (Pchek == false)
                    {
                        if (SD.MetodType == METHOD_TYPE.IZER)
                        {
                            SD.State = METER_POV.PAUSE;
                        }
                        else
                        {
                            SD.State = METER_POV.START_PREOB_PTNC;
                        }
                    }
                    else
                    {
                        SD.State = METER_POV.PAUSE_P;
                    }

                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }

                // GENERATE_P sets need_recalc and chooses between PAUSE and START_PREOB_PTNC by
                // method type alone.
                if (SD.State == METER_POV.GENERATE_P)
                {
                    SD.need_recalc = true;

                    if (SD.MetodType == METHOD_TYPE.IZER)
                    {
                        SD.State = METER_POV.PAUSE;
                    }
                    else
                    {
                        SD.State = METER_POV.START_PREOB_PTNC;
                    }
                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }

                // Any other state leaves SD.State alone and does not call automatMeterCalibr.
                return;
            }

            // Copies the generator state on the worker thread so the form-thread pass reads the
            // state from the last read.
            SD.GenInfo = (_GenState)ED.GenInfo.Clone();
            ReadGenEx method = new ReadGenEx(Generate);
            this.Invoke(method);
        }

        /// <summary>
        /// Public add/remove wrapper over onStopGenProf, raised once at the end of every
        /// StopGenerateProfile call.
        /// </summary>
        public event StopGenProf OnStopGenProf
        {
            add { onStopGenProf += value; }
            remove { onStopGenProf -= value; }
        }
        /// <summary>
        /// Works like GenerateProfile without the load stage: OnOffGenerator(1), then a state read,
        /// each with up to three attempts. Failure handling is the same, and onStopGenProf is
        /// raised in every case.
        /// </summary>
        public void StopGenerateProfile()
        {
            byte result = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;

            result = ED.gen.OnOffGenerator(1);
            if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
            {
                Thread.Sleep(200);
                result = ED.gen.OnOffGenerator(1);

                if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    Thread.Sleep(200);
                    result = ED.gen.OnOffGenerator(1);
                }
            }

            if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
            {
                Thread.Sleep(200);
                result = ED.gen.GetGeneratorState();

                if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    Thread.Sleep(200);
                    result = ED.gen.GetGeneratorState();

                    if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                    {
                        Thread.Sleep(200);
                        result = ED.gen.GetGeneratorState();
                    }
                }

                if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;
                    if (GenCnv.CreateGeneratorState(ref ED.GenInfo, ED.gen.gen_rx, LocRM.GetString("EfString")) == false)
                    {
                        ED.GenInfo.exists = false;
                    }
                }
                else
                {
                    ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                    ED.GenInfo.exists = false;
                }
            }
            else
            {
                ED.gen_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                ED.GenInfo.exists = false;
            }

            if (onStopGenProf != null)
            {
                onStopGenProf();
            }
        }
        /// <summary>
        /// Shows the same failure prompt as Generate, but OK here leaves need_recalc untouched.
        /// </summary>
        public void StopGenerate()
        {
            if (!this.InvokeRequired)
            {
                if (ED.gen_res != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    if (MessageBox.Show(LocRM.GetString("CalibrationErrorString26"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    {
                        SD.State = METER_POV.STOP_POV;
                        SD.GenInfo.exists = false;
                    }
                    else
                    {
                        progressBar1.Style = ProgressBarStyle.Marquee;
                    }

                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }

                // States other than GEN_OFF do nothing and do not raise automatMeterCalibr.
                if (SD.State == METER_POV.GEN_OFF)
                {
                    // Sets image 0 on the list item of the profile just finished, before c_prof
                    // may move to another one.
                    ProfListView.Items[c_prof].ImageIndex = 0;
                    bool not_end = false;

                    int i;
                    // Moving on needs AutoMenuItem checked and was_stop_pov false. The search
                    // starts after c_prof and takes the first checked item. Example: c_prof 1,
                    // item 2 unchecked and item 3 checked gives c_prof 3 and SET_LIM; no checked
                    // item after c_prof gives STOP_POV.
                    if ((AutoMenuItem.Checked) && (was_stop_pov == false))
                    {
                        for (i = c_prof + 1; i < ProfListView.Items.Count; i++)
                        {
                            if (ProfListView.Items[i].Checked == true)
                            {
                                c_prof = i;
                                not_end = true;
                                break;
                            }
                        }
                    }

                    if (not_end == false)
                    {
                        SD.State = METER_POV.STOP_POV;
                    }
                    else
                    {
                        SD.State = METER_POV.SET_LIM;
                    }

                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }

                    return;
                }

                return;
            }

            // Takes the same snapshot as Generate, then re-enters through a StopGenProf delegate.
            SD.GenInfo = (_GenState)ED.GenInfo.Clone();
            StopGenProf method = new StopGenProf(StopGenerate);
            this.Invoke(method);
        }

        #endregion

        #region PNC

        /// <summary>
        /// Public add/remove wrapper over onReadPtnc, whose arguments are a list index and a flag
        /// marking the final report; PtncInfo has this signature.
        /// </summary>
        public event ReadPtnc OnReadPtnc
        {
            add { onReadPtnc += value; }
            remove { onReadPtnc -= value; }
        }
        /// <summary>
        /// Reads the one device whose ip and port are already set in ED.ptnch, with no retry. It
        /// always reports ED.ptnc_index with last set to true.
        /// </summary>
        public void RequestPtnch()
        {
            if (ED.ptnch.ReadDevice() == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
            {
                // The device number is big-endian in r_buf[0] and r_buf[1]: bytes 0x01 and 0x02
                // give 0x0102 = 258. The version is the next two bytes as decimal text, so 1 and 5
                // give 1.5.
                ED.ptnc_number = (UInt16)(ED.ptnch.r_buf[0] << 8);
                ED.ptnc_number = (UInt16)(ED.ptnc_number + ED.ptnch.r_buf[1]);
                ED.ptnc_version = Convert.ToString(ED.ptnch.r_buf[2]) + "." + Convert.ToString(ED.ptnch.r_buf[3]);

                ED.ptnc_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;
            }
            else
            {
                ED.ptnc_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
            }

            if (onReadPtnc != null)
            {
                onReadPtnc(ED.ptnc_index, true);
            }
        }
        /// <summary>
        /// Index -1 is the completion signal from RequestPtnchEx and sets ptnc_thread to 1. An
        /// index of 0 or more updates a grid row unless ED.stop_request is set. A true last flag
        /// clears requesting in either case.
        /// </summary>
        public void PtncInfo(int index, bool last)
        {
            if (!this.InvokeRequired)
            {
                if (index >= 0)
                {
                    if (ED.stop_request == false)
                    {
                        SourceGrid2.VisualModels.Common cell_image = new SourceGrid2.VisualModels.Common(false);
                        cell_image.BackColor = Color.DarkGray;
                        cell_image.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;

                        // The row written is ED.ptnc_index + 1, not the index argument. The
                        // callers here pass ED.ptnc_index itself, and Invoke keeps the worker from
                        // changing it before the row is written.
                        if (ED.ptnc_res == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                        {
                            // enabled 0 marks a device that answered. ShowModeZamerInfo stores
                            // measurements only for entries with this value.
                            SD.ptnc_list[ED.ptnc_index].enabled = 0;
                            SD.ptnc_list[ED.ptnc_index].number = ED.ptnc_number;
                            SD.ptnc_list[ED.ptnc_index].version = ED.ptnc_version;

                            cell_image.Image = imageList1.Images[2];

                            grid1[ED.ptnc_index + 1, 1].VisualModel = cell_image;
                            grid1[ED.ptnc_index + 1, 1].Value = "№ " + Convert.ToString(SD.ptnc_list[ED.ptnc_index].number) + "; " + SD.ptnc_list[ED.ptnc_index].version;
                        }
                        else
                        {
                            // enabled 2 marks a failed read. RequestPtnchEx still tries such
                            // entries, since it skips only entries marked 1.
                            SD.ptnc_list[ED.ptnc_index].enabled = 2;

                            cell_image.Image = imageList1.Images[0];

                            grid1[ED.ptnc_index + 1, 1].VisualModel = cell_image;
                            grid1[ED.ptnc_index + 1, 1].Value = "";
                        }
                    }
                }
                else
                {
                    ptnc_thread = 1;
                }

                if (last)
                {
                    requesting = false;
                }

                return;
            }

            // Invoke takes the arguments as an object array, in the order of ReadPtnc's
            // parameters.
            ReadPtnc method = new ReadPtnc(PtncInfo);

            object[] objs = new object[2];

            objs[0] = index;
            objs[1] = last;

            this.Invoke(method, objs);
        }

        /// <summary>
        /// Points ED.ptnch at each entry's ip and port in turn and reports every result. last is
        /// set only on the final entry, so PtncInfo clears requesting once.
        /// </summary>
        public void RequestAllPtnch()
        {
            int i;
            for (i = 0; i < SD.ptnc_list.Count; i++)
            {
                // stop_pov ends the walk without an event, so requesting stays as it was.
                // ED.stop_request instead raises one event with last true for the previously read
                // index, which clears requesting.
                if (stop_pov) break;
                if (ED.stop_request)
                {
                    if (onReadPtnc != null)
                    {
                        onReadPtnc(ED.ptnc_index, true);
                    }

                    break;
                }

                // Pauses 200 ms before each device, including the first.
                Thread.Sleep(200);

                ED.ptnch.ip = SD.ptnc_list[i].ip;
                ED.ptnch.port = SD.ptnc_list[i].port;
                ED.ptnc_index = i;

                if (ED.ptnch.ReadDevice() == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                {
                    ED.ptnc_number = (UInt16)(ED.ptnch.r_buf[0] << 8);
                    ED.ptnc_number = (UInt16)(ED.ptnc_number + ED.ptnch.r_buf[1]);
                    ED.ptnc_version = Convert.ToString(ED.ptnch.r_buf[2]) + "." + Convert.ToString(ED.ptnch.r_buf[3]);

                    ED.ptnc_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;
                }
                else
                {
                    ED.ptnc_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                }

                if (onReadPtnc != null)
                {
                    // Only the final meter in the list is flagged last. An empty list raises onReadPtnc
                    // nothing at all.
                    onReadPtnc(ED.ptnc_index, i == SD.ptnc_list.Count - 1);
                }
            }
        }
        /// <summary>
        /// Visits only entries whose enabled is not 1 and reads each with up to two attempts. A
        /// device counts as good only if both the read and the following StopMode succeed. Each
        /// result is reported with last false. After a 200 ms pause, one call with index -1 signals
        /// completion, and this call is made even when stop_pov ends the loop early.
        /// </summary>
        public void RequestPtnchEx()
        {
            int i;
            byte result = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;

            for (i = 0; i < SD.ptnc_list.Count; i++)
            {
                if (stop_pov) break;

                if (SD.ptnc_list[i].enabled != 1)
                {
                    Thread.Sleep(200);

                    ED.ptnch.ip = SD.ptnc_list[i].ip;
                    ED.ptnch.port = SD.ptnc_list[i].port;
                    ED.ptnc_index = i;

                    result = ED.ptnch.ReadDevice();

                    if (result != DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                    {
                        Thread.Sleep(200);
                        result = ED.ptnch.ReadDevice();
                    }

                    if (result == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                    {
                        ED.ptnc_number = (UInt16)(ED.ptnch.r_buf[0] << 8);
                        ED.ptnc_number = (UInt16)(ED.ptnc_number + ED.ptnch.r_buf[1]);
                        ED.ptnc_version = Convert.ToString(ED.ptnch.r_buf[2]) + "." + Convert.ToString(ED.ptnch.r_buf[3]);

                        if (ED.ptnch.StopMode() == DEVICE_EXCHANGE_RESULT_CODES.SUCCES)
                        {
                            ED.ptnc_res = DEVICE_EXCHANGE_RESULT_CODES.SUCCES;
                        }
                        else
                        {
                            ED.ptnc_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                        }
                    }
                    else
                    {
                        ED.ptnc_res = DEVICE_EXCHANGE_RESULT_CODES.EXECUTION_ERROR;
                    }

                    if (onReadPtnc != null)
                    {
                        onReadPtnc(ED.ptnc_index, false);
                    }
                }
            }

            Thread.Sleep(200);

            if (onReadPtnc != null)
            {
                onReadPtnc(-1, false);
            }
        }

        /// <summary>
        /// Public add/remove wrapper over the onStartPtnc delegate field.
        /// </summary>
        public event StartPtnc OnStartPtnc
        {
            add { onStartPtnc += value; }
            remove { onStartPtnc -= value; }
        }

        #endregion
    }
}
