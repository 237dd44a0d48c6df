/*
 * Builds one report in an Excel worksheet that the form holds in its worksheet field, reaching
 * every cell, range, border and font through late-bound InvokeMember calls instead of typed
 * interop members. The work runs top to bottom in a single method. It fills and merges the header
 * lines, adds the weather lines when IvtmInfo.exists is set, and frames both boxes. It then writes
 * one table per NominalBlock entry, filled from prof_list and results read side by side by index,
 * and ends with the test date. The local k carries the next free row from table to table. The
 * worksheet and LocRM fields must be set before the method runs, and nothing here catches a failed
 * COM call, so an exception stops the export with the sheet only partly written.
 */
using System;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Resources;
using System.Security.Principal;
using System.Security.Permissions;
using MivaDex;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using System.Diagnostics.CodeAnalysis;
using DeviceExchange;
using SourceLibrary;

namespace MivaDex
{
	public partial class ReportForm : Form
	{
		/// <summary>
		/// Writes the three-phase apparent power report into the worksheet field through late-bound
		/// COM calls. The form's args, cell, cell1, range, f, borders and bb fields serve as
		/// scratch and are overwritten at every step. Cells takes (row, column) counted from 1, so
		/// column 2 is B and column 8 is H. The layout is the device header on rows 3 to 11, an
		/// optional weather box on rows 14 to 18, then one table per NominalBlock entry, then the
		/// test date.
		/// </summary>
		private void ExportApparentPowerPreob33()
		{
			// i indexes NominalBlock in the outer loop. j serves two inner loops in turn: first
			// the twelve caption-cell borders, then the index shared by prof_list and results.
			// Each loop resets j to 0, so the reuse is harmless.
			int i, j;
			// str holds one measured value as text while it is cut down to at most eight
			// characters before being parsed back into a number.
			string str;
			// k is the title row of the table being written. After each table it is moved past
			// that table's rows and the gap, so it always points at the next free row.
			int k;
			int StIsp = 0;

			// Every header line is a row merged across B to H with its text put in B. Excel keeps
			// only the top-left value of a merged area, so the text must go into the first cell of
			// the range.
			args = new object[2];
			// Cells takes the row first and the column second, so this pair addresses B3, the
			// first cell of the device name line.
			args[0] = 3;
			args[1] = (int)2;
			// Because worksheet is a COM object, InvokeMember finds "Cells" by name at run time
			// through the object's dispatch interface, so a misspelled member name or a wrong
			// argument count fails only when this line runs.
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 3;
			args[1] = (int)8;
			// Only the values inside args change between the two Cells calls. Reusing the array
			// works because the first call has already returned its cell object before args[0] and
			// args[1] are overwritten.
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			// args is replaced rather than reused because Range takes the two corner cells, while
			// Cells took the row and column numbers.
			args = new object[]{cell, cell1};

			// Range called with two cell objects returns the rectangle between those corners, here
			// B3:H3.
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // String concatenation treats a null DeviceName as empty, so the line then ends right
            // after the colon.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("PreobString") + ": " + DeviceName });
			// Bold is set on the merged range after merging, so it covers the whole merged line.
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[]{true});

			// Row 4 holds the serial number line. Apart from the row number and the text, rows 3
			// and 4 are built with the same merge, value and bold steps.
			args = new object[2];
			args[0] = 4;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 4;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Number is appended as it stands, so its own ToString form appears after the colon.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("SerialNumberString1") + ": " + Number });
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[]{true});

			// Row 5 is skipped, so a blank line sits inside the header box between the serial
			// number line and the input range line.
			args = new object[2];
			args[0] = 6;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 6;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			// Row 6 is merged like the others before its value is written, and the value goes into
			// B6, the cell the merge keeps.
			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

			// Convert.ToString on PerMin and PerMax uses the current culture, so the decimal
			// separator in this line follows the machine settings.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("InputRangeMeasuringString") + ": [" + Convert.ToString(PerMin) + " ... "
			+ Convert.ToString(PerMax) + "] " + LocRM.GetString("VoltAmperString")});
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[]{true});

			// Row 7 holds the output range text taken as is from StrPreobOutput. The inner
			// dividing line of the header box is drawn under this row further down.
			args = new object[2];
			args[0] = 7;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 7;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput});
			f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[]{true});

			// Row 8 stays empty, so the year line on row 9 sits one blank row below the dividing
			// line under row 7.
			args = new object[2];
			args[0] = 9;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 9;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Rows 9 to 11 (year, class and connection scheme) stay in regular weight, unlike rows
            // 3 to 7.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("YearOfReleaseString1") + ": " + Year });


			// Row 10 takes the class line. It is merged B to H like every header row, so the later
			// left and right edges on B and H frame it as well.
			args = new object[2];
			args[0] = 10;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 10;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

            // Convert.ToString formats Class with the current culture wherever its type is
            // culture-sensitive, as with PerMin and PerMax above.
            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class) });


			// Row 11 is the last header line, and the bottom edge of the header box is drawn under
			// it.
			args = new object[2];
			args[0] = 11;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 11;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

			// Both halves of this line come from resource strings and nothing is read from the
			// device, so every report built here names the same connection scheme. If a key is
			// missing, GetString returns null, and concatenation then keeps only the remaining
			// parts.
			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("SchemConnectionString1")+": " + LocRM.GetString("Ph33String1")});

			// The weather box is written only when readings exist. Otherwise rows 14 to 18 stay
			// empty and the tables move up, as StIsp stays 0.
			if (IvtmInfo.exists)
			{
				

				// Row 14 holds the weather title, and row 15 is left blank. Rows 16 to 18 take the
				// temperature, davlenie and vlazhnost readings, one merged B to H line each.
				args = new object[2];
				args[0] = 14;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = 14;
				args[1] = (int)8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// The title line carries only the MeteoParametersString text, with no value after
				// it. It is the only bold line in the weather box.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]
				{LocRM.GetString("MeteoParametersString")});


				f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[]{true});

				args = new object[2];
				args[0] = 16;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = 16;
				args[1] = (int)8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// temperature.ToString() follows the current culture's decimal separator, and the
				// unit " C" is fixed text written here rather than looked up in the resources.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]
				{LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C"});

				args = new object[2];
				args[0] = 17;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = 17;
				args[1] = (int)8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// Unlike the temperature and vlazhnost lines, the unit after the davlenie value
				// comes from the DavlenieOboznString resource, separated by a single space.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]
				{LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString")});

				args = new object[2];
				args[0] = 18;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = 18;
				args[1] = (int)8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// The vlazhnost value is followed by a fixed percent sign, in the same way as the
				// temperature unit.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]
				{LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %"});

				// Moves every nominal block down by seven rows so the tables clear the weather box
				// on rows 14 to 18.
				StIsp = 7;
			}
			//------- Границы ---------
			args = new object[2];
			// The header box is drawn edge by edge: left on B3:B11, right on H3:H11, top on row 3,
			// and bottom edges under rows 7 and 11. The line under row 7 separates the name,
			// serial and range lines from the year, class and scheme lines. Every border in this
			// report uses weight 3.
			args[0] = 3;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			// The corner B11 makes the one-column range B3:B11, so a single left edge runs down
			// all nine header rows, including the blank rows 5 and 8.
			args[0] = 11;
			args[1] = (int)2;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			// Borders returns the collection for the whole range, and Item selects one edge by its
			// index. Late binding lets the index and the weight travel as plain integers, with no
			// enum types involved.
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

			args = new object[]{1}; // Left

			// The one-element args array first carries the edge index to Item. Once Item has
			// returned, the same array is overwritten with the weight for the Weight setter, so
			// each edge costs exactly one array.
			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

			args[0] = 3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

			args = new object[2];
			args[0] = 3;
			args[1] = (int)8;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			// The mirrored range H3:H11 takes the right edge, so the header box is closed on both
			// sides over the same rows.
			args[0] = 11;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

            args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

			args = new object[]{2}; // Right

			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

			args[0] = 3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

			args = new object[2];
			args[0] = 3;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			// The top edge is set on the single row B3:H3, which is the merged device name line.
			args[0] = 3;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

			args = new object[]{3}; // Top

			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

			args[0] = 3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

			args = new object[2];
			args[0] = 7;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 7;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

			args = new object[]{4}; // Bottom

			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

			args[0] = 3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

			// The bottom edge under row 11 closes the header box. Rows 12 and 13 below it stay
			// empty and unframed.
			args = new object[2];
			args[0] = 11;
			args[1] = (int)2;
			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args[0] = 11;
			args[1] = (int)8;
			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

			args = new object[]{cell, cell1};

			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

			args = new object[]{4}; // Bottom

			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

			args[0] = 3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

			// This repeats the earlier IvtmInfo.exists test, so the weather frame is drawn
			// together with the weather text and rows 14 to 18 stay bare otherwise.
			if(IvtmInfo.exists)
			{
				// Draws the same kind of box around the weather rows 14 to 18, with edges on the
				// left of B, the right of H, the top of row 14 and the bottom of row 18.
				args = new object[2];
				args[0] = 14;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				// The one-column range B14:B18 carries the left edge, which also frames the blank
				// row 15 inside the box.
				args[0] = 18;
				args[1] = (int)2;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{1}; // Left

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				args = new object[2];
				args[0] = 14;
				args[1] = (int)8;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = 18;
				args[1] = (int)8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{2}; // Right

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				args = new object[2];
				args[0] = 14;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = 14;
				args[1] = (int)8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{3}; // Top

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				args = new object[2];
				args[0] = 18;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = 18;
				args[1] = (int)8;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{4}; // Bottom

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
			}

			// Tables start on row 14 without weather readings and on row 21 with them, which
			// leaves rows 19 and 20 blank below the weather box that ends on row 18. last_column
			// 15 is column O, the right edge of every table.
			k = 14 + StIsp;
			// last_column is a form field assigned here before any table code reads it. The title
			// merges, frames, closing border and date position all come from it, but the column
			// merges and per-cell edges in the point rows use the fixed numbers 12 to 15. Changing
			// last_column alone would therefore move the frames without moving those merges.
			last_column = 15;
			// With an empty NominalBlock the body never runs, so k keeps its starting value and no
			// table, caption or closing border is written.
			for (i = 0; i < NominalBlock.Count; i++)
			{

				//----------- Номинальные значения--------------------------

				args = new object[2];
				// Block layout relative to k: title on row k, row k + 1 blank, nominal voltage on
				// k + 2, nominal current on k + 3, column captions on k + 4, and points from k + 5
				// down. Every part spans columns B to O.
				args[0] = k;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				// The title row is merged from B to last_column, the full table width, unlike the
				// header rows, which stop at H.
				args[0] = k;
				args[1] = (int)last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// The title text ends in ": " with no value. The values follow on rows k + 2 and k
				// + 3, and only this title row of the block is set in bold.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]
				{LocRM.GetString("NominalValuesString") + ": "});
				f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[]{true});

				args = new object[2];
				args[0] = k + 2;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k + 2;
				args[1] = (int)last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// ULinnom goes through Convert.ToString, so its decimal separator follows the
				// current culture, and VoltString supplies the unit after a space.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]
				{LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString")});

				args = new object[2];
				args[0] = k + 3;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k + 3;
				args[1] = (int)last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// Inom is formatted the same way as the voltage, with AmperString as its unit.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]
				{LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString")});

				//--------------- Границы --------------
				args = new object[2];
				// Outer frame of rows k to k + 4: left edge on B, right edge on O, top edge on row
				// k, and bottom edges under the current row and under the caption row.
				args[0] = k;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				// The one-column range B(k) to B(k + 4) gives the left edge of the block's upper
				// part. The point rows below it get their left edges cell by cell inside the point
				// loop.
				args[0] = k + 4;
				args[1] = (int)2;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{1}; // Left

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				args = new object[2];
				args[0] = k;
				args[1] = (int)last_column;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				// The right edge on column O covers the same five rows, k to k + 4.
				args[0] = k + 4;
				args[1] = (int)last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{2}; // Right

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				args = new object[2];
				args[0] = k;
				args[1] = (int)2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k;
				args[1] = (int)last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{3}; // Top

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				args = new object[2];
				// The bottom edge under row k + 3 separates the two nominal value lines from the
				// caption row beneath them.
				args[0] = k + 3;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k + 3;
				args[1] = (int)last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{4}; // Bottom

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				args = new object[2];
				// The bottom edge under row k + 4 separates the captions from the first point row,
				// on row k + 5.
				args[0] = k + 4;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k + 4;
				args[1] = (int)last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{4}; // Bottom

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				// The caption row k + 4 is filled one column at a time. args[0] stays k + 4 while
				// only args[1] changes, so the same array walks across the row. M and O get no
				// text because they are the right halves of the L:M and N:O merges made below.
				args = new object[2];
				args[0] = k + 4;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumberTestPointString")});

				args[1] = 3;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				// PreobOutput values below 4 label column C as a voltage, and all other values
				// label it as a milliampere current. The point rows put PostValue into this column
				// as it stands.
				if (PreobOutput < 4)
				{
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("VoltString")});
				}
				else
				{
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I " + LocRM.GetString("ConstParString") + "., " + LocRM.GetString("MilliAmperString")});
				}

				args[1] = 4;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(ab), " + LocRM.GetString("VoltString")});

				args[1] = 5;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(bc), " + LocRM.GetString("VoltString")});

				args[1] = 6;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U(ca), " + LocRM.GetString("VoltString")});

				args[1] = 7;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(a), " + LocRM.GetString("AmperString")});

				args[1] = 8;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(b), " + LocRM.GetString("AmperString")});

				args[1] = 9;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I(c), " + LocRM.GetString("AmperString")});

				// Column J is captioned with EtalonSokrString and column K with PreobSokrString.
				// The point rows put EtValue into J and RealValue into K.
				args[1] = 10;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"S " + LocRM.GetString("EtalonSokrString") + "., " + LocRM.GetString("VoltAmperString")});

				args[1] = 11;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"S " + LocRM.GetString("PreobSokrString") + "., " + LocRM.GetString("VoltAmperString")});

				args[1] = 12;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				// ErrorType 2 labels the error column in volt-amperes, and any other value labels
				// it in percent. results[j].error is written the same way in both cases.
				if (ErrorType == 2)
				{
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ErrorString") + ", " + LocRM.GetString("VoltAmperString")});
				}
				else
				{
					cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ErrorString") + ", %"});
				}

				// Column N gets the limit caption. Column 13 is skipped because it is the right
				// half of the L:M merge, where a value would be dropped.
				args[1] = 14;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ErrorLimitString1")});

				// The error caption spans L:M and the limit caption spans N:O, matching the merges
				// repeated on every point row.
				args = new object[2];
				args[0] = k + 4;
				args[1] = (int)12;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k + 4;
				args[1] = 13;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				// This merge runs after the caption text has been written into L, and L is the
				// top-left cell the merge keeps.
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				args = new object[2];
				args[0] = k + 4;
				args[1] = (int)14;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k + 4;
				args[1] = 15;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				// Inner right edges for the caption cells B to M. M is the right half of the L:M
				// merge, and O already has its right edge from the frame drawn above.
				for (j = 0; j < 12; j++)
				{

					// The Borders collection here belongs to one cell rather than a range, so each
					// caption cell gets its own right edge, one column per pass.
					args = new object[2];
					args[0] = k + 4;
					args[1] = 2 + j;
					cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

					borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

					args = new object[]{2}; // Right

					bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

					args[0] = 3;
					bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
				}

				/*--------------------- Создаем таблицу --------------------*/

				int num_str = 1;
				// results is indexed with the same j as prof_list, so the two lists must stay
				// parallel. results must hold an entry for every step whose mode matches this
				// block. results[j] is read only after the mode test passes, because &&
				// short-circuits. Only steps whose result state is 1 get a row.
				for (j = 0; j < prof_list.Count; j++)
				{
					if ((prof_list[j].mode == NominalBlock[i].number) && (results[j].state == 1))
					{
						args = new object[2];
						// The row is fixed for all of this point's cells, and only args[1] changes
						// from column to column.
						args[0] = k + 4 + num_str;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						// The point number is written as a number, so each table's first column
						// holds numeric cells that restart at 1.
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{num_str});

						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[j].PostValue});

						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						str = results[j].zam.Uab.ToString("0.########");
						// A string of exactly eight characters takes the other branch, where
						// Substring(0, 8) returns it whole, so both branches give the same value
						// at the boundary.
						if (str.Length < 8)
						{
							// Strings shorter than eight characters are parsed whole. A value such
							// as 5.25 reaches the cell as the number 5.25, not as text.
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str)});
						}
						else
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str.Substring(0, 8))});
						}

						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						str = results[j].zam.Ubc.ToString("0.########");
						if (str.Length < 8)
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str)});
						}
						else
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str.Substring(0, 8))});
						}

						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						str = results[j].zam.Uca.ToString("0.########");
						if (str.Length < 8)
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str)});
						}
						else
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str.Substring(0, 8))});
						}

						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						str = results[j].zam.Ia.ToString("0.########");
						if (str.Length < 8)
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str)});
						}
						else
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str.Substring(0, 8))});
						}

						args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						str = results[j].zam.Ib.ToString("0.########");
						if (str.Length < 8)
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str)});
						}
						else
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str.Substring(0, 8))});
						}

						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						str = results[j].zam.Ic.ToString("0.########");
						if (str.Length < 8)
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str)});
						}
						else
						{
							cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(str.Substring(0, 8))});
						}

						// Columns J, K and L receive EtValue, RealValue and error as objects
						// exactly as they are held, with none of the eight-character cutting
						// applied to the zam readings.
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[j].EtValue});

						args[1] = 11;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[j].RealValue});

						args[1] = 12;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[j].error});

						// Merges L:M for the error and N:O for the limit on each point row, the
						// same as in the caption row. This makes the fourteen columns B to O show
						// as twelve fields.
						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)12;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						// Only args[1] moves to 13 here, so cell and cell1 are L and M of the same
						// point row.
						args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						args = new object[]{cell, cell1};

						range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

						args = new object[]{true};
						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)14;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						// The limit goes into N before N:O is merged, and N is the cell the merge
						// keeps. The error likewise went into L before L:M was merged.
						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[j].max_error});

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)14;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						args[1] = 15;
						// This pairs the N cell with O for the second merge on the row. The limit
						// value written into N before the merge is kept.
						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						args = new object[]{cell, cell1};

						range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

						args = new object[]{true};
						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

						// Границы
						args = new object[2];
						// Point rows get left edges on B to L and on N, plus a right edge on O. M
						// and O get no left edge because each lies inside a merge, so the vertical
						// lines fall only between the twelve visible fields.
						args[0] = k + 4 + num_str;
						args[1] = (int)2;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)3;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)4;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);
						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)5;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)6;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)7;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)8;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)9;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)10;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)11;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)12;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						args = new object[2];
						args[0] = k + 4 + num_str;
						// The left edge on N is the line between the L:M error field and the N:O
						// limit field.
						args[1] = (int)14;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{1}; // Left

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						// The right edge on O closes the row, continuing the frame's right edge
						// that covers rows k to k + 4.
						args = new object[2];
						args[0] = k + 4 + num_str;
						args[1] = (int)15;
						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);

						args = new object[]{2}; // Right

						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

						args[0] = 3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

						// num_str grows only after a row has been written, so after the loop it is
						// one more than the number of points, for example 4 for three points.
						num_str++;
					}
				}

				// Closes the table with a top edge on the first row below the last point. With no
				// points this is row k + 5, directly under the caption row, which already has a
				// bottom edge.
				args = new object[2];
				// Row k + 4 + num_str is the first row under the last point. Its top edge is the
				// line that closes the table from below.
				args[0] = k + 4 + num_str;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k + 4 + num_str;
				args[1] = 15;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);

				args = new object[]{3}; // Top

				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);

				args[0] = 3;
				// The weight is again set through the one-element args array that carried the edge
				// index to Item.
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb, args);

				// The next block starts after the closing row plus shift_tables. For example, k =
				// 21 with three points gives num_str = 4, a closing border on row 29, and the next
				// block at row 29 + shift_tables. With shift_tables at 0, the next title would
				// share the row that carries this closing border.
				k = k + 4 + num_str + shift_tables;
			}

			// The test date is written only when EtNumber is not 0, on row k. After the loop, k
			// already includes the shift_tables gap below the last table. With an empty
			// NominalBlock, k is still the first table row. Column last_column - 2 is M, and the
			// date is merged across M to O in bold.
			if(EtNumber!=0)
			{
				args = new object[2];
				args[0] = k;
				// last_column - 2 is 13, column M, so the date occupies the three rightmost table
				// columns.
				args[1] = last_column - 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				// The text goes into M before the merge, and M is the top-left cell the merge
				// keeps. ToShortDateString follows the current culture's date pattern.
				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]
				{LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString()});
				
				// The M cell is fetched again and paired with O, the last_column cell, for the
				// merge.
				args = new object[2];
				args[0] = k;
				args[1] = last_column - 2;
				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args[0] = k;
				args[1] = (int)last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{cell, cell1};

				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);

				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);

				f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
				// args is replaced by a one-element array holding true for the Bold setter, which
				// covers the whole merged M to O area.
				args = new object[]{true};
				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, args);
			}
		}
	}
}
