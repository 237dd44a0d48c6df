/*
 * Writes the reactive-power section of a shift report into an Excel worksheet through late-bound
 * COM calls, driving every cell, merge, font and border by reflection on shared form fields such
 * as worksheet, args, cell, cell1, range, f, borders and bb. It first fills a device header in
 * rows 3 to 8 of columns B to H and, when IvtmInfo.exists is set, an ambient-readings block in
 * rows 11 to 15, then frames both. It then walks NominalBlock in order and, for each entry of type
 * 0, 1 or 2, draws a titled table from the row held in tabl. Each table lists the prof_list
 * entries whose mode matches the block number and whose results entry at the same index has state
 * 1, then moves tabl past its rows plus shift_tables. The width of the last drawn table, kept in
 * last_column, places the test-date line, which is written only when EtNumber is nonzero.
 */
#region Using directives

using System;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

#endregion

namespace MivaDex
{
    /// <summary>
    /// Description of ReportForm.
    /// </summary>
    public partial class ReportForm : Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing: every input comes from form fields (worksheet,
        /// LocRM, device fields, IvtmInfo, NominalBlock, prof_list, results, shift_tables,
        /// EtNumber, CalibrationDate), and every output is a side effect on the worksheet. The
        /// worksheet must already be open and assigned before the call. Each sheet operation
        /// follows one pattern: fetch corner cells through the Cells property, build a Range from
        /// them, then set MergeCells, Value, Font.Bold or a border Weight on it, all through
        /// Type.InvokeMember on the COM object.
        /// </summary>
        private void ExportShiftReactivePowerMeter33()
        {
            // i is the loop counter for header-border and data loops and is reused across all
            // three table cases; j holds the number of characters kept when a formatted number is
            // cut; u is the one-based data-row counter inside a table and also the sequence number
            // written in column B.
            int i, j, u;

            #region Report Field output

            // args is a shared field that every InvokeMember call reads its arguments from, so it
            // is rebuilt or refilled before each call. For Cells, args[0] is the one-based row and
            // args[1] the one-based column, so (3, 2) addresses cell B3.
            args = new Object[2];
            args[0] = 3;
            args[1] = 2;
            // Reading the Cells property with a row and column returns a single-cell Range object;
            // cell keeps it as the top-left corner of the span being built.
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            // The same array is refilled rather than rebuilt; InvokeMember reads the values
            // present when it runs, so only the column changes here, giving H3 as the right-hand
            // corner.
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            // Passing two cell objects to the worksheet's Range property yields the rectangle
            // between them, here B3:H3, which the merge, value and font steps below all act on.
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[1];
            args[0] = true;
            // Merging B3:H3 makes the row one wide box so the device label can run across the
            // whole header width instead of being clipped at column B.
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);



            // The text goes into cell, the top-left corner, because a merged area shows that
            // corner's value. The label comes from the LocRM resource lookup, followed by ": " and
            // the DeviceName field.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("MeterString") + ": " + DeviceName) });

            // The Font object is taken from the whole merged range, not just the corner cell, so
            // the bold setting covers every cell of B3:H3.
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });
            //--------------------------------------------------
            args = new Object[2];
            // Row 4 repeats the row 3 pattern: merge B4:H4, write the serial-number label with the
            // Number field, and make it bold. Rows 3 and 4 are the only bold lines of the device
            // header.
            args[0] = 4;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2];
            args[0] = 4;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

            // Number is appended with string concatenation, so whatever text it converts to
            // appears after the localized label and colon.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("SerialNumberString1") + ": " + Number) });
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });
            //---------------------------------------------------
            args = new Object[2];
            // Row 5 is skipped, leaving a blank line between the bold identity lines and the plain
            // detail lines in rows 6 to 8.
            args[0] = 6;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2];
            args[0] = 6;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

            // Year is appended as text; no font change follows, so rows 6 to 8 keep the
            // worksheet's default weight.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("YearOfReleaseString1") + ": " + Year) });

            args = new Object[2];
            // Row 7 carries the class value, again merged across B to H so its text has the full
            // header width.
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2];
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

            // Class passes through Convert.ToString before concatenation, so a null Class yields
            // an empty suffix after the label and colon.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class)) });

            args = new Object[2];
            // Row 8 is the last line of the device header; the border pass below frames rows 3 to
            // 8, so adding a header row beyond 8 would fall outside that frame unless those border
            // ranges change too.
            args[0] = 8;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2];
            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

            // Both halves of this line come from the resource lookup and none from a device field,
            // so the connection-scheme row reads the same for every device exported by this
            // method.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph33String1")) });

            // iii is the number of extra rows pushed in front of the first table; it stays 0 when
            // no ambient block is written and becomes 7 inside the IvtmInfo branch. tabl, the
            // running start row of the next table, is set from it after the header.
            int iii = 0;
            int tabl;

            // The ambient block is written only when IvtmInfo.exists is true; otherwise rows 11 to
            // 15 stay empty and the first table starts at row 11.
            if (IvtmInfo.exists) {
                args = new Object[2];
                // Row 11 holds the bold heading of the ambient block, merged B11:H11 to match the
                // width of the device header above.
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2];
                args[0] = 11;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                // The heading is a resource string alone, with no colon or value, unlike the
                // label-and-value rows that follow.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                            new Object[] {(LocRM.GetString("MeteoParametersString"))});

                // Only the heading row of this block is bolded; rows 13 to 15 are left in the
                // default weight.
                f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});
//------------------------------------------
                args = new Object[2];
                // Row 12 is left empty as a spacer between the heading and the readings, yet it
                // still falls inside the frame drawn later from row 11 to row 15.
                args[0] = 13;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2];
                args[0] = 13;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                // The temperature reading is turned to text with its default ToString, so the
                // decimal separator follows the current culture, and the literal " C" is appended
                // after it.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                            new Object[]
                                                {
                                                    (LocRM.GetString("TemperatureString") + ": " +
                                                     IvtmInfo.temperature.ToString() + " C")
                                                });
//-----------------------------------------------
                args = new Object[2];
                // Row 14 carries IvtmInfo.davlenie, merged across B14:H14 like the other readings.
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2];
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                // The unit after IvtmInfo.davlenie is itself looked up through LocRM, so it
                // follows the resource language, while the temperature and the next row use fixed
                // unit text.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                            new Object[]
                                                {
                                                    ((LocRM.GetString("DavlenieString") + ": " +
                                                      IvtmInfo.davlenie.ToString() + " " +
                                                      LocRM.GetString("DavlenieOboznString")))
                                                });
//------------------------------------------------
                args = new Object[2];
                // Row 15 is the last ambient row and also the bottom edge of the ambient frame
                // drawn further down.
                args[0] = 15;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2];
                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                // IvtmInfo.vlazhnost is followed by a fixed " %" suffix.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                            new Object[]
                                                {
                                                    ((LocRM.GetString("VlazhnostString") + ": " +
                                                      IvtmInfo.vlazhnost.ToString() + " %"))
                                                });
                // Setting iii to 7 moves the first table from row 11 to row 18, since tabl is
                // computed as 11 + iii; rows 16 and 17 then separate the ambient frame from the
                // first table.
                iii = 7;
            }
//------------------------------------------------
            args = new Object[2];
            // Framing of the device header begins here: four border passes give B3:H8 a left,
            // right, top and bottom line. In Excel's Borders collection, items 1 to 4 address the
            // left, right, top and bottom edges of each cell in the range.
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            // args still holds the (3, 2) pair from the call above, so only the row is changed, to
            // 8, giving B8 as the lower corner of the column-B strip B3:B8.
            args[1] = 2;
            args[0] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
            // Borders is read from the whole B3:B8 strip, so the edge chosen next is drawn on each
            // of its six cells, forming one continuous vertical line.
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 1;
            // Item 1 selects the left edge of every cell in the strip; bb then holds that single
            // border object for the weight assignment.
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            // The same one-element args array is reused as the value for Weight, so args[0] is
            // switched from the edge index to the weight 3 before the SetProperty call. Every
            // border in this method is set to this same weight.
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new Object[2];
            // Second pass: the column-H strip H3:H8 gets edge 2, the right edge, closing the frame
            // on that side.
            args[0] = 3;
            args[1] = 8;
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 2;
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new Object[2];
            // Third pass: the row-3 strip B3:H3 gets edge 3, the top edge, forming the upper line
            // of the frame.
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 3;
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new Object[2];
            // Fourth pass: the row-8 strip B8:H8 gets edge 4, the bottom edge, completing the
            // rectangle around rows 3 to 8.
            args[0] = 8;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 4;
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
//-------------------------------------------------
            if (IvtmInfo.exists) {
                args = new Object[2];
                // Left edge over B11:B15, the full height of the ambient block including the blank
                // row 12.
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = 15;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] {cell, cell1};
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 1;
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[2];
                // Right edge over H11:H15, mirroring the right side of the device header frame.
                args[0] = 11;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] {cell, cell1};
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 2;
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[2];
                // Top edge across B11:H11 above the ambient heading.
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 11;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] {cell, cell1};
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 3;
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[2];
                // Bottom edge across B15:H15 under the last reading; this closes the frame the way
                // row 8 closes the device header.
                args[0] = 15;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] {cell, cell1};
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 4;
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
            }
//-------------------------------------------------
            #endregion

            tabl = 11 + iii;

            // Each NominalBlock entry is handled once, in list order, and each handled entry
            // appends a table below the previous one. tabl carries the start row from one
            // iteration to the next, so the order of NominalBlock is the order of tables on the
            // sheet. An empty NominalBlock writes no tables and leaves tabl at 11 or 18.
            for (int ii = 0; ii < NominalBlock.Count; ++ii) {
                // Type selects the table layout: 0 and 2 give fourteen-column tables with voltage,
                // current, Q/S and Q columns; 1 gives a nine-column table with voltages and an
                // impulse count. A Type with no matching case falls through the switch, so that
                // entry adds no rows and changes neither tabl nor last_column.
                switch (NominalBlock[ii].Type) {
                    
    #region Demontag
                    // Case 0 fills rows tabl to tabl+5 with labels, tabl+6 with column headers and
                    // tabl+7 onward with one row per matching result. Worked layout with tabl =
                    // 18: title 18, constant 19, blank 20, nominal heading 21, voltage 22, current
                    // 23, headers 24, data from 25.
                    case 0: {
                            // last_column records the rightmost column of this table, column N;
                            // the date line after the loop reads it, so the most recent table
                            // handled decides where that line is placed.
                            last_column = 14;
                            
                            // The title row spans B to N on row tabl, the full width of this table
                            // layout.
                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // The title joins three resource strings with spaces and parentheses;
                            // none of its text comes from the block, so every type-0 table has the
                            // same title.
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[] {(LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveSdvPowerString") + ")")});

                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            //---------------------------------------------------
                            args = new Object[2];
                            // Row tabl+1 shows the block's Const value between a localized label
                            // and a localized unit, in bold.
                            args[0] = tabl + 1;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 1;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[]
                                                            {
                                                                (LocRM.GetString("ConstString1") + ": " +
                                                                 Convert.ToString(NominalBlock[ii].Const) + " " +
                                                                 LocRM.GetString("ConstReactivePowerObString"))
                                                            });

                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            //---------------------------------------------------
                            args = new Object[2];
                            // Row tabl+2 is left empty; row tabl+3 holds the bold heading that
                            // introduces the two nominal-value rows below it.
                            args[0] = tabl + 3;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 3;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("NominalValuesString") + ": ") });

                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            args = new Object[2];
                            // Row tabl+4 gives the block's ULinnom value followed by the volt unit
                            // from the resources.
                            args[0] = tabl + 4;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 4;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[] {(LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[ii].ULinnom) + " " + LocRM.GetString("VoltString"))});
                            //---------------------------------------------------
                            args = new Object[2];
                            // Row tabl+5 gives the block's Inom value with the ampere unit; it is
                            // the last label row before the column headers.
                            args[0] = tabl + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[ii].Inom) + " " + LocRM.GetString("AmperString")) });
                            //---------------------------------------------------
                            //Border
                            args = new Object[2];
                            // Table framing: the left edge runs down column B from tabl to tabl+6,
                            // covering the label rows and the header row; data rows get their own
                            // left edges later, cell by cell.
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 1;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            // The right edge runs down column N over the same rows, tabl to
                            // tabl+6.
                            args[0] = tabl;
                            args[1] = 14;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 2;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            // A top edge across B to N on row tabl closes the frame above the
                            // title.
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 3;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            // A bottom edge under B to N on row tabl+5 separates the label rows
                            // from the column headers.
                            args[0] = tabl + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 4;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            // A second bottom edge, under row tabl+6, separates the headers from
                            // the first data row.
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 4;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            // Header labels go into row tabl+6 one column at a time; args keeps
                            // row tabl+6 across the following calls and only args[1], the column,
                            // is changed before each.
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {LocRM.GetString("NumberTestPointString")});

                            // Column C heads the first line voltage; the label joins a fixed
                            // "U(ab), " prefix to the localized volt unit.
                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {"U(ab), " + LocRM.GetString("VoltString")});

                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {"U(bc), " + LocRM.GetString("VoltString")});

                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {"U(ca), " + LocRM.GetString("VoltString")});

                            // Columns F to H head the three phase currents with the localized
                            // ampere unit.
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {"I(a), " + LocRM.GetString("AmperString")});

                            args[1] = 7;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {"I(b), " + LocRM.GetString("AmperString")});

                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {"I(c), " + LocRM.GetString("AmperString")});

                            args[1] = 9;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "Q / S" });

                            // Column J heads the Q column, which the data rows fill from
                            // QreaktSdvS.
                            args[1] = 10;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {"Q, " + LocRM.GetString("VarString")});

                            // Column K heads the error column; the label is written to K alone and
                            // then merged over K and L below.
                            args[1] = 11;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {(LocRM.GetString("ErrorString") + ", %")});

                            // Column L gets no label because it is merged into K; column M heads
                            // the error-limit column that is merged over M and N.
                            args[1] = 13;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {(LocRM.GetString("ErrorLimitString1"))});

                            args = new Object[2];
                            // K and L of the header row are merged so the error heading lines up
                            // with the merged K:L value cells in each data row.
                            args[0] = tabl + 6;
                            args[1] = 11;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 12;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            args = new Object[2];
                            // M and N of the header row are merged to match the merged M:N limit
                            // cells in each data row.
                            args[0] = tabl + 6;
                            args[1] = 13;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // Eleven passes, columns B to L, put a right edge on each header cell,
                            // drawing vertical dividers between headings; column N's right side is
                            // already covered by the table frame.
                            for (i = 0; i < 11; ++i) {
                                args = new Object[2];
                                args[0] = tabl + 6;
                                args[1] = 2 + i;
                                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new Object[1];
                                args[0] = 2;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            }
                            #endregion

                            // u starts at 1 so that the first data row is tabl+7 and the first
                            // sequence number written in column B is 1.
                            u = 1;

                            
                            #region Data Bins
                            
                            // Every prof_list entry is checked against this block, so prof_list is
                            // scanned once per handled NominalBlock entry; entries belonging to
                            // other blocks are skipped here and picked up by their own block.
                            for (i = 0; i < prof_list.Count; ++i) {                                
                                
                                // A row is written only if the entry's mode equals this block's
                                // number and the results entry at the same index has state 1.
                                // Because && stops at the first false test, results[i] is read
                                // only for entries whose mode matches, and results is taken to
                                // line up index for index with prof_list.
                                if (prof_list[i].mode == NominalBlock[ii].number && results[i].state == 1) {
                                    args = new Object[2];
                                    // The data row is tabl+6+u; with tabl = 18 and u = 3 this is
                                    // row 27, the third data row.
                                    args[0] = tabl + 6 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Column B gets u as a number, giving the running count of
                                    // matching entries rather than the index i, so skipped entries
                                    // leave no gaps.
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { u });
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // spUab is reused as the formatted text of every numeric
                                    // column in this row, not only the Uab column its name
                                    // suggests.
                                    string spUab;
                                    spUab = results[i].zam.Uab.ToString("0.########");
                                    // The cut keeps the first eight characters, counting any sign,
                                    // digits and the separator, then parses the text back to a
                                    // double so the sheet holds a number. Example: 220.123456789
                                    // formats as "220.12345679", twelve characters, and is cut to
                                    // "220.1234", written as 220.1234; 5.5 formats as "5.5" and is
                                    // written whole. A value with more than eight integer digits
                                    // keeps only its first eight digits.
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Ubc in column D uses the same format, eight-character cut
                                    // and parse as Uab.
                                    spUab = results[i].zam.Ubc.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Uca in column E follows the same rule; a negative value
                                    // spends one of the eight characters on its minus sign, so
                                    // -1.23456789 is kept as "-1.23456".
                                    spUab = results[i].zam.Uca.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Ia, the first phase current, goes to column F under the same
                                    // eight-character rule.
                                    spUab = results[i].zam.Ia.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Ib goes to column G, formatted and cut the same way.
                                    spUab = results[i].zam.Ib.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Ic goes to column H; this is the last of the six measured
                                    // quantities written as numbers.
                                    spUab = results[i].zam.Ic.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    #region IfSOLL0
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    double kk;
                                    char cosf;
                                    // The division happens only when SpolnS is nonzero; when it is
                                    // zero the ratio is reported as 1 with the marker L.
                                    if (results[i].zam.SpolnS != 0) {
                                        // kk is the reactive value divided by the apparent value;
                                        // for QreaktSdvS = 0.5 and SpolnS = 1 it is 0.5.
                                        kk = (results[i].zam.QreaktSdvS / results[i].zam.SpolnS);
                                        // The marker comes from the sign of PaktS times
                                        // QreaktSdvS: a product of zero or more gives L, a
                                        // negative product gives C. For PaktS = 1 and QreaktSdvS =
                                        // -0.5 the product is -0.5, so C is used.
                                        if (results[i].zam.PaktS * results[i].zam.QreaktSdvS >= 0) {
                                            cosf = 'L';
                                        }else {
                                            cosf = 'C';
                                        }
                                    }
                                    else {
                                        // With no apparent value the ratio defaults to 1 and the
                                        // marker to L, the same marker a zero or positive product
                                        // would give.
                                        kk = 1;
                                        cosf = 'L';
                                    }
                                    // A negative ratio gets one more character, 6 instead of 5, so
                                    // the minus sign does not shorten the digits kept.
                                    if (kk < 0) {
                                        j = 6;
                                    }
                                    else {
                                        j = 5;
                                    }

                                    // The ratio keeps at most six decimals before the cut.
                                    // Example: 0.8660254 formats as "0.866025", eight characters,
                                    // is cut to five, "0.866", and written as "0.866 L";
                                    // -0.8660254 is cut to six, "-0.866". A ratio like 0.5 formats
                                    // as "0.5", shorter than five, and is written whole as "0.5
                                    // L".
                                    spUab = kk.ToString("0.######");
                                    if (spUab.Length < j)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                new Object[] { (spUab + " " + Convert.ToString(cosf)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (spUab.Substring(0, j) + " " + Convert.ToString(cosf)) });
                                    #endregion

                                    // Column J receives QreaktSdvS itself as a number after its
                                    // own cut.
                                    args[1] = 10;                                    
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // As with the ratio, a negative Q gets one extra character, 9
                                    // instead of 8, to make room for the minus sign.
                                    if (results[i].zam.QreaktSdvS < 0) {
                                        j = 9;
                                    }
                                    else {
                                        j = 8;
                                    }
                                    // Q keeps up to nine decimals before cutting. Example:
                                    // 1234.56789 formats as "1234.56789", ten characters, and is
                                    // cut to "1234.567"; -1234.56789 is eleven characters, cut to
                                    // nine, "-1234.567". Both are parsed back to doubles.
                                    spUab = results[i].zam.QreaktSdvS.ToString("0.#########");
                                    if (spUab.Length < j)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, j))) });

                                    // Column K receives results[i].error as it is, with no
                                    // formatting or cutting, so the sheet shows the value in its
                                    // own type.
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                new Object[] { results[i].error });

                                    // K and L of this data row are merged, matching the merged
                                    // error heading above; args is rebuilt because the previous
                                    // call left it holding only a single value.
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args[1] = 12;
                                    cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[1];
                                    args[0] = true;
                                    range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Column M receives results[i].max_error unformatted, under
                                    // the error-limit heading.
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                new Object[] { results[i].max_error });
                                    // The M cell is fetched again as the first corner of the M:N
                                    // merge; the value written to M just above stays in the merged
                                    // area's top-left cell.
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args[1] = 14;
                                    cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[1];
                                    args[0] = true;
                                    range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                                    //-------------------------------------
                                    args = new Object[2];
                                    // Cell-by-cell borders for this data row begin here: edge 1,
                                    // the left edge, goes on columns B to K and on M, drawing a
                                    // divider before each value and before each merged pair.
                                    args[0] = tabl + 6 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Borders is read from a single cell here, not a range, so
                                    // only that cell's edge is set.
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 10;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    // Column M gets a left edge to divide the merged error cell
                                    // K:L from the merged limit cell M:N; column L gets none
                                    // because it sits inside the K:L merge.
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    // Column N takes edge 2, the right edge, which continues the
                                    // table's outer right line down through the data rows.
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 14;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 2;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    // u advances only for written rows, so after k matching
                                    // entries u equals k + 1.
                                    u = u + 1;
                                }
                            }
                            
                            // After the data loop, row tabl+6+u is the first row below the last
                            // data row; with no matching entries u is 1 and this is tabl+7,
                            // directly under the header row.
                            args = new Object[2];
                            args[0] = tabl + 6 + u;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args[0] = tabl + 6 + u;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            // Edge 3, the top edge, across B to N of that row draws the closing
                            // line under the last data row; the data rows themselves set no bottom
                            // edges.
                            args[0] = 3;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            #endregion
                            // The next table starts past this one's rows plus shift_tables.
                            // Example: tabl = 18 with three written rows leaves u = 4, so tabl
                            // becomes 18 + 6 + 4 + shift_tables = 28 + shift_tables, row 28 being
                            // the one that carries the closing line.
                            tabl = tabl + 6 + u + shift_tables;
                        }
                    // continue ends this case and moves the outer for loop to the next
                    // NominalBlock entry, doing the work a break would do here.
                    continue;

    #region Demontag Const
                    // Case 1 draws a narrower table, columns B to I, whose data rows hold three
                    // voltages, an impulse count and a max-error value, and has no current, ratio
                    // or Q columns.
                    case 1: {
                            // last_column is set to 9, column I, so if this is the last table
                            // handled, the date line is placed to end at column I.
                            last_column = 9;
                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // The title is a single resource string, SamohodMode, without the
                            // composed reactive-power wording the other two cases use.
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[] { (LocRM.GetString("SamohodMode")) });

                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            //---------------------------------------------------
                            args = new Object[2];
                            args[0] = tabl + 1;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 1;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // Row tabl+1 has the same bold Const line as case 0, merged only over
                            // B to I.
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[]
                                                            {
                                                                (LocRM.GetString("ConstString1") + ": " +
                                                                 Convert.ToString(NominalBlock[ii].Const) + " " +
                                                                 LocRM.GetString("ConstReactivePowerObString"))
                                                            });
                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            //---------------------------------------------------
                            args = new Object[2];
                            // Row tabl+3 holds the bold nominal-values heading, again leaving
                            // tabl+2 empty.
                            args[0] = tabl + 3;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 3;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[] { (LocRM.GetString("NominalValuesString") + ": ") });
                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            args = new Object[2];
                            // Row tabl+4 gives the block's ULinnom with the volt unit; this layout
                            // has no Inom line.
                            args[0] = tabl + 4;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 4;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[]
                                                            {
                                                                (LocRM.GetString("VoltageString") + ": " +
                                                                 Convert.ToString(NominalBlock[ii].ULinnom) + " " +
                                                                 LocRM.GetString("VoltString"))
                                                            });
                            //---------------------------------------------------
                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // An empty string is written, so tabl+5 stays blank while keeping the
                            // same merged and framed shape as the current row of case 0, and the
                            // header row stays at tabl+6 in all three layouts.
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "" });
                            //---------------------------------------------------
                            //Border
                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 1;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 9;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 2;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 3;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            // Bottom edges under rows tabl+5 and tabl+6 separate labels, headers
                            // and data as in case 0.
                            args[0] = tabl + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 4;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 4;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Header labels of the narrow table: sequence number in B, the three
                            // line voltages in C to E.
                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {(LocRM.GetString("NumberTestPointString"))});

                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("U(ab), " + LocRM.GetString("VoltString"))});

                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("U(bc), " + LocRM.GetString("VoltString"))});

                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("U(ca), " + LocRM.GetString("VoltString"))});

                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            // Column F heads the impulse count; the label is then merged over F
                            // and G.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("NumImpString")) });

                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            // Column H heads the tolerance column and is merged over H and I; the
                            // tolerance cells of the data rows are filled with max_error.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("DopuskString")) });

                            args = new Object[2];
                            args[0] = tabl + 6;
                            // F and G of the header row are merged to line up with the merged
                            // impulse-count cells below.
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 7;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // Six passes put a right edge on header columns B to G; column I's
                            // right side comes from the frame.
                            for (i = 0; i < 6; ++i) {
                                args = new Object[2];
                                args[0] = tabl + 6;
                                args[1] = 2 + i;
                                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new Object[1];
                                args[0] = 2;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            }

                            #endregion
                            #region Data Bins
                            
                            // u restarts at 1 for this table, so sequence numbers and row offsets
                            // count from the first matching entry of this block.
                            u = 1;
                            for (i = 0; i < prof_list.Count; ++i) {
                                // Same selection as the other cases: matching mode and a results
                                // entry with state 1 at the same index.
                                if (prof_list[i].mode == NominalBlock[ii].number && results[i].state == 1) {
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { u });
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    string spUab;
                                    // The three voltages in C to E use the same eight-character
                                    // format, cut and parse as in case 0.
                                    spUab = results[i].zam.Uab.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    spUab = results[i].zam.Ubc.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    spUab = results[i].zam.Uca.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Column F gets results[i].NumImp without formatting; the
                                    // following steps merge F and G so the count spans both
                                    // columns.
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[i].NumImp });
                                    // args is rebuilt because it was passed as the Value argument
                                    // and now holds one element; the row is set again before the F
                                    // cell is fetched as the merge corner.
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args[1] = 7;
                                    cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[1];
                                    args[0] = true;
                                    range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                new Object[] { results[i].max_error });

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args[1] = 9;
                                    cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[1];
                                    args[0] = true;
                                    range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                                    //-------------------------------------
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 2;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                                    // The row counter advances only after a row is fully written
                                    // and bordered.
                                    u = u + 1;
                                }
                            }
                            args = new Object[2];
                            args[0] = tabl + 6 + u;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args[0] = tabl + 6 + u;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 3;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            #endregion
                            // tabl advances by the same rule as case 0: six label and header rows,
                            // u, then shift_tables.
                            tabl = tabl + 6 + u + shift_tables;
                        }
                    continue;
                    
    #region Model2
                    // Case 2 uses the case 0 layout, fourteen columns with the same label rows,
                    // but its title carries an extra resource string and its column K shows the
                    // impulse count instead of an error value.
                    case 2:
                        {
                            // last_column is 14, column N, as in case 0.
                            last_column = 14;
                                
                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // The title appends a comma, spaces and the ChuvstvMode1 resource
                            // after the same reactive-power wording as case 0, so the two layouts
                            // can be told apart on the sheet.
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[]
                                                            {
                                                                (LocRM.GetString("ReactivePowerString") + " " +
                                                                 LocRM.GetString("PowerString") + " (" +
                                                                 LocRM.GetString("ReactiveSdvPowerString") + "),   " +
                                                                 LocRM.GetString("ChuvstvMode1"))
                                                            });

                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            //---------------------------------------------------
                            args = new Object[2];
                            args[0] = tabl + 1;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 1;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // Row tabl+1 shows Const with its label and unit in bold, the same as
                            // in the other cases.
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[]
                                                            {
                                                                (LocRM.GetString("ConstString1") + ": " +
                                                                 Convert.ToString(NominalBlock[ii].Const) + " " +
                                                                 LocRM.GetString("ConstReactivePowerObString"))
                                                            });
                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            //---------------------------------------------------
                            args = new Object[2];
                            args[0] = tabl + 3;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 3;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("NominalValuesString") + ": ") });
                            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});

                            args = new Object[2];
                            args[0] = tabl + 4;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 4;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // Nominal voltage on tabl+4, merged over B to N.
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[]
                                                            {
                                                                (LocRM.GetString("VoltageString") + ": " +
                                                                 Convert.ToString(NominalBlock[ii].ULinnom) + " " +
                                                                 LocRM.GetString("VoltString"))
                                                            });
                            //---------------------------------------------------
                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // Nominal current on tabl+5, as in case 0.
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell,
                                                        new Object[]
                                                            {
                                                                (LocRM.GetString("CurrentString") + ": " +
                                                                 Convert.ToString(NominalBlock[ii].Inom) + " " +
                                                                 LocRM.GetString("AmperString"))
                                                            });
                            //---------------------------------------------------
                            //Border
                            args = new Object[2];
                            // Frame of the fourteen-column table: left edge down B, right edge
                            // down N, top on tabl and bottom edges under tabl+5 and tabl+6.
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 1;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 14;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 2;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 3;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 5;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 4;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 4;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Header labels C to J match case 0; K and M differ below.
                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {LocRM.GetString("NumberTestPointString")});

                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("U(ab), " + LocRM.GetString("VoltString"))});

                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("U(bc), " + LocRM.GetString("VoltString"))});

                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("U(ca), " + LocRM.GetString("VoltString"))});

                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("I(a), " + LocRM.GetString("AmperString"))});

                            args[1] = 7;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("I(b), " + LocRM.GetString("AmperString"))});

                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("I(c), " + LocRM.GetString("AmperString"))});

                            args[1] = 9;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "Q / S" });

                            args[1] = 10;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                        new Object[] {("Q, " + LocRM.GetString("VarString"))});

                            // Column K heads the impulse count here, where case 0 has the error
                            // heading; it is merged over K and L like the case 0 error heading.
                            args[1] = 11;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("NumImpString")) });

                            // Column M is headed by the MinString resource and merged over M and
                            // N; the data rows place max_error under it.
                            args[1] = 13;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("MinString")) });

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 11;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 12;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 13;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[2];
                            args[0] = tabl + 6;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[1];
                            args[0] = true;
                            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                            // Right edges on header columns B to L, as in case 0.
                            for (i = 0; i < 11; ++i) {
                                args = new Object[2];
                                args[0] = tabl + 6;
                                args[1] = 2 + i;
                                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new Object[1];
                                args[0] = 2;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            }
                            #endregion

                            // u restarts at 1 for this block's data rows.
                            u = 1;

                            #region Data Bins
                            
                            for (i = 0; i < prof_list.Count; ++i) {
                                // Same row filter as the other two cases.
                                if (prof_list[i].mode == NominalBlock[ii].number && results[i].state == 1) {
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { u });
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    string spUab;
                                    // Voltages and currents in C to H use the same eight-character
                                    // format, cut and parse.
                                    spUab = results[i].zam.Uab.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    spUab = results[i].zam.Ubc.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    spUab = results[i].zam.Uca.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    spUab = results[i].zam.Ia.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    spUab = results[i].zam.Ib.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    spUab = results[i].zam.Ic.ToString("0.########");
                                    if (spUab.Length < 8)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, 8))) });

                                    #region IFSOLLNULL
                                    // The Q/S ratio and its L or C marker are built exactly as in
                                    // case 0, with 1 and L when SpolnS is zero.
                                    args[1] = 9;
                                    double kk;
                                    char cosf;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    if (results[i].zam.SpolnS != 0) {
                                        kk = (results[i].zam.QreaktSdvS / results[i].zam.SpolnS);
                                        if (results[i].zam.PaktS * results[i].zam.QreaktSdvS >= 0) {
                                            cosf = 'L';
                                        }else {
                                                    cosf = 'C';
                                                }
                                    }
                                    else {
                                        kk = 1;
                                        cosf = 'L';
                                    }



                                    if (kk < 0) {
                                        j = 6;
                                    }
                                    else {
                                        j = 5;
                                    }

                                    // Worked case: QreaktSdvS = -0.3 and SpolnS = 1 with PaktS = 2
                                    // give kk = -0.3 and a product of -0.6, so the text is "-0.3
                                    // C"; "-0.3" is four characters, under the limit of 6, so it
                                    // is written whole.
                                    spUab = kk.ToString("0.######");
                                    if (spUab.Length < j) {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                        new Object[] { (spUab + " " + Convert.ToString(cosf)) });
                                    }
                                    else {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                        new Object[] { (spUab.Substring(0, j) + " " + Convert.ToString(cosf)) });
                                    }
                                    #endregion

                                    args[1] = 10;  
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Q in column J is cut to 9 characters when negative and 8
                                    // otherwise, as in case 0.
                                    if (results[i].zam.QreaktSdvS < 0) {
                                        j = 9;
                                    }
                                    else {
                                        j = 8;
                                    }
                                    spUab = results[i].zam.QreaktSdvS.ToString("0.#########");
                                    if (spUab.Length < j)
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab)) });
                                    //------------------------------------------------------------
                                    else
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                    new Object[] { (Convert.ToDouble(spUab.Substring(0, j))) });
                                    //------------------------------------------------------------
                                    args[1] = 11;
                                    // Column K receives results[i].NumImp unformatted, where case
                                    // 0 writes results[i].error.
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                new Object[] { results[i].NumImp });
                                    // K and L of the data row are merged so the impulse count
                                    // spans both columns under its merged heading.
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args[1] = 12;
                                    cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[1];
                                    args[0] = true;
                                    range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    // Column M receives results[i].max_error, then M and N are
                                    // merged for it.
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                                                                new Object[] { results[i].max_error });
                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args[1] = 14;
                                    cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                                    args = new Object[1];
                                    args[0] = true;
                                    range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                                    //-------------------------------------
                                    args = new Object[2];
                                    // Left edges on B through K and on M, and a right edge on N,
                                    // give each value cell a divider, as in case 0.
                                    args[0] = tabl + 6 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 10;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 1;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new Object[2];
                                    args[0] = tabl + 6 + u;
                                    args[1] = 14;
                                    cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[1];
                                    args[0] = 2;
                                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    // u advances once per written row; the final value sets both
                                    // the closing-line row and the next tabl.
                                    u = u + 1;
                                }
                            }
                            
                            // Closing top edge across B to N on the row following the last data
                            // row.
                            args = new Object[2];
                            args[0] = tabl + 6 + u;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args[0] = tabl + 6 + u;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[1];
                            args[0] = 3;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            #endregion
                            // tabl moves past this table plus shift_tables, ready for the next
                            // NominalBlock entry or for the date line.
                            tabl = tabl + 6 + u + shift_tables;
                        }
                     // Like the other cases, continue moves straight on to the next NominalBlock
                     // entry.
                     continue;
                }
            }

            // The test-date line is written only when EtNumber is nonzero; otherwise the section
            // ends with the last table's closing line and any shift_tables gap.
            if (EtNumber != 0)
            {
                args = new Object[2];
                args[0] = tabl;
                // The date goes two columns left of last_column, so it starts at L for
                // fourteen-column tables and at G for the nine-column one. If no table was drawn,
                // last_column keeps whatever value the field held before this call.
                args[1] = (last_column - 2);
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);
                // The date is placed on row tabl, which already includes the shift_tables gap
                // after the last table; ToShortDateString formats CalibrationDate with the current
                // culture's short date pattern.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { (LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString()) });

                // The date cell is fetched again to serve as the first corner of the merge, since
                // cell was overwritten only by the same address.
                args = new Object[2];
                args[0] = tabl;
                args[1] = (last_column - 2);
                cell = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                // Changing only the column to last_column makes the merge span three columns,
                // last_column - 2 to last_column, on the date row.
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember(@"Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember(@"Range", BindingFlags.GetProperty, null, worksheet, args);

                args = new Object[1];
                args[0] = true;
                // Merging lets the label and date run across three cells instead of being cut off
                // at the first one.
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                // The bold font is set on the merged range, so the whole date line appears bold.
                f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] {true});
            }
        }
    }
}
