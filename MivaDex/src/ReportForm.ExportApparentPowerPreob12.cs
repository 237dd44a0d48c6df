/*
 * Writes a test report into an already-open worksheet, comparing a device's apparent-power
 * readings (S) with reference voltage, current and power values, using only late-bound
 * Type.InvokeMember calls for Cells, Range, MergeCells, Font, Value and Borders. The single method
 * writes a fixed header in rows 3–11 and an optional block of ambient readings in rows 14–18 when
 * IvtmInfo.exists is set. It then writes one table per NominalBlock entry, listing every finished
 * test point whose profile mode matches that block, and adds a date line when EtNumber is nonzero.
 * Intermediate objects live in class fields (args, cell, cell1, range, f, borders, item1) that
 * each step overwrites, so worksheet must be set before the call.
 */
using System;
using System.Windows.Forms;


using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;

using System.Reflection;
using Microsoft.Win32;

namespace MivaDex
{
    public partial class ReportForm : Form
    {
        /// <summary>
        /// Writes the whole report from top to bottom. The current row lives only in the local u,
        /// which starts below the header (and the ambient block, if any) and advances after each
        /// nominal-value table, so the rows of later tables depend on how many finished points
        /// earlier tables had. Text goes into the first cell of each merged range, and bold or
        /// borders are applied to the range or cell objects afterwards.
        /// </summary>
        private void ExportApparentPowerPreob12()
        {
            // Shared loop counter: it first walks the eight heading-row cells, then walks
            // prof_list by index, and that same index also reads results.
            int i;
            // Holds a reference value rendered as text so it can be cut to eight characters before
            // it is parsed back into a number.
            string strdat;
            // Top row of the table being written; every row of that table is computed as an offset
            // from it.
            int u;
            // Extra rows pushed below the header when the ambient block is written: 0 without it,
            // 7 with it.
            int shift_u = 0;
            // 1-based number of the next finished point in the current table. It is also the row
            // offset below the column-heading row, so after the scan it points at the first row
            // past the data.
            int cur_prof_index;

            // Cells takes a (row, column) pair. The array is rebuilt before each Cells lookup
            // because an earlier step may have left args as a one-element array, and writing
            // args[1] into that would throw.
            args = new Object[2];

            // Преобразователь
            args[0] = 3;
            args[1] = 2;
            // Start cell of the first header row: row 3, column 2.
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            // End cell of the same row, column 8, so the field spans columns 2–8.
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            // Range expects the two cell objects themselves, so args is replaced by a new array
            // holding them; the row and column numbers are no longer needed.
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1] { true };
            // Merging makes the row read as one wide field. The text is written into the first
            // cell below because a merged area shows the value of its top-left cell.
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Text is the PreobString label, a colon and DeviceName.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("PreobString") + ": " + DeviceName });
            // Bold is set on the merged range's font, not on the single cell, so the whole field
            // uses it.
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

            // Номер электронного индикатора
            args = new Object[2];
            // Serial-number row: row 4, columns 2–8, merged and bold like row 3; row 5 is left
            // empty.
            args[0] = 4;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 4;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

            // Диапазон входных измерений
            args = new Object[2];
            // Input-range row: row 6, columns 2–8, bold.
            args[0] = 6;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 6;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Written as label: [PerMin ... PerMax] followed by the volt-ampere unit text, so
            // PerMin 0 and PerMax 500 read as [0 ... 500]. Convert.ToString uses the current
            // culture, so a fractional limit such as 0.5 appears as 0,5 on a comma-decimal system.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("InputRangeMeasuringString") +": [" + Convert.ToString(PerMin)
                + " ... " + Convert.ToString(PerMax) + "] " + LocRM.GetString("VoltAmperString") });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

            // Диапазон выходных измерений
            args = new Object[2];
            // Output-range row: row 7, columns 2–8, bold. The text after the colon is taken
            // ready-made from StrPreobOutput.
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

            // Год выпуска СИ
            args = new Object[2];
            // Year row: row 9 (row 8 stays empty), columns 2–8. Unlike rows 3–7, it stays in the
            // default, non-bold font.
            args[0] = 9;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 9;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });

            // Класс точности СИ
            args = new Object[2];
            // Class row: row 10, columns 2–8, plain font. Class goes through Convert.ToString, so
            // its text follows the current culture.
            args[0] = 10;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 10;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });

            // Схема подключения
            args = new Object[2];
            // Connection-scheme row: row 11, columns 2–8, the last header row. The border strips
            // below span rows 3 through 11 to match.
            args[0] = 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // The scheme text is fixed to the Ph12String1 resource rather than taken from any
            // field.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph12String1") });

            // The ambient block is written only when IvtmInfo.exists is set. Otherwise shift_u
            // stays 0 and the first table starts at row 14, in the space this block would use.
            if (IvtmInfo.exists)
            {
                // Метеопараметры:
                args = new Object[2];
                // Block title in row 14, columns 2–8, merged and bold; row 15 is left empty.
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("MeteoParametersString") });
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

                // Температура
                args = new Object[2];
                // Temperature row 16, columns 2–8, plain font.
                args[0] = 16;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 16;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // The value comes from IvtmInfo.temperature.ToString() and is followed by the
                // literal " C".
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

                // Давление
                args = new Object[2];
                args[0] = 17;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 17;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Pressure row 17: the value comes from IvtmInfo.davlenie and the unit text from
                // the DavlenieOboznString resource.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("DavlenieString") +": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString")  });

                // Влажность
                args = new Object[2];
                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Humidity row 18, with a literal percent sign after the value.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VlazhnostString") +": " + IvtmInfo.vlazhnost.ToString() + " %"  });

                // Pushes the first table down by 7 rows, so it starts at 14 + 7 = 21, leaving rows
                // 19 and 20 empty between the ambient block and the table.
                shift_u = 7;
            }

            // При печати добавляем бордюр:
            args = new Object[2];
            // Border strips for the header are set after all header text is written. Column 2
            // across rows 3–11 gets border item 1.
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 2;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            // Borders returns the border collection of the range. Item picks one entry by index,
            // and Weight is then set on that entry.
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1] { 1 };
            // args is reused here: first as the one-element Item index, then its only slot is
            // overwritten with 3 for the Weight setter, so one element serves both calls.
            item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

            // Column 8, rows 3–11, gets border item 2 at the same weight.
            args = new Object[2];
            args[0] = 3;
            args[1] = 8;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1] { 2 };
            item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

            // Row 3, columns 2–8, gets border item 3.
            args = new Object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1] { 3 };
            item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

            // Row 7, columns 2–8, gets border item 4, the same item later applied to row 11, so
            // the header rows are split after row 7 as well as closed at row 11.
            args = new Object[2];
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1] { 4 };
            item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);


            // Row 11, columns 2–8, gets border item 4, the last header row.
            args = new Object[2];
            args[0] = 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[1] { 4 };
            item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

            // The same four-strip pattern is applied to the ambient block, rows 14–18. It runs
            // only when that block exists, so no borders are drawn around rows that hold no text.
            if (IvtmInfo.exists)
            {
                // Column 2, rows 14–18: border item 1.
                args = new Object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 1 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                // Column 8, rows 14–18: border item 2.
                args = new Object[2];
                args[0] = 14;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 2 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                // Row 14, columns 2–8: border item 3.
                args = new Object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 3 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                // Row 18, columns 2–8: border item 4.
                args = new Object[2];
                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 4 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);
            }

            // Вывод критериев и результатов испытаний:

            u = 14 + shift_u;
            // u, set just above to 14 + shift_u, is the first table's title row. last_column is a
            // class field set here to the table's rightmost column 11; it places the date line
            // below and keeps this value after the method returns.
            last_column = 11;

            // One table per NominalBlock entry, in list order. An empty NominalBlock writes no
            // tables, and u stays at the first table row, where the date line then goes.
            for (int block_num = 0; block_num < NominalBlock.Count; block_num++)
            {
                args = new Object[2];
                // Title row u spans columns 2–11, three columns wider than the header rows, to
                // match the eleven-column table below.
                args[0] = u;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // The title text is the NominalValuesString label followed by a colon and a space;
                // bold is applied to the merged range.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

                args = new Object[2];
                // Voltage line at u + 2 (row u + 1 stays blank), merged across columns 2–11.
                args[0] = u + 2;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 2;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Unom goes through Convert.ToString with the current culture, followed by the
                // volt unit text.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VoltageString") +": " + Convert.ToString(NominalBlock[block_num].Unom) + " " + LocRM.GetString("VoltString") });

                args = new Object[2];
                // Current line at u + 3, merged across columns 2–11.
                args[0] = u + 3;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 3;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Inom is formatted the same way as Unom and followed by the ampere unit text.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("CurrentString") +": " + Convert.ToString(NominalBlock[block_num].Inom) + " " + LocRM.GetString("AmperString") });

                // Border strips around this table's heading rows u..u+4: column 2 gets border item
                // 1.
                args = new Object[2];
                args[0] = u;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 4;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 1 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                // Column 11, rows u..u+4: border item 2.
                args = new Object[2];
                args[0] = u;
                args[1] = 11;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 4;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 2 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);


                // Row u, columns 2–11: border item 3.
                args = new Object[2];
                args[0] = u;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 3 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                // Row u + 3, the current line, gets border item 4 across columns 2–11, between the
                // nominal values and the column headings.
                args = new Object[2];
                args[0] = u + 3;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 3;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 4 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                // Row u + 4, the column-heading row, also gets border item 4.
                args = new Object[2];
                args[0] = u + 4;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 4;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 4 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                // Номер точки поверки
                args = new Object[2];
                // Column headings go into row u + 4. From here to column 10, args stays two
                // elements long and only args[1] changes. Column 2 heads the point number.
                args[0] = u + 4;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumberTestPointString") });

                args[1] = 3;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                if (PreobOutput < 4)
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString") });
                else
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString") });

                // Columns 4–7 head the reference voltage, reference current, reference apparent
                // power and the device's apparent power, in the same order as the values written
                // for each point below.
                args[1] = 4;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltString") });

                args[1] = 5;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("AmperString") });

                args[1] = 6;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "S " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltAmperString") });

                args[1] = 7;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "S " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VoltAmperString") });

                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // Error heading unit: ErrorType 2 gives the volt-ampere unit, and any other value
                // gives a percent sign.
                if (ErrorType == 2) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltAmperString") });
                else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString") + ", %" });

                // Column 10 heads the error limit. Column 9 gets no text because it is merged into
                // column 8 next.
                args[1] = 10;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorLimitString1") });

                // Merges columns 8–9 of the heading row so the error heading spans two columns;
                // each data row repeats the same merge.
                args = new Object[2];
                args[0] = u + 4;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 4;
                args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Merges columns 10–11 of the heading row for the limit heading.
                args = new Object[2];
                args[0] = u + 4;
                args[1] = 10;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 4;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Eight passes, i = 0..7, cover columns 2..9 of the heading row and give each cell
                // border item 2. Columns 10 and 11 are not visited; column 11 already got item 2
                // from the column-11 strip above.
                for (i = 0; i < 8; i++)
                {
                    // Rebuilt on each pass because args became a one-element array inside the
                    // previous pass.
                    args = new Object[2];
                    args[0] = u + 4;
                    args[1] = 2 + i;
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                    args = new Object[1] { 2 };
                    item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args[0] = 3;
                    item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);
                }

                // Вывод точек профилей
                cur_prof_index = 1;

                // cur_prof_index is reset to 1 just above for each table. Every profile is scanned
                // by index, and results must hold at least prof_list.Count entries because
                // results[i] is read alongside prof_list[i].
                for (i = 0; i < prof_list.Count; i++)
                {
                    // A point is listed only if its profile mode equals this block's number and
                    // its result reached State.FINISHED. Skipped points use no number, so
                    // numbering stays contiguous. Example: with modes [1, 2, 1] all finished,
                    // block number 1 lists profiles 0 and 2 as points 1 and 2.
                    if (prof_list[i].mode == NominalBlock[block_num].number && results[i].state == State.FINISHED)
                    {
                        args = new Object[2];
                        // The data row is u + 4 + cur_prof_index, so the first point lands
                        // directly under the heading row, at u + 5.
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Column 2 gets the point number as an integer rather than text.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { cur_prof_index });

                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Column 3, under the U/I heading, gets PostValue unchanged.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[i].PostValue });

                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Uet is formatted with up to eight decimals and no trailing zeros, then
                        // cut to at most eight characters before parsing back. Example:
                        // 220.123456789 gives "220.12345679" (12 characters), which is cut to
                        // "220.1234" and stored as 220.1234; 57.7 gives "57.7" and is stored
                        // unchanged. Formatting and parsing both use the current culture, so the
                        // decimal separator survives the round trip.
                        strdat = results[i].Uet.ToString("0.########");
                        // A string of exactly eight characters takes the Substring branch, which
                        // returns it whole, so both branches agree for it. A minus sign counts
                        // toward the eight characters.
                        if (strdat.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { System.Convert.ToDouble(strdat) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { System.Convert.ToDouble(strdat.Substring(0, 8)) });

                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Iet is shortened the same way: 5.0000001 formats as "5.0000001" (9
                        // characters), is cut to "5.000000" and is stored as 5.
                        strdat = results[i].Iet.ToString("0.########");
                        if (strdat.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { System.Convert.ToDouble(strdat) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { System.Convert.ToDouble(strdat.Substring(0, 8)) });

                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Columns 6 and 7 take EtValue and RealValue without shortening.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[i].EtValue });

                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[i].RealValue });

                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Column 8 gets the error value unchanged.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[i].error });

                        // Columns 8–9 of the data row are merged so the error spans both, matching
                        // the heading row.
                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[1] = 9;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[2] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[1] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Column 10 gets max_error; columns 10–11 are merged just below, as in the
                        // heading row.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[i].max_error });

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[1] = 11;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[2] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[1] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // Columns 2–8 and 10 of each data row get border item 1 at weight 3.
                        // Column 9 is skipped because it lies inside the 8–9 merge.
                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 1 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 1 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 1 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 1 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 1 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 1 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 1 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 1 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        // Column 11 gets border item 2 instead, continuing the column-11 strip of
                        // the heading rows down through the data rows.
                        args = new Object[2];
                        args[0] = u + 4 + cur_prof_index;
                        args[1] = 11;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1] { 2 };
                        item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                        // Advanced only for written points, so its final value is one more than
                        // the number of points in this table.
                        cur_prof_index++;
                    }
                }

                // Row u + 4 + cur_prof_index is the first row after the last point (u + 5 when
                // none matched). It gets border item 3 across columns 2–11, closing the table.
                args = new Object[2];
                args[0] = u + 4 + cur_prof_index;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = u + 4 + cur_prof_index;
                args[1] = 11;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[1] { 3 };
                item1 = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                item1.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item1, args);

                // The next table starts after this table's rows plus shift_tables extra rows.
                // Example: u = 14 with three finished points writes data in rows 19–21,
                // cur_prof_index ends at 4, and the next u is 14 + 4 + 4 + shift_tables = 22 +
                // shift_tables.
                u = u + 4 + cur_prof_index + shift_tables;
            }

            // The date line is written only when EtNumber is nonzero. It lands at the row u left
            // by the last table, or at the first table row when NominalBlock is empty.
            if (EtNumber != 0)
            {
                // Дата выполнения работ
                args = new Object[2];
                args[0] = u;
                // last_column - 2 = 9, so the date text starts at column 9 and is merged through
                // column 11.
                args[1] = last_column - 2;

                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // ToShortDateString uses the current culture's short date pattern.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell,
                    new Object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });

                // args[1] is set to column 9 again for the range start, then to last_column for
                // the range end.
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // Bold is applied to the merged date range, not just to its first cell.
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });
            }
        }
    }
}
