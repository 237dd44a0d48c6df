/*
 * Builds the Excel report sections for converter test results: one method writes the caption cells
 * for a measurement type and phasing, another writes one test point's values from the results
 * list, and twelve one-line wrappers choose the type and phasing to pass to ExportPreobTemplate.
 * Both fill methods start at a Point, keep its X fixed as the first cell argument, and advance
 * from its Y by one for each cell written. When they finish, they call ExcelSetBorders over the
 * span just filled. The header and data methods branch on the same type and phasing and write the
 * same number of cells in the same order, so each caption sits at the same offset as its value; a
 * cell added to one branch needs a matching cell in the other. The header reads shared form state
 * (PreobOutput, ErrorType, LocRM), while the data row reads only the results entry at index j.
 */
using System.Drawing;

using Excel = Microsoft.Office.Interop.Excel;

namespace MivaDex
{
	public partial class ReportForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Writes one test point. The first cell is itm, and results[j] supplies the rest, so the
        /// printed point number need not equal the list index. Cells written per case: Current and
        /// U write 6 and Freq writes 7. For power types, PH_34 writes 15 for Active, 12 for
        /// Apparent and 13 for Reactive; PH_33 writes 13, 12 and 13; PH_12 writes 9, 8 and 9. ph is
        /// read only inside the power branch, so it has no effect for Current, Freq and U.
        /// </summary>
        void TemplateFillDataPreob(POWER_TYPE type, PHASING ph, Point coord, int j, int itm)
        {
            // ustot is post-incremented on every write, so after the last call it points one past
            // the last cell written. The ExcelSetBorders call at the end depends on that to find
            // the end of the span.
            int ustot = coord.Y, i = coord.X;

            // Current, Freq and U rows come first and have no per-phase cells. Their order must
            // stay in step with the Current, Freq and U captions in TemplateFillHeaderPreob.
            if (type == POWER_TYPE.Current)
            {
                SetCellValue2(i, ustot++, itm); //Номер точки
                SetCellValue2(i, ustot++, results[j].PostValue); //Константа
                SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение сигнала
                SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение сигнала
                SetCellValue2(i, ustot++, results[j].error); //Ошибка
                SetCellValue2(i, ustot++, results[j].max_error); //Допуск
            }
            else if (type == POWER_TYPE.Freq)
            {
                SetCellValue2(i, ustot++, itm); //Номер точки
                SetCellValue2(i, ustot++, results[j].PostValue); //Константа
                // Freq rows carry the reference voltage as text with up to four decimals and
                // trailing zeros dropped, e.g. 57.73502 becomes "57.735". The text uses the
                // current culture's decimal separator. This is the extra cell that makes Freq one
                // cell longer than Current and U.
                SetCellValue2(i, ustot++, results[j].Uet.ToString("0.####")); //Напряжение
                SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение сигнала
                SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение сигнала
                SetCellValue2(i, ustot++, results[j].error); //Ошибка
                SetCellValue2(i, ustot++, results[j].max_error); //Допуск
            }
            else if (type == POWER_TYPE.U)
            {
                SetCellValue2(i, ustot++, itm); //Номер точки
                SetCellValue2(i, ustot++, results[j].PostValue);
                SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение сигнала
                SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение сигнала
                SetCellValue2(i, ustot++, results[j].error); //Ошибка
                SetCellValue2(i, ustot++, results[j].max_error); //Допуск
            }
            else if (type == POWER_TYPE.Active || type == POWER_TYPE.Apparent || type == POWER_TYPE.Reactive)
            {
                // PH_34 rows write per-phase voltages and currents from results[j].zam, then the
                // power-specific cells, then error and tolerance.
                if (ph == PHASING.PH_34)
                {
                    SetCellValue2(i, ustot++, itm); //Номер точки
                    SetCellValue2(i, ustot++, results[j].PostValue);
                    SetCellValue2(i, ustot++, results[j].zam.Ua.ToString("0.####")); //Напряжение в фазе А
                    SetCellValue2(i, ustot++, results[j].zam.Ub.ToString("0.####")); //Напряжение в фазе B
                    SetCellValue2(i, ustot++, results[j].zam.Uc.ToString("0.####")); //Напряжение в фазе C
                    // Currents use six decimals where voltages use four, so small currents keep
                    // their digits: 0.0051237 prints as "0.005124" instead of "0.0051".
                    SetCellValue2(i, ustot++, results[j].zam.Ia.ToString("0.######"));
                    SetCellValue2(i, ustot++, results[j].zam.Ib.ToString("0.######")); //Ток в фазе B
                    SetCellValue2(i, ustot++, results[j].zam.Ic.ToString("0.######")); //Ток в фазе C

                    if (type == POWER_TYPE.Active)
                    {
                        // Each phase's power factor is written to at most three decimals, then a
                        // space, then that phase's LC value. For example, 0.5 with "L" gives "0.5
                        // L". These three cells line up with the three per-phase power factor
                        // captions in the PH_34 header.
                        SetCellValue2(i, ustot++, results[j].zam.Kpa.ToString("0.###") + " " + results[j].zam.LCa); //kpa
                        SetCellValue2(i, ustot++, results[j].zam.Kpb.ToString("0.###") + " " + results[j].zam.LCb); //kpb
                        SetCellValue2(i, ustot++, results[j].zam.Kpc.ToString("0.###") + " " + results[j].zam.LCc); //kpc
                        SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                        SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                    }
                    else if (type == POWER_TYPE.Apparent)
                    {
                        // Apparent power adds no ratio or factor cell, which is why its PH_34 row
                        // is three cells shorter than Active.
                        SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                        SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                    }
                    else if (type == POWER_TYPE.Reactive)
                    {
                        // Reactive rows add one Q / S cell: the reference value divided by
                        // zam.SpolnS, tagged L when PaktS times the reference is zero or positive
                        // and C when it is negative. Example: EtValue 3, SpolnS 5 and PaktS 4 give
                        // 0.6 and a product of 12, so the cell reads "0.6 L". With PaktS -4 the
                        // product is -12 and the cell reads "0.6 C".
                        double coff = 1.0;
                        string chast = "L";

                        // A zero SpolnS skips the division, so no division by zero happens. The
                        // defaults stay in place and the cell reads "1 L", since 1.0 under "0.###"
                        // prints as "1".
                        if (results[j].zam.SpolnS != 0)
                        {
                            coff = results[j].EtValue / results[j].zam.SpolnS;
                            chast = (results[j].zam.PaktS * results[j].EtValue) >= 0 ? "L" : "C";
                        }

                        SetCellValue2(i, ustot++, coff.ToString("0.###") + " " + chast);
                        SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                        SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                    }

                    // Error and tolerance close every PH_34 row, after whichever power-specific
                    // cells were written, matching the error and ErrorLimitString1 captions at the
                    // end of the header.
                    SetCellValue2(i, ustot++, results[j].error); //Ошибка
                    SetCellValue2(i, ustot++, results[j].max_error); //Допуск
                }
                else if (ph == PHASING.PH_33)
                {
                    // PH_33 rows follow the PH_34 layout, but write line-to-line voltages Uab, Ubc
                    // and Uca in place of phase voltages. The same three phase currents follow.
                    SetCellValue2(i, ustot++, itm); //Номер точки
                    SetCellValue2(i, ustot++, results[j].PostValue);
                    SetCellValue2(i, ustot++, results[j].zam.Uab.ToString("0.####")); //Напряжение между фазами A и B
                    SetCellValue2(i, ustot++, results[j].zam.Ubc.ToString("0.####")); //Напряжение между фазами B и C
                    SetCellValue2(i, ustot++, results[j].zam.Uca.ToString("0.####")); //Напряжение между фазами C и A
                    SetCellValue2(i, ustot++, results[j].zam.Ia.ToString("0.######"));
                    SetCellValue2(i, ustot++, results[j].zam.Ib.ToString("0.######"));
                    SetCellValue2(i, ustot++, results[j].zam.Ic.ToString("0.######"));

                    if (type == POWER_TYPE.Active)
                    {
                      // Only one combined power factor is written, zam.Kps with zam.LCs. It
                      // matches the single PowerFactorString caption in the PH_33 header, so
                      // Active is two cells shorter here than in PH_34.
                      SetCellValue2(i, ustot++, results[j].zam.Kps.ToString("0.###") + " " + results[j].zam.LCs);
                      SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                      SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                    }
                    else if (type == POWER_TYPE.Apparent)
                    {
                      SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                      SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                    }
                    else if (type == POWER_TYPE.Reactive)
                    {
                      // Same Q / S rule as PH_34, using the totals SpolnS and PaktS. A zero SpolnS
                      // again leaves "1 L".
                      double coff = 1.0;
                      string chast = "L";

                      if (results[j].zam.SpolnS != 0)
                      {
                        coff = results[j].EtValue / results[j].zam.SpolnS;
                        chast = (results[j].zam.PaktS * results[j].EtValue) >= 0 ? "L" : "C";
                      }

                      SetCellValue2(i, ustot++, coff.ToString("0.###") + " " + chast);
                      SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                      SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                    }

                    SetCellValue2(i, ustot++, results[j].error); //Ошибка
                    SetCellValue2(i, ustot++, results[j].max_error); //Допуск
                }
                else if (ph == PHASING.PH_12)
                {
                  // PH_12 rows have a single voltage and current, taken from results[j].Uet and
                  // Iet rather than from zam. They are passed without a format string, unlike the
                  // formatted voltage and currents in the three-phase rows.
                  SetCellValue2(i, ustot++, itm); //Номер точки
                  SetCellValue2(i, ustot++, results[j].PostValue);
                  SetCellValue2(i, ustot++, results[j].Uet); //Напряжение
                  SetCellValue2(i, ustot++, results[j].Iet); //Ток
                    
                  if (type == POWER_TYPE.Active)
                  {
                      // The power factor here comes from Kpet and LC on the result itself, not
                      // from zam. It sits under the header's reference power factor caption.
                      SetCellValue2(i, ustot++, results[j].Kpet.ToString("0.###") + results[j].LC); //Kp
                      SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                      SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                  }
                  else if(type == POWER_TYPE.Apparent)
                  {
                      SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                      SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                  }
                  else if (type == POWER_TYPE.Reactive)
                  {
                      // The single-phase ratio uses the phase-A values SpolnA and PaktA instead of
                      // the S totals. The sign rule is the same: a product of zero or more gives
                      // L. A zero SpolnA leaves the cell as "1 L".
                      double coff = 1.0;
                      string chast = "L";

                      if (results[j].zam.SpolnA != 0)
                      {
                          coff = results[j].EtValue / results[j].zam.SpolnA;
                          chast = (results[j].zam.PaktA * results[j].EtValue) >= 0 ? "L" : "C";    
                      }

                      SetCellValue2(i, ustot++, coff.ToString("0.###") + " " + chast);
                      SetCellValue2(i, ustot++, results[j].EtValue); //Эталонное значение мощности
                      SetCellValue2(i, ustot++, results[j].RealValue); //Преобразованое значение мощности
                  }
                  
                  // Error and tolerance end the PH_12 row, giving 9 cells for Active and Reactive
                  // and 8 for Apparent.
                  SetCellValue2(i, ustot++, results[j].error); //Ошибка
                  SetCellValue2(i, ustot++, results[j].max_error); //Допуск
                }
            }
            // The border span runs from the starting coord.Y to ustot - 1, the last cell written.
            // For a 6-cell Current row starting at Y = 3, that is 3 through 8.
            ExcelSetBorders(i, coord.Y, ustot - 1);
        }

        /// <summary>
        /// Writes the caption cells for a section. It mirrors the branches of TemplateFillDataPreob
        /// so each caption sits at the same offset from coord.Y as the value it labels. Captions
        /// are built from LocRM strings, literal symbols and units, with a period appended after
        /// the reference and converted abbreviations.
        /// </summary>
        void TemplateFillHeaderPreob(POWER_TYPE type, PHASING ph, Point coord)
        {
			int ustot = coord.Y,  i = coord.X;
            
			if(type == POWER_TYPE.Current || type == POWER_TYPE.Freq || type == POWER_TYPE.U)
            {
				SetCellValue2(i, ustot++, LocRM.GetString("NumberTestPointString"));
                // A PreobOutput value below 4 captions the constant column as a voltage in volts;
                // 4 or more captions it as a current in milliamperes. The same test repeats in
                // every power phasing branch below, and only the caption changes: the data row
                // writes PostValue either way.
                if (PreobOutput < 4)
                {
                    SetCellValue2(i, ustot++, "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString"));
                }
                else
                {
                    SetCellValue2(i, ustot++, "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString"));
                }
				
                if(type == POWER_TYPE.Current)
                {
                    SetCellValue2(i, ustot++, "I " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("AmperString"));
                    SetCellValue2(i, ustot++, "I " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("AmperString"));
                    // An ErrorType of 2 labels the error column in the measured quantity's unit,
                    // here amperes. Any other value labels it in percent. Each error caption in
                    // this method follows the same rule with its own unit.
                    if(ErrorType == 2)
                    {
                        SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("AmperString"));
                    }
                    else
                    {
                        SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                    }
                } else if(type == POWER_TYPE.Freq)
                {
                    // Freq captions put the reference voltage before the reference and converted
                    // frequency. This matches the extra Uet cell that the data row writes for
                    // Freq.
                    SetCellValue2(i, ustot++, "U " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "F " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("HertsString"));
                    SetCellValue2(i, ustot++, "F " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("HertsString"));
                    if(ErrorType == 2)
                    {
                        SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("HertsString"));
                    }
                    else
                    {
                        SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                    }
                } else if (type == POWER_TYPE.U)
                {
                    SetCellValue2(i, ustot++, "U " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "U " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VoltString"));
                    if (ErrorType == 2)
                    {
                        SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltString"));
                    }
                    else
                    {
                        SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                    }
                }

                // The tolerance caption closes the Current, Freq and U headers, giving six cells
                // for Current and U and seven for Freq.
                SetCellValue2(i, ustot++, LocRM.GetString("ErrorLimitString1"));
            } else if (type == POWER_TYPE.Active || type == POWER_TYPE.Apparent || type == POWER_TYPE.Reactive)
            {	
                // In PH_34 headers the phase labels U(a) through I(c) are literal text; only the
                // units come from LocRM. There are eight fixed captions before the power-specific
                // ones.
                if(ph == PHASING.PH_34)
                {
                    SetCellValue2(i, ustot++, LocRM.GetString("NumberTestPointString"));
                    if (PreobOutput < 4)
                    {
                        SetCellValue2(i, ustot++, "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString"));
                    }
                    else
                    {
                        SetCellValue2(i, ustot++, "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString"));
                    }
                    SetCellValue2(i, ustot++, "U(a), " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "U(b), " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "U(c), " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "I(a), " + LocRM.GetString("AmperString"));
                    SetCellValue2(i, ustot++, "I(b), " + LocRM.GetString("AmperString"));
                    SetCellValue2(i, ustot++, "I(c), " + LocRM.GetString("AmperString"));
                    
                    if(type == POWER_TYPE.Active)
                    {
                          // Three power factor captions, one per phase, line up with the Kpa, Kpb
                          // and Kpc cells in the data row.
                          SetCellValue2(i, ustot++, LocRM.GetString("PowerFactorString") + "(a)");
                          SetCellValue2(i, ustot++, LocRM.GetString("PowerFactorString") + "(b)");
                          SetCellValue2(i, ustot++, LocRM.GetString("PowerFactorString") + "(c)");
                          SetCellValue2(i, ustot++, "P " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("WattString"));
         	                SetCellValue2(i, ustot++, "P " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("WattString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("WattString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    } else if(type == POWER_TYPE.Apparent)
                    {
                          // Apparent captions go straight to reference and converted S, with no
                          // factor column, matching the shorter Apparent data row.
                          SetCellValue2(i, ustot++, "S " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltAmperString"));
	          	              SetCellValue2(i, ustot++, "S " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VoltAmperString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltAmperString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    } else if(type == POWER_TYPE.Reactive)
                    {
                          // The Q / S caption heads the ratio cell that the data row computes as
                          // the reference value over the apparent total, shown with an L or C tag.
                          SetCellValue2(i, ustot++, "Q / S " + LocRM.GetString("EtalonSokrString") + ".");
                          SetCellValue2(i, ustot++, "Q " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VarString"));
         	                SetCellValue2(i, ustot++, "Q " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VarString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VarString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    }
                    
                    // The tolerance caption ends each PH_34 header: 15 cells for Active, 12 for
                    // Apparent and 13 for Reactive.
                    SetCellValue2(i, ustot++, LocRM.GetString("ErrorLimitString1"));
                }else if(ph == PHASING.PH_33)
                {
                    // The PH_33 header repeats the PH_34 layout with line-to-line voltage captions
                    // U(ab), U(bc) and U(ca).
                    SetCellValue2(i, ustot++, LocRM.GetString("NumberTestPointString"));
                    if (PreobOutput < 4)
                    {
                        SetCellValue2(i, ustot++, "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString"));
                    }
                    else
                    {
                        SetCellValue2(i, ustot++, "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString"));
                    }
                    SetCellValue2(i, ustot++, "U(ab), " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "U(bc), " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "U(ca), " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "I(a), " + LocRM.GetString("AmperString"));
                    SetCellValue2(i, ustot++, "I(b), " + LocRM.GetString("AmperString"));
                    SetCellValue2(i, ustot++, "I(c), " + LocRM.GetString("AmperString"));
                    
                    if(type == POWER_TYPE.Active)
                    {
                          // A single power factor caption, matching the one Kps cell in the PH_33
                          // Active data row.
                          SetCellValue2(i, ustot++, LocRM.GetString("PowerFactorString"));
                          SetCellValue2(i, ustot++, "P " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("WattString"));
         	                SetCellValue2(i, ustot++, "P " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("WattString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("WattString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    } else if(type == POWER_TYPE.Apparent)
                    {
                          SetCellValue2(i, ustot++, "S " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltAmperString"));
	          	          SetCellValue2(i, ustot++, "S " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VoltAmperString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltAmperString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    } else if(type == POWER_TYPE.Reactive)
                    {
                          SetCellValue2(i, ustot++, "Q / S " + LocRM.GetString("EtalonSokrString") + ".");
                          SetCellValue2(i, ustot++, "Q " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VarString"));
         	                SetCellValue2(i, ustot++, "Q " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VarString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VarString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    }
                    // The PH_33 headers total 13, 12 and 13 cells for Active, Apparent and
                    // Reactive.
                    SetCellValue2(i, ustot++, LocRM.GetString("ErrorLimitString1"));
                }else if(ph == PHASING.PH_12)
                {
                    // The PH_12 header has one reference voltage and one reference current
                    // caption, for the Uet and Iet cells of the single-phase row.
                    SetCellValue2(i, ustot++, LocRM.GetString("NumberTestPointString"));
                    if (PreobOutput < 4)
                    {
                        SetCellValue2(i, ustot++, "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString"));
                    }
                    else
                    {
                        SetCellValue2(i, ustot++, "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString"));
                    }
                    SetCellValue2(i, ustot++, "U " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltString"));
                    SetCellValue2(i, ustot++, "I " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("AmperString"));
                    if(type == POWER_TYPE.Active)
                    {
                          // The reference power factor caption sits above the Kpet and LC cell in
                          // the data row.
                          SetCellValue2(i, ustot++, LocRM.GetString("PowerFactorString") + " " + LocRM.GetString("EtalonSokrString") + ".");
                          SetCellValue2(i, ustot++, "P " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("WattString"));
         	                SetCellValue2(i, ustot++, "P " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("WattString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("WattString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    } else if(type == POWER_TYPE.Apparent)
                    {
                          SetCellValue2(i, ustot++, "S " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltAmperString"));
	          	              SetCellValue2(i, ustot++, "S " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VoltAmperString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltAmperString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    } else if(type == POWER_TYPE.Reactive)
                    {
                          // The Q / S caption for PH_12 labels the ratio the data row takes from
                          // the phase-A values.
                          SetCellValue2(i, ustot++, "Q / S " + LocRM.GetString("EtalonSokrString") + ".");
                          SetCellValue2(i, ustot++, "Q " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VarString"));
         	                SetCellValue2(i, ustot++, "Q " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VarString"));
                          if(ErrorType == 2)
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VarString"));
                          }
                          else
                          {
                              SetCellValue2(i, ustot++, LocRM.GetString("ErrorString") + ", %");
                          }
                    }
                    
                    // The PH_12 headers total 9, 8 and 9 cells for Active, Apparent and Reactive.
                    SetCellValue2(i, ustot++, LocRM.GetString("ErrorLimitString1"));
                }
            }
            // Borders cover the caption cells just written, using the same span rule as the data
            // row. Matching cell counts give the header and data spans equal length.
            ExcelSetBorders(i, coord.Y, ustot - 1);
        }

        /// <summary>
        /// The Current, Freq and U wrappers pass PH_12, but neither fill method reads ph for these
        /// types, so the phasing has no effect on their layout.
        /// </summary>
        void ExportCurrentPreob_New()
        {
            ExportPreobTemplate(POWER_TYPE.Current, PHASING.PH_12);
        }

        void ExportFreqPreob_New()
        {
            ExportPreobTemplate(POWER_TYPE.Freq, PHASING.PH_12);
        }

        void ExportVoltagePreob_New()
        {
            ExportPreobTemplate(POWER_TYPE.U, PHASING.PH_12);
        }

        /// <summary>
        /// There is one power wrapper per type and phasing. The pair passed here selects the
        /// matching branches in both TemplateFillHeaderPreob and TemplateFillDataPreob.
        /// </summary>
        void ExportActivePowerPreob34_New()
        {
            ExportPreobTemplate(POWER_TYPE.Active, PHASING.PH_34);
        }

        void ExportActivePowerPreob33_New()
        {
            ExportPreobTemplate(POWER_TYPE.Active, PHASING.PH_33);
        }

        void ExportActivePowerPreob12_New()
        {
            ExportPreobTemplate(POWER_TYPE.Active, PHASING.PH_12);
        }

        void ExportApparentPowerPreob34_New()
        {
            ExportPreobTemplate(POWER_TYPE.Apparent, PHASING.PH_34);
        }

        void ExportApparentPowerPreob33_New()
        {
            ExportPreobTemplate(POWER_TYPE.Apparent, PHASING.PH_33);
        }

        void ExportApparentPowerPreob12_New()
        {
            ExportPreobTemplate(POWER_TYPE.Apparent, PHASING.PH_12);
        }

        void ExportReactivePowerPreob34_New()
        {
            // Reactive PH_34 sections have 13 cells, with the Q / S ratio taken from the SpolnS
            // and PaktS totals.
            ExportPreobTemplate(POWER_TYPE.Reactive, PHASING.PH_34);
        }

        void ExportReactivePowerPreob33_New()
        {
            ExportPreobTemplate(POWER_TYPE.Reactive, PHASING.PH_33);
        }

        void ExportReactivePowerPreob12_New()
        {
            // Reactive single-phase sections have nine cells, with the Q / S ratio and its L or C
            // tag taken from the phase-A values.
            ExportPreobTemplate(POWER_TYPE.Reactive, PHASING.PH_12);
        }

	}
}
