/*
 * Fills an already open worksheet with a report through late-bound calls: every cell, range, font
 * and border is reached with InvokeMember, so member names and argument lists are only checked at
 * run time. It first writes a fixed header in rows 3 to 11 (columns 2 to 8), then, if
 * IvtmInfo.exists is set, a weather block in rows 14 to 18. It then writes one table per
 * NominalBlock entry listing the test points from prof_list and results, and finally, if EtNumber
 * is not zero, a bold date line. All steps share the form-level scratch fields args, cell, cell1,
 * range, f, borders and bb, and each step overwrites them, so the order of assignments inside a
 * step decides which object gets written. worksheet and LocRM must be set before the call, and
 * results is read with the same index as prof_list.
 */
using System;
using System.Windows.Forms;
using DeviceExchange;
using SourceGrid2;
using System.Drawing;
using SourceLibrary;
using DataCnv;
using System.Reflection;
using System.Collections.Generic; //Class List

namespace MivaDex
{
	public partial class ReportForm : Form
	{
        /// <summary>
        /// Works top-down with a row cursor: header rows and weather rows are fixed, and only the
        /// per-block tables move. Their start is 14 plus shift, and each table's height depends on
        /// how many test points match its block. The final cursor value is where the optional date
        /// line lands. No value is returned; the sheet itself is the result, and any failing
        /// late-bound call throws out of the method with the sheet partly filled.
        /// </summary>
        private void ExportReactivePowerPreob34()
        {
            // Each header line follows one recipe: fetch the cell in column 2 and the cell in
            // column 8 of the same row, build the range between them, merge it, then write the
            // text into cell. cell must still hold the column-2 cell when Value is set, which is
            // why the column-8 cell goes into the separate cell1 field rather than reusing cell.
            args = new Object[] { 3, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 3, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            // Range is called with the two corner cell objects as its arguments. args is rebuilt
            // before each call because Cells, Range and MergeCells each expect a different
            // argument list.
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            // MergeCells is set to true on the whole range, so rows 3 to 11 each read as one wide
            // line from column 2 to column 8.
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // The label text comes from the resource manager LocRM, and the device name is
            // appended after a colon. The value goes into the first cell of the merged range.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("PreobString") + ": " + DeviceName });
            // Font is read from range rather than cell, so the bold setting covers the whole
            // merged line and not just its first cell.
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

            args = new Object[] { 4, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 4, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Row 4 repeats the row 3 recipe, with the serial number from the Number field after
            // the localized label, also in bold.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

            // Row 5 is skipped and stays empty, which leaves a gap between the identity lines
            // (rows 3 and 4) and the range lines (rows 6 and 7).
            args = new Object[] { 6, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 6, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // The input range is shown in square brackets with the unit label last. For example,
            // PerMin -100 and PerMax 100 give "label: [-100 ... 100] unit". Convert.ToString uses
            // the current culture, so fractional limits show the system decimal separator.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("InputRangeMeasuringString") + ": [" + Convert.ToString(PerMin) + " ... " + Convert.ToString(PerMax) + "] " + LocRM.GetString("VarString") });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

            args = new Object[] { 7, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 7, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // StrPreobOutput is already text and is appended unchanged. Row 7 is the last bold
            // header line and also gets a border of its own further down.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput });
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

            // Row 8 is left empty. Rows 9 to 11 are merged the same way but no font is fetched for
            // them, so the year, class and connection lines stay in normal weight.
            args = new Object[] { 9, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 9, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });

            args = new Object[] { 10, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 10, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Class goes through Convert.ToString, so its shown form depends on its type and on
            // the current culture.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });

            args = new Object[] { 11, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 11, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Both parts of this line are fixed resource strings: the connection scheme label is
            // followed by the Ph34String1 text, not by a value read from the device.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph34String1") });


            // shift holds how many rows the tables move down. It stays 0 when there is no weather
            // data and becomes 7 inside the block below.
            int shift = 0;

            // The weather block is written only when IvtmInfo.exists is true. It fills rows 14 to
            // 18, which the tables would otherwise use, so it must set shift before the table loop
            // starts.
            if (IvtmInfo.exists)
            {
                ///IvtmInfoRow---------------------------------------------------------------------
                args = new Object[] { 14, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 14, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // Row 14 holds the bold block title, and row 15 is left empty before the three
                // readings.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("MeteoParametersString") });
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

                args = new Object[] { 16, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 16, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // Temperature, pressure and humidity each use their own ToString, followed by a
                // fixed unit text (" C", a localized pressure unit, or " %").
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

                args = new Object[] { 17, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 17, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });

                args = new Object[] { 18, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 18, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });
                // With the weather block the first table starts at row 14 + 7 = 21, so rows 19 and
                // 20 stay empty below the block. Without it the first table starts at row 14.
                shift = 7;
            }


            ///------------------------------------------------------------------------------------------------------------
            args = new Object[] { 3, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            // A frame is drawn around the header: border item 1 over column 2 for rows 3 to 11,
            // then item 2 over column 8 for the same rows. Each Borders.Item lookup takes a
            // numeric index, and Weight is then set to 3.
            args = new Object[] { 11, 2 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 1 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args = new Object[] { 3 };
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Same rows as the previous step but column 8 only, using border item 2. This pairs
            // with the column-2 run to bound the header on its two sides.
            args = new Object[] { 3, 8 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 11, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 2 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args = new Object[] { 3 };
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Border item 3 is applied across row 3 (columns 2 to 8), the first row of the header.
            args = new Object[] { 3, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 3, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 3 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args = new Object[] { 3 };
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // Border item 4 is applied to row 7 and again to row 11. This splits the framed header
            // after the range lines and marks its last line.
            args = new Object[] { 7, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 7, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 4 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args = new Object[] { 3 };
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new Object[] { 11, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { 11, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            args = new Object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
            args = new Object[] { 4 };
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args = new Object[] { 3 };
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            // The weather block gets the same frame pattern as the header, but over rows 14 to 18:
            // item 1 on column 2, item 2 on column 8, item 3 on row 14, and item 4 on row 18. No
            // inner split is drawn.
            if (IvtmInfo.exists)
            {
                args = new Object[] { 14, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 18, 2 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 1 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[] { 14, 8 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 18, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 2 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[] { 14, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 14, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 3 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[] { 18, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { 18, 8 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
            }


            // row is the top of the current table and is advanced at the end of each loop pass.
            // Example: with weather data, the first table starts at 14 + 7 = 21.
            int row = 14 + shift;
            // last_column records the rightmost table column (16). The date line after the loop is
            // placed relative to it, in columns 14 to 16.
            last_column = 16;
            // One table is written per NominalBlock entry, in list order. If the list is empty,
            // the loop body never runs and row stays at 14 + shift, which is then where the date
            // line goes.
            for (int i = 0; i < NominalBlock.Count; i++)
            {
                // The block title row is merged from column 2 to column 16, wider than the
                // header's column 8, because the data tables use 15 columns.
                args = new Object[] { row, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NominalValuesString") + ": " });
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });

                // row + 1 is left empty. Rows row + 2 to row + 4 hold the phase voltage, line
                // voltage and current of this block, each merged across columns 2 to 16 and not
                // bold.
                args = new Object[] { row + 2, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 2, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // Unom, ULinnom and Inom are printed with Convert.ToString, followed by a
                // localized unit label.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString") });
                args = new Object[] { row + 3, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 3, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString") });
                args = new Object[] { row + 4, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 4, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString") });

                // The block gets a frame over rows row to row + 5: item 1 on column 2 and item 2
                // on column 16, so the side lines run down to the column-header row.
                args = new Object[] { row, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 5, 2 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 1 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[] { row, 16 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 5, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 2 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                // Item 3 on the title row opens the block frame. Item 4 is then set on row + 4
                // (the current line) and on row + 5 (the column-header row), marking the end of
                // the nominal lines and of the headings.
                args = new Object[] { row, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 3 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[] { row + 4, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 4, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new Object[] { row + 5, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 5, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 4 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                // row + 5 is the column-header row. Column 2 numbers the points, column 3 holds a
                // constant value, columns 4 to 9 hold phase voltages and currents, and column 10
                // holds the Q / S ratio. Columns 11 and 12 hold the two Q values, columns 13 and
                // 14 are merged for the error, and columns 15 and 16 are merged for the error
                // limit.
                args = new Object[] { row + 5, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumberTestPointString") });
                args = new Object[] { row + 5, 3 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // The column 3 heading depends on PreobOutput. Values below 4 get a "U" heading
                // with the volt label, and all others get an "I" heading with the milliampere
                // label. Only the heading changes; the data written under it is always
                // results[j].PostValue.
                if (PreobOutput < 4)
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString") });
                else
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString") });
                args = new Object[] { row + 5, 4 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(a), " + LocRM.GetString("VoltString") });
                args = new Object[] { row + 5, 5 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(b), " + LocRM.GetString("VoltString") });
                args = new Object[] { row + 5, 6 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(c), " + LocRM.GetString("VoltString") });
                args = new Object[] { row + 5, 7 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(a), " + LocRM.GetString("AmperString") });
                args = new Object[] { row + 5, 8 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(b), " + LocRM.GetString("AmperString") });
                args = new Object[] { row + 5, 9 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(c), " + LocRM.GetString("AmperString") });
                args = new Object[] { row + 5, 10 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "Q / S" });
                args = new Object[] { row + 5, 11 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "Q " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VarString") });
                args = new Object[] { row + 5, 12 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "Q " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VarString") });

                args = new Object[] { row + 5, 13 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // The error heading's unit follows ErrorType. When it is 2 the heading shows the
                // reactive power unit label, and any other value shows "%". The error numbers
                // themselves are written without conversion.
                if (ErrorType == 2)
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VarString") });
                else
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString") + ", %" });
                args = new Object[] { row + 5, 15 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorLimitString1") });
                // Columns 13 to 14 and 15 to 16 are merged only after their headings have been
                // written into columns 13 and 15, which are the first cells of the merged pairs.
                args = new Object[] { row + 5, 13 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 5, 14 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                args = new Object[] { row + 5, 15 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 5, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // j runs from 0 to 12, so border item 2 is set on columns 2 to 14 of the header
                // row. Column 16 already has item 2 from the block frame, and column 15 is not set
                // here.
                for (int j = 0; j < 13; j++)
                {
                    args = new Object[] { row + 5, 2 + j }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                    args = new Object[] { 2 };
                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args = new Object[] { 3 };
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
                }

                // k is both the visible point number (starting at 1) and the row offset below the
                // header, so point k goes to row + 5 + k. After the loop, k is one more than the
                // number of rows written.
                int k = 1;
                for (int j = 0; j < prof_list.Count; j++)
                {
                    // prof_list and results are read with the same index j, so entry j of results
                    // must belong to entry j of prof_list. A point is listed only if its mode
                    // equals this block's number and its result state is 1. Points failing either
                    // check leave no gap in the numbering.
                    if ((prof_list[j].mode == NominalBlock[i].number) && (results[j].state == 1))
                    {
                        // The sequence number is written as an integer k, not as text, so the
                        // sheet stores it as a number.
                        args = new Object[] { row + 5 + k, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { k });
                        args = new Object[] { row + 5 + k, 3 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        // PostValue goes into column 3 unchanged; unlike the phase values it is
                        // not shortened.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[j].PostValue });
                        args = new Object[] { row + 5 + k, 4 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        // Each phase value is formatted with up to 8 decimals and then cut to its
                        // first 8 characters before being parsed back as a double, so it is
                        // truncated, not rounded. Example: 220.12345678 gives "220.12345678",
                        // which becomes "220.1234" and then 220.1234. Both the formatting and the
                        // parsing use the current culture, so the decimal separator matches.
                        string s_n = results[j].zam.Ua.ToString("0.########");
                        if (s_n.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n.Substring(0, 8)) });
                        // Columns 5 and 6 repeat the same 8-character truncation for the voltages
                        // of phases b and c. The s_n variable is reused each time.
                        args = new Object[] { row + 5 + k, 5 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        s_n = results[j].zam.Ub.ToString("0.########");
                        if (s_n.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n.Substring(0, 8)) });
                        args = new Object[] { row + 5 + k, 6 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        s_n = results[j].zam.Uc.ToString("0.########");
                        if (s_n.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n.Substring(0, 8)) });
                        // Columns 7 to 9 apply the same truncation to the three phase currents.
                        // Because the minus sign and the decimal point count toward the 8
                        // characters, negative or large values keep fewer digits.
                        args = new Object[] { row + 5 + k, 7 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        s_n = results[j].zam.Ia.ToString("0.########");
                        if (s_n.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n.Substring(0, 8)) });
                        args = new Object[] { row + 5 + k, 8 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        s_n = results[j].zam.Ib.ToString("0.########");
                        if (s_n.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n.Substring(0, 8)) });
                        args = new Object[] { row + 5 + k, 9 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        s_n = results[j].zam.Ic.ToString("0.########");
                        if (s_n.Length < 8)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { Convert.ToDouble(s_n.Substring(0, 8)) });
                        args = new Object[] { row + 5 + k, 10 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);


                        // key_fa is the ratio shown under the "Q / S" heading: the reference value
                        // EtValue divided by SpolnS. char_etal is a one-letter tag printed after
                        // the ratio and defaults to 'L'.
                        double key_fa;

                        char char_etal;
                        char_etal = 'L';
                        // Division happens only when SpolnS is not zero. When it is zero the ratio
                        // is shown as 1 with the tag 'L', which avoids printing an infinite or
                        // undefined number.
                        if (results[j].zam.SpolnS != 0)
                        {
                            key_fa = results[j].EtValue / results[j].zam.SpolnS;
                            // The tag depends on the sign of PaktS times EtValue: 'L' when the
                            // product is zero or positive, and 'C' when it is negative. Example:
                            // PaktS 50 and EtValue -30 give -1500, so the tag is 'C'.
                            if (results[j].zam.PaktS * results[j].EtValue >= 0)
                                char_etal = 'L';
                            else
                                char_etal = 'C';
                        }
                        else
                            key_fa = 1.0;

                        // A negative ratio is allowed one extra character so that the minus sign
                        // does not take the place of a digit. "0.866" and "-0.866" then show the
                        // same precision.
                        int max_length;
                        if (key_fa < 0)
                            max_length = 6;
                        else
                            max_length = 5;

                        // The ratio is formatted with up to 6 decimals and then cut to max_length
                        // characters. Example: EtValue 86.6025 and SpolnS 100 give 0.866025,
                        // formatted "0.866025", cut to "0.866", written as "0.866 L". The cell
                        // receives text, not a number.
                        s_n = key_fa.ToString("0.######");
                        if (s_n.Length < max_length)
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { s_n + " " + Convert.ToString(char_etal) });
                        else
                            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { s_n.Substring(0, max_length) + " " + Convert.ToString(char_etal) });
                        // The reference value EtValue and the measured RealValue are written as
                        // numbers into columns 11 and 12, with no shortening.
                        args = new Object[] { row + 5 + k, 11 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[j].EtValue });
                        args = new Object[] { row + 5 + k, 12 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[j].RealValue });
                        args = new Object[] { row + 5 + k, 13 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

                        // The error value is written into column 13, and columns 13 and 14 of the
                        // same row are merged afterwards, so the value ends up in the first cell
                        // of the merged pair.
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[j].error });
                        args = new Object[] { row + 5 + k, 13 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[] { row + 5 + k, 14 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // The error limit goes into column 15, which is then merged with column
                        // 16, following the same write-then-merge order as the error column.
                        args = new Object[] { row + 5 + k, 15 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { results[j].max_error });
                        args = new Object[] { row + 5 + k, 15 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[] { row + 5 + k, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                        args = new Object[] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                        // Each data cell from column 2 to column 13, and also column 15, gets
                        // border item 1 at weight 3. Column 14 is skipped because it is the second
                        // half of the merged error pair.
                        args = new Object[] { row + 5 + k, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 3 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 4 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 5 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 6 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 7 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 8 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 9 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 10 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 11 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 12 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 13 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new Object[] { row + 5 + k, 15 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 1 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // Column 16, the last column, gets border item 2 instead, which continues
                        // the block frame's column-16 line down through the data rows.
                        args = new Object[] { row + 5 + k, 16 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                        args = new Object[] { 2 };
                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args = new Object[] { 3 };
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        // k is increased only for rows that were actually written, so the
                        // numbering and the row positions stay continuous.
                        k++;
                    }
                }
                // Border item 3 is set across columns 2 to 16 on row + 5 + k, the first row after
                // the last data row; this is the same item used on each block's title row. The
                // cursor then moves to that row plus shift_tables. Example: with 3 matching
                // points, k ends at 4, the border goes on row + 9, and the next table starts at
                // row + 9 + shift_tables.
                args = new Object[] { row + 5 + k, 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row + 5 + k, 16 }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
                args = new Object[] { 3 };
                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                args = new Object[] { 3 };
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                //Go to the next line
                row = row + 5 + k + shift_tables;
            }

            // The date line is written only when EtNumber is not zero. It goes on the current
            // cursor row, just after the last table's spacing, or at 14 + shift when there are no
            // tables.
            if (EtNumber != 0)
            {
                // With last_column at 16, the date goes into column 14. ToShortDateString formats
                // CalibrationDate using the current culture.
                args = new Object[] { row, last_column - 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });
                // Column 14 is fetched again because cell must be the first corner of the range;
                // the range runs from columns 14 to 16 and is merged and made bold as a whole.
                args = new Object[] { row, last_column - 2 }; cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { row, last_column }; cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new Object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });
            }
        }

	}
}
