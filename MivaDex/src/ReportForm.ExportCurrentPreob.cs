/*
 * Builds a formatted report page in an already-open worksheet by driving the worksheet's object
 * model through reflection: every cell, range, merge, font and border is reached with InvokeMember
 * calls on untyped objects. ExportCurrentPreob writes a header of device fields in rows 3 to 11,
 * then a block of readings from IvtmInfo in rows 14 to 18 when IvtmInfo.exists is true, then one
 * table per entry of NominalBlock filled with the matching entries of prof_list and results, and
 * finally a date line when EtNumber is non-zero. The worksheet and the scratch fields args, cell,
 * cell1, range, f, borders and bb belong to the class and are overwritten step by step, so
 * worksheet must be set before the call. A row cursor j carries the layout from each table to the
 * next.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using SourceGrid2;
using SourceGrid2.Cells.Real;

namespace MivaDex
{
    public partial class ReportForm : Form
    {
       /// <summary>
       /// Writes the whole page in one pass, top to bottom, with fixed row numbers for the header
       /// and a moving row cursor for the tables. It reads many class fields and assigns none of
       /// them except the scratch objects and last_column. Any exception from an InvokeMember call
       /// stops the export partway and leaves the cells written so far in place.
       /// </summary>
       private void ExportCurrentPreob()
        {
            // Row cursor for the tables; it starts just below the header and optional readings
            // block and moves down after each table.
            int j;
            // Extra rows the optional readings block takes; it stays 0 when IvtmInfo.exists is
            // false, so the tables then start higher up.
            int dop_strok_count=0;
           
            // One shared argument array serves the Cells lookups; each Cells call takes (row,
            // column), so the two slots are refilled before each lookup.
            args = new object[2];
 
            // Every header line follows one pattern: fetch the cells at both ends of the row, make
            // a Range from them, merge it and write the text into the left cell. Here the ends are
            // row 3, columns 2 and 8.
            args[0]= 3;
            args[1] = 2;
            // Cells is read as an indexed property, so passing args as the index arguments returns
            // the single cell at row args[0], column args[1].
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            // Range receives the two corner cells and returns the block between them; args is
            // replaced with a new array here, so the next Cells lookup must allocate a fresh one.
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1] { true };
            // The merge goes first so that the following text, written into the top-left cell, is
            // shown across the whole merged width.
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            // The value is written through cell, the left end of the merged range; the text is a
            // localized label followed by DeviceName.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("PreobString") + ": " + DeviceName });

            // Bold is set on the Font of the whole range rather than on the single cell, so it
            // covers the full merged row.
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[1] { true });

            args = new object[2];
 
            // Same pattern for row 4, holding the serial-number label and Number, also bold.
            args[0]= 4;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 4;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("SerialNumberString1") + ": " + Number });
             

            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[1] { true });

            args = new object[2];
 
            // Row 5 is skipped and stays blank; row 6 shows the input range as a bracketed pair,
            // e.g. PerMin 0 and PerMax 5 give "[0 ... 5]" followed by the localized amp label.
            args[0]= 6;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 6;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            // Convert.ToString formats PerMin and PerMax with the current culture, so decimal
            // separators in the sheet follow the user's locale.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("InputRangeMeasuringString")+ ": [" + Convert.ToString(PerMin) + " ... " + Convert.ToString(PerMax)+"] "+LocRM.GetString("AmperString") });

            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[1] { true });
 
            args = new object[2];
 
            // Row 7 takes the output description from StrPreobOutput as it stands, with no
            // formatting; it is the last bold header line.
            args[0]= 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput});

            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[1] { true });

            args = new object[2];
 
            // Row 8 is skipped; rows 9 to 11 follow the same merge pattern but leave the font
            // unchanged, so they show in normal weight.
            args[0]= 9;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 9;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            // Year is joined into the string without formatting; if it is null, string
            // concatenation treats it as empty and only the label and ": " remain.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("YearOfReleaseString1") + ": " + Year});

            args = new object[2];
 
            // Row 10 holds the Class value, turned into text with Convert.ToString.
            args[0]= 10;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 10;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });
 
            args = new object[2];
 
            // Row 11 is the last header line and the bottom row of the frame drawn below.
            args[0]= 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            // Unlike the other header lines, this text comes entirely from two localized strings
            // and does not depend on any device field.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph12String1") });
 
            // The readings block is written only when IvtmInfo.exists is true; its rows 14 to 18
            // must agree with the frame drawn in the second check further down and with
            // dop_strok_count.
            if (IvtmInfo.exists)
            {
                args = new object[2];

                // Row 14 holds the bold title of the readings block; row 15 stays blank.
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("MeteoParametersString") });

                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[1] { true });

                args = new object[2];

                // Rows 16 to 18 each merge columns 2 to 8 and show one reading in normal weight.
                args[0] = 16;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 16;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // The temperature is formatted with its own ToString and followed by a fixed " C"
                // suffix rather than a localized unit.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

                args = new object[2];

                args[0] = 17;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 17;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // The unit label after this reading comes from the localized resources, unlike the
                // fixed suffixes on the rows above and below.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });

                args = new object[2];

                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // The last reading is followed by a fixed " %" suffix.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });

                // Moves the first table down by 7 rows: j starts at 14 + 7 = 21 instead of 14,
                // which leaves rows 19 and 20 blank below the readings block ending at row 18.
                dop_strok_count = 7;
            }
 
            // Border pass over the header: the range is column 2 from row 3 to row 11, and border
            // item 1 of that range gets weight 3. The next four blocks apply items 2, 3, 4 and 4
            // to the other edges of the same rows 3 to 11, columns 2 to 8.
            args = new object[2];
            args[0]= 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 2;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            // Borders returns the collection for the range, and Item picks one member of it by the
            // number in args.
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1] { 1 };
            // The one-slot array is reused: slot 0 first holds the Item index and is then
            // overwritten with 3, the Weight value, after the Item call has already read it.
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Column 8 from row 3 to row 11 gets border item 2 at weight 3.
            args = new object[2];
            args[0]= 3;
            args[1] = 8;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1] { 2 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Row 3 across columns 2 to 8 gets border item 3, the edge along the first header
            // line.
            args = new object[2];
            args[0]= 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1] { 3 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Row 7 gets border item 4, which draws a line under the bold header lines and
            // separates them from rows 9 to 11.
            args = new object[2];
            args[0]= 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1] { 4 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
           
            // Row 11 gets border item 4 as well, the edge along the last header line.
            args = new object[2];
            args[0]= 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[1] { 4 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Repeats the four-edge frame for the readings block using rows 14 and 18 in place of
            // 3 and 11; it runs under the same condition as the block that writes those rows.
            if (IvtmInfo.exists)
            {
                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 1 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 14;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 2 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 3 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
            }

            // Tables start at row 14, or at row 21 when the readings block is present.
            j = 14 + dop_strok_count;
            // Tables span columns 2 to 9, one column wider than the header; last_column also
            // places the date line after the loop.
            last_column = 9;

            // Writes one table per entry of NominalBlock; each table has a title row j, a blank
            // row j+1, a value row j+2, a column-heading row j+3 and then one row per matching
            // test point.
            for (int k = 0; k < NominalBlock.Count; k++)
            {
                // Title row j is merged across columns 2 to 9 and made bold.
                args = new object[2];
                args[0] = j;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("NominalValueString")+": "});

                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[1] { true });

                // Row j+2 shows the block's Inom value with the localized amp label, merged across
                // the same columns.
                args = new object[2];
                args[0] = j+2;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j+2;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[k].Inom) + " "+LocRM.GetString("AmperString") });

                // Frames rows j to j+3: column 2 gets border item 1 and column 9 gets item 2, the
                // same item numbers used for the header's first and last columns.
                args = new object[2];
                args[0] = j;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j+3;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 1 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = j;
                args[1] = 9;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j+3;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 2 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                // Row j gets item 3 like the first header row, and rows j+2 and j+3 get item 4
                // like the lower header rows.
                args = new object[2];
                args[0] = j;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 3 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = j+2;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j+2;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = j+3;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j+3;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                // Column headings go into row j+3: column 2 the point-number label, then columns
                // 3, 4, 5, 6 and 8; column 7 stays empty because it is merged into column 6.
                args = new object[2];
                args[0] = j + 3;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("NumberTestPointString") });

                // Only the column slot changes; args[0] still holds j + 3 from above, so each
                // lookup stays on the heading row.
                args[1] = 3;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // The column-3 heading depends on PreobOutput: values below 4 give a "U" heading
                // with the volt label, and 4 or more give an "I" heading with the milliamp label.
                if (PreobOutput < 4)
                {
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { "U " + LocRM.GetString("ConstParString") + "., "+LocRM.GetString("VoltString") });
                }
                else
                {
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { "I " + LocRM.GetString("ConstParString") + "., "+LocRM.GetString("MilliAmperString") });
                }
 
                // Columns 4 and 5 both carry an "I" heading with the amp label and differ only in
                // the localized middle word.
                args[1] = 4;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { "I "+LocRM.GetString("EtalonSokrString")+"., "+LocRM.GetString("AmperString") });

                args[1] = 5;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { "I " + LocRM.GetString("PreobSokrString") + "., "+LocRM.GetString("AmperString") });

                // The error heading depends on ErrorType: 2 gives the amp unit; any other value
                // gives a percent sign.
                args[1] = 6;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                if (ErrorType == 2) /* абсолютная погрешность */
                {
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("ErrorString") + ", "+LocRM.GetString("AmperString") });
                }
                else
                {
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("ErrorString") + ", %" });
                }

                // Column 8 holds the heading whose values come from max_error in the point rows.
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("ErrorLimitString1") });

                // Columns 6 and 7 and then 8 and 9 are merged in the heading row, the same pairs
                // that each point row merges, so the columns line up.
                args = new object[2];
                args[0] = j + 3;
                args[1] = 6;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j + 3;
                args[1] = 7;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);


                args = new object[2];
                args[0] = j + 3;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j + 3;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Sets border item 2 on each cell from column 2 to column 7 of the heading row (m
                // = 0 to 5), drawing the dividers between the heading cells.
                for (int m = 0; m < 6; m++)
                {
                    args = new object[2];
                    args[0] = j + 3;
                    args[1] = 2 + m;
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                    args = new object[1] { 2 };
                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args[0] = 3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                }

               // Point numbers start at 1 for every table; the first point row is j + 3 + 1, just
               // below the headings.
               int number_point = 1;

                // Scans every entry of prof_list for each table, so an entry can only appear in
                // the table whose number matches its mode.
                for (int d = 0; d < prof_list.Count; d++)
                {
                   
                    // A point is written only when its mode equals the block's number and the
                    // result at the same index has state 1; results is read with the same index d,
                    // so it must hold at least as many entries as prof_list.
                    if ((prof_list[d].mode == NominalBlock[k].number) && (results[d].state == 1))
                    {
                        // Point rows follow one another with no gaps even when entries in between
                        // are skipped, because the row is taken from the running counter and not
                        // from d.
                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Column 2 gets the running point number as a number, not text.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { number_point });
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Columns 3 to 6 get PostValue, EtValue, RealValue and error as raw
                        // objects, so the sheet keeps them as values rather than formatted
                        // strings.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { results[d].PostValue});
                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { results[d].EtValue});
                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { results[d].RealValue});
                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { results[d].error});

                        // Columns 6 and 7 of the point row are merged so the error value spans the
                        // same width as its heading.
                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 6;
                        cell =  worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[2] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // max_error goes into column 8, which is then merged with column 9 to
                        // match the heading row.
                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { results[d].max_error });

                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[1] = 9;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[2] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                        // Every written column of the point row gets border item 1 (columns 2, 3,
                        // 4, 5, 6 and 8); columns 7 and 9 are skipped there because they lie
                        // inside merged pairs.
                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[1] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[1] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[1] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[1] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[1] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[1] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // Column 9 gets border item 2, the same item the frame uses on the table's
                        // last column.
                        args = new object[2];
                        args[0] = j + 3 + number_point;
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[1] { 2 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // Advances to the next row; once the scan ends, number_point equals the
                        // number of written points plus one.
                        number_point++;
                    }
                }

                // Because number_point is one past the last point, this row is the first empty row
                // below the table; item 3 on it draws the closing line. With 2 points the rows are
                // j+4 and j+5, and the line goes on row j+6; with no points it goes on row j+4,
                // just below the headings.
                args = new object[2];
                args[0] = j + 3 + number_point;
                args[1] = 2; 
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = j + 3 + number_point;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,  worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[1] { 3 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
 
                // Moves the cursor past the closing row plus shift_tables extra rows. For example,
                // j = 14 with 2 points and shift_tables = 2 gives 14 + 3 + 3 + 2 = 22 for the next
                // table.
                j = j + 3 + number_point + shift_tables;
            }

            // The date line is written only when EtNumber is non-zero; it goes on row j as it
            // stands after the last table, or on row 14 or 21 when NominalBlock is empty.
            if (EtNumber != 0)
            {
                args = new object[2];
                // The date starts at column last_column - 2 = 7 and is merged up to column 9, so
                // it lines up with the right edge of the tables.
                args[0] = j; 
                args[1] = last_column-2;

                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // ToShortDateString formats CalibrationDate in the current culture's short date
                // pattern.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[1] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });
                // The same start cell is fetched again here because cell must be the first corner
                // of the Range built below.
                args[1] = last_column-2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1] { true };
                // The merge follows the write; the value stays visible because it sits in the
                // top-left cell of the merged range.
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[1] { true });
            }
        }
    }
}
