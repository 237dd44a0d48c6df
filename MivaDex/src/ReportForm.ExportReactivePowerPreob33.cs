/*
 * Writes a test report for one converter into a worksheet that is reached only through late-bound
 * reflection calls. It fills a header block of device data, then an optional block of weather
 * readings, then one framed table for each entry of NominalBlock, and finally an optional test
 * date. Every cell access goes through the shared fields worksheet, args, cell, cell1, range,
 * borders, f and bb, which are overwritten step after step, so worksheet must already refer to an
 * open sheet before the method runs. Measured rows come from prof_list and results, walked in
 * parallel by index and filtered per nominal block. Row positions are computed as the sheet fills:
 * each table starts where the previous one ended plus shift_tables rows.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex
{
    public partial class ReportForm : Form
    {
        //  Экспорт Реактивная мощность 33
        private void ExportReactivePowerPreob33()
        {
            // N indexes NominalBlock in the outer loop; i is reused, first for the header-frame
            // loop and then for the walk over prof_list and results.
            int i, N;
            // Holds a number rendered as text, so it can be cut to a fixed character count before
            // being written back as a number or as text.
            string td;
            // Ratio EtValue / zam.SpolnS shown in the Q / S column; set to 1 when zam.SpolnS is
            // zero.
            double et;
            // Suffix letter written after the ratio: 'L' when zam.PaktS * EtValue is zero or
            // positive, 'C' when it is negative.
            char type;
            // Extra rows that push the data tables down; stays 0 unless the weather block is
            // written, which sets it to 7.
            int row = 0;
            // Sheet row where the current nominal block starts; it is advanced after each block
            // and finally used as the row for the date.
            int offset;
            // 1-based number of the next data row inside a block; it is also the value written in
            // the first column of that row.
            int j;
            // Maximum number of characters kept from the ratio text: one more for negative values,
            // so the minus sign does not cost a digit.
            int len;

            // название преобразователя
            args = new Object[2];
            // Cells is read as a parameterised property with (row, column), both 1-based; the
            // first header line starts at row 3, column 2. The same two-element args array serves
            // both lookups, and only its contents change between them.
            args[0] = 3;
            args[1] = 2;
            // InvokeMember with GetProperty and an argument array performs an indexed property
            // read on the late-bound object. The result is an untyped object whose members are
            // again reached only by name.
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            // Right end of the header line: every header row spans columns 2 to 8, the same width
            // as the frame drawn around rows 3 to 11 further down.
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            // args is replaced rather than reused because Range takes the two cell objects as its
            // arguments, not row and column numbers.
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1];
            args[0] = true;
            // After merging, only the top-left cell's value is shown across the merged area, which
            // is why the text is written to cell and not to range. A fresh one-element array
            // carries the boolean for the property set.
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Текст - название преобразователя
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("PreobString") + ": " + DeviceName });
            // Bold is set on the whole merged range through its Font property. Rows 3, 4, 6 and 7
            // get this step, while rows 9, 10 and 11 do not and keep the sheet's default weight.
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

            // Серийный номер
            args = new Object[2];
            // Serial-number line on row 4, built with the same merge-then-write steps; its text is
            // Number joined to a localized label.
            args[0] = 4;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 4;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Текст -серийный номер
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
            // Bold step for the serial-number line, the same as for the name line.
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

            // Диапазон измерений
            args = new Object[2];
            // Row 5 is left empty as a spacer. The input range line on row 6 prints PerMin and
            // PerMax through Convert.ToString, so they use the current culture's number format,
            // e.g. [0 ... 1000] followed by the localized unit label.
            args[0] = 6;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 6;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Текст  - ввод
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("InputRangeMeasuringString") + ": [" + Convert.ToString(PerMin) + " ... " + Convert.ToString(PerMax) + 
                    "] " + LocRM.GetString("VarString") });
            // Bold step for the input range line.
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

            // Диапазон измерения (вывод)
            args = new Object[2];
            // Output range line on row 7, showing StrPreobOutput as already formatted text. Row 7
            // is also where border item 4 is drawn later, so this line ends the first bordered
            // part of the header frame.
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Текст  - выход
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[]{LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput });
            // Bold step for the output range line; it is the last bold line of the header block.
            f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });

            // Год выпуска
            args = new Object[2];
            // Row 8 is skipped. Rows 9 to 11 hold the year of release, the class and the
            // connection scheme, and they are written without the bold step used above.
            args[0] = 9;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 9;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Текст -Год выпуска
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });
            // Класс точности
            args = new Object[2];
            // Class goes through Convert.ToString, so a fractional value is printed with the
            // current culture's decimal separator.
            args[0] = 10;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 10;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Текст -Класс точности
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });

            // Схема соединения обмоток
            args = new Object[2];
            // Both parts of this line come from localized resources, so unlike the rows above it
            // does not depend on any device field. Row 11 is the last row inside the header frame.
            args[0] = 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[1];
            args[0] = true;
            range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
            // Текст - схема соединения обмоток
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph33String1") });

            // метеоусловия
            if (IvtmInfo.exists)
            {
                // заголовок
                args = new Object[2];
                // Rows 12 and 13 stay empty. The weather block starts at row 14 and is written
                // only when IvtmInfo.exists is true, with its own bold heading merged across
                // columns 2 to 8.
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Текст - Метеоусловия
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("MeteoParametersString") });
                // Only the weather heading is bold; the three reading lines below keep the default
                // weight.
                f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });
                // температура
                args = new Object[2];
                // Temperature on row 16, with row 15 left as a spacer; the value is printed with
                // ToString in the current culture, followed by a fixed C suffix.
                args[0] = 16;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 16;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Текст - Температура
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TemperatureString") + ": " +
                    IvtmInfo.temperature.ToString() + " C" });
                // Атмосферное давление
                args = new Object[2];
                // Atmospheric pressure on row 17: the number from IvtmInfo.davlenie followed by a
                // localized unit label.
                args[0] = 17;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 17;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // текст - Атмосферное давление
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("DavlenieString") + ": " +
                    IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });
                // влажность
                args = new Object[2];
                // Humidity on row 18, the last weather row. Right after it, row is set to 7, so
                // the data tables start at row 21 instead of row 14, leaving rows 19 and 20 empty.
                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Текст - влажность
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VlazhnostString") + ": " +
                    IvtmInfo.vlazhnost.ToString() + " %" });
                // смещение
                row = 7;

            }

            // таблица признаки
            args = new Object[2];
            // Frame around header rows 3 to 11. Border item 1 is set on the column-2 span, item 2
            // on the column-8 span, item 3 on row 3, and item 4 on rows 7 and 11, each with weight
            // 3.
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 2;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            // Borders is read from the range, and the border to change is picked with Item by the
            // number held in args[0].
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 1;
            // One single-element args array serves both calls. args[0] holds the item number for
            // Item, then is overwritten with 3 before Weight is set, so swapping these assignments
            // would change the wrong item or apply the wrong weight.
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Item 2 on the column-8 cells of rows 3 to 11, matching the right end of the merged
            // header rows.
            args = new Object[2];
            args[0] = 3;
            args[1] = 8;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 2;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Item 3 on row 3, across columns 2 to 8.
            args = new Object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 3;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Item 4 on row 7, across columns 2 to 8, placed after the device lines on rows 3 to 7
            // and before the lines on rows 9 to 11.
            args = new Object[2];
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 4;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // Item 4 again, on row 11, the last header row.
            args = new Object[2];
            args[0] = 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[2];
            args[0] = cell;
            args[1] = cell1;
            range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
            args = new Object[1];
            args[0] = 4;
            bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

            // The weather block gets the same four-part frame for rows 14 to 18, with item 4 only
            // on row 18. It runs under the same IvtmInfo.exists test, so without weather data no
            // frame is drawn there.
            if (IvtmInfo.exists)
            {
                // метеоусловия
                args = new Object[2];
                // Item 1 on column 2, rows 14 to 18.
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 1;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // Item 2 on column 8, rows 14 to 18.
                args = new Object[2];
                args[0] = 14;
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 2;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // Item 3 on the heading row 14, columns 2 to 8.
                args = new Object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 3;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // Item 4 on row 18, the humidity row.
                args = new Object[2];
                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 4;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
            }
            // таблица с данными
           offset = 14 +  row;
            // offset now holds 14 + row: 14 without the weather block, 21 with it. last_column
            // fixes the table width at 16. Column headers, the merged pairs 13-14 and 15-16, and
            // the closing border use literal column numbers, so changing last_column alone would
            // move only the merged title lines, the right frame span and the date.
            last_column = 16;
            // One table is written per nominal block. With an empty NominalBlock nothing is
            // written here, and the date lands at row 14 + row.
            for (N = 0; N < NominalBlock.Count; N++)
            {
                // Block layout relative to offset: offset is the bold title, offset+1 stays empty,
                // offset+2 is voltage, offset+3 is current, offset+4 holds the column headers, and
                // one row follows per matching result. Each title line is merged across columns 2
                // to last_column.
                args = new Object[2];
                args[0] = offset;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // название номинала
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                // Only the title line gets the bold step; the voltage and current lines keep the
                // default weight.
                f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });
                // Voltage line from NominalBlock[N].ULinnom on offset+2; for a first block at row
                // 14 this is row 16.
                args = new Object[2];
                args[0] = offset + 2;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 2;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // напряжение
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VoltageString") + ": " + 
                    Convert.ToString(NominalBlock[N].ULinnom) + " " + LocRM.GetString("VoltString") });
                // Current line from NominalBlock[N].Inom on offset+3, e.g. row 17 for a block
                // starting at row 14.
                args = new Object[2];
                args[0] = offset + 3;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 3;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // сила тока
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("CurrentString") + ": " + 
                    Convert.ToString(NominalBlock[N].Inom) + " " + LocRM.GetString("AmperString") });
                // рамка для всех признаков
                args = new Object[2];
                // Frame around the five rows offset to offset+4. Item 1 goes on column 2, item 2
                // on column last_column, item 3 on the title row, and item 4 on rows offset+3 and
                // offset+4.
                args[0] = offset;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 4;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 1;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                // Item 2 on column last_column, rows offset to offset+4.
                args = new Object[2];
                args[0] = offset;
                args[1] = last_column;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 4;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 2;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                // Item 3 on the title row offset, columns 2 to last_column.
                args = new Object[2];
                args[0] = offset;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 3;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                // Item 4 on row offset+3, the current line.
                args = new Object[2];
                args[0] = offset + 3;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 3;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 4;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                // Item 4 again on the header row offset+4; the data rows below get their borders
                // cell by cell.
                args = new Object[2];
                args[0] = offset + 4;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 4;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                args[0] = 4;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

                // названия колонок
                args = new Object[2];
                // Column headers go on row offset+4. args[0] stays at that row and only args[1]
                // changes, so each Cells lookup moves one column to the right.
                args[0] = offset + 4;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumberTestPointString") });
                args[1] = 3;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                if (PreobOutput < 4)
                {
                    cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString") });
                }
                else
                {
                    cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString") });
                }
                // Columns 4 to 6 carry the labels U(ab), U(bc) and U(ca), and columns 7 to 9 carry
                // I(a), I(b) and I(c). They match the zam fields Uab, Ubc, Uca, Ia, Ib and Ic
                // written per row below.
                args[1] = 4;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "U(ab), " + LocRM.GetString("VoltString") });
                args[1] = 5;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "U(bc), " + LocRM.GetString("VoltString") });
                args[1] = 6;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "U(ca), " + LocRM.GetString("VoltString") });
                args[1] = 7;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "I(a), " + LocRM.GetString("AmperString") });
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "I(b), " + LocRM.GetString("AmperString") });
                args[1] = 9;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "I(c), " + LocRM.GetString("AmperString") });
                args[1] = 10;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                // Column 10 holds the Q / S ratio with its L or C suffix. Column 11 takes EtValue
                // and column 12 takes RealValue, both labelled with the localized unit.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "Q / S" });
                args[1] = 11;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "Q " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VarString")  });
                args[1] = 12;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { "Q " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VarString") });
                args[1] = 13;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                // The unit in the column-13 label follows ErrorType: 2 gives the localized unit
                // and any other value a percent sign. results[i].error is written unchanged in
                // both cases.
                if (ErrorType == 2)
                {
                    cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VarString") });
                }
                else 
                {
                    cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString") + ", %" });
                }
                // Column 14 gets no label because it is merged into column 13 just below. Column
                // 15 carries the error-limit heading and is merged with column 16.
                args[1] = 15;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorLimitString1") });

                // объедините 13,14
                args = new Object[2];
                // Merging 13-14 and 15-16 on the header row. The data rows repeat the same merges,
                // so each error value and limit sits in a two-column cell.
                args[0] = offset + 4;
                args[1] = 13;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 4;
                args[1] = 14;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                // Second merge on the header row, columns 15 and 16, under the error-limit
                // heading.
                args = new Object[2];
                args[0] = offset + 4;
                args[1] = 15;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 4;
                args[1] = 16;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                // рамка
                for (i = 0; i < 13; i++)
                {
                    // Item 2 is applied to each header cell from column 2 to 14 (i runs 0 to 12),
                    // one cell at a time. Column 16 on this row takes item 2 from the block frame
                    // drawn above.
                    args = new Object[2];
                    args[0] = offset + 4;
                    args[1] = 2 + i;
                    cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                    borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                    args = new Object[1];
                    args[0] = 2;
                    bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                    args[0] = 3;
                    bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                }

                // Data rows are numbered from 1 and written to offset+4+j, so the first matching
                // result lands directly under the header row.
                j = 1;
                // prof_list and results are walked with the same index, so results must hold at
                // least as many entries as prof_list; otherwise reading results[i] throws.
                for (i = 0; i < prof_list.Count; i++)
                {
                    // A row is written only when the profile's mode equals this block's number and
                    // the result's state is 1. Other entries are skipped and do not advance j, so
                    // row numbers stay contiguous; for example, matches at i = 0, 4 and 5 become
                    // rows j = 1, 2 and 3.
                    if ( prof_list[i].mode == NominalBlock[N].number && results[i].state == 1 )
                    {
                        // The row is offset+4+j, starting at column 2. args[0] then stays fixed
                        // while args[1] walks across the columns of this row.
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // The running number j goes into column 2 as a number, not as text.
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { j });
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // PostValue is written as is, under the voltage or current heading chosen
                        // by PreobOutput.
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { results[i].PostValue });
                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        td = results[i].zam.Uab.ToString("0.########");
                        // Formatting and parsing both use the current culture, so the decimal
                        // separator survives the round trip. The cut counts characters, so digits
                        // of the integer part and a minus sign use up the budget: -1.23456789
                        // keeps only "-1.23456".
                        if (td.Length < 8 )   cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td) }); 
                        else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td.Substring(0, 8)) });
                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // The same eight-character handling for zam.Ubc in column 5.
                        td = results[i].zam.Ubc.ToString("0.########");
                        if (td.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td) }); 
                        else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td.Substring(0, 8)) });
                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // The same eight-character handling for zam.Uca in column 6.
                        td = results[i].zam.Uca.ToString("0.########");
                        if (td.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td) }); 
                        else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td.Substring(0, 8)) });
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // The same eight-character handling for zam.Ia in column 7.
                        td = results[i].zam.Ia.ToString("0.########");
                        if (td.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td) }); 
                        else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td.Substring(0, 8)) });
                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // The same eight-character handling for zam.Ib in column 8.
                        td = results[i].zam.Ib.ToString("0.########");
                        if (td.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td) }); 
                        else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td.Substring(0, 8)) });
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // The same eight-character handling for zam.Ic in column 9.
                        td = results[i].zam.Ic.ToString("0.########");
                        if (td.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td) }); 
                        else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(td.Substring(0, 8)) });
                        // Column 10 is written as text: the ratio cut to len characters, then a
                        // space and the letter held in type.
                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // A zero zam.SpolnS would mean dividing by zero, so that case falls back
                        // to et = 1 with type 'L'.
                        if (results[i].zam.SpolnS != 0)
                        {
                            // Example: EtValue = 50 and zam.SpolnS = 100 give et = 0.5.
                            et = results[i].EtValue / results[i].zam.SpolnS;
                            // The letter follows the sign of zam.PaktS * EtValue. With PaktS = 80
                            // and EtValue = 50 the product is positive and type is 'L'; with
                            // EtValue = -50 it is negative and type is 'C'. A zero product also
                            // counts as 'L'.
                            if (results[i].zam.PaktS * results[i].EtValue >= 0) type = 'L';
                            else type = 'C';
                        }
                        else
                        {
                            et = 1;
                            type = 'L';
                        }
                        // A negative et is allowed six characters, so the minus sign does not take
                        // one of the five places kept for positive values.
                        if (et < 0) len = 6;
                        else len = 5;
                        // et is rendered with up to six decimals and then cut to len characters
                        // without rounding. Example: et = 1/3 gives "0.333333", cut to "0.333"; et
                        // = -0.8660254 gives "-0.866025", cut to "-0.866"; et = 0.5 gives "0.5",
                        // which is shorter than 5 and kept whole.
                        td = et.ToString("0.######");
                        // Resulting cell text, for example "0.5 L" or "-0.866 C".
                        if (td.Length < len ) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { td + " " + Convert.ToString(type) });
                        else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { td.Substring(0, len) + " " + Convert.ToString(type) });
                        args[1] = 11;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        // EtValue, RealValue and error are passed without the eight-character cut,
                        // so the cell receives the full stored value.
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { results[i].EtValue });
                        args[1] = 12;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { results[i].RealValue });
                        args[1] = 13;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new object[] { results[i].error});

                        // объедини 13, 14
                        args = new Object[2];
                        // The same 13-14 merge as on the header row; error was written to column
                        // 13, the top-left cell, so it stays visible across both columns.
                        args[0] = offset + 4 + j;
                        args[1] = 13;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args[1] = 14;
                        cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                        // max_error goes into column 15 before columns 15 and 16 are merged.
                        // Column 15 is the top-left cell, so the value remains shown after the
                        // merge.
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 15;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new object[] { results[i].max_error });
                        // The column-15 cell is fetched again to build the 15-16 range.
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 15;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args[0] = offset + 4 + j;
                        args[1] = 16;
                        cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[2];
                        args[0] = cell;
                        args[1] = cell1;
                        range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[1];
                        args[0] = true;
                        range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

                        // рамка
                        args = new Object[2];
                        // Per-row borders: item 1 on each cell of columns 2 to 13 and on column
                        // 15, then item 2 on column 16. Column 14 is skipped because it lies
                        // inside the 13-14 merge.
                        args[0] = offset + 4 + j;
                        args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 11;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 12;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 13;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        // Column 15 starts the 15-16 merge, so item 1 is set here and not on
                        // column 16.
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 15;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 1;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        // Item 2 on column 16, the same item number the block frame uses on
                        // last_column for the rows above.
                        args = new Object[2];
                        args[0] = offset + 4 + j;
                        args[1] = 16;
                        cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                        args = new Object[1];
                        args[0] = 2;
                        bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                        // j grows only for written rows, so after the loop it is one past the last
                        // data row.
                        j++;
                    }
                }
                // Item 3 on row offset+4+j, across columns 2 to 16, which is the row right after
                // the last data row. Example: a block at row 14 with three matching results fills
                // rows 19 to 21, and this border goes on row 22. With no matches j stays 1, and
                // the border goes on row offset+5.
                args = new Object[2];
                args[0] = offset + 4 + j;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset + 4 + j;
                args[1] = 16;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
                args = new Object[1];
                // As in the frames above, args[0] first selects item 3 and is then reused as the
                // weight value.
                args[0] = 3;
                bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
                // The next block starts shift_tables rows after that bordered row. In the example
                // above this gives 14 + 4 + 4 + shift_tables = 22 + shift_tables.
                offset = offset + 4 + j + shift_tables;
            }


            // печать даты
            if (EtNumber != 0)
            {
                // The date is written only when EtNumber is not zero, on row offset. After the
                // loop, offset lies shift_tables rows past the last table's bottom border, or at
                // 14 + row when there are no blocks.
                args = new Object[2];
                args[0] = offset;
                // Column last_column - 2 = 14 starts a three-column span from 14 to 16, which is
                // merged to give the date text room.
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                // ToShortDateString follows the current culture's short date pattern.
                cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });
                // The column-14 cell is looked up again to form the merge range with column
                // last_column.
                args = new Object[2];
                args[0] = offset;
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args[0] = offset;
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[2];
                args[0] = cell;
                args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[1];
                args[0] = true;
                // As with the header rows, the text is already in the top-left cell, so merging
                // keeps it, and the bold step then applies to the whole merged range.
                range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
                f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, f, new Object[] { true });
            }
        }

    }

}
