/*
 * Shows one measurement in the Et text boxes and drives the start and stop of a run over the
 * checked profiles of the selected mode. StartPovButton_Click finds the mode's first profile
 * (f_prof) and the first checked row (c_prof), locks the controls, sets SD.State to NONE and
 * invokes automatMeterCalibr. MainTimer_Tick and CalcTimer_Tick poll until their condition is met,
 * then stop themselves, move SD.State on and invoke automatMeterCalibr again. StopPovButton_Click
 * raises stop_pov, which CalcTimer_Tick reads to end the wait and MainTimer_Tick reads to move to
 * GEN_OFF. The radio-button handlers keep one of three choices selected and write it to the
 * current profile's PovType.
 */
using System;

namespace MivaDex
{
    partial class MarsForm
    {
        /// <summary>
        /// Метод, что выводит текущие значения этанона
        /// </summary>
        /// <param name="zam"> Замер, что необходимо вывести</param>
        public void ShowResultsEtalon(DataCnv.__zamer zam)
        {
            // t holds the formatted text of the value being shown and is reused for every box.
            string t;

            // Each of the nine voltage and current values is formatted with up to 8 decimals,
            // trailing zeros dropped, then cut to its first 8 characters. For example,
            // 220.123456789 formats as 220.12345679 and shows as 220.1234, while 0.5 stays 0.5.
            // The cut drops digits without rounding them.
            t = zam.Ua.ToString("0.########");
            if (t.Length < 8)
            {
                UaEtTextBox.Text = t;
            }
            else
            {
                UaEtTextBox.Text = t.Substring(0, 8);
            }

            t = zam.Ub.ToString("0.########");
            if (t.Length < 8)
            {
                UbEtTextBox.Text = t;
            }
            else
            {
                UbEtTextBox.Text = t.Substring(0, 8);
            }

            t = zam.Uc.ToString("0.########");
            if (t.Length < 8)
            {
                UcEtTextBox.Text = t;
            }
            else
            {
                UcEtTextBox.Text = t.Substring(0, 8);
            }

            t = zam.Ia.ToString("0.########");
            if (t.Length < 8)
            {
                IaEtTextBox.Text = t;
            }
            else
            {
                IaEtTextBox.Text = t.Substring(0, 8);
            }

            t = zam.Ib.ToString("0.########");
            if (t.Length < 8)
            {
                IbEtTextBox.Text = t;
            }
            else
            {
                IbEtTextBox.Text = t.Substring(0, 8);
            }

            t = zam.Ic.ToString("0.########");
            if (t.Length < 8)
            {
                IcEtTextBox.Text = t;
            }
            else
            {
                IcEtTextBox.Text = t.Substring(0, 8);
            }

            t = zam.Uab.ToString("0.########");
            if (t.Length < 8)
            {
                UabEtTextBox.Text = t;
            }
            else
            {
                UabEtTextBox.Text = t.Substring(0, 8);
            }

            t = zam.Ubc.ToString("0.########");
            if (t.Length < 8)
            {
                UbcEtTextBox.Text = t;
            }
            else
            {
                UbcEtTextBox.Text = t.Substring(0, 8);
            }

            t = zam.Uca.ToString("0.########");
            if (t.Length < 8)
            {
                UcaEtTextBox.Text = t;
            }
            else
            {
                UcaEtTextBox.Text = t.Substring(0, 8);
            }

            // Razryad is the number of characters kept for the next value. It is set again before
            // each one, so that one extra place can go to a minus sign.
            int Razryad;
            // Every branch of the switches below assigns all twelve of these, which the compiler
            // requires before they are read further down.
            double Pa, Pb, Pc, Ps, Kpa, Kpb, Kpc, Kps;
            char YA, YB, YC, YS;
            // MetodType 0 picks the shown values by SD.PowerType; any other MetodType picks them
            // by SD.PreobType. Both switches end in a default that shows the Pakt values with the
            // ratios and letters stored in zam.
            if (SD.MetodType == 0)
            {
                switch (SD.PowerType)
                {
                    // Shows the Spoln values but keeps zam.Kpa..Kps and zam.LCa..LCs as they are,
                    // the same as the default case.
                    case 1:
                        Pa = zam.SpolnA;
                        Pb = zam.SpolnB;
                        Pc = zam.SpolnC;
                        Ps = zam.SpolnS;
                        Kpa = zam.Kpa;
                        Kpb = zam.Kpb;
                        Kpc = zam.Kpc;
                        Kps = zam.Kps;
                        YA = zam.LCa;
                        YB = zam.LCb;
                        YC = zam.LCc;
                        YS = zam.LCs;
                        break;
                    // For PowerType 2, 3 and 4 the ratio and letter are computed here instead of
                    // taken from zam. The ratio is the Qreakt value divided by Spoln of the same
                    // phase. The letter is 'L' when Pakt and the Qreakt value have the same sign
                    // or either is zero, and 'C' otherwise. For example, QreaktPerA = -50, SpolnA
                    // = 100 and PaktA = 80 give Kpa = -0.5 and YA = 'C'.
                    case 2:
                        Pa = zam.QreaktPerA;
                        Pb = zam.QreaktPerB;
                        Pc = zam.QreaktPerC;
                        Ps = zam.QreaktPerS;
                        // A zero Spoln leaves no divisor, so the phase falls back to ratio 1 and
                        // letter 'L'.
                        if (zam.SpolnA != 0)
                        {
                            // The ratio keeps the sign of QreaktPerA when SpolnA is positive.
                            Kpa = zam.QreaktPerA / zam.SpolnA;
                            // The product test counts zero as 'L': PaktA = 0 or QreaktPerA = 0
                            // gives 'L'.
                            if (zam.PaktA * zam.QreaktPerA >= 0)
                            {
                                YA = 'L';
                            }
                            else
                            {
                                YA = 'C';
                            }
                        }
                        else
                        {
                            Kpa = 1;
                            YA = 'L';
                        }

                        if (zam.SpolnB != 0)
                        {
                            Kpb = zam.QreaktPerB / zam.SpolnB;
                            if (zam.PaktB * zam.QreaktPerB >= 0)
                            {
                                YB = 'L';
                            }
                            else
                            {
                                YB = 'C';
                            }
                        }
                        else
                        {
                            Kpb = 1;
                            YB = 'L';
                        }

                        if (zam.SpolnC != 0)
                        {
                            Kpc = zam.QreaktPerC / zam.SpolnC;
                            if (zam.PaktC * zam.QreaktPerC >= 0)
                            {
                                YC = 'L';
                            }
                            else
                            {
                                YC = 'C';
                            }
                        }
                        else
                        {
                            Kpc = 1;
                            YC = 'L';
                        }
                        // The S values follow the same rule as the three phases, using SpolnS,
                        // QreaktPerS and PaktS.
                        if (zam.SpolnS != 0)
                        {
                            Kps = zam.QreaktPerS / zam.SpolnS;
                            if (zam.PaktS * zam.QreaktPerS >= 0)
                            {
                                YS = 'L';
                            }
                            else
                            {
                                YS = 'C';
                            }
                        }
                        else
                        {
                            Kps = 1;
                            YS = 'L';
                        }
                        break;
                    // Same derivation as case 2, using the QreaktSdv values.
                    case 3:
                        Pa = zam.QreaktSdvA;
                        Pb = zam.QreaktSdvB;
                        Pc = zam.QreaktSdvC;
                        Ps = zam.QreaktSdvS;
                        if (zam.SpolnA != 0)
                        {
                            Kpa = zam.QreaktSdvA / zam.SpolnA;
                            if (zam.PaktA * zam.QreaktSdvA >= 0)
                            {
                                YA = 'L';
                            }
                            else
                            {
                                YA = 'C';
                            }
                        }
                        else
                        {
                            Kpa = 1;
                            YA = 'L';
                        }

                        if (zam.SpolnB != 0)
                        {
                            Kpb = zam.QreaktSdvB / zam.SpolnB;
                            if (zam.PaktB * zam.QreaktSdvB >= 0)
                            {
                                YB = 'L';
                            }
                            else
                            {
                                YB = 'C';
                            }
                        }
                        else
                        {
                            Kpb = 1;
                            YB = 'L';
                        }

                        if (zam.SpolnC != 0)
                        {
                            Kpc = zam.QreaktSdvC / zam.SpolnC;
                            if (zam.PaktC * zam.QreaktSdvC >= 0)
                            {
                                YC = 'L';
                            }
                            else
                            {
                                YC = 'C';
                            }
                        }
                        else
                        {
                            Kpc = 1;
                            YC = 'L';
                        }
                        if (zam.SpolnS != 0)
                        {
                            Kps = zam.QreaktSdvS / zam.SpolnS;
                            if (zam.PaktS * zam.QreaktSdvS >= 0)
                            {
                                YS = 'L';
                            }
                            else
                            {
                                YS = 'C';
                            }
                        }
                        else
                        {
                            Kps = 1;
                            YS = 'L';
                        }
                        break;
                    // Same derivation as case 2, using the QreaktGeom values.
                    case 4:
                        Pa = zam.QreaktGeomA;
                        Pb = zam.QreaktGeomB;
                        Pc = zam.QreaktGeomC;
                        Ps = zam.QreaktGeomS;
                        if (zam.SpolnA != 0)
                        {
                            Kpa = zam.QreaktGeomA / zam.SpolnA;
                            if (zam.PaktA * zam.QreaktGeomA >= 0)
                            {
                                YA = 'L';
                            }
                            else
                            {
                                YA = 'C';
                            }
                        }
                        else
                        {
                            Kpa = 1;
                            YA = 'L';
                        }

                        if (zam.SpolnB != 0)
                        {
                            Kpb = zam.QreaktGeomB / zam.SpolnB;
                            if (zam.PaktB * zam.QreaktGeomB >= 0)
                            {
                                YB = 'L';
                            }
                            else
                            {
                                YB = 'C';
                            }
                        }
                        else
                        {
                            Kpb = 1;
                            YB = 'L';
                        }

                        if (zam.SpolnC != 0)
                        {
                            Kpc = zam.QreaktGeomC / zam.SpolnC;
                            if (zam.PaktC * zam.QreaktGeomC >= 0)
                            {
                                YC = 'L';
                            }
                            else
                            {
                                YC = 'C';
                            }
                        }
                        else
                        {
                            Kpc = 1;
                            YC = 'L';
                        }
                        if (zam.SpolnS != 0)
                        {
                            Kps = zam.QreaktGeomS / zam.SpolnS;
                            if (zam.PaktS * zam.QreaktGeomS >= 0)
                            {
                                YS = 'L';
                            }
                            else
                            {
                                YS = 'C';
                            }
                        }
                        else
                        {
                            Kps = 1;
                            YS = 'L';
                        }
                        break;
                    // Reached for PowerType 0 and for any value other than 1 to 4.
                    default:
                        Pa = zam.PaktA;
                        Pb = zam.PaktB;
                        Pc = zam.PaktC;
                        Ps = zam.PaktS;
                        Kpa = zam.Kpa;
                        Kpb = zam.Kpb;
                        Kpc = zam.Kpc;
                        Kps = zam.Kps;
                        YA = zam.LCa;
                        YB = zam.LCb;
                        YC = zam.LCc;
                        YS = zam.LCs;
                        break;
                }
            }
            else
            {
                switch (SD.PreobType)
                {
                    // PreobType 3 shows the Spoln values with the stored ratios and letters, like
                    // PowerType 1.
                    case 3:
                        Pa = zam.SpolnA;
                        Pb = zam.SpolnB;
                        Pc = zam.SpolnC;
                        Ps = zam.SpolnS;
                        Kpa = zam.Kpa;
                        Kpb = zam.Kpb;
                        Kpc = zam.Kpc;
                        Kps = zam.Kps;
                        YA = zam.LCa;
                        YB = zam.LCb;
                        YC = zam.LCc;
                        YS = zam.LCs;
                        break;
                    // PreobType 4 uses the QreaktSdv values, with the ratio and letter derived
                    // exactly as for PowerType 3.
                    case 4:
                        Pa = zam.QreaktSdvA;
                        Pb = zam.QreaktSdvB;
                        Pc = zam.QreaktSdvC;
                        Ps = zam.QreaktSdvS;
                        if (zam.SpolnA != 0)
                        {
                            Kpa = zam.QreaktSdvA / zam.SpolnA;
                            if (zam.PaktA * zam.QreaktSdvA >= 0)
                            {
                                YA = 'L';
                            }
                            else
                            {
                                YA = 'C';
                            }
                        }
                        else
                        {
                            Kpa = 1;
                            YA = 'L';
                        }

                        if (zam.SpolnB != 0)
                        {
                            Kpb = zam.QreaktSdvB / zam.SpolnB;
                            if (zam.PaktB * zam.QreaktSdvB >= 0)
                            {
                                YB = 'L';
                            }
                            else
                            {
                                YB = 'C';
                            }
                        }
                        else
                        {
                            Kpb = 1;
                            YB = 'L';
                        }

                        if (zam.SpolnC != 0)
                        {
                            Kpc = zam.QreaktSdvC / zam.SpolnC;
                            if (zam.PaktC * zam.QreaktSdvC >= 0)
                            {
                                YC = 'L';
                            }
                            else
                            {
                                YC = 'C';
                            }
                        }
                        else
                        {
                            Kpc = 1;
                            YC = 'L';
                        }
                        if (zam.SpolnS != 0)
                        {
                            Kps = zam.QreaktSdvS / zam.SpolnS;
                            if (zam.PaktS * zam.QreaktSdvS >= 0)
                            {
                                YS = 'L';
                            }
                            else
                            {
                                YS = 'C';
                            }
                        }
                        else
                        {
                            Kps = 1;
                            YS = 'L';
                        }
                        break;
                    // Any other PreobType shows the Pakt values.
                    default:
                        Pa = zam.PaktA;
                        Pb = zam.PaktB;
                        Pc = zam.PaktC;
                        Ps = zam.PaktS;
                        Kpa = zam.Kpa;
                        Kpb = zam.Kpb;
                        Kpc = zam.Kpc;
                        Kps = zam.Kps;
                        YA = zam.LCa;
                        YB = zam.LCb;
                        YC = zam.LCc;
                        YS = zam.LCs;
                        break;
                }
            }

            // Powers keep 8 characters, or 9 when negative, so the minus sign does not take a
            // digit's place. For example, 1.23456789012 shows as 1.234567 and -1.23456789012 shows
            // as -1.234567.
            if (Pa < 0)
                Razryad = 9;
            else
                Razryad = 8;

            t = Pa.ToString("0.#########");
            if (t.Length < Razryad)
            {
                PaEtTextBox.Text = t;
            }
            else
            {
                PaEtTextBox.Text = t.Substring(0, Razryad);
            }

            // Pb, Pc and Ps repeat the 8-or-9-character rule.
            if (Pb < 0)
                Razryad = 9;
            else
                Razryad = 8;

            t = Pb.ToString("0.#########");
            if (t.Length < Razryad)
            {
                PbEtTextBox.Text = t;
            }
            else
            {
                PbEtTextBox.Text = t.Substring(0, Razryad);
            }

            if (Pc < 0)
                Razryad = 9;
            else
                Razryad = 8;

            t = Pc.ToString("0.#########");
            if (t.Length < Razryad)
            {
                PcEtTextBox.Text = t;
            }
            else
            {
                PcEtTextBox.Text = t.Substring(0, Razryad);
            }

            if (Ps < 0)
                Razryad = 9;
            else
                Razryad = 8;

            t = Ps.ToString("0.#########");
            if (t.Length < Razryad)
            {
                PsEtTextBox.Text = t;
            }
            else
            {
                PsEtTextBox.Text = t.Substring(0, Razryad);
            }

            // Ratios keep 5 characters, or 6 when negative, and then a space and the letter are
            // added. For example, 0.8660254 with YA = 'L' gives 0.866 L, and -0.5 (4 characters,
            // so not cut) with 'C' gives -0.5 C.
            if (Kpa < 0)
                Razryad = 6;
            else
                Razryad = 5;

            // Ratios are formatted with up to 6 decimals before the cut.
            t = Kpa.ToString("0.######");
            if (t.Length < Razryad)
            {
                KpaEtTextBox.Text = t + " " + Convert.ToString(YA);
            }
            else
            {
                KpaEtTextBox.Text = t.Substring(0, Razryad) + " " + Convert.ToString(YA);
            }

            if (Kpb < 0)
                Razryad = 6;
            else
                Razryad = 5;

            t = Kpb.ToString("0.######");
            if (t.Length < Razryad)
            {
                KpbEtTextBox.Text = t + " " + Convert.ToString(YB);
            }
            else
            {
                KpbEtTextBox.Text = t.Substring(0, Razryad) + " " + Convert.ToString(YB);
            }

            if (Kpc < 0)
                Razryad = 6;
            else
                Razryad = 5;

            t = Kpc.ToString("0.######");
            if (t.Length < Razryad)
            {
                KpcEtTextBox.Text = t + " " + Convert.ToString(YC);
            }
            else
            {
                KpcEtTextBox.Text = t.Substring(0, Razryad) + " " + Convert.ToString(YC);
            }

            if (Kps < 0)
                Razryad = 6;
            else
                Razryad = 5;

            t = Kps.ToString("0.######");
            if (t.Length < Razryad)
            {
                KpsEtTextBox.Text = t + " " + Convert.ToString(YS);
            }
            else
            {
                KpsEtTextBox.Text = t.Substring(0, Razryad) + " " + Convert.ToString(YS);
            }
        }

        /// <summary>
        /// Обработчик изменения выбора критерия завершения импульсного выхода
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumImpRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when this button becomes checked. Clearing the other two raises their
            // handlers too, but they find their button unchecked and do nothing. This choice
            // leaves both text boxes disabled.
            if (NumImpRadioButton.Checked)
            {
                TimePovRadioButton.Checked = false;
                TimePovTextBox.Enabled=false;
                NumImp2RadioButton.Checked=false;
                NumImpTextBox.Enabled = false;
                // index_profile is checked against prof_list so that, with no valid profile
                // selected, only the controls change and no PovType is written.
                if ((index_profile >= 0)&&(index_profile<SD.prof_list.Count))
                {
                    // PovType 0 stands for this button; 1 and 2 stand for NumImp2RadioButton and
                    // TimePovRadioButton.
                    SD.prof_list[index_profile].PovType = 0;
                }
            }
        }

        /// <summary>
        /// Обработчик изменения выбора критерия завершения импульсного выхода
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumImp2RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as NumImpRadioButton_CheckedChanged, but this choice enables
            // NumImpTextBox and writes PovType 1.
            if (NumImp2RadioButton.Checked)
            {
                TimePovRadioButton.Checked = false;
                TimePovTextBox.Enabled = false;
                NumImpRadioButton.Checked = false;
                NumImpTextBox.Enabled = true;
                if ((index_profile >= 0) && (index_profile < SD.prof_list.Count))
                {
                    SD.prof_list[index_profile].PovType = 1;
                }
            }
        }

        /// <summary>
        /// Обработчик изменения выбора критерия завершения импульсного выхода
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimePovRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern; this choice enables TimePovTextBox and writes PovType 2.
            if (TimePovRadioButton.Checked)
            {
                NumImpRadioButton.Checked=false;
                NumImp2RadioButton.Checked=false;
                NumImpTextBox.Enabled=false;
                TimePovTextBox.Enabled=true;
                if ((index_profile >= 0) && (index_profile < SD.prof_list.Count))
                {
                    SD.prof_list[index_profile].PovType = 2;
                }
            }
        }

        /// <summary>
        /// Расчет времени импульса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CalcTimer_Tick(object sender, EventArgs e)
        {
            // CalcTime is increased before it is shown, so a count of 0 becomes t=1 on the first
            // tick.
            State2Label.Text="t="+Convert.ToString(CalcTime+=1);
            // Only the WAIT_TIME state can end here; in any other state the tick only updates the
            // counter.
            if (SD.State == METER_POV.WAIT_TIME)
            {
                // The end time is checked only while SD.FixTime is set or a stop was requested;
                // otherwise the timer just keeps counting.
                if (SD.FixTime||stop_pov)
                {
                    DateTime now = DateTime.Now;
                    // The wait ends TimeInterval seconds (from the current profile) after
                    // SD.StartIntervalTime. f_prof + c_prof must be a valid prof_list index here,
                    // as set by StartPovButton_Click.
                    DateTime stop_time = SD.StartIntervalTime.AddSeconds(SD.prof_list[f_prof + c_prof].TimeInterval);
                    // A stop request ends the wait at once, without waiting for stop_time.
                    if (now >= stop_time || stop_pov)
                    {
                        // The timer is stopped and FixTime cleared before the state moves on, so
                        // the same wait is not ended twice.
                        CalcTimer.Stop();
                        SD.FixTime = false;
                        SD.State = METER_POV.STOP_WAIT_TIME;
                        if (automatMeterCalibr != null)
                        {
                            // automatMeterCalibr then continues from STOP_WAIT_TIME; the null
                            // check skips the call when no handler is attached.
                            automatMeterCalibr.Invoke();  
                        }
                    }
                }
            }

        }

        /// <summary>
        /// обработчик нажатия на кнопку запуска поверки: поверка отмеченных профилей выбранного
        /// номинального режима, начиная с первого отмеченного (OnAutomatMeterCalibr, шаг NONE)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StartPovButton_Click(object sender, EventArgs e)
        {
            int i, k1;
            // f_prof - смещение первого профиля режима в SD.prof_list, как в ProfListView_ItemSelectionChanged
            f_prof = 0;
            // Counts, mode by mode up to index_mode, the prof_list entries that match each
            // NominalBlock number, scanning on from where the previous mode's count stopped. For
            // example, with block numbers 5, 7, 9, entry modes 5, 5, 7, 7, 7, 9 and index_mode 2:
            // i = 0 counts 2, then i = 1 scans from index 2 and counts 3, so f_prof = 5, the first
            // entry of mode 9. The result is that offset when entries are grouped by mode in
            // NominalBlock order.
            for (i = 0; i < index_mode; i++)
            {
                k1 = f_prof;
                while (k1 < SD.prof_list.Count)
                {
                    if (SD.prof_list[k1].mode == SD.NominalBlock[i].number)
                        f_prof++;
                    k1++;
                }
            }
            // c_prof becomes the first checked row. Later code reads prof_list[f_prof + c_prof],
            // so row n of ProfListView is taken as the mode's n-th profile.
            for (c_prof = 0; c_prof < ProfListView.Items.Count; c_prof++)
                if (ProfListView.Items[c_prof].Checked)
                    break;
            // With no row checked, nothing has been changed yet, so returning here leaves the form
            // as it was.
            if (c_prof == ProfListView.Items.Count)
                return;

            // на время поверки блокируется то, что восстанавливает шаг STOP_POV
            poverka = true;
            // With AutoMenuItem checked the checkboxes are hidden, so the checked rows cannot be
            // changed during the run.
            if (AutoMenuItem.Checked)
                ProfListView.CheckBoxes = false;
            // For MetodType 1, the grid cell [i + 1, 2] of each ptnc_list entry is made read-only,
            // with indices starting at 1.
            if (SD.MetodType == 1)
                for (i = 0; i < SD.ptnc_list.Count; i++)
                    grid1[i + 1, 2].DataModel.EnableEdit = false;
            ProfileGroupBox.Enabled = false;
            panel8.Enabled = false;
            StartPovButton.Enabled = false;
            MetodButton.Enabled = false;
            LoadResultsButton.Enabled = false;
            SaveResultsButton.Enabled = false;
            SaveAllResults.Enabled = false;
            ReportButton.Enabled = false;
            NomButton.Enabled = false;
            NominalComboBox.Enabled = false;
            FileMenuItem.Enabled = false;
            ModeMenuItem.Enabled = false;
            OptionsMenuItem.Enabled = false;
            StopPovButton.Enabled = true;
            StateLabel.Visible = true;
            // Marquee style shows activity without a known end.
            progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;

            // stop_request is cleared and State set to NONE before the call, so automatMeterCalibr
            // starts at its first step with no stop pending.
            ED.stop_request = false;
            SD.State = METER_POV.NONE;
            if (automatMeterCalibr != null)
            {
                automatMeterCalibr.Invoke();
            }
        }

        /// <summary>
        /// обработчик нажатия на кнопку завершения текущего импульса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopPovButton_Click(object sender, EventArgs e)
        {
            // With AutoMenuItem checked, or a mode whose Type is not 0, the question is
            // CalibrationErrorString13; otherwise it is CalibrationErrorString14. Cancel in either
            // case returns with nothing changed.
            if ((AutoMenuItem.Checked) || (SD.NominalBlock[index_mode].Type != 0))
            {
                if (System.Windows.Forms.MessageBox.Show(LocRM.GetString("CalibrationErrorString13"), "MivaDex", 
                    System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show(LocRM.GetString("CalibrationErrorString14"), "MivaDex", 
                    System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.Cancel)
                    return;
            }
            // The button is disabled at once so that a second press cannot repeat the request.
            StopPovButton.Enabled = false;
            // stop_pov makes CalcTimer_Tick end a running wait on its next tick and sends
            // MainTimer_Tick into its stop branch. was_stop_pov is set too, and MainTimer_Tick
            // does not clear it.
            stop_pov = true;
            was_stop_pov = true;
            // MainTimer then polls until the wait and the worker threads have ended.
            MainTimer.Start();
        }

        /// <summary>
        /// Шаг NONE: ждет окончания потоков опроса эталона, генератора, ПТНЧ и ИВТМ-7, затем
        /// READ_METEO_DATA или SET_LIM. После остановки ждет окончания рабочих потоков (шаг
        /// WAIT_TIME завершает CalcTimer) и выключает генерацию (GEN_OFF, далее STOP_POV).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainTimer_Tick(object sender, EventArgs e)
        {
            if (stop_pov)
            {
                // Returns while the wait is still running or any of the four threads that exist is
                // alive; a null thread counts as finished. The timer keeps ticking, so this check
                // repeats until all of them are done.
                if (SD.State == METER_POV.WAIT_TIME || (EmThread != null && EmThread.IsAlive) || (GenThread != null && GenThread.IsAlive)
                    || (PtncThread != null && PtncThread.IsAlive) || (MeteoThread != null && MeteoThread.IsAlive))
                    return;
                // The timer is stopped before the state changes, so no further tick acts on the
                // new state. stop_pov is cleared so that a later start of MainTimer takes the
                // other branch.
                MainTimer.Stop();
                stop_pov = false;
                SD.State = METER_POV.GEN_OFF;
            }
            else
            {
                // Waits until et_thread, gen_thread, ptnc_thread and meteo_thread are all
                // non-zero; if any is zero, the tick returns and the next tick checks again.
                if (et_thread == 0 || gen_thread == 0 || ptnc_thread == 0 || meteo_thread == 0)
                    return;
                MainTimer.Stop();
                // READ_METEO_DATA is chosen only when AutoMenuItem is checked and
                // SD.IsMeteoDeviceEnabled is true; otherwise the run goes straight to SET_LIM.
                if (AutoMenuItem.Checked && SD.IsMeteoDeviceEnabled)
                    SD.State = METER_POV.READ_METEO_DATA;
                else
                    SD.State = METER_POV.SET_LIM;
            }
            // Both branches hand the new state to automatMeterCalibr; the null check skips the
            // call when no handler is attached.
            if (automatMeterCalibr != null)
            {
                automatMeterCalibr.Invoke();
            }
        }

        /// <summary>
        /// Метод, что очищает все поля результатов вывода
        /// </summary>
        public void ClearResults()
        {
            // Empties the same seventeen boxes that ShowResultsEtalon fills, including the ratio
            // boxes with their letters.
            UaEtTextBox.Text = "";
            UbEtTextBox.Text = "";
            UcEtTextBox.Text = "";
            IaEtTextBox.Text = "";
            IbEtTextBox.Text = "";
            IcEtTextBox.Text = "";
            UabEtTextBox.Text = "";
            UbcEtTextBox.Text = "";
            UcaEtTextBox.Text = "";
            PaEtTextBox.Text = "";
            PbEtTextBox.Text = "";
            PcEtTextBox.Text = "";
            PsEtTextBox.Text = "";
            KpaEtTextBox.Text = "";
            KpbEtTextBox.Text = "";
            KpcEtTextBox.Text = "";
            KpsEtTextBox.Text = "";   
        }
    }
}
