/*
 * Writes a test report for a reactive-power meter into an already opened worksheet, calling every
 * sheet member (Cells, Range, MergeCells, Value, Font, Borders, Item, Weight) by name through
 * Type.InvokeMember. The sheet is built from the top down: device details in rows 3 to 8, an
 * optional meteo block in rows 11 to 15, then one table per NominalBlock entry, and finally a bold
 * test-date cell. The start row n grows by each table's height. The fields worksheet, args, cell,
 * cell1, range, f and borders are scratch state that every step overwrites. last_column carries
 * the width of the last table through to the date cell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using SourceGrid2;
using SourceGrid2.Cells.Real;

namespace MivaDex
{
	public partial class ReportForm : System.Windows.Forms.Form
	{
		
		//**********Экспорт ступеней при Перекр ****************
		private void ExportPerekrReactivePowerMeter12()
		{
			// i serves every loop in the method. j is the number of characters a formatted number
			// is cut to. u counts the data rows written in the current table and is also the
			// 1-based point number shown in that table's first column.
			int i, j, u;
			// s holds the formatted text of one measured value while it is checked for length and
			// cut before being written.
			string s;
			// q_cos holds the Q/S ratio shown in column 5 of the wide tables, and lc holds the L
			// or C letter written after it.
			double q_cos;
			char lc;
			// n is the sheet row where the next table starts; every case of the switch below adds
			// that table's height to it.
			int n;
			// shift is the number of rows taken by the meteo block. It stays 0 when
			// IvtmInfo.exists is false, so the tables then begin at row 11.
			int shift = 0;
			
			// Every header line uses the same steps: fetch the cells at column 2 and column 8 of
			// the row, build a Range between them, merge it, and write the text into the first
			// cell, where a merged range keeps its value. args is a shared field that the Range
			// and property calls replace with arrays of other lengths, so it is rebuilt as a
			// two-element array before each pair of Cells calls.
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			// Cells takes (row, column) in args[0] and args[1]; only these two slots change
			// between the two corner lookups.
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 3;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			// Swapping args for the two corner cells makes the Range getter return the span from
			// row 3, column 2 to row 3, column 8.
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] {true};
			// Merging is done before the value is set; the text then goes into cell, the top-left
			// corner, and shows across all seven columns.
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			// The label comes from the LocRM resource manager and is followed by DeviceName.
			// BindingFlags.Default combined with SetProperty still performs an ordinary property
			// set on Value.
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("MeterString") + ": " + DeviceName});
			// Font is read from the merged range rather than from the single cell, so bold covers
			// the whole span.
			f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
			
			// Row 4 holds the serial number in the same bold merged style. Row 5 gets no call at
			// all and stays empty as a gap.
			args = new object[2];
			args[0] = 4;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 4;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] {true};
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			// Number is joined to the label with the string + operator, which calls its ToString.
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("SerialNumberString1") + ": " + Number});
			f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
			
			// Rows 6, 7 and 8 are merged across columns 2 to 8 like rows 3 and 4 but are not made
			// bold.
			args = new object[2];
			args[0] = 6;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 6;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] {true};
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			// Year is added to the label in the same way as Number above.
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("YearOfReleaseString1") + ": " + Year});
			
			args = new object[2];
			args[0] = 7;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 7;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] {true};
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			// Class is passed through System.Convert.ToString before it is joined to its label.
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("ClassString1") + ": " + System.Convert.ToString(Class)});
			
			args = new object[2];
			args[0] = 8;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args = new object[1] {true};
			range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
			// Both parts of the connection-scheme line come from resource strings and no field, so
			// this row reads the same for every device exported by this method.
			cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("SchemConnectionString1") + ": "+LocRM.GetString("Ph12String1")});
			
			//************ если есть измерения МВТХ *********************
			if (IvtmInfo.exists == true)
			{
				// The meteo block is written only when IvtmInfo.exists is true: a bold title on
				// row 11, row 12 left empty, then temperature, pressure and humidity on rows 13,
				// 14 and 15. Each line is merged across columns 2 to 8, the same width as the
				// device rows.
				args = new object[2];
				args[0] = 11;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 11;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] {true};
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				// The title text is a single resource string with no value attached, unlike the
				// three measurement lines below.
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("MeteoParametersString")});
				f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
				
				// Row 12 is skipped, leaving a blank line between the meteo title and the first
				// reading.
				args = new object[2];
				args[0] = 13;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 13;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] {true};
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				// The temperature value is turned into text with ToString, and the unit is
				// appended as a literal suffix after a space.
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("TemperatureString")+": "+IvtmInfo.temperature.ToString()+" C"});
				
				args = new object[2];
				args[0] = 14;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 14;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] {true};
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				// The pressure unit comes from a resource string, while the temperature and
				// humidity units are literals in the code.
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie.ToString() + " " + LocRM.GetString("DavlenieOboznString")});
				
				args = new object[2];
				args[0] = 15;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] {true};
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				// Humidity ends with a literal percent sign.
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("VlazhnostString")+": "+IvtmInfo.vlazhnost.ToString()+" %"});
				// Setting shift to 7 moves the first table from row 11 to row 18, so rows 16 and
				// 17 stay empty below the meteo block.
				shift = 7;
			}
			
			//********** шапка формы всегда одинакова ********************
			
			args = new object[2];
			// The device block is outlined by four border calls, one for each edge strip. The
			// column-2 strip of rows 3 to 8 gets border index 1, the column-8 strip gets index 2,
			// row 3 gets index 3 and row 8 gets index 4, and each gets weight 3. The meteo block
			// and every table below are outlined with the same four-call pattern.
			args[0] = 3;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 8;
			args[1] = 2;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			// Borders is read from the whole range, so the chosen border item applies to every
			// cell in the strip.
			borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
			// args becomes a one-element array that holds the border index for the Item getter.
			args = new object[1] {1};
			
			object itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
			// The same one-element array is reused as the Weight argument. Item has already read
			// the index, so overwriting it with 3 here is safe only because the calls run in this
			// order.
			args[0] = 3;
			itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
			
			args = new object[2];
			args[0] = 3;
			args[1] = 8;
			// The right strip runs down column 8 from row 3 to row 8.
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
			// Index 2 is used for the column-8 strip, as it is for every right-hand strip in this
			// method.
			args = new object[1] {2};
			itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
			
			// The top strip spans row 3 from column 2 to column 8 and gets index 3.
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 3;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1] {3};
			itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
			
			// The bottom strip spans row 8 from column 2 to column 8; index 4 here closes the
			// device block.
			args = new object[2];
			args[0] = 8;
			args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			args[0] = 8;
			args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			
			args = new object[2] {cell, cell1};
			range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
			borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
			args = new object[1] {4};
			itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
			args[0] = 3;
			itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
			
			//******* рамки для применением IVTM *************** 
			
			if (IvtmInfo.exists == true)
			{
				// The meteo block gets the same four-edge outline over rows 11 to 15. Without the
				// meteo block these rows stay empty and get no border.
				args = new object[2];
				args[0] = 11;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 15;
				args[1] = 2;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1] {1};
				itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);

				// Right strip of the meteo block, down column 8 from row 11 to row 15.
				args = new object[2];
				args[0] = 11;
				args[1] = 8;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1] {2};
				itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
				
				// Top strip on row 11 with index 3, directly along the meteo title.
				args = new object[2];
				args[0] = 11;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 11;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1] {3};
				itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);

				// Bottom strip on row 15 with index 4, under the humidity line.
				args = new object[2];
				args[0] = 15;
				args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args[0] = 15;
				args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
				args = new object[1] {4};
				itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
				args[0] = 3;
				itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
			}
			
			//************ основная часть **********************
			
			n = 11 + shift;
			// n starts at 11, or at 18 after the meteo block. Each NominalBlock entry produces one
			// table. An entry whose Type is not 0, 1 or 2 matches no case, so it writes nothing
			// and leaves n and last_column unchanged.
			for (int k=0; k<NominalBlock.Count; k++)
			{
				// Type picks the table layout: 0 and 2 use columns 2 to 10, and 1 uses columns 2
				// to 7. All three use the same row plan: title at n, constant at n+1, blank n+2,
				// nominal-values title at n+3, nominal values at n+4 and n+5, column headings at
				// n+6, and data rows from n+7.
				switch (NominalBlock[k].Type)
				{
					case 0:
						// last_column records the right edge of this table. The date cell after
						// the loop reads it, so the date lines up with whichever table was written
						// last.
						last_column=10;
						args = new object[2];
						// The title row n spans columns 2 to 10, and its text joins three resource
						// strings with a space and parentheses.
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("ReactivePowerString")+" "+
						                                                                                                                                                LocRM.GetString("PowerString")+" ("+
						                                                                                                                                                LocRM.GetString("ReactivePerPowerString")+")"});
						
						// The title font is set on the merged range, so all nine columns of the
						// title row are bold.
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
						
						args = new object[2];
						// Row n+1 shows this block's Const value between a label and a unit
						// string, and it is bold like the title.
						args[0] = n+1;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+1;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						// Convert.ToString turns Const into text before it is joined to the
						// surrounding resource strings.
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("ConstString1")+": "+
						                                                                                                                                                Convert.ToString(NominalBlock[k].Const)+" "+
						                                                                                                                                                LocRM.GetString("ConstReactivePowerObString")});
						
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});

						args = new object[2];
						// Row n+2 is skipped, leaving a blank line between the constant and the
						// nominal-values title on n+3.
						args[0] = n+3;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+3;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						// The nominal-values title ends with a colon and no value; the values
						// themselves follow on the next two rows.
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("NominalValuesString") + ": "});
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
						
						args = new object[2];
						// Nominal voltage Unom goes on row n+4 and nominal current Inom on row
						// n+5. Each is merged across the full table width and is not bold.
						args[0] = n+4;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+4;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("VoltageString")+": "+
						                                                                                                                                                Convert.ToString(NominalBlock[k].Unom)+" "+LocRM.GetString("VoltString")});
						args = new object[2];
						args[0] = n+5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+5;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("CurrentString")+": "+
						                                                                                                                                                Convert.ToString(NominalBlock[k].Inom)+" "+LocRM.GetString("AmperString")});

						// The outline covers rows n to n+6: the column-2 strip gets index 1, the
						// column-10 strip index 2 and row n index 3. Rows n+5 and n+6 both get
						// index 4, which sets the heading row n+6 apart from the nominal values
						// above it.
						args = new object[2];
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {1};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// The right strip of this table runs down column 10, two columns wider
						// than the device block above.
						args = new object[2];
						args[0] = n;
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {2};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// The top strip lies on the title row n.
						args = new object[2];
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {3};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// Index 4 on row n+5 draws the line under the nominal current, directly
						// above the heading row.
						args = new object[2];
						args[0] = n+5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+5;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {4};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);

						// Index 4 on row n+6 draws the line under the headings, separating them
						// from the first data row.
						args = new object[2];
						args[0] = n+6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {4};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// A fresh two-element array is needed here because args last held a
						// one-element border argument. Along the heading row only args[1] changes,
						// so each Cells call moves one column to the right on row n+6.
						args = new object[2];
						args[0] = n+6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("NumberTestPointString")});
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						// Column headings take their unit names from resource strings, each
						// prefixed with a literal symbol and a comma.
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"U, "+LocRM.GetString("VoltString")});
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"I, "+LocRM.GetString("AmperString")});
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						// The Q / S heading labels the ratio column that is filled from q_cos
						// below, and column 6 holds Q itself.
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"Q / S"});
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"Q, "+LocRM.GetString("VarString")});
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						// Column 7 is headed as the error in percent; the error values are written
						// under it in each data row.
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("ErrorString") + ", %"});
						
						// Column 9 gets the error-limit heading. Columns 7 and 8, then 9 and 10,
						// are merged so that the error and its limit each span two columns, and
						// columns 8 and 10 hold no separate content.
						args = new object[2];
						args[0] = n+6;
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("ErrorLimitString1")});
						args = new object[2];
						args[0] = n+6;
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 8;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						
						// The 9–10 merge lets the error-limit heading use the same width as the
						// error heading to its left.
						args = new object[2];
						args[0] = n+6;
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						
						// Border index 2 is set on each heading cell from column 2 to column 8, as
						// i runs 0 to 6. Column 10 already got the same index from the right-hand
						// strip, and column 9 is merged with it.
						for(i=0; i<7; i++)
						{
							args = new object[2];
							args[0] = n+6;
							args[1] = 2+i;
							cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
							// Borders here is taken from a single cell, so the index applies to
							// that cell alone.
							borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
							args = new object[1] {2};
							itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
							args[0] = 3;
							itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						}
						
						// u starts at 1, so the first data row lands on n+7 and shows point number
						// 1. results is read with the same index i as prof_list, so it must hold
						// at least as many entries as prof_list.
						u=1;
						for(i=0; i<prof_list.Count; i++)
						{
							// Only entries whose mode equals this block's number belong to this
							// table. Entries from other blocks are skipped here and written when
							// their own block comes up.
							if (prof_list[i].mode == NominalBlock[k].number)
							{
								// Entries whose state is not 1 are skipped without using a row, so
								// the point numbers shown stay consecutive.
								if (results[i].state == 1)
								{
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// The point number is passed as the int u, not as text.
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{u});
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									s = results[i].zam.Ua.ToString("0.########");
									if (s.Length<8)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s.Substring(0, 8))});
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// Current Ia goes through the same eight-character cut as the
									// voltage. For example, 5.123456789 becomes "5.12345679" and
									// is written as 5.123456.
									s = results[i].zam.Ia.ToString("0.########");
									if (s.Length<8)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s.Substring(0, 8))});
									args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// Column 5 shows Q/S as text followed by an L or C letter.
									// When SpolnA is 0 the division is skipped and the cell shows
									// "1 L". Otherwise lc is L when PaktA and QreaktPerA have the
									// same sign or either is zero, and C when their signs differ.
									if (results[i].zam.SpolnA != 0)
									{
										q_cos = results[i].zam.QreaktPerA/results[i].zam.SpolnA;
										if (((results[i].zam.PaktA)*(results[i].zam.QreaktPerA)) >= 0)
											lc = 'L';
										else
											lc = 'C';
									}
									else
									{
										q_cos = 1;
										lc ='L';
									}
									// A negative ratio gets one extra character for its minus
									// sign, so both signs keep the same number of characters after
									// it. Example: 0.8660254 formats as "0.866025" (8 characters)
									// and is cut to five, giving "0.866 L". -0.5 formats as
									// "-0.5", which is shorter than six and stays whole.
									if (q_cos < 0)
										j = 6;
									else
										j = 5;
									// This value is written as a string, not as a double, because
									// the letter is appended to it.
									s = q_cos.ToString("0.######");
									if (s.Length < j)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{s+" "+Convert.ToString(lc)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{s.Substring(0, j)+" "+Convert.ToString(lc)});
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// Q is cut to 8 characters, or 9 when it is negative, after
									// formatting with up to nine decimals. Example: 1234.56789
									// gives "1234.56789" (10 characters), which is cut to
									// "1234.567" and written as 1234.567. -12.5 gives "-12.5" and
									// stays whole.
									if (results[i].zam.QreaktPerA < 0)
										j = 9;
									else
										j = 8;
									s = results[i].zam.QreaktPerA.ToString("0.#########");
									if (s.Length<j)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s.Substring(0, j))});
									
									// Column 7 receives results[i].error unformatted, and columns
									// 7 and 8 are then merged to match the heading above.
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{results[i].error});
									// args is rebuilt on the same data row n+6+u, because the
									// Range calls that follow replace it with the corner cells.
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args[1] = 8;
									cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[2] {cell, cell1};
									range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[1] {true};
									range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
									// max_error goes into column 9, which is then merged with
									// column 10 like the error-limit heading.
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{results[i].max_error});
									// Column 9 is fetched again so that it becomes the left corner
									// of the 9–10 range.
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args[1] = 10;
									cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[2] {cell, cell1};
									range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[1] {true};
									range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
									
									// Each data row gets border index 1 on columns 2, 3, 4, 5, 6,
									// 7 and 9, and index 2 on column 10. Column 8 gets no call
									// because it is merged into column 7.
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									// Column 10 is the right edge of the table, so it takes index
									// 2, the same index as the outer right-hand strip.
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 10;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {2};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									// u grows only after a row is written, so after the loop it is
									// one more than the number of rows written.
									u+=1;
								}
							}
						}
						// Row n+6+u is the first row after the last data row. Index 3 across
						// columns 2 to 10 on that row closes the table at the bottom. When no
						// entry matched, u stays 1 and the line lands on n+7, directly under the
						// headings.
						args = new object[2];
						args[0] = n+6+u;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6+u;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {3};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// n moves past this table. With three written rows, u ends at 4, the data
						// fill n+7 to n+9, and n becomes n+10 plus shift_tables, so the next table
						// starts after that gap.
						n += 6 + u + shift_tables;
					break;
					
					case 1:
						// Type 1 builds a narrower table over columns 2 to 7, with no current,
						// ratio or Q column. Its title is a single resource string.
						last_column=7;
						args = new object[2];
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("SamohodMode")});
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
						
						args = new object[2];
						// The Const line is the same as in the wide layout, but it is merged only
						// to column 7.
						args[0] = n+1;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+1;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("ConstString1")+": "+
						                                                                                                                                                Convert.ToString(NominalBlock[k].Const)+" "+
						                                                                                                                                                LocRM.GetString("ConstReactivePowerObString")});
						
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});

						// The nominal-values title and the voltage line on n+3 and n+4 follow the
						// wide layout at the narrower width.
						args = new object[2];
						args[0] = n+3;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+3;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("NominalValuesString") + ": "});
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
						
						args = new object[2];
						args[0] = n+4;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+4;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("VoltageString")+": "+
						                                                                                                                                                Convert.ToString(NominalBlock[k].Unom)+" "+LocRM.GetString("VoltString")});
						// Row n+5 is merged and filled with an empty string in place of a nominal
						// current. This keeps the same row plan and the same line under n+5 as the
						// wide tables.
						args = new object[2];
						args[0] = n+5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+5;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {""});
						// The outline is the same as in type 0, but the right strip runs down
						// column 7.
						args = new object[2];
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {1};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						args = new object[2];
						args[0] = n;
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {2};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// The top strip on title row n spans columns 2 to 7.
						args = new object[2];
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {3};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// Index 4 under row n+5 separates the nominal block from the headings,
						// just as in the wide layout.
						args = new object[2];
						args[0] = n+5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+5;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {4};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);

						// Index 4 under the heading row n+6.
						args = new object[2];
						args[0] = n+6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {4};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// Heading cells: point number in column 2, voltage in column 3, the
						// NumImpString heading in column 4 merged with 5, and the DopuskString
						// heading in column 6 merged with 7.
						args = new object[2];
						args[0] = n+6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("NumberTestPointString")});
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"U, "+LocRM.GetString("VoltString")});
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("NumImpString")});
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("DopuskString")});
						// Column 5 gets no heading of its own because the 4–5 merge lets the
						// NumImpString heading cover it.
						args = new object[2];
						args[0] = n+6;
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 5;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						args = new object[2];
						args[0] = n+6;
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						// Border index 2 is set on heading columns 2 to 5, as i runs 0 to 3.
						// Column 7 already got it from the right-hand strip, and column 6 is
						// merged with 7.
						for(i=0; i<4; i++)
						{
							args = new object[2];
							args[0] = n+6;
							args[1] = 2+i;
							cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
							args = new object[1] {2};
							itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
							args[0] = 3;
							itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						}

						// Rows are filtered and counted as in type 0, but only voltage, NumImp and
						// max_error are written.
						u=1;
						for(i=0; i<prof_list.Count; i++)
						{
							if (prof_list[i].mode == NominalBlock[k].number)
							{
								if (results[i].state == 1)
								{
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{u});
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// Voltage uses the same eight-character cut as in the wide
									// tables.
									s = results[i].zam.Ua.ToString("0.########");
									if (s.Length<8)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s.Substring(0, 8))});
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// NumImp is written unformatted into column 4, which is then
									// merged with column 5.
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{results[i].NumImp});
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args[1] = 5;
									cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[2] {cell, cell1};
									range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[1] {true};
									range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
									
									// max_error fills column 6, which is then merged with column 7
									// under the DopuskString heading.
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{results[i].max_error});
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args[1] = 7;
									cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[2] {cell, cell1};
									range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[1] {true};
									range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
									
									// Per-row borders: index 1 on columns 2, 3, 4 and 6, and index
									// 2 on column 7. Column 5 is covered by the 4–5 merge and gets
									// no call.
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {2};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									// u grows only for written rows, so the closing line below
									// lands right after the last one.
									u+=1;
								}
							}
						}
						// A closing line with index 3 is drawn across columns 2 to 7 on the row
						// below the last data row.
						args = new object[2];
						args[0] = n+6+u;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6+u;
						args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {3};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// n advances by the same formula as in type 0, so a narrow table takes as
						// many rows as a wide table with the same number of points.
						n += 6 + u + shift_tables;
						break;
						
					case 2:
						// Type 2 repeats the type 0 layout with two changes: the title also
						// includes the ChuvstvMode1 text, and column 7 carries NumImp instead of
						// the error, under a NumImpString heading, with MinString heading column
						// 9.
						last_column=10;
						args = new object[2];
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("ReactivePowerString")+" "+
						                                                                                                                                                LocRM.GetString("PowerString")+" ("+
						                                                                                                                                                LocRM.GetString("ReactivePerPowerString")+"),   "+
						                                                                                                                                                LocRM.GetString("ChuvstvMode1")});
						
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
						
						args = new object[2];
						// The constant, nominal-values title, voltage and current rows are laid
						// out as in type 0.
						args[0] = n+1;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+1;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("ConstString1")+": "+
						                                                                                                                                                Convert.ToString(NominalBlock[k].Const)+" "+
						                                                                                                                                                LocRM.GetString("ConstReactivePowerObString")});
						
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});

						args = new object[2];
						args[0] = n+3;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+3;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("NominalValuesString") + ": "});
						f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
						
						args = new object[2];
						args[0] = n+4;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+4;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("VoltageString")+": "+
						                                                                                                                                                Convert.ToString(NominalBlock[k].Unom)+" "+LocRM.GetString("VoltString")});
						args = new object[2];
						args[0] = n+5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+5;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("CurrentString")+": "+
						                                                                                                                                                Convert.ToString(NominalBlock[k].Inom)+" "+LocRM.GetString("AmperString")});

						// The outline strips on columns 2 and 10 and on rows n, n+5 and n+6 match
						// type 0 exactly.
						args = new object[2];
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {1};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						args = new object[2];
						args[0] = n;
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {2};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						args = new object[2];
						args[0] = n;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {3};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						args = new object[2];
						args[0] = n+5;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+5;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {4};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);

						args = new object[2];
						args[0] = n+6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {4};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// The heading row matches type 0 except for column 7 (NumImpString) and
						// column 9 (MinString).
						args = new object[2];
						args[0] = n+6;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("NumberTestPointString")});
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"U, "+LocRM.GetString("VoltString")});
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"I, "+LocRM.GetString("AmperString")});
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"Q / S"});
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {"Q, "+LocRM.GetString("VarString")});
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("NumImpString")});
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("MinString")});
						// The 7–8 and 9–10 merges follow the type 0 heading layout.
						args = new object[2];
						args[0] = n+6;
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 8;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						args = new object[2];
						args[0] = n+6;
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[1] {true};
						range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
						// Border index 2 on heading columns 2 to 8, as in type 0.
						for(i=0; i<7; i++)
						{
							args = new object[2];
							args[0] = n+6;
							args[1] = 2+i;
							cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
							borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
							args = new object[1] {2};
							itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
							args[0] = 3;
							itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						}

						// Data rows use the type 0 filter and the same voltage, current, Q/S and Q
						// formatting; only the value in column 7 differs.
						u=1;
						for(i=0; i<prof_list.Count; i++)
						{
							if (prof_list[i].mode == NominalBlock[k].number)
							{
								if (results[i].state == 1)
								{
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{u});
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									s = results[i].zam.Ua.ToString("0.########");
									if (s.Length<8)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s.Substring(0, 8))});
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									s = results[i].zam.Ia.ToString("0.########");
									if (s.Length<8)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s.Substring(0, 8))});
									args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// Same Q/S rule as type 0: a zero SpolnA shows "1 L", and
									// otherwise the sign of PaktA times QreaktPerA picks L or C.
									if (results[i].zam.SpolnA != 0)
									{
										q_cos = results[i].zam.QreaktPerA/results[i].zam.SpolnA;
										if (((results[i].zam.PaktA)*(results[i].zam.QreaktPerA)) >= 0)
											lc = 'L';
										else
											lc = 'C';
									}
									else
									{
										q_cos = 1;
										lc ='L';
									}
									// The cut is five characters, or six when negative, as in type
									// 0.
									if (q_cos < 0)
										j = 6;
									else
										j = 5;
									s = q_cos.ToString("0.######");
									if (s.Length < j)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{s+" "+Convert.ToString(lc)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{s.Substring(0, j)+" "+Convert.ToString(lc)});
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// Q is cut to 8 characters, or 9 when negative, as in type 0.
									if (results[i].zam.QreaktPerA < 0)
										j = 9;
									else
										j = 8;
									s = results[i].zam.QreaktPerA.ToString("0.#########");
									if (s.Length<j)
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s)});
									else
										cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{Convert.ToDouble(s.Substring(0, j))});
									
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									// NumImp takes the place of the error value in column 7, while
									// max_error still goes to column 9 merged with column 10.
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{results[i].NumImp});
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args[1] = 8;
									cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[2] {cell, cell1};
									range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[1] {true};
									range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1]{results[i].max_error});
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args[1] = 10;
									cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[2] {cell, cell1};
									range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									args = new object[1] {true};
									range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
									
									// Per-row borders are the same as in type 0: index 1 on
									// columns 2 to 7 and 9, and index 2 on column 10.
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {1};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									
									args = new object[2];
									args[0] = n+6+u;
									args[1] = 10;
									cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
									
									borders = cell.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, cell, null);
									args = new object[1] {2};
									itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
									args[0] = 3;
									itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
									u+=1;
								}
							}
						}
						// A closing line with index 3 is drawn across columns 2 to 10 under the
						// last written row.
						args = new object[2];
						args[0] = n+6+u;
						args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args[0] = n+6+u;
						args[1] = 10;
						cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						args = new object[2] {cell, cell1};
						range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
						borders = range.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, range, null);
						args = new object[1] {3};
						itemBorder = borders.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, borders, args);
						args[0] = 3;
						itemBorder.GetType().InvokeMember("Weight", System.Reflection.BindingFlags.SetProperty, null, itemBorder, args);
						
						// n advances past this table and the shift_tables gap.
						n += 6 + u + shift_tables;
						break;
				}
			}
			
			// The test-date line is written only when EtNumber is non-zero. It goes on row n,
			// which after the loop lies past the last table and its shift_tables gap. It sits in
			// the last three columns of the last table: columns 8 to 10 after a type 0 or 2 table,
			// and columns 5 to 7 after a type 1 table. If no table was written, last_column keeps
			// whatever value it held before this method ran.
			if (EtNumber != 0)
			{
				args = new object[2];
				args[0] = n;
				args[1] = last_column-2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				// The date is written with ToShortDateString after the label and a colon.
				cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, cell, new object[1] {LocRM.GetString("TestingDateString")+":  "+
				                                                                                                                                                 CalibrationDate.ToShortDateString()});
				// The same cell is fetched again to serve as the left corner of the three-column
				// range.
				args[1] = last_column-2;
				cell = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				// The right corner is last_column itself, so the merge covers exactly
				// last_column-2 to last_column.
				args[1] = last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[2] {cell, cell1};
				range = worksheet.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, worksheet, args);
				args = new object[1] {true};
				range.GetType().InvokeMember("MergeCells", System.Reflection.BindingFlags.SetProperty, null, range, args);
				// Bold is set on the merged range so the date stands out like the table titles.
				f = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.Default | System.Reflection.BindingFlags.SetProperty, null, f, new object[1] {true});
			}
		}
	}
}
