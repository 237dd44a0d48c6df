/*
 * Fills an already open worksheet with the report for the frequency conversion mode. It writes a
 * fixed header of device properties in rows 3 to 11, an optional block of weather readings in rows
 * 14 to 18, one table per nominal block with its selected test points, and an optional calibration
 * date line. Every cell is reached through late-bound InvokeMember calls on the worksheet object.
 * The class-level fields args, cell, cell1, range, f, borders and bb act as scratch holders, so
 * each step overwrites what the step before left there. The worksheet field must already reference
 * a sheet when this runs, and the row cursor h carries the layout down the page, each table
 * starting where the previous one ended plus shift_tables.
 */
using System.Drawing;
using System;
using System.Text;
using DataCnv;


namespace MivaDex
{
    /// <summary>
    /// Класс, отвечающий за вывод отчета.
    /// </summary>
    public partial class ReportForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Вывод в отчет свойств блока в режиме "Частота" - "Преобразование".
        /// </summary>
        private void ExportFreqPreob()
        {
            // i walks NominalBlock, and j serves two separate inner loops in turn: the header
            // border loop and the prof_list scan. Nothing may rely on the value of j once either
            // loop has ended.
            int i;
            int j;
            // Holds the text form of a reference voltage while it is cut to at most eight
            // characters, before it is written back to the sheet as a number.
            string k;

            // Смещение строк, занимаемых информацией о параметрах IVTM.
            int d = 0;

            // Отчет - Наименование прибора
            args = new object[2];
            // Cells is indexed by (row, column), both 1-based, so this pair addresses row 3,
            // column 2. The second Cells call gives column 8 on the same row, and columns 2 to 8
            // bound every header line.
            args[0] = 3;
            args[1] = 2;
            // InvokeMember with GetProperty reads the worksheet's Cells property, using args as
            // its index arguments, and returns the COM cell object that is kept in the shared cell
            // field.
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            // A fresh two-slot array is needed because Range is indexed by two cell objects, not
            // by two numbers; the previous args still held the integer row and column.
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            // Range(cell, cell1) returns the rectangle whose corners are the two cells, here row 3
            // from column 2 to column 8.
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            // The property setters take one value, so the argument array is rebuilt with exactly
            // one slot; reusing the two-slot array would pass an extra argument to the setter.
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // The text goes into the top-left cell of the merged area, which is the cell Excel
            // displays for a merged range. It joins the localized label, a colon and DeviceName.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("PreobString") + ": " + this.DeviceName });
            // Bold is set on the Font of the whole merged range, so the line is bold no matter
            // which of its cells holds the text.
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

            // Отчет - Serial number
            args = new object[2];
            // Repeats the merge, write and bold sequence of row 3 one row lower, for the serial
            // number. Only the row index and the text change, and the same pattern serves each
            // header line.
            args[0] = 4;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 4;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SerialNumberString1") + ": " + this.Number });
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

            // Отчет - Диапазон измерений
            args = new object[2];
            // Row 5 is left empty as a gap, and the input range line goes into row 6.
            args[0] = 6;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 6;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Builds the range text from PerMin and PerMax with Convert.ToString. For example,
            // PerMin 45 and PerMax 55 give the label followed by ": [45 ... 55] " and the hertz
            // unit string.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("InputRangeMeasuringString") + ": [" + Convert.ToString(this.PerMin) + " ... " + Convert.ToString(this.PerMax) + "] " + LocRM.GetString("HertsString") });
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

            // Диапазон преобразования
            args = new object[2];
            // Row 7 holds the output range, taken from StrPreobOutput and appended as it is, with
            // no conversion call.
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("OutputRangeMeasuringString") + ": " + this.StrPreobOutput });
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

            // Отчет - Год выпуска
            args = new object[2];
            // Row 8 stays empty. The year, class and connection scheme lines in rows 9 to 11 are
            // merged the same way, but their font is not made bold.
            args[0] = 9;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 9;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // The year is appended to the label as it is, without an explicit conversion.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("YearOfReleaseString1") + ": " + this.Year });

            // Отчет - Класс точности
            args = new object[2];
            args[0] = 10;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 10;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Class is turned into text with Convert.ToString before it is joined to the label.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(this.Class) });

            // Отчет - схема подключения при преобразовании разности фаз
            args = new object[2];
            // Row 11 is the last header line; the outline drawn further down uses it as the lower
            // bound of the header frame.
            args[0] = 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // The scheme line always shows the text under key Ph12String1; nothing in this method
            // picks another scheme.
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph12String1") });

            // Метеопараметры
            if (IvtmInfo.exists)
            {
                // The weather readings are written only when IvtmInfo.exists is true. In that case
                // rows 14, 16, 17 and 18 are filled and row 15 stays empty; when it is false, the
                // rows stay blank and d stays 0.
                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Row 14 carries the bold title of the weather block.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("MeteoParametersString") });
                f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

                // Row 15 is skipped, so the readings start at row 16.
                args = new object[2];
                args[0] = 16;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 16;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Temperature is appended through ToString, followed by a literal " C". For
                // example, 21.5 gives the label followed by ": 21.5 C".
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

                args = new object[2];
                args[0] = 17;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 17;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Pressure takes its unit from the localized DavlenieOboznString rather than from
                // a literal.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });

                args = new object[2];
                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Humidity is written with a literal percent sign.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });

                // d shifts the start of the nominal tables down by seven rows, from 14 to 21. The
                // tables then begin below the weather block, which ends at row 18, leaving rows 19
                // and 20 blank.
                d = 7;
            }

            // Обвод
            args = new object[2];
            // Outline of the header block, built from the same Range, Borders.Item and Weight
            // steps applied five times. Here border item 1 is set on column 2 across rows 3 to 11.
            // Next come item 2 on column 8 for rows 3 to 11, item 3 on row 3, and item 4 on rows 7
            // and 11, all across columns 2 to 8.
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 2;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            // Borders is read from the range, and Item(index) then picks one border object from
            // that collection; Weight is set on that object alone.
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 1;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            // args[0] is reused for the weight value, because the one-slot array passed to Item is
            // no longer needed once bb is obtained.
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Item 2 is applied to column 8, rows 3 to 11, which is the last column of the merged
            // header lines.
            args = new object[2];
            args[0] = 3;
            args[1] = 8;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 2;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Item 3 is applied to row 3 across columns 2 to 8.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 3;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Item 4 is applied to row 7 across columns 2 to 8, and the same call is repeated
            // below for row 11.
            args = new object[2];
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 4;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Item 4 again, this time on row 11, the last header line.
            args = new object[2];
            args[0] = 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new object[1];
            args[0] = 4;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Обвод метеопараметров
            if (IvtmInfo.exists)
            {
                // The weather outline mirrors the header outline: item 1 on column 2 and item 2 on
                // column 8 across rows 14 to 18, item 3 on row 14 and item 4 on row 18. It sits
                // under the same IvtmInfo.exists check, so no frame is drawn around empty rows.
                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 1;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 14;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 2;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 3;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                args = new object[2];
                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 4;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
            }


            // Прорисовка блоков с номинальными значениями
            int h = 14 + d;
            // h is the row cursor for the nominal tables: 14 without weather data, 21 with it.
            // last_column is a class-level field set to 10 here; the date block at the end reads
            // it to place its text in columns 8 to 10.
            last_column = 10;

            // Draws one table per entry of NominalBlock. If the list is empty, no table is drawn
            // and h stays at its start row for the date line.
            for (i = 0; i < NominalBlock.Count; i++)
            {
                int l = 1;

                // Row h holds the bold table title, merged across columns 2 to 10, so the tables
                // are wider than the header block, which stops at column 8.
                args = new object[2];
                args[0] = h;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

                // Row h+1 is left empty. Row h+2 carries the nominal voltage and row h+3 the
                // nominal frequency of block i, each merged across columns 2 to 10.
                args = new object[2];
                args[0] = h + 2;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 2;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Unom is converted with System.Convert.ToString and followed by the localized
                // volt unit.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VoltageString") + ": " + System.Convert.ToString(NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") });

                args = new object[2];
                args[0] = h + 3;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 3;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Fnom is converted the same way and followed by the hertz unit.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("FreqString") + ": " + System.Convert.ToString(NominalBlock[i].Fnom) + " " + LocRM.GetString("HertsString") });

                // Обвод
                args = new object[2];
                // Table frame: item 1 on column 2 and item 2 on column 10 for rows h to h+4, then
                // item 3 on row h and item 4 on rows h+3 and h+4, all across columns 2 to 10. The
                // closing line after the data rows is drawn later, once the number of rows is
                // known.
                args[0] = h;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 4;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 1;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // Item 2 is applied to column 10, rows h to h+4, the right end of the table.
                args = new object[2];
                args[0] = h;
                args[1] = 10;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 4;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 2;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // Item 3 is applied to row h, the title row, across columns 2 to 10.
                args = new object[2];
                args[0] = h;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 3;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // Item 4 is applied to row h+3, the nominal frequency line.
                args = new object[2];
                args[0] = h + 3;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 3;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 4;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // Item 4 is applied to row h+4, the column header row, across columns 2 to 10.
                args = new object[2];
                args[0] = h + 4;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 4;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 4;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // The column headings go into row h+4. args keeps h+4 in slot 0, and only slot 1,
                // the column, changes for each heading, so the row must not be altered between
                // these writes.
                args = new object[2];
                args[0] = h + 4;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumberTestPointString") });

                args[1] = 3;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                if (this.PreobOutput < 4)
                    cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString") });
                else
                    cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString") });
                // Columns 4, 5 and 6 have fixed headings, each built from a letter, a localized
                // abbreviation and a unit: volts for column 4, hertz for columns 5 and 6.
                args[1] = 4;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "U " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltString") });
                args[1] = 5;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "F " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("HertsString") });
                args[1] = 6;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "F " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("HertsString") });

                // Column 7 holds the error heading, whose unit is chosen by ErrorType.
                args[1] = 7;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

                // ErrorType 2 labels the error column in hertz; any other value labels it in
                // percent. Only the heading changes, and the error values below are written as
                // they are.
                if (this.ErrorType == 2)
                    cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString") + ", " + LocRM.GetString("HertsString") });
                else
                    cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString") + ", %" });

                // Columns 8 and 10 get no heading of their own. Columns 7 and 8, then 9 and 10,
                // are merged right after, so the headings in columns 7 and 9 span each pair.
                args[1] = 9;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorLimitString1") });

                // Merges columns 7 and 8 of the header row, then columns 9 and 10. The data rows
                // merge the same pairs so that the columns line up.
                args = new object[2];
                args[0] = h + 4;
                args[1] = 7;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 4;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                args = new object[2];
                args[0] = h + 4;
                args[1] = 9;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 4;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                // Обвод
                for (j = 0; j < 7; j++)
                {
                    // Applies border item 2 to each header cell from column 2 to column 8 (j from
                    // 0 to 6), through each cell's own Borders. Column 10 already received item 2
                    // in the frame step above.
                    args = new object[2];
                    args[0] = h + 4;
                    args[1] = 2 + j;
                    cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                    borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                    args = new object[1];
                    args[0] = 2;
                    bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                    args[0] = 3;
                    bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                }

                // l numbers the test points of this table and also gives the row offset: point l
                // sits at row h+4+l, so the first point lands at h+5.
                l = 1;
                // prof_list and results are read with the same index j. results must therefore
                // hold at least as many entries as prof_list, and its entry j must belong to
                // prof_list entry j.
                for (j = 0; j < this.prof_list.Count; j++)
                {
                    // A point enters this table only if its mode equals the block's number and its
                    // result state is 1; any other point is skipped and uses no row. For example,
                    // modes [1, 2, 1] with states [1, 1, 0] put only entry 0 into the table for
                    // block 1.
                    if ((this.prof_list[j].mode == NominalBlock[i].number) && (results[j].state == 1))
                    {
                        // Таблица результатов поверки
                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // Column 2 gets the running number l, not the index j, so skipped entries
                        // leave no gaps in the numbering.
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { l });
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // Columns 3, 5, 6 and 7 receive the result values as they are, leaving
                        // their display format to the sheet.
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { results[j].PostValue });
                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // Uet is formatted with up to eight fraction digits and no trailing zeros.
                        // When the text is eight characters or longer, it is cut to its first
                        // eight before being parsed back to a double. For example, 1.23456789
                        // gives "1.23456789", cut to "1.234567"; 0.5 gives "0.5" and is written
                        // unchanged. Both the formatting and the parse use the current culture, so
                        // the decimal separator matches.
                        k = results[j].Uet.ToString("0.########");

                        if (k.Length < 8)
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { System.Convert.ToDouble(k) });
                        else
                            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { System.Convert.ToDouble(k.Substring(0, 8)) });

                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { results[j].EtValue });
                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { results[j].RealValue });
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // error is written as a plain value; its unit comes only from the column 7
                        // heading chosen by ErrorType.
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { results[j].error });

                        // Merges columns 7 and 8 of the data row after the error value has been
                        // written into column 7, so the value sits in the displayed top-left cell.
                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // Only the column slot changes, so cell1 is on the same data row as cell.
                        args[1] = 8;
                        cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                        // Column 9 takes max_error, and columns 9 and 10 are then merged the same
                        // way as 7 and 8.
                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { results[j].max_error });

                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = h + 4 + l;
                        args[1] = 10;
                        cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                        // Обвод
                        args = new object[2];
                        // Data row borders: item 1 on each of columns 2, 3, 4, 5, 6, 7 and 9, and
                        // item 2 on column 10. Columns 8 and 10 get no item 1 because they are the
                        // second cells of the merged pairs.
                        args[0] = h + 4 + l;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                        // Item 2 on column 10 closes the data row at the table's last column.
                        args = new object[2];
                        args[0] = h + 4 + l;
                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new object[1];
                        args[0] = 2;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        // Advances to the next row only after a point has been written, so l ends
                        // as the number of written points plus one.
                        l = l + 1;

                    }
                }

                // Обвод
                args = new object[2];
                // Item 3 is applied to row h+4+l, the row just after the last data row, across
                // columns 2 to 10. For example, h 14 with three points leaves l at 4 and sets it
                // on row 22, while the data sits in rows 19 to 21. With no matching points, l
                // stays 1 and the line lands on row h+5.
                args[0] = h + 4 + l;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h + 4 + l;
                args[1] = 10;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new object[1];
                args[0] = 3;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);


                // Moves the cursor past this table: h+4+l is the row that carries item 3, and the
                // class-level field shift_tables adds the gap before the next table or the date
                // line. With h 14 and l 4, if shift_tables were 2, the next table would start at
                // row 24.
                h = h + 4 + l + shift_tables;
            }


            // Время и дата
            if (EtNumber != 0)
            {
                // The date line is written only when EtNumber is not zero, at row h, below the
                // last table and its gap.
                args = new object[2];
                args[0] = h;
                // last_column - 2 is column 8, so the date text starts two columns left of the
                // table's right edge at column 10.
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                // ToShortDateString formats CalibrationDate with the current culture's short date
                // pattern.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TestingDateString") + ":  " + this.CalibrationDate.ToShortDateString() });

                // The merge spans columns 8 to 10 of row h, and the whole merged range is then
                // made bold.
                args[0] = h;
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = h;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });
            }
        }
    }
}
