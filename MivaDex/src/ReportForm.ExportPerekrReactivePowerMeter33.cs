/*
 * Builds a test report on an already open Excel worksheet and drives Excel entirely through
 * late-bound InvokeMember calls on the class-level worksheet, cell, cell1, range, f, borders and
 * bb members. It first writes a framed header with device data. Next comes an optional framed
 * block of IvtmInfo readings. After that it writes one bordered table for each NominalBlock entry
 * whose Type is 0, 1 or 2, filled with the prof_list/results points that belong to that block. A
 * local start_row carries the next free row from block to block, and the class-level last_column
 * keeps the width of the last table, so the closing test-date line lines up with its right edge.
 */
using System;
using System.Reflection;
using MivaDex;
using Microsoft.Office.Interop.Excel;

namespace MivaDex
{
    public partial class ReportForm : System.Windows.Forms.Form
    {
        private void ExportPerekrReactivePowerMeter33()
        {
              // i is the scan index over prof_list and over border columns. j is the 1-based
              // running number of a written point, and it also serves as the row offset below a
              // table's header row. block indexes NominalBlock.
              int i, j, block;
              // coord holds the formatted text of one measured value between formatting it and
              // cutting it to a fixed number of characters, and is reused for every column of a
              // data row.
              string coord;
              // point_value is the Q/S ratio of one point, or 1 when the apparent power is zero.
              // point_direction is the single letter printed after that ratio, 'L' or 'C', chosen
              // from the signs of PaktS and QreaktPerS.
              double point_value;
              char point_direction;
              // ind is 0 without the IvtmInfo block and 7 with it, and it moves the first table
              // down past those rows. tab_shift is the character budget used when cutting a
              // formatted number. start_row is the top row of the table being written.
              int ind, tab_shift, start_row;
              ind = 0;

              /*initial*/
              args = new object[2] { 3, 2 };
              // Cells(3,2) and Cells(3,8) are the corner cells B3 and H3; the Range built from the
              // two corners covers B3:H3. Rows 3 to 8 all use the same B-to-H span, which the
              // frame drawn further down relies on.
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 3, 8 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              // Range(cell, cell1) gives the rectangle between the two corner cells, so the merge
              // and font calls below act on the whole row span, not just on the first cell.
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] { true };
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              // The text goes into cell, the top-left corner, because a merged area shows only the
              // value of its top-left cell. A value written to cell1 would not be visible once
              // merged.
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                         new Object[] { LocRM.GetString("MeterString") + ": " + DeviceName });
              // The Font is fetched from the merged range rather than from cell, so Bold applies
              // to the whole span. Rows 3 and 4 are bold; rows 6 to 8 keep the default weight.
              f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
              f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

              // Row 4 repeats the row 3 pattern with the Number field after the localized label.
              // Row 5 is never written, so it stays as an empty line inside the header frame.
              args = new object[2] { 4, 2 };
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 4, 8 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] { true };
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                         new Object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
              f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
              f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

              // Rows 6, 7 and 8 are merged across B:H like rows 3 and 4, but no Font call follows,
              // so they keep the normal weight.
              args = new object[2] { 6, 2};
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 6, 8 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] { true };
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                           new Object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });
              // Row 7 turns Class into text with Convert.ToString, so it reads "label: value" in
              // the current culture's number format.
              args = new object[2] { 7, 2 };
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 7, 8 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] { true };
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                           new Object[] { LocRM.GetString("ClassString1")  + ": " + Convert.ToString(Class) });

              // Row 8 always shows the fixed resource string Ph33String1 whatever the data holds.
              // Row 8 is also the bottom row that the thick header frame closes on, so adding a
              // header row means moving that frame too.
              args = new object[2] { 8, 2 };
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 8, 8 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] { true };
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                           new Object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph33String1") });
              
              // The IvtmInfo block takes rows 11 to 15 only when IvtmInfo.exists is true.
              // Otherwise those rows stay empty and the first table starts at row 11 itself, over
              // the area this block would have used.
              if (IvtmInfo.exists)
              {
                    // Row 11 carries the bold heading of the IvtmInfo block, merged across B:H
                    // like the device header above.
                    args = new object[2] { 11, 2 };
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { 11, 8 };
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { cell, cell1 };
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[1] { true };
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                        new Object[] { LocRM.GetString("MeteoParametersString") });

                    f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                    f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                        new Object[] { true });
                    // Row 12 is skipped as a spacer. Row 13 shows IvtmInfo.temperature in its
                    // default ToString form followed by " C", so the number of decimals depends on
                    // the value's type and content.
                    args = new object[2] { 13, 2 };
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { 13, 8 };
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { cell, cell1 };
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[1] { true };
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                        new Object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

                    // Row 14 shows IvtmInfo.davlenie, with its unit text taken from the
                    // DavlenieOboznString resource instead of a fixed suffix.
                    args = new object[2] { 14, 2 };
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { 14, 8 };
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { cell, cell1 };
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[1] { true };
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                      new Object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });
                    // Row 15 shows IvtmInfo.vlazhnost followed by " %". It is the last row of this
                    // block and the bottom edge of its frame.
                    args = new object[2] { 15, 2 };
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { 15, 8 };
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { cell, cell1 };
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[1] { true };
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                        new Object[] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });
                    // Setting ind to 7 moves the first table from row 11 to row 18. That leaves
                    // rows 16 and 17 empty between the IvtmInfo frame (ending at 15) and the first
                    // table.
                    ind = 7;
              }

             /*ramki*/
              args = new object[2] { 3, 2 };
              // The header frame is drawn as four separate thick edges rather than one border
              // call. This step is the left edge of B3:B8, covering all six header rows including
              // the empty row 5.
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 8, 2 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
              args = new object[1] { XlBordersIndex.xlEdgeLeft };
              // Borders.Item(index) returns one edge of the range. xlEdgeLeft is the outer left
              // edge only, so cells inside the range get no line.
              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args = new object[1] { XlBorderWeight.xlThick };
              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

              // The right edge uses the column H strip H3:H8, which matches the B:H merge width of
              // the header rows.
              args = new object[2] { 3, 8 };
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 8, 8 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
              args = new object[1] { XlBordersIndex.xlEdgeRight };
              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args = new object[1] { XlBorderWeight.xlThick };
              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

              // The top edge is taken from the first row span B3:H3 only, so no horizontal lines
              // appear between header rows.
              args = new object[2] { 3, 2 };
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 3, 8 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
              args = new object[1] { XlBordersIndex.xlEdgeTop };
              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args = new object[1] { XlBorderWeight.xlThick };
              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

              // The bottom edge on B8:H8 closes the frame. It must stay on the last header row,
              // row 8, if rows are added or removed above.
              args = new object[2] { 8, 2 };
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { 8, 8 };
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] { cell, cell1 };
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
              args = new object[1] { XlBordersIndex.xlEdgeBottom };
              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args = new object[1] { XlBorderWeight.xlThick };
              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


              // The IvtmInfo frame repeats the same four-edge pattern on B11:H15 and is drawn only
              // under the same IvtmInfo.exists condition as the text, so no empty frame appears
              // when the block is absent.
              if (IvtmInfo.exists)
              {
                    // Left edge of B11:B15, covering the heading row, the empty spacer row 12 and
                    // the three reading rows.
                    args = new object[2] { 11, 2 };
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { 15, 2 };
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { cell, cell1 };
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                    args = new object[1] { XlBordersIndex.xlEdgeLeft };
                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args = new object[1] { XlBorderWeight.xlThick };
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                    // Right edge of H11:H15, matching the B:H merge width of the IvtmInfo rows.
                    args = new object[2] { 11, 8 };
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { 15, 8 };
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { cell, cell1 };
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                    args = new object[1] { XlBordersIndex.xlEdgeRight };
                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args = new object[1] { XlBorderWeight.xlThick };
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                    // The top edge sits on B11:H11, the heading row.
                    args = new object[2] { 11, 2 };
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { 11, 8 };
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { cell, cell1 };
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                    args = new object[1] { XlBordersIndex.xlEdgeTop };
                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args = new object[1] { XlBorderWeight.xlThick };
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                    // The bottom edge sits on B15:H15, the last reading row written above.
                    args = new object[2] { 15, 2 };
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { 15, 8 };
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[2] { cell, cell1 };
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                    args = new object[1] { XlBordersIndex.xlEdgeBottom };
                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args = new object[1] { XlBorderWeight.xlThick };
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
              }

              // start_row is 11 without the IvtmInfo block and 18 with it. From here on each table
              // case moves it forward by its own height plus shift_tables.
              start_row = 11 + ind;
              // Tables come out in NominalBlock order, one after another down the sheet. The
              // switch has no default branch, so a block whose Type is not 0, 1 or 2 writes
              // nothing and leaves both start_row and last_column unchanged. An empty NominalBlock
              // leaves start_row at its initial value for the summary.
              for (block = 0; block < NominalBlock.Count; block++)
              {
                  switch (NominalBlock[block].Type)
                  {
                      // Type 0 builds a 13-column table from B to N with phase voltages, phase
                      // currents, Q/S with direction, Q, error and the error limit for each point.
                      case 0:

                            // last_column records the right edge of this table for the test-date
                            // line after the loop. Only the last block handled keeps its value
                            // there.
                            last_column = 14;

                            // Row start_row holds the table title merged across B:N, so the title
                            // width matches the 14-column frame drawn below.
                            args = new object[2] { start_row, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[2] { start_row, 14 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[1] { true };
                            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                            // The title joins three resource strings as "ReactivePowerString
                            // PowerString (ReactivePerPowerString)". Case 2 uses the same text
                            // with an extra ChuvstvMode1 suffix, so the two table kinds can be
                            // told apart.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                          new Object[] { LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactivePerPowerString") + ")" });

                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });
                            
                            // Row start_row+1 shows the block's Const with the
                            // ConstReactivePowerObString unit, bold and merged across B:N.
                            args = new object[2] { start_row + 1, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[2] { start_row + 1, 14 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[1] { true };
                            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                           new Object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[block].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });

                              // Row start_row+2 is left empty. Row start_row+3 carries the bold
                              // heading over the two nominal-value rows that follow.
                              args = new object[2] { start_row + 3, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 3, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                              f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                              f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });

                              // Row start_row+4 shows the block's ULinnom with the VoltString
                              // unit. Convert.ToString uses the current culture, so the decimal
                              // separator follows the machine settings.
                              args = new object[2] { start_row + 4, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 4, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[block].ULinnom) + " " + LocRM.GetString("VoltString") });

                              // Row start_row+5 shows the block's Inom with the AmperString unit.
                              // It is the last descriptive row before the column header row at
                              // start_row+6.
                              args = new object[2] { start_row + 5, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 5, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[block].Inom) + " " + LocRM.GetString("AmperString") });

                              // The left edge runs from the title row down to the header row
                              // (start_row to start_row+6). The data rows get their own left edges
                              // cell by cell later, because their count is only known after the
                              // scan.
                              args = new object[2] { start_row, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 2 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeLeft };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The right edge on column 14 covers the same seven rows as the left
                              // edge, which matches the 2..14 merge width.
                              args = new object[2] { start_row, 14 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeRight };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The top edge lies on the title row across B:N.
                              args = new object[2] { start_row, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeTop };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The bottom edge of row start_row+5 is the horizontal line that
                              // separates the descriptive rows from the column header row.
                              args = new object[2] { start_row + 5, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 5, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeBottom };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // A second bottom edge under row start_row+6 closes the header row,
                              // so the first data row starts under a line.
                              args = new object[2] { start_row + 6, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeBottom };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The header row gets one label per column. Column 2 holds the point
                              // number; columns 3 to 5 hold line voltages; columns 6 to 8 hold
                              // phase currents.
                              args = new object[2] { start_row + 6, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("NumberTestPointString") });
                              // args still holds {start_row+6, 2}. Changing only args[1] moves to
                              // the next column in the same row without building a new array. This
                              // works only because the Value calls pass their own new Object[] and
                              // leave args alone.
                              args[1] = 3;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(ab), " + LocRM.GetString("VoltString") });
                              args[1] = 4;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(bc), " + LocRM.GetString("VoltString") });
                              args[1] = 5;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(ca), " + LocRM.GetString("VoltString") });
                              args[1] = 6;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "I(a), " + LocRM.GetString("AmperString") });
                              args[1] = 7;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "I(b), " + LocRM.GetString("AmperString") });
                              args[1] = 8;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "I(c), " + LocRM.GetString("AmperString") });
                              args[1] = 9;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              // Column 9 is headed "Q / S" and later receives a text value made of
                              // the ratio and a direction letter, not a number.
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "Q / S" });
                              // Column 10 is headed as reactive power Q with the VarString unit,
                              // and it receives QreaktPerS for each point.
                              args[1] = 10;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "Q, " + LocRM.GetString("VarString") });
                              args[1] = 11;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("ErrorString") + ", %" });
                              // The header jumps from column 11 to 13 because columns 11-12 and
                              // 13-14 are merged just below, so the error heading and the limit
                              // heading each span two columns.
                              args[1] = 13;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("ErrorLimitString1") });


                              // Columns 11-12 are merged for the error heading and 13-14 for the
                              // limit heading. The merges happen after the labels were written to
                              // the top-left cells 11 and 13, so those labels remain visible.
                              args = new object[2] { start_row + 6, 11 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 12 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              args = new object[2] { start_row + 6, 13 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                              // Eleven passes draw thick right edges on header cells in columns 2
                              // through 12 (2+i for i = 0..10). Together with the frame's right
                              // edge on column 14, this gives vertical separators between header
                              // columns.
                              for (i = 0; i < 11; i++)
                              {
                                  args = new object[2] { start_row + 6, 2 + i };
                                  cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                  borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                  args = new object[1] { XlBordersIndex.xlEdgeRight };
                                  bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                  args = new object[1] { XlBorderWeight.xlThick };
                                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                              }

                              // j starts at 1 so the first point goes on row start_row+7, directly
                              // under the header row, and is numbered 1.
                              j = 1;
                              // Every prof_list entry is scanned for every block. An entry goes
                              // into this table only if its mode equals the block's number and the
                              // result at the same index has state 1. results is indexed with the
                              // same i, so it needs an entry for each matching prof_list position.
                              // Skipped entries use no row and no number, so the numbering stays
                              // gap-free.
                              for (i = 0; i < prof_list.Count; i++)
                              {
                                  if (prof_list[i].mode == NominalBlock[block].number && results[i].state==1)
                                  {
                                      // The point number j goes into column 2 as an integer. The
                                      // row start_row+6+j moves down by one for each point
                                      // written.
                                      args = new object[2] { start_row + 6 + j, 2 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { j});
                                      // Uab is formatted with up to eight decimals and no trailing
                                      // zeros. Text shorter than 8 characters is written whole;
                                      // longer text is cut to its first 8 characters and parsed
                                      // back into a number. For example 220.123456 gives
                                      // "220.123456" (10 characters), which becomes "220.1234" and
                                      // then 220.1234; 57.7 gives "57.7" and is written as 57.7.
                                      args[1] = 3;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Uab).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord)});
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      args[1] = 4;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ubc).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      // Uca uses the same 8-character cut. Because the cut counts
                                      // characters, not decimals, larger values keep fewer
                                      // decimals: 1234.56789 becomes 1234.567, while 12.3456789
                                      // becomes 12.34567.
                                      args[1] = 5;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Uca).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      // Ia is cut to 8 characters like the voltages. A negative
                                      // value would spend one of the 8 characters on its minus
                                      // sign, unlike the Q columns below, which widen their budget
                                      // for negatives.
                                      args[1] = 6;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ia).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      // Ib goes through the same formatting and 8-character cut as
                                      // Ia.
                                      args[1] = 7;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ib).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      // Ic goes through the same formatting and 8-character cut,
                                      // which completes the six voltage and current columns 3 to
                                      // 8.
                                      args[1] = 8;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ic).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      // Column 9 receives the Q/S ratio as text with a direction
                                      // letter. The cell is fetched here, before the ratio is
                                      // computed, and is written a few steps below.
                                      args[1] = 9;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
 
                                      // A zero SpolnS would make the division produce infinity or
                                      // NaN. That case is caught first and replaced by a fixed
                                      // ratio of 1 with direction 'L'.
                                      if (results[i].zam.SpolnS != 0)
                                      {
                                          // The ratio is QreaktPerS divided by SpolnS. For example
                                          // Q = 50 and S = 100 give 0.5.
                                          point_value = results[i].zam.QreaktPerS / results[i].zam.SpolnS;
                                          // The direction comes from the sign of PaktS times
                                          // QreaktPerS. Equal signs, or either value zero, give
                                          // 'L'; opposite signs give 'C'. For example P = 80 and Q
                                          // = -60 give a product of -4800, so the letter is 'C'.
                                          if (results[i].zam.PaktS * results[i].zam.QreaktPerS >= 0)
                                          {
                                              point_direction = 'L';

                                          }
                                          else
                                          {
                                              point_direction = 'C';
                                          }
                                      }
                                      else
                                      {
                                          // With zero SpolnS the cell shows "1 L".
                                          point_value = 1;
                                          point_direction = 'L';
                                      }

                                      // The ratio is cut to a fixed number of characters: 5 for a
                                      // non-negative value and 6 for a negative one, so the minus
                                      // sign does not cost a digit. For example 0.8660254 and
                                      // -0.8660254 both keep three decimals, as "0.866" and
                                      // "-0.866".
                                      if (point_value < 0)
                                        tab_shift = 6;
                                      else
                                        tab_shift = 5;
                                      // The ratio is formatted with up to six decimals and then
                                      // shortened if needed. The cut text plus a space and the
                                      // direction letter is stored as a string, so Excel sees this
                                      // column as text. For example 0.5 gives "0.5", which is
                                      // under 5 characters, and the cell reads "0.5 L".
                                      coord = (point_value).ToString("0.######");
                                      if (coord.Length < tab_shift)
                                          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { coord + " " + Convert.ToString(point_direction) });
                                      else                                      
                                          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { coord.Substring(0, tab_shift) + " " + Convert.ToString(point_direction) });

                                      // Column 10 holds QreaktPerS as a number, with a budget of 8
                                      // characters, or 9 when negative so that the minus sign does
                                      // not cost a digit.
                                      args[1] = 10;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      if (results[i].zam.QreaktPerS < 0)
                                        tab_shift = 9;
                                      else
                                        tab_shift = 8;
                                      // Q is formatted with up to nine decimals and then cut. For
                                      // example 1234.56789012 gives "1234.567890120" trimmed to
                                      // "1234.56789012", and its first 8 characters "1234.567"
                                      // become 1234.567; -1234.56789 gives "-1234.56789" and its
                                      // first 9 characters "-1234.567" become -1234.567.
                                      coord = (results[i].zam.QreaktPerS).ToString("0.#########");
                                      if (coord.Length < tab_shift)
                                          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, tab_shift)) });

                                      // Column 11 gets results[i].error as it is, without the
                                      // character cut used for the measured values.
                                      args[1] = 11;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { results[i].error });

                                      // Each data row merges columns 11-12 so the error value
                                      // lines up under the merged error heading. The value was
                                      // already written to column 11, the top-left of the merge,
                                      // so it stays visible.
                                      args = new object[2] { start_row + 6 + j, 11 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { start_row + 6 + j, 12 };
                                      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { cell, cell1 };
                                      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[1] { true };
                                      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                      // max_error goes into column 13 first. The next step merges
                                      // 13-14 around it, matching the merged limit heading in the
                                      // header row.
                                      args = new object[2] { start_row + 6 + j, 13 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { results[i].max_error });
                                      args = new object[2] { start_row + 6 + j, 13 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { start_row + 6 + j, 14 };
                                      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { cell, cell1 };
                                      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[1] { true };
                                      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                      // Thick left edges on columns 2, 3, 4, 5, 6, 7, 8, 9, 10, 11
                                      // and 13, plus a right edge on 14, draw every column
                                      // boundary of the data row. Column 12 gets none because it
                                      // lies inside the 11-12 merge.
                                      args = new object[2] { start_row + 6 + j, 2 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 3 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 4 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 5 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 6 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 7 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 8 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 9 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 10 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 11 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 13 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      // The right edge of column 14 continues the table's outer
                                      // frame for this data row.
                                      args = new object[2] { start_row + 6 + j, 14 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeRight };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      // j only moves on after a point is written, so the next
                                      // matching point takes the next row and the next number.
                                      j++;
                                  }
                              }

                              // After the scan, j is one more than the number of points written,
                              // so start_row+6+j is the first row below the last data row. A thick
                              // top edge there closes the table. If no point matched, j is 1 and
                              // the line falls on start_row+7, directly under the header row.
                              args = new object[2] { start_row + 6 + j, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6 + j, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeTop };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                              
                              // The next table starts shift_tables rows below the closing line.
                              // For example start_row 11 with three points gives data rows 18 to
                              // 20, j = 4, the closing line on row 21, and the next start_row at
                              // 21 + shift_tables.
                              start_row = start_row + 6 + j + shift_tables;
                          break;
                          case 1:              
                            // last_column 9 makes the test-date line, if this is the last block,
                            // cover columns 7 to 9 instead of 12 to 14.
                            last_column = 9;
                            // The title row merges across B:I (columns 2 to 9), matching this
                            // table's 9-column right frame, and shows the SamohodMode resource
                            // string.
                            args = new object[2] { start_row, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[2] { start_row, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            args = new object[1] { true };
                            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                          new Object[] { LocRM.GetString("SamohodMode") });

                              // Only the title and constant rows are bold, the same as in the
                              // other table types.
                              f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                              f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });
                              
                              // Row start_row+1 shows the block's Const with the same resource
                              // labels as in case 0, merged across B:I.
                              args = new object[2] { start_row + 1, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 1, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                           new Object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[block].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });

                              // Row start_row+2 is left empty; row start_row+3 carries the bold
                              // nominal-values heading across B:I.
                              args = new object[2] { start_row + 3, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 3, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                              f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                              f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });

                              // Row start_row+4 shows ULinnom with the VoltString unit across B:I.
                              args = new object[2] { start_row + 4, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 4, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[block].ULinnom) + " " + LocRM.GetString("VoltString") });

                              // Row start_row+5 shows Inom with the AmperString unit. It is the
                              // last descriptive row before the header row.
                              args = new object[2] { start_row + 5, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 5, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[block].Inom) + " " + LocRM.GetString("AmperString") });

                              // The left frame edge runs on column 2 from the title row to the
                              // header row, the same as in case 0.
                              args = new object[2] { start_row, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 2 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeLeft };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The right frame edge is on column 9, not 14, because this table
                              // ends at column I.
                              args = new object[2] { start_row, 9 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeRight };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The top edge of the title row spans B:I.
                              args = new object[2] { start_row, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeTop };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The bottom edge of row start_row+5 separates the descriptive rows
                              // from the header row, as in case 0.
                              args = new object[2] { start_row + 5, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 5, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeBottom };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The bottom edge of the header row start_row+6 puts a line above
                              // the first data row.
                              args = new object[2] { start_row + 6, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeBottom };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                              // The header has five labels: the number in column 2, three line
                              // voltages in columns 3 to 5, NumImp in column 6 and Dopusk in
                              // column 8. args[1] is changed in place as in case 0.
                              args = new object[2] { start_row + 6, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("NumberTestPointString") });
                              args[1] = 3;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(ab), " + LocRM.GetString("VoltString") });
                              args[1] = 4;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(bc), " + LocRM.GetString("VoltString") });
                              args[1] = 5;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(ca), " + LocRM.GetString("VoltString") });
                              args[1] = 6;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("NumImpString") });

                              // Column 7 is skipped because it is merged into the column 6 heading
                              // just below.
                              args[1] = 8;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("DopuskString") });


                              // Columns 6-7 and 8-9 are merged, so NumImp and Dopusk each span two
                              // columns up to the right frame on column 9.
                              args = new object[2] { start_row + 6, 6 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 7 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args); 
                              args = new object[2] { start_row + 6, 8 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                              // Six passes draw right edges on header cells in columns 2 to 7 (2+i
                              // for i = 0..5). The frame supplies the edge on column 9.
                              for (i = 0; i < 6; i++)
                              {
                                  args = new object[2] { start_row + 6, 2 + i };
                                  cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                  borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                  args = new object[1] { XlBordersIndex.xlEdgeRight };
                                  bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                  args = new object[1] { XlBorderWeight.xlThick };
                                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                              }

                              // j restarts at 1 for each table. The same mode and state filter as
                              // in the other cases selects which points appear here.
                              j = 1;
                              for (i = 0; i < prof_list.Count; i++)
                              {
                                  if (prof_list[i].mode == NominalBlock[block].number && results[i].state==1)
                                  {
                                      // The point number j goes in column 2 on row start_row+6+j.
                                      args = new object[2] { start_row + 6 + j, 2 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { j});
                                      // Uab is written with the same eight-decimal format and
                                      // 8-character cut as in case 0.
                                      args[1] = 3;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Uab).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord)});
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      // Ubc uses the same 8-character cut.
                                      args[1] = 4;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ubc).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      // Uca uses the same 8-character cut. This table has no
                                      // current, ratio or Q columns.
                                      args[1] = 5;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Uca).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });

                                      // Column 6 gets results[i].NumImp as it is. The merge below
                                      // widens it to columns 6-7.
                                      args[1] = 6;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { results[i].NumImp });

                                      // Columns 6-7 are merged so NumImp lines up under its merged
                                      // heading.
                                      args = new object[2] { start_row + 6 + j, 6 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { start_row + 6 + j, 7 };
                                      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { cell, cell1 };
                                      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[1] { true };
                                      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                                      // max_error goes into column 8, which is merged with 9 right
                                      // after, so it lines up under the Dopusk heading.
                                      args = new object[2] { start_row + 6 + j, 8 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { results[i].max_error });
                                      args = new object[2] { start_row + 6 + j, 8 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { start_row + 6 + j, 9 };
                                      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { cell, cell1 };
                                      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[1] { true };
                                      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                      // Left edges on columns 2, 3, 4, 5, 6 and 8 and a right edge
                                      // on 9 draw every visible boundary of the data row. Columns
                                      // 7 and 9 get no left edge because each lies inside a merge.
                                      args = new object[2] { start_row + 6 + j, 2 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 3 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 4 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 5 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 6 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 8 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      // The right edge of column 9 continues this table's outer
                                      // frame.
                                      args = new object[2] { start_row + 6 + j, 9 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeRight };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      // j advances only for points that were written, which keeps
                                      // rows and numbers gap-free.
                                      j++;
                                  }
                              }

                              // The closing top edge sits on the row below the last data row,
                              // spanning B:I. With no matching points it falls directly under the
                              // header row.
                              args = new object[2] { start_row + 6 + j, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6 + j, 9 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeTop };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);                            
                              // start_row moves forward by the table height plus shift_tables,
                              // using the same arithmetic as case 0.
                              start_row = start_row + 6 + j + shift_tables;
                              break;
                          // Type 2 builds the same 13-column B:N table as case 0. The differences
                          // are a ChuvstvMode1 suffix on the title, NumImp in place of the error
                          // in column 11, and MinString as the column 13 heading.
                          case 2:
                              // last_column 14 gives this table the same summary alignment as case
                              // 0.
                              last_column = 14;
                              args = new object[2] { start_row, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              // The title is the case 0 title followed by ",   " and the
                              // ChuvstvMode1 resource string, merged across B:N.
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactivePerPowerString") + "),   " + LocRM.GetString("ChuvstvMode1")  });

                              f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                              f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });
                            
                              args = new object[2] { start_row + 1, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 1, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              // Row start_row+1 shows Const with the same labels as the other
                              // cases.
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                           new Object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[block].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });

                              // Row start_row+2 is left empty; row start_row+3 carries the bold
                              // nominal-values heading.
                              args = new object[2] { start_row + 3, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 3, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                              f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                              f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                                              new Object[] { true });

                              // Row start_row+4 shows ULinnom with the VoltString unit.
                              args = new object[2] { start_row + 4, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 4, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[block].ULinnom) + " " + LocRM.GetString("VoltString") });

                              // Row start_row+5 shows Inom with the AmperString unit.
                              args = new object[2] { start_row + 5, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 5, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[block].Inom) + " " + LocRM.GetString("AmperString") });

                              // The left frame edge runs from the title row to the header row on
                              // column 2.
                              args = new object[2] { start_row, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 2 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeLeft };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The right frame edge is on column 14, which matches the B:N width.
                              args = new object[2] { start_row, 14 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeRight };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The top edge of the title row spans B:N.
                              args = new object[2] { start_row, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeTop };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The bottom edge of row start_row+5 is the line above the header
                              // row.
                              args = new object[2] { start_row + 5, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 5, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeBottom };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The bottom edge of the header row puts a line above the first data
                              // row.
                              args = new object[2] { start_row + 6, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeBottom };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                              // The header row labels columns 2 to 10 the same way as case 0. Only
                              // the labels for columns 11 and 13 differ.
                              args = new object[2] { start_row + 6, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("NumberTestPointString") });
                              args[1] = 3;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(ab), " + LocRM.GetString("VoltString") });
                              args[1] = 4;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(bc), " + LocRM.GetString("VoltString") });
                              args[1] = 5;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "U(ca), " + LocRM.GetString("VoltString") });
                              args[1] = 6;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "I(a), " + LocRM.GetString("AmperString") });
                              args[1] = 7;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "I(b), " + LocRM.GetString("AmperString") });
                              args[1] = 8;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "I(c), " + LocRM.GetString("AmperString") });
                              args[1] = 9;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "Q / S" });
                              args[1] = 10;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { "Q, " + LocRM.GetString("VarString") });
                              // Column 11 is headed NumImp instead of the error label used in case
                              // 0, and the data rows fill it with results[i].NumImp.
                              args[1] = 11;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("NumImpString") });
                              // Column 13 is headed with MinString and receives max_error in the
                              // data rows. Column 12 is skipped because of the 11-12 merge.
                              args[1] = 13;
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("MinString")  });


                              // Columns 11-12 and 13-14 are merged in the header row, as in case
                              // 0.
                              args = new object[2] { start_row + 6, 11 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 12 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                              args = new object[2] { start_row + 6, 13 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[1] { true };
                              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                              // Eleven passes draw right edges on header cells in columns 2 to 12.
                              for (i = 0; i < 11; i++)
                              {
                                  args = new object[2] { start_row + 6, 2 + i };
                                  cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                  borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                  args = new object[1] { XlBordersIndex.xlEdgeRight };
                                  bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                  args = new object[1] { XlBorderWeight.xlThick };
                                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                              }

                              // j restarts at 1. The same mode and state filter as the other cases
                              // picks the points.
                              j = 1;
                              for (i = 0; i < prof_list.Count; i++)
                              {
                                  if (prof_list[i].mode == NominalBlock[block].number && results[i].state==1)
                                  {
                                      // The point number j goes in column 2.
                                      args = new object[2] { start_row + 6 + j, 2 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { j});
                                      // Uab through Ic in columns 3 to 8 use the same 8-character
                                      // cut as case 0. For example 0.123456789 formats as
                                      // "0.12345679" and is cut to "0.123456", which becomes
                                      // 0.123456.
                                      args[1] = 3;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Uab).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord)});
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      args[1] = 4;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ubc).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      args[1] = 5;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Uca).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      args[1] = 6;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ia).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      args[1] = 7;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ib).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      args[1] = 8;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      coord = (results[i].zam.Ic).ToString("0.########");
                                      if (coord.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, 8)) });
                                      // Column 9 gets the Q/S ratio as text with a direction
                                      // letter.
                                      args[1] = 9;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                                      // This ratio, direction and zero-SpolnS logic repeats case 0
                                      // step for step. A change to one should be made to the
                                      // other, or the two tables will show the same point
                                      // differently.
                                      if (results[i].zam.SpolnS != 0)
                                      {
                                          // The ratio is QreaktPerS / SpolnS, computed only when
                                          // SpolnS is non-zero.
                                          point_value = results[i].zam.QreaktPerS / results[i].zam.SpolnS;
                                          // A non-negative product of PaktS and QreaktPerS gives
                                          // 'L' and a negative product gives 'C'.
                                          if (results[i].zam.PaktS * results[i].zam.QreaktPerS >= 0)
                                          {
                                              point_direction = 'L';
                                          }
                                          else
                                          {
                                              point_direction = 'C';
                                          }
                                      }
                                      else
                                      {
                                          // With zero SpolnS the ratio is fixed at 1 with 'L', so
                                          // the cell reads "1 L".
                                          point_value = 1;
                                          point_direction = 'L';
                                      }

                                      // The character budget is 5 for a non-negative ratio and 6
                                      // for a negative one, which keeps the same number of
                                      // decimals for both signs.
                                      if (point_value < 0)
                                        tab_shift = 6;
                                      else
                                        tab_shift = 5;
                                      // For example -0.25 formats as "-0.25", which is under 6
                                      // characters, and is written with its letter as "-0.25 C"
                                      // when PaktS is positive.
                                      coord = (point_value).ToString("0.######");
                                      if (coord.Length < tab_shift)
                                          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { coord + " " + Convert.ToString(point_direction) });
                                      else
                                          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { coord.Substring(0, tab_shift) + " " + Convert.ToString(point_direction) });

                                      // Column 10 gets Q with an 8-character budget, widened to 9
                                      // for negatives.
                                      args[1] = 10;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      if (results[i].zam.QreaktPerS < 0)
                                        tab_shift = 9;
                                      else
                                        tab_shift = 8;
                                      // Q is formatted with up to nine decimals and cut to the
                                      // budget before it is parsed back into a number.
                                      coord = (results[i].zam.QreaktPerS).ToString("0.#########");
                                      if (coord.Length < tab_shift)
                                          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord) });
                                      else
                                          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { Convert.ToDouble(coord.Substring(0, tab_shift)) });

                                      // Column 11 gets NumImp as it is, where case 0 writes the
                                      // error value.
                                      args[1] = 11;
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { results[i].NumImp });

                                      // Columns 11-12 are merged for NumImp so it lines up with
                                      // its merged heading.
                                      args = new object[2] { start_row + 6 + j, 11 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { start_row + 6 + j, 12 };
                                      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { cell, cell1 };
                                      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[1] { true };
                                      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                      // max_error goes into column 13, which is then merged with
                                      // 14.
                                      args = new object[2] { start_row + 6 + j, 13 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { results[i].max_error });
                                      args = new object[2] { start_row + 6 + j, 13 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { start_row + 6 + j, 14 };
                                      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[2] { cell, cell1 };
                                      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                      args = new object[1] { true };
                                      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                      // Left edges on columns 2 to 11 and 13 and a right edge on
                                      // 14 give the same row grid as in case 0.
                                      args = new object[2] { start_row + 6 + j, 2 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 3 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 4 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 5 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 6 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 7 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 8 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 9 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 10 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 11 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      args = new object[2] { start_row + 6 + j, 13 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeLeft };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      // The right edge of column 14 continues the outer frame for
                                      // this row.
                                      args = new object[2] { start_row + 6 + j, 14 };
                                      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                      args = new object[1] { XlBordersIndex.xlEdgeRight };
                                      bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                      args = new object[1] { XlBorderWeight.xlThick };
                                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                      // j counts only written points, so it ends one past the last
                                      // point number.
                                      j++;
                                  }
                              }

                              // The closing top edge goes on the row after the last data row,
                              // spanning B:N.
                              args = new object[2] { start_row + 6 + j, 2 };
                              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { start_row + 6 + j, 14 };
                              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                              args = new object[2] { cell, cell1 };
                              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                              borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                              args = new object[1] { XlBordersIndex.xlEdgeTop };
                              bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                              args = new object[1] { XlBorderWeight.xlThick };
                              bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);                            
                              // start_row moves to shift_tables rows below the closing line, where
                              // the next table or the summary starts.
                              start_row = start_row + 6 + j + shift_tables; 
                              break;                      
                  }                
              } 
          
            /*summary*/
              if (EtNumber != 0)
              {
                  // The test date is written only when EtNumber is non-zero. It goes on the
                  // current start_row, the row after the last table's closing line plus
                  // shift_tables, starting two columns left of last_column. For example
                  // last_column 14 gives columns 12 to 14 and last_column 9 gives columns 7 to 9.
                  // If no block of Type 0, 1 or 2 was handled, last_column keeps the value it had
                  // before the call.
                  args = new object[2] { start_row, last_column-2 };
                  cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  // The date comes from CalibrationDate.ToShortDateString, so its format follows
                  // the current culture.
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                              new Object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });
                  // The date cell is merged with the cells up to last_column so the text lines up
                  // with the right edge of the last table.
                  args = new object[2] { start_row, last_column - 2 };
                  cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args = new object[2] { start_row, last_column };
                  cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args = new object[2] { cell, cell1 };
                  range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                  args = new object[1] { true };
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                  // Bold is set on the whole merged range, the same way as the other titles.
                  f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                  f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f,
                      new Object[] { true });
              }
        }
    }
}
