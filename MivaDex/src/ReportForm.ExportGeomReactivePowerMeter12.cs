/*
 * Writes a measurement report into an Excel worksheet through late-bound COM calls, addressing
 * cells by 1-based row and column. It first draws a boxed header in rows 3 to 8, then an optional
 * boxed block of ambient readings in rows 11 to 15, then one table per NominalBlock entry, and
 * finally an optional testing-date line. A running row counter, line, carries the position from
 * each block to the next, so the blocks have to be drawn in this order. Every Excel step goes
 * through the shared fields worksheet, args, cell, cell1, range, f, borders and xlBorder, which
 * are overwritten step by step, and worksheet must already point at the target sheet. Table rows
 * come from prof_list and results, read as parallel lists by the same index.
 */
#pragma warning disable 1591
using System;
using Microsoft.Office.Interop.Excel;

namespace MivaDex
{
	partial class ReportForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Returns nothing; its results are the filled sheet and the last_column field, both of
		/// which stay changed after the call. It reads DeviceName, Number, Year, Class, IvtmInfo,
		/// NominalBlock, prof_list, results, shift_tables, EtNumber and CalibrationDate from the
		/// form. A NominalBlock entry whose Type is not 0, 1 or 2 matches no case, so it draws
		/// nothing and does not move line. Any exception from an Excel call propagates out and
		/// leaves the sheet partly drawn.
		/// </summary>
		private void ExportGeomReactivePowerMeter12()
		{
			// k walks NominalBlock and i walks prof_list. u numbers the data rows of the current
			// table from 1. j has two jobs: first it indexes the heading-border loop, and later it
			// holds the character width used to cut numbers. The two uses follow one another
			// inside each case and never overlap, so reusing j works only while that order is
			// kept.
			int i, j, k, u;
			// str holds the text form of a measured value while it is checked against a width and
			// possibly cut; qq holds the Q/S ratio for one row and qq_pr holds the single letter
			// printed after it.
			string str;
			double qq;
			char qq_pr;
			// First table row when no ambient block is drawn. The ambient branch below raises it
			// to 18, because that block occupies rows 11 to 15.
			int line = 11;

			// Report name
			args = new object[2];
			// Row 3, columns 2 to 8 (B to H in Excel letters), forms the title strip. cell is kept
			// as the left end, because the text is written there after the merge.
			args[0] = 3;
			args[1] = 2;
			// Cells is read as an indexed property, with args supplying (row, column). The same
			// two-slot array is then reused for cell1 by overwriting both slots, which is why
			// every block starts with a fresh new object[2].
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			// Right corner of the strip: same row, column 8. Every header and ambient row uses the
			// same 2-to-8 span, so the boxes drawn later line up with the merged text.
			args[0] = 3;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			// args now holds the two cell objects, so Range(cell, cell1) returns the rectangle
			// between them. After this the array no longer holds integers, so any further Cells
			// call needs a new array.
			args = new object[2] {
				cell,
				cell1
			};

			// range is the merged area for this row; it is used both for MergeCells and for
			// reading the Font that gets the bold flag.
			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			// A one-slot array carrying true is the value argument for the MergeCells property
			// set.
			args = new object[1] {
				true
			};

			// Merging before writing means the label lands in the top-left cell, which is the cell
			// Excel shows for a merged area. The other cells in the strip are empty, so nothing is
			// dropped by the merge.
			range.GetType().InvokeMember("MergeCells",
				System.Reflection.BindingFlags.SetProperty,
				null,
				range,
				args);

			// The label comes from the resource manager LocRM and is followed by DeviceName.
			// ResourceManager.GetString returns null for a missing key, and concatenation treats
			// null as empty, so the row then shows only ': ' and the name.
			cell.GetType().InvokeMember("Value",
				System.Reflection.BindingFlags.SetProperty,
				null,
				cell,
				new object[1] {LocRM.GetString("MeterString")+": "+DeviceName});

			// Font is read from the merged range rather than from cell, so the bold setting
			// applies to the whole strip. The getter takes no arguments, hence the null argument
			// list.
			f = range.GetType().InvokeMember("Font",
				System.Reflection.BindingFlags.GetProperty,
				null,
				range,
				null);

			// Bold is set through a new one-slot array each time, so the shared args array is left
			// untouched here.
			f.GetType().InvokeMember("Bold",
				System.Reflection.BindingFlags.SetProperty,
				null,
				f,
				new object[1] {true});

			// Serial
			args = new object[2];
			// Row 4 repeats the row 3 pattern for the serial number. Row 5 is never written and
			// stays blank inside the header box.
			args[0] = 4;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			// The closing corner is again column 8; only slot values change, so the array created
			// two statements earlier is still the one holding integers.
			args[0] = 4;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[2] {
				cell,
				cell1
			};

			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[1] {
				true
			};

			range.GetType().InvokeMember("MergeCells",
				System.Reflection.BindingFlags.SetProperty,
				null,
				range,
				args);

			// this.Number is appended by string concatenation, so whatever its type is, its
			// ToString text appears after the label.
			cell.GetType().InvokeMember("Value",
				System.Reflection.BindingFlags.SetProperty,
				null,
				cell,
				new object[1] {this.LocRM.GetString("SerialNumberString1")+": "+this.Number});

			// Row 4 is bold like row 3. Rows 6, 7 and 8 below get no Font call, so they keep the
			// sheet's normal weight.
			f = range.GetType().InvokeMember("Font",
				System.Reflection.BindingFlags.GetProperty,
				null,
				range,
				null);

			f.GetType().InvokeMember("Bold",
				System.Reflection.BindingFlags.SetProperty,
				null,
				f,
				new object[1] {true});

			// Year of release
			args = new object[2];
			// Row 6 carries the year of release, merged across the same 2-to-8 span.
			args[0] = 6;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args[0] = 6;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[2] {
				cell,
				cell1
			};

			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[1] {
				true
			};

			range.GetType().InvokeMember("MergeCells",
				System.Reflection.BindingFlags.SetProperty,
				null,
				range,
				args);

			// Year is appended through concatenation, with no formatting applied here.
			cell.GetType().InvokeMember("Value",
				System.Reflection.BindingFlags.SetProperty,
				null,
				cell,
				new object[1] {LocRM.GetString("YearOfReleaseString1")+": "+this.Year});

			// Accuracy class
			args = new object[2];
			// Row 7 holds the accuracy class. Its label is a literal in the source rather than a
			// LocRM lookup, so it does not follow the resource culture the other rows use. Class
			// is turned to text with Convert.ToString.
			args[0] = 7;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args[0] = 7;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[2] {
				cell,
				cell1
			};

			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[1] {
				true
			};

			range.GetType().InvokeMember("MergeCells",
				System.Reflection.BindingFlags.SetProperty,
				null,
				range,
				args);

			cell.GetType().InvokeMember("Value",
				System.Reflection.BindingFlags.SetProperty,
				null,
				cell,
				new object[1] {"Класс точности: " + Convert.ToString(this.Class)});

			//schema connection
			args = new object[2];
			// Row 8 closes the header box with the connection scheme. Both parts of this text are
			// resource strings, so the scheme label is fixed here and does not depend on any
			// measured data.
			args[0] = 8;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[2] {
				cell,
				cell1
			};

			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[1] {
				true
			};

			range.GetType().InvokeMember("MergeCells",
				System.Reflection.BindingFlags.SetProperty,
				null,
				range,
				args);

			cell.GetType().InvokeMember("Value",
				System.Reflection.BindingFlags.SetProperty,
				null,
				cell,
				new object[1] {LocRM.GetString("SchemConnectionString1")+": "+LocRM.GetString("Ph12String1")});

			// Meteo 
			if (IvtmInfo.exists == true)
			{
				// Reached only when IvtmInfo.exists is true. It uses rows 11 to 15: row 11 holds a
				// bold heading, row 12 stays empty, and rows 13 to 15 hold one reading each, all
				// merged across columns 2 to 8 like the header.
				args = new object[2];
				args[0] = 11;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				// Right end of the ambient heading row, matching the header span so the two boxes
				// share their left and right edges.
				args[0] = 11;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
					cell,
					cell1
				};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[1] {
					true
				};

				range.GetType().InvokeMember("MergeCells",
					System.Reflection.BindingFlags.SetProperty,
					null,
					range,
					args);

				cell.GetType().InvokeMember("Value",
					System.Reflection.BindingFlags.SetProperty,
					null,
					cell,
					new object[1] {LocRM.GetString("MeteoParametersString")});

				// Only the ambient heading row is bold; the three reading rows keep the normal
				// weight.
				f = range.GetType().InvokeMember("Font",
					System.Reflection.BindingFlags.GetProperty,
					null,
					range,
					null);

				f.GetType().InvokeMember("Bold",
					System.Reflection.BindingFlags.SetProperty,
					null,
					f,
					new object[1] {true});

				//-------------------
				args = new object[2];
				// Row 13 shows IvtmInfo.temperature through its ToString, so the digits and
				// decimal separator follow the current culture and no rounding is applied by this
				// code.
				args[0] = 13;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				// Rows 13, 14 and 15 each merge their own 2-to-8 strip, so each reading occupies
				// one full line of the box.
				args[0] = 13;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
					cell,
					cell1
				};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[1] {
					true
				};

				range.GetType().InvokeMember("MergeCells",
					System.Reflection.BindingFlags.SetProperty,
					null,
					range,
					args);

				cell.GetType().InvokeMember("Value",
					System.Reflection.BindingFlags.SetProperty,
					null,
					cell,
					new object[1] {LocRM.GetString("TemperatureString")+": "+ IvtmInfo.temperature.ToString() + " C"});

				// Row 14 shows IvtmInfo.davlenie followed by a unit label taken from resources,
				// not a literal.
				args = new object[2];
				args[0] = 14;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args[0] = 14;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
					cell,
					cell1
				};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[1] {
					true
				};

				range.GetType().InvokeMember("MergeCells",
					System.Reflection.BindingFlags.SetProperty,
					null,
					range,
					args);

				// The unit label comes after a single space; if DavlenieOboznString is missing,
				// the row ends with that trailing space.
				cell.GetType().InvokeMember("Value",
					System.Reflection.BindingFlags.SetProperty,
					null,
					cell,
					new object[1] {LocRM.GetString("DavlenieString")+": "+IvtmInfo.davlenie.ToString()+" "+LocRM.GetString("DavlenieOboznString")});

				// Row 15 shows IvtmInfo.vlazhnost followed by a literal percent sign.
				args = new object[2];
				args[0] = 15;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
					cell,
					cell1
				};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[1] {
					true
				};

				range.GetType().InvokeMember("MergeCells",
					System.Reflection.BindingFlags.SetProperty,
					null,
					range,
					args);

				cell.GetType().InvokeMember("Value",
					System.Reflection.BindingFlags.SetProperty,
					null,
					cell,
					new object[1] {LocRM.GetString("VlazhnostString")+": "+IvtmInfo.vlazhnost.ToString()+" %"});

				// Moves the first table below the ambient box: 11 + 7 = 18, so rows 16 and 17 stay
				// empty between the box and the first table.
				line = 11 + 7;
			}

			// borders 12
			args = new object[2];
			// Medium-weight outline around the header box, rows 3 to 8 and columns 2 to 8. It is
			// drawn as four separate edges: left on the column-2 strip, right on the column-8
			// strip, top on row 3, bottom on row 8. Edge indices such as xlEdgeLeft act only on
			// the outer edge of the whole range, not on every cell inside it.
			args[0] = 3;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			// The left-edge range is one column wide, running from row 3 down to row 8.
			args[0] = 8;
			args[1] = 2;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[2] {
				cell,
				cell1
			};

			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			// Borders is read from the range, then Item(index) picks one edge object whose Weight
			// is set. This three-step chain is repeated for every edge in the report.
			borders = range.GetType().InvokeMember("Borders",
				System.Reflection.BindingFlags.GetProperty,
				null,
				range,
				null);

			args = new object[1] {
				XlBordersIndex.xlEdgeLeft
			};

			// Item is read as an indexed property, so the edge index travels in args rather than
			// as a method argument.
			xlBorder = borders.GetType().InvokeMember("Item",
				System.Reflection.BindingFlags.GetProperty,
				null,
				borders,
				args);

			// args still has one slot after the Item call, so the weight value simply replaces the
			// edge index in the same array before the Weight set.
			args[0] = XlBorderWeight.xlMedium;
			xlBorder.GetType().InvokeMember("Weight",
				System.Reflection.BindingFlags.SetProperty,
				null,
				xlBorder,
				args);

			// Right edge of the header box: column 8 in both corners, rows 3 to 8.
			args = new object[2];
			args[0] = 3;
			args[1] = 8;
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[2] {
				cell,
				cell1
			};

			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			borders = range.GetType().InvokeMember("Borders",
				System.Reflection.BindingFlags.GetProperty,
				null,
				range,
				null);

			args = new object[1] {
				XlBordersIndex.xlEdgeRight
			};

			xlBorder = borders.GetType().InvokeMember("Item",
				System.Reflection.BindingFlags.GetProperty,
				null,
				borders,
				args);

			args[0] = XlBorderWeight.xlMedium;
			xlBorder.GetType().InvokeMember("Weight",
				System.Reflection.BindingFlags.SetProperty,
				null,
				xlBorder,
				args);

			// Top edge: a one-row range on row 3 spanning columns 2 to 8.
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args[0] = 3;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[2] {
				cell,
				cell1
			};

			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			borders = range.GetType().InvokeMember("Borders",
				System.Reflection.BindingFlags.GetProperty,
				null,
				range,
				null);

			args = new object[1] {
				XlBordersIndex.xlEdgeTop
			};

			xlBorder = borders.GetType().InvokeMember("Item",
				System.Reflection.BindingFlags.GetProperty,
				null,
				borders,
				args);

			args[0] = XlBorderWeight.xlMedium;
			xlBorder.GetType().InvokeMember("Weight",
				System.Reflection.BindingFlags.SetProperty,
				null,
				xlBorder,
				args);

			// Bottom edge: row 8, columns 2 to 8, which puts the line under the connection-scheme
			// row.
			args = new object[2];
			args[0] = 8;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			args = new object[2] {
				cell,
				cell1
			};

			range = worksheet.GetType().InvokeMember("Range",
				System.Reflection.BindingFlags.GetProperty,
				null,
				worksheet,
				args);

			borders = range.GetType().InvokeMember("Borders",
				System.Reflection.BindingFlags.GetProperty,
				null,
				range,
				null);

			args = new object[1] {
				XlBordersIndex.xlEdgeBottom
			};

			xlBorder = borders.GetType().InvokeMember("Item",
				System.Reflection.BindingFlags.GetProperty,
				null,
				borders,
				args);

			args[0] = XlBorderWeight.xlMedium;
			xlBorder.GetType().InvokeMember("Weight",
				System.Reflection.BindingFlags.SetProperty,
				null,
				xlBorder,
				args);

			if (IvtmInfo.exists == true)
			{
				// Same four-edge outline for the ambient box, rows 11 to 15 and columns 2 to 8. It
				// is drawn only under the same IvtmInfo.exists condition, so there is never a
				// frame around empty rows.
				args = new object[2];
				args[0] = 11;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				// Left edge of the ambient box runs from row 11 to row 15, including the empty row
				// 12.
				args[0] = 15;
				args[1] = 2;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
					cell,
					cell1
				};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				borders = range.GetType().InvokeMember("Borders",
					System.Reflection.BindingFlags.GetProperty,
					null,
					range,
					null);

				args = new object[1] {
					XlBordersIndex.xlEdgeLeft
				};

				xlBorder = borders.GetType().InvokeMember("Item",
					System.Reflection.BindingFlags.GetProperty,
					null,
					borders,
					args);

				args[0] = XlBorderWeight.xlMedium;
				xlBorder.GetType().InvokeMember("Weight",
					System.Reflection.BindingFlags.SetProperty,
					null,
					xlBorder,
					args);

				// Right edge of the ambient box: column 8 from row 11 to row 15.
				args = new object[2];
				args[0] = 11;
				args[1] = 8;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
					cell,
					cell1
				};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				borders = range.GetType().InvokeMember("Borders",
					System.Reflection.BindingFlags.GetProperty,
					null,
					range,
					null);

				args = new object[1] {
					XlBordersIndex.xlEdgeRight
				};

				xlBorder = borders.GetType().InvokeMember("Item",
					System.Reflection.BindingFlags.GetProperty,
					null,
					borders,
					args);

				args[0] = XlBorderWeight.xlMedium;
				xlBorder.GetType().InvokeMember("Weight",
					System.Reflection.BindingFlags.SetProperty,
					null,
					xlBorder,
					args);

				// Top edge of the ambient box on row 11.
				args = new object[2];
				args[0] = 11;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args[0] = 11;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
					cell,
					cell1
				};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				borders = range.GetType().InvokeMember("Borders",
					System.Reflection.BindingFlags.GetProperty,
					null,
					range,
					null);

				args = new object[1] {
					XlBordersIndex.xlEdgeTop
				};

				xlBorder = borders.GetType().InvokeMember("Item",
					System.Reflection.BindingFlags.GetProperty,
					null,
					borders,
					args);

				args[0] = XlBorderWeight.xlMedium;
				xlBorder.GetType().InvokeMember("Weight",
					System.Reflection.BindingFlags.SetProperty,
					null,
					xlBorder,
					args);

				// Bottom edge on row 15, under the humidity line.
				args = new object[2];
				args[0] = 15;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
					cell,
					cell1
				};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				borders = range.GetType().InvokeMember("Borders",
					System.Reflection.BindingFlags.GetProperty,
					null,
					range,
					null);

				args = new object[1] {
					XlBordersIndex.xlEdgeBottom
				};

				xlBorder = borders.GetType().InvokeMember("Item",
					System.Reflection.BindingFlags.GetProperty,
					null,
					borders,
					args);

				args[0] = XlBorderWeight.xlMedium;
				xlBorder.GetType().InvokeMember("Weight",
					System.Reflection.BindingFlags.SetProperty,
					null,
					xlBorder,
					args);
			}

			// One table per NominalBlock entry, in list order, each starting at the current line.
			// Type 0 and 2 draw a ten-column layout (columns 2 to 10); Type 1 draws a seven-column
			// one (columns 2 to 7). An empty NominalBlock skips straight to the testing-date step,
			// with line still 11 or 18.
			for (k = 0; k < NominalBlock.Count; k++)
			{
				// Type selects the layout. Each case ends by moving line past its own table, so
				// the next block never overlaps it.
				switch (NominalBlock[k].Type)
				{
					// Type 0. Rows used relative to line: line is the title, line+1 the constant,
					// line+2 stays empty, line+3 is the nominal-values heading, line+4 the
					// voltage, line+5 the current, line+6 the column headings, and then one row
					// per accepted test point.
					case 0:
						//----------------------------------

						this.last_column = 10;

						// last_column was set just above to the rightmost column of this table.
						// After the loop, the testing-date line aligns to whatever value the last
						// drawn table left there.
						args = new object[2];
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// The title is built from three resource strings joined by literal spaces
						// and parentheses, and is written into column 2 of a strip merged to
						// column 10.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("ReactivePowerString")+" "+this.LocRM.GetString("PowerString")+" ("+this.LocRM.GetString("ReactiveGeomPowerString")+")"});

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] { true });

						//-------------------

						args = new object[2];
						args[0] = line + 1;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 1;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// Constant row: NominalBlock[k].Const passes through Convert.ToString and
						// is followed by a unit label from resources. This row is bold like the
						// title.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("ConstString1") + ": "+Convert.ToString(NominalBlock[k].Const)+" "+this.LocRM.GetString("ConstReactivePowerObString") });

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] {true});

						//-------------------

						args = new object[2];
						// line+2 is left untouched, which puts a blank row between the constant
						// and the nominal-values heading.
						args[0] = line + 3;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 3;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// Only the heading text with a trailing colon goes here; the actual
						// nominal values follow on the next two rows.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("NominalValuesString") + ": "});

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] {true});

						//-------------------

						args = new object[2];
						args[0] = line+4;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 4;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// Voltage row: NominalBlock[k].Unom with the volt label. It gets no bold
						// call, unlike the three rows above.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("VoltageString")+": "+Convert.ToString(NominalBlock[k].Unom)+" "+this.LocRM.GetString("VoltString")});

						//-------------------

						args = new object[2];
						args[0] = line+5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 5;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// Current row: NominalBlock[k].Inom with the ampere label, on line+5. This
						// is the last info row before the headings.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("CurrentString")+": "+Convert.ToString(NominalBlock[k].Inom)+" "+this.LocRM.GetString("AmperString")});

						//-------------------

						// borders

						args = new object[2];
						// Table frame: a left edge on column 2 and a right edge on column 10, each
						// from line to line+6. The frame covers the info rows and the heading row;
						// the data rows get their edges cell by cell inside the point loop.
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line+6;
						args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						// The right edge sits on column 10, the same value as last_column for this
						// type, so the frame and the merged strips end together.
						args = new object[2];
						args[0] = line;
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line+6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeRight
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						// Top edge of the table on the title row, spanning columns 2 to 10.
						args = new object[2];
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeTop
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						// Bottom edges under line+5 and under line+6 set the heading row apart
						// from the info rows above it and from the data rows below it.
						args = new object[2];
						args[0] = line + 5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 5;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeBottom
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						// This second bottom edge, under the heading row, is the top line of the
						// data area.
						args = new object[2];
						args[0] = line + 6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeBottom
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						//-------------------

						args = new object[2];
						// Column headings on row line+6. args keeps the row in slot 0, and only
						// slot 1, the column, changes between writes. Column 8 gets no heading
						// because it is merged into 7, and column 10 is merged into 9.
						args[0] = line + 6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("NumberTestPointString")});

						// Reusing args works because it is still the two-slot integer array
						// created just above; no Range call has replaced it yet.
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"U, "+ this.LocRM.GetString("VoltString")});

						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"I, "+ this.LocRM.GetString("AmperString")});

						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						// The Q / S heading is literal text. The values under it are ratio strings
						// with an L or C suffix, not numbers.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"Q / S"});

						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"Q, "+this.LocRM.GetString("VarString")});

						// Column 7 heading: the error label plus ', %'.
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("ErrorString")+", %"});

						// Column 9 heading comes from ErrorLimitString1; the per-point max_error
						// values are written under it.
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("ErrorLimitString1")});

						// Merges columns 7-8 for the error heading and 9-10 for the limit heading.
						// Each data row repeats both merges, so every value spans the same two
						// columns as its heading.
						args = new object[2];
						args[0] = line+6;
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);


						args[0] = line+6;
						args[1] = 8;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);


						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						args = new object[2];
						args[0] = line + 6;
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);


						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// borders

						for (j = 0; j < 7; j++)
						{
							// Right edges on each heading cell, from column 2 (j = 0) to column 8
							// (j = 6), draw the vertical lines between the headings. Column 10's
							// outer edge is already part of the frame.
							args = new object[2];
							args[0] = line+6;
							args[1] = 2+j;
							cell = worksheet.GetType().InvokeMember("Cells",
								System.Reflection.BindingFlags.GetProperty,
								null,
								worksheet,
								args);

							borders = cell.GetType().InvokeMember("Borders",
								System.Reflection.BindingFlags.GetProperty,
								null,
								cell,
								null);

							args = new object[1] {
								XlBordersIndex.xlEdgeRight
							};

							xlBorder = borders.GetType().InvokeMember("Item",
								System.Reflection.BindingFlags.GetProperty,
								null,
								borders,
								args);

							args[0] = XlBorderWeight.xlMedium;
							xlBorder.GetType().InvokeMember("Weight",
								System.Reflection.BindingFlags.SetProperty,
								null,
								xlBorder,
								args);
						}

						// u is both the printed point number and the row offset: point u lands on
						// row line+6+u, so the first accepted point sits directly below the
						// heading row.
						u = 1;

						// Scans every profile. results[i] is read with the same index, so results
						// must hold at least prof_list.Count entries, or indexing throws.
						for (i = 0; i < prof_list.Count; i++)
						{
							// A row is written only for profiles whose mode equals this block's
							// number and whose result state is 1. Skipped profiles do not consume
							// a number, so the printed sequence has no gaps even when list
							// positions do.
							if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
							{

								args = new object[2];
								args[0] = line+6+u;
								args[1] = 2;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// u is written as a number, so column 2 reads 1, 2, 3 in row
								// order.
								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] {u});

								// args still holds the row number in slot 0, so only the column
								// slot changes for each measured value on this row.
								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								str = results[i].zam.Ua.ToString("0.########");
								// Text of exactly 8 characters goes to the else branch, where
								// Substring(0, 8) returns it unchanged, so both branches agree at
								// the boundary.
								if (str.Length < 8)
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] {Convert.ToDouble(str)});
								}
								else
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] {Convert.ToDouble((str.Substring(0,8)))});
								}

								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Current uses the same 8-character rule. Because the width is
								// counted in characters, a small value keeps fewer fractional
								// digits than the format allows: 0.123456789 rounds to
								// "0.12345679" and is cut to "0.123456".
								str = results[i].zam.Ia.ToString("0.########");
								if (str.Length < 8)
								{
								
									cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] {Convert.ToDouble(str)});
								}
								else
								{
									cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] {Convert.ToDouble((str.Substring(0,8)))});
								}

								// Column 5 receives text, the ratio plus a letter; it is the only
								// measured column here stored as a string.
								args[1] = 5;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Ratio Q/S for column 5. When S is nonzero, qq = QreaktGeomA /
								// SpolnA, and the letter is L when PaktA times QreaktGeomA is zero
								// or positive, otherwise C. For example, P = 10 and Q = -5 give a
								// product of -50, so C. When S is zero the division is avoided and
								// the cell shows 1 with L.
								if (results[i].zam.SpolnA != 0)
								{
									qq = results[i].zam.QreaktGeomA / results[i].zam.SpolnA;
									if (results[i].zam.PaktA * results[i].zam.QreaktGeomA >= 0)
										qq_pr = 'L';
									else
										qq_pr = 'C';
								}
								else
								{
									qq = 1;
									qq_pr = 'L';
								}

								// The width gives negatives one extra character for the minus
								// sign. 0.8660254 formats as "0.866025", 8 characters, which is 5
								// or more, so it is cut to "0.866"; -0.8660254 is cut to "-0.866".
								// A short value such as "0.5" is kept whole.
								if (qq < 0) j = 6; else j = 5;

								str = qq.ToString("0.######");
								if (str.Length < j)
								{
									// The cell gets text such as "0.866 L", with the letter after
									// a single space, so Excel treats it as a string and not a
									// number.
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] {str+" "+Convert.ToString(qq_pr)});
								}
								else
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] {str.Substring(0,j)+" "+Convert.ToString(qq_pr)});
								}

								// Column 6 holds Q itself, stored as a number under the Q heading.
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Q is cut like U and I, but with up to 9 fractional digits in the
								// format and a width of 8, or 9 when negative. 123.456789123 gives
								// "123.456789123", cut to "123.4567" and stored as 123.4567;
								// -123.456789123 is cut to "-123.4567".
								if (results[i].zam.QreaktGeomA < 0) j = 9; else j = 8;

								str = results[i].zam.QreaktGeomA.ToString("0.#########");
								if (str.Length < j)
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] {Convert.ToDouble(str)});
								}
								else
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] {Convert.ToDouble((str.Substring(0,j)))});
								}

								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Column 7 gets results[i].error as the object it is. No cutting
								// is applied, so the cell shows whatever precision that value
								// carries.
								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] {results[i].error});

								// The row's error cell is merged over columns 7-8 after its value
								// is written. Column 8 is empty, so the merge keeps the value.
								args = new object[2];
								args[0] = line+6+u;
								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args[1] = 8;
								cell1 = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[2] {
									cell,
									cell1
								};

								range = worksheet.GetType().InvokeMember("Range",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[1] {
									true
								};

								range.GetType().InvokeMember("MergeCells",
									System.Reflection.BindingFlags.SetProperty,
									null,
									range,
									args);

								// results[i].max_error goes to column 9 unchanged, under the limit
								// heading.
								args = new object[2];
								args[0] = line+6+u;
								args[1] = 9;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] {results[i].max_error});

								// Columns 9-10 are merged for the limit value, closing the row at
								// column 10, the table's right edge.
								args = new object[2];
								args[0] = line+6+u;
								args[1] = 9;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args[1] = 10;
								cell1 = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[2] {
									cell,
									cell1
								};

								range = worksheet.GetType().InvokeMember("Range",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[1] {
									true
								};

								range.GetType().InvokeMember("MergeCells",
									System.Reflection.BindingFlags.SetProperty,
									null,
									range,
									args);

								// borders

								args = new object[2];
								// Left edges on columns 2, 3, 4, 5, 6, 7 and 9, plus a right edge
								// on column 10, draw the grid for this row. Column 8 gets no left
								// edge because it is inside the merged 7-8 cell, and column 10
								// none because it is inside 9-10.
								args[0] = line+6+u;
								args[1] = 2;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
									XlBordersIndex.xlEdgeLeft
								};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								// Each left edge here is set on a single cell rather than a range,
								// since Borders works on a cell as well.
								args = new object[2];
								args[0] = line+6+u;
								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
									XlBordersIndex.xlEdgeLeft
								};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line+6+u;
								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
									XlBordersIndex.xlEdgeLeft
								};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line+6+u;
								args[1] = 5;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
									XlBordersIndex.xlEdgeLeft
								};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line+6+u;
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
									XlBordersIndex.xlEdgeLeft
								};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line+6+u;
								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
									XlBordersIndex.xlEdgeLeft
								};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);
							
								// Column 9's left edge separates the merged error cell from the
								// merged limit cell.
								args = new object[2];
								args[0] = line+6+u;
								args[1] = 9;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
									XlBordersIndex.xlEdgeLeft
								};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								// The right edge of column 10 continues the frame line drawn down
								// to line+6 through each data row.
								args = new object[2];
								args[0] = line+6+u;
								args[1] = 10;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
									XlBordersIndex.xlEdgeRight
								};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								// Only accepted points advance u, so after the scan u equals the
								// number of rows written plus one.
								u = u + 1;
							}
						}

						// Closing line: a top edge on the first row after the data, line+6+u,
						// across columns 2 to 10, forms the bottom of the table. With no accepted
						// points, u is 1 and this line sits right under the heading row.
						args = new object[2];
						args[0] = line+6+u;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line+6+u;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeTop
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						line = line + 6 + u + this.shift_tables;

						//-----------------------

						break;
					// Type 1 is a narrower table, columns 2 to 7, whose rows list only the point
					// number, the voltage, an impulse count and a tolerance value.
					case 1:
						//------------------------------------
						this.last_column = 7;

						// Same info rows as Type 0, merged across columns 2 to 7 this time, with
						// the SamohodMode string as the title.
						args = new object[2];
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("SamohodMode")});

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] { true });

						//-------------------

						args = new object[2];
						args[0] = line + 1;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 1;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// The constant row uses the same resource labels as the other two layouts.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[k].Const) + " " + this.LocRM.GetString("ConstReactivePowerObString") });

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] { true });

						//-------------------

						args = new object[2];
						args[0] = line + 3;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 3;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("NominalValuesString") + ": " });

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] { true });

						//-------------------

						args = new object[2];
						args[0] = line + 4;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 4;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// Voltage row on line+4. This layout prints no nominal current.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[k].Unom) + " " + this.LocRM.GetString("VoltString") });

						//-------------------

						args = new object[2];
						args[0] = line + 5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 5;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// Row line+5 is written with an empty string in place of a current value.
						// The frame and bottom edge still enclose the same six info rows as in the
						// wider tables.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { "" });

						//-------------------

						// borders

						args = new object[2];
						// Frame edges: left on column 2 and right on column 7, from line to
						// line+6.
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						args = new object[2];
						args[0] = line;
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeRight
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						args = new object[2];
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeTop
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						// Bottom edges under line+5 and line+6 mirror the Type 0 layout, so the
						// empty row still looks like a closed info block.
						args = new object[2];
						args[0] = line + 5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 5;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeBottom
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						args = new object[2];
						args[0] = line + 6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeBottom
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						//-------------------

						args = new object[2];
						// Headings on line+6: column 2 is the point number, 3 the voltage, 4 the
						// impulse count (merged with 5) and 6 the tolerance (merged with 7).
						args[0] = line + 6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("NumberTestPointString") });

						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"U, "+this.LocRM.GetString("VoltString") });

						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						// Column 4's heading is NumImpString; column 5 is never written because it
						// is covered by the 4-5 merge.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("NumImpString")});

						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("DopuskString")});

						// Merges 4-5 and then 6-7 on the heading row, matching the merges each
						// data row makes.
						args = new object[2];
						args[0] = line + 6;
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 5;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						//-------------------

						args = new object[2];
						args[0] = line + 6;
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						//-------------------

						// borders

						for (j = 0; j < 4; j++)
						{
							// j from 0 to 3 puts right edges on columns 2 to 5. The last of these
							// separates the merged 4-5 heading from 6-7, and column 7 is closed by
							// the frame.
							args = new object[2];
							args[0] = line + 6;
							args[1] = 2 + j;
							cell = worksheet.GetType().InvokeMember("Cells",
								System.Reflection.BindingFlags.GetProperty,
								null,
								worksheet,
								args);

							borders = cell.GetType().InvokeMember("Borders",
								System.Reflection.BindingFlags.GetProperty,
								null,
								cell,
								null);

							args = new object[1] {
							XlBordersIndex.xlEdgeRight
						};

							xlBorder = borders.GetType().InvokeMember("Item",
								System.Reflection.BindingFlags.GetProperty,
								null,
								borders,
								args);

							args[0] = XlBorderWeight.xlMedium;
							xlBorder.GetType().InvokeMember("Weight",
								System.Reflection.BindingFlags.SetProperty,
								null,
								xlBorder,
								args);
						}

						// Numbering restarts at 1 for each table, including each new Type 1 block.
						u = 1;

						// Uses the same mode and state filter as the Type 0 table. The rows here
						// carry no current, ratio or Q values, so qq and qq_pr are not touched.
						for (i = 0; i < prof_list.Count; i++)
						{
							if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
							{

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 2;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] { u });

								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Voltage is cut to 8 characters, by the same rule as in the
								// ten-column tables.
								str = results[i].zam.Ua.ToString("0.########");
								if (str.Length < 8)
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] { Convert.ToDouble(str) });
								}
								else
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] { Convert.ToDouble((str.Substring(0, 8))) });
								}

								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// NumImp is written as-is into column 4, and columns 4-5 are
								// merged afterwards. Column 5 is empty, so the merge keeps the
								// count.
								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] { results[i].NumImp });

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args[1] = 5;
								cell1 = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[2] {
									cell,
									cell1
								};

								range = worksheet.GetType().InvokeMember("Range",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[1] {
									true
								};

								range.GetType().InvokeMember("MergeCells",
									System.Reflection.BindingFlags.SetProperty,
									null,
									range,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// max_error goes to column 6 and is then merged over 6-7.
								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] { results[i].max_error });

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args[1] = 7;
								cell1 = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[2] {
									cell,
									cell1
								};

								range = worksheet.GetType().InvokeMember("Range",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[1] {
									true
								};

								range.GetType().InvokeMember("MergeCells",
									System.Reflection.BindingFlags.SetProperty,
									null,
									range,
									args);

								// borders

								args = new object[2];
								// Left edges on columns 2, 3, 4 and 6, plus a right edge on 7,
								// give this row its grid. Column 5 is skipped because it is inside
								// the merged 4-5 cell.
								args[0] = line + 6 + u;
								args[1] = 2;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								// The right edge on column 7 lines up with the frame, because
								// last_column is 7 for this layout.
								args = new object[1] {
							XlBordersIndex.xlEdgeRight
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								// The row counter advances only for written rows, as in the Type 0
								// table.
								u = u + 1;
							}
						}

						// Closing top edge on row line+6+u, across columns 2 to 7.
						args = new object[2];
						args[0] = line + 6 + u;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6 + u;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeTop
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						// Moves past this table and the shift_tables gap, using the same
						// arithmetic as Type 0.
						line = line + 6 + u + this.shift_tables;
						break;
					// Type 2 has the same layout as Type 0. The differences: the title is extended
					// with ChuvstvMode1, column 7 shows NumImp instead of the error, and column 9
					// is headed by MinString while still receiving max_error.
					case 2:
						//-----------------
						this.last_column = 10;

						args = new object[2];
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// The title adds a comma, three spaces and the ChuvstvMode1 text after the
						// Type 0 title.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("ReactivePowerString")+" "+this.LocRM.GetString("PowerString")+" ("+this.LocRM.GetString("ReactiveGeomPowerString")+"),   "+this.LocRM.GetString("ChuvstvMode1")});

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] { true });

						//-------------------

						args = new object[2];
						args[0] = line + 1;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 1;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// Constant, nominal-values heading, voltage and current rows are placed
						// exactly as in Type 0, on line+1 and line+3 to line+5.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[k].Const) + " " + this.LocRM.GetString("ConstReactivePowerObString") });

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] { true });

						//-------------------

						args = new object[2];
						args[0] = line + 3;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 3;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("NominalValuesString") + ": " });

						f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] { true });

						//-------------------

						args = new object[2];
						args[0] = line + 4;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 4;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("VoltageString") + ": " + Convert.ToString(NominalBlock[k].Unom) + " " + this.LocRM.GetString("VoltString") });

						//-------------------

						args = new object[2];
						args[0] = line + 5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 5;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[k].Inom) + " " + this.LocRM.GetString("AmperString") });

						//-------------------

						// borders

						args = new object[2];
						// The frame runs on columns 2 and 10 from line to line+6, identical to
						// Type 0, so both layouts have the same outer width.
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						args = new object[2];
						args[0] = line;
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeRight
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						args = new object[2];
						args[0] = line;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeTop
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						args = new object[2];
						args[0] = line + 5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 5;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeBottom
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						args = new object[2];
						args[0] = line + 6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeBottom
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						//-------------------

						args = new object[2];
						// Headings on line+6. Columns 2 to 6 match Type 0.
						args[0] = line + 6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] { this.LocRM.GetString("NumberTestPointString") });

						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"U, "+this.LocRM.GetString("VoltString") });

						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"I, "+ this.LocRM.GetString("AmperString")});

						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"Q / S"});

						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {"Q, " + this.LocRM.GetString("VarString")});

						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						// The column 7 heading here is NumImpString, where Type 0 shows the error
						// heading.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("NumImpString")});

						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						// The column 9 heading is MinString; the values under it are still
						// results[i].max_error.
						cell.GetType().InvokeMember("Value",
							System.Reflection.BindingFlags.SetProperty,
							null,
							cell,
							new object[1] {this.LocRM.GetString("MinString")});

						// The 7-8 and 9-10 heading merges repeat the Type 0 pattern.
						args = new object[2];
						args[0] = line + 6;
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 8;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						args = new object[2];
						args[0] = line + 6;
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[1] {
							true
						};

						range.GetType().InvokeMember("MergeCells",
							System.Reflection.BindingFlags.SetProperty,
							null,
							range,
							args);

						// borders

						for (j = 0; j < 7; j++)
						{
							// Right edges on heading cells 2 to 8 (j = 0 to 6), as in Type 0.
							args = new object[2];
							args[0] = line + 6;
							args[1] = 2 + j;
							cell = worksheet.GetType().InvokeMember("Cells",
								System.Reflection.BindingFlags.GetProperty,
								null,
								worksheet,
								args);

							borders = cell.GetType().InvokeMember("Borders",
								System.Reflection.BindingFlags.GetProperty,
								null,
								cell,
								null);

							args = new object[1] {
							XlBordersIndex.xlEdgeRight
						};

							xlBorder = borders.GetType().InvokeMember("Item",
								System.Reflection.BindingFlags.GetProperty,
								null,
								borders,
								args);

							args[0] = XlBorderWeight.xlMedium;
							xlBorder.GetType().InvokeMember("Weight",
								System.Reflection.BindingFlags.SetProperty,
								null,
								xlBorder,
								args);
						}

						// u restarts at 1, so this table's first point goes on row line+7.
						u = 1;

						for (i = 0; i < prof_list.Count; i++)
						{
							// Same filter: profile mode matches this block's number and the result
							// state is 1.
							if (prof_list[i].mode == NominalBlock[k].number && results[i].state == 1)
							{

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 2;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] { u });

								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Voltage and current use the 8-character cut, parsed back to
								// numbers.
								str = results[i].zam.Ua.ToString("0.########");
								if (str.Length < 8)
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] { Convert.ToDouble(str) });
								}
								else
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] { Convert.ToDouble((str.Substring(0, 8))) });
								}

								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								str = results[i].zam.Ia.ToString("0.########");
								if (str.Length < 8)
								{

									cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] { Convert.ToDouble(str) });
								}
								else
								{
									cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] { Convert.ToDouble((str.Substring(0, 8))) });
								}

								args[1] = 5;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Ratio and letter follow the Type 0 rule, including 1 with L when
								// SpolnA is zero.
								if (results[i].zam.SpolnA != 0)
								{
									qq = results[i].zam.QreaktGeomA / results[i].zam.SpolnA;
									if (results[i].zam.PaktA * results[i].zam.QreaktGeomA >= 0)
										qq_pr = 'L';
									else
										qq_pr = 'C';
								}
								else
								{
									qq = 1;
									qq_pr = 'L';
								}

								if (qq < 0) j = 6; else j = 5;

								str = qq.ToString("0.######");
								if (str.Length < j)
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] { str + " " + Convert.ToString(qq_pr) });
								}
								else
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] { str.Substring(0, j) + " " + Convert.ToString(qq_pr) });
								}

								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Q is cut to 8 characters, or 9 when negative, and stored as a
								// number in column 6.
								if (results[i].zam.QreaktGeomA < 0) j = 9; else j = 8;

								str = results[i].zam.QreaktGeomA.ToString("0.#########");
								if (str.Length < j)
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] { Convert.ToDouble(str) });
								}
								else
								{
									cell.GetType().InvokeMember("Value",
										System.Reflection.BindingFlags.SetProperty,
										null,
										cell,
										new object[1] { Convert.ToDouble((str.Substring(0, j))) });
								}

								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								// Column 7 receives results[i].NumImp, which takes the place of
								// the error value shown by the Type 0 table.
								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] { results[i].NumImp });


								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args[1] = 8;
								cell1 = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[2] {
									cell,
									cell1
								};

								range = worksheet.GetType().InvokeMember("Range",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[1] {
									true
								};

								range.GetType().InvokeMember("MergeCells",
									System.Reflection.BindingFlags.SetProperty,
									null,
									range,
									args);

								// max_error in column 9 is merged over 9-10, under the MinString
								// heading.
								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 9;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								cell.GetType().InvokeMember("Value",
									System.Reflection.BindingFlags.SetProperty,
									null,
									cell,
									new object[1] { results[i].max_error });

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 9;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args[1] = 10;
								cell1 = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[2] {
									cell,
									cell1
								};

								range = worksheet.GetType().InvokeMember("Range",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								args = new object[1] {
									true
								};

								range.GetType().InvokeMember("MergeCells",
									System.Reflection.BindingFlags.SetProperty,
									null,
									range,
									args);

								// borders

								args = new object[2];
								// Per-cell edges on columns 2 to 7 and 9 on the left, and 10 on
								// the right, as in Type 0.
								args[0] = line + 6 + u;
								args[1] = 2;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 3;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 4;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 5;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 6;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 7;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 9;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeLeft
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								args = new object[2];
								args[0] = line + 6 + u;
								args[1] = 10;
								cell = worksheet.GetType().InvokeMember("Cells",
									System.Reflection.BindingFlags.GetProperty,
									null,
									worksheet,
									args);

								borders = cell.GetType().InvokeMember("Borders",
									System.Reflection.BindingFlags.GetProperty,
									null,
									cell,
									null);

								args = new object[1] {
							XlBordersIndex.xlEdgeRight
						};

								xlBorder = borders.GetType().InvokeMember("Item",
									System.Reflection.BindingFlags.GetProperty,
									null,
									borders,
									args);

								args[0] = XlBorderWeight.xlMedium;
								xlBorder.GetType().InvokeMember("Weight",
									System.Reflection.BindingFlags.SetProperty,
									null,
									xlBorder,
									args);

								// Advances only after a row has been fully drawn.
								u = u + 1;
							}
						}

						// Closing top edge under the last data row, across columns 2 to 10.
						args = new object[2];
						args[0] = line + 6 + u;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args[0] = line + 6 + u;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						args = new object[2] {
							cell,
							cell1
						};

						range = worksheet.GetType().InvokeMember("Range",
							System.Reflection.BindingFlags.GetProperty,
							null,
							worksheet,
							args);

						borders = range.GetType().InvokeMember("Borders",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

						args = new object[1] {
							XlBordersIndex.xlEdgeTop
						};

						xlBorder = borders.GetType().InvokeMember("Item",
							System.Reflection.BindingFlags.GetProperty,
							null,
							borders,
							args);

						args[0] = XlBorderWeight.xlMedium;
						xlBorder.GetType().InvokeMember("Weight",
							System.Reflection.BindingFlags.SetProperty,
							null,
							xlBorder,
							args);

						// Same advance as the other cases. line then points either at the next
						// table or at the testing-date row.
						line = line + 6 + u + this.shift_tables;
						break;
				}
			}

			// EtalonNumber
			if (this.EtNumber != 0)
			{
				// Runs only when EtNumber is nonzero. The testing date goes on row line, where a
				// further table would have started, beginning at column last_column - 2 and merged
				// to last_column: columns 8 to 10 after a Type 0 or 2 table, and 5 to 7 after Type
				// 1. If no table was drawn, last_column keeps whatever value it held before the
				// call.
				args = new object[2];
				args[0] = line;
				args[1] = this.last_column - 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				// The date is written into the left cell before the merge; the other two cells are
				// empty, so the merge keeps it. ToShortDateString follows the current culture's
				// short date pattern.
				cell.GetType().InvokeMember("Value",
					System.Reflection.BindingFlags.SetProperty,
					null,
					cell,
					new object[1] {this.LocRM.GetString("TestingDateString")+":  "+this.CalibrationDate.ToShortDateString()});

				// args[0] still holds line, so this fetches the same left cell again to serve as
				// the corner of the merge range.
				args[1] = this.last_column - 2;
				cell = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				// Right corner at last_column, giving a three-column strip.
				args[1] = this.last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[2] {
							cell,
							cell1
						};

				range = worksheet.GetType().InvokeMember("Range",
					System.Reflection.BindingFlags.GetProperty,
					null,
					worksheet,
					args);

				args = new object[1] {
							true
						};

				range.GetType().InvokeMember("MergeCells",
					System.Reflection.BindingFlags.SetProperty,
					null,
					range,
					args);

				// The whole merged date strip is set bold, through the range's Font as in the
				// header rows.
				f = range.GetType().InvokeMember("Font",
							System.Reflection.BindingFlags.GetProperty,
							null,
							range,
							null);

				f.GetType().InvokeMember("Bold",
							System.Reflection.BindingFlags.SetProperty,
							null,
							f,
							new object[1] { true });

			}
		}
		#endregion
	}
}
#pragma warning restore 1591
