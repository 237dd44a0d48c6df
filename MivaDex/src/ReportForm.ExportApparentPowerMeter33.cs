/*
 * Writes a test report into the spreadsheet object held in the form's worksheet field, using
 * reflection calls on Cells, Range, MergeCells, Value, Font, Bold, Borders, Item and Weight. It
 * first fills a device header block, then an optional weather block when IvtmInfo.exists. It then
 * walks NominalBlock and, for each block of type 0, 1 or 2, draws a captioned table with one row
 * per prof_list entry whose mode matches the block number and whose paired results entry has state
 * 1. The row cursor l carries the next free row from table to table, and last_column holds the
 * width of the latest table. A date line is placed using both when EtNumber is not zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Microsoft.Win32;

namespace MivaDex
{
	public partial class ReportForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Takes no parameters and returns nothing; all inputs come from form fields, and
        /// worksheet, LocRM, NominalBlock, prof_list and results must already be set. The fields
        /// args, cell, cell1, range, f and borders are overwritten at nearly every step, so they
        /// hold only the last objects touched when the method returns. There is no try/catch, so an
        /// exception from any reflection call leaves the sheet holding only what was written before
        /// it.
        /// </summary>
        private void ExportApparentPowerMeter33()
        {
            // k indexes NominalBlock and i indexes prof_list; i is also reused as a column offset
            // in the caption-row border loops. j is the number of characters kept from the
            // formatted S value, and u is the table-local row number, which starts at 1 for each
            // table.
            int k, i, j, u;
            // Row cursor: the first row of the table being drawn. After each table it is moved
            // past that table and the gap of shift_tables rows, and the final date line is written
            // on it.
            int l;
            // Text form of one measured value, produced with a fixed-point custom format and then
            // cut to a maximum length before being parsed back into a double.
            string tmps;
            // One border object taken from a Borders collection by Item(index); its Weight is then
            // set.
            object tmp;
            // Starts at 0 and becomes 7 only when the weather block is written, moving the first
            // table's starting row from 11 to 18.
            int   shift_head=0;


            // Every labelled line in this method uses the same sequence: fetch the two corner
            // cells with Cells(row, column), build Range(cell, cell1), set MergeCells true, then
            // write the text into the top-left corner cell. Here the range is row 3, columns 2
            // through 8.
            args = new Object[] { 3, 2 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 3, 8 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            // Merging is applied before the value is written. In a merged area only the top-left
            // cell's value is shown, which is why the text always goes into cell and never into
            // cell1.
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty, null, range, args);
            // The label comes from LocRM and the device name is appended after ": ". If GetString
            // returned null for a missing key, C# string concatenation would treat it as empty,
            // leaving just ": " and the name.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
            null, cell, new Object[] { LocRM.GetString("MeterString") + ": " + DeviceName });
            // Bold is set on the Font of the whole merged range rather than on the single cell.
            // Only rows 3 and 4 of the header block are made bold; rows 6 to 8 keep the default
            // font.
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
            null, f, new Object[] { true });

            // Row 4, columns 2 to 8: serial number line, built with the same merge-then-write
            // steps as row 3.
            args = new Object[] { 4, 2 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 4, 8 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
            null, cell, new Object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
            null, f, new Object[] { true });

            // Row 5 is skipped, leaving one blank row between the two bold lines and the three
            // plain lines at rows 6, 7 and 8.
            args = new Object[] { 6, 2 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 6, 8 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty, null, range, args);
            // Year is concatenated directly, so its ToString result is used whatever its type.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
            null, cell, new Object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });

            // Row 7 holds the class line. Class is passed through Convert.ToString before
            // concatenation, so a null Class gives an empty string after the label.
            args = new Object[] { 7, 2 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 7, 8 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
            null, cell, new Object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });

            // Row 8 closes the header block. Its text is built entirely from two resource keys,
            // with no field value.
            args = new Object[] { 8, 2 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 8, 8 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty, null, range, args);
            // Because both parts are fixed resource strings, row 8 shows the same connection text
            // for every device exported by this method.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
            null, cell, new Object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph33String1") });
            
            // Optional weather block, written only when IvtmInfo.exists. It uses rows 11, 13, 14
            // and 15 in columns 2 to 8; row 12 stays empty. When it is absent, the same rows are
            // later taken by the first table instead.
            if (IvtmInfo.exists)
            {
                // Row 11 gets the block title; it is the only bold line of the weather block.
                args = new Object[] { 11, 2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 11, 8 };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells",
                BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                null, cell, new Object[] { LocRM.GetString("MeteoParametersString") });
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                null, f, new Object[] { true });

                // Row 13: temperature, taken through the default ToString of IvtmInfo.temperature
                // with " C" appended as literal text.
                args = new Object[] { 13, 2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 13, 8 };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells",
                BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                null, cell, new Object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

                // Row 14: pressure value followed by a unit label read from resources.
                args = new Object[] { 14, 2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 14, 8 };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells",
                BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                null, cell, new Object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });

                // Row 15: humidity value followed by " %"; this is the last row the weather block
                // occupies.
                args = new Object[] { 15, 2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 15, 8 };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells",
                BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                null, cell, new Object[] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });

                // Shifting by 7 makes the first table start at row 18, leaving rows 16 and 17
                // empty. This matches the two empty rows 9 and 10 left after the header block when
                // there is no weather block and tables start at row 11.
                shift_head = 7;
            }

            // Border pass for the header block, rows 3 to 8. Four separate ranges are formatted:
            // column 2 gets border index 1, column 8 gets index 2, row 3 gets index 3 and row 8
            // gets index 4, all with the same weight value 3. This pass runs whatever the value of
            // IvtmInfo.exists.
            args = new Object[] { 3, 2 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 8, 2 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);

            // Borders is read from the range, and Item(1) returns one border object of that
            // collection into tmp. Setting Weight on tmp formats that border for every cell of the
            // range at once.
            borders = range.GetType().InvokeMember("Borders",
            BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 1 };
            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
            null, borders, args);
            args = new Object[] { 3 };
            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty,
            null, tmp, args);

            // Column 8, rows 3 to 8: the same steps with border index 2.
            args = new Object[] { 3, 8 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 8, 8 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);

            borders = range.GetType().InvokeMember("Borders",
            BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 2 };
            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
            null, borders, args);
            args = new Object[] { 3 };
            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty,
            null, tmp, args);

            // Row 3, columns 2 to 8: border index 3.
            args = new Object[] { 3, 2 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 3, 8 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);

            borders = range.GetType().InvokeMember("Borders",
            BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 3 };
            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
            null, borders, args);
            args = new Object[] { 3 };
            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty,
            null, tmp, args);

            // Row 8, columns 2 to 8: border index 4. This is the last of the four header-block
            // ranges.
            args = new Object[] { 8, 2 };
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 8, 8 };
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty, null, worksheet, args);

            borders = range.GetType().InvokeMember("Borders",
            BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 4 };
            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
            null, borders, args);
            args = new Object[] { 3 };
            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty,
            null, tmp, args);


            // The same four-range border pattern for the weather block: column 2 and column 8 over
            // rows 11 to 15, then row 11 and row 15 over columns 2 to 8. It is guarded by the same
            // flag as the text, so the borders are drawn only when the text was written.
            if (IvtmInfo.exists)
            {
                // Column 2, rows 11 to 15: border index 1, matching what the header block uses on
                // its first column.
                args = new Object[] { 11, 2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 15, 2 };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders",
                BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 1 };
                tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                null, borders, args);
                args = new Object[] { 3 };
                tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty,
                null, tmp, args);

                // Column 8, rows 11 to 15: border index 2.
                args = new Object[] { 11, 8 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 15, 8 };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders",
                BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 2 };
                tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                null, borders, args);
                args = new Object[] { 3 };
                tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty,
                null, tmp, args);

                // Row 11, columns 2 to 8: border index 3.
                args = new Object[] { 11, 2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 11, 8 };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders",
                BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 3 };
                tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                null, borders, args);
                args = new Object[] { 3 };
                tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty,
                null, tmp, args);

                // Row 15, columns 2 to 8: border index 4.
                args = new Object[] { 15, 2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 15, 8 };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders",
                BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 4 };
                tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                null, borders, args);
                args = new Object[] { 3 };
                tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty,
                null, tmp, args);
            }

            //// Таблица
            // обработка номинальных блоков
            l = 11 + shift_head;
                // l has just been set to 11 + shift_head, so it is 11 or 18. Each pass of this
                // loop draws one table from row l and then moves l forward. With an empty
                // NominalBlock nothing is drawn, and last_column keeps whatever value it held
                // before this method ran.
                for (k = 0; k < NominalBlock.Count; k++)
                {
                    // Type selects the table layout. There is no default case, so a block whose
                    // Type is not 0, 1 or 2 writes nothing, leaves l and last_column unchanged,
                    // and its matching measurements never appear.
                    switch (NominalBlock[k].Type)
                    {
                        // Type 0 layout: 12 columns wide (columns 2 to 13). The caption row has
                        // point number, three voltages, three currents, S, an error merged over
                        // columns 10 and 11, and a limit merged over columns 12 and 13.
                        case 0:
                            // last_column is used after the loop to place the date, so the date
                            // follows the width of the last table actually drawn.
                            last_column = 13;
                            // Row l: table title across columns 2 to 13, built from two resource
                            // strings and made bold.
                            args = new Object[] { l, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString")});
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });


                            // Row l+1: block constant, using Convert.ToString of Const and a unit
                            // label, in bold. Row l+2 is left empty as a spacer.
                            args = new Object[] { l + 1, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 1, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[k].Const) + " " + LocRM.GetString("ConstActivePowerObString") });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });

                            // Row l+3: bold heading for the nominal values that follow in rows l+4
                            // and l+5.
                            args = new Object[] { l + 3, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 3, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });

                            // Row l+4: nominal voltage taken from ULinnom, with a volt label.
                            args = new Object[] { l + 4, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 4, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[k].ULinnom) + " " + LocRM.GetString("VoltString") });

                            // Row l+5: nominal current taken from Inom, with an ampere label. This
                            // is the last merged text row before the caption row l+6.
                            args = new Object[] { l + 5, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 5, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[k].Inom) + " " + LocRM.GetString("AmperString") });
                            // границы в шапке
                            args = new Object[] { l, 2 };
                            // Header borders span rows l to l+6, so they include both the text
                            // rows and the caption row. Column 2 over that span gets border index
                            // 1.
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 2 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 1 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Column 13 over rows l to l+6 gets border index 2. This is why the
                            // caption-row loop below can stop at column 11 without leaving column
                            // 13 unformatted.
                            args = new Object[] { l, 13 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 2 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Row l, columns 2 to 13: border index 3.
                            args = new Object[] { l, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 3 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Border index 4 is set on row l+5 and, in the next block, again on
                            // row l+6. This separates the nominal-value text from the caption row
                            // and also marks the caption row itself.
                            args = new Object[] { l + 5, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 5, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 4 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Row l+6, columns 2 to 13: border index 4 on the caption row.
                            args = new Object[] { l + 6, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 4 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            //// вторая строка шапки
                            args = new Object[] { l + 6, 2 };
                            // args here is the two-element array {l+6, 2}. The following steps
                            // change only args[1], so every caption goes into row l+6 at the new
                            // column. This works because Cells reads the array at each call, and
                            // the array is not replaced until the merge step.
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("NumberTestPointString") });

                            // Columns 3, 4 and 5 hold the three voltage captions, each a fixed
                            // prefix plus the volt label from resources.
                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(ab), " + LocRM.GetString("VoltString") });

                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(bc), " + LocRM.GetString("VoltString") });

                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(ca), " + LocRM.GetString("VoltString") });

                            // Columns 6, 7 and 8 hold the three current captions, each with the
                            // ampere label.
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "I(a), " + LocRM.GetString("AmperString") });

                            args[1] = 7;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "I(b), " + LocRM.GetString("AmperString") });

                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "I(c), " + LocRM.GetString("AmperString") });

                            // Column 9: caption for S with the volt-ampere label. Data rows fill
                            // this column from SpolnS.
                            args[1] = 9;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "S, " + LocRM.GetString("VoltAmperString") });

                            // Column 10: error caption with ", %". Column 11 gets no caption
                            // because it becomes the right half of the merged 10 to 11 area.
                            args[1] = 10;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("ErrorString") + ", %" });

                            // Column 12: error limit caption, later merged with column 13. Data
                            // rows put max_error under it.
                            args[1] = 12;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("ErrorLimitString1") });


                            // рисуем строку шапки
                            args = new Object[] { l + 6, 10 };
                            // Merge the caption cells of columns 10 and 11 so that the error
                            // caption spans both.
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 11 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);


                            // Merge columns 12 and 13 in the caption row for the limit caption.
                            args = new Object[] { l + 6, 12 };
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args);

                            // i from 0 to 9 covers columns 2 through 11, giving each caption cell
                            // border index 2 one cell at a time. Column 12 is skipped, and column
                            // 13 already received index 2 from the column-13 range above.
                            for(i=0;i<10;i++)
                            {
                                args = new Object[] { l + 6,2+i };
                                cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty, null, cell, null);
                                args = new Object[] { 2 };
                                tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args = new Object[] { 3 };
                                tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);
                            }


                            ////заполняем таблицу 
                            u = 1;
                            // Data rows. Every prof_list entry is checked, but only matching ones
                            // produce a row. u starts at 1, so the first written row is l+7,
                            // directly under the caption row.
                            for  (i = 0;i < prof_list.Count;i++)
                            {
                                // results is read with the same index i as prof_list, so it needs
                                // at least prof_list.Count entries, or indexing past its end
                                // throws. Because && stops early, results[i] is read only when the
                                // mode matches NominalBlock[k].number.
                                if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
                                {
                                    // Column 2 gets u itself, so the point numbers restart at 1 in
                                    // every table. They stay consecutive even when some prof_list
                                    // entries are filtered out.
                                    args = new Object[] { l + 6 + u, 2 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    // After this write, args[1] is switched to 3, reusing the same
                                    // row, in the same way as the caption row.
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {u});
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    // The format gives at most eight decimals, with no thousands
                                    // separator and no exponent. Example: 220.123456789 becomes
                                    // "220.12345679", 12 characters long, and the branch below
                                    // keeps "220.1234", which is written as 220.1234.
                                    tmps = results[i].zam.Uab.ToString("0.########");
                                    // Strings shorter than 8 characters are parsed whole; longer
                                    // ones keep only their first 8 characters. A string of exactly
                                    // 8 takes the second branch, but the substring is the whole
                                    // string, so the result is the same. Parsing and formatting
                                    // both use the current culture, so they agree on the decimal
                                    // separator.
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
                                    // U(bc) in column 4 goes through the same format and
                                    // 8-character cut as U(ab).
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    tmps = results[i].zam.Ubc.ToString("0.########");
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                           BindingFlags.GetProperty, null, worksheet, args);
                                    tmps = results[i].zam.Uca.ToString("0.########");
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
                                    // Currents use the same 8-character cut. Example: 0.123456789
                                    // formats to "0.12345679" and is cut to "0.123456", so
                                    // 0.123456 is written, six decimals, because the leading "0."
                                    // uses two of the eight characters.
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    tmps = results[i].zam.Ia.ToString("0.########");
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    tmps = results[i].zam.Ib.ToString("0.########");
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    tmps = results[i].zam.Ic.ToString("0.########");
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
                                    // Column 9 holds S. Unlike the other values it uses a nine-#
                                    // format and a cut length j that depends on its sign.
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    // A negative value keeps one more character, because the minus
                                    // sign takes a place. Positive and negative values therefore
                                    // keep the same number of digits: 1234.5678912 gives
                                    // "1234.567", and -1234.5678912 gives "-1234.567".
                                    if (results[i].zam.SpolnS < 0) j = 9;
                                        else j = 8;
                                    // Nine fractional digits are requested, but the cut to j
                                    // characters removes the extra precision for any value whose
                                    // formatted text reaches j characters.
                                    tmps = results[i].zam.SpolnS.ToString("0.#########");
                                    if (tmps.Length < j) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, j))});

                                    // Column 10 gets results[i].error as it is, with no formatting
                                    // or cutting, so the sheet receives the full value.
                                    args[1] = 10;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        results[i].error});

                                    
                                    // Merge columns 10 and 11 on this data row so the error value
                                    // lines up under its merged caption.
                                    args = new Object[] { l + 6 + u,10 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { l + 6 + u,11 };
                                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { true };
                                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                    // Column 12 gets max_error unchanged. The same cell is fetched
                                    // again next as the left corner of the 12 to 13 merge.
                                    args = new Object[] { l + 6 + u,12 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);

                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        results[i].max_error});

                                    args = new Object[] { l + 6 + u,12 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { l + 6 + u,13 };
                                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { true };
                                    range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args);


                                    //// границы в таблице
                                    args = new Object[] { l + 6 + u,2 };
                                    // Per-cell borders for the data row: border index 1 on columns
                                    // 2 to 10 and on column 12. Column 11 is skipped because it is
                                    // the right half of the merged 10 to 11 area.
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,3 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,4 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,5 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,6 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,7 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,8 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,9 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,10 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    args = new Object[] { l + 6 + u,12 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 1 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    // Column 13 gets border index 2, which matches the column-13
                                    // range in the header and closes the row on that side.
                                    args = new Object[] { l + 6 + u,13 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                    args = new Object[] { 2 };
                                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                    args = new Object[] { 3 };
                                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                                    // u grows only when a row was written, so after the loop u
                                    // equals the number of rows written plus one, and l+6+u is the
                                    // first row below the table.
                                    u = u + 1;
                                }// end if
                        } // end for i

                            // Border index 3 across columns 2 to 13 on the row just below the last
                            // data row. With no matching points, u stays 1 and this lands on row
                            // l+7, directly under the caption row.
                            args = new Object[] { l + 6 +u, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6 + u,13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 3 };
                            tmp = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight",BindingFlags.SetProperty, null, tmp, args);





                            // Moves the cursor past the table and a gap of shift_tables rows.
                            // Example: l = 11 with three written points gives data rows 18 to 20
                            // and u = 4, so the next table starts at 21 + shift_tables.
                            l = l+6+u+shift_tables;
                            break;


                        // Type 1 layout: 8 columns wide (columns 2 to 9). It shows only the three
                        // voltages, a count in column 6 merged to 7, and a value in column 8
                        // merged to 9; there are no currents or S.
                        case 1: // самоход активной
                            // 9 is the right-most column of this layout; a date line after this
                            // table would therefore span columns 7 to 9.
                            last_column = 9;
                            args = new Object[] { l, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // The title row holds a single resource string, with no power label
                            // joined to it.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("SamohodMode") });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });


                            args = new Object[] { l + 1, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 1, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // Row l+1 has the same constant text as the other layouts, merged only
                            // up to column 9.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[k].Const) + " " + LocRM.GetString("ConstActivePowerObString") });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });

                            args = new Object[] { l + 3, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 3, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // Row l+3: bold heading for the nominal-values lines.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });

                            args = new Object[] { l + 4, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 4, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // Row l+4: nominal voltage from ULinnom, the only nominal value this
                            // layout shows.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[k].ULinnom) + " " + LocRM.GetString("VoltString") });

                            // Row l+5 is still merged across columns 2 to 9.
                            args = new Object[] { l + 5, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 5, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // An empty string is written instead of a current line, so row l+5
                            // appears blank but still takes part in the border steps that follow.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "" });
                            // границы в шапке
                            args = new Object[] { l, 2 };
                            // The header borders follow the same pattern as in type 0, with column
                            // 9 as the right edge: column 2 gets index 1 over rows l to l+6.
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 2 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 1 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Column 9 over rows l to l+6 gets border index 2.
                            args = new Object[] { l, 9 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 2 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Row l, columns 2 to 9: border index 3.
                            args = new Object[] { l, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 3 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Border index 4 on row l+5 and then on row l+6, across columns 2 to
                            // 9.
                            args = new Object[] { l + 5, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 5, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 4 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            args = new Object[] { l + 6, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 4 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            //// вторая строка шапки
                            args = new Object[] { l + 6, 2 };
                            // Caption row for type 1. As before, only args[1] changes between
                            // captions, so all of them stay on row l+6.
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("NumberTestPointString") });

                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(ab), " + LocRM.GetString("VoltString") });

                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(bc), " + LocRM.GetString("VoltString") });

                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(ca), " + LocRM.GetString("VoltString") });

                            // Column 6: pulse-count caption. Column 7 stays empty because it
                            // becomes the right half of the merged 6 to 7 area.
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("NumImpString")});

                            // Column 8: tolerance caption, later merged with column 9. Data rows
                            // put max_error under it.
                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("DopuskString")});

                            // рисуем строку шапки
                            args = new Object[] { l + 6, 6 };
                            // Merge columns 6 and 7 in the caption row.
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 7 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args);


                            // Merge columns 8 and 9 in the caption row.
                            args = new Object[] { l + 6, 8 };
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args);

                            // i from 0 to 5 covers columns 2 through 7 with border index 2. Column
                            // 8 is skipped, and column 9 already has index 2 from the column-9
                            // header range.
                            for(i=0;i<6;i++)
                            {
                                args = new Object[] { l + 6,2+i };
                                cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty, null, cell, null);
                                args = new Object[] { 2 };
                                tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args = new Object[] { 3 };
                                tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);
                            }

                            //// заполнение таблицы
                            u = 1;
                            // The same filter as type 0: matching mode and a result state of 1,
                            // with results read at the same index as prof_list.
                            for  (i=0;i < prof_list.Count;i++)
                            {
				                if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
				                {
                                    // Column 2 again gets the running point number u, restarting
                                    // at 1 for this table.
                                    args = new Object[] { l + 6 + u, 2 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {u});
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    // Only the three voltages use the 8-character cut here. Column
                                    // 6 then takes NumImp unchanged.
                                    tmps = results[i].zam.Uab.ToString("0.########");
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    tmps = results[i].zam.Ubc.ToString("0.########");
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                           BindingFlags.GetProperty, null, worksheet, args);
                                    tmps = results[i].zam.Uca.ToString("0.########");
                                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
                                        Convert.ToDouble(tmps)});
                                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        Convert.ToDouble(tmps.Substring(0, 8))});

                                    // NumImp is written as it is, with no string round trip, so no
                                    // digits are dropped.
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        results[i].NumImp});


                                    // Merge columns 6 and 7 on this data row, matching the merged
                                    // caption above it.
                                    args = new Object[] { l + 6 + u,6 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { l + 6 + u,7 };
                                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { true };
                                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                    // Column 8 gets max_error unchanged and is then merged with
                                    // column 9.
                                    args = new Object[] { l + 6 + u,8 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);

                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
                                        results[i].max_error});

                                    args = new Object[] { l + 6 + u,8 };
                                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { l + 6 + u,9 };
                                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                                    
                                    args = new Object[] { true };
                                    range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args);

				                    //// границы в таблице
				                    args = new Object[] { l + 6 + u,2 };
				                    // Data-row borders for type 1: index 1 on columns 2 to 6 and
				                    // on column 8, and index 2 on column 9. Column 7 is skipped
				                    // because it sits inside the 6 to 7 merge.
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,3 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,4 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,5 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,6 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,8 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,9 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 2 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    // As in type 0, u counts only the rows actually written.
				                    u = u + 1;
				                }// end if
			                } // end for i

                            // Border index 3 across columns 2 to 9 on the first row below the
                            // data, or below the caption row when no point matched.
                            args = new Object[] { l + 6 + u, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6 + u,9 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 3 };
                            tmp = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight",BindingFlags.SetProperty, null, tmp, args);

                            // Same cursor advance as type 0: past the caption, the data rows, the
                            // closing row and shift_tables.
                            l = l+6+u+shift_tables;
				        break;

                        // Type 2 uses the type 0 grid (columns 2 to 13, same merges and borders).
                        // The differences are a longer title, a pulse count instead of the error
                        // in column 10, and a different caption over column 12.
                        case 2:
                            // 13 again, so a date after this table spans columns 11 to 13.
                            last_column = 13;
                            args = new Object[] { l, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // The title joins three resource strings, with ",   " before the last
                            // one.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString") + ",   " + LocRM.GetString("ChuvstvMode1")});
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });


                            args = new Object[] { l + 1, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 1, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // Constant row l+1, bold, with the same text as the other layouts.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[k].Const) + " " + LocRM.GetString("ConstActivePowerObString") });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });

                            args = new Object[] { l + 3, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 3, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // Nominal-values heading on row l+3, bold.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                            null, f, new Object[] { true });

                            args = new Object[] { l + 4, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 4, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // Row l+4: nominal voltage from ULinnom.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[k].ULinnom) + " " + LocRM.GetString("VoltString") });

                            args = new Object[] { l + 5, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { l + 5, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty, null, worksheet, args);
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty, null, range, args);
                            // Row l+5: nominal current from Inom; unlike type 1, this row carries
                            // text.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[k].Inom) + " " + LocRM.GetString("AmperString") });
                            // границы в шапке
                            args = new Object[] { l, 2 };
                            // Header borders over rows l to l+6: column 2 with index 1, then
                            // column 13 with index 2, row l with index 3, and rows l+5 and l+6
                            // with index 4, the same as type 0.
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 2 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 1 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Column 13 gets border index 2 over rows l to l+6.
                            args = new Object[] { l, 13 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 2 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Row l, columns 2 to 13: border index 3.
                            args = new Object[] { l, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 3 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Row l+5, columns 2 to 13: border index 4.
                            args = new Object[] { l + 5, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 5, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 4 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            // Row l+6, columns 2 to 13: border index 4 on the caption row.
                            args = new Object[] { l + 6, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    
                            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 4 };
                            tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

                            //// вторая строка шапки
                            args = new Object[] { l + 6, 2 };
                            // Caption row: columns 2 to 9 carry the same texts as type 0.
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("NumberTestPointString") });

                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(ab), " + LocRM.GetString("VoltString") });

                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(bc), " + LocRM.GetString("VoltString") });

                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "U(ca), " + LocRM.GetString("VoltString") });

                            // The current captions in columns 6 to 8 match type 0; data rows fill
                            // them from Ia, Ib and Ic.
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "I(a), " + LocRM.GetString("AmperString") });

                            args[1] = 7;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "I(b), " + LocRM.GetString("AmperString") });

                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "I(c), " + LocRM.GetString("AmperString") });

                            // Column 9: caption for S, filled from SpolnS with the sign-dependent
                            // cut.
                            args[1] = 9;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { "S, " + LocRM.GetString("VoltAmperString") });

                            // Column 10 holds the pulse-count caption here, where type 0 puts the
                            // error caption.
                            args[1] = 10;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("NumImpString")});

                            // Column 12 holds the MinString caption, merged with column 13; data
                            // rows put max_error under it.
                            args[1] = 12;
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                            null, cell, new Object[] { LocRM.GetString("MinString")});

                            // рисуем строку шапки
                            args = new Object[] { l + 6, 10 };
                            // Merge columns 10 and 11 in the caption row.
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 11 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);


                            // Merge columns 12 and 13 in the caption row.
                            args = new Object[] { l + 6, 12 };
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { l + 6, 13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { true };
                            range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args);

                            // Border index 2 on columns 2 to 11 of the caption row, as in type 0.
                            for(i=0;i<10;i++)
                            {
                                args = new Object[] { l + 6,2+i };
                                cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty, null, cell, null);
                                args = new Object[] { 2 };
                                tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args = new Object[] { 3 };
                                tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);
                            }

                            ////заполняем таблицу 
                            u = 1;
                            // The same matching rule as the other layouts; row numbers again start
                            // at u = 1.
                            for  (i = 0;i < prof_list.Count;i++)
                            {
				                // results is read only after the mode test passes, at the same
				                // index i as prof_list.
				                if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
				                {
				                    // Column 2 gets u; the voltages and currents then follow in
				                    // columns 3 to 8 with the 8-character cut.
				                    args = new Object[] { l + 6 + u, 2 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {u});
				                    args[1] = 3;
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    // Example of the cut: 99.9999999 formats to "99.9999999" (10
				                    // characters) and becomes "99.99999", so 99.99999 is written.
				                    tmps = results[i].zam.Uab.ToString("0.########");
				                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
				                        Convert.ToDouble(tmps)});
				                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
				                    args[1] = 4;
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    tmps = results[i].zam.Ubc.ToString("0.########");
				                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
				                        Convert.ToDouble(tmps)});
				                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
				                    args[1] = 5;
				                    cell = worksheet.GetType().InvokeMember("Cells",
				                           BindingFlags.GetProperty, null, worksheet, args);
				                    tmps = results[i].zam.Uca.ToString("0.########");
				                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
				                        Convert.ToDouble(tmps)});
				                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
				                    args[1] = 6;
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    // The three currents follow in columns 6, 7 and 8, cut to the
				                    // same length as the voltages.
				                    tmps = results[i].zam.Ia.ToString("0.########");
				                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
				                        Convert.ToDouble(tmps)});
				                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
				                    args[1] = 7;
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    tmps = results[i].zam.Ib.ToString("0.########");
				                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
				                        Convert.ToDouble(tmps)});
				                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
				                    args[1] = 8;
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    tmps = results[i].zam.Ic.ToString("0.########");
				                    if (tmps.Length < 8) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
				                        Convert.ToDouble(tmps)});
				                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        Convert.ToDouble(tmps.Substring(0, 8))});
                                    
				                    // Column 9 is S, using the same sign-dependent cut length as
				                    // type 0.
				                    args[1] = 9;
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    // Example: -0.5 formats to "-0.5", which is shorter than 9
				                    // characters, so it is parsed whole and written as -0.5.
				                    if (results[i].zam.SpolnS < 0) j = 9;
				                        else j = 8;
				                    // The nine-# format plus the cut keeps at most j characters of
				                    // text, whatever the value's magnitude.
				                    tmps = results[i].zam.SpolnS.ToString("0.#########");
				                    if (tmps.Length < j) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] {
				                        Convert.ToDouble(tmps)});
				                    else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        Convert.ToDouble(tmps.Substring(0, j))});

				                    // NumImp goes into column 10 as it is, where type 0 writes the
				                    // error value.
				                    args[1] = 10;
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        results[i].NumImp});
 
                                    
				                    // Merge columns 10 and 11 on the data row.
				                    args = new Object[] { l + 6 + u,10 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    
				                    args = new Object[] { l + 6 + u,11 };
				                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				                    
				                    args = new Object[] { cell, cell1 };
				                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				                    
				                    args = new Object[] { true };
				                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				                    // max_error is written unchanged into column 12, which is then
				                    // merged with 13.
				                    args = new Object[] { l + 6 + u,12 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);

				                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[] {
				                        results[i].max_error});

				                    // The cell at column 12 is fetched again only to serve as the
				                    // left corner of the merge range.
				                    args = new Object[] { l + 6 + u,12 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    
				                    args = new Object[] { l + 6 + u,13 };
				                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				                    
				                    args = new Object[] { cell, cell1 };
				                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				                    
				                    args = new Object[] { true };
				                    range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args);


				                    //// границы в таблице
				                    args = new Object[] { l + 6 + u,2 };
				                    // Data-row borders: index 1 on columns 2 to 10 and 12, then
				                    // index 2 on column 13, the same as type 0.
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,3 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,4 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,5 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,6 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,7 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,8 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,9 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    args = new Object[] { l + 6 + u,10 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    // Column 12 gets border index 1, and column 11 is skipped
				                    // because it lies inside the 10 to 11 merge.
				                    args = new Object[] { l + 6 + u,12 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 1 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    // Column 13 gets border index 2.
				                    args = new Object[] { l + 6 + u,13 };
				                    cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
				                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				                    args = new Object[] { 2 };
				                    tmp = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				                    args = new Object[] { 3 };
				                    tmp.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, tmp, args);

				                    // Counting only written rows keeps the closing-border row and
				                    // the cursor advance correct when entries are filtered out.
				                    u = u + 1;
				                }// end if
			                } // end for i

                            // Closing border index 3 across columns 2 to 13 on the row after the
                            // last data row.
                            args = new Object[] { l + 6 + u, 2 };
                            cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);

                            args = new Object[] { l + 6 + u,13 };
                            cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                            
                            args = new Object[] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty, null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty, null, range, null);
                            args = new Object[] { 3 };
                            tmp = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty, null, borders, args);
                            args = new Object[] { 3 };
                            tmp.GetType().InvokeMember("Weight",BindingFlags.SetProperty, null, tmp, args);





                            // Advance l for the next block, or for the date line if this was the
                            // last block.
                            l = l+6+u+shift_tables;
                            break;
                    }
                }       
        
            ////// поля

            if (EtNumber != 0)
            {
                // The date line is written only when EtNumber is not zero. It uses row l, which
                // after the loop is the first row after the last table plus the shift_tables gap,
                // and it starts at last_column - 2. Example: after a type 1 table, last_column =
                // 9, so the text starts in column 7.
                args = new Object[] { l, last_column-2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null, worksheet, args);
                // ToShortDateString uses the current culture, so the date's text layout follows
                // the machine's regional settings.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,
                null, cell, new Object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });

                // The same cell is fetched again as the left corner, merged up to last_column
                // (three columns in total), and the merged range is made bold.
                args = new Object[] { l, last_column-2 };
                cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { l, last_column };
                cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args);
                // Bold is applied to the whole merged range's Font, just as it is for the header
                // lines.
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });
            }
        }
    }
}
