/*
 * Fills an already open worksheet with a test report, reaching every sheet member by name through
 * Type.InvokeMember and keeping the working objects in the shared members worksheet, cell, cell1,
 * range, f, borders, bb and args. It first writes a framed, partly bold header in rows 3 to 11
 * across columns 2 to 8. When IvtmInfo.exists is true it adds a second framed block in rows 14 to
 * 18. It then walks NominalBlock in order and writes one table per entry: a title, Unom and Inom
 * lines, a column header row, and one numbered row for each prof_list entry whose mode matches the
 * block and whose results entry at the same index has state 1. A running row counter carries each
 * table's end into the next, and a date line is placed at the row it finally holds when EtNumber
 * is non-zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MivaDex
{
	public partial class ReportForm : Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing. All input comes from members of the form, such
		/// as DeviceName, Number, PerMin, PerMax, IvtmInfo, NominalBlock, prof_list and results,
		/// and all output goes to worksheet, so worksheet must refer to a live sheet before the
		/// call. The method overwrites args, cell, cell1, range, f, borders and bb, and leaves
		/// last_column at 12, so no caller can rely on their earlier values afterwards. Cells takes
		/// a 1-based row and column, so column 2 is B, 8 is H and 12 is L.
		/// </summary>
		private void ExportReactivePowerPreob12()
		{
			// i walks prof_list and, in step, results. j first counts the nine header border cells
			// and is later reused as the character limit for the Kpet text; the reuse works
			// because the header loop has finished by then.
			int i = 0;
			int j = 0;
			// block indexes NominalBlock, and each pass of the block loop builds one table.
			int block = 0;
			// value holds the formatted text of the number being written, so its Length can decide
			// whether the text is cut before it is parsed back.
			string value = "";
			// num is the extra row offset for the table area. It stays 0 without the ambient block
			// and becomes 7 when rows 14 to 18 are used, which moves the first table from row 14
			// to row 21.
			int num = 0;
			// num2 is the 1-based running number of the data row inside the current table, and it
			// also fixes how far the table reaches downward.
			int num2 = 0;
			// args is a shared member that is rebuilt or overwritten before every call. As a
			// two-element array it holds (row, column) for Cells, here row 3, column 2 (B).
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 3;
			// Column 8 (H) is the right end of every header line, so each of rows 3 to 11 that
			// gets text spans B to H.
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			// Range(cell, cell1) returns the rectangle between the two corner cells, here B3:H3.
			// The corners are passed as cell objects, so the row and column stay plain integers.
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]
			{
				true
			};
			// The merge comes before the text is written. The text is then set on cell, the
			// top-left corner, because that is the cell a merged area displays.
			range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
			// The locals down to the InvokeMember call only carry the target cell, the member
			// name, the SetProperty flag and a one-element argument array. To change the line,
			// change only the string that goes into that array.
			global::System.Type type = cell.GetType();
			string name = "Value";
			global::System.Reflection.BindingFlags invokeAttr = global::System.Reflection.BindingFlags.SetProperty;
			object obj = cell;
			object[] array = new object[1];
			object[] array2 = array;
			int num3 = 0;
			object[] array3 = array2;
			int num4 = num3;
			// The label from LocRM is joined to DeviceName with ": ", so the line reads label,
			// colon, device name.
			object obj2 = LocRM.GetString("PreobString") + ": " + DeviceName;
			array3[num4] = obj2;
			type.InvokeMember(name, invokeAttr, null, obj, array);
			// Font is read from the whole merged range rather than from cell, so bold covers all
			// of B3:H3. f is overwritten on every use and is not kept.
			f = range.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", global::System.Reflection.BindingFlags.SetProperty, null, f, new object[1]
			{
				true
			});
			// Row 4 repeats the row-3 steps: merge B4:H4, write the serial label with Number, then
			// make the range bold.
			args = new object[2];
			args[0] = 4;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 4;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]
			{
				true
			};
			range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
			global::System.Type type2 = cell.GetType();
			string name2 = "Value";
			global::System.Reflection.BindingFlags invokeAttr2 = global::System.Reflection.BindingFlags.SetProperty;
			object obj3 = cell;
			object[] array4 = new object[1];
			object[] array5 = array4;
			int num5 = 0;
			object[] array6 = array5;
			int num6 = num5;
			// Number is appended as it stands, with no formatting and no unit.
			object obj4 = LocRM.GetString("SerialNumberString1") + ": " + Number;
			array6[num6] = obj4;
			type2.InvokeMember(name2, invokeAttr2, null, obj3, array4);
			f = range.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", global::System.Reflection.BindingFlags.SetProperty, null, f, new object[1]
			{
				true
			});
			// Row 5 is skipped, which leaves a blank unmerged line inside the framed header. Row 6
			// gets the input range line.
			args = new object[2];
			args[0] = 6;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 6;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]
			{
				true
			};
			range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
			global::System.Type type3 = cell.GetType();
			string name3 = "Value";
			global::System.Reflection.BindingFlags invokeAttr3 = global::System.Reflection.BindingFlags.SetProperty;
			object obj5 = cell;
			object[] array7 = new object[1];
			object[] array8 = array7;
			int num7 = 0;
			object[] array9 = array8;
			int num8 = num7;
			// Convert.ToString formats PerMin and PerMax in the current culture. For example,
			// PerMin 0 and PerMax 100 give the label, then ": [0 ... 100] ", then the VarString
			// unit.
			object obj6 = LocRM.GetString("InputRangeMeasuringString") + ": [" + Convert.ToString(PerMin) + " ... " + Convert.ToString(PerMax) + "] " + LocRM.GetString("VarString");
			array9[num8] = obj6;
			type3.InvokeMember(name3, invokeAttr3, null, obj5, array7);
			f = range.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", global::System.Reflection.BindingFlags.SetProperty, null, f, new object[1]
			{
				true
			});
			// Row 7 is the last bold header line. The frame section below puts a border item on it
			// that marks it off from rows 9 to 11.
			args = new object[2];
			args[0] = 7;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 7;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]
			{
				true
			};
			range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
			global::System.Type type4 = cell.GetType();
			string name4 = "Value";
			global::System.Reflection.BindingFlags invokeAttr4 = global::System.Reflection.BindingFlags.SetProperty;
			object obj7 = cell;
			object[] array10 = new object[1];
			object[] array11 = array10;
			int num9 = 0;
			object[] array12 = array11;
			int num10 = num9;
			// StrPreobOutput is appended as it stands, with no unit added, unlike the input range
			// line above.
			object obj8 = LocRM.GetString("OutputRangeMeasuringString") + ": " + StrPreobOutput;
			array12[num10] = obj8;
			type4.InvokeMember(name4, invokeAttr4, null, obj7, array10);
			f = range.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", global::System.Reflection.BindingFlags.SetProperty, null, f, new object[1]
			{
				true
			});
			// Row 8 is left blank. Rows 9, 10 and 11 are merged B to H like the lines above, but
			// their font is never made bold.
			args = new object[2];
			args[0] = 9;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 9;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]
			{
				true
			};
			range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
			global::System.Type type5 = cell.GetType();
			string name5 = "Value";
			global::System.Reflection.BindingFlags invokeAttr5 = global::System.Reflection.BindingFlags.SetProperty;
			object obj9 = cell;
			object[] array13 = new object[1];
			object[] array14 = array13;
			int num11 = 0;
			object[] array15 = array14;
			int num12 = num11;
			// Year is joined by string concatenation, so its own text form decides what appears.
			object obj10 = LocRM.GetString("YearOfReleaseString1") + ": " + Year;
			array15[num12] = obj10;
			type5.InvokeMember(name5, invokeAttr5, null, obj9, array13);
			args = new object[2];
			args[0] = 10;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 10;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]
			{
				true
			};
			range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
			global::System.Type type6 = cell.GetType();
			string name6 = "Value";
			global::System.Reflection.BindingFlags invokeAttr6 = global::System.Reflection.BindingFlags.SetProperty;
			object obj11 = cell;
			object[] array16 = new object[1];
			object[] array17 = array16;
			int num13 = 0;
			object[] array18 = array17;
			int num14 = num13;
			// Class is turned into text with Convert.ToString before it is joined to its label.
			object obj12 = LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class);
			array18[num14] = obj12;
			type6.InvokeMember(name6, invokeAttr6, null, obj11, array16);
			args = new object[2];
			args[0] = 11;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 11;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1]
			{
				true
			};
			range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
			global::System.Type type7 = cell.GetType();
			string name7 = "Value";
			global::System.Reflection.BindingFlags invokeAttr7 = global::System.Reflection.BindingFlags.SetProperty;
			object obj13 = cell;
			object[] array19 = new object[1];
			object[] array20 = array19;
			int num15 = 0;
			object[] array21 = array20;
			int num16 = num15;
			// Both halves of this line come from LocRM and no member value is inserted, so the
			// text is the same for every device this method writes.
			object obj14 = LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph12String1");
			array21[num16] = obj14;
			type7.InvokeMember(name7, invokeAttr7, null, obj13, array19);
			// The ambient block is written only when IvtmInfo.exists is true. Its rows 14 to 18
			// and the num offset of 7 set further down belong together, so changing one means
			// changing the other.
			if (IvtmInfo.exists)
			{
				// Row 14 holds only the bold block title, merged B14:H14, and row 15 stays blank.
				args = new object[2];
				args[0] = 14;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 14;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				global::System.Type type8 = cell.GetType();
				string name8 = "Value";
				global::System.Reflection.BindingFlags invokeAttr8 = global::System.Reflection.BindingFlags.SetProperty;
				object obj15 = cell;
				// Here the argument array is built with its text directly, which has the same
				// effect as the temporaries used for the other lines.
				object[] array22 = new object[1]
				{
					LocRM.GetString("MeteoParametersString")
				};
				type8.InvokeMember(name8, invokeAttr8, null, obj15, array22);
				f = range.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", global::System.Reflection.BindingFlags.SetProperty, null, f, new object[1]
				{
					true
				});
				// Rows 16, 17 and 18 carry IvtmInfo.temperature, IvtmInfo.davlenie and
				// IvtmInfo.vlazhnost, each with its label, merged B to H and not bold.
				args = new object[2];
				args[0] = 16;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 16;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				global::System.Type type9 = cell.GetType();
				string name9 = "Value";
				global::System.Reflection.BindingFlags invokeAttr9 = global::System.Reflection.BindingFlags.SetProperty;
				object obj16 = cell;
				object[] array23 = new object[1];
				object[] array24 = array23;
				int num17 = 0;
				object[] array25 = array24;
				int num18 = num17;
				// The value is joined with a literal " C" suffix, and the value's own text form
				// decides how many digits appear.
				object obj17 = LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature + " C";
				array25[num18] = obj17;
				type9.InvokeMember(name9, invokeAttr9, null, obj16, array23);
				args = new object[2];
				args[0] = 17;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 17;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				global::System.Type type10 = cell.GetType();
				string name10 = "Value";
				global::System.Reflection.BindingFlags invokeAttr10 = global::System.Reflection.BindingFlags.SetProperty;
				object obj18 = cell;
				object[] array26 = new object[1];
				object[] array27 = array26;
				int num19 = 0;
				object[] array28 = array27;
				int num20 = num19;
				// The unit after IvtmInfo.davlenie comes from LocRM. The neighbouring lines use
				// the literal suffixes " C" and " %" instead.
				object obj19 = LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie + " " + LocRM.GetString("DavlenieOboznString");
				array28[num20] = obj19;
				type10.InvokeMember(name10, invokeAttr10, null, obj18, array26);
				args = new object[2];
				args[0] = 18;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 18;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				global::System.Type type11 = cell.GetType();
				string name11 = "Value";
				global::System.Reflection.BindingFlags invokeAttr11 = global::System.Reflection.BindingFlags.SetProperty;
				object obj20 = cell;
				object[] array29 = new object[1];
				object[] array30 = array29;
				int num21 = 0;
				object[] array31 = array30;
				int num22 = num21;
				object obj21 = LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost + " %";
				array31[num22] = obj21;
				type11.InvokeMember(name11, invokeAttr11, null, obj20, array29);
				// Setting num to 7 makes num23 start at 21 below, leaving rows 19 and 20 empty
				// between the ambient block and the first table.
				num = 7;
			}
			// The frame around the header lines is drawn in five passes using the shared borders
			// and bb members. This first pass takes column B from row 3 to row 11 and sets border
			// item 1 on that strip.
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 11;
			args[1] = 2;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			// Borders is read from the multi-cell range, so the item chosen next applies to the
			// range as a whole rather than to each cell in it.
			borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1]
			{
				1
			};
			// Item takes its index from the one-element args. Index 1 goes on the left strip, 2 on
			// the right strip, 3 on the top row, and 4 on rows 7 and 11. The ambient block and
			// every table repeat this pattern.
			bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
			// args still holds the one-element index array, so overwriting its only slot reuses it
			// as the Weight argument. Every border in this method gets the same weight value, 3.
			args[0] = 3;
			bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
			// Second pass: column H, rows 3 to 11, border item 2.
			args = new object[2];
			args[0] = 3;
			args[1] = 8;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 11;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1]
			{
				2
			};
			bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
			// Third pass: the single row B3:H3, border item 3.
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 3;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1]
			{
				3
			};
			bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
			// Fourth pass: row 7 across B to H, border item 4. Row 11 gets the same item, so row 7
			// is marked off from the non-bold lines below it.
			args = new object[2];
			args[0] = 7;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 7;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1]
			{
				4
			};
			bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
			// Fifth pass: row 11, the last header line, border item 4.
			args = new object[2];
			args[0] = 11;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 11;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2]
			{
				cell,
				cell1
			};
			range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1]
			{
				4
			};
			bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
			// Under the same IvtmInfo.exists test as the text, rows 14 to 18 are framed in four
			// passes: B14:B18 item 1, H14:H18 item 2, B14:H14 item 3 and B18:H18 item 4. There is
			// no divider row inside this block.
			if (IvtmInfo.exists)
			{
				args = new object[2];
				args[0] = 14;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 18;
				args[1] = 2;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					1
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				args = new object[2];
				args[0] = 14;
				args[1] = 8;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 18;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					2
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				args = new object[2];
				args[0] = 14;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 14;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					3
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				args = new object[2];
				args[0] = 18;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 18;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					4
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
			}
			// num23 is the top row of the next table. It starts at 14, or at 21 with the ambient
			// block, and is pushed down at the end of each pass of the block loop. It is the only
			// link between one table and the next.
			int num23 = 14 + num;
			// last_column is a member. It is set to 12 (column L), the right edge of the tables,
			// and the date line at the end reads it as last_column - 2 and last_column.
			last_column = 12;
			// One table is written per NominalBlock entry, in list order. With an empty
			// NominalBlock no table is written and num23 keeps its start value, so the date line
			// lands on row 14 or 21.
			for (block = 0; block < NominalBlock.Count; block++)
			{
				// The title row spans B to L, wider than the B-to-H header lines.
				args = new object[2];
				args[0] = num23;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				global::System.Type type12 = cell.GetType();
				string name12 = "Value";
				global::System.Reflection.BindingFlags invokeAttr12 = global::System.Reflection.BindingFlags.SetProperty;
				object obj22 = cell;
				object[] array32 = new object[1];
				object[] array33 = array32;
				int num24 = 0;
				object[] array34 = array33;
				int num25 = num24;
				// Only the label and its trailing ": " are written; no block value appears on the
				// title row.
				object obj23 = LocRM.GetString("NominalValuesString") + ": ";
				array34[num25] = obj23;
				type12.InvokeMember(name12, invokeAttr12, null, obj22, array32);
				f = range.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", global::System.Reflection.BindingFlags.SetProperty, null, f, new object[1]
				{
					true
				});
				// Row num23 + 1 stays blank and row num23 + 2 gets the Unom line. For example,
				// with num23 = 14 the title is on row 14 and Unom on row 16.
				args = new object[2]
				{
					num23 + 2,
					2
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 2;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				global::System.Type type13 = cell.GetType();
				string name13 = "Value";
				global::System.Reflection.BindingFlags invokeAttr13 = global::System.Reflection.BindingFlags.SetProperty;
				object obj24 = cell;
				object[] array35 = new object[1];
				object[] array36 = array35;
				int num26 = 0;
				object[] array37 = array36;
				int num27 = num26;
				// Unom here, and Inom on the next row, are turned into text with Convert.ToString
				// and followed by their units from LocRM.
				object obj25 = LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[block].Unom) + " " + LocRM.GetString("VoltString");
				array37[num27] = obj25;
				type13.InvokeMember(name13, invokeAttr13, null, obj24, array35);
				args = new object[2]
				{
					num23 + 3,
					2
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 3;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				global::System.Type type14 = cell.GetType();
				string name14 = "Value";
				global::System.Reflection.BindingFlags invokeAttr14 = global::System.Reflection.BindingFlags.SetProperty;
				object obj26 = cell;
				object[] array38 = new object[1];
				object[] array39 = array38;
				int num28 = 0;
				object[] array40 = array39;
				int num29 = num28;
				object obj27 = LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[block].Inom) + " " + LocRM.GetString("AmperString");
				array40[num29] = obj27;
				type14.InvokeMember(name14, invokeAttr14, null, obj26, array38);
				// The table frame starts here. Column B, from the title row down to the header row
				// num23 + 4, gets border item 1.
				args = new object[2];
				args[0] = num23;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 4;
				args[1] = 2;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					1
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				// Column L over the same five rows gets border item 2, matching the H strip of the
				// header frame.
				args = new object[2];
				args[0] = num23;
				args[1] = 12;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 4;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					2
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				// The title row, B to L, gets border item 3.
				args = new object[2];
				args[0] = num23;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					3
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				// Row num23 + 3, the Inom line, gets border item 4, which separates the nominal
				// lines from the column header row.
				args = new object[2]
				{
					num23 + 3,
					2
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 3;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					4
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				// The header row num23 + 4 also gets border item 4, and the data rows start right
				// below it at num23 + 5.
				args = new object[2]
				{
					num23 + 4,
					2
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 4;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					4
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				// This is the column header row. args keeps row num23 + 4 and only its column slot
				// changes from here on, so each Cells call below walks along the same row.
				args = new object[2]
				{
					num23 + 4,
					2
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				// type12 and name12 from the title row are reassigned here before use, so nothing
				// from their earlier values carries over.
				type12 = cell.GetType();
				name12 = "Value";
				invokeAttr12 = global::System.Reflection.BindingFlags.SetProperty;
				object obj28 = cell;
				object[] array41 = new object[1];
				object[] array42 = array41;
				int num30 = 0;
				object[] array43 = array42;
				int num31 = num30;
				object obj29 = LocRM.GetString("NumberTestPointString");
				array43[num31] = obj29;
				type12.InvokeMember(name12, invokeAttr12, null, obj28, array41);
				// Column C header: the same args array with its column slot set to 3.
				args[1] = 3;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				if (PreobOutput < 4)
				{
					global::System.Type type15 = cell.GetType();
					string name15 = "Value";
					global::System.Reflection.BindingFlags invokeAttr15 = global::System.Reflection.BindingFlags.SetProperty;
					object obj30 = cell;
					object[] array44 = new object[1];
					object[] array45 = array44;
					int num32 = 0;
					object[] array46 = array45;
					int num33 = num32;
					string str = "U ";
					object obj31 = LocRM.GetString("ConstParString");
					// The label is built as the letter, a space, the LocRM text, a literal "., "
					// and then the unit.
					array46[num33] = str + obj31 + "., " + LocRM.GetString("VoltString");
					type15.InvokeMember(name15, invokeAttr15, null, obj30, array44);
				}
				else
				{
					global::System.Type type16 = cell.GetType();
					string name16 = "Value";
					global::System.Reflection.BindingFlags invokeAttr16 = global::System.Reflection.BindingFlags.SetProperty;
					object obj32 = cell;
					object[] array47 = new object[1];
					object[] array48 = array47;
					int num34 = 0;
					object[] array49 = array48;
					int num35 = num34;
					string str2 = "I ";
					object obj33 = LocRM.GetString("ConstParString");
					array49[num35] = str2 + obj33 + "., " + LocRM.GetString("MilliAmperString");
					type16.InvokeMember(name16, invokeAttr16, null, obj32, array47);
				}
				args[1] = 4;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				type2 = cell.GetType();
				name2 = "Value";
				invokeAttr2 = global::System.Reflection.BindingFlags.SetProperty;
				object obj34 = cell;
				object[] array50 = new object[1];
				object[] array51 = array50;
				int num36 = 0;
				object[] array52 = array51;
				int num37 = num36;
				string str3 = "U ";
				object obj35 = LocRM.GetString("EtalonSokrString");
				array52[num37] = str3 + obj35 + "., " + LocRM.GetString("VoltString");
				type2.InvokeMember(name2, invokeAttr2, null, obj34, array50);
				args[1] = 5;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				type2 = cell.GetType();
				name2 = "Value";
				invokeAttr2 = global::System.Reflection.BindingFlags.SetProperty;
				object obj36 = cell;
				object[] array53 = new object[1];
				object[] array54 = array53;
				int num38 = 0;
				object[] array55 = array54;
				int num39 = num38;
				string str4 = "I ";
				object obj37 = LocRM.GetString("EtalonSokrString");
				array55[num39] = str4 + obj37 + "., " + LocRM.GetString("AmperString");
				type2.InvokeMember(name2, invokeAttr2, null, obj36, array53);
				// Column F's label ends with a literal "." and has no unit. The data rows put Kpet
				// followed by LC text here.
				args[1] = 6;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				global::System.Type type17 = cell.GetType();
				string name17 = "Value";
				global::System.Reflection.BindingFlags invokeAttr17 = global::System.Reflection.BindingFlags.SetProperty;
				object obj38 = cell;
				object[] array56 = new object[1];
				object[] array57 = array56;
				int num40 = 0;
				object[] array58 = array57;
				int num41 = num40;
				object obj39 = "Q / S " + LocRM.GetString("EtalonSokrString") + ".";
				array58[num41] = obj39;
				type17.InvokeMember(name17, invokeAttr17, null, obj38, array56);
				// Columns G and H carry the two Q labels, for EtValue and RealValue in the data
				// rows, both with VarString as the unit.
				args[1] = 7;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				global::System.Type type18 = cell.GetType();
				string name18 = "Value";
				global::System.Reflection.BindingFlags invokeAttr18 = global::System.Reflection.BindingFlags.SetProperty;
				object obj40 = cell;
				object[] array59 = new object[1];
				object[] array60 = array59;
				int num42 = 0;
				object[] array61 = array60;
				int num43 = num42;
				string str5 = "Q ";
				object obj41 = LocRM.GetString("EtalonSokrString");
				array61[num43] = str5 + obj41 + "., " + LocRM.GetString("VarString");
				type18.InvokeMember(name18, invokeAttr18, null, obj40, array59);
				args[1] = 8;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				global::System.Type type19 = cell.GetType();
				string name19 = "Value";
				global::System.Reflection.BindingFlags invokeAttr19 = global::System.Reflection.BindingFlags.SetProperty;
				object obj42 = cell;
				object[] array62 = new object[1];
				object[] array63 = array62;
				int num44 = 0;
				object[] array64 = array63;
				int num45 = num44;
				string str6 = "Q ";
				object obj43 = LocRM.GetString("PreobSokrString");
				array64[num45] = str6 + obj43 + "., " + LocRM.GetString("VarString");
				type19.InvokeMember(name19, invokeAttr19, null, obj42, array62);
				args[1] = 9;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				// ErrorType 2 selects VarString as the error unit. Every other value, including 0
				// and negatives, selects a literal "%".
				if (ErrorType == 2)
				{
					global::System.Type type20 = cell.GetType();
					string name20 = "Value";
					global::System.Reflection.BindingFlags invokeAttr20 = global::System.Reflection.BindingFlags.SetProperty;
					object obj44 = cell;
					object[] array65 = new object[1];
					object[] array66 = array65;
					int num46 = 0;
					object[] array67 = array66;
					int num47 = num46;
					string str7 = LocRM.GetString("ErrorString") + ", ";
					object obj45 = LocRM.GetString("VarString");
					array67[num47] = str7 + obj45;
					type20.InvokeMember(name20, invokeAttr20, null, obj44, array65);
				}
				else
				{
					global::System.Type type21 = cell.GetType();
					string name21 = "Value";
					global::System.Reflection.BindingFlags invokeAttr21 = global::System.Reflection.BindingFlags.SetProperty;
					object obj46 = cell;
					object[] array68 = new object[1];
					object[] array69 = array68;
					int num48 = 0;
					object[] array70 = array69;
					int num49 = num48;
					object obj47 = LocRM.GetString("ErrorString") + ", %";
					array70[num49] = obj47;
					type21.InvokeMember(name21, invokeAttr21, null, obj46, array68);
				}
				args[1] = 11;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				type2 = cell.GetType();
				name2 = "Value";
				invokeAttr2 = global::System.Reflection.BindingFlags.SetProperty;
				object obj48 = cell;
				object[] array71 = new object[1];
				object[] array72 = array71;
				int num50 = 0;
				object[] array73 = array72;
				int num51 = num50;
				object obj49 = LocRM.GetString("ErrorLimitString1");
				array73[num51] = obj49;
				type2.InvokeMember(name2, invokeAttr2, null, obj48, array71);
				// I:J and then K:L are merged on the header row, matching the merges that each
				// data row repeats.
				args = new object[2]
				{
					num23 + 4,
					9
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 4;
				args[1] = 10;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				args = new object[2]
				{
					num23 + 4,
					11
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 4;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				// Border item 2 is set cell by cell on columns B to J of the header row, since j
				// from 0 to 8 gives columns 2 to 10. K and L are not in the loop; L already got
				// item 2 from the column-L strip above.
				for (j = 0; j < 9; j++)
				{
					args = new object[2]
					{
						num23 + 4,
						2 + j
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					// Borders is read from a single cell here, so the item affects only that cell,
					// unlike the range-wide calls above.
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						2
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				}
				// num2 restarts at 1 for every table, so point numbers restart at 1 and the first
				// data row is num23 + 5.
				num2 = 1;
				i = 0;
				// i is reset to 0 before each table, so every table scans the whole of prof_list.
				for (; i < prof_list.Count; i++)
				{
					// A row is written only when the entry's mode equals this block's number and
					// the results entry at the same index has state 1. results is read with the
					// same index i, so it needs an entry for every prof_list index whose mode
					// matches; when the mode differs, || stops before results[i] is read. Entries
					// whose mode matches no block appear in no table.
					if (prof_list[i].mode != NominalBlock[block].number || results[i].state != 1)
					{
						continue;
					}
					// The data row is num23 + 4 + num2, and column B gets num2 itself, so skipped
					// entries leave no gaps in the numbering. For example, with num23 = 14 the
					// third matching entry goes on row 21 with number 3.
					args = new object[2]
					{
						num23 + 4 + num2,
						2
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					global::System.Type type22 = cell.GetType();
					string name22 = "Value";
					global::System.Reflection.BindingFlags invokeAttr22 = global::System.Reflection.BindingFlags.SetProperty;
					object obj50 = cell;
					object[] array74 = new object[1]
					{
						num2
					};
					type22.InvokeMember(name22, invokeAttr22, null, obj50, array74);
					// Column C gets PostValue as the value object itself, so the sheet receives
					// whatever type it has.
					args[1] = 3;
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					global::System.Type type23 = cell.GetType();
					string name23 = "Value";
					global::System.Reflection.BindingFlags invokeAttr23 = global::System.Reflection.BindingFlags.SetProperty;
					object obj51 = cell;
					object[] array75 = new object[1]
					{
						results[i].PostValue
					};
					type23.InvokeMember(name23, invokeAttr23, null, obj51, array75);
					args[1] = 4;
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					value = results[i].Uet.ToString("0.########");
					// Text shorter than 8 characters is parsed whole. Longer text is cut to its
					// first 8 characters, which truncates rather than rounds. For example,
					// 57.735026918 formats as "57.73502692" (11 characters), is cut to "57.73502"
					// and is written as 57.73502; 230 formats as "230" and is written as 230.
					if (value.Length < 8)
					{
						global::System.Type type24 = cell.GetType();
						string name24 = "Value";
						global::System.Reflection.BindingFlags invokeAttr24 = global::System.Reflection.BindingFlags.SetProperty;
						object obj52 = cell;
						object[] array76 = new object[1]
						{
							Convert.ToDouble(value)
						};
						type24.InvokeMember(name24, invokeAttr24, null, obj52, array76);
					}
					else
					{
						global::System.Type type25 = cell.GetType();
						string name25 = "Value";
						global::System.Reflection.BindingFlags invokeAttr25 = global::System.Reflection.BindingFlags.SetProperty;
						object obj53 = cell;
						object[] array77 = new object[1];
						object[] array78 = array77;
						int num52 = 0;
						// The minus sign and the integer digits count toward the 8 characters, so
						// -123.4567891 is cut to "-123.456" and written as -123.456.
						double num53 = Convert.ToDouble(value.Substring(0, 8));
						array78[num52] = num53;
						type25.InvokeMember(name25, invokeAttr25, null, obj53, array77);
					}
					// Column E repeats the column D steps for Iet, with the same format string and
					// the same 8-character cut.
					args[1] = 5;
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					value = results[i].Iet.ToString("0.########");
					if (value.Length < 8)
					{
						global::System.Type type26 = cell.GetType();
						string name26 = "Value";
						global::System.Reflection.BindingFlags invokeAttr26 = global::System.Reflection.BindingFlags.SetProperty;
						object obj54 = cell;
						object[] array79 = new object[1]
						{
							Convert.ToDouble(value)
						};
						type26.InvokeMember(name26, invokeAttr26, null, obj54, array79);
					}
					else
					{
						global::System.Type type27 = cell.GetType();
						string name27 = "Value";
						global::System.Reflection.BindingFlags invokeAttr27 = global::System.Reflection.BindingFlags.SetProperty;
						object obj55 = cell;
						object[] array80 = new object[1];
						object[] array81 = array80;
						int num54 = 0;
						double num55 = Convert.ToDouble(value.Substring(0, 8));
						array81[num54] = num55;
						type27.InvokeMember(name27, invokeAttr27, null, obj55, array80);
					}
					args[1] = 6;
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					// Kpet uses at most six decimals and is written as text, not a number, because
					// LC is appended to it.
					value = results[i].Kpet.ToString("0.######");
					// The length limit j is 5 for zero or positive Kpet and 6 for negative Kpet,
					// so the minus sign does not cost a digit. For example, 0.8660254 formats as
					// "0.866025" and is cut to "0.866"; -0.8660254 becomes "-0.866"; 1 stays "1".
					// NaN fails the < 0 test and gets 5.
					j = ((!(results[i].Kpet < 0.0)) ? 5 : 6);
					// In both branches a space and Convert.ToString(results[i].LC) follow, so the
					// cell shows, for example, "0.866", a space, then the LC text.
					if (value.Length < j)
					{
						global::System.Type type28 = cell.GetType();
						string name28 = "Value";
						global::System.Reflection.BindingFlags invokeAttr28 = global::System.Reflection.BindingFlags.SetProperty;
						object obj56 = cell;
						object[] array82 = new object[1]
						{
							value + " " + Convert.ToString(results[i].LC)
						};
						type28.InvokeMember(name28, invokeAttr28, null, obj56, array82);
					}
					else
					{
						global::System.Type type29 = cell.GetType();
						string name29 = "Value";
						global::System.Reflection.BindingFlags invokeAttr29 = global::System.Reflection.BindingFlags.SetProperty;
						object obj57 = cell;
						object[] array83 = new object[1]
						{
							value.Substring(0, j) + " " + Convert.ToString(results[i].LC)
						};
						type29.InvokeMember(name29, invokeAttr29, null, obj57, array83);
					}
					args[1] = 7;
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					global::System.Type type30 = cell.GetType();
					string name30 = "Value";
					global::System.Reflection.BindingFlags invokeAttr30 = global::System.Reflection.BindingFlags.SetProperty;
					object obj58 = cell;
					object[] array84 = new object[1]
					{
						results[i].EtValue
					};
					type30.InvokeMember(name30, invokeAttr30, null, obj58, array84);
					args[1] = 8;
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					global::System.Type type31 = cell.GetType();
					string name31 = "Value";
					global::System.Reflection.BindingFlags invokeAttr31 = global::System.Reflection.BindingFlags.SetProperty;
					object obj59 = cell;
					object[] array85 = new object[1]
					{
						results[i].RealValue
					};
					type31.InvokeMember(name31, invokeAttr31, null, obj59, array85);
					args[1] = 9;
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					global::System.Type type32 = cell.GetType();
					string name32 = "Value";
					global::System.Reflection.BindingFlags invokeAttr32 = global::System.Reflection.BindingFlags.SetProperty;
					object obj60 = cell;
					object[] array86 = new object[1]
					{
						results[i].error
					};
					type32.InvokeMember(name32, invokeAttr32, null, obj60, array86);
					// The data row merges I:J so that error fills the same span as its heading.
					args = new object[2]
					{
						num23 + 4 + num2,
						9
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					args[1] = 10;
					cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]
					{
						cell,
						cell1
					};
					range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]
					{
						true
					};
					range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
					// max_error goes into K and then K:L is merged. The second Cells lookup at K
					// only supplies the left corner of that range.
					args = new object[2]
					{
						num23 + 4 + num2,
						11
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					global::System.Type type33 = cell.GetType();
					string name33 = "Value";
					global::System.Reflection.BindingFlags invokeAttr33 = global::System.Reflection.BindingFlags.SetProperty;
					object obj61 = cell;
					object[] array87 = new object[1]
					{
						results[i].max_error
					};
					type33.InvokeMember(name33, invokeAttr33, null, obj61, array87);
					args = new object[2]
					{
						num23 + 4 + num2,
						11
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					args[1] = 12;
					cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					args = new object[2]
					{
						cell,
						cell1
					};
					range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					args = new object[1]
					{
						true
					};
					range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						2
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						3
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						4
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						5
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						6
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						7
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						8
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						9
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					args = new object[2]
					{
						num23 + 4 + num2,
						11
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						1
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					// Column L gets item 2 instead, the same item as the column-L strip of the
					// table frame, which closes the row on that side.
					args = new object[2]
					{
						num23 + 4 + num2,
						12
					};
					cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, cell, null);
					args = new object[1]
					{
						2
					};
					bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
					args[0] = 3;
					bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
					// num2 grows only for rows that were written, so after the loop it is one more
					// than the number of written rows.
					num2++;
				}
				// num23 + 4 + num2 is the first row below the last data row, and border item 3
				// goes on B to L there, the same item used on the title row. For example, num23 =
				// 14 with three written rows leaves num2 = 4, so this is row 22.
				args = new object[2]
				{
					num23 + 4 + num2,
					2
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = num23 + 4 + num2;
				args[1] = 12;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1]
				{
					3
				};
				bb = borders.GetType().InvokeMember("Item", global::System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight", global::System.Reflection.BindingFlags.SetProperty, null, bb, args);
				// The next table starts shift_tables rows after that closing row. Continuing the
				// example, num23 becomes 14 + 4 + 4 + shift_tables = 22 + shift_tables. With no
				// written rows, num2 stays 1 and the closing row sits directly under the header
				// row.
				num23 = num23 + 4 + num2 + shift_tables;
			}
			// The date line is written only when EtNumber is non-zero, on row num23, the row the
			// block loop left for the next table.
			if (EtNumber != 0)
			{
				// Column last_column - 2 is 10 (J). The text goes there before J:L is merged, and
				// the left cell of a merged area is the one it displays.
				args = new object[2]
				{
					num23,
					last_column - 2
				};
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				global::System.Type type34 = cell.GetType();
				string name34 = "Value";
				global::System.Reflection.BindingFlags invokeAttr34 = global::System.Reflection.BindingFlags.SetProperty;
				object obj62 = cell;
				// ToShortDateString uses the current culture's short date pattern, and the result
				// is stored as a string rather than as a date value.
				object[] array88 = new object[1]
				{
					LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString()
				};
				type34.InvokeMember(name34, invokeAttr34, null, obj62, array88);
				// args[0] still holds num23 from the initializer, so only the column slot changes,
				// first to J and then to L for the range corners.
				args[1] = last_column - 2;
				cell = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[1] = last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2]
				{
					cell,
					cell1
				};
				range = worksheet.GetType().InvokeMember("Range", global::System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1]
				{
					true
				};
				range.GetType().InvokeMember("MergeCells", global::System.Reflection.BindingFlags.SetProperty, null, range, args);
				// Font is read from the merged J:L range, so the date line is bold across all
				// three columns, as with the other title lines.
				f = range.GetType().InvokeMember("Font", global::System.Reflection.BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", global::System.Reflection.BindingFlags.SetProperty, null, f, new object[1]
				{
					true
				});
			}
		}
	}
}
