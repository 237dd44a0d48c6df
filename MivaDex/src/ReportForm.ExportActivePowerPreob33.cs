/*
 * Lays out a report of active-power measurement results on an Excel worksheet, driving Excel only
 * through late-bound reflection calls on COM objects kept in shared form fields (worksheet, cell,
 * cell1, range, args, f, borders, bb). A framed passport block goes into columns B to H, then a
 * framed block of ambient readings if IvtmInfo.exists, then one table per NominalBlock entry
 * listing the results whose profile belongs to that entry. A running row counter places each table
 * below the previous one, and the optional testing date goes under the last. The worksheet field
 * must already hold a sheet object, and the shared fields keep whatever was touched last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;

using DeviceExchange;
using DataCnv;

namespace MivaDex
{
	public partial class ReportForm : Form
	{
        #region Экспорт результатов поверки ПСЧ. Мощности (преобразование 3.3)

        // экспорт мощности преобразование 3.3
        private void ExportActivePowerPreob33()
        {
            // Loop counters: i walks NominalBlock and k walks prof_list and results in step. j
            // first counts header columns and is later reused as a character limit for the power
            // factor text. row is the top row of the table being built, and point numbers the data
            // rows inside it.
            int i;
            int j;
            int k;
            string str;
            int row;
            int point;
            // Stays 0 when there are no ambient readings, so the first table title lands on row
            // 14. It becomes 7 when the ambient block is drawn, which pushes the first table down
            // to row 21.
            int extraRows = 0;
            // Every header line uses the same pattern: Cells(row, column) fetches the left cell
            // (column 2, B) and the right cell (column 8, H), Range(cell, cell1) spans them, and
            // MergeCells joins them into one area. The text is then written to the left cell,
            // which is the one a merged area shows. The args array is changed between the two
            // Cells calls, which is harmless because the first call has already returned its cell.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            // InvokeMember with BindingFlags.GetProperty and two arguments reads the indexed Cells
            // property as Cells[3, 2]. The returned object is a COM range for that one cell.
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            // The Range property takes the two corner cells as arguments, giving the rectangle
            // from row 3 column 2 to row 3 column 8.
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            // The value is the localized text under key PreobString, a colon and DeviceName. It
            // goes into the top-left cell so the merged B3:H3 area displays it.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PreobString") + ": " + DeviceName });
            // The font is taken from the whole merged range rather than from the single cell, so
            // bold covers the full merged area.
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            // Row 4 shows the serial Number under the SerialNumberString1 label, merged and bold
            // like row 3. Row 5 is left empty as a gap before the range lines.
            args = new object[2];
            args[0] = 4;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 4;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            // Row 6 holds the input range. It is bracketed, and the unit text comes from the
            // WattString resource.
            args = new object[2];
            args[0] = 6;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 6;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            // PerMin and PerMax pass through Convert.ToString. For example, 0 and 1000 produce "[0
            // ... 1000] " followed by the watt text after the InputRangeMeasuringString label.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("InputRangeMeasuringString") + ": [" +
                Convert.ToString(PerMin) + " ... " + Convert.ToString(PerMax) + "] " + LocRM.GetString("WattString") });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            // Row 7 shows StrPreobOutput as it is held, with no formatting. It is the last bold
            // line of the passport, and a border under this row is added further down.
            args = new object[2];
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            // Rows 9 to 11 are merged across B:H like the rows above but are not made bold. Row 8
            // is left empty to separate them from the range lines.
            args = new object[2];
            args[0] = 9;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 9;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });

            args = new object[2];
            args[0] = 10;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 10;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            // Class passes through Convert.ToString after the ClassString1 label.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });

            args = new object[2];
            args[0] = 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
            // The connection scheme is always the Ph33String1 resource text, whatever the data
            // holds. This method is used only for that scheme.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph33String1") });

            // The ambient block fills rows 14, 16, 17 and 18 only when IvtmInfo.exists is true.
            // Row 15 stays empty between the bold title and the readings.
            if (IvtmInfo.exists)
            {
                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 14;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // The title row holds only the MeteoParametersString label and is merged B:H and
                // bold, matching the passport style.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MeteoParametersString") });
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                args = new object[2];
                args[0] = 16;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 16;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // The temperature is written through its own ToString, which follows the current
                // culture's decimal separator, with " C" appended.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TemperatureString") + ": " + 
                    IvtmInfo.temperature.ToString() + " C" });

                args = new object[2];
                args[0] = 17;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 17;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // The pressure unit text comes from the DavlenieOboznString resource rather than a
                // fixed literal.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("DavlenieString") + ": " +
                    IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });

                args = new object[2];
                args[0] = 18;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // The humidity value gets a literal " %" suffix.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("VlazhnostString") + ": " +
                    IvtmInfo.vlazhnost.ToString() + " %" });
                // The ambient block ends at row 18. Adding 7 to the base of 14 starts the first
                // table at row 21, which leaves rows 19 and 20 as a gap.
                extraRows = 7;
            }

            // The passport frame is built from four border calls on strips of the block. Border
            // index 1 goes on column 2 over rows 3 to 11, index 2 on column 8 over the same rows,
            // index 3 on row 3, and index 4 on rows 7 and 11. Borders.Item(index) returns the
            // Border object. The one-element args array is then reused to pass 3 as its Weight,
            // which is safe because Item has already consumed it.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 2;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[] { 1 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Column 8 over rows 3 to 11 gets border index 2, the counterpart of index 1 on column
            // 2.
            args = new object[2];
            args[0] = 3;
            args[1] = 8;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[] { 2 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Row 3 across columns 2 to 8 gets border index 3, closing the strip that the two
            // column borders leave open.
            args = new object[2];
            args[0] = 3;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 3;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[] { 3 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Index 4 on row 7 draws a line between the bold range lines and the unbolded rows 9
            // to 11. The same index on row 11 follows and closes the block.
            args = new object[2];
            args[0] = 7;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 7;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[] { 4 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new object[2];
            args[0] = 11;
            args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args[0] = 11;
            args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new object[] { 4 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
            // When the ambient block exists, it is framed the same way: index 1 on column 2 and
            // index 2 on column 8 over rows 14 to 18, index 3 on row 14, and index 4 on row 18.
            // There is no inner separator line here.
            if (IvtmInfo.exists)
            {
                args = new object[2];
                args[0] = 14;
                args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args[0] = 18;
                args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 1 };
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
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 2 };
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
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 3 };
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
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
            }

            // Row points to where the first table title goes, either 14 or 21. last_column is set
            // to 16 (column P), the right edge of every table, and is used afterwards to place the
            // testing date.
            row = 14 + extraRows;
            last_column = 16;
            // Each NominalBlock entry produces one table. If the list is empty, no table is
            // written and row keeps its start value, so the date line, if any, lands on row 14 or
            // 21.
            for (i = 0; i < NominalBlock.Count; i++)
            {
                // The table title at row is merged across B:P (columns 2 to 16) and made bold.
                // Tables are wider than the passport block, which only spans to column H.
                args = new object[] { row, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NominalValuesString") + ": " });
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

                // Row + 1 is left empty. Row + 2 carries the nominal voltage ULinnom, merged
                // across B:P, followed by the VoltString unit.
                args = new object[] { row + 2, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 2, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") });

                // Row + 3 carries the nominal current Inom with the AmperString unit, merged
                // across B:P.
                args = new object[] { row + 3, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 3, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString") });


                // The nominal section from row to row + 4 is boxed. Index 1 goes on column 2 and
                // index 2 on column 16 over those five rows, index 3 on the title row, and index 4
                // on rows row + 3 and row + 4. Together these also put lines around the column
                // header row that follows.
                args = new object[] { row, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 4, 2 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 1 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[] { row, 16 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 4, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 2 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[] { row, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 3 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[] { row + 3, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 3, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[] { row + 4, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 4, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                // The column header row is row + 4. The args array starts as {row + 4, 2}, and
                // only its column element is changed afterwards, so every header cell lands on
                // that row.
                args = new object[] { row + 4, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NumberTestPointString") });
                args[1] = 3;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // PreobOutput below 4 gives a voltage heading in volts over the PostValue column,
                // and any other value gives a current heading in milliamps. For example, 3 yields
                // "U ..., V" and 4 yields "I ..., mA", built from the ConstParString and unit
                // resources.
                if (PreobOutput < 4)
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString") });
                else
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString") });

                args[1] = 4;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // Columns 4 to 6 are the line voltages U(ab), U(bc), U(ca) and columns 7 to 9 the
                // phase currents I(a), I(b), I(c). The data rows fill them in this order from zam.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(ab), " + LocRM.GetString("VoltString") });

                args[1] = 5;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(bc), " + LocRM.GetString("VoltString") });

                args[1] = 6;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U(ca), " + LocRM.GetString("VoltString") });

                args[1] = 7;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(a), " + LocRM.GetString("AmperString") });

                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(b), " + LocRM.GetString("AmperString") });

                args[1] = 9;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I(c), " + LocRM.GetString("AmperString") });

                args[1] = 10;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PowerFactorString") });

                args[1] = 11;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // Column 11 heads the EtValue column and column 12 the RealValue column, both
                // labelled with watts. They differ only in the EtalonSokrString and
                // PreobSokrString abbreviations.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "P " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("WattString") });

                args[1] = 12;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "P " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("WattString") });

                args[1] = 13;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // ErrorType equal to 2 labels the error column in watts, and every other value
                // labels it in percent. Only the heading changes, and the error values themselves
                // are written unchanged.
                if (ErrorType == 2)
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ErrorString") + ", " + LocRM.GetString("WattString") });
                else
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ErrorString") + ", %" });

                // Column 14 gets no heading because columns 13 and 14 are merged just below. The
                // error limit heading sits in column 15, which is then merged with 16.
                args[1] = 15;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ErrorLimitString1") });

                // The merges run after the headings are written. Only the left cell of each pair
                // holds text, so the merged areas display the headings. The data rows use the same
                // pairing.
                args = new object[] { row + 4, 13 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 4, 14 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                args = new object[] { row + 4, 15 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 4, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);



                 // j from 0 to 12 reaches columns 2 to 14, putting border index 2 on each header
                 // cell so that the header columns are divided. Column 16 is not visited here, as
                 // it already has index 2 from the frame around the section.
                 for (j = 0; j < 13; j++)
                 {
                     args = new object[] { row + 4, j + 2 };
                     cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                     borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                     args = new object[] { 2 };
                     bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                     args[0] = 3;
                     bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                 }

                // вывод результатов измерений поверяемого ПСЧ

                point = 1;
                // prof_list and results are read in step by the same index k, so results must have
                // at least prof_list.Count entries. Only profiles whose mode equals this block's
                // number and whose result has state 1 are written. Others are skipped without
                // advancing point, so the written rows stay contiguous. Point starts at 1, so the
                // first data row is row + 5.
                for (k = 0; k < prof_list.Count; k++)
                {
                    if (prof_list[k].mode == NominalBlock[i].number && results[k].state == 1)
                    {
                        args = new object[] { row + 4 + point, 2 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Column 2 receives the running point number, 1, 2, 3 and so on, and not
                        // k. Numbering therefore restarts for each table and ignores skipped
                        // profiles.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { point });

                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[k].PostValue });

                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        str = results[k].zam.Uab.ToString("0.########");
                        if (str.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str.Substring(0, 8)) });

                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // The same eight-character cut applies to Ubc. The limit counts integer
                        // digits and the separator, so larger values keep fewer decimals; for
                        // example, 12345.6789 is written as 12345.67.
                        str = results[k].zam.Ubc.ToString("0.########");
                        if (str.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str.Substring(0, 8)) });

                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // Uca follows the same rounding and cutting as the other line voltages
                        // before it is parsed back to a double.
                        str = results[k].zam.Uca.ToString("0.########");
                        if (str.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str.Substring(0, 8)) });

                        args[1] = 7;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // The phase currents Ia, Ib and Ic go through the same steps. A current of
                        // 5.00012345678 becomes "5.00012346" and is written as 5.000123.
                        str = results[k].zam.Ia.ToString("0.########");
                        if (str.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str.Substring(0, 8)) });

                        args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        str = results[k].zam.Ib.ToString("0.########");
                        if (str.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str.Substring(0, 8)) });

                        args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        str = results[k].zam.Ic.ToString("0.########");
                        if (str.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(str.Substring(0, 8)) });

                        args[1] = 10;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // The power factor keeps up to six decimals, and j is reused as its
                        // character limit. The limit is 5 when the value is non-negative and 6
                        // when it is negative, so the minus sign does not cost a digit. For
                        // example, 0.8660254 gives "0.866025" and is cut to "0.866", while
                        // -0.8660254 is cut to "-0.866". The border loop over j has already
                        // finished, so reusing j is harmless.
                        str = results[k].zam.Kps.ToString("0.######");
                        if (results[k].zam.Kps < 0) 
                            j = 6; 
                        else 
                            j = 5; 
                        // Text shorter than the limit is written whole, for example "1" or "-0.5".
                        // A space and LCs passed through Convert.ToString are appended. Unlike the
                        // columns before it, this cell therefore receives a string, not a number.
                        if (str.Length < j)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { str + " " + Convert.ToString(results[k].zam.LCs) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { str.Substring(0, j) + " " + Convert.ToString(results[k].zam.LCs) });

                        args[1] = 11;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        // EtValue, RealValue and error are written as stored, with no rounding,
                        // into columns 11, 12 and 13.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[k].EtValue });

                        args[1] = 12;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[k].RealValue });

                        args[1] = 13;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[k].error });


                        // Columns 13 and 14 are merged on every data row, so the error value
                        // written to column 13 fills the pair as it does in the header.
                        args = new object[] { row + 4 + point, 13 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[] { row + 4 + point, 14 };
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // max_error is written to column 15 before columns 15 and 16 are merged.
                        // Only the left cell holds a value, so the merged pair shows it.
                        args = new object[] { row + 4 + point, 15 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[k].max_error });

                        args = new object[] { row + 4 + point, 15 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[] { row + 4 + point, 16 };
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new object[] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // Vertical lines for the data row: border index 1 is set cell by cell on
                        // columns 2 to 13 and on column 15. Columns 14 and 16 are skipped on that
                        // index because they are the right halves of merged pairs. Column 16 then
                        // gets index 2, which closes the row on the right.
                        args = new object[] { row + 4 + point, 2 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 3 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 4 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 5 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 6 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 7 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 8 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 9 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 10 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 11 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 12 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 13 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 15 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[] { row + 4 + point, 16 };
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new object[] { 2 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // Point advances only after a row is fully written. After the scan it
                        // equals the number of written rows plus one.
                        point++;
                    }
                }

                // Border index 3 is drawn across B:P on row row + 4 + point, the first row after
                // the last data row, so the table is closed underneath. With no matching results
                // point is still 1, and the line falls on row + 5, directly under the header.
                args = new object[] { row + 4 + point, 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row + 4 + point, 16 };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new object[] { 3 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                
                // For example, a table starting at row 14 with three data rows leaves point at 4.
                // The closing line sits on row 22, and the next table starts at 22 + shift_tables.
                // With shift_tables at 0, the next title would share that row. A positive value
                // leaves empty rows between tables.
                row = row + 4 + point + shift_tables;
            }


            // The testing date is written only when EtNumber is non-zero. It goes on the row left
            // by the last table, in columns last_column - 2 to last_column (14 to 16, N to P).
            if (EtNumber != 0)
            {
                args = new object[] { row, last_column - 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // The date comes from ToShortDateString, which formats with the current culture.
                // It follows the TestingDateString label and two spaces.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });
                // The same cell is fetched again only to serve as the left corner of the merge.
                // The value is already in it, so merging N:P keeps the date visible, and the bold
                // font is applied to the whole merged area.
                args = new object[] { row, last_column - 2 };
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { row, last_column };
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });
            }
        }

        #endregion // Экспорт результатов поверки ПСЧ. Мощности (преобразование 3.3)
	}
}
