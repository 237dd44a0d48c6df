/*
 * Writes a meter test report into an Excel worksheet through late-bound COM calls, for a
 * three-phase reactive power meter. The single method reads class members of ReportForm: device
 * details for the header, IvtmInfo for the weather block, NominalBlock for the list of tables, and
 * prof_list together with results, matched by index, for the test point rows. A running row
 * counter places everything from top to bottom, so where a table lands depends on how many points
 * the tables above it showed. The class-level worksheet must already refer to a worksheet object,
 * and the class members args and last_column are overwritten here.
 */
using System;
using System.Xml.Serialization;
using System.Reflection;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using DeviceExchange;
using DataCnv;
using System.Drawing.Imaging;
using SourceGrid2;
using Microsoft.Office.Interop.Excel;

namespace MivaDex
{
	/// <summary>
	/// Сводка для ReportForm.
	/// </summary>
	public partial class ReportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Вывод отчета в EXCEL
		/// </summary>
		private void ExportGeomReactivePowerMeter33()
		{
			// Writes the whole calibration sheet in one pass, from top to bottom: the header frame
			// in rows 3 to 8 and columns 2 to 8, the optional weather frame in rows 11 to 15, one
			// table per NominalBlock entry, and finally the testing date. Every Excel call goes
			// through InvokeMember on the object's runtime type. The fields worksheet, cell,
			// cell1, range, f, borders and border are plain object references that each step
			// overwrites, so no step may rely on one of them keeping a value from an earlier step.
			// Cells takes the row first and the column second, both counted from 1.
			int i, j, u;
			string str;
			// Holds the ratio Q / S of the current test point, not a power value. It is shown in
			// the "Q / S" column with an L or C suffix.
			double reactivePower;
			// Both branches of the zero check on apparent power assign it, so when the Q / S text
			// is built it always holds 'L' or 'C'. Convert.ToString turns the char into a
			// one-character string, which follows the number after a single space.
			char apparentPowerSign;

			// First row of the first result table. It stays 11 without weather data and becomes 18
			// when rows 11 to 15 hold the weather block. After each table it moves below that
			// table, and every later row number is computed from it.
			int starting_line = 11;

			// One two-element args array serves both corners. It is filled for the top-left cell,
			// then its entries are overwritten for the bottom-right cell, and only after that is
			// it replaced by the pair of cell objects that Range expects. Reordering these steps
			// would pass row and column numbers to Range or cells to Cells.
			args = new object[2] {3, 2};
			// Cells is read as a parameterized property. InvokeMember with GetProperty passes both
			// args entries as its arguments, row first, and returns a range object for that one
			// cell. No call in the method uses the typed interop interfaces. Every property is
			// reached by name through the runtime type of the object at hand.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 3;
			args[1] = 8;
			// Both corners lie on row 3, so the range built next is one row high and covers
			// columns 2 to 8. These seven cells become one merged line.
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			// Range called with two cell objects returns the rectangle that has them as opposite
			// corners. Every merge, frame line and bold font in the method goes through a range
			// built this way from two Cells results, never from an address string.
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]{true};
			// MergeCells receives its new value, true, as the only args entry. The same
			// one-element form is used for every SetProperty call in the method that does not
			// write a cell value.
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// The text goes into the top-left cell of the merged area, because that is the only
			// cell whose value a merged range shows. Bold is set on the font of the whole range.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("MeterString") + ": " + DeviceName});
			// Font takes no arguments, so null is passed. f then refers to the font of the whole
			// merged range. Bold is set through a fresh one-element array, so args is left as it
			// was.
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

			// Row 4 holds the serial number, laid out like row 3. Row 5 is skipped and stays empty
			// inside the header frame.
			args = new object[2] {4, 2};
			// Row 4 repeats the row 3 sequence exactly: top-left cell, bottom-right cell, range,
			// merge, value, then bold.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 4;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// Number is appended by string concatenation, so its ToString text follows the label
			// and the colon. If Number were a null reference, the concatenation would leave only
			// the label and the colon.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("SerialNumberString1") + ": " + Number});
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

			// Rows 6 to 8 hold year, class and connection scheme in normal weight. Only rows 3 and
			// 4 are bold.
			args = new object[2] {6, 2};
			// Row 6 starts the header lines that have no Font step after their value. These cells
			// keep whatever font weight they had before the export ran.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 6;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// The year label is a fixed literal and not a LocRM lookup. Unlike the other header
			// lines, it stays the same whatever resource culture LocRM uses. Year is appended by
			// concatenation.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"Год выпуска: " + Year});

			args = new object[2] {7, 2};
			// Row 7 is merged over columns 2 to 8 like the other header lines, so the class text
			// can run across the whole header width.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 7;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// If Class is numeric, Convert.ToString formats it in the current culture, so a
			// fractional class shows that culture's decimal separator. If it is already a string,
			// it is used unchanged.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class)});

			args = new object[2] {8, 2};
			// Row 8 is the last header row. Its bottom edge forms the bottom line of the header
			// frame drawn further down, so text written below row 8 would fall outside the frame.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// The connection scheme is always the three-phase entry from the resources. It is not
			// read from the meter data.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph33String1")});

			// Weather block, written only when IvtmInfo reports readings. It uses rows 11 to 15
			// with the same column span, 2 to 8, as the header. Row 12 stays empty between the
			// title and the values.
			if (IvtmInfo.exists)
			{
				// The weather title goes in row 11, bold and merged over columns 2 to 8 like the
				// header lines.
				args = new object[2] { 11, 2 };
				// Row 11 is also the default title row of the first table. The weather block can
				// take it only because starting_line becomes 18 at the end of this branch, before
				// any table is placed.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 11;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				// The title row holds only the resource caption. Each of the three readings goes
				// on its own row below.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MeteoParametersString") });
				f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

				// The values start at row 13. Temperature and humidity get fixed unit text, while
				// the pressure unit comes from the resources.
				args = new object[2] { 13, 2 };
				// Row 13 is merged over the same columns as the title, so each reading fills one
				// wide line and no value is clipped at a column border.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 13;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				// Temperature, pressure and humidity are converted with ToString() in the current
				// culture and joined with their units, so these cells hold text, not numbers.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

				args = new object[2] { 14, 2 };
				// Row 14 holds the pressure and is merged in the same way as row 13.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 14;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				// The pressure line is the only one that takes its unit from the resources. The
				// unit follows the value after one space, while the temperature unit above is a
				// literal.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });

				args = new object[2] { 15, 2 };
				// Row 15 holds the humidity. It is the last row inside the weather frame.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				// Humidity gets a literal percent sign after a space. If a reading row is added
				// here, the value 18 given to starting_line below and the frame rows 11 to 15
				// further down must move with it. Otherwise the first table or the frame would
				// overlap the new row.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });

				// Tables start three rows below the weather frame, because row 11 now holds the
				// weather title.
				starting_line = 18;
			}

			// The header frame is drawn as four edges of the block rows 3 to 8, columns 2 to 8:
			// left edge of column 2, right edge of column 8, top edge of row 3 and bottom edge of
			// row 8. Edges set on a whole range mark only its outline, so no inner lines appear.
			args = new object[2] { 3, 2 };
			// The left edge is set on a one-column range, column 2 from row 3 to row 8, so it
			// draws one continuous vertical line down the whole header.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 8;
			args[1] = 2;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			// The one-element args array first carries the edge index for Borders.Item and is then
			// reused for the weight. The Item call must therefore come before its first entry is
			// overwritten.
			args = new object[1]{XlBordersIndex.xlEdgeLeft};
			// The enum value is boxed into args and passed to the late-bound Item property. Item
			// returns the Border object for that edge of the range, and that object is kept in
			// border.
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			args[0] = XlBorderWeight.xlThin;
			// Weight receives the same args array, which now holds xlThin in place of the edge
			// index. Every frame and cell line in the method is thin.
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			args = new object[2] { 3, 8 };
			// Column 8 from row 3 to row 8 forms the right side of the frame. It is the same
			// column where every merged header line ends.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			args = new object[1]{XlBordersIndex.xlEdgeRight};
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			args[0] = XlBorderWeight.xlThin;
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			args = new object[2]{3, 2};
			// For the top edge the range is row 3 alone across columns 2 to 8, so one horizontal
			// line runs above the device name.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 3;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			args = new object[1]{XlBordersIndex.xlEdgeTop};
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			args[0] = XlBorderWeight.xlThin;
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			args = new object[2]{8, 2};
			// Row 8 across columns 2 to 8 takes the bottom edge, so the empty row 5 between the
			// serial number and the year stays inside the frame.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]{cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			args = new object[1]{XlBordersIndex.xlEdgeBottom};
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			args[0] = XlBorderWeight.xlThin;
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			// Frame around the weather rows 11 to 15, drawn the same way as the header frame.
			// These row numbers must match the rows used above when the weather values were
			// written.
			if (IvtmInfo.exists)
			{
				args = new object[2] {11, 2};
				// Column 2 from row 11 to row 15 forms the left side of the weather frame. The
				// corner pair is built with the same pattern as for the header.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 15;
				args[1] = 2;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]{cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1]{XlBordersIndex.xlEdgeLeft};
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = XlBorderWeight.xlThin;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				args = new object[2] {11, 8};
				// Column 8 from row 11 to row 15 forms the right side. It matches the merged width
				// of the weather lines.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]{cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1]{XlBordersIndex.xlEdgeRight};
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = XlBorderWeight.xlThin;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				args = new object[2] {11, 2};
				// Row 11 across columns 2 to 8 takes the top edge above the weather title.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 11;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]{cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1]{XlBordersIndex.xlEdgeTop};
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = XlBorderWeight.xlThin;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				args = new object[2] {15, 2};
				// Row 15 takes the bottom edge under the humidity line. Rows 16 and 17 stay blank
				// before the first table title at row 18.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]{cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1]{XlBordersIndex.xlEdgeBottom};
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = XlBorderWeight.xlThin;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
			}

			// основные параметры и результаты счетчика

			for (int b = 0; b < NominalBlock.Count; b++)
			{
				// Each NominalBlock entry produces one table whose layout depends on Type: 0 is
				// the reactive power error table, 1 the creep table and 2 the sensitivity table. A
				// Type with no case writes nothing and leaves both starting_line and last_column
				// unchanged, so the next block starts on the same row.
				switch (NominalBlock[b].Type)
				{
				// Type 0 layout, counted from starting_line: +0 title, +1 meter constant, +2
				// empty, +3 "nominal values" caption, +4 nominal voltage, +5 nominal current, +6
				// column headers, then one data row per shown test point from +7 on. The table
				// spans columns 2 to 14.
				case 0:
				{
					// Kept for the testing date written after all blocks. Only the value set by
					// the last block that has a case is used there.
					last_column = 14;

					// The title row is merged across columns 2 to 14, the full width of a type 0
					// table. Example without weather data: title 11, constant 12, blank 13,
					// caption 14, voltage 15, current 16, column headers 17, and the first data
					// row at 18.
					args = new object[2] {starting_line, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// The heading is built from three resource strings, the last one in
					// parentheses. It is written into column 2, the left cell of the merge.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveGeomPowerString") + ")"});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					// Meter constant row: the block's Const followed by its unit string, bold like
					// the title.
					args = new object[2] {starting_line + 1, 2};
					// Row +1 holds the constant. Row +2 is never written by any table type, so it
					// stays blank between the constant and the nominal values caption.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 1;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// If Const is numeric, Convert.ToString formats it in the current culture. The
					// unit text from the resources follows after one space.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[b].Const) + " " + LocRM.GetString("ConstReactivePowerObString")});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					args = new object[2] {starting_line + 3, 2};
					// Row +3 is merged across the table width like the title, so the caption sits
					// on one wide line.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 3;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// The caption in row +3 is bold. The nominal values in rows +4 and +5 are not.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NominalValuesString") + ": "});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					args = new object[2] {starting_line + 4, 2};
					// Row +4 holds the nominal line voltage ULinnom, followed by a volt unit from
					// the resources.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 4;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[b].ULinnom) + " " + LocRM.GetString("VoltString")});

					args = new object[2] {starting_line + 5, 2};
					// Row +5 holds the nominal current Inom with an ampere unit. Its bottom edge,
					// drawn further down, becomes the line between the captions and the column
					// headers.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 5;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[b].Inom) + " " + LocRM.GetString("AmperString")});

					// Outer frame of the caption rows and the column header row: the left edge of
					// column 2 and the right edge of column 14 from +0 to +6, and a top edge over
					// row +0. The data rows below get their own edges, row by row.
					args = new object[2]{starting_line, 2};
					// The left frame line covers column 2 from row +0 to row +6. Below +6, each
					// data row adds its own left edge on column 2, so the side line runs as far
					// down as the table has rows.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 2;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeLeft};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line, 14};
					// Column 14 from row +0 to row +6 forms the right side of the caption part.
					// Each data row extends it with a right edge on column 14.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeRight};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line, 2};
					// Row +0 across columns 2 to 14 takes the top edge, the first line of the
					// table.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeTop};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					// The bottom edges of rows +5 and +6 draw one line between the captions and
					// the column headers and another under the column headers.
					args = new object[2]{starting_line + 5, 2};
					// Row +5 across columns 2 to 14 takes the bottom edge. It is the upper of the
					// two horizontal lines around the header row.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 5;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeBottom};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line + 6, 2};
					// Row +6 across columns 2 to 14 takes the bottom edge, so the first data row
					// at +7 starts directly under a line.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeBottom};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					// Column headers: 2 point number, 3 to 5 line voltages, 6 to 8 phase currents,
					// 9 the Q / S ratio, 10 reactive power, 11 and 12 merged for the error, 13 and
					// 14 merged for the error limit. Only columns 11 and 13 of the pairs get text,
					// because each is the left cell of its merged pair.
					args = new object[2]{starting_line + 6, 2};
					// Between the following Cells calls only args[1] changes, so args[0] keeps the
					// header row +6 for every column of this run. The array is replaced only when
					// the merges below build a new one.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumberTestPointString")});
					args[1] = 3;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(ab), " + LocRM.GetString("VoltString")});
					args[1] = 4;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(bc), " + LocRM.GetString("VoltString")});
					args[1] = 5;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(ca), " + LocRM.GetString("VoltString")});
					args[1] = 6;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(a), " + LocRM.GetString("AmperString")});
					args[1] = 7;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(b), " + LocRM.GetString("AmperString")});
					args[1] = 8;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(c), " + LocRM.GetString("AmperString")});
					args[1] = 9;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// The Q / S header is literal text, not a resource string. It matches the
					// ratio text written in column 9 of each data row.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"Q / S"});
					args[1] = 10;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"Q, " + LocRM.GetString("VarString")});
					args[1] = 11;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// The error header gets a literal percent unit. Column 12 gets no header text
					// because it becomes the right half of the merge below.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ErrorString") + ", %"});
					args[1] = 13;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ErrorLimitString1")});

					// Merges header cells 11–12 and 13–14. Every data row merges the same pairs,
					// so the column widths line up down the table.
					args = new object[2]{starting_line + 6, 11};
					// A fresh args array is built here, because the old one still holds the header
					// row and column 13 from the last header write.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 12;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					args = new object[2]{starting_line + 6, 13};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

					// Right edges of the 11 header cells from column 2 to column 12. The right
					// edge of column 14 comes from the outer frame drawn above.
					for (i = 0; i < 11; i++)
					{
						// i runs from 0 to 10, so 2 + i covers columns 2 to 12. Each step reads
						// the Borders of one header cell, not of a range.
						args = new object[2]{starting_line + 6, 2 + i};
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1]{XlBordersIndex.xlEdgeRight};
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = XlBorderWeight.xlThin;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
					}

					// u numbers the shown test points from 1 and also sets the row offset: point u
					// goes in row starting_line + 6 + u. It counts only points that pass the
					// filter, so the numbering in column 2 has no gaps even when points are
					// skipped.
					u = 1;
					// results is read with the same index as prof_list, so it must hold at least
					// prof_list.Count entries. A point is shown only when its mode equals this
					// block's number and its result state is 1. Any other point leaves no row and
					// does not advance u.
					for (i = 0; i < prof_list.Count; i++)
					{
						// Because && short-circuits, results[i] is read only when the mode
						// matches. Example: prof_list modes 1, 2, 1, every state 1 and block
						// number 1 give rows for points 0 and 2, numbered 1 and 2 in column 2.
						// Point 1 is left for a block whose number is 2.
						if ((prof_list[i].mode == NominalBlock[b].number) && (results[i].state == 1))
						{
							// Column 2 gets u as a boxed integer, so the point number is stored as
							// a number and not as text.
							args = new object[2]{starting_line + 6 + u, 2};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {u});
							args = new object[2]{starting_line + 6 + u, 3};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// Each measured value is printed with up to 8 decimal places in the
							// current culture. It is then cut to at most 8 characters, with no
							// further rounding, and parsed back in the same culture, so the cell
							// holds a number and not text. The sign, the integer digits and the
							// decimal separator all count toward the 8. Example: Uab =
							// 220.123456789 prints as "220.12345679", is cut to "220.1234" and is
							// written as 220.1234. Ia = 5 prints as "5" and is written as 5.
							str = results[i].zam.Uab.ToString("0.########");
							// A text of exactly 8 characters takes the else branch, but
							// Substring(0, 8) returns it whole, so both branches agree at that
							// length. Only longer texts are cut. Example with a negative value:
							// -12.3456789 prints as "-12.3456789" and is cut to "-12.3456", which
							// leaves four decimals because the minus sign takes one of the 8
							// places.
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 4};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// Ubc goes into column 4 through the same print, cut and parse steps.
							str = results[i].zam.Ubc.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 5};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// Uca goes into column 5 in the same way.
							str = results[i].zam.Uca.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 6};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// The phase currents start in column 6 and follow the same rule.
							// Example: Ia = 0.123456789 prints as "0.12345679", is cut to
							// "0.123456" and is written as 0.123456.
							str = results[i].zam.Ia.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 7};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// Ib goes into column 7 with the same 8-character limit.
							str = results[i].zam.Ib.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 8};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// Ic goes into column 8, the last of the six measured values in the
							// row.
							str = results[i].zam.Ic.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 9};
							// The cell object is fetched first. Its text is written only after the
							// ratio and the suffix are settled in the branches below.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// When apparent power is exactly zero, the division is skipped and the
							// cell shows "1 L", so no infinite or NaN ratio reaches the sheet.
							if (results[i].zam.SpolnS != 0.0)
							{
								// The ratio divides the QreaktGeomS value of the result's zam
								// member by its SpolnS value. Example: Q = 60 and S = 100 give
								// 0.6. With positive P the suffix is 'L', and the cell shows "0.6
								// L".
								reactivePower = results[i].zam.QreaktGeomS / results[i].zam.SpolnS;
								// The suffix follows the sign of P times Q. Equal signs, or a zero
								// in either factor, give 'L', and opposite signs give 'C'.
								if (results[i].zam.PaktS*results[i].zam.QreaktGeomS >= 0)
									apparentPowerSign = 'L';
								else
									apparentPowerSign = 'C';
							}
							else
							{
								// In this branch PaktS is never read, so the suffix does not
								// depend on the active power.
								reactivePower = 1.0;
								apparentPowerSign = 'L';
							}

							// The ratio is cut to 5 characters, or to 6 when it is negative so the
							// minus sign does not take a digit. That leaves three decimal places
							// for a value below 1 in magnitude. Example: Q = 70.71068 and S = 100
							// give "0.707107", which is cut to "0.707" and shown as "0.707 L". Q =
							// -50 and S = 100 with positive P give "-0.5", which is short enough
							// to pass whole, and the cell shows "-0.5 C".
							if (reactivePower < 0.0)
								j = 6;
							else
								j = 5;

							// Written as text because of the suffix, unlike the numeric cells
							// around it. A ratio of exactly 1 prints as "1".
							str = reactivePower.ToString("0.######");
							// The "0.######" format rounds to six decimals before the cut, so a
							// small positive ratio such as 0.0000001 prints as "0" and the cell
							// shows "0" followed by its suffix. A negative example: -0.8660254
							// prints as "-0.866025", which j = 6 cuts to "-0.866".
							if (str.Length < j)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {str + " " + Convert.ToString(apparentPowerSign)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {str.Substring(0, j) + " " + Convert.ToString(apparentPowerSign)});

							// Column 10 holds Q itself, printed with up to 9 decimal places, cut
							// to 8 characters (9 when negative) and parsed back into a number.
							// Example: Q = 1234.56789 prints as "1234.56789" and becomes 1234.567.
							// Q = -12.5 prints as "-12.5" and passes unchanged.
							args = new object[2]{starting_line + 6 + u, 10};
							// Column 10 holds Q itself, written as a number, while the ratio
							// beside it is text.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// The extra place for a negative Q keeps the minus sign from taking a
							// digit, as with the ratio in column 9.
							if (results[i].zam.QreaktGeomS < 0.0)
								j = 9;
							else
								j = 8;
							// The format allows nine decimals, one more than the voltages and
							// currents, before the cut to j characters. Example: Q =
							// 0.000123456789 prints as "0.000123457", is cut to "0.000123" and is
							// written as 0.000123.
							str = results[i].zam.QreaktGeomS.ToString("0.#########");
							if (str.Length < j)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, j))});
							// Column 11 gets the error exactly as stored in the result, with no
							// cutting, and is then merged with column 12 like its header. Only the
							// left cell holds a value, so the merge drops nothing.
							args = new object[2]{starting_line + 6 + u, 11};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].error});
							args = new object[2]{starting_line + 6 + u, 11};
							// The left cell is fetched again into a fresh args array. Only args[1]
							// then moves to 12 for the right corner of the merge.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args[1] = 12;
							cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[2] { cell, cell1 };
							range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[1] { true };
							range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

							// Column 13 gets max_error, the limit for this point, merged with
							// column 14 in the same way.
							args = new object[2]{starting_line + 6 + u, 13};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error});
							args = new object[2]{starting_line + 6 + u, 13};
							// As for column 11, the left cell is fetched again and only args[1]
							// moves, to 14 here, for the right corner.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args[1] = 14;
							cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[2]{cell, cell1};
							range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[1]{true};
							range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

							// Row edges: a left edge on each of columns 2 to 11 and on column 13,
							// and a right edge on column 14. Columns 12 and 14 get no left edge
							// because they are the right halves of merged pairs, so each visible
							// column is outlined once.
							args = new object[2]{starting_line + 6 + u, 2};
							// The left edge of column 2 carries the outer left line of the table
							// down through this row.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 3};
							// Columns 3 to 10 each get their own left edge. These edges draw the
							// vertical lines between neighbouring values in the row.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 4};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 5};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 6};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 7};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 8};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 9};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 10};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 11};
							// The left edge of column 11 separates Q from the merged error pair.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 13};
							// The left edge of column 13 separates the error pair from the limit
							// pair.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 14};
							// The right edge of column 14 carries the outer right line of the
							// caption frame down through this row.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeRight};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
							// Advanced only for shown points, so after the loop u equals the
							// number of shown points plus one.
							u++;
						}
					}

					// нижняя граница
					args = new object[2]{starting_line + 6 + u, 2};
					// The closing line is drawn as the top edge of the row after the last data
					// row, row starting_line + 6 + u. When no point is shown, u is still 1, and
					// the line falls directly under the column header row and closes an empty
					// table.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// The right corner of the closing range is column 14 on the same row, so the
					// line spans the full table width.
					args[0] = starting_line + 6 + u;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeTop};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
					// The next block starts shift_tables rows below the closing row. Example:
					// starting_line 18 and three shown points leave u = 4. The data sits in rows
					// 25 to 27, the closing edge is on row 28, and the next table starts at row 28
					// + shift_tables.
					starting_line = starting_line + 6 + u + shift_tables;
					// The new starting_line is the title row of the next NominalBlock entry.
					break;
				}

				// Type 1, creep test. It has the same caption rows as type 0, but the table spans
				// only columns 2 to 9 and has no nominal current, current columns or power
				// columns.
				case 1:
				{
					// This table is narrower, so a testing date written after a creep block lands
					// in columns 7 to 9.
					last_column = 9;

					// The creep title row is merged across columns 2 to 9 only, the width of this
					// narrower table.
					args = new object[2] {starting_line, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// The creep heading is a single resource string, without the power wording
					// used by types 0 and 2.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("SamohodMode")});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					args = new object[2] {starting_line + 1, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 1;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// This is the same constant line as in type 0, bold as well, but merged only
					// to column 9.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[b].Const) + " " + LocRM.GetString("ConstReactivePowerObString")});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					args = new object[2] {starting_line + 3, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 3;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// Row +3 holds the bold nominal values caption.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NominalValuesString") + ": "});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					args = new object[2] {starting_line + 4, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 4;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// The nominal voltage is the only nominal value that a creep table prints.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[b].ULinnom) + " " + LocRM.GetString("VoltString")});

					args = new object[2] {starting_line + 5, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 5;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// Row +5, which holds the nominal current in the other types, is merged and
					// left blank. The column headers therefore still sit at +6, and the frame and
					// bottom edges use the same offsets as in types 0 and 2.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{""});

					args = new object[2]{starting_line, 2};
					// From here the frame and divider lines repeat the type 0 offsets, with column
					// 9 in place of column 14.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 2;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeLeft};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line, 9};
					// Column 9 from row +0 to row +6 forms the right side of the caption part.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeRight};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line, 2};
					// The top edge runs over the title row, columns 2 to 9.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeTop};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line + 5, 2};
					// The bottom edge under the blank row +5 separates the captions from the
					// header row.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 5;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeBottom};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line + 6, 2};
					// The bottom edge under the header row +6 puts a line above the first data
					// row.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeBottom};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					// Column headers: 2 point number, 3 to 5 line voltages, 6 and 7 merged for the
					// pulse count, 8 and 9 merged for the tolerance.
					args = new object[2]{starting_line + 6, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// The headers for the point number and the voltages, columns 2 to 5, match
					// type 0. After column 5 the creep table switches to its own headers.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumberTestPointString")});
					args[1] = 3;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(ab), " + LocRM.GetString("VoltString")});
					args[1] = 4;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(bc), " + LocRM.GetString("VoltString")});
					args[1] = 5;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(ca), " + LocRM.GetString("VoltString")});
					args[1] = 6;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// The pulse count header sits in column 6. Column 7 gets no text because it
					// becomes the right half of the merge below.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumImpString")});
					args[1] = 8;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// The tolerance header goes into column 8, the left cell of the pair made of
					// columns 8 and 9.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("DopuskString")});

					args = new object[2]{starting_line + 6, 6};
					// Header cells 6 and 7 are merged so the pulse count column is two cells wide,
					// like in the data rows.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 7;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

					args = new object[2]{starting_line + 6, 8};
					// Header cells 8 and 9 are merged for the tolerance column.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

					// Right edges of the header cells from column 2 to column 7. The right edge of
					// column 9 comes from the outer frame.
					for (i = 0; i < 6; i++)
					{
						// i runs from 0 to 5, so 2 + i covers columns 2 to 7.
						args = new object[2]{starting_line + 6, 2 + i};
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1]{XlBordersIndex.xlEdgeRight};
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = XlBorderWeight.xlThin;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
					}

					// Same filter as in type 0: u is both the point number and the row offset.
					u = 1;
					for (i = 0; i < prof_list.Count; i++)
					{
						// This is the same mode and state filter as in type 0, and && again skips
						// reading results[i] when the mode does not match.
						if ((prof_list[i].mode == NominalBlock[b].number) && (results[i].state == 1))
						{
							args = new object[2]{starting_line + 6 + u, 2};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// The point number goes into column 2 as a boxed integer.
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {u});
							args = new object[2]{starting_line + 6 + u, 3};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// Voltages are cut to 8 characters in the same way as in type 0.
							str = results[i].zam.Uab.ToString("0.########");
							// A text of exactly 8 characters takes the else branch, where
							// Substring(0, 8) keeps the whole text.
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 4};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							str = results[i].zam.Ubc.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 5};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							str = results[i].zam.Uca.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});

							// NumImp goes into merged columns 6 and 7, and max_error into merged
							// columns 8 and 9. Both are written as stored, without cutting.
							args = new object[2] { starting_line + 6 + u, 6 };
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// NumImp is boxed and written into column 6. This code applies no
							// formatting to it.
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[i].NumImp });
							args = new object[2] { starting_line + 6 + u, 6 };
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args[1] = 7;
							cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[2] { cell, cell1 };
							range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[1] { true };
							range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
							args = new object[2] { starting_line + 6 + u, 8 };
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// max_error goes into column 8, under the tolerance header.
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error});
							args = new object[2] { starting_line + 6 + u, 8 };
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args[1] = 9;
							cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[2] { cell, cell1 };
							range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[1] { true };
							range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

							// Left edges on columns 2 to 6 and 8, and a right edge on column 9.
							// Column 7 gets no edge because it is the right half of a merged pair.
							args = new object[2]{starting_line + 6 + u, 2};
							// The left edge of column 2 carries the table's left line down through
							// this row.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 3};
							// Columns 3 to 5 get left edges, which draw the lines between the
							// voltage values.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 4};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 5};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 6};
							// The left edge of column 6 separates the voltages from the merged
							// pulse pair.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 8};
							// The left edge of column 8 separates the two merged pairs.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 9};
							// The right edge of column 9 carries the outer right line of the frame
							// down through this row.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeRight};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
							// u counts only shown points, so the closing edge below lands on the
							// row right after the last of them.
							u++;
						}
					}
					// нижняя граница
					args = new object[2]{starting_line + 6 + u, 2};
					// Closing edge under the last data row, placed the same way as in type 0. With
					// no shown points it sits directly under the column headers.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// The closing range runs to column 9, the width of the creep table.
					args[0] = starting_line + 6 + u;
					args[1] = 9;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeTop};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
					// The next block starts shift_tables rows below the closing row, as in type 0.
					starting_line = starting_line + 6 + u + shift_tables;
					// starting_line now holds the title row of the next table.
					break;
				}

				// Type 2, sensitivity test. It uses the same layout, width and columns as type 0,
				// but the title adds the sensitivity mode text, column 11 shows the pulse count
				// instead of the error, and column 13 carries the minimum heading.
				case 2:
				{
					// Same width as type 0, so a testing date after this block goes into columns
					// 12 to 14.
					last_column = 14;

					args = new object[2] {starting_line, 2};
					// The title row is merged across columns 2 to 14, as in type 0.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					// The title repeats the type 0 wording and appends the mode text after a comma
					// and spaces.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString") + " (" + LocRM.GetString("ReactiveGeomPowerString") + "),   " + LocRM.GetString("ChuvstvMode1")});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					args = new object[2] {starting_line + 1, 2};
					// The constant line uses the same unit resource as the other types.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 1;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[b].Const) + " " + LocRM.GetString("ConstReactivePowerObString")});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					args = new object[2] {starting_line + 3, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 3;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NominalValuesString") + ": "});
					f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
					f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});

					args = new object[2] {starting_line + 4, 2};
					// Row +4 holds the nominal voltage.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 4;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[b].ULinnom) + " " + LocRM.GetString("VoltString")});

					args = new object[2] {starting_line + 5, 2};
					// Unlike in the creep table, row +5 here holds the nominal current.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 5;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[b].Inom) + " " + LocRM.GetString("AmperString")});

					args = new object[2]{starting_line, 2};
					// The frame and divider edges that follow use the same offsets and columns as
					// in type 0.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 2;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeLeft};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line, 14};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeRight};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeTop};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line + 5, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 5;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeBottom};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					args = new object[2]{starting_line + 6, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeBottom};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

					// These headers differ from type 0 only in columns 11 and 13.
					args = new object[2]{starting_line + 6, 2};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// Columns 2 to 10 get the same header text as in type 0.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumberTestPointString")});
					args[1] = 3;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(ab), " + LocRM.GetString("VoltString")});
					args[1] = 4;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(bc), " + LocRM.GetString("VoltString")});
					args[1] = 5;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(ca), " + LocRM.GetString("VoltString")});
					args[1] = 6;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(a), " + LocRM.GetString("AmperString")});
					args[1] = 7;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(b), " + LocRM.GetString("AmperString")});
					args[1] = 8;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(c), " + LocRM.GetString("AmperString")});
					args[1] = 9;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"Q / S"});
					args[1] = 10;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"Q, " + LocRM.GetString("VarString")});
					args[1] = 11;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// Column 11 gets the pulse count header, which matches the NumImp value each
					// data row writes there.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumImpString")});
					args[1] = 13;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// Column 13 gets the MinString heading. The data rows write max_error under
					// it.
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("MinString")});

					args = new object[2]{starting_line + 6, 11};
					// Columns 11 and 12 are merged, then 13 and 14, as in type 0.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 12;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
					args = new object[2]{starting_line + 6, 13};
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args[0] = starting_line + 6;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]{true};
					range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

					for (i = 0; i < 11; i++)
					{
						// These are the right edges of header columns 2 to 12.
						args = new object[2]{starting_line + 6, 2 + i};
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1]{XlBordersIndex.xlEdgeRight};
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = XlBorderWeight.xlThin;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
					}

					// Same numbering, filter and row offset as in the other types.
					u = 1;
					for (i = 0; i < prof_list.Count; i++)
					{
						// This is the same mode and state filter as in the other types.
						if ((prof_list[i].mode == NominalBlock[b].number) && (results[i].state == 1))
						{
							args = new object[2]{starting_line + 6 + u, 2};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {u});
							args = new object[2]{starting_line + 6 + u, 3};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// The voltages and currents in columns 3 to 8 follow the 8-character
							// rule.
							str = results[i].zam.Uab.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 4};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							str = results[i].zam.Ubc.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 5};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							str = results[i].zam.Uca.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 6};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							str = results[i].zam.Ia.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 7};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							str = results[i].zam.Ib.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							args = new object[2]{starting_line + 6 + u, 8};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							str = results[i].zam.Ic.ToString("0.########");
							if (str.Length < 8)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, 8))});
							// The Q / S ratio and its suffix follow the same rules as in type 0,
							// including "1 L" when S is zero.
							args = new object[2]{starting_line + 6 + u, 9};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							if (results[i].zam.SpolnS != 0.0)
							{
								// The ratio and the suffix are chosen as in type 0: Q divided by
								// S, and the sign of P times Q.
								reactivePower = results[i].zam.QreaktGeomS / results[i].zam.SpolnS;
								if (results[i].zam.PaktS*results[i].zam.QreaktGeomS >= 0)
									apparentPowerSign = 'L';
								else
									apparentPowerSign = 'C';
							}
							else
							{
								reactivePower = 1.0;
								apparentPowerSign = 'L';
							}

							if (reactivePower < 0.0)
								j = 6;
							else
								j = 5;

							// The text is cut to j characters as in type 0.
							str = reactivePower.ToString("0.######");
							if (str.Length < j)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {str + " " + Convert.ToString(apparentPowerSign)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {str.Substring(0, j) + " " + Convert.ToString(apparentPowerSign)});

							args = new object[2]{starting_line + 6 + u, 10};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							if (results[i].zam.QreaktGeomS < 0.0)
								j = 9;
							else
								j = 8;
							// Q is printed with up to nine decimals and cut to 8 or 9 characters.
							str = results[i].zam.QreaktGeomS.ToString("0.#########");
							if (str.Length < j)
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str)});
							else
								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(str.Substring(0, j))});
							// Column 11 holds NumImp here, not the error. Column 13 still holds
							// max_error, merged with column 14.
							args = new object[2]{starting_line + 6 + u, 11};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// NumImp is written as stored into column 11, the left cell of the
							// pair made of columns 11 and 12.
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].NumImp});
							args = new object[2]{starting_line + 6 + u, 11};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args[1] = 12;
							cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[2] { cell, cell1 };
							range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[1] { true };
							range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

							args = new object[2]{starting_line + 6 + u, 13};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							// max_error goes into column 13 under the MinString heading.
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error});
							args = new object[2]{starting_line + 6 + u, 13};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args[1] = 14;
							cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[2]{cell, cell1};
							range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
							args = new object[1]{true};
							range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

							args = new object[2]{starting_line + 6 + u, 2};
							// The per-row edges match type 0: left edges on columns 2 to 11 and on
							// 13, and a right edge on column 14.
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 3};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 4};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 5};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 6};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 7};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 8};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 9};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 10};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 11};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 13};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeLeft};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

							args = new object[2]{starting_line + 6 + u, 14};
							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
							args = new object[1]{XlBordersIndex.xlEdgeRight};
							border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
							args[0] = XlBorderWeight.xlThin;
							border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
							// After the loop, u is one more than the number of shown points.
							u++;
						}
					}

					// нижняя граница
					args = new object[2]{starting_line + 6 + u, 2};
					// Closing edge under the last data row, placed as in the other types.
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					// The closing line spans columns 2 to 14.
					args[0] = starting_line + 6 + u;
					args[1] = 14;
					cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]{cell, cell1};
					range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
					borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
					args = new object[1]{XlBordersIndex.xlEdgeTop};
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = XlBorderWeight.xlThin;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
					// The next block starts shift_tables rows below the closing row.
					starting_line = starting_line + 6 + u + shift_tables;
					// starting_line now holds the first row for any block that follows.
					break;
				}
				}
			}

			// The testing date is written only when EtNumber is not zero. It goes on
			// starting_line, which after the loop already lies shift_tables rows below the last
			// table's closing edge. It fills the last three columns of the last table, last_column
			// - 2 to last_column: columns 12 to 14 after a type 0 or 2 block, and columns 7 to 9
			// after a type 1 block. When NominalBlock has no entries, the row is 11 or 18 and
			// last_column keeps whatever value it held before this method.
			if (EtNumber != 0)
			{
				// With last_column 14 the date starts in column 12, and with 9 it starts in column
				// 7.
				args = new object[2] { starting_line, last_column - 2 };
				// The label and the date are joined into one text value with a colon and two
				// spaces.
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				// ToShortDateString uses the short date pattern of the current culture.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });
				// Fetches the same cell again as the left corner of the merge. The date is already
				// in it, and the merge keeps the top-left value.
				args[1] = last_column - 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[1] = last_column;
				// The right corner is last_column on the same row, so the merged range is three
				// columns wide.
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
				// Bold is set on the merged date range.
				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });
			}
		}
	}
}
