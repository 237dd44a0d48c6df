/*
 * Writes a converter's test report into an Excel worksheet through late-bound COM calls, so every
 * cell, range, font and border is reached with Type.InvokeMember rather than typed interop. The
 * sheet is laid out top to bottom: a merged header block in rows 3 to 11, an optional meteo block
 * in rows 14 to 18, one results table per NominalBlock entry, and an optional date line. The
 * worksheet field must already hold a worksheet object, and NominalBlock, prof_list and results
 * must be filled before the call. The fields args, cell, cell1, range, f, borders and bb are
 * scratch slots that every step overwrites, so each step fetches its own cells before using them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using DeviceExchange;

namespace MivaDex
{
    public partial class ReportForm : Form
    {
        /// <summary>
        /// Fills the sheet in one pass and returns nothing. Rows are fixed numbers except in the
        /// results section, where j2 carries the running row. Any failing COM call throws out of
        /// InvokeMember and stops the export part way, leaving on the sheet whatever was already
        /// written.
        /// </summary>
        private void ExportVoltagePreob()
        {
            // i1 walks NominalBlock. j1 serves as the column offset in the heading border loop and
            // as the shared index into prof_list and results.
            int i1, j1;
            
            // j2 is the sheet row where the current results table begins. j3 is the 1-based number
            // of the next test point in that table, so that point lands on row j2 + 3 + j3.
            int j2, j3;
            // Row offset added to the first table's start row. It stays 0 without meteo data,
            // which keeps the first table at row 14, and becomes 7 with meteo data, which moves it
            // to row 21.
            int is_ivtem = 0;

            // заголовок

            args = new object[2];
            // Cells takes (row, column) with 1-based numbers, so (3, 2) is B3. Together with (3,
            // 8) below, it gives the span B3:H3 for the title.
            args[0] = 3; args[1] = 2;
            // InvokeMember on the COM object's runtime type dispatches by name, so "Cells" is
            // resolved only when this line runs, and a misspelt member fails at run time rather
            // than at compile time.
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 3; args[1] = 8;
            // Column 8 (H) is the right edge of every header row, so all header text spans B to H.
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                null, worksheet, args);

            // args is replaced rather than refilled because Range needs the two corner cell
            // objects, not indexes.
            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            // After the merge, Excel shows only the top-left cell's value, which is why the text
            // is written to cell (B3) and not to range.
            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // The label comes from the resource manager, so its wording follows the current UI
            // culture. DeviceName is appended as it stands.
            cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PreobString") + ": " + DeviceName });

            // Bold is set on the merged range's font, so it covers the whole merged span.
            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            //приборы

            args = new object[2];
            // Row 4 repeats the merge, write and bold pattern for the serial number. Row 5 is
            // skipped and stays empty.
            args[0] = 4; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 4; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });

            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            args = new object[2];
            // Row 6 shows the input measuring range as "[PerMin ... PerMax]" followed by the volt
            // unit text from resources.
            args[0] = 6; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 6; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Both bounds go through System.Convert.ToString and are joined with " ... " inside
            // brackets, for example "[0 ... 250]" for bounds 0 and 250.
            cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("InputRangeMeasuringString") + ": [" + System.Convert.ToString(PerMin) + " ... " + System.Convert.ToString(PerMax) + "] " + LocRM.GetString("VoltString") });

            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            args = new object[2];
            // Row 7 carries the output range text exactly as built in StrPreobOutput. Row 8 is
            // skipped.
            args[0] = 7; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 7; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput });

            f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

            // год выпуска

            args = new object[2];
            // Rows 9 to 11 are merged and written like the rows above but skip the bold step, so
            // the year, class and connection scheme appear in regular weight.
            args[0] = 9; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 9; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });

            //класс преобразователя

            args = new object[2];
            // Row 10 holds the converter class, converted to text with System.Convert.ToString.
            args[0] = 10; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 10; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ClassString1") + ": " + System.Convert.ToString(Class) });

            //схема подключения
            args = new object[2];
            // Row 11 holds the connection scheme. Its text is always the same pair of resource
            // strings and does not depend on any device field.
            args[0] = 11; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args[0] = 11; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            args = new object[] { true };
            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph12String1") });


            // The meteo block is drawn only when IvtmInfo.exists is true. This flag also sets
            // is_ivtem and decides whether rows 14 to 18 get borders further down.
            if (IvtmInfo.exists)
            {
                args = new object[2];
                // Row 14 is the bold heading of the meteo block across B:H. Row 15 is left empty.
                args[0] = 14; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                    null, worksheet, args);

                args[0] = 14; args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                    null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MeteoParametersString") });

                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });


                // температура окружающей среды

                args = new object[2];
                // Row 16 holds the ambient temperature from IvtmInfo, turned to text with ToString
                // and followed by " C".
                args[0] = 16; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                    null, worksheet, args);

                args[0] = 16; args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                    null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });


                // Row 17 holds the pressure from IvtmInfo, followed by its unit text from
                // resources.
                args = new object[2];
                args[0] = 17; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                    null, worksheet, args);

                args[0] = 17; args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                    null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Unlike the other two readings, the pressure unit is a resource string rather
                // than a literal, so its wording follows the UI culture.
                cell.GetType().InvokeMember("Value",
              BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });


                // Row 18, the last row of the meteo block, holds the humidity followed by " %".
                // These rows are not set bold.
                args = new object[2];
                args[0] = 18; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                    null, worksheet, args);

                args[0] = 18; args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                    null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                cell.GetType().InvokeMember("Value",
              BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });

                // An offset of seven moves the first table from row 14 to row 21, leaving rows 19
                // and 20 blank below the meteo block.
                is_ivtem = 7;
            }


            // создание формы таблицы

            args = new object[2];
            // The border pass runs after all header text is written. Its ranges match the filled
            // header area, rows 3 to 11 and columns B to H.
            args[0] = 3; args[1] = 2;

            // B3 and, below, B11 give the vertical strip B3:B11 in column B.
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args[0] = 11; args[1] = 2;

            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            // Borders is read from the range and indexed through Item with the number held in
            // args.
            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

            args = new object[] { 1 };

            // Item 1 is taken on the column B strip.
            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                        null, borders, args);

            // The one-element args array is reused to carry the weight. Its index value is
            // overwritten with 3 before the Weight set, so the index and the weight must not be
            // set in the reverse order.
            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new object[2];

            // The same sequence on H3:H11 sets border item 2 with weight 3.
            args[0] = 3; args[1] = 8;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args[0] = 11; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

            args = new object[] { 2 };

            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                        null, borders, args);

            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new object[2];

            // Row 3 across B:H gets border item 3.
            args[0] = 3; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args[0] = 3; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

            args = new object[] { 3 };

            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                        null, borders, args);

            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new object[2];

            // Row 7 across B:H gets border item 4. Row 11 gets the same item further down.
            args[0] = 7; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args[0] = 7; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

            args = new object[] { 4 };

            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                        null, borders, args);

            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

            args = new object[2];

            // Row 11, the last header row, gets border item 4 on B11:H11.
            args[0] = 11; args[1] = 2;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args[0] = 11; args[1] = 8;
            cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                               null, worksheet, args);

            args = new object[] { cell, cell1 };
            range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                   null, worksheet, args);

            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

            args = new object[] { 4 };

            bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                        null, borders, args);

            args[0] = 3;
            bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


            // The meteo block uses the same four border indexes as the header: 1 on B14:B18, 2 on
            // H14:H18, 3 on row 14 and 4 on row 18. Without meteo data these rows get no borders.
            if (IvtmInfo.exists)
            {
                args = new object[2];

                // The strip runs from row 14 to row 18, the heading and the three readings. Row 15
                // is empty but still inside the strip.
                args[0] = 14; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = 18; args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 1 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];

                args[0] = 14; args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = 18; args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 2 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                args = new object[2];

                args[0] = 14; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = 14; args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 3 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];

                args[0] = 18; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = 18; args[1] = 8;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 4 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
            }

            //таблица результатов поверки

            j2 = 14 + is_ivtem;
            // last_column is the right-most column the tables use, column I (9). The date line
            // reads it later to place itself in columns last_column - 2 to last_column.
            last_column = 9;

            // Each NominalBlock entry gets one table, placed below the previous one. If
            // NominalBlock is empty, no table is drawn and j2 stays at 14 or 21 for the date line.
            for (i1 = 0; i1 < NominalBlock.Count; i1++)
            {
                args = new object[2];
                // Row j2 is the bold table heading across B to I. Tables are one column wider than
                // the header block, which ends at H.
                args[0] = j2; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                  null, worksheet, args);

                args[0] = j2; args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);


                // The heading text ends with ": " and nothing after it. The nominal value itself
                // goes two rows lower.
                cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell,
                              new object[] { LocRM.GetString("NominalValueString") + ": " });

                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });


                args = new object[2];
                // Row j2 + 2 carries this entry's nominal voltage Unom with the volt unit. Row j2
                // + 1 is left empty.
                args[0] = j2 + 2; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = j2 + 2; args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                // Unom is turned to text with System.Convert.ToString and placed between the label
                // and the unit.
                cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell,
                              new object[] { LocRM.GetString("VoltageString") + ": " + System.Convert.ToString(NominalBlock[i1].Unom) + " " + LocRM.GetString("VoltString") });




                args = new object[2];

                // The table frame starts with a strip in column B from row j2 to j2 + 3. It covers
                // only the heading rows, since the data rows get their own borders later.
                args[0] = j2; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                    null, worksheet, args);
                args[0] = j2 + 3; args[1] = 2;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                    null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 1 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];

                args[0] = j2; args[1] = 9;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = j2 + 3; args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 2 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);





                args = new object[2];

                args[0] = j2; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = j2; args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 3 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];

                args[0] = j2 + 2; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = j2 + 2; args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 4 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                args = new object[2];

                args[0] = j2 + 3; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = j2 + 3; args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 4 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                // Row j2 + 3 is the column heading row. args[0] keeps this row for the cells that
                // follow, so only args[1] changes to step across columns 2, 3, 4, 5, 6 and 8.
                args = new object[2];
                args[0] = j2 + 3; args[1] = 2;

                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell,
                              new object[] { LocRM.GetString("NumberTestPointString") });

                

                // Column 3 is written on the same row because args still holds j2 + 3 in args[0].
                args[1] = 3;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                // The column 3 heading depends on PreobOutput. Values below 4 give a voltage
                // heading in volts, while 4 and above give a current heading in milliamperes. The
                // data written beneath comes from PostValue either way.
                if (PreobOutput < 4)
                {
                    cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell,
                          new object[] { "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString") });
                }
                else
                {
                    cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell,
                          new object[] { "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString") });
                }

                // Columns 4 and 5 both have voltage headings, one with the reference abbreviation
                // and one with the converter abbreviation. They receive EtValue and RealValue on
                // the data rows.
                args[1] = 4;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell,
                              new object[] { "U " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltString") });

                args[1] = 5;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);
                cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell,
                              new object[] { "U " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VoltString") });


                args[1] = 6;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                // The error column heading depends on ErrorType. A value of 2 labels the error in
                // volts, and any other value labels it in percent. The error values below are
                // written unchanged from results either way.
                if (ErrorType == 2)
                {
                    cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell,
                              new object[] { LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltString") });
                }
                else
                {
                    cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell,
                              new object[] { LocRM.GetString("ErrorString") + ", %" });
                }


                // Column 8 heads the error limit. Column 7 gets no heading of its own because it
                // is merged into column 6 next.
                args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                cell.GetType().InvokeMember("Value",
                              BindingFlags.SetProperty, null, cell,
                              new object[] { LocRM.GetString("ErrorLimitString1") });


                args = new object[2];
                args[0] = j2 + 3; args[1] = 6;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = j2 + 3; args[1] = 7;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);


                args = new object[2];
                args[0] = j2 + 3; args[1] = 8;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = j2 + 3; args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);


                for (j1 = 0; j1 < 6; j1++)
                {
                    args = new object[2];
                    args[0] = j2 + 3; args[1] = 2+j1;
                    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                       null, worksheet, args);

                    // Borders here is read from a single cell rather than a range, so each heading
                    // cell gets its own edge.
                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

                    args = new object[] { 2 };

                    bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                                null, borders, args);

                    args[0] = 3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);




                }

                

                


                // Test point numbering restarts at 1 for every table. j3 grows only when a row is
                // written, so the rows stay contiguous even when most results are skipped.
                j3 = 1;

                // prof_list and results are walked in parallel by the same index, so the entry at
                // j1 in each list describes the same test point. results is read only where the
                // mode matches, but for those indexes it must hold an element.
                for (j1 = 0; j1 < prof_list.Count; j1++)
                {
                    // A result joins this table only when its prof_list mode equals this entry's
                    // number and its state is 1; any other state is left out. For example, with
                    // modes [1, 2, 1] and states [1, 1, 0], the table for number 1 gets only the
                    // first entry, on row j2 + 4.
                    if (prof_list[j1].mode == NominalBlock[i1].number && results[j1].state == 1)
                    {
                        args = new object[2];
                        // The data row is j2 + 3 + j3, so the first point sits directly under the
                        // heading row j2 + 3.
                        args[0] = j2 + 3 + j3; args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                           null, worksheet, args);


                        // The point number is passed as an int, so the cell holds a number rather
                        // than text.
                        cell.GetType().InvokeMember("Value",
                                      BindingFlags.SetProperty, null, cell,
                                      new object[] { j3 });


                        args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                           null, worksheet, args);

                        // Columns 3 to 6 receive PostValue, EtValue, RealValue and error as they
                        // are. Any rounding or number format is left to Excel.
                        cell.GetType().InvokeMember("Value",
                                      BindingFlags.SetProperty, null, cell,
                                      new object[] { results[j1].PostValue });

                        args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                           null, worksheet, args);

                        cell.GetType().InvokeMember("Value",
                                      BindingFlags.SetProperty, null, cell,
                                      new object[] { results[j1].EtValue });

                        args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                           null, worksheet, args);

                        cell.GetType().InvokeMember("Value",
                                      BindingFlags.SetProperty, null, cell,
                                      new object[] { results[j1].RealValue });


                        args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                           null, worksheet, args);

                        cell.GetType().InvokeMember("Value",
                                      BindingFlags.SetProperty, null, cell,
                                      new object[] { results[j1].error });


                        // F:G is merged after the error is written to F, so the value stays
                        // visible in the merged cell.
                        args = new object[2];
                        args[0] = j2 + 3 + j3; args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                               null, worksheet, args);
                        args[1] = 7;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                    null, worksheet, args);

                        args = new object[] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                               null, worksheet, args);

                        args = new object[] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);



                        args = new object[2];
                        args[0] = j2 + 3 + j3; args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                           null, worksheet, args);

                        cell.GetType().InvokeMember("Value",
                                      BindingFlags.SetProperty, null, cell,
                                      new object[] { results[j1].max_error });

                        args = new object[2];
                        args[0] = j2 + 3 + j3; args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                           null, worksheet, args);

                        args[1] = 9;
                        cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                    null, worksheet, args);

                        args = new object[] { cell, cell1 };
                        range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                               null, worksheet, args);

                        args = new object[] { true };
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);


                        args = new object[2];

                        args[0] = j2 + 3 + j3; args[1] = 2;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                           null, worksheet, args);

                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

                        args = new object[] { 1 };

                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                                    null, borders, args);
                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);



                        args = new object[2];

                        args[0] = j2 + 3 + j3; args[1] = 3;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                   null, worksheet, args);

                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

                        args = new object[] { 1 };

                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                                    null, borders, args);

                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);



                        args = new object[2];

                        args[0] = j2 + 3 + j3; args[1] = 4;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                   null, worksheet, args);

                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

                        args = new object[] { 1 };

                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                                    null, borders, args);

                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);


                        args = new object[2];

                        args[0] = j2 + 3 + j3; args[1] = 5;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                   null, worksheet, args);
                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

                        args = new object[] { 1 };

                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                                    null, borders, args);

                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];
                        args[0] = j2 + 3 + j3; args[1] = 6;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                   null, worksheet, args);

                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

                        args = new object[] { 1 };

                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                                    null, borders, args);

                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];

                        args[0] = j2 + 3 + j3; args[1] = 8;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                   null, worksheet, args);

                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

                        args = new object[] { 1 };

                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                                    null, borders, args);

                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        args = new object[2];

                        args[0] = j2 + 3 + j3; args[1] = 9;
                        cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                                   null, worksheet, args);

                        borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

                        args = new object[] { 2 };

                        bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                                    null, borders, args);

                        args[0] = 3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                        

                        // The counter advances only after a row is fully written and bordered, so
                        // the next matching result lands on the next row.
                        j3++;
                    }

                }


                args = new object[2];

                // With no matching results, j3 is still 1, and the border lands on row j2 + 4,
                // directly under the heading row.
                args[0] = j2 + 3 + j3; args[1] = 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[0] = j2 + 3 + j3; args[1] = 9;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

                args = new object[] { 3 };

                bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,
                                            null, borders, args);

                // The weight is again 3. After this, the row counter moves to j2 + 3 + j3 +
                // shift_tables, which is 20 + shift_tables in the example above, so shift_tables
                // sets the gap before the next table or the date line.
                args[0] = 3;
                bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

                // отступ вниз до следующей таблицы
                j2 = j2 + 3 + j3+shift_tables;
            }


            // дата поверки
            if (EtNumber != 0)
            {
                // The date line is written only when EtNumber is non-zero. It goes on row j2,
                // which the last table left at its closing row plus shift_tables, or which stays
                // at the first table row when NominalBlock is empty.
                args = new object[2];
                // The column is last_column - 2, which is G (7) because last_column is 9.
                args[0] = j2; args[1] = last_column-2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                // CalibrationDate is shown in short date form after the label, with two spaces
                // after the colon.
                cell.GetType().InvokeMember("Value",
                          BindingFlags.SetProperty, null, cell,
                          new object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });

                // G is fetched again here as the left corner of the merge, with last_column (I) as
                // the right corner.
                args[1] = last_column-2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                   null, worksheet, args);

                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,
                                    null, worksheet, args);

                args = new object[] { cell, cell1 };
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,
                                                       null, worksheet, args);

                args = new object[] { true };
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty,
                                        null, range, null);
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,
                               null, f, new object[] { true });
            }
        }
    }
}
