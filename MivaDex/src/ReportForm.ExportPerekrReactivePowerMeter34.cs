/*
 * Fills an already open worksheet with a report for one meter, calling the sheet's object model
 * late-bound through Type.InvokeMember. The report has four parts in order: a framed header of
 * device data on rows 3 to 8, an optional framed block of ambient readings on rows 11 to 15, one
 * table per entry of NominalBlock, and an optional bold date line. Each step has the same shape:
 * fetch corner cells through Cells, build a Range from them, then merge it, write Value, set
 * Font.Bold, or set the Weight of one Borders entry. The form fields args, cell, cell1, range, f,
 * borders and bb are overwritten at every step, so each step fetches its cells again before using
 * them. The running row number start carries the layout from table to table, and last_column tells
 * the final date line which table width to align with. Table rows come from prof_list and results,
 * read in step at the same index.
 */
using System;

using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Data;

using SourceGrid2;
using SourceGrid2.Cells.Real;

using GridControl = SourceGrid2.Grid;
using GridRange = SourceGrid2.Range;
using Cell = SourceGrid2.Cell;

using System.Reflection;
using DataCnv;

namespace MivaDex
{
    /// <summary>
    /// Форма отчетов
    /// </summary>
    public partial class ReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Every input is a member of the form: worksheet,
        /// LocRM, DeviceName, Number, Year, Class, IvtmInfo, NominalBlock, prof_list, results,
        /// EtNumber, CalibrationDate and shift_tables. Every output is a change to the worksheet,
        /// plus the last_column field. worksheet must already hold a live worksheet object, because
        /// the first call goes to it. prof_list and results are indexed with the same i, so results
        /// needs at least as many entries as prof_list. Otherwise results[i] throws once a
        /// prof_list entry beyond its end matches the block being written.
        /// </summary>
        private void ExportPerekrReactivePowerMeter34()
        {
            // e walks NominalBlock. i walks prof_list, and in the heading-border loops it also
            // serves as a column offset. u counts the data rows already written in the current
            // table and is also the point number printed in column B. j holds the character limit
            // used when a number is shortened for display.
            int e, i, j, u;
            string text_value;
            double cosF;
            char prefix;
            int start;
            // Extra rows taken by the optional ambient-readings block. It stays 0 when
            // IvtmInfo.exists is false and becomes 7 after that block is written, which moves the
            // first table from row 11 down to row 18.
            int shift = 0;

            // Row 3, columns 2 to 8 (B to H): fetch the two corner cells, join them into one
            // Range, merge it, write the meter name into the first corner and make it bold. The
            // same sequence of fetching corners, building the range, merging and writing repeats
            // for every titled row in this method. Only the row, the right-hand column, the text
            // and whether bold is set change between repetitions.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            // Cells with two index arguments is the worksheet's row-then-column indexer, counted
            // from 1, so (3, 2) is row 3, column B. The call is late-bound, so a misspelt member
            // name or a wrong argument count is caught only when this line runs, and it surfaces
            // as an exception at that point.
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            // args is replaced by a new array holding the two cell objects, so Range receives the
            // corners themselves rather than coordinates. The two-number array is not reused after
            // this.
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            // A one-element array carrying true is the value handed to the MergeCells setter. The
            // merge happens before the text is written, and the text then goes to the first
            // corner.
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty,
            null, range, args);
            // The text goes into cell, the first corner, after the merge. A merged range shows the
            // content of its top-left cell, which is why every merged row in this method writes to
            // cell and never to cell1.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MeterString") + ": " + DeviceName });
            // Font is read from the whole merged range rather than from cell, so the bold setting
            // on the next line covers the full merged area.
            f = range.GetType().InvokeMember("Font",
            BindingFlags.GetProperty,
            null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            // Row 4: the serial number from Number, merged across B to H and bold like row 3. Row
            // 5 is never written and stays blank between the two bold lines and the plain ones
            // below.
            args = new object[2];
            args[0] = 4;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 4;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty,
            null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
            f = range.GetType().InvokeMember("Font",
            BindingFlags.GetProperty,
            null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            // Row 6: the year of release, merged B to H. Rows 6, 7 and 8 are plain text, and no
            // Font call follows any of them.
            args = new object[2];
            args[0] = 6;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 6;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty,
            null, range, args);
            // The label comes from resources and the value is concatenated with its default string
            // form, so whatever Year holds appears unchanged after the colon.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });

            // Row 7: the class, turned into text with Convert.ToString. That conversion uses the
            // current culture, so any decimal separator follows the machine's regional settings.
            args = new object[2];
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty,
            null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });

            // Row 8: the connection scheme. Both halves of this line come from LocRM, so its text
            // does not depend on the measured data. Row 8 is also the last row enclosed by the
            // header frame drawn further down.
            args = new object[2];
            args[0] = 8;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells",
            BindingFlags.SetProperty,
            null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph34String1") });

            // Ambient readings are written only when IvtmInfo.exists is true. They occupy row 11
            // and rows 13 to 15, leaving rows 9, 10 and 12 blank. The same flag is tested again
            // later to decide whether a frame is drawn around rows 11 to 15, so the frame and the
            // text always appear together.
            if ( IvtmInfo.exists )
            {
                // Row 11: bold heading of the ambient block, merged from B to H like the header
                // lines above it.
                args = new object[2];
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args[0] = 11;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty,
                null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells",
                BindingFlags.SetProperty,
                null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MeteoParametersString") });
                f = range.GetType().InvokeMember("Font",
                BindingFlags.GetProperty,
                null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                // Row 13: the temperature followed by the literal suffix ' C'. The reading is
                // formatted with its default ToString, so the number of decimals shown is whatever
                // that type produces for the stored value.
                args = new object[2];
                args[0] = 13;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args[0] = 13;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty,
                null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells",
                BindingFlags.SetProperty,
                null, range, args);
                // Only the label is localised here. The unit is a literal written straight after
                // the number.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });
                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty,
                null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells",
                BindingFlags.SetProperty,
                null, range, args);
                // Row 14: the pressure. Its unit comes from the DavlenieOboznString resource
                // rather than from a literal.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });
                args = new object[2];
                args[0] = 15;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty,
                null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells",
                BindingFlags.SetProperty,
                null, range, args);
                // Row 15: the humidity with a literal ' %' suffix. This is the last row of the
                // ambient block and the last row its frame encloses.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });
                // Seven rows are added because the first table would otherwise start at row 11, on
                // top of this block. With the shift the first table starts at row 18, which leaves
                // rows 16 and 17 empty.
                shift = 7;
            }

            // The next four steps frame the header block, rows 3 to 8 and columns B to H. Each
            // step takes a one-column or one-row range and sets the Weight of one entry in that
            // range's Borders collection. The entry index differs for each side: 1 on column B, 2
            // on column H, 3 on row 3 and 4 on row 8. The weight value is 3 in every step.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 8;
            args[1] = 2;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            // Borders is read from the multi-cell range, so the Weight set next applies to that
            // range as a whole rather than to a single cell.
            borders = range.GetType().InvokeMember("Borders",
                BindingFlags.GetProperty,
                null, range, null);
            // args is a one-element array that does double duty. First it carries the Borders
            // entry index to Item, then its single slot is overwritten with the weight value and
            // the same array is passed to the Weight setter.
            args = new object[1] { 1 };
            bb = borders.GetType().InvokeMember("Item",
            BindingFlags.GetProperty,
            null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Column H, rows 3 to 8, with Borders entry 2. Together with the column B step it
            // covers both vertical sides of the block.
            args = new object[2];
            args[0] = 3;
            args[1] = 8;
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders",
                BindingFlags.GetProperty,
                null, range, null);
            args = new object[1] { 2 };
            bb = borders.GetType().InvokeMember("Item",
            BindingFlags.GetProperty,
            null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Row 3 across B to H with Borders entry 3. This method uses entry 3 whenever it marks
            // the first row of a block, and again for the row right under each table.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders",
                BindingFlags.GetProperty,
                null, range, null);
            args = new object[1] { 3 };
            bb = borders.GetType().InvokeMember("Item",
            BindingFlags.GetProperty,
            null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Row 8 across B to H with Borders entry 4. This method uses entry 4 for the last row
            // of a framed block and for the rows it separates inside a table head.
            args = new object[2];
            args[0] = 8;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args[0] = 8;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells",
            BindingFlags.GetProperty, null,
            worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range",
            BindingFlags.GetProperty,
            null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders",
                BindingFlags.GetProperty,
                null, range, null);
            args = new object[1] { 4 };
            bb = borders.GetType().InvokeMember("Item",
            BindingFlags.GetProperty,
            null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // The same four-sided frame as the header, applied to rows 11 to 15 of the ambient
            // block and drawn only when that block was written. Row 12 lies inside the frame even
            // though it holds no text.
            if ( IvtmInfo.exists )
            {
                args = new object[2];
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args[0] = 15;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty,
                null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders",
                    BindingFlags.GetProperty,
                    null, range, null);
                args = new object[1] { 1 };
                bb = borders.GetType().InvokeMember("Item",
                BindingFlags.GetProperty,
                null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 11;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty,
                null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders",
                    BindingFlags.GetProperty,
                    null, range, null);
                args = new object[1] { 2 };
                bb = borders.GetType().InvokeMember("Item",
                BindingFlags.GetProperty,
                null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 11;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args[0] = 11;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty,
                null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders",
                    BindingFlags.GetProperty,
                    null, range, null);
                args = new object[1] { 3 };
                bb = borders.GetType().InvokeMember("Item",
                BindingFlags.GetProperty,
                null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 15;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args[0] = 15;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty,
                null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders",
                    BindingFlags.GetProperty,
                    null, range, null);
                args = new object[1] { 4 };
                bb = borders.GetType().InvokeMember("Item",
                BindingFlags.GetProperty,
                null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
            }

            // First row of the first table: 11 without ambient readings, and 18 with them (10 + 1
            // + 7). From here on start is the only link between tables. Each case reads it as its
            // top row and moves it below the table it wrote.
            start = 10 + 1 + shift;

            // The loop runs while e differs from NominalBlock.Count. With an empty list it is
            // skipped entirely, leaving start at 11 or 18 and last_column at whatever value it
            // held before this method ran.
            for ( e = 0; e != NominalBlock.Count; e++ )
            {
                // Type picks the table layout. The switch has no default branch, so a block whose
                // Type is anything other than 0, 1 or 2 writes nothing, leaves start unchanged and
                // does not touch last_column.
                switch ( NominalBlock[e].Type )
                {
                    // Layout of a case 0 table, counting from s = start. Row s holds the title,
                    // s+1 the constant, s+2 is blank, s+3 the nominal-values heading, s+4 the
                    // phase voltage, s+5 the line voltage, s+6 the current and s+7 the column
                    // headings. From s+8 on there is one row per matched result. The table spans
                    // columns B to P, so last_column is set to 16 for the date line at the end.
                    case 0:
                        {
                            // Таблица с поверкой реактивной мощности
                            last_column = 16;
                            // Row s: the title across B to P, merged and bold.
                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // The title is built from three resource strings, the third in
                            // parentheses. No measured value appears in it.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactivePerPowerString") + ")" });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            // Row s+1: the block's Const value with its unit, merged B to P and
                            // bold. Row s+2 is skipped and stays empty.
                            args = new object[2];
                            args[0] = start + 1;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 1;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[e].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            // Row s+3: a bold heading for the three nominal values below it. It
                            // ends in ': ' with nothing after it on the same row.
                            args = new object[2];
                            args[0] = start + 3;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 3;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NominalValuesString") + ": " });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            // Row s+4: NominalBlock[e].Unom with the volt unit, merged B to P,
                            // plain text.
                            args = new object[2];
                            args[0] = start + 4;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 4;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(NominalBlock[e].Unom) + " " + LocRM.GetString("VoltString") });

                            // Row s+5: NominalBlock[e].ULinnom with the same volt unit.
                            args = new object[2];
                            args[0] = start + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 5;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(NominalBlock[e].ULinnom) + " " + LocRM.GetString("VoltString") });

                            // Row s+6: NominalBlock[e].Inom with the ampere unit. This is the last
                            // of the nominal rows, and the heading row follows at s+7.
                            args = new object[2];
                            args[0] = start + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 6;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[e].Inom) + " " + LocRM.GetString("AmperString") });

                            // Frame of the table head, rows s to s+7. Entry 1 goes on column B and
                            // entry 2 on column P, both over all eight rows. Entry 3 goes on row
                            // s, and entry 4 on rows s+6 and s+7. The data rows get their own
                            // per-cell borders inside the result loop, because their count is
                            // known only as the loop runs.
                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 2;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 1 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Column P, rows s to s+7, with entry 2. The last column of every data
                            // row later gets the same entry, so this edge continues down through
                            // the whole table.
                            args = new object[2];
                            args[0] = start;
                            args[1] = 16;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 2 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Row s across B to P with entry 3, matching the use of entry 3 on row
                            // 3 of the header.
                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 3 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Entry 4 on row s+6 sets a line under the nominal current, separating
                            // the nominal values from the column headings on row s+7.
                            args = new object[2];
                            args[0] = start + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 6;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 4 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Entry 4 on row s+7, the heading row itself. The data rows start
                            // directly under it.
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 4 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Column headings on row s+7. args keeps the same two-slot array:
                            // args[0] stays at s+7 and only args[1], the column, changes before
                            // each Cells call. That keeps every label on the heading row.
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NumberTestPointString") });
                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            // Columns 3 to 5 hold the three phase voltages. The text in
                            // parentheses is part of a literal label, and only the unit comes from
                            // resources.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(a), " + LocRM.GetString("VoltString") });
                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(b), " + LocRM.GetString("VoltString") });
                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(c), " + LocRM.GetString("VoltString") });
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            // Columns 6 to 8 hold the three phase currents, each with the ampere
                            // unit from resources.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(a), " + LocRM.GetString("AmperString") });
                            args[1] = 7;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(b), " + LocRM.GetString("AmperString") });
                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(c), " + LocRM.GetString("AmperString") });
                            args[1] = 9;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            // Columns 9 to 11 hold, for each phase, the ratio computed in the data
                            // loop from the members named QreaktPer and Spoln. The label text is
                            // literal and not localised.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "Q / S (a)" });
                            args[1] = 10;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "Q / S (b)" });
                            args[1] = 11;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "Q / S (c)" });
                            args[1] = 12;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            // Column 12 holds QreaktPerS, labelled with the VarString unit.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "Q, " + LocRM.GetString("VarString") });
                            args[1] = 13;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            // Column 13 holds the error in percent. Column 14 gets no label
                            // because it is merged into column 13 right after.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ErrorString") + ", %" });
                            args[1] = 15;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            // Column 15 holds the max_error value. Column 16 is merged into it
                            // below, so it gets no label of its own.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ErrorLimitString1") });
                            // Merges columns 13 and 14 on the heading row so the error heading
                            // spans both. The same pair is merged on every data row in the loop,
                            // so headings and values line up.
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 13;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // Merges columns 15 and 16 on the heading row. Column 16 is the last
                            // column of the table, which is why the frame and last_column both use
                            // 16.
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 15;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);

                            // Sets entry 2 on each single heading cell from column 2 (i = 0) to
                            // column 14 (i = 12), thirteen cells in all. Column 16 already
                            // received entry 2 through the column P frame above, and column 15 is
                            // not visited.
                            for ( i = 0; i < 13; i++ )
                            {
                                args = new object[2];
                                args[0] = start + 7;
                                args[1] = 2 + i;
                                cell = worksheet.GetType().InvokeMember("Cells",
                                BindingFlags.GetProperty, null,
                                worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, cell, null);
                                args = new object[1] { 2 };
                                bb = borders.GetType().InvokeMember("Item",
                                BindingFlags.GetProperty,
                                null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            }

                            // u starts at 1 because it is both the point number printed in column
                            // B and the row offset. The first matching result therefore goes on
                            // row s+8 (s + 7 + 1).
                            u = 1;
                            // Walks prof_list in order and reads results at the same index. An
                            // entry is listed only if its mode equals this block's number and
                            // results[i].state is 1. Entries from other blocks, or with any other
                            // state, are passed over without using a row, so point numbers stay
                            // consecutive. An empty prof_list, or one with no match, leaves u at
                            // 1.
                            for ( i = 0; i < prof_list.Count; i++ )
                            {
                                // Данные

                                if ( prof_list[i].mode == NominalBlock[e].number && results[i].state == 1 )
                                {
                                    // Row s+7+u gets the point number u, as a number, in column B.
                                    // For example, the third matching result in a table starting
                                    // at s = 11 goes on row 21 with the number 3.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { u });
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Example: 57.7350269 formats as '57.7350269', ten characters,
                                    // so the else branch keeps '57.73502' and stores 57.73502. The
                                    // cut truncates rather than rounds. A value of 230 formats as
                                    // '230', fewer than 8 characters, and is stored unchanged.
                                    text_value = results[i].zam.Ua.ToString("0.########");
                                    // Strings shorter than eight characters are parsed whole.
                                    // Substring(0, 8) would throw on them, which is why the length
                                    // test comes first.
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        // Keeps the first eight characters, counting the decimal
                                        // point and any minus sign. A longer integer part leaves
                                        // fewer decimals: 1234.56789 becomes '1234.567'.
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Column 4: the phase B voltage, shortened by the same
                                    // eight-character rule as phase A.
                                    text_value = results[i].zam.Ub.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Column 5: the phase C voltage, with the same eight-character
                                    // rule.
                                    text_value = results[i].zam.Uc.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Column 6: the phase A current. A current of 5 formats as '5'
                                    // and is stored as 5. 0.123456789 is first rounded by ToString
                                    // to '0.12345679' and then cut to '0.123456'.
                                    text_value = results[i].zam.Ia.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Column 7: the phase B current, with the same rule.
                                    text_value = results[i].zam.Ib.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Column 8: the phase C current, with the same rule. This is
                                    // the last column filled by the numeric shortening.
                                    text_value = results[i].zam.Ic.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    // Column 9: the phase A ratio, written as text: the number, a
                                    // space, then the letter L or C. Unlike the columns before it,
                                    // this cell receives a string, so the spreadsheet does not
                                    // hold it as a number.
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Guards the division. When SpolnA is exactly zero the ratio
                                    // is not computed, and the cell shows '1 L' instead.
                                    if ( results[i].zam.SpolnA != 0.0f )
                                    {
                                        // Divides QreaktPerA by SpolnA. The 1.0 factor makes the
                                        // division run in floating point. Example: QreaktPerA 50
                                        // and SpolnA 100 give 0.5.
                                        cosF = ( 1.0 * results[i].zam.QreaktPerA ) / results[i].zam.SpolnA;
                                        // The letter depends only on the signs of PaktA and
                                        // QreaktPerA. It is L when their product is zero or
                                        // positive, that is, same sign or either one zero, and C
                                        // when their signs are opposite. Example: PaktA 80 with
                                        // QreaktPerA -60 gives a negative product and the letter
                                        // C.
                                        if ( results[i].zam.PaktA * results[i].zam.QreaktPerA >= 0.0f )
                                        {
                                            prefix = 'L';

                                        }
                                        else
                                        {
                                            prefix = 'C';
                                        }
                                    }
                                    else
                                    {
                                        // Fallback for a zero SpolnA: ratio 1 with the letter L,
                                        // so the cell reads '1 L'.
                                        cosF = 1.0f;
                                        prefix = 'L';
                                    }
                                    // Character budget for the displayed ratio: five characters,
                                    // or six when the value is negative so the minus sign does not
                                    // cost a digit. '0.866' and '-0.866' both keep three decimals.
                                    if (cosF < 0)
                                    {
                                        j = 6;
                                    }
                                    else
                                    {
                                        j = 5;
                                    }
                                    // Up to six decimals before the cut. Example: 0.8660254 gives
                                    // '0.866025' (8 characters), which is cut to '0.866', so the
                                    // cell shows '0.866 L'. A value of 0.5 gives '0.5', shorter
                                    // than 5, and is shown whole as '0.5 L'.
                                    text_value = cosF.ToString("0.######");
                                    if ( text_value.Length < j )
                                    {
                                        // Short strings are used whole. The length test keeps
                                        // Substring from throwing when the text has fewer than j
                                        // characters.
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value + " " + Convert.ToString(prefix) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value.Substring(0, j) + " " + Convert.ToString(prefix) });
                                    }
                                    // Column 10: the phase B ratio. The rules are the same as for
                                    // phase A, using SpolnB, QreaktPerB and PaktB, including '1 L'
                                    // when SpolnB is zero.
                                    args[1] = 10;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    if ( results[i].zam.SpolnB != 0.0f )
                                    {
                                        cosF = ( 1.0f * results[i].zam.QreaktPerB ) / results[i].zam.SpolnB;
                                        if ( results[i].zam.PaktB * results[i].zam.QreaktPerB >= 0.0f )
                                        {
                                            prefix = 'L';

                                        }
                                        else
                                        {
                                            prefix = 'C';
                                        }
                                    }
                                    else
                                    {
                                        cosF = 1.0f;
                                        prefix = 'L';
                                    }
                                    if (cosF < 0)
                                    {
                                        j = 6;
                                    }
                                    else
                                    {
                                        j = 5;
                                    }
                                    text_value = cosF.ToString("0.######");
                                    if ( text_value.Length < j )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value + " " + Convert.ToString(prefix) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value.Substring(0, j) + " " + Convert.ToString(prefix) });
                                    }
                                    // Column 11: the phase C ratio, with the same rules applied to
                                    // SpolnC, QreaktPerC and PaktC.
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    if ( results[i].zam.SpolnC != 0.0f )
                                    {
                                        cosF = ( 1.0f * results[i].zam.QreaktPerC ) / results[i].zam.SpolnC;
                                        if ( results[i].zam.PaktC * results[i].zam.QreaktPerC >= 0.0f )
                                        {
                                            prefix = 'L';

                                        }
                                        else
                                        {
                                            prefix = 'C';
                                        }
                                    }
                                    else
                                    {
                                        cosF = 1.0f;
                                        prefix = 'L';
                                    }
                                    if (cosF < 0)
                                    {
                                        j = 6;
                                    }
                                    else
                                    {
                                        j = 5;
                                    }
                                    text_value = cosF.ToString("0.######");
                                    if ( text_value.Length < j )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value + " " + Convert.ToString(prefix) });

                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value.Substring(0, j) + " " + Convert.ToString(prefix) });
                                    }
                                    // Column 12: QreaktPerS stored as a number. It gets up to nine
                                    // decimals and is then cut to eight characters, or nine when
                                    // negative.
                                    args[1] = 12;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // The extra character for negatives keeps the minus sign from
                                    // costing a digit: 1234.56789 becomes 1234.567, and
                                    // -1234.56789 becomes -1234.567.
                                    if ( results[i].zam.QreaktPerS < 0 )
                                    {
                                        j = 9;
                                    }
                                    else
                                    {
                                        j = 8;
                                    }
                                    // Example: 312.123456789 formats as '312.123456789' (13
                                    // characters), is cut to '312.1234' and stored as 312.1234.
                                    text_value = results[i].zam.QreaktPerS.ToString("0.#########");
                                    if ( text_value.Length < j )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });

                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, j)) });
                                    }
                                    // Column 13: results[i].error is written as it is, with no
                                    // formatting or shortening. The cell shows whatever value that
                                    // member holds.
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[i].error });
                                    // Merges columns 13 and 14 on this data row so the error value
                                    // spans the same width as its heading. The value was written
                                    // before the merge into column 13, the top-left cell, so it is
                                    // kept.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args[1] = 14;
                                    cell1 = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args = new object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range",
                                    BindingFlags.GetProperty,
                                    null, worksheet, args);
                                    args = new object[] { true };
                                    range.GetType().InvokeMember("MergeCells",
                                    BindingFlags.SetProperty,
                                    null, range, args);

                                    // Column 15: results[i].max_error, written as it is. It is
                                    // then merged with column 16 to line up with its heading.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 15;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[i].max_error });
                                    // Fetches the 15 and 16 corners of the current row and merges
                                    // them. The value just written sits in column 15, the left
                                    // corner, so it survives the merge.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 15;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args[1] = 16;
                                    cell1 = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args = new object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range",
                                    BindingFlags.GetProperty,
                                    null, worksheet, args);
                                    args = new object[] { true };
                                    range.GetType().InvokeMember("MergeCells",
                                    BindingFlags.SetProperty,
                                    null, range, args);

                                    // Per-row borders. Entry 1 goes on each single cell of columns
                                    // 2 to 13 and on column 15, and entry 2 goes on column 16.
                                    // Column 14 is left out because it is the right half of the
                                    // 13–14 merge.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 10;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 12;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 15;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    // Column 16, the last column, gets entry 2, the same entry the
                                    // frame used on column P. That carries the table's right edge
                                    // down through the data rows.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 16;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 2 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    // Advances only after a matched result has been written, so u
                                    // - 1 is always the number of rows listed so far.
                                    u++;
                                }
                            }
                            // After the loop u is one more than the number of listed rows, so
                            // s+7+u is the first row below the table. Entry 3 is set there across
                            // B to P, the same entry used on the table's first row. Example: s =
                            // 11 with two matches writes rows 19 and 20 and puts this border on
                            // row 21. With no matches it goes on row 19, right under the headings.
                            args = new object[2];
                            args[0] = start + 7 + u;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7 + u;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 3 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            // The next table starts shift_tables rows below the row that carries
                            // the closing border. Example: s = 11 with two matches gives 11 + 7 +
                            // 3 = 21, plus shift_tables.
                            start = start + 7 + u + shift_tables;
                            break;
                        }
                    // The case 1 table follows the same row plan as case 0: title, constant,
                    // blank, nominal heading, voltages, headings on s+7 and data from s+8. It
                    // spans only columns B to I, so last_column becomes 9. Its data rows hold the
                    // voltages, NumImp and max_error, with no currents or ratios.
                    case 1:
                        {
                            // Таблица с проверкой самохода
                            last_column = 9;
                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SamohodMode") });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            args = new object[2];
                            args[0] = start + 1;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 1;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[e].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            args = new object[2];
                            args[0] = start + 3;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 3;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // Row s+3: the nominal-values heading across B to I. Row s+2 again
                            // stays empty.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NominalValuesString") + ": " });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            args = new object[2];
                            args[0] = start + 4;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 4;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // Row s+4: the phase voltage from Unom, merged B to I.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(NominalBlock[e].Unom) + " " + LocRM.GetString("VoltString") });

                            args = new object[2];
                            args[0] = start + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 5;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // Row s+5: the line voltage from ULinnom, merged B to I.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(NominalBlock[e].ULinnom) + " " + LocRM.GetString("VoltString") });

                            args = new object[2];
                            args[0] = start + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 6;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // Row s+6 is merged and given an empty string instead of a current.
                            // The row still exists and sits inside the frame like in the other
                            // cases, but it shows nothing.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "" });

                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 2;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 1 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new object[2];
                            args[0] = start;
                            args[1] = 9;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 2 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 3 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new object[2];
                            args[0] = start + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 6;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 4 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 4 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Headings on row s+7: the point number, three phase voltages, the
                            // NumImpString heading at column 6 and the DopuskString heading at
                            // column 8. Columns 7 and 9 get no text because they are merged into 6
                            // and 8 below.
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NumberTestPointString") });
                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(a), " + LocRM.GetString("VoltString") });
                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(b), " + LocRM.GetString("VoltString") });
                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(c), " + LocRM.GetString("VoltString") });
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NumImpString") });
                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("DopuskString") });
                            // Merges columns 6–7 and 8–9 on the heading row, matching the per-row
                            // merges made in the loop.
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 7;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);

                            for ( i = 0; i < 6; i++ )
                            {
                                args = new object[2];
                                args[0] = start + 7;
                                args[1] = 2 + i;
                                cell = worksheet.GetType().InvokeMember("Cells",
                                BindingFlags.GetProperty, null,
                                worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, cell, null);
                                args = new object[1] { 2 };
                                bb = borders.GetType().InvokeMember("Item",
                                BindingFlags.GetProperty,
                                null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            }

                            // The same row counter as in case 0, so the first match lands on row
                            // s+8.
                            u = 1;
                            // The same selection as case 0: prof_list[i].mode must equal the
                            // block's number and results[i].state must be 1.
                            for ( i = 0; i < prof_list.Count; i++ )
                            {
                                // Данные

                                if ( prof_list[i].mode == NominalBlock[e].number && results[i].state == 1 )
                                {
                                    // Writes the point number in column B, then the three voltages
                                    // in columns 3 to 5 with the eight-character shortening
                                    // described for case 0.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { u });
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    text_value = results[i].zam.Ua.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    text_value = results[i].zam.Ub.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    text_value = results[i].zam.Uc.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Column 6: results[i].NumImp, written as it is and then
                                    // merged with column 7.
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[i].NumImp });
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args[1] = 7;
                                    cell1 = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args = new object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range",
                                    BindingFlags.GetProperty,
                                    null, worksheet, args);
                                    args = new object[] { true };
                                    range.GetType().InvokeMember("MergeCells",
                                    BindingFlags.SetProperty,
                                    null, range, args);

                                    // Column 8: results[i].max_error, written as it is and then
                                    // merged with column 9.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[i].max_error });

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args[1] = 9;
                                    cell1 = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args = new object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range",
                                    BindingFlags.GetProperty,
                                    null, worksheet, args);
                                    args = new object[] { true };
                                    range.GetType().InvokeMember("MergeCells",
                                    BindingFlags.SetProperty,
                                    null, range, args);

                                    // Per-row borders for case 1: entry 1 on columns 2 to 6 and on
                                    // column 8, and entry 2 on column 9. Column 7 is the right
                                    // half of a merge and is skipped. Column 9 gets entry 2 as the
                                    // table's last column.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 2 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                                    // Counts only written rows, as in case 0.
                                    u++;
                                }
                            }
                            // Closing border on row s+7+u, the first row under the last data row:
                            // entry 3 across B to I.
                            args = new object[2];
                            args[0] = start + 7 + u;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7 + u;
                            args[1] = 9;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 3 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            // Moves start past this table and the shift_tables gap, with the same
                            // formula as case 0.
                            start = start + 7 + u + shift_tables;
                            break;
                        }
                    // Case 2 repeats the case 0 layout over columns B to P, with three
                    // differences. The title adds the ChuvstvMode1 text, column 13 holds
                    // results[i].NumImp instead of results[i].error, and the column 15 heading is
                    // the MinString resource. The frame, merges, borders and row arithmetic are
                    // the same, so start advances by the same formula.
                    case 2:
                        {
                            // Таблица с проверкой чувствительности
                            last_column = 16;
                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // The title matches case 0, with a comma, spaces and the ChuvstvMode1
                            // resource appended.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactivePerPowerString") + "),   " + LocRM.GetString("ChuvstvMode1") });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            args = new object[2];
                            args[0] = start + 1;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 1;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // Row s+1: the constant line, merged B to P and bold.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[e].Const) + " " + LocRM.GetString("ConstReactivePowerObString") });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            args = new object[2];
                            args[0] = start + 3;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 3;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // Row s+3: the nominal-values heading. Row s+2 stays empty as in the
                            // other cases.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NominalValuesString") + ": " });
                            f = range.GetType().InvokeMember("Font",
                            BindingFlags.GetProperty,
                            null, range, null);
                            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                            args = new object[2];
                            args[0] = start + 4;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 4;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(NominalBlock[e].Unom) + " " + LocRM.GetString("VoltString") });

                            args = new object[2];
                            args[0] = start + 5;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 5;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(NominalBlock[e].ULinnom) + " " + LocRM.GetString("VoltString") });

                            args = new object[2];
                            args[0] = start + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 6;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            // Row s+6: the nominal current, as in case 0.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[e].Inom) + " " + LocRM.GetString("AmperString") });

                            // Frame of rows s to s+7 across B to P, identical to case 0: entries 1
                            // and 2 on the side columns, entry 3 on row s and entry 4 on rows s+6
                            // and s+7.
                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 2;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 1 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new object[2];
                            args[0] = start;
                            args[1] = 16;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 2 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new object[2];
                            args[0] = start;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 3 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new object[2];
                            args[0] = start + 6;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 6;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 4 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 4 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                            // Heading row s+7, with the same labels as case 0 from column 2
                            // through column 12.
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NumberTestPointString") });
                            args[1] = 3;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(a), " + LocRM.GetString("VoltString") });
                            args[1] = 4;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(b), " + LocRM.GetString("VoltString") });
                            args[1] = 5;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(c), " + LocRM.GetString("VoltString") });
                            args[1] = 6;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(a), " + LocRM.GetString("AmperString") });
                            args[1] = 7;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(b), " + LocRM.GetString("AmperString") });
                            args[1] = 8;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(c), " + LocRM.GetString("AmperString") });
                            args[1] = 9;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "Q / S (a)" });
                            args[1] = 10;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "Q / S (b)" });
                            args[1] = 11;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "Q / S (c)" });
                            args[1] = 12;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "Q, " + LocRM.GetString("VarString") });
                            args[1] = 13;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            // The column 13 heading is NumImpString here, in place of the error
                            // heading used by case 0. It is merged with column 14 below.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NumImpString") });
                            args[1] = 15;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            // The column 15 heading comes from MinString and is merged with column
                            // 16.
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MinString") });
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 13;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 14;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);
                            args = new object[2];
                            args[0] = start + 7;
                            args[1] = 15;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            args = new object[] { true };
                            range.GetType().InvokeMember("MergeCells",
                            BindingFlags.SetProperty,
                            null, range, args);

                            // Entry 2 on the heading cells in columns 2 to 14, as in case 0.
                            for ( i = 0; i < 13; i++ )
                            {
                                args = new object[2];
                                args[0] = start + 7;
                                args[1] = 2 + i;
                                cell = worksheet.GetType().InvokeMember("Cells",
                                BindingFlags.GetProperty, null,
                                worksheet, args);
                                borders = cell.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, cell, null);
                                args = new object[1] { 2 };
                                bb = borders.GetType().InvokeMember("Item",
                                BindingFlags.GetProperty,
                                null, borders, args);
                                args[0] = 3;
                                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            }

                            // Row counter and point number, starting at row s+8.
                            u = 1;
                            // The same selection of results as in the other cases.
                            for ( i = 0; i < prof_list.Count; i++ )
                            {
                                // Данные

                                if ( prof_list[i].mode == NominalBlock[e].number && results[i].state == 1 )
                                {
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { u });
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // The voltages and currents in columns 3 to 8 use the same
                                    // eight-character shortening as case 0.
                                    text_value = results[i].zam.Ua.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    text_value = results[i].zam.Ub.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    text_value = results[i].zam.Uc.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    text_value = results[i].zam.Ia.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    text_value = results[i].zam.Ib.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    text_value = results[i].zam.Ic.ToString("0.########");
                                    if ( text_value.Length < 8 )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, 8)) });
                                    }
                                    // Columns 9 to 11: per-phase ratio text with L or C, following
                                    // the same rules as case 0, including '1 L' when that phase's
                                    // Spoln value is zero.
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    if ( results[i].zam.SpolnA != 0.0f )
                                    {
                                        cosF = ( 1.0f * results[i].zam.QreaktPerA ) / results[i].zam.SpolnA;
                                        if ( results[i].zam.PaktA * results[i].zam.QreaktPerA >= 0.0f )
                                        {
                                            prefix = 'L';

                                        }
                                        else
                                        {
                                            prefix = 'C';
                                        }
                                    }
                                    else
                                    {
                                        cosF = 1.0f;
                                        prefix = 'L';
                                    }
                                    if (cosF < 0)
                                    {
                                        j = 6;
                                    }
                                    else
                                    {
                                        j = 5;
                                    }
                                    text_value = cosF.ToString("0.######");
                                    if ( text_value.Length < j )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value + " " + Convert.ToString(prefix) });

                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value.Substring(0, j) + " " + Convert.ToString(prefix) });
                                    }
                                    args[1] = 10;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    if ( results[i].zam.SpolnB != 0.0f )
                                    {
                                        cosF = ( 1.0f * results[i].zam.QreaktPerB ) / results[i].zam.SpolnB;
                                        if ( results[i].zam.PaktB * results[i].zam.QreaktPerB >= 0.0f )
                                        {
                                            prefix = 'L';

                                        }
                                        else
                                        {
                                            prefix = 'C';
                                        }
                                    }
                                    else
                                    {
                                        cosF = 1.0f;
                                        prefix = 'L';
                                    }
                                    if (cosF < 0)
                                    {
                                        j = 6;
                                    }
                                    else
                                    {
                                        j = 5;
                                    }
                                    text_value = cosF.ToString("0.######");
                                    if ( text_value.Length < j )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value + " " + Convert.ToString(prefix) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value.Substring(0, j) + " " + Convert.ToString(prefix) });
                                    }
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    if ( results[i].zam.SpolnC != 0.0f )
                                    {
                                        cosF = ( 1.0f * results[i].zam.QreaktPerC ) / results[i].zam.SpolnC;
                                        if ( results[i].zam.PaktC * results[i].zam.QreaktPerC >= 0.0f )
                                        {
                                            prefix = 'L';

                                        }
                                        else
                                        {
                                            prefix = 'C';
                                        }
                                    }
                                    else
                                    {
                                        cosF = 1.0f;
                                        prefix = 'L';
                                    }
                                    if (cosF < 0)
                                    {
                                        j = 6;
                                    }
                                    else
                                    {
                                        j = 5;
                                    }
                                    text_value = cosF.ToString("0.######");
                                    if ( text_value.Length < j )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value + " " + Convert.ToString(prefix) });
                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { text_value.Substring(0, j) + " " + Convert.ToString(prefix) });
                                    }
                                    // Column 12: QreaktPerS, cut to eight characters, or nine when
                                    // negative.
                                    args[1] = 12;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    if ( results[i].zam.QreaktPerS < 0 )
                                    {
                                        j = 9;
                                    }
                                    else
                                    {
                                        j = 8;
                                    }
                                    text_value = results[i].zam.QreaktPerS.ToString("0.#########");
                                    if ( text_value.Length < j )
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value) });

                                    }
                                    else
                                    {
                                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(text_value.Substring(0, j)) });
                                    }
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Column 13: results[i].NumImp, written as it is and merged
                                    // with column 14.
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[i].NumImp });
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args[1] = 14;
                                    cell1 = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args = new object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range",
                                    BindingFlags.GetProperty,
                                    null, worksheet, args);
                                    args = new object[] { true };
                                    range.GetType().InvokeMember("MergeCells",
                                    BindingFlags.SetProperty,
                                    null, range, args);
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 15;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    // Column 15: results[i].max_error, written as it is and merged
                                    // with column 16.
                                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[i].max_error });
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 15;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args[1] = 16;
                                    cell1 = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    args = new object[2] { cell, cell1 };
                                    range = worksheet.GetType().InvokeMember("Range",
                                    BindingFlags.GetProperty,
                                    null, worksheet, args);
                                    args = new object[] { true };
                                    range.GetType().InvokeMember("MergeCells",
                                    BindingFlags.SetProperty,
                                    null, range, args);
                                    // Per-row borders identical to case 0: entry 1 on columns 2 to
                                    // 13 and 15, and entry 2 on column 16.
                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 2;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 3;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 4;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 5;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 6;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 7;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 8;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 9;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 10;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 11;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 12;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 13;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 15;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 1 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    args = new object[2];
                                    args[0] = start + 7 + u;
                                    args[1] = 16;
                                    cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                                    borders = cell.GetType().InvokeMember("Borders",
                                    BindingFlags.GetProperty,
                                    null, cell, null);
                                    args = new object[1] { 2 };
                                    bb = borders.GetType().InvokeMember("Item",
                                    BindingFlags.GetProperty,
                                    null, borders, args);
                                    args[0] = 3;
                                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                                    // Counts written rows only.
                                    u++;
                                }
                            }
                            // Closing border on the row below the last listed result, across B to
                            // P.
                            args = new object[2];
                            args[0] = start + 7 + u;
                            args[1] = 2;
                            cell = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args[0] = start + 7 + u;
                            args[1] = 16;
                            cell1 = worksheet.GetType().InvokeMember("Cells",
                            BindingFlags.GetProperty, null,
                            worksheet, args);
                            args = new object[2] { cell, cell1 };
                            range = worksheet.GetType().InvokeMember("Range",
                            BindingFlags.GetProperty,
                            null, worksheet, args);
                            borders = range.GetType().InvokeMember("Borders",
                                BindingFlags.GetProperty,
                                null, range, null);
                            args = new object[1] { 3 };
                            bb = borders.GetType().InvokeMember("Item",
                            BindingFlags.GetProperty,
                            null, borders, args);
                            args[0] = 3;
                            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                            // The same advance as in the other cases.
                            start = start + 7 + u + shift_tables;
                            break;
                        }
                }
            }
            // The date line is written only when EtNumber is non-zero. It uses start as left by
            // the last table, so it sits shift_tables rows below that table's closing border. It
            // also uses last_column from the last table written, so it lines up with that table's
            // right side.
            if ( EtNumber != 0 )
            {
                // Дата поверки

                args = new object[] { start, last_column - 2 };
                // Row start, column last_column - 2: column 14 after a case 0 or 2 table, column 7
                // after a case 1 table.
                cell = worksheet.GetType().InvokeMember("Cells", 
                BindingFlags.GetProperty, 
                null, 
                worksheet, 
                args);

                // ToShortDateString uses the current culture's short date pattern, so the text
                // depends on the machine's regional settings.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });
                args = new object[] { start, last_column - 2 };
                cell = worksheet.GetType().InvokeMember("Cells",
                                    BindingFlags.GetProperty, null,
                                    worksheet, args);
                // Merges the three columns from last_column - 2 to last_column, for example 14 to
                // 16 (N to P) or 7 to 9 (G to I). The text was written to the left cell before the
                // merge, so it is kept.
                args = new object[] { start, last_column };
                cell1 = worksheet.GetType().InvokeMember("Cells",
                BindingFlags.GetProperty,
                null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range",
                BindingFlags.GetProperty, null,
                worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // Bold is applied to the merged range, so it covers the whole date line.
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });
            }
        }
    }
}
