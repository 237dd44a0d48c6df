/*
 * Builds a reactive-power test report on a worksheet through late-bound reflection calls, reusing
 * the shared objects args, cell, cell1, range, f, borders and bb for every step, so each step must
 * fetch its corner cells before it builds a range from them. A fixed header block comes first at
 * rows 3 to 8, then an optional block at rows 11 to 15 when IvtmInfo.exists. Each NominalBlock
 * entry then adds a table of its matching results, stacked downward by the running row counter
 * cur_str_num. Results are matched through prof_list[i] and read from results[i] at the same
 * index, and a dated footer line can close the sheet.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace MivaDex
{
    public partial class ReportForm
    {
        /// <summary>
        /// Writes cells, merges, fonts and borders directly into the worksheet held in the
        /// worksheet field and returns nothing, so worksheet, LocRM, NominalBlock, prof_list and
        /// results must all be ready before the call. Rows and columns are passed to Cells as
        /// 1-based integers, row first. Column 2 is the left edge of every block the method draws.
        /// The method also leaves last_column set to the width of the last block it drew, and the
        /// footer at the end reads that value.
        /// </summary>
        private void ExportShiftReactivePowerMeter12()
        {
            // i drives both the border loops and the scan over prof_list. j holds how many
            // characters of a formatted number are kept. u is the 1-based number of the current
            // result row, which doubles as that row's offset below the table's header row.
            int i, j,u;

            // Holds a number after formatting so its length can be checked and cut before it is
            // parsed back or written as text.
            string str_temp;
            // Receives QreaktSdvA divided by SpolnA for the "Q / S" column, or 1 when SpolnA is
            // exactly zero.
            double koef_temp;
            // Holds 'L' or 'C', chosen from the sign of PaktA times QreaktSdvA, and appended to
            // the ratio text.
            char ch_temp;
            // Top row of the table being drawn. Each block case moves it past its own rows plus
            // shift_tables, and the footer is placed at the value it has after the last block.
            int cur_str_num;
            // Stays 0 unless the IvtmInfo block is written, in which case it becomes 7 and pushes
            // the first table down by seven rows.
            int extra_shift=0;

            // шапка таблицы
            args = new object[2];
            // Row 3, column 2 is the left corner of the first header line; the right corner is
            // taken from column 8 of the same row below.
            args[0] = 3;
            args[1] = 2;
            // GetProperty with a two-item args array calls the Cells indexer with row and column
            // and returns the cell object, which is kept in the shared cell field.
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            // A fresh two-item array is needed here because its slots now carry the two corner
            // cell objects instead of row and column numbers, and Range takes exactly those two
            // corners.
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            // The array is replaced by a one-item array because the MergeCells setter takes a
            // single value; the length of args is the number of arguments InvokeMember passes.
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // The text is written into cell, the top-left corner, which is the cell a merged area
            // shows. It joins the MeterString resource, a colon and DeviceName.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell,
                new object[] { LocRM.GetString("MeterString") + ": " + DeviceName });
            // The Font is taken from the whole range rather than from cell, so Bold covers the
            // full merged area from column 2 to column 8.
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                new object[] { true });

            // Row 4 repeats the row-3 steps: fetch both corners, merge columns 2 to 8, write the
            // label, make it bold.
            args = new object[2];
            args[0] = 4;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 4;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // The serial line joins the SerialNumberString1 resource with the Number field, using
            // ordinary string concatenation.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell,
                new object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                new object[] { true });

            // Row 6 is next, so row 5 stays empty between the two bold lines and the three plain
            // lines that follow.
            args = new object[2];
            args[0] = 6;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 6;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Unlike rows 3 and 4, no Font or Bold call follows, so the year line keeps the
            // sheet's default weight; rows 7 and 8 follow the same plain pattern.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });


            args = new object[2];
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Convert.ToString renders Class using the current culture, so a fractional value is
            // written with that culture's decimal separator.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });


            args = new object[2];
            args[0] = 8;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // The connection-scheme line always uses the Ph12String1 resource as its value,
            // because this method draws only that one scheme; no field is read for it.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph12String1") });

            // When IvtmInfo.exists is false, rows 11 to 15 are never touched, extra_shift stays 0
            // and the first table starts at row 11 in their place.
            if (IvtmInfo.exists)
            {
                // Row 11 carries the bold title of this optional block; row 12 is left empty
                // before the three value lines at rows 13, 14 and 15.
                args = new object[2];
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args[0] = 11;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("MeteoParametersString") });
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                    new object[] { true });

                // Each value line merges columns 2 to 8, like the header lines, so all the text
                // sits in the same width as the block above.
                args = new object[2];
                args[0] = 13;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args[0] = 13;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // temperature is turned to text with ToString, which follows the current culture,
                // and " C" is appended as a fixed unit suffix.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // davlenie is followed by a space and the unit text read from the
                // DavlenieOboznString resource.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });

                args = new object[2];
                args[0] = 15;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // vlazhnost gets a fixed " %" suffix.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] {LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });
                // The last value line is row 15. With extra_shift = 7 the first table starts at 11
                // + 7 = 18, leaving rows 16 and 17 empty between this block and the tables.
                extra_shift = 7;
            }            


            // The next four steps put borders on the header block of rows 3 to 8 and columns 2 to
            // 8. This step uses border item 1 along column 2, rows 3 to 8.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 8;
            args[1] = 2;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            // Range is given the two corners inline here rather than through args, so args still
            // holds row and column numbers and is replaced again two lines below.
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
            // Borders returns the border collection of the range; Item with one integer selects
            // one border of it, and Weight is then set on that selected border.
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 1;
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            // The one-item args array used for Item is reused to pass the weight 3, which works
            // because the Item call has already returned before args[0] is overwritten.
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


            // Border item 2 goes along column 8, rows 3 to 8, the right-hand column of the header
            // block.
            args = new object[2];
            args[0] = 3;
            args[1] = 8;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 2;
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Border item 3 goes along row 3, columns 2 to 8. Together with the next step, the
            // four calls cover the first and last column and the first and last row of the header
            // block, each with its own item index.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 3;
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Border item 4 goes along row 8, columns 2 to 8, the last header line.
            args = new object[2];
            args[0] = 8;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 4;
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);                        


            // This second test of IvtmInfo.exists draws the same four border steps for rows 11 to
            // 15. It matches the first test, so borders are only drawn around text that was
            // written.
            if (IvtmInfo.exists)
            {
                // Item 1 along column 2, rows 11 to 15, following the same order as the header
                // block: first column, last column, first row, last row.
                args = new object[2];
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 15;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 1;
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                // Item 2 along column 8, rows 11 to 15.
                args = new object[2];
                args[0] = 11;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 2;
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                // Item 3 along row 11, columns 2 to 8.
                args = new object[2];
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 11;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 3;
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                // Item 4 along row 15, columns 2 to 8.
                args = new object[2];
                args[0] = 15;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 4;
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);               
            }        

            // The first table row is 11, or 18 when the IvtmInfo block was written. For example,
            // with that block present cur_str_num starts at 11 + 7 = 18.
            cur_str_num = 11 + extra_shift;
            // Blocks are drawn in list order. Each case advances cur_str_num past its own rows
            // before the next block, so the tables stack downward without overlapping; an empty
            // NominalBlock draws no tables and leaves cur_str_num at its start value.
            for (int k = 0; k < NominalBlock.Count; k++)
            {
                // Type picks one of three layouts. Any other value matches no case, so that block
                // draws nothing and neither cur_str_num nor last_column changes for it.
                switch (NominalBlock[k].Type)
                {
                    case 0:
                        // Type 0 spans columns 2 to 10. last_column is a field rather than a local
                        // because the footer after the loop reads it to place the date.
                        last_column = 10;

                        // Row cur_str_num holds the block title, merged across columns 2 to 10 and
                        // made bold, in the same way as the header lines above.
                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // The title joins three resources: ReactivePowerString, a space,
                        // PowerString, then ReactiveSdvPowerString in parentheses.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveSdvPowerString") + ")" });
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                            new object[] { true });

                        // Row cur_str_num + 1 shows the block's Const, followed by the unit text
                        // read from ConstReactivePowerObString, in bold.
                        args = new object[2];
                        args[0] = cur_str_num + 1;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 1;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[k].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                            new object[] { true });

                        // The step jumps from +1 to +3, so row cur_str_num + 2 stays empty. The
                        // "nominal values" label sits at +3 in bold.
                        args = new object[2];
                        args[0] = cur_str_num + 3;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 3;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("NominalValuesString") + ": " });
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                            new object[] { true });

                        // Row +4 shows Unom with the VoltString unit, without bold;
                        // Convert.ToString uses the current culture for the number.
                        args = new object[2];
                        args[0] = cur_str_num + 4;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 4;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[k].Unom) + " " + LocRM.GetString("VoltString") });

                        // Row +5 shows Inom with the AmperString unit. This is the last text line
                        // above the column headers at +6.
                        args = new object[2];
                        args[0] = cur_str_num + 5;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 5;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[k].Inom) + " " + LocRM.GetString("AmperString") });


                        // Border item 1 runs down column 2 from the title row to the header row,
                        // cur_str_num through cur_str_num + 6.
                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // Border item 2 runs down column 10 over the same seven rows. Column 10 of
                        // the header row takes its item-2 border from here, not from the header
                        // loop below.
                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 6;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 2;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                        // Item 3 along the title row, columns 2 to 10.
                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 3;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // Item 4 along row +5, the current line, which marks off the text lines
                        // from the header row beneath.
                        args = new object[2];
                        args[0] = cur_str_num + 5;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 5;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 4;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // Item 4 is also set along row +6, the header row itself, so the header
                        // row and the rows above it each get their own item-4 line.
                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 4;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);



                        // The header labels all go on row +6. Only args[1] changes between the
                        // calls below, because args[0] keeps the header row number.
                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("NumberTestPointString") });
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // The labels for column 3 and column 4 join a fixed quantity letter with
                        // the localized unit text.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "U, " + LocRM.GetString("VoltString") });

                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "I, " + LocRM.GetString("AmperString") });

                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Column 5 heads the ratio the data rows fill from QreaktSdvA and SpolnA;
                        // its label is fixed text and not read from resources.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "Q / S" });

                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Column 6 heads the raw QreaktSdvA values, with the unit from VarString.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "Q, " + LocRM.GetString("VarString") });


                        // Column 7 carries the error label with a fixed ", %" suffix, and column 8
                        // is left empty because columns 7 and 8 are merged just below.
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("ErrorString") + ", %" });

                        // Column 9 carries the ErrorLimitString1 label; column 10 is merged into
                        // it below.
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("ErrorLimitString1") });

                        // Columns 7 and 8 of the header row are merged, matching the 7–8 merge
                        // each data row gets, so the error column lines up.
                        args[0] = cur_str_num + 6;
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6;
                        args[1] = 8;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // The args array is created again because the merge before it replaced
                        // args with a one-item array, and Cells needs two arguments.
                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // The loop covers columns 2 to 8 of the header row, i from 0 to 6, each
                        // with border item 2. The merged columns 9 and 10 are not in the loop;
                        // column 10 already has item 2 from the vertical run.
                        for (i = 0; i < 7; i++)
                        {
                            args = new object[2];
                            args[0] = cur_str_num + 6;
                            args[1] = 2 + i;
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                            args = new object[1];
                            args[0] = 2;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                        }

                        // u starts at 1, so the first matching result lands on row cur_str_num +
                        // 7, one below the header row, and is numbered 1.
                        u = 1;
                        // Only results whose prof_list entry has mode equal to this block's number
                        // and whose state is 1 are printed. results is read at the same index i,
                        // so it needs at least prof_list.Count entries. Skipped entries leave no
                        // gap in the numbering, and if two blocks share a number the same results
                        // print under both.
                        for (i = 0; i < prof_list.Count; i++)
                            if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
                            {
                                // The running number u goes into column 2 as an integer, not as
                                // text.
                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 2;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { u });

                                args[1] = 3;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // Ua is formatted with up to eight decimals, which rounds, and is
                                // then cut to eight characters, which truncates. Example:
                                // 220.123456789 becomes "220.12345679", whose length 12 is not
                                // below 8, so "220.1234" is kept and parsed to 220.1234. A value
                                // of 57.7 gives "57.7", length 4, and is used whole.
                                str_temp = results[i].zam.Ua.ToString("0.########");
                                if (str_temp.Length < 8)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp.Substring(0, 8)) });

                                args[1] = 4;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // Ia goes through the same format, eight-character cut and parse
                                // as Ua, and is written to column 4.
                                str_temp = results[i].zam.Ia.ToString("0.########");
                                if (str_temp.Length < 8)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp.Substring(0, 8)) });

                                args[1] = 5;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // The exact test against 0.0 guards the division. When SpolnA is
                                // zero, no ratio is computed and the cell shows 1 with the 'L'
                                // suffix.
                                if (results[i].zam.SpolnA != 0.0)
                                {
                                    // Example: QreaktSdvA = 50 and SpolnA = 100 give a ratio of
                                    // 0.5. The sign of the ratio follows the signs of the two
                                    // values.
                                    koef_temp = results[i].zam.QreaktSdvA / results[i].zam.SpolnA;

                                    // A product of zero or more, meaning equal signs or either
                                    // value zero, picks 'L'. A negative product picks 'C'.
                                    // Example: PaktA = 100 and QreaktSdvA = -50 give -5000, so
                                    // 'C'.
                                    if (results[i].zam.PaktA * results[i].zam.QreaktSdvA >= 0.0)
                                        ch_temp = 'L';
                                    else
                                        ch_temp = 'C';
                                }
                                else
                                {
                                    koef_temp = 1;
                                    ch_temp = 'L';
                                }
                                // A negative ratio is allowed one extra character for its minus
                                // sign, so both signs keep the same number of digits after the
                                // cut.
                                if (koef_temp < 0)
                                    j = 6;
                                else
                                    j = 5;

                                // Example: 0.866025403 formats as "0.866025", length 8, which is
                                // not below 5, so "0.866" is kept and "0.866 L" is written. Its
                                // negative, "-0.866025", is cut at 6 to "-0.866". The cell
                                // receives text, not a number, because the letter is appended.
                                str_temp = koef_temp.ToString("0.######");
                                if (str_temp.Length < j)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { str_temp + " " + Convert.ToString(ch_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { str_temp.Substring(0, j) + " " + Convert.ToString(ch_temp) });

                                args[1] = 6;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // The same minus-sign allowance applies to QreaktSdvA, with 8
                                // characters kept for positive values and 9 for negative ones.
                                if (results[i].zam.QreaktSdvA < 0)
                                    j = 9;
                                else
                                    j = 8;
                                // Up to nine decimals, then the cut. Example: 123.456789012
                                // formats to 13 characters, is cut to "123.4567" and parsed to
                                // 123.4567, while -123.456789012 keeps 9 characters, "-123.4567".
                                str_temp = results[i].zam.QreaktSdvA.ToString("0.#########");
                                if (str_temp.Length < j)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp.Substring(0, j)) });

                                args[1] = 7;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // results[i].error is passed to Value as it is, with no formatting
                                // or cut, so the worksheet shows it in its own number format.
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { results[i].error });

                                // Columns 7 and 8 of the data row are merged so the error value
                                // spans the same width as its merged header.
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 7;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                args[1] = 8;
                                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                                args = new object[1];
                                args[0] = true;
                                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 9;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // max_error is written unformatted into column 9, and columns 9
                                // and 10 are merged below to match the header.
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { results[i].max_error });

                                args[0] = cur_str_num + 6 + u;
                                args[1] = 9;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                args[1] = 10;
                                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                                args = new object[1];
                                args[0] = true;
                                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                // Border item 1 goes on columns 2, 3, 4, 5, 6, 7 and 9 of the data
                                // row, and item 2 on column 10. Column 8, the right half of the
                                // merged 7–8 pair, gets none.
                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 2;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 3;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 4;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 5;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 6;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 7;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 9;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 10;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 2;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                                // u is raised only after a row is fully written, so after the loop
                                // it equals the number of printed results plus one.
                                u++;
                            }

                        // Row cur_str_num + 6 + u is the first row below the data. It gets item 3
                        // across columns 2 to 10, the same item used on the title row. Example:
                        // with 3 results, u ends at 4 and this is row cur_str_num + 10; with none
                        // it is the row just below the header.
                        args = new object[2];
                        args[0] = cur_str_num + 6 + u;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6 + u;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 3;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // Example: a table starting at row 11 with 3 results ends with u = 4, so
                        // the next block starts at 11 + 6 + 4 + shift_tables = 21 + shift_tables,
                        // the closing border row plus the shift_tables gap.
                        cur_str_num = cur_str_num + 6 + u + shift_tables;
                        break;
                    case 1:
                        // Type 1 is narrower, spanning columns 2 to 7, so last_column becomes 7
                        // and a footer after such a block is merged over columns 5 to 7.
                        last_column = 7;

                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // The title is the SamohodMode resource alone, merged across columns 2 to
                        // 7 and made bold.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("SamohodMode")});
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f, new object[] { true });

                        args = new object[2];
                        args[0] = cur_str_num+1;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 1;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                        // The Const line is built exactly as in type 0, only merged to column 7
                        // instead of 10.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[k].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,new object[] { true });

                        args = new object[2];
                        args[0] = cur_str_num + 3;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 3;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // Row +3 holds the "nominal values" label in bold, again with row +2 left
                        // empty.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell,new object[] {LocRM.GetString("NominalValuesString") + ": " });
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,new object[] {true });

                        args = new object[2];
                        args[0] = cur_str_num + 4;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 4;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                        // Row +4 shows Unom with its voltage unit, in the same way as the other
                        // types.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[k].Unom) + " " + LocRM.GetString("VoltString") });

                        args = new object[2];
                        args[0] = cur_str_num + 5;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 5;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                        // Row +5 is merged and given an empty string instead of a current line, so
                        // the header row still falls at +6 and the item-4 border at +5 lines up as
                        // in the other types.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "" });


                        // Item 1 down column 2 and item 2 down column 7, each from the title row
                        // to the header row.
                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 6;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 2;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                        // Items 3 and 4 on the title row, row +5 and row +6, the same pattern as
                        // type 0 with the right edge at column 7.
                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 3;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = cur_str_num + 5;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 5;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 4;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 6;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 4;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // The type 1 header has four visible columns: number in 2, voltage in 3,
                        // NumImpString in 4 merged over 4 and 5, and DopuskString in 6 merged over
                        // 6 and 7. No current or Q columns appear.
                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("NumberTestPointString") });
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "U, " + LocRM.GetString("VoltString") });

                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("NumImpString") });

                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("DopuskString") });

                        // Columns 4 and 5 of the header row are merged to match the NumImp cell of
                        // each data row.
                        args[0] = cur_str_num + 6;
                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6;
                        args[1] = 5;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);



                        // Columns 6 and 7 are merged to match the max_error cell below.
                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // The loop runs for i from 0 to 3, giving columns 2 to 5 border item 2.
                        // Column 7 already has it from the vertical run, and column 6 starts the
                        // merged pair.
                        for (i = 0; i < 4; i++)
                        {
                            args = new object[2];
                            args[0] = cur_str_num + 6;
                            args[1] = 2 + i;
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                            args = new object[1];
                            args[0] = 2;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                        }

                        // The same filter as type 0 applies: the prof_list mode must equal this
                        // block's number, and the results state at the same index must be 1.
                        u = 1;
                        for (i = 0; i < prof_list.Count; i++)
                            if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
                            {
                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 2;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { u });

                                args[1] = 3;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // Ua is formatted and cut to eight characters as in type 0; Ia,
                                // the ratio and Q are not written for this layout.
                                str_temp = results[i].zam.Ua.ToString("0.########");
                                if (str_temp.Length < 8)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp.Substring(0, 8)) });

                                args[1] = 4;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // NumImp is written unformatted to column 4, then columns 4 and 5
                                // are merged for it.
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { results[i].NumImp });

                                args[0] = cur_str_num + 6 + u;
                                args[1] = 4;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                args[1] = 5;
                                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                                args = new object[1];
                                args[0] = true;
                                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 6;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // max_error is placed in column 6, merged over columns 6 and 7,
                                // because this layout has no error column.
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { results[i].max_error });

                                args[0] = cur_str_num + 6 + u;
                                args[1] = 6;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                args[1] = 7;
                                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                                args = new object[1];
                                args[0] = true;
                                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                // Border item 1 goes on columns 2, 3, 4 and 6, and item 2 on
                                // column 7. Column 5, inside the merged 4–5 pair, gets none.
                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 2;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 3;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 4;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 6;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 7;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 2;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                                // As in type 0, u ends at the printed count plus one, which
                                // locates the closing border row below.
                                u++;
                            }

                        // Item 3 on the row just below the data, across columns 2 to 7.
                        args = new object[2];
                        args[0] = cur_str_num + 6 + u;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6 + u;
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 3;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // The advance formula is the same as in type 0, so every layout uses seven
                        // fixed rows plus one row per result plus the closing row and
                        // shift_tables.
                        cur_str_num = cur_str_num + 6 + u + shift_tables;
                        break;
                    case 2:
                        // Type 2 uses the same 10-column grid as type 0 and sets last_column to 10
                        // as well.
                        last_column = 10;

                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // The title matches type 0 with the ChuvstvMode1 resource appended after a
                        // comma and three spaces.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveSdvPowerString") + "),   " + LocRM.GetString("ChuvstvMode1")});
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                            new object[] { true });

                        args = new object[2];
                        args[0] = cur_str_num + 1;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 1;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                        // The Const line is the same as in the other layouts.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[k].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                            new object[] { true });

                        args = new object[2];
                        args[0] = cur_str_num + 3;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 3;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("NominalValuesString") + ": " });
                        f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f,
                            new object[] { true });

                    // These voltage and current lines are still part of case 2; they fill rows +4
                    // and +5 as in type 0.
                    args = new object[2];
                    args[0] = cur_str_num + 4;
                    args[1] = 2;
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                    args[0] = cur_str_num + 4;
                    args[1] = 10;
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                    args = new object[2];
                    args[0] = cell;
                    args[1] = cell1;
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[1];
                    args[0] = true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[k].Unom) + " " + LocRM.GetString("VoltString") });

                    args = new object[2];
                    args[0] = cur_str_num + 5;
                    args[1] = 2;
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                    args[0] = cur_str_num + 5;
                    args[1] = 10;
                    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                    args = new object[2];
                    args[0] = cell;
                    args[1] = cell1;
                    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                    args = new object[1];
                    args[0] = true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                    // Row +5 gets Inom, so type 2 keeps all five text lines of type 0.
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[k].Inom) + " " + LocRM.GetString("AmperString") });

                        // The borders on the text area match type 0: item 1 on column 2, item 2 on
                        // column 10, item 3 on the title row and item 4 on rows +5 and +6.
                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 6;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 2;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                        args = new object[2];
                        args[0] = cur_str_num;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 3;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = cur_str_num + 5;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        args[0] = cur_str_num + 5;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 4;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 4;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);



                        // The header matches type 0 up to column 6. Column 7 is labelled
                        // NumImpString instead of the error label, and column 9 MinString instead
                        // of the error-limit label.
                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("NumberTestPointString") });
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "U, " + LocRM.GetString("VoltString") });

                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "I, " + LocRM.GetString("AmperString") });

                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "Q / S" });

                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { "Q, " + LocRM.GetString("VarString") });


                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("NumImpString") });

                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("MinString") });


                        // The 7–8 and 9–10 merges match type 0, so the two right-hand values of
                        // each data row span two columns each.
                        args[0] = cur_str_num + 6;
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6;
                        args[1] = 8;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        args = new object[2];
                        args[0] = cur_str_num + 6;
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);


                        // As in type 0, border item 2 goes on columns 2 to 8 of the header row.
                        for (i = 0; i < 7; i++)
                        {
                            args = new object[2];
                            args[0] = cur_str_num + 6;
                            args[1] = 2 + i;
                            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                            args = new object[1];
                            args[0] = 2;
                            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                        }

                        // The same matching rule applies: the prof_list mode must equal this
                        // block's number and the results state at the same index must be 1.
                        u = 1;
                        for (i = 0; i < prof_list.Count; i++)
                            if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
                            {
                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 2;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { u });

                                args[1] = 3;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // Ua and Ia use the same eight-character cut as in type 0, in
                                // columns 3 and 4.
                                str_temp = results[i].zam.Ua.ToString("0.########");
                                if (str_temp.Length < 8)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp.Substring(0, 8)) });

                                args[1] = 4;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                str_temp = results[i].zam.Ia.ToString("0.########");
                                if (str_temp.Length < 8)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp.Substring(0, 8)) });

                                args[1] = 5;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // The ratio and its L or C letter are worked out exactly as in
                                // type 0, including the value 1 with 'L' when SpolnA is zero.
                                if (results[i].zam.SpolnA != 0.0)
                                {
                                    koef_temp = results[i].zam.QreaktSdvA / results[i].zam.SpolnA;

                                    if (results[i].zam.PaktA * results[i].zam.QreaktSdvA >= 0.0)
                                        ch_temp = 'L';
                                    else
                                        ch_temp = 'C';
                                }
                                else
                                {
                                    koef_temp = 1;
                                    ch_temp = 'L';
                                }
                                if (koef_temp < 0)
                                    j = 6;
                                else
                                    j = 5;

                                str_temp = koef_temp.ToString("0.######");
                                if (str_temp.Length < j)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { str_temp + " " + Convert.ToString(ch_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { str_temp.Substring(0, j) + " " + Convert.ToString(ch_temp) });

                                args[1] = 6;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // QreaktSdvA keeps 9 characters when negative and 8 otherwise, the
                                // same cut as type 0.
                                if (results[i].zam.QreaktSdvA < 0)
                                    j = 9;
                                else
                                    j = 8;
                                str_temp = results[i].zam.QreaktSdvA.ToString("0.#########");
                                if (str_temp.Length < j)
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp) });
                                else
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { Convert.ToDouble(str_temp.Substring(0, j)) });

                                args[1] = 7;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // Column 7 receives NumImp where type 0 writes the error, matching
                                // this layout's header label.
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { results[i].NumImp });

                                args[0] = cur_str_num + 6 + u;
                                args[1] = 7;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                args[1] = 8;
                                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                                args = new object[1];
                                args[0] = true;
                                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 9;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                // max_error goes into column 9, which is merged with column 10
                                // just after.
                                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { results[i].max_error });

                                args[0] = cur_str_num + 6 + u;
                                args[1] = 9;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                args[1] = 10;
                                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                                args = new object[1];
                                args[0] = true;
                                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                                // The data-row borders are the same as in type 0: item 1 on
                                // columns 2 to 7 and 9, and item 2 on column 10.
                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 2;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 3;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 4;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 5;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 6;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 7;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 9;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 1;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                args = new object[2];
                                args[0] = cur_str_num + 6 + u;
                                args[1] = 10;
                                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                                args = new object[1];
                                args[0] = 2;
                                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                                u++;
                            }

                        // The closing item-3 border goes on the row below the last result, across
                        // columns 2 to 10.
                        args = new object[2];
                        args[0] = cur_str_num + 6 + u;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = cur_str_num + 6 + u;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, new object[] { cell, cell1 });
                        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                        args = new object[1];
                        args[0] = 3;
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // The next block, or the footer, starts shift_tables rows below that
                        // closing row.
                        cur_str_num = cur_str_num + 6 + u + shift_tables;
                        break;
                }
            }

            // The footer is written only when EtNumber is non-zero. It goes on row cur_str_num,
            // which by now is shift_tables rows below the last table's closing border row.
            if (EtNumber != 0)
            {
                args = new object[2];
                args[0] = cur_str_num;
                // The date is placed two columns left of last_column. Example: after a type 0 or
                // type 2 block it spans columns 8 to 10, and after a type 1 block it spans columns
                // 5 to 7.
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // ToShortDateString formats CalibrationDate with the current culture's short date
                // pattern, after the TestingDateString label, a colon and two spaces.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty | BindingFlags.Public, null, cell, new object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });

                args[0] = cur_str_num;
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                // cell1 at last_column is the right-hand corner, so the merge and the bold font
                // cover the three columns ending at the table's right edge.
                args[0] = cur_str_num;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // Bold is set on the merged range, as for the other bold lines, so the whole date
                // line shows in bold.
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty | BindingFlags.Public, null, f, new object[] { true });
            }
        }



    }
}
