/*
 * Fills a loaded Word document (doc) or Excel worksheet (ws) report template with test results for
 * electricity meters and converters. Text placeholders are replaced first. Then, for each nominal
 * block, the code finds that block's table marker, writes a header of localized column labels, and
 * writes one line for each accepted record. Header labels depend on report type, phasing and power
 * type, so the header and data fillers must be called with the same arguments. The methods share
 * the form's state: doc, ws, table, NominalBlock, prof_list, results and LocRM.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SourceGrid2;
using DataCnv;
using Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using System.Drawing;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using System.Resources;

namespace MivaDex
{
    public partial class ReportForm : Form
    {
#region Excel

        /// <summary>
        /// Writes the header labels for one meter table, one label per step, starting at coord. The
        /// set and number of labels depend on the report type, the phasing and, for METROLOG and
        /// CHUVSTV, the power type. Borders are then drawn over the span that was written.
        /// </summary>
        private void TemplateFillHeaderMeter(POWER_TYPE pt, REPORT_TYPE type, PHASING ph, System.Drawing.Point coord)
        {
            // Callers pass Point(row, column), so x carries the row and y the column. Only y
            // advances, so the labels run along a single line.
            int y = coord.Y;
            int x = coord.X;
            if (type == REPORT_TYPE.METROLOG)  
            {
                // PH_34 uses phase voltages a, b and c and a power factor per phase. For Active,
                // the count is 1 + 3 U + 3 I + 3 factors + P + error + limit = 13 labels.
                if (ph == PHASING.PH_34)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U(a)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(b)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(c)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "I(a)" + ", " + LocRM.GetString("AmperString"));
                    SetCellValue2(x, y++, "I(b)" + ", " + LocRM.GetString("AmperString"));
                    SetCellValue2(x, y++, "I(c)" + ", " + LocRM.GetString("AmperString"));
                    // Only Active, Apparent and the three reactive kinds add power labels. Any
                    // other POWER_TYPE value goes straight from the currents to the error labels
                    // (7 + 2 = 9 for PH_34).
                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString") + " (a)");
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString") + " (b)");
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString") + " (c)");
                        SetCellValue2(x, y++, "P" + ", " + LocRM.GetString("WattString"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(x, y++, "S" + ", " + LocRM.GetString("VoltAmperString"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        SetCellValue2(x, y++, "Q" + " / " + "S (a)");
                        SetCellValue2(x, y++, "Q" + " / " + "S (b)");
                        SetCellValue2(x, y++, "Q" + " / " + "S (c)");
                        SetCellValue2(x, y++, "Q" + ", " + LocRM.GetString("VarString"));
                    }
                    SetCellValue2(x, y++, LocRM.GetString("ErrorString") + ", " + "%");
                    SetCellValue2(x, y++, LocRM.GetString("ErrorLimitString1"));
                }
                else if (ph == PHASING.PH_33)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U(ab)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(bc)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(ca)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "I(a)" + ", " + LocRM.GetString("AmperString"));
                    SetCellValue2(x, y++, "I(b)" + ", " + LocRM.GetString("AmperString"));
                    SetCellValue2(x, y++, "I(c)" + ", " + LocRM.GetString("AmperString"));
                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString"));
                        SetCellValue2(x, y++, "P" + ", " + LocRM.GetString("WattString"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(x, y++, "S" + ", " + LocRM.GetString("VoltAmperString"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        SetCellValue2(x, y++, "Q" + " / " + "S");
                        SetCellValue2(x, y++, "Q" + ", " + LocRM.GetString("VarString"));
                    }
                    SetCellValue2(x, y++, LocRM.GetString("ErrorString") + ", " + "%");
                    SetCellValue2(x, y++, LocRM.GetString("ErrorLimitString1"));
                }
                else if (ph == PHASING.PH_12)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "I" + ", " + LocRM.GetString("AmperString"));
                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString"));
                        SetCellValue2(x, y++, "P" + ", " + LocRM.GetString("WattString"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(x, y++, "S" + ", " + LocRM.GetString("VoltAmperString"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        SetCellValue2(x, y++, "Q" + " / " + "S");
                        SetCellValue2(x, y++, "Q" + ", " + LocRM.GetString("VarString"));
                    }
                    SetCellValue2(x, y++, LocRM.GetString("ErrorString") + ", " + "%");
                    SetCellValue2(x, y++, LocRM.GetString("ErrorLimitString1"));
                }
            }
            else if (type == REPORT_TYPE.SAMOHOD)
            {
                if (ph == PHASING.PH_34)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U(a)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(b)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(c)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, LocRM.GetString("NumImpString"));
                    SetCellValue2(x, y++, LocRM.GetString("DopuskString"));
                }
                else if (ph == PHASING.PH_33)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U(ab)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(bc)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(ca)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, LocRM.GetString("NumImpString"));
                    SetCellValue2(x, y++, LocRM.GetString("DopuskString"));
                }
                else if (ph == PHASING.PH_12)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, LocRM.GetString("NumImpString"));
                    SetCellValue2(x, y++, LocRM.GetString("DopuskString"));
                }
            }
            else if (type == REPORT_TYPE.CHUVSTV)
            {
                if (ph == PHASING.PH_34)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U(a)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(b)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(c)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "I(a)" + ", " + LocRM.GetString("AmperString"));
                    SetCellValue2(x, y++, "I(b)" + ", " + LocRM.GetString("AmperString"));
                    SetCellValue2(x, y++, "I(c)" + ", " + LocRM.GetString("AmperString"));
                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString") + " (a)");
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString") + " (b)");
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString") + " (c)");
                        SetCellValue2(x, y++, "P" + ", " + LocRM.GetString("WattString"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(x, y++, "S" + ", " + LocRM.GetString("VoltAmperString"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        SetCellValue2(x, y++, "Q" + " / " + "S (a)");
                        SetCellValue2(x, y++, "Q" + " / " + "S (b)");
                        SetCellValue2(x, y++, "Q" + " / " + "S (c)");
                        SetCellValue2(x, y++, "Q" + ", " + LocRM.GetString("VarString"));
                    }
                    SetCellValue2(x, y++, LocRM.GetString("NumImpString"));
                    SetCellValue2(x, y++, LocRM.GetString("MinString"));
                }
                else if (ph == PHASING.PH_33)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U(ab)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(bc)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "U(ca)" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "I(a)" + ", " + LocRM.GetString("AmperString"));
                    SetCellValue2(x, y++, "I(b)" + ", " + LocRM.GetString("AmperString"));
                    SetCellValue2(x, y++, "I(c)" + ", " + LocRM.GetString("AmperString"));
                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString"));
                        SetCellValue2(x, y++, "P" + ", " + LocRM.GetString("WattString"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(x, y++, "S" + ", " + LocRM.GetString("VoltAmperString"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        SetCellValue2(x, y++, "Q" + " / " + "S");
                        SetCellValue2(x, y++, "Q" + ", " + LocRM.GetString("VarString"));
                    }
                    SetCellValue2(x, y++, LocRM.GetString("NumImpString"));
                    SetCellValue2(x, y++, LocRM.GetString("MinString"));
                }
                else if (ph == PHASING.PH_12)
                {
                    SetCellValue2(x, y++, LocRM.GetString("NumberTestPointString"));
                    SetCellValue2(x, y++, "U" + ", " + LocRM.GetString("VoltString"));
                    SetCellValue2(x, y++, "I" + ", " + LocRM.GetString("AmperString"));
                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(x, y++, LocRM.GetString("PowerFactorString"));
                        SetCellValue2(x, y++, "P" + ", " + LocRM.GetString("WattString"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(x, y++, "S" + ", " + LocRM.GetString("VoltAmperString"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        SetCellValue2(x, y++, "Q" + " / " + "S");
                        SetCellValue2(x, y++, "Q" + ", " + LocRM.GetString("VarString"));
                    }
                    SetCellValue2(x, y++, LocRM.GetString("NumImpString"));
                    SetCellValue2(x, y++, LocRM.GetString("MinString"));
                }
            }

            // y has moved one past the last label, so y - 1 is the last written column. When no
            // branch matched, the end passed is one less than coord.Y.
            ExcelSetBorders(x, coord.Y, y - 1);
        }

        // заполнить шаблон новым методом
        private void TemplateExportPowerMeter(POWER_TYPE pt, PHASING ph)
        {
            // Common placeholders are replaced before any table is built, so they are filled even
            // when no table marker is found.
            TemplateReplaceCommon(ph);

            // str stays empty for power types not listed, and %power_type% is then replaced with
            // an empty string.
            string str = "";
            if (pt == POWER_TYPE.Active)
            {
                str = LocRM.GetString("ActivePowerString") + " " + LocRM.GetString("PowerString");
            }
            else if (pt == POWER_TYPE.Apparent)
            {
                str = LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString");
            }
            else if (pt == POWER_TYPE.RPerek)
            {
                str = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactivePerPowerString") + ")";
            }
            else if (pt == POWER_TYPE.RGeom)
            {
                str = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveGeomPowerString") + ")";
            }
            else if (pt == POWER_TYPE.RSdv)
            {
                str = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveSdvPowerString") + ")";
            }

            TemplateReplace("%power_type%", str);

            // i and j are declared outside the block loop. Each block that finds its marker sets
            // them again: to 1,1 for Word, or to the marker cell for Excel.
            int i = 1;
            int j = 1;

            // Each nominal block gets its own table. The marker searched for depends on that
            // block's Type.
            for (int n = 0; n < NominalBlock.Count; n++)
            {
                // узнать тип отчета
                REPORT_TYPE type_mode = REPORT_TYPE.METROLOG;
                // Type 1 maps to SAMOHOD, 2 to CHUVSTV, and any other value keeps METROLOG.
                if (NominalBlock[n].Type == 1) type_mode = REPORT_TYPE.SAMOHOD;
                else if (NominalBlock[n].Type == 2) type_mode = REPORT_TYPE.CHUVSTV;

                // The Word document takes precedence. The worksheet branch is used only when doc
                // is null.
                if (doc != null)
                {
                    // определить где надо вставить таблицу
                    object missing, start, end;
                    missing = Missing.Value;
                    // The search range covers the whole document from its first character, so each
                    // search finds the first remaining marker.
                    start = 0; end = doc.Characters.Count;
                    Microsoft.Office.Interop.Word.Range rng = doc.Range(ref start, ref end);
                    Microsoft.Office.Interop.Word.Find fnd = rng.Find;
                    bool marker = false;
                    // When Word's Find.Execute succeeds it moves rng onto the matched text.
                    // Tables.Add then puts the table in place of the marker, which removes the
                    // marker. A later block of the same type therefore finds the next occurrence.
                    switch (type_mode)
                    {
                        case REPORT_TYPE.METROLOG:  
                            marker = fnd.Execute("%table_metrolog%", ref missing, ref missing, ref missing,
                                        ref missing, ref missing, ref missing, ref missing,
                                        ref missing, ref missing, ref missing, ref missing,
                                        ref missing, ref missing, ref missing); break;
                        case REPORT_TYPE.SAMOHOD:
                            marker = fnd.Execute("%table_samohod%", ref missing, ref missing, ref missing,
                                         ref missing, ref missing, ref missing, ref missing,
                                         ref missing, ref missing, ref missing, ref missing,
                                         ref missing, ref missing, ref missing); break;
                        case REPORT_TYPE.CHUVSTV:
                            marker = fnd.Execute("%table_chuvstv%", ref missing, ref missing, ref missing,
                                         ref missing, ref missing, ref missing, ref missing,
                                         ref missing, ref missing, ref missing, ref missing,
                                         ref missing, ref missing, ref missing); break;
                    }
                    // A block whose marker is not in the document is skipped entirely, with no
                    // header and no rows.
                    if (!marker) continue;
                     i = 1;
                     j = 1;
                    // создаем таблицу
                     table = doc.Tables.Add(rng, 1, 1, ref missing, ref missing);
                     // The table starts at one cell. Autofit to content sizes its columns from
                     // what is written into it.
                     table.AutoFitBehavior(Microsoft.Office.Interop.Word.WdAutoFitBehavior.wdAutoFitContent);
                     table.Borders.Enable = 1;
                }
                
                else if (ws != null)
                {
                    // определить место куда надо вставлять строки
                     Microsoft.Office.Interop.Excel.Range found = ws.Cells.Find("%table_metrolog%");
                    // The first search already covers METROLOG. Only SAMOHOD and CHUVSTV search
                    // again with their own marker.
                    switch (type_mode)
                    {
                        case REPORT_TYPE.SAMOHOD: found = ws.Cells.Find("%table_samohod%"); break;
                        case REPORT_TYPE.CHUVSTV: found = ws.Cells.Find("%table_chuvstv%"); break;
                    }
                     // Excel's Cells.Find returns null when the text is absent, and such a block
                     // is skipped.
                     if (found == null) continue;
                     // The header is placed at the marker's own row and column. Data rows follow
                     // directly below it.
                     i = found.Row;
                     j = found.Column;
                }

                // заполняем шапку таблицы
                TemplateFillHeaderMeter(pt, type_mode, ph, new System.Drawing.Point(i++, j));

                // перебираем все записи и заполняем ей таблицу
                int cnt = 1;
                // prof_list and results are read with the same index m, so results must hold at
                // least as many entries as prof_list.
                for (int m = 0; m < prof_list.Count; m++)
                {
                    // A record belongs to this table only when its mode equals the block's number
                    // and its result state is 1. Other records are skipped without using a row
                    // number.
                    if (prof_list[m].mode == NominalBlock[n].number && results[m].state == 1)
                    {
                        if (ws != null)
                        {
                            // Before each record is written, a whole worksheet row is inserted at
                            // row i and the rows below are shifted down. Template content under
                            // the marker, including markers for later blocks, moves down instead
                            // of being overwritten. Later Find calls see the shifted positions.
                            Microsoft.Office.Interop.Excel.Range rng = ws.Cells[i, j];
                            rng = rng.EntireRow;
                            rng.Insert(XlInsertShiftDirection.xlShiftDown, false);
                        }
                        // m tells the data filler which record to read, and cnt numbers the
                        // written records 1, 2, 3 within this table. With three matching records
                        // out of ten, cnt takes 1..3 while m keeps the record's own index.
                        TemplateFillDataMeter(pt, type_mode, ph, new System.Drawing.Point(i++, j), m, cnt++);
                    }
                }

                i++;
            }
            // Drops the reference to the last Word table created, once all blocks are done.
            table = null;
        }

        // активная, электросчетчики, 3 элемента, 4 провода
        private void ExportActivePowerMeter34_New() {
            TemplateExportPowerMeter(POWER_TYPE.Active, PHASING.PH_34);
        }
        /// <summary>
        /// Each of these wrappers fixes one power type and one phasing. Choosing the method decides
        /// the header layout, the title text and how the data are filled.
        /// </summary>
        private void ExportApparentPowerMeter34_New() {
            TemplateExportPowerMeter(POWER_TYPE.Apparent, PHASING.PH_34);
        }
        private void ExportPerekrReactivePowerMeter34_New() {
            TemplateExportPowerMeter(POWER_TYPE.RPerek, PHASING.PH_34);
        }
        private void ExportGeomReactivePowerMeter34_New() {
            TemplateExportPowerMeter(POWER_TYPE.RGeom, PHASING.PH_34);
        }
        private void ExportShiftReactivePowerMeter34_New() {
            TemplateExportPowerMeter(POWER_TYPE.RSdv, PHASING.PH_34);
        }
        // активная, электросчетчики, 2 элемента, 3 провода
        private void ExportActivePowerMeter33_New() {   
            TemplateExportPowerMeter(POWER_TYPE.Active, PHASING.PH_33);
        }
        /// <summary>
        /// Same pattern for the PH_33 layout, with line-to-line voltages and shared power-factor
        /// columns.
        /// </summary>
        private void ExportApparentPowerMeter33_New() {       
            TemplateExportPowerMeter(POWER_TYPE.Apparent, PHASING.PH_33);
        }
        private void ExportPerekrReactivePowerMeter33_New() {
            TemplateExportPowerMeter(POWER_TYPE.RPerek, PHASING.PH_33);
        }
        private void ExportGeomReactivePowerMeter33_New() {
            TemplateExportPowerMeter(POWER_TYPE.RGeom, PHASING.PH_33);
        }
        private void ExportShiftReactivePowerMeter33_New() {
            TemplateExportPowerMeter(POWER_TYPE.RSdv, PHASING.PH_33);
        }
        // активная, однофазные
        private void ExportActivePowerMeter12_New() {          
            TemplateExportPowerMeter(POWER_TYPE.Active, PHASING.PH_12);
        }
        /// <summary>
        /// Same pattern for the single-phase PH_12 layout.
        /// </summary>
        private void ExportApparentPowerMeter12_New() {
            TemplateExportPowerMeter(POWER_TYPE.Apparent, PHASING.PH_12);
        }
        private void ExportPerekrReactivePowerMeter12_New() {
            TemplateExportPowerMeter(POWER_TYPE.RPerek, PHASING.PH_12);
        }
        private void ExportGeomReactivePowerMeter12_New() {
            TemplateExportPowerMeter(POWER_TYPE.RGeom, PHASING.PH_12);
        }
        private void ExportShiftReactivePowerMeter12_New() {       
            TemplateExportPowerMeter(POWER_TYPE.RSdv, PHASING.PH_12);
        }
#endregion

#region Word
        /// <summary>
        /// Fills a converter template. It follows the same marker, header and row-insertion steps
        /// as TemplateExportPowerMeter, but uses a single %table_preob% marker for every block,
        /// whatever the block's Type.
        /// </summary>
        private void ExportPreobTemplate(POWER_TYPE pt, PHASING ph)
        {
            // Common placeholders come first, then the input and output ranges and the power type.
            TemplateReplaceCommon(ph);

            // заполняем два общих поля
            TemplateReplace("%in_range%", Convert.ToString(PerMin) + " ... " + Convert.ToString(PerMax));
            // The output range is cut from StrPreobOutput between its square brackets. The
            // character after '[' and the character before ']' are dropped.
            string str = StrPreobOutput;
            // Example: "Out [ 0..5 ]" has '[' at 4 and ']' at 11, so start = 6, length = 11 - 1 -
            // 4 - 2 = 4, giving "0..5". If '[' is absent, or fewer than two characters sit between
            // the brackets, the length goes negative and Substring throws.
            str = str.Substring(str.IndexOf("[") + 2, str.IndexOf("]") - 1 - str.IndexOf("[") - 2);
            TemplateReplace("%out_range%", str);

            // заполняем %power_type%
            string tmp_str = "";
            // Only Active, Apparent and Reactive produce a title here. The RPerek, RGeom and RSdv
            // kinds leave tmp_str empty.
            if (pt == POWER_TYPE.Active)
            {
                tmp_str = LocRM.GetString("ActivePowerString") + " " + LocRM.GetString("PowerString");
            }
            else if (pt == POWER_TYPE.Apparent)
            {
                tmp_str = LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString");
            }
            else if (pt == POWER_TYPE.Reactive)
            {
                tmp_str = LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString");
            }
            TemplateReplace("%power_type%", tmp_str);

            for (int n = 0; n < NominalBlock.Count; n++)
            {
                // Here i and j are local to each block and start at 1. Both are set again once a
                // marker is found.
                int i = 1;
                int j = 1;

                // заменим метку куда вставить таблицу
                if (doc != null)
                {
                    // определить где надо вставить таблицу
                    object missing, start, end;
                    missing = Missing.Value;
                    start = 0; end = doc.Characters.Count;
                    Microsoft.Office.Interop.Word.Range rng = doc.Range(ref start, ref end);
                    Microsoft.Office.Interop.Word.Find fnd = rng.Find;
                    // As in the meter export, a successful Find moves rng onto the marker, and
                    // Tables.Add replaces it. Each block therefore uses up one %table_preob%
                    // occurrence, and blocks beyond the number of markers are skipped.
                    if (!fnd.Execute("%table_preob%", ref missing, ref missing, ref missing,
                                ref missing, ref missing, ref missing, ref missing,
                                ref missing, ref missing, ref missing, ref missing,
                                ref missing, ref missing, ref missing)) continue;

                    // нашли. создаем таблицу
                    i = 1; j = 1;
                    table = doc.Tables.Add(rng, 1, 1, ref missing, ref missing);
                    table.AutoFitBehavior(Microsoft.Office.Interop.Word.WdAutoFitBehavior.wdAutoFitContent);

                    // add table border
                    table.Borders.Enable = 1;
                }

                else if (ws != null)
                {
                    // determine where to insert lines in table
                    Microsoft.Office.Interop.Excel.Range found = ws.Cells.Find("%table_preob%");
                    // Without the marker in the worksheet, the block writes nothing.
                    if (found == null) continue;
                    i = found.Row; j = found.Column;
                }

                // The header goes at the marker's row and column, and i moves on to the first data
                // row.
                TemplateFillHeaderPreob(pt, ph, new System.Drawing.Point(i++, j));

                // перебираем записи для данного нома и заполняем всю таблицу
                int cnt = 1;
                // The same filter as in the meter export applies: the record's mode must match the
                // block number and its result state must be 1.
                for (int m = 0; m < prof_list.Count; m++)
                {
                    if (prof_list[m].mode == NominalBlock[n].number && results[m].state == 1)
                    {
                        if (ws != null)
                        {
                            Microsoft.Office.Interop.Excel.Range rng = ws.Cells[i, j];
                            rng = rng.EntireRow;
                            // The inserted row pushes the template content below down, so each
                            // record gets its own fresh row.
                            rng.Insert(XlInsertShiftDirection.xlShiftDown, false);
                        }
                        // cnt numbers the records within this table from 1, and m points the
                        // filler at the record's data.
                        TemplateFillDataPreob(pt, ph, new System.Drawing.Point(i++, j), m, cnt++);
                    }
                }
                i++;
            }
        }
#endregion
    }
}
