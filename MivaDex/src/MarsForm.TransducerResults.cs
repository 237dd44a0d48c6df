/*
 * Records one transducer channel's measurement for the current test point and shows it in grid1,
 * or, on a negative index, closes the point. A call from a worker thread re-enters the method on
 * the UI thread through Invoke. For a channel, the reference quantity comes from the newest
 * ED.et_zam sample, chosen by SD.PreobType, SD.Schem and the parameter name in column 2 of the
 * channel's row. The raw value is mapped onto the output range and the error is normalised by
 * SD.ErrorType; all of it is stored in results[f_prof + c_prof]. The closing call promotes WORK
 * results to ON, redraws every row and then hands over to automatMeterCalibr.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DataCnv;

namespace MivaDex
{
    public partial class MarsForm : Form
    {
        /// <summary>
        /// Called per transducer channel with index &gt;= 0 to record and show its result for the
        /// current profile (f_prof + c_prof); called with a negative index to close the test point,
        /// which redraws every row, sets SD.State to GEN_OFF and calls automatMeterCalibr if it is set.
        /// </summary>
        public void WorkPtncInfo2(int index)
        {

            // Grid cells and visual models may only be touched on the UI thread, so the whole body
            // runs only when no marshalling is needed. Otherwise the else branch at the bottom
            // re-invokes this same method on the UI thread.
            if (!this.InvokeRequired)
            {
                // The red-icon model is built before the index check but is only used by the two
                // branches that clear a channel's row. Each call builds its own model objects, so
                // setting an image on one never changes a cell assigned in an earlier call.
                SourceGrid2.VisualModels.Common VM_RED_LABEL = new SourceGrid2.VisualModels.Common(false);
                VM_RED_LABEL.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                VM_RED_LABEL.BackColor = Color.DarkGray;

                // A non-negative index addresses one channel: SD.ptnc_list[index] and grid row
                // index + 1. Any negative value takes the closing branch instead, where no channel
                // is addressed.
                if (index >= 0)
                {
                    // Only a zero ED.ptnc_res lets the channel's result be computed. Any other
                    // value takes the final else branch, which marks this profile's result OFF and
                    // blanks the row.
                    if (ED.ptnc_res == 0)
                    {
                        //устанавливаем коэффициет от 0 до 1 для определения уставки и значения на выходе
                        double u = 1;
                        // The raw value is divided by u before it is mapped to the output range,
                        // so PreobOutput codes above 3 divide it by 1000. For example, a PostValue
                        // of 12000 enters the mapping as 12, while codes 0 to 3 use it unchanged.
                        if (SD.PreobOutput > 3)
                        {
                            u = 1000;
                        }

                        //ошибка и нормирующее значение
                        double f = 100;
                        // Q is the normalising value used when SD.ErrorType is 0, and f is the
                        // error that gets stored. f starts at 100, and that value is what gets
                        // recorded whenever no error formula runs: no reference sample, zero Q, or
                        // a zero reference with ErrorType 1.
                        double Q = 1;
                        //если есть новый результат для this интерфейса, учитываем его вызов
                        if (SD.ptnc_list[index].state == (int)PROFSTATE.ON && SD.ptnc_list[index].enabled == 0)
                        {
                            // The result slot is marked WORK rather than ON here. Only the closing
                            // negative-index call promotes WORK to ON, so a result becomes final
                            // when the test point ends.
                            SD.ptnc_list[index].results[f_prof + c_prof].state = (int)PROFSTATE.WORK;
                            // The channel's latest raw reading is copied into the result first,
                            // because RealValue is derived from PostValue below and PostValue is
                            // later truncated in place.
                            SD.ptnc_list[index].results[f_prof + c_prof].PostValue = SD.ptnc_list[index].value;

                            // Every reference field is read from the last element of ED.et_zam, so
                            // only the newest sample counts. With an empty list, nothing is
                            // derived, EtValue and RealValue keep their earlier contents, and f
                            // stays at 100.
                            if (ED.et_zam.Count > 0)
                            {
                                // SD.PreobType chooses the measured quantity and the nominal value
                                // used for Q. Codes 1 to 5 have their own case, and any other code
                                // falls to the voltage default at the end.
                                switch (SD.PreobType)
                                {
                                    //ток
                                    case 1:
                                        // For current, Q is the profile's nominal current only.
                                        // The phase is picked from the row's parameter name, not
                                        // from the channel index.
                                        Q = SD.prof_list[f_prof + c_prof].INom;

                                        //определяем выбранный параметр
                                        int u_id_000;
                                        // This finds the position of the name shown in column 2 of
                                        // the channel's row within ParList. If no entry matches,
                                        // the loop ends with the counter equal to ParList.Length,
                                        // which falls to the default case and leaves EtValue
                                        // untouched. For example, with three names and "Ib"
                                        // selected, the counter stops at 1.
                                        for (u_id_000 = 0; u_id_000 < ParList.Length; u_id_000++)
                                        {
                                            if (Convert.ToString(grid1[index + 1, 2].Value) == ParList[u_id_000])
                                            {
                                                break;
                                            }
                                        }
                                        // Positions 0, 1 and 2 map to phase currents A, B and C.
                                        // Any larger position, including no match, stores nothing.
                                        switch (u_id_000)
                                        {

                                            //Ia
                                            case 0:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Ia;
                                                break;

                                            //Ib
                                            case 1:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Ib;
                                                break;


                                            //Ic
                                            case 2:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Ic;
                                                break;



                                            // No reference current is stored for an unmatched
                                            // name, so the EtValue left from an earlier pass is
                                            // the one used below.
                                            default:
                                                break;
                                        }


                                        break;


                                    //активная мощность
                                    case 2:


                                        //если входи 4Ц
                                        if (SD.Schem == 2)
                                        {
                                            //определяем выбранный параметр
                                            int i_id_000;
                                            // This repeats the ParList lookup for the active-power
                                            // case. Here positions 0 to 3 copy the phase power
                                            // together with the matching voltage, current, Kp
                                            // value and LC flag.
                                            for (i_id_000 = 0; i_id_000 < ParList.Length; i_id_000++)
                                            {
                                                if (Convert.ToString(grid1[index + 1, 2].Value) == ParList[i_id_000])
                                                {
                                                    break;
                                                }
                                            }
                                            // The same Q of UNom × INom is set inside each matched
                                            // case. An unmatched name therefore leaves Q at 1 and
                                            // the reference fields unchanged.
                                            switch (i_id_000)
                                            {

                                                //Pa1
                                                case 0:

                                                    // Besides EtValue, each phase case fills Uet, Iet,
                                                    // Kpet and LC from the same sample, so every stored
                                                    // reference belongs to one phase.
                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].PaktA;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ua;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ia;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].Kpa;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].LC = ED.et_zam[ED.et_zam.Count - 1].LCa;
                                                    // For a single-phase active-power point, Q is the
                                                    // product of the profile's nominal voltage and
                                                    // current. For example, 100 and 5 give a Q of 500.
                                                    Q = SD.prof_list[f_prof + c_prof].UNom * SD.prof_list[f_prof + c_prof].INom;
                                                    break;

                                                //Pa2
                                                case 1:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].PaktB;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ub;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ib;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].Kpb;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].LC = ED.et_zam[ED.et_zam.Count - 1].LCb;
                                                    Q = SD.prof_list[f_prof + c_prof].UNom * SD.prof_list[f_prof + c_prof].INom;
                                                    break;


                                                //Pa3
                                                case 2:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].PaktC;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Uc;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ic;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].Kpc;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].LC = ED.et_zam[ED.et_zam.Count - 1].LCc;
                                                    Q = SD.prof_list[f_prof + c_prof].UNom * SD.prof_list[f_prof + c_prof].INom;
                                                    break;


                                                //Pa_AB
                                                case 3:

                                                    // Position 3 takes phase A's power, current, Kp and
                                                    // LC but pairs them with the line voltage Uab as
                                                    // Uet.
                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].PaktA;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Uab;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ia;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].Kpa;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].LC = ED.et_zam[ED.et_zam.Count - 1].LCa;
                                                    Q = SD.prof_list[f_prof + c_prof].UNom * SD.prof_list[f_prof + c_prof].INom;
                                                    break;


                                                // An unmatched name sets neither the reference
                                                // fields nor Q, so the error for this point is
                                                // computed against Q = 1.
                                                default:
                                                    break;
                                            }



                                        }
                                        else
                                        {
                                            //3 фазы
                                            Q = SD.prof_list[f_prof + c_prof].UNom * SD.prof_list[f_prof + c_prof].INom * 3;

                                            // Outside the Schem 2 layout, the reference is the
                                            // total active power PaktS. Only EtValue is set, and
                                            // Uet, Iet, Kpet and LC keep their earlier values.
                                            SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].PaktS;




                                        }


                                        break;


                                    //полный
                                    case 3:
                                        // For apparent power, Q is set once before the Schem
                                        // branch. The three-phase branch then triples it, so 100 ×
                                        // 5 becomes 1500 there.
                                        Q = SD.prof_list[f_prof + c_prof].UNom * SD.prof_list[f_prof + c_prof].INom;

                                        //если входи 4Ц
                                        if (SD.Schem == 2)
                                        {
                                            //определяем выбранный параметр
                                            int s_id_000;
                                            // This is the same ParList lookup. Positions 0 to 2
                                            // copy phase apparent power with that phase's voltage,
                                            // current, Kp and LC, and an unmatched name keeps the
                                            // earlier reference fields.
                                            for (s_id_000 = 0; s_id_000 < ParList.Length; s_id_000++)
                                            {
                                                if (Convert.ToString(grid1[index + 1, 2].Value) == ParList[s_id_000])
                                                {
                                                    break;
                                                }
                                            }
                                            // Unlike the active-power case, Q was already set
                                            // before the switch, so an unmatched name still
                                            // normalises the error by UNom × INom.
                                            switch (s_id_000)
                                            {
                                                //SA1
                                                case 0:
                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].SpolnA;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ua;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ia;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].Kpa;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].LC = ED.et_zam[ED.et_zam.Count - 1].LCa;
                                                    break;


                                                //SA2
                                                case 1:
                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].SpolnB;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ub;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ib;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].Kpb;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].LC = ED.et_zam[ED.et_zam.Count - 1].LCb;
                                                    break;


                                                //SA3
                                                case 2:
                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].SpolnC;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Uc;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ic;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].Kpc;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].LC = ED.et_zam[ED.et_zam.Count - 1].LCc;
                                                    break;


                                                default:
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            //3 фазы
                                            Q *= 3;

                                            // In the three-phase layout the reference is the total
                                            // SpolnS, and only EtValue is written.
                                            SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].SpolnS;

                                        }
                                        break;



                                    //реактив
                                    case 4:

                                        // For reactive power, Q starts as UNom × INom for both
                                        // layouts. The parameter lookup runs before the Schem
                                        // check because both layouts switch on the same position.
                                        Q = SD.prof_list[f_prof + c_prof].UNom * SD.prof_list[f_prof + c_prof].INom;

                                        //определяем выбранный параметр
                                        int q_id_000;
                                        // The found position is interpreted by two different
                                        // tables. Under Schem 2, positions 0 to 5 select the three
                                        // phase Geom values and then the three phase Sdv values.
                                        // Otherwise, positions 0 to 2 select a total value.
                                        for (q_id_000 = 0; q_id_000 < ParList.Length; q_id_000++)
                                        {
                                            if (Convert.ToString(grid1[index + 1, 2].Value) == ParList[q_id_000])
                                            {
                                                break;
                                            }
                                        }


                                        //если входи 4Ц
                                        if (SD.Schem == 2)
                                        {
                                            // Positions 0 to 2 use the QreaktGeom fields and 3 to
                                            // 5 use the QreaktSdv fields. In both groups Kpet and
                                            // LC are derived here from the sample, not copied from
                                            // it.
                                            switch (q_id_000)
                                            {

                                                //QA1
                                                case 0:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktGeomA;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ua;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ia;
                                                    // The Q/S ratio is only formed when that phase's
                                                    // apparent power is non-zero, so the division cannot
                                                    // produce an infinity or NaN.
                                                    if (ED.et_zam[ED.et_zam.Count - 1].SpolnA != 0)
                                                    {
                                                        // Kpet is the reactive power divided by the apparent
                                                        // power of the same phase. For example, Q = 30 and S
                                                        // = 50 give 0.6.
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].QreaktGeomA / ED.et_zam[ED.et_zam.Count - 1].SpolnA;

                                                        // LC is 'L' when active and reactive power share a
                                                        // sign or either is zero, and 'C' when their signs
                                                        // differ. For example, P = 40 with Q = -30 gives
                                                        // 'C'.
                                                        if (ED.et_zam[ED.et_zam.Count - 1].PaktA * ED.et_zam[ED.et_zam.Count - 1].QreaktGeomA >= 0)
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                        }
                                                        else
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'C';
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // With zero apparent power, Kpet falls back to 1 and
                                                        // LC to 'L' instead of being derived.
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = 1;
                                                        SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                    }

                                                    break;

                                                //QA2
                                                case 1:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktGeomB;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ub;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ib;

                                                    if (ED.et_zam[ED.et_zam.Count - 1].SpolnB != 0)
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].QreaktGeomB / ED.et_zam[ED.et_zam.Count - 1].SpolnB;

                                                        if (ED.et_zam[ED.et_zam.Count - 1].PaktB * ED.et_zam[ED.et_zam.Count - 1].QreaktGeomB >= 0)
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                        }
                                                        else
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'C';
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = 1;
                                                        SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                    }
                                                    break;


                                                //QA3
                                                case 2:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktGeomC;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Uc;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ic;

                                                    if (ED.et_zam[ED.et_zam.Count - 1].SpolnC != 0)
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].QreaktGeomC / ED.et_zam[ED.et_zam.Count - 1].SpolnC;

                                                        if (ED.et_zam[ED.et_zam.Count - 1].PaktC * ED.et_zam[ED.et_zam.Count - 1].QreaktGeomC >= 0)
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                        }
                                                        else
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'C';
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = 1;
                                                        SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                    }
                                                    break;


                                                //QR_A
                                                case 3:

                                                    // Positions 3 to 5 follow the same Kp and LC rule as
                                                    // 0 to 2 but read the Sdv reactive fields of phases
                                                    // A, B and C.
                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktSdvA;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ua;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ia;
                                                    if (ED.et_zam[ED.et_zam.Count - 1].SpolnA != 0)
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].QreaktSdvA / ED.et_zam[ED.et_zam.Count - 1].SpolnA;

                                                        if (ED.et_zam[ED.et_zam.Count - 1].PaktA * ED.et_zam[ED.et_zam.Count - 1].QreaktSdvA >= 0)
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                        }
                                                        else
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'C';
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = 1;
                                                        SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                    }

                                                    break;


                                                //QB
                                                case 4:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktSdvB;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ub;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ib;

                                                    if (ED.et_zam[ED.et_zam.Count - 1].SpolnB != 0)
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].QreaktSdvB / ED.et_zam[ED.et_zam.Count - 1].SpolnB;

                                                        if (ED.et_zam[ED.et_zam.Count - 1].PaktB * ED.et_zam[ED.et_zam.Count - 1].QreaktSdvB >= 0)
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                        }
                                                        else
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'C';
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = 1;
                                                        SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                    }
                                                    break;


                                                //QC
                                                case 5:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktSdvC;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Uc;
                                                    SD.ptnc_list[index].results[f_prof + c_prof].Iet = ED.et_zam[ED.et_zam.Count - 1].Ic;

                                                    if (ED.et_zam[ED.et_zam.Count - 1].SpolnC != 0)
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = ED.et_zam[ED.et_zam.Count - 1].QreaktSdvC / ED.et_zam[ED.et_zam.Count - 1].SpolnC;

                                                        if (ED.et_zam[ED.et_zam.Count - 1].PaktC * ED.et_zam[ED.et_zam.Count - 1].QreaktSdvC >= 0)
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                        }
                                                        else
                                                        {
                                                            SD.ptnc_list[index].results[f_prof + c_prof].LC = 'C';
                                                        }
                                                    }
                                                    else
                                                    {
                                                        SD.ptnc_list[index].results[f_prof + c_prof].Kpet = 1;
                                                        SD.ptnc_list[index].results[f_prof + c_prof].LC = 'L';
                                                    }

                                                    break;


                                                default:
                                                    break;
                                            }

                                        }
                                        else
                                        {
                                            //3 фазы
                                            switch (q_id_000)
                                            {

                                                //Phi_S
                                                case 0:

                                                    // Here position 0 selects the Geom total, 1 the Per
                                                    // total and 2 the Sdv total. Only EtValue is
                                                    // written, and an unmatched name keeps the previous
                                                    // one.
                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktGeomS;
                                                    break;

                                                //Phi_PER
                                                case 1:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktPerS;
                                                    break;


                                                //Phi_SDV
                                                case 2:

                                                    SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].QreaktSdvS;
                                                    break;


                                                default:
                                                    break;
                                            }


                                            // Q is reset to UNom × INom before tripling. For
                                            // example, 100 and 5 give 1500 whatever the switch
                                            // above selected.
                                            Q = SD.prof_list[f_prof + c_prof].UNom * SD.prof_list[f_prof + c_prof].INom;
                                            Q *= 3;


                                        }

                                        break;


                                    //частота
                                    case 5:
                                        // For frequency, Q is the profile's nominal frequency, and
                                        // EtValue is always the sample's Freq, whatever name is
                                        // selected. For example, an FNom of 50 and a 0.05
                                        // difference give 0.1 with ErrorType 0.
                                        Q = SD.prof_list[f_prof + c_prof].FNom;
                                        SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Freq;

                                        //определяем выбранный параметр
                                        int f_id_000;
                                        for (f_id_000 = 0; f_id_000 < ParList.Length; f_id_000++)
                                        {
                                            if (Convert.ToString(grid1[index + 1, 2].Value) == ParList[f_id_000])
                                            {
                                                break;
                                            }
                                        }

                                        // The parameter name only picks which voltage is stored as
                                        // Uet alongside the frequency. Positions 0 to 5 alternate
                                        // between phase and line voltages, and an unmatched name
                                        // leaves Uet unchanged.
                                        switch (f_id_000)
                                        {

                                            //Ф_1
                                            case 0:

                                                SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ua;
                                                break;


                                            //Ф_I
                                            case 1:

                                                SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Uab;
                                                break;

                                            //Ф_2
                                            case 2:

                                                SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ub;
                                                break;

                                            //Ф_3
                                            case 3:

                                                SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Ubc;
                                                break;

                                            //Ф_II
                                            case 4:

                                                SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Uc;
                                                break;

                                            //Ф_III
                                            case 5:

                                                SD.ptnc_list[index].results[f_prof + c_prof].Uet = ED.et_zam[ED.et_zam.Count - 1].Uca;
                                                break;


                                            default:
                                                break;
                                        }

                                        break;

                                    //по умолчанию напряжение
                                    default:

                                        // Any PreobType without its own case is treated as
                                        // voltage: Q is the nominal voltage, and the selected name
                                        // picks one of the six phase or line voltages as EtValue.
                                        Q = SD.prof_list[f_prof + c_prof].UNom;

                                        //определяем выбранный параметр
                                        int a_id_000;
                                        for (a_id_000 = 0; a_id_000 < ParList.Length; a_id_000++)
                                        {
                                            if (Convert.ToString(grid1[index + 1, 2].Value) == ParList[a_id_000])
                                            {
                                                break;
                                            }
                                        }
                                        // The position-to-voltage order here matches the frequency
                                        // case: Ua, Uab, Ub, Ubc, Uc, Uca.
                                        switch (a_id_000)
                                        {

                                            //Ф_1
                                            case 0:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Ua;
                                                break;


                                            //Ф_I
                                            case 1:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Uab;
                                                break;

                                            //Ф_2
                                            case 2:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Ub;
                                                break;


                                            //Ф_3
                                            case 3:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Ubc;
                                                break;

                                            //Ф_II
                                            case 4:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Uc;
                                                break;


                                            //Ф_III
                                            case 5:

                                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ED.et_zam[ED.et_zam.Count - 1].Uca;
                                                break;


                                            // An unmatched name stores no reference voltage, so
                                            // the previous EtValue is the one truncated and
                                            // compared below.
                                            default:
                                                break;
                                        }

                                        break;


                                }



                                //вычислим значение на выходе и округлим до 4-х знаков
                                if (SD.Max != SD.Min)
                                {
                                    // The raw value, divided by u, is mapped linearly from the
                                    // range SD.Min to SD.Max onto SD.PerMin to SD.PerMax. For
                                    // example, Min 0, Max 5, PerMin 4, PerMax 20 and input 2.5
                                    // give 4 + 2.5 × 16 / 5 = 12. When Max equals Min, the
                                    // division is skipped and RealValue keeps its earlier value.
                                    // The long cast truncates toward zero at four decimals, so
                                    // 12.34567 becomes 12.3456.
                                    SD.ptnc_list[index].results[f_prof + c_prof].RealValue = ((double)(long)((SD.PerMin + (SD.ptnc_list[index].results[f_prof + c_prof].PostValue / u - SD.Min) * (SD.PerMax - SD.PerMin) / (SD.Max - SD.Min)) * 10000)) / 10000;
                                }

                                // The reference is cut to four decimals by the same long cast, so
                                // the error below compares two truncated values.
                                SD.ptnc_list[index].results[f_prof + c_prof].EtValue = ((double)(long)(SD.ptnc_list[index].results[f_prof + c_prof].EtValue * 10000)) / 10000;

                                //вычисляем ошибку
                                if (SD.ErrorType == 0)
                                {
                                    // ErrorType 0 gives a percentage of the nominal value Q. For
                                    // example, RealValue 12.01, EtValue 12 and Q 20 give 0.01 / 20
                                    // × 100 = 0.05. A zero Q leaves f at its starting 100.
                                    if (Q != 0)
                                    {
                                        f = (SD.ptnc_list[index].results[f_prof + c_prof].RealValue - SD.ptnc_list[index].results[f_prof + c_prof].EtValue) / Q * 100;
                                    }
                                }
                                else
                                {
                                    // ErrorType 1 gives a percentage of the reference itself. For
                                    // example, 12.01 against 12 gives about 0.0833, which
                                    // truncates to 0.0833.
                                    if (SD.ErrorType == 1)
                                    {
                                        // With a zero reference the relative error is not
                                        // computed, and f keeps its starting 100.
                                        if (SD.ptnc_list[index].results[f_prof + c_prof].EtValue != 0)
                                        {
                                            f = (SD.ptnc_list[index].results[f_prof + c_prof].RealValue - SD.ptnc_list[index].results[f_prof + c_prof].EtValue) / SD.ptnc_list[index].results[f_prof + c_prof].EtValue * 100;
                                        }

                                    }
                                    else
                                    {
                                        // Any ErrorType other than 0 or 1 takes the plain
                                        // difference scaled by 100, with no normalising value. For
                                        // example, 12.01 − 12 gives 1.
                                        f = ((SD.ptnc_list[index].results[f_prof + c_prof].RealValue - SD.ptnc_list[index].results[f_prof + c_prof].EtValue) * 100);
                                    }
                                }

                            }
                            //округляем до 4-х знаков
                            f = ((double)(long)(f * 10000)) / 10000;
                            //запись ошибки
                            SD.ptnc_list[index].results[f_prof + c_prof].error = f;
                            // The profile's limit is copied next to the error, so each stored
                            // result carries the tolerance it was judged against.
                            SD.ptnc_list[index].results[f_prof + c_prof].max_error = SD.prof_list[f_prof + c_prof].MaxError;
                            //округляем значение до 4-х знаков
                            SD.ptnc_list[index].results[f_prof + c_prof].PostValue = ((double)(long)(SD.ptnc_list[index].results[f_prof + c_prof].PostValue * 10000)) / 10000;



                            //если мы на активной закладке выводим резульатат на экран
                            if (f_prof + c_prof == index_profile)
                            {
                                // Grid cells are only written when this result belongs to the
                                // profile currently shown, index_profile. Results for other
                                // profiles are stored and appear only when their profile is drawn.
                                SourceGrid2.VisualModels.Common VM_GREEN_LABEL = new SourceGrid2.VisualModels.Common(false);
                                VM_GREEN_LABEL.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                                VM_GREEN_LABEL.BackColor = Color.DarkGray;

                                // Column 3 gets the reference value, column 4 the mapped value
                                // with the truncated raw reading in brackets, column 5 the error
                                // and column 6 the limit.
                                grid1[index + 1, 3].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof + c_prof].EtValue);
                                // The bracketed raw value is PostValue before any division by u,
                                // so with a PreobOutput code above 3 it is 1000 times the value
                                // the mapping used.
                                grid1[index + 1, 4].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof + c_prof].RealValue) + " [" + Convert.ToString(SD.ptnc_list[index].results[f_prof + c_prof].PostValue) + "]";
                                grid1[index + 1, 5].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof + c_prof].error);
                                grid1[index + 1, 6].Value = Convert.ToString(SD.prof_list[f_prof + c_prof].MaxError);

                                // The comparison is strict and uses the absolute error, so an
                                // error exactly equal to MaxError gets image 5, like any larger
                                // error. Anything smaller gets image 4.
                                if (Math.Abs(SD.ptnc_list[index].results[f_prof + c_prof].error) < SD.prof_list[f_prof + c_prof].MaxError)
                                {
                                    VM_GREEN_LABEL.Image = imageList1.Images[4];
                                }
                                else
                                {
                                    VM_GREEN_LABEL.Image = imageList1.Images[5];
                                }

                                // The pass or fail image goes on column 6, the limit cell, not on
                                // the error cell.
                                grid1[index + 1, 6].VisualModel = VM_GREEN_LABEL;
                            }





                            //если в режиме без ФСК, ставим зеленый фл знак
                            if (!AutoMenuItem.Checked)
                            {
                                //зеленый флаг 
                                SourceGrid2.VisualModels.Common VM_GREEN_FLAG = new SourceGrid2.VisualModels.Common(false);
                                // This flag only runs when AutoMenuItem is unchecked. With it
                                // checked, column 1 keeps whatever model it had before.
                                VM_GREEN_FLAG.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                                VM_GREEN_FLAG.BackColor = Color.DarkGray;

                                VM_GREEN_FLAG.Image = imageList1.Images[3];
                                // Column 1 of the channel's row gets image 3. The negative-index
                                // pass later replaces it with image 2 or 0, depending on enabled.
                                grid1[index + 1, 1].VisualModel = VM_GREEN_FLAG;

                            }



                        }

                        //очищаем результат измерений, по эталону
                        else if (SD.ptnc_list[index].state == (int)PROFSTATE.ON && SD.ptnc_list[index].enabled == 1)
                        {
                            // A channel that is ON but has enabled equal to 1 has this profile's
                            // result marked OFF, and its row is cleared. Any other enabled value,
                            // or a state other than ON, changes nothing in this call.
                            SD.ptnc_list[index].results[f_prof + c_prof].state = (int)PROFSTATE.OFF;
                            //подготовка к одному из двух
                            grid1[index + 1, 1].Value = "";
                            // Image 0 is shown in column 1, and its text is emptied before the
                            // model is assigned.
                            VM_RED_LABEL.Image = imageList1.Images[0];
                            grid1[index + 1, 1].VisualModel = VM_RED_LABEL;

                            // Unlike the error branch below, this clears columns 3 to 6 even when
                            // the slot is not the displayed profile. It also puts a model with no
                            // image on column 6, which removes any pass or fail image.
                            SourceGrid2.VisualModels.Common VM_WHITE_LABEL = new SourceGrid2.VisualModels.Common(false);
                            VM_WHITE_LABEL.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                            VM_WHITE_LABEL.BackColor = Color.DarkGray;
                            grid1[index + 1, 3].Value = "";
                            grid1[index + 1, 4].Value = "";
                            grid1[index + 1, 5].Value = "";
                            grid1[index + 1, 6].Value = "";
                            // Replacing column 6's model drops the pass or fail image left from an
                            // earlier result on this row.
                            grid1[index + 1, 6].VisualModel = VM_WHITE_LABEL;

                        }
                    }
                    //если результат ошибочный
                    else
                    {
                        // A non-zero ED.ptnc_res marks this profile's result OFF for the channel,
                        // whatever its state or enabled flag. Column 1 gets the red model
                        // regardless of the displayed profile.
                        SD.ptnc_list[index].results[f_prof + c_prof].state = (int)PROFSTATE.OFF;
                        //подготовка к одному из двух
                        VM_RED_LABEL.Image = imageList1.Images[0];
                        grid1[index + 1, 1].Value = "";
                        grid1[index + 1, 1].VisualModel = VM_RED_LABEL;

                        // Value cells are only blanked on the displayed profile. Column 6 keeps
                        // its previous visual model, so an old pass or fail image can stay
                        // visible.
                        if (f_prof + c_prof == index_profile)
                        {
                            grid1[index + 1, 3].Value = "";
                            grid1[index + 1, 4].Value = "";
                            grid1[index + 1, 5].Value = "";
                            grid1[index + 1, 6].Value = "";
                        }
                    }


                }
                else
                {
                    // The closing pass walks every channel in SD.ptnc_list, so grid1 must have a
                    // row i + 1 for each one.
                    for (int i = 0; i < SD.ptnc_list.Count; i++)
                    {
                        SourceGrid2.VisualModels.Common VM_STATE_LABEL = new SourceGrid2.VisualModels.Common(false);
                        VM_STATE_LABEL.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                        VM_STATE_LABEL.BackColor = Color.DarkGray;
                        // Column 1 reflects only the enabled flag: 0 shows image 2, and any other
                        // value empties the text and shows image 0.
                        if (SD.ptnc_list[i].enabled == 0)
                        {
                            VM_STATE_LABEL.Image = imageList1.Images[2];
                            grid1[i + 1, 1].VisualModel = VM_STATE_LABEL;
                        }
                        else
                        {
                            grid1[i + 1, 1].Value = "";
                            VM_STATE_LABEL.Image = imageList1.Images[0];
                            grid1[i + 1, 1].VisualModel = VM_STATE_LABEL;
                        }

                        // Every WORK result of the current profile becomes ON, which makes results
                        // recorded during the point final. A result marked OFF during the point
                        // stays OFF.
                        if (SD.ptnc_list[i].results[f_prof + c_prof].state == (int)PROFSTATE.WORK)
                        {
                            SD.ptnc_list[i].results[f_prof + c_prof].state = (int)PROFSTATE.ON;
                        }

                        // Only ON results of the displayed profile are redrawn, using the same
                        // columns and pass or fail rule as the per-channel branch. Rows for OFF
                        // results keep whatever the grid already shows.
                        if (SD.ptnc_list[i].results[f_prof + c_prof].state == (int)PROFSTATE.ON && f_prof + c_prof == index_profile)
                        {
                            SourceGrid2.VisualModels.Common VM_GREEN_LABEL = new SourceGrid2.VisualModels.Common(false);
                            VM_GREEN_LABEL.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                            VM_GREEN_LABEL.BackColor = Color.DarkGray;

                            grid1[i + 1, 3].Value = Convert.ToString(SD.ptnc_list[i].results[f_prof + c_prof].EtValue);
                            grid1[i + 1, 4].Value = Convert.ToString(SD.ptnc_list[i].results[f_prof + c_prof].RealValue) + " [" + Convert.ToString(SD.ptnc_list[i].results[f_prof + c_prof].PostValue) + "]";
                            grid1[i + 1, 5].Value = Convert.ToString(SD.ptnc_list[i].results[f_prof + c_prof].error);
                            grid1[i + 1, 6].Value = Convert.ToString(SD.prof_list[f_prof + c_prof].MaxError);

                            // The same strict test applies: an absolute error below MaxError shows
                            // image 4, and anything else shows image 5.
                            if (Math.Abs(SD.ptnc_list[i].results[f_prof + c_prof].error) < SD.prof_list[f_prof + c_prof].MaxError)
                            {
                                VM_GREEN_LABEL.Image = imageList1.Images[4];
                            }
                            else
                            {
                                VM_GREEN_LABEL.Image = imageList1.Images[5];
                            }

                            grid1[i + 1, 6].VisualModel = VM_GREEN_LABEL;
                        }
                    }


                    // State is set before automatMeterCalibr runs, so the callback already sees the generator as
                    // off.
                    SD.State = METER_POV.GEN_OFF;
                    // The callback is optional. When it is not set, the point just ends with the
                    // generator state changed.
                    if (automatMeterCalibr != null)
                    {
                        automatMeterCalibr.Invoke();
                    }
                }

            }
            else
            {


                // The delegate wraps this same method, so the marshalled call goes through the
                // InvokeRequired check again and this time runs the body.
                ResultPtnc2 d = new ResultPtnc2(WorkPtncInfo2);
                // Control.Invoke is synchronous, so the calling thread waits until the UI thread
                // has finished this method, including any automatMeterCalibr callback.
                this.Invoke(d, new object[] { index });

            }
        }

    }
}
