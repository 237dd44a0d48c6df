/*
 * Fills an already open spreadsheet with a device test report, driving it entirely through
 * late-bound COM calls made with reflection (Cells, Range, MergeCells, Value, Font, Borders). A
 * framed header of device, serial number, input and output range, year, class and connection lines
 * goes into columns 2 to 8. When meteorological readings exist, a framed block of temperature,
 * pressure and humidity follows and pushes later content down seven rows. For each nominal block a
 * framed table is written: title, nominal voltage and current, a column header row, and one row
 * per successful test point whose profile mode matches that block. Tables stack downward through a
 * running base_row, and a testing date may follow the last one. The spreadsheet handles and args
 * are shared class fields, so worksheet must be set before the call, and every step overwrites
 * them.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Reflection;
using System.Data.OleDb;
using System.Windows.Forms;

namespace MivaDex {
	public partial class ReportForm : System.Windows.Forms.Form {
		/// <summary>
		/// Writes only cell values and formatting into worksheet and returns nothing. It reads the
		/// device description fields, IvtmInfo, NominalBlock, prof_list, results, shift_tables,
		/// EtNumber and CalibrationDate, and sets last_column as a side effect.
		/// </summary>
		private void ExportActivePowerPreob12() {
			// number is the 1-based index of the current test point inside one table and also
			// fixes its row. k is the character limit used when shortening the power factor text.
			int number, i, j, k;
			string s;
			int base_row;
			// Stays 0 unless the meteorological block is written, in which case it becomes 7 and
			// every table starts lower by that amount.
			int additional_row = 0;

			// Each header line uses the same steps: fetch the two corner cells of a row through
			// Cells(row, column), span them with Range, merge the range, write the text into the
			// left corner cell, and make the range bold through its Font. Here row 3, columns 2 to
			// 8, holds the device name.
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			// The args array is reused across calls. InvokeMember reads its contents at call time,
			// so changing args[0] and args[1] between the two Cells calls yields two different
			// cells.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 3;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			// A new array is needed because Range takes the two cell objects themselves, not row
			// and column numbers.
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// The text goes into the top-left cell, which is the one a merged range displays.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PreobString") +": " + DeviceName});
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

			// Row 4 holds the serial number from Number in the same bold merged style. Row 5 is
			// left empty as a spacer inside the header frame.
			args = new object[2];
			args[0] = 4;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 4;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SerialNumberString1") + ": " + Number});
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

			// Row 6 holds the input measuring range.
			args = new object[2];
			args[0] = 6;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 6;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// Prints the range as "[PerMin ... PerMax]" followed by the watt unit. For example,
			// PerMin 0 and PerMax 1000 give ": [0 ... 1000] " plus the localized unit.
			// Convert.ToString uses the current culture for any decimal separator.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("InputRangeMeasuringString") + ": [" + Convert.ToString(PerMin) + " ... " + Convert.ToString(PerMax) + "] " + LocRM.GetString("WattString")});
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

			// Row 7 holds the output range text from StrPreobOutput. A bottom border is later
			// drawn under this row to split the header in two.
			args = new object[2];
			args[0] = 7;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 7;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput});
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

			// Rows 9 to 11 are merged like the lines above but are not made bold. Row 8 stays
			// empty between the two header parts.
			args = new object[2];
			args[0] = 9;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 9;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year});

			args = new object[2];
			args[0] = 10;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 10;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// Class is converted with Convert.ToString, so a fractional class prints with the
			// current culture's decimal separator.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class)});

			args = new object[2];
			args[0] = 11;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 11;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
			// Both parts of the connection line come from localized resources. No field value is
			// inserted here.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph12String1")});

			// The meteorological block occupies rows 14 to 18, with row 14 as its bold title and
			// row 15 left blank. It is written only when IvtmInfo.exists is true, and its frame is
			// drawn further down under the same condition.
			if (IvtmInfo.exists) {
				args = new object[2];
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
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MeteoParametersString")});
				f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

				args = new object[2];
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
				// The temperature is printed with ToString and a fixed " C" suffix. Pressure and
				// humidity below use a localized unit and a percent sign.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });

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
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString") });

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
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %" });
				// Moves the first table from row 14 to row 21 (14 + 7). The meteorological block
				// ends at row 18, so rows 19 and 20 stay empty as a gap.
				additional_row = 7;
			}
			// Draws the header frame. Border index 1 is applied to the column-2 strip of rows 3 to
			// 11 and index 2 to the column-8 strip, forming the left and right sides. Index 3 is
			// applied to row 3 and index 4 to rows 7 and 11, forming the top and the two bottom
			// lines. Every border here is given weight value 3.
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 11;
			args[1] = 2;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			// Borders is read from the whole range. For a multi-row strip, the chosen edge
			// therefore runs along the full height of rows 3 to 11.
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 1 };
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			// The one-element args array is reused: first it selects the edge through Item, then
			// it is changed to the weight passed to the Weight setter.
			args[0] = 3;
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			args = new object[2];
			args[0] = 3;
			args[1] = 8;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 11;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 2 };
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			// Same steps as above, written with array initializers: row 3 across columns 2 to 8
			// gets its top edge.
			args = new object[2] { 3, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 3, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 3 };
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			// The bottom edge of row 7 separates the device and range lines from the year, class
			// and connection lines.
			args = new object[2] { 7, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 7, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 4 };
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			// The bottom edge of row 11 closes the header frame.
			args = new object[2];
			args[0] = 11;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 11;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 4 };
			border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

			// Frames the meteorological block in the same way as the header: left side on column 2
			// and right side on column 8 over rows 14 to 18, a top edge on row 14 and a bottom
			// edge on row 18.
			if (IvtmInfo.exists) {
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
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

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
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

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
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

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
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
			}

			// base_row is the title row of the next table. It starts at 14, or 21 with
			// meteorological data, and grows after each table.
			base_row = 14 + additional_row;
			// Tables span columns 2 to 12. last_column is also used to place the testing date in
			// its last three columns.
			last_column = 12;
			// Writes one table per nominal block. With an empty NominalBlock no table is written,
			// and the date, if any, lands at row 14 or 21.
			for (i = 0; i < NominalBlock.Count; i++) {
				// The table title goes in row base_row, merged across columns 2 to 12 and bold.
				// Row base_row + 1 is left empty.
				args = new object[2];
				args[0] = base_row;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = base_row;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NominalValuesString") + ": "});
				f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });

				// Row base_row + 2 holds the nominal voltage Unom of this block.
				args = new object[2];
				args[0] = base_row + 2;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = base_row + 2;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString")});

				// Row base_row + 3 holds the nominal current Inom.
				args = new object[2];
				args[0] = base_row + 3;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = base_row + 3;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString")});


				// The table's outer frame covers rows base_row to base_row + 4. The left side is
				// on column 2, the right side on column 12, and the top on the title row.
				args = new object[2];
				args[0] = base_row;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = base_row + 4;
				args[1] = 2;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 1 };
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				args = new object[2];
				args[0] = base_row;
				args[1] = 12;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = base_row + 4;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 2 };
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				args = new object[2];
				args[0] = base_row;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = base_row;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 3 };
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				// The bottom edge of base_row + 3 separates the nominal values from the column
				// header row below.
				args = new object[2];
				args[0] = base_row + 3;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = base_row + 3;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 4 };
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				// The bottom edge of base_row + 4 underlines the column header row, so the data
				// rows start below a line.
				args = new object[2];
				args[0] = base_row + 4;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[0] = base_row + 4; ;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 4 };
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				// Column header row base_row + 4: column 2 is the test point number, and columns 3
				// to 9 and 11 name each measured quantity.
				args = new object[2];
				args[0] = base_row + 4;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NumberTestPointString")});
				args[1] = 3;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				// The column-3 heading depends on PreobOutput. Values below 4 label it as a
				// voltage in volts. Any other value labels it as a current in milliamperes.
				if (PreobOutput < 4) {
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString")});
				} else {
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString")});
				}
				args[1] = 4;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "U " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltString")});
				args[1] = 5;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "I " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("AmperString")});
				args[1] = 6;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PowerFactorString") + " " + LocRM.GetString("EtalonSokrString") + "."});
				args[1] = 7;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "P " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("WattString")});
				args[1] = 8;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { "P " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("WattString")});
				args[1] = 9;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				// ErrorType 2 labels the error column in watts. Any other value labels it in
				// percent.
				if (ErrorType == 2) {
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ErrorString") + ", " + LocRM.GetString("WattString")});
				} else {
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ErrorString") + ", %"});
				}
				// Column 10 gets no heading because it is merged with column 9. The same holds for
				// column 12 and column 11.
				args[1] = 11;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ErrorLimitString1")});

				// Merges columns 9 and 10, then 11 and 12, in the header row. Each data row
				// repeats these merges so the error and limit columns line up.
				args = new object[2] { base_row + 4, 9 };
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { base_row + 4, 10 };
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				args = new object[2] { base_row + 4, 11 };
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { base_row + 4, 12 };
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// j from 0 to 8 gives columns 2 to 10, each getting a right edge in the header
				// row. Column 10's edge divides the two merged pairs, and column 12's right edge
				// comes from the table frame.
				for (j = 0; j < 9; j++) {
					args = new object[2] { base_row + 4, 2 + j };
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
					args = new object[1] { 2 };
					border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
				}
				// Restarts the point numbering at 1 for each table. The first data row is
				// therefore base_row + 5, just below the header row.
				number = 1;
				for (j = 0; j < prof_list.Count; j++) {
					// prof_list and results are read with the same index j, so results needs at
					// least as many entries as prof_list. A point is listed only if its profile
					// mode equals this block's number and its result state is 1. Points of other
					// blocks, or with any other state, are skipped without using a row.
					if ((prof_list[j].mode == NominalBlock[i].number)&&(results[j].state == 1)) {
						// Data row = base_row + 4 + number. For example, with base_row 21 the
						// first three matching points go to rows 26, 27 and 28.
						args = new object[2] { base_row + 4 + number, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { number });
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						// Column 3 gets PostValue as stored, with no shortening.
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[j].PostValue });
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						// The reference voltage is formatted with up to eight decimals, then cut
						// to its first eight characters. The cut truncates rather than rounds. For
						// example, 220.123456789 becomes "220.12345679" and then "220.1234", which
						// is written as the number 220.1234. Strings shorter than eight characters
						// are written whole. Both the formatting and the parse use the current
						// culture.
						s = results[j].Uet.ToString("0.########");
						if (s.Length < 8) {
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(s) });
						} else {
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(s.Substring(0, 8)) });
						}
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						// The reference current is shortened the same way. For example, 5.0004567
						// stays "5.0004567" at nine characters and is cut to "5.000456".
						s = results[j].Iet.ToString("0.########");
						if (s.Length < 8) {
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(s) });
						} else {
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { Convert.ToDouble(s.Substring(0, 8)) });
						}
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						// The power factor is formatted with up to six decimals, then cut to k
						// characters and written as text followed by a space and LC, so this cell
						// is not numeric.
						s = results[j].Kpet.ToString("0.######");
						// A negative value gets one more character so the minus sign does not use
						// up a digit. For example, 0.8660254 becomes "0.866025" and is cut to
						// "0.866", while -0.8660254 becomes "-0.866".
						if (results[j].Kpet < 0) {
							k = 6;
						} else {
							k = 5;
						}
						if (s.Length < k) {
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { s + " " + Convert.ToString(results[j].LC)});
						} else {
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { s.Substring(0, k) + " " + Convert.ToString(results[j].LC)});
						}
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						// Columns 7, 8 and 9 receive EtValue, RealValue and error exactly as
						// stored, without the shortening used for the reference values.
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[j].EtValue });
						args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[j].RealValue });
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[j].error});
						// Merges columns 9 and 10 of this row so the error value spans the same
						// width as its heading.
						args = new object[2] { base_row + 4 + number, 9 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
						// The limit max_error goes to column 11 before that cell is merged with
						// column 12.
						args = new object[2] { base_row + 4 + number, 11 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { results[j].max_error});
						args = new object[2] { base_row + 4 + number, 11 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						args[1] = 12;
						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

						// Each data cell in columns 2 to 9 and 11 gets a left edge. Together these
						// draw the vertical grid lines; column 10 is skipped because it is covered
						// by the 9 to 10 merge.
						args = new object[2] { base_row + 4 + number, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						args = new object[2] { base_row + 4 + number, 3 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						args = new object[2] { base_row + 4 + number, 4 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						args = new object[2] { base_row + 4 + number, 5 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						args = new object[2] { base_row + 4 + number, 6 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						args = new object[2] { base_row + 4 + number, 7 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						args = new object[2] { base_row + 4 + number, 8 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						args = new object[2] { base_row + 4 + number, 9 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						args = new object[2] { base_row + 4 + number, 11 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 1 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

						// Column 12 gets a right edge, continuing the table's right side down
						// through the data rows.
						args = new object[2] { base_row + 4 + number, 12 };
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
						args = new object[1] { 2 };
						border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);
						// Advances only when a row was written, so skipped points leave no blank
						// rows.
						number++;
					}
				}
				// After the loop, number is one past the last point, so row base_row + 4 + number
				// is the first row below the data. Its top edge closes the table. With three
				// points this is base_row + 8. With none it is base_row + 5, right under the
				// header row.
				args = new object[2] { base_row + 4 + number, 2 };
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { base_row + 4 + number, 12 };
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 3 };
				border = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				border.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, border, args);

				// Moves to the next table's title row. For example, base_row 21 with three points
				// (number ends at 4) gives 29 plus shift_tables. Once the last table is written,
				// this value is the row where the date goes.
				base_row = base_row + 4 + number + shift_tables;
			}
			// The testing date is written only when EtNumber is nonzero. It goes on the row after
			// the last table's gap, in columns 10 to 12 (last_column − 2 to last_column), merged
			// and bold.
			if (EtNumber != 0) {
				args = new object[2];
				args[0] = base_row;
				args[1] = last_column-2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				// Unlike the header lines, the value is written before the range is merged. It
				// stays visible because it sits in the left cell of the merge and the other two
				// cells are empty. ToShortDateString uses the current culture's date format.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString()});
				// Fetches the same left cell again as the first corner of the range to merge.
				args[0] = base_row;
				args[1] = last_column-2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args[1] = last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
				f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] { true });
			}
		}
	}
}
