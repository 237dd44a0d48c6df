#pragma warning disable 114

using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace MivaDex
{
	/// <summary>
	/// Summary description for ReportForm.
	/// </summary>
	public partial class ReportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no parameters and returns nothing; every input and output goes through fields of
		/// the form. Almost every step repeats one pattern: fetch Cells(row, column) for the two
		/// corner cells, build Range(cell, cell1) from that pair, then set MergeCells, Value,
		/// Font.Bold or Borders.Item(k).Weight on it. Rows and columns are the 1-based indices
		/// Excel uses, so column 2 is the second column of the sheet and column 1 is never written.
		/// The order of calls matters because args, cell, cell1 and range are reused slots: each
		/// Range call reads whatever cell and cell1 hold at that moment.
		/// </summary>
		private void ExportShiftReactivePowerMeter34()
		{
			// c walks NominalBlock. i walks prof_list and the small header-border loops. u is the
			// 1-based number printed in the first column of the current table and also the offset
			// of that row below the heading row. j is the character budget used when formatted
			// numbers are cut to a fixed width.
			int c, i, j, u;
			// s holds a number already turned into text. The code measures it and may cut it
			// before writing it or parsing it back into a double.
			string s;
			// d holds one phase's ratio of QreaktSdv to Spoln. The ratio is forced to 1 when Spoln
			// is zero, so the division never runs with a zero divisor.
			double d;
			// ss is the one-letter suffix, 'C' or 'L', added after each phase ratio. It is chosen
			// from the sign of the product of active and shifted reactive power for that phase.
			char ss;
			// m0 is the number of extra rows taken by the ambient block. It stays 0 when
			// IvtmInfo.exists is false and becomes 7 inside that branch, which moves every table
			// down by the same amount.
			int m0 = 0;

			// Header starts on row 3. The device name spans columns 2 to 8, and both corner cells
			// are fetched first because the Range call below is built from a pair of cell objects,
			// not from an address string.
			args = new object[2] { 3, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 3, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			// Range(cell, cell1) covers the rectangle between the two corners. Setting MergeCells
			// to true joins it into one cell seven columns wide, so the label written next shows
			// across the whole header width.
			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			// Value is written to cell, the top-left corner of the merged area, not to range.
			// After a merge the top-left cell is the one that holds the content of the whole area.
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
			System.Reflection.BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MeterString") + ": " + DeviceName }
			);
			// Font is read from the merged range and not from cell, so the Bold setting below
			// covers the full merged row. Only rows 3 and 4 of the header get this bold step.
			f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

			f.GetType().InvokeMember("Bold",
				System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

			// Row 4 shows the serial number from the Number field with the same merge-and-bold
			// steps. Row 5 is never written and stays an empty gap inside the framed header.
			args = new object[2] { 4, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 4, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
			System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
	                LocRM.GetString("SerialNumberString1") + ": " + Number }
			);
			f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

			f.GetType().InvokeMember("Bold",
				System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

			// Row 6 shows the year of release from Year. Unlike rows 3 and 4 it is merged but not
			// made bold, and the same holds for rows 7 and 8.
			args = new object[2] { 6, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 6, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
			System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
	                LocRM.GetString("YearOfReleaseString1") + ": " + Year }
			);

			// Row 7 shows the class. Class goes through Convert.ToString before it is joined to
			// the resource label.
			args = new object[2] { 7, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 7, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
			System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
	                LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) }
			);

			// Row 8 shows the connection scheme. Both parts of the text are resource strings, so
			// this line is the same for every device exported by this method and depends on no
			// field value.
			args = new object[2] { 8, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 8, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] { true };
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
			System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
	                LocRM.GetString("SchemConnectionString1") + ": " +
					LocRM.GetString("Ph34String1") }
			);

			//если есть данные ИВТМ, то выводим их в шапку протокола
			if (IvtmInfo.exists == true)
			{
				// Ambient block, written only when IvtmInfo.exists is true. Its title goes on row
				// 11, which leaves rows 9 and 10 empty below the device header, and it spans the
				// same columns 2 to 8 and is bold.
				args = new object[2] { 11, 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { 11, 8 };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
					LocRM.GetString("MeteoParametersString") }
				);
				// Bold is applied to the merged title row of the ambient block only. The three
				// reading rows below it stay in the normal font.
				f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

				f.GetType().InvokeMember("Bold",
					System.Reflection.BindingFlags.Public |
					System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

				// Temperature goes on row 13, so row 12 is an empty gap under the title. The value
				// is turned to text with the current culture's default formatting and followed by
				// a fixed " C" unit.
				args = new object[2] { 13, 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { 13, 8 };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
					LocRM.GetString("TemperatureString") + ": "+IvtmInfo.temperature.ToString()+" C" }
				);
				// Pressure goes on row 14. Its unit comes from the DavlenieOboznString resource
				// rather than a literal, unlike the temperature and humidity rows.
				args = new object[2] { 14, 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { 14, 8 };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("DavlenieString") + ": "+IvtmInfo.davlenie.ToString()+" "+LocRM.GetString("DavlenieOboznString")}
				);

				// Humidity goes on row 15 with a literal " %" after the value. This is the last
				// row of the ambient block and the bottom edge of its frame below.
				args = new object[2] { 15, 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { 15, 8 };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("VlazhnostString") + ": "+IvtmInfo.vlazhnost.ToString()+" %" }
				);

				// With the ambient block present, the tables must start below row 15. Setting m0
				// to 7 moves the first table title from row 11 to row 18, leaving rows 16 and 17
				// empty.
				m0 = 7;
			}

			//рамка вокруг данных счетчика
			args = new object[2] { 3, 2 };
			// Frame around the device header, rows 3 to 8 and columns 2 to 8, drawn as four
			// one-cell-wide strips. The column-2 strip gets Borders.Item(1), the column-8 strip
			// Item(2), the row-3 strip Item(3) and the row-8 strip Item(4), each with Weight 3.
			// Every frame further down repeats this same index-to-strip pattern.
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 8, 2 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			// Borders is read from the whole strip range, so the chosen edge item applies to every
			// cell in it. Here that means the column-2 cells from row 3 down to row 8.
			borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 1 };
			bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args = new object[1] { 3 };
			// The weight is set on the single border item bb. The item has to be fetched before
			// each Weight call because bb is reassigned for every edge.
			bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

			// The right strip covers column 8 from row 3 to row 8. It takes item 2, matching the
			// right-hand column of every other frame in this method.
			args = new object[2] { 3, 8 };
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 8, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 2 };
			bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args = new object[1] { 3 };
			bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

			// The top strip covers row 3 from column 2 to column 8 with item 3. The corners at
			// columns 2 and 8 therefore get a side edge and a top edge from two separate calls.
			args = new object[2] { 3, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 3, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 3 };
			bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args = new object[1] { 3 };
			bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

			// The bottom strip covers row 8 with item 4. It closes the header frame, and row 9 and
			// below stay outside it.
			args = new object[2] { 8, 2 };
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] { 8, 8 };
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

			args = new object[2] { cell, cell1 };
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1] { 4 };
			bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args = new object[1] { 3 };
			bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

			//рамка вокруг данных ИВТМ
			if (IvtmInfo.exists == true)
			{
				// The same four strips frame the ambient block, rows 11 to 15 and columns 2 to 8,
				// only when that block was written. Without it, rows 11 to 15 hold the first
				// table, which draws its own frame.
				args = new object[2] { 11, 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { 15, 2 };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 1 };
				bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args = new object[1] { 3 };
				bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

				// Right strip of the ambient frame: column 8, rows 11 to 15, item 2.
				args = new object[2] { 11, 8 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { 15, 8 };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 2 };
				bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args = new object[1] { 3 };
				bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

				// Top strip of the ambient frame: row 11, columns 2 to 8, item 3. It sits right
				// above the bold ambient title.
				args = new object[2] { 11, 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { 11, 8 };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 3 };
				bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args = new object[1] { 3 };
				bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

				// Bottom strip of the ambient frame: row 15, item 4. It lies under the humidity
				// row, which is the last row written in that block.
				args = new object[2] { 15, 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] { 15, 8 };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1] { 4 };
				bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args = new object[1] { 3 };
				bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
			}

			//т.к. если есть данные ИВТМ, то выводит протокол будет начинаться не с 10-ой строки, а с 17-той, то надо определять з-ие n
			int n = 11 + m0;

			//для каждого номинального блока создаем таблицу
			for (c = 0; c < NominalBlock.Count; c++)
			{
				// n was set just above to 11 + m0, so the first table title lands on row 11, or on
				// row 18 with the ambient block. Each case lays out its table relative to n and
				// then moves n past it before the next block. A Type that matches none of the
				// three cases falls to default, which changes neither n nor last_column, so that
				// block adds nothing to the sheet.
				switch (NominalBlock[c].Type)
				{
					//таблица для тока
					case (int)Block.nominal_block_types.Current:
						// last_column records the rightmost column of this table, column 16. After
						// the loop only the value set by the last handled block is still there,
						// and it places the testing date.
						last_column = 16;

						// The table title on row n spans columns 2 to 16. Its text is three
						// resource strings, the last one in parentheses.
						args = new object[2] { n, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString")+" (" + LocRM.GetString("ReactiveSdvPowerString") + ")" }

						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						// Row n+1 shows the block constant from NominalBlock[c].Const followed by
						// the ConstReactivePowerObString unit. It is bold and merged over the full
						// table width like the title.
						args = new object[2] { n + 1, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 1, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("ConstString1") + ": " + Convert.ToString(
							NominalBlock[c].Const) + " "
							+ LocRM.GetString("ConstReactivePowerObString") }
						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						// Row n+2 is left empty. Row n+3 holds a bold label that introduces the
						// three nominal-value rows below it.
						args = new object[2] { n + 3, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 3, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("NominalValuesString") + ": " }

						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						// Row n+4 shows the nominal phase voltage Unom. Like the two rows after
						// it, it is merged across the table but not bold.
						args = new object[2] { n + 4, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 4, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(
							NominalBlock[c].Unom) + " "
							+ LocRM.GetString("VoltString") }
						);

						// Row n+5 shows the nominal line voltage ULinnom, with the same voltage
						// unit resource as the phase voltage row.
						args = new object[2] { n + 5, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 5, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(
							NominalBlock[c].ULinnom) + " "
							+ LocRM.GetString("VoltString") }
						);

						// Row n+6 shows the nominal current Inom with the ampere unit resource. It
						// is the last row of the nominal part of the table.
						args = new object[2] { n + 6, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 6, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("CurrentString") + ": " + Convert.ToString(
							NominalBlock[c].Inom) + " "
							+ LocRM.GetString("AmperString") }
						);

						// Frame for the upper part of the table, rows n to n+7, which is the
						// title, constant, nominal values and the heading row. This first strip is
						// column 2 with item 1.
						args = new object[2] { n, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 2 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 1 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// Right strip: column 16, rows n to n+7, item 2. The data rows added later
						// set item 2 on their own column-16 cell one at a time, so the right edge
						// keeps going down the table.
						args = new object[2] { n, 16 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 2 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// Top strip: row n across columns 2 to 16, item 3, the upper edge of the
						// whole table.
						args = new object[2] { n, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 3 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// Item 4 on row n+6 draws a line under the nominal current row. This
						// separates the nominal values from the column headings on row n+7.
						args = new object[2] { n + 6, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 6, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 4 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// Item 4 on row n+7 closes the heading row from below. The first data row
						// at n+8 therefore starts under a ruled line.
						args = new object[2] { n + 7, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 4 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// Column headings on row n+7 begin with the test-point number in column 2.
						// The args pair built here stays in use for the next several cells.
						args = new object[2] { n + 7, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						LocRM.GetString("NumberTestPointString") }
						);
						// Only the column slot of args is overwritten, so the row stays n+7. This
						// works only while args is still the two-element array built just above;
						// any call that reassigns args between these lines would move every later
						// heading.
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(a), " + LocRM.GetString("VoltString") }
						);
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(b), " + LocRM.GetString("VoltString") }
						);
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(c), " + LocRM.GetString("VoltString") }
						);
						// Columns 6 to 8 head the three phase currents. Columns 3 to 5 just before
						// them head the three phase voltages.
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"I(a), " + LocRM.GetString("AmperString") }
						);
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"I(b), " + LocRM.GetString("AmperString") }
						);
						args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"I(c), " + LocRM.GetString("AmperString") }
						);
						// Columns 9 to 11 head the per-phase Q / S ratios. These labels are
						// literals, not resource strings, so they read the same in every language.
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"Q / S (a)" }
						);
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"Q / S (b)" }
						);
						args[1] = 11;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"Q / S (c)" }
						);
						// Column 12 heads the total reactive power Q, with its unit from the
						// VarString resource.
						args[1] = 12;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"Q, " + LocRM.GetString("VarString") }
						);
						// Column 13 heads the error in percent. Nothing is written to column 14
						// because the merge below joins it to column 13.
						args[1] = 13;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						LocRM.GetString("ErrorString")+", %" }
						);
						// Column 15 heads the error limit. Column 16 gets no label because it is
						// merged into column 15 just below.
						args[1] = 15;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						LocRM.GetString("ErrorLimitString1")}
						);

						// Merging columns 13 to 14 and then 15 to 16 on the heading row gives the
						// last two headings double width. The data rows repeat the same merges so
						// that their values line up under these headings.
						args = new object[2] { n + 7, 13 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 14 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						args = new object[2] { n + 7, 15 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

						// The loop covers columns 2 to 14 (2 + i for i from 0 to 12) and sets item
						// 2 on each single heading cell, which rules the headings apart. Columns
						// 15 and 16 are left out; the right edge of column 16 already comes from
						// the frame strip.
						for (i = 0; i < 13; i++)
						{
							args = new object[2] { n + 7, 2 + i };
							cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
							args = new object[1] { 2 };
							bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
							args = new object[1] { 3 };
							bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
						}

						//заполняем таблицу данными
						u = 1;
						// prof_list and results are walked together by the same index i, so the
						// two lists must line up entry for entry. A test point is printed only
						// when its mode equals this block's number and its result state is 1, so
						// points with any other state are skipped without leaving a gap row.
						for (i = 0; i < prof_list.Count; i++)
						{
							// Example: with three matching points the rows n+8, n+9 and n+10 get
							// the numbers 1, 2 and 3. Since u grows only on a match, unmatched
							// indices in prof_list leave no empty rows.
							if ((prof_list[i].mode == NominalBlock[c].number) && (results[i].state == 1))
							{
								// A new two-element args array is needed at the top of each
								// matching row. By the end of the previous row args was left as
								// the one-element weight array, so the args[1] writes below would
								// otherwise change the wrong value.
								args = new object[2] { n + 7 + u, 2 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								// u is written as a number, not as text, so the cell holds an
								// integer value.
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								u }
								);
								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								// The phase voltage is formatted with at most eight decimals, and
								// the text is cut to eight characters when it is longer, which
								// truncates without rounding. Example: 220.123456 gives
								// "220.123456" (10 characters), cut to "220.1234", parsed to
								// 220.1234. 57.7 gives "57.7" (4 characters) and is kept whole.
								// The budget counts characters, so a minus sign and the integer
								// digits use up the same eight places as the decimals.
								s = results[i].zam.Ua.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								// Phase-b voltage, with the same eight-character cut as phase a.
								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ub.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 5;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Uc.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								// Columns 6 to 8 take the three phase currents Ia, Ib and Ic, each
								// with the same eight-character cut as the voltages.
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ia.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ib.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 8;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ic.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								// Column 9 gets phase a's ratio of shifted reactive power to full
								// power, written as text with a C or L suffix.
								args[1] = 9;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								// The guard skips the division when SpolnA is exactly zero. In
								// that case the cell shows "1 L" no matter what the reactive and
								// active values are.
								if (results[i].zam.SpolnA != 0)
								{
									// Example: QreaktSdvA 0.5 and SpolnA 1 give d = 0.5. A
									// negative reactive value gives a negative ratio, and that is
									// why the budget below allows one extra character.
									d = results[i].zam.QreaktSdvA / results[i].zam.SpolnA;
									// The suffix is 'C' when PaktA and QreaktSdvA have opposite
									// signs, so their product is negative. It is 'L' when the
									// product is zero or positive. Example: P = 10, Q = -3 gives
									// 'C'; P = 10, Q = 3 gives 'L'.
									if ((results[i].zam.PaktA * results[i].zam.QreaktSdvA) < 0)
									{
										ss = 'C';
									}
									else
									{
										ss = 'L';
									}
								}
								else
								{
									d = 1;
									ss = 'L';
								}
								// Five characters cover a leading "0", the separator and three
								// decimals, and a negative ratio gets six so the minus sign does
								// not take a decimal place.
								if (d < 0) { j = 6; } else { j = 5; }
								// Example: 0.866025 gives "0.866025", which is cut to "0.866" and
								// written as "0.866 L". -0.866025 gives "-0.866025", cut to six
								// characters "-0.866". 0.5 gives "0.5", short enough to stay as it
								// is.
								s = d.ToString("0.######");
								// Unlike the voltage and current columns, this cell gets a string
								// and not a double, because the letter suffix is part of the
								// value.
								if (s.Length < j) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s + " " + Convert.ToString(ss) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s.Substring(0, j) + " " + Convert.ToString(ss) }
								);
								// Column 10 repeats the ratio logic for phase b with SpolnB,
								// QreaktSdvB and PaktB, including the "1 L" fallback when SpolnB
								// is zero.
								args[1] = 10;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								if (results[i].zam.SpolnB != 0)
								{
									d = results[i].zam.QreaktSdvB / results[i].zam.SpolnB;
									if ((results[i].zam.PaktB * results[i].zam.QreaktSdvB) < 0)
									{
										ss = 'C';
									}
									else
									{
										ss = 'L';
									}
								}
								else
								{
									d = 1;
									ss = 'L';
								}
								if (d < 0) { j = 6; } else { j = 5; }
								s = d.ToString("0.######");
								if (s.Length < j) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s + " " + Convert.ToString(ss) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s.Substring(0, j) + " " + Convert.ToString(ss) }
								);
								// Column 11 repeats the ratio logic for phase c with the C-phase
								// fields.
								args[1] = 11;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								if (results[i].zam.SpolnC != 0)
								{
									d = results[i].zam.QreaktSdvC / results[i].zam.SpolnC;
									if ((results[i].zam.PaktC * results[i].zam.QreaktSdvC) < 0)
									{
										ss = 'C';
									}
									else
									{
										ss = 'L';
									}
								}
								else
								{
									d = 1;
									ss = 'L';
								}
								if (d < 0) { j = 6; } else { j = 5; }
								s = d.ToString("0.######");
								if (s.Length < j) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s + " " + Convert.ToString(ss) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s.Substring(0, j) + " " + Convert.ToString(ss) }
								);
								// Column 12 gets the total shifted reactive power QreaktSdvS as a
								// number.
								args[1] = 12;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								// Total Q allows eight characters, or nine when negative, and is
								// formatted with up to nine decimals before the cut. Example:
								// 1234.56789 gives "1234.56789", cut to "1234.567", then written
								// as 1234.567.
								if (results[i].zam.QreaktSdvS < 0) { j = 9; } else { j = 8; }
								s = results[i].zam.QreaktSdvS.ToString("0.#########");
								if (s.Length < j) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0, j)) }
								);
								// Column 13 gets results[i].error exactly as stored, with no
								// formatting or cutting, so the number of decimals shown is left
								// to the sheet.
								args[1] = 13;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							    results[i].error }
								);
								// Columns 13 and 14 of this data row are merged to match the
								// merged error heading above.
								args = new object[2] { n + 7 + u, 13 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[2] { n + 7 + u, 14 };
								cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

								args = new object[2] { cell, cell1 };
								range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[1] { true };
								range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

								// Column 15 gets max_error as stored. The merge just below widens
								// it over column 16, matching the error-limit heading.
								args = new object[2] { n + 7 + u, 15 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error }
								);

								args = new object[2] { n + 7 + u, 15 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[2] { n + 7 + u, 16 };
								cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

								args = new object[2] { cell, cell1 };
								range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[1] { true };
								range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

								// Each data row sets item 1 on the cells in columns 2 to 13 and
								// 15, and item 2 on column 16, one cell at a time. Column 14 is
								// skipped because it sits inside the merged 13–14 area. Together
								// these rule the columns apart and carry the table's outer edges
								// down to this row.
								args = new object[2] { n + 7 + u, 2 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

								args = new object[2] { n + 7 + u, 3 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 4 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 }; ;
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 5 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 6 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 7 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 8 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 9 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 10 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 11 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 12 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 13 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 15 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 16 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 2 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								// u grows only after a printed row, so after the loop it is one
								// more than the number of printed rows. Example: three rows leave
								// u at 4.
								u++;
							}
						}
						// Item 3 on row n+7+u puts a top edge on the row just below the last data
						// row, which closes the table. Example: three rows printed on n+8 to n+10
						// leave u at 4, so the line goes on row n+11. With no matching points u
						// stays 1 and the line sits right under the headings, on row n+8.
						args = new object[2] { n + 7 + u, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7 + u, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 3 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// n moves to the row that received the closing line, plus shift_tables.
						// Example: n = 11 with three rows gives 11 + 7 + 4 + shift_tables = 22 +
						// shift_tables. With shift_tables at 0 the next title would share the row
						// that holds the closing line.
						n = n + 7 + u + shift_tables;
						break;

					//таблицы напряжения и самохода
					case (int)Block.nominal_block_types.Tension:
						// This layout is narrower and ends at column 9. The value stays in
						// last_column for the date if this is the last block handled.
						last_column = 9;

						//вывод заглавия
						args = new object[2] { n, 2 };
						// The title row spans columns 2 to 9 and uses the SamohodMode resource.
						// The nominal rows below repeat the current table's layout at this
						// narrower width.
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
					        LocRM.GetString("SamohodMode") }
						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						// Row n+1 shows the same constant and ConstReactivePowerObString unit as
						// the other two layouts.
						args = new object[2] { n + 1, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 1, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("ConstString1") + ": " + Convert.ToString(
							NominalBlock[c].Const) + " "
							+ LocRM.GetString("ConstReactivePowerObString") }
						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						// Rows n+3 to n+6 hold the nominal-values label and the phase voltage,
						// line voltage and current rows, the same as in the current table, each
						// merged over columns 2 to 9.
						args = new object[2] { n + 3, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 3, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("NominalValuesString") + ": " }

						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						args = new object[2] { n + 4, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 4, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(
							NominalBlock[c].Unom) + " "
							+ LocRM.GetString("VoltString") }
						);

						args = new object[2] { n + 5, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 5, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(
							NominalBlock[c].ULinnom) + " "
							+ LocRM.GetString("VoltString") }
						);

						args = new object[2] { n + 6, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 6, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("CurrentString") + ": " + Convert.ToString(
							NominalBlock[c].Inom) + " "
							+ LocRM.GetString("AmperString") }
						);

						// The frame repeats the four-strip pattern for rows n to n+7, with column
						// 9 as the right edge instead of 16.
						args = new object[2] { n, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 2 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 1 }; ;
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						args = new object[2] { n, 9 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 2 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						args = new object[2] { n, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 3 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 }; ;
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// Item 4 on row n+6 and then on row n+7 rules off the nominal values and
						// the heading row, as in the current table.
						args = new object[2] { n + 6, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 6, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 4 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						args = new object[2] { n + 7, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 4 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// Headings on row n+7: point number in column 2, three phase voltages in
						// columns 3 to 5, NumImpString in column 6 and DopuskString in column 8.
						// There are no current, ratio or reactive-power columns in this layout.
						args = new object[2] { n + 7, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						LocRM.GetString("NumberTestPointString") }
						);
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(a), " + LocRM.GetString("VoltString") }
						);
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(b), " + LocRM.GetString("VoltString") }
						);
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(c), " + LocRM.GetString("VoltString") }
						);
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						LocRM.GetString("NumImpString") }
						);
						// The column slot jumps from 6 to 8 because column 7 is merged into column
						// 6 just below.
						args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
					        LocRM.GetString("DopuskString")}
						);

						// Columns 6–7 and 8–9 are merged on the heading row, and each data row
						// repeats the same merges.
						args = new object[2] { n + 7, 6 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 7 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

						args = new object[2] { n + 7, 8 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

						// The loop covers columns 2 to 7 (2 + i for i from 0 to 5), setting item 2
						// on each heading cell. Column 9's right edge comes from the frame strip.
						for (i = 0; i < 6; i++)
						{
							args = new object[2] { n + 7, 2 + i };
							cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
							args = new object[1] { 2 };
							bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
							args = new object[1] { 3 }; ;
							bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
						}

						//заполняем таблицу данными
						u = 1;
						// The filter is the same as in the current table, matching mode against
						// the block number and requiring state 1. Each printed row carries only
						// the three voltages, the impulse count and max_error.
						for (i = 0; i < prof_list.Count; i++)
						{
							if ((prof_list[i].mode == NominalBlock[c].number) && (results[i].state == 1))
							{
								args = new object[2] { n + 7 + u, 2 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								u }
								);
								// Phase voltages use the same eight-character cut described in the
								// current table.
								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ua.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ub.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 5;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Uc.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								// Column 6 gets NumImp as stored, then the merge below widens it
								// over column 7.
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								results[i].NumImp }
								);
								args = new object[2] { n + 7 + u, 6 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[2] { n + 7 + u, 7 };
								cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

								args = new object[2] { cell, cell1 };
								range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[1] { true };
								range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

								// Column 8 gets max_error as stored and is merged with column 9
								// next.
								args = new object[2] { n + 7 + u, 8 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error }
								);

								args = new object[2] { n + 7 + u, 8 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[2] { n + 7 + u, 9 };
								cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

								args = new object[2] { cell, cell1 };
								range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[1] { true };
								range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

								// Item 1 goes on columns 2, 3, 4, 5, 6 and 8, and item 2 on column
								// 9. Columns 7 and 9 are not given item 1 because each sits inside
								// a merged pair.
								args = new object[2] { n + 7 + u, 2 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

								args = new object[2] { n + 7 + u, 3 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 4 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 5 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 6 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 8 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 9 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 2 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 }; ;
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								// u ends one above the number of printed rows, exactly as in the
								// current table.
								u++;
							}
						}
						// The closing line uses item 3 on row n+7+u across columns 2 to 9, the row
						// just below the last data row.
						args = new object[2] { n + 7 + u, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7 + u, 9 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 3 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 }; ;
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// n moves past this table in the same way as after the current table: 7 +
						// u + shift_tables rows further down.
						n = n + 7 + u + shift_tables;
						break;

					//таблица для мощности
					case (int)Block.nominal_block_types.Power:
						// This layout is as wide as the current table and again ends at column 16.
						// Its differences are in the title text, column 13 and the column 15
						// heading.
						last_column = 16;

						args = new object[2] { n, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						// The title adds the ChuvstvMode1 resource after a comma and three spaces,
						// following the same three resource strings as the current table.
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("ReactivePowerString") + " " + LocRM.GetString("PowerString")+" (" + LocRM.GetString("ReactiveSdvPowerString") + "),   " + LocRM.GetString("ChuvstvMode1")}
						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						args = new object[2] { n + 1, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 1, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						// The constant and the nominal-value rows n+1 to n+6 follow the current
						// table's layout exactly.
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("ConstString1") + ": " + Convert.ToString(
							NominalBlock[c].Const) + " "
							+ LocRM.GetString("ConstReactivePowerObString") }
						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						args = new object[2] { n + 3, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 3, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("NominalValuesString") + ": " }

						);

						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });

						args = new object[2] { n + 4, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 4, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(
							NominalBlock[c].Unom) + " "
							+ LocRM.GetString("VoltString") }
						);

						args = new object[2] { n + 5, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 5, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(
							NominalBlock[c].ULinnom) + " "
							+ LocRM.GetString("VoltString") }
						);

						args = new object[2] { n + 6, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 6, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
						System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							LocRM.GetString("CurrentString") + ": " + Convert.ToString(
							NominalBlock[c].Inom) + " "
							+ LocRM.GetString("AmperString") }
						);

						// The frame is the current table's frame over rows n to n+7 and columns 2
						// to 16.
						args = new object[2] { n, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 2 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 1 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						args = new object[2] { n, 16 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 2 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						args = new object[2] { n, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 3 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						args = new object[2] { n + 6, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 6, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 4 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						args = new object[2] { n + 7, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 4 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 };
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// The headings match the current table up to column 12. Column 13 heads
						// the impulse count instead of the error, and column 15 uses MinString
						// instead of the error-limit text.
						args = new object[2] { n + 7, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						LocRM.GetString("NumberTestPointString") }
						);
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(a), " + LocRM.GetString("VoltString") }
						);
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(b), " + LocRM.GetString("VoltString") }
						);
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"U(c), " + LocRM.GetString("VoltString") }
						);
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"I(a), " + LocRM.GetString("AmperString") }
						);
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"I(b), " + LocRM.GetString("AmperString") }
						);
						args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"I(c), " + LocRM.GetString("AmperString") }
						);
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"Q / S (a)" }
						);
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"Q / S (b)" }
						);
						args[1] = 11;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"Q / S (c)" }
						);
						args[1] = 12;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						"Q, " + LocRM.GetString("VarString") }
						);
						// Column 13 heads NumImpString here. The data rows below put
						// results[i].NumImp in this column, where the current table writes
						// results[i].error.
						args[1] = 13;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						LocRM.GetString("NumImpString") }
						);
						// Column 15 gets the MinString heading; the data rows still fill it with
						// max_error.
						args[1] = 15;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
							System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
						LocRM.GetString("MinString") }
						);

						// Columns 13–14 and 15–16 are merged on the heading row, the same as in
						// the current table.
						args = new object[2] { n + 7, 13 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 14 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						args = new object[2] { n + 7, 15 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] { true };
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

						// The heading-cell loop again covers columns 2 to 14 with item 2.
						for (i = 0; i < 13; i++)
						{
							args = new object[2] { n + 7, 2 + i };
							cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
							args = new object[1] { 2 };
							bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
							args = new object[1] { 3 }; ;
							bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
						}

						//заполняем таблицу данными
						u = 1;
						// Data rows use the same filter, number formats, ratio suffixes and
						// total-Q cut as the current table. Only column 13's source differs.
						for (i = 0; i < prof_list.Count; i++)
						{
							if ((prof_list[i].mode == NominalBlock[c].number) && (results[i].state == 1))
							{
								args = new object[2] { n + 7 + u, 2 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								u }
								);
								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ua.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ub.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 5;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Uc.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ia.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ib.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								args[1] = 8;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								s = results[i].zam.Ic.ToString("0.########");
								if (s.Length < 8) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0,8)) }
								);
								// Phase ratio columns 9 to 11 use the same zero-Spoln fallback and
								// C/L sign rule described in the current table.
								args[1] = 9;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								if (results[i].zam.SpolnA != 0)
								{
									d = results[i].zam.QreaktSdvA / results[i].zam.SpolnA;
									if ((results[i].zam.PaktA * results[i].zam.QreaktSdvA) < 0)
									{
										ss = 'C';
									}
									else
									{
										ss = 'L';
									}
								}
								else
								{
									d = 1;
									ss = 'L';
								}
								if (d < 0) { j = 6; } else { j = 5; }
								s = d.ToString("0.######");
								if (s.Length < j) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s + " " + Convert.ToString(ss) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s.Substring(0, j) + " " + Convert.ToString(ss) }
								);
								args[1] = 10;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								if (results[i].zam.SpolnB != 0)
								{
									d = results[i].zam.QreaktSdvB / results[i].zam.SpolnB;
									if ((results[i].zam.PaktB * results[i].zam.QreaktSdvB) < 0)
									{
										ss = 'C';
									}
									else
									{
										ss = 'L';
									}
								}
								else
								{
									d = 1;
									ss = 'L';
								}
								if (d < 0) { j = 6; } else { j = 5; }
								s = d.ToString("0.######");
								if (s.Length < j) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s + " " + Convert.ToString(ss) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s.Substring(0, j) + " " + Convert.ToString(ss) }
								);
								args[1] = 11;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								if (results[i].zam.SpolnC != 0)
								{
									d = results[i].zam.QreaktSdvC / results[i].zam.SpolnC;
									if ((results[i].zam.PaktC * results[i].zam.QreaktSdvC) < 0)
									{
										ss = 'C';
									}
									else
									{
										ss = 'L';
									}
								}

								else
								{
									d = 1;
									ss = 'L';
								}

								if (d < 0) { j = 6; } else { j = 5; }
								s = d.ToString("0.######");
								if (s.Length < j) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s + " " + Convert.ToString(ss) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								s.Substring(0, j) + " " + Convert.ToString(ss) }
								);
								// Total Q uses the eight- or nine-character budget, depending on
								// the sign, as in the current table.
								args[1] = 12;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								if (results[i].zam.QreaktSdvS < 0) { j = 9; } else { j = 8; }
								s = results[i].zam.QreaktSdvS.ToString("0.#########");
								if (s.Length < j) cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s) }
								);
								else cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
								System.Convert.ToDouble(s.Substring(0, j)) }
								);
								// Column 13 gets the impulse count as stored and is then merged
								// with column 14.
								args[1] = 13;
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
							    results[i].NumImp }
								);
								args = new object[2] { n + 7 + u, 13 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[2] { n + 7 + u, 14 };
								cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

								args = new object[2] { cell, cell1 };
								range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[1] { true };
								range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

								// max_error goes to column 15 and is merged over column 16, under
								// the MinString heading.
								args = new object[2] { n + 7 + u, 15 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
									System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error }
								);

								args = new object[2] { n + 7 + u, 15 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[2] { n + 7 + u, 16 };
								cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

								args = new object[2] { cell, cell1 };
								range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								args = new object[1] { true };
								range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

								// The per-cell borders repeat the current table's pattern: item 1
								// on columns 2 to 13 and 15, item 2 on column 16.
								args = new object[2] { n + 7 + u, 2 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

								args = new object[2] { n + 7 + u, 3 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 4 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 }; ;
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 5 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 6 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 7 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 8 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 9 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 10 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 11 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 12 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 13 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 15 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 1 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 };
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								args = new object[2] { n + 7 + u, 16 };
								cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
								borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
								args = new object[1] { 2 };
								bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
								args = new object[1] { 3 }; ;
								bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);
								// u ends one above the count of printed rows.
								u++;
							}
						}
						// The closing top edge on row n+7+u spans columns 2 to 16.
						args = new object[2] { n + 7 + u, 2 };
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] { n + 7 + u, 16 };
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

						args = new object[2] { cell, cell1 };
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] { 3 };
						bb = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args = new object[1] { 3 }; ;
						bb.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, bb, args);

						// n moves past this table, leaving shift_tables rows before the next block
						// or the date.
						n = n + 7 + u + shift_tables;
						break;


					// Unrecognised types write nothing. last_column keeps whatever value it had
					// before, which can come from an earlier block or from outside this method.
					default: break;
				}
			}//конец создания таблиц

			//дата тестирования
			if (EtNumber != 0)
			{
				// The testing date is written only when EtNumber is non-zero. It goes on row n,
				// the row n was moved to after the last table, in the column two to the left of
				// last_column. Example: a last block of the current or power kind gives columns 14
				// to 16, and a last block of the voltage-only kind gives columns 7 to 9. If no
				// table block was handled at all, last_column comes from before this call.
				args = new object[2] { n, last_column - 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				// The date is formatted with ToShortDateString, so its form follows the current
				// culture.
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.SetProperty, null, cell, new object[] {
					LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() }
				);
				// The same start cell is fetched again so that the range to merge can run from
				// column last_column - 2 to last_column.
				args = new object[2] { n, last_column - 2 };
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { n, last_column };
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);

				args = new object[2] { cell, cell1 };
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] { true };
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);

				// Bold is taken from the merged three-column range, so the whole date label is
				// bold.
				f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);

				f.GetType().InvokeMember("Bold",
					System.Reflection.BindingFlags.Public |
					System.Reflection.BindingFlags.SetProperty, null, f, new object[] { true });
			}//конец даты поверления

		}//конец ExportShiftReactivePowerMeter34()
	}
}
