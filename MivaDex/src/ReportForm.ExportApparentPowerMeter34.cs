/*
 * Writes a meter test report into a worksheet object through late-bound automation calls: Cells,
 * Range, MergeCells, Value, Font and Borders. It first fills a fixed identity block in rows 3 to
 * 8. When IvtmInfo.exists is true, it adds a meteorological block in rows 11 to 15. It then
 * appends one table per NominalBlock entry, each table starting a fixed number of rows after the
 * previous one ends. The row position flows through column_shift_begin, and the class fields args,
 * cell, cell1, range, f, borders and bb are overwritten at every step, so each holds only the last
 * object fetched. Test points come from prof_list and results read in parallel by index, and the
 * width of the last table decides where the optional calibration date is placed.
 */
using System;
using System.Drawing ;
using System.Data;
using System.Windows.Forms;
using System.Reflection;

namespace MivaDex 
{
	public partial class ReportForm : Form
	{
		/// <summary>
		/// Needs worksheet, LocRM and the device fields set before the call, returns nothing, and
		/// leaves its effects in the worksheet and in the fields it assigns, including last_column.
		/// Throughout, the first index passed to Cells (args[0]) is a row and the second (args[1])
		/// is a column. If a late-bound call fails, the exception leaves the method at that point
		/// and the cells written so far stay written, because no step is wrapped in exception
		/// handling.
		/// </summary>
		void ExportApparentPowerMeter34()
		{
			// i walks NominalBlock, j walks prof_list (and the header cells in the border loops),
			// and u numbers the points written into the current table, restarting at 1 for each
			// table.
			int i,j,u;
			// s holds the text form of one measured value while it is cut to a fixed number of
			// characters before being turned back into a double.
			string s;
			
			// rw has two jobs. First it is the extra row offset added when the meteorological
			// block is written (0 or 7). Inside the table loops it is reused as the character
			// limit for the S value, and by then its row-offset value is no longer read.
			int rw = 0;
			
			// первая строка для заполнения:
			args = new object[2];
			// Row 3, columns 2 to 8, is the first identity line. Its two corner cells are fetched
			// first, then passed to Range to get the strip between them, which is merged and given
			// the text.
			args[0] = 3; args[1] = 2;
			
			// The same args array is used for both corner lookups, with only the column changed in
			// between. The first Cells call has already returned its object into cell before
			// args[1] is overwritten, so the two corners differ.
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args[0] = 3; args[1] = 8;
			// cell1 is the right corner at column 8, the last column of every identity row.
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			// args is replaced by the corner pair, because Range takes the two cell objects as its
			// arguments. The two-element index array is rebuilt for each new row below.
			args = new object[]{cell, cell1};
			// range now spans columns 2 to 8 of row 3, and the merge, bold and border steps act on
			// this object.
			range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
			
			// MergeCells is set with a single boolean argument, so args becomes a one-element
			// array holding true.
			args = new object[1]; args[0] = true;
			// After the merge, the text written into the left corner cell is what the merged strip
			// shows across columns 2 to 8.
			range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
			
			// The label comes from LocRM, followed by a colon and DeviceName. It is written to
			// cell, the top-left cell of the merged strip.
			cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("MeterString") + ": " + DeviceName});
			
			// Font is read from the whole merged range rather than from the corner cell, so the
			// bold style covers the full strip.
			f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
			// Bold is set on the font object f, which is overwritten by every later bold step.
			f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});

			// номер заводской таблички:
			args = new object[2];
			// Row 4 repeats the row 3 pattern for the field Number: merged over columns 2 to 8,
			// label and value, and bold.
			args[0] = 4; args[1] = 2;
			
			// Same two-corner lookup as for row 3, with args[0] fixed at 4.
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args[0] = 4; args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args = new object[]{cell, cell1};
			range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
			
			args = new object[1]; args[0] = true;
			range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
			
			// The text is a resource label, a colon and Number joined by string concatenation, so
			// Number is written as text whatever its type.
			cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("SerialNumberString1") + ": " + Number});
			
			f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
			f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});

			
			// год выпуска счетчика
			args = new object[2];
			// Row 5 is left empty. Row 6 shows Year with the same merge as the rows above, but
			// without the bold step.
			args[0] = 6; args[1] = 2;
			
			// Left corner of row 6; the right corner follows at column 8.
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args[0] = 6; args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args = new object[]{cell, cell1};
			range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
			
			args = new object[1]; args[0] = true;
			range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
			
			// No Font call follows, so rows 6, 7 and 8 keep the worksheet's default weight.
			cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("YearOfReleaseString1") + ": " + Year});

            
			// класс точности
			args = new object[2];
			// Row 7 shows Class, passed through Convert.ToString so that any field type becomes
			// text before concatenation.
			args[0] = 7; args[1] = 2;
			
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args[0] = 7; args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args = new object[]{cell, cell1};
			range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
			
			args = new object[1]; args[0] = true;
			range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
			
			// The label and the converted Class value are joined with a colon and written into the
			// left cell of the merged strip.
			cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("ClassString1") + ": " + System.Convert.ToString(Class)});

			
			// схема подключения
			args = new object[2];
			// Row 8 is the last identity row and the bottom edge of the first framed area.
			args[0] = 8; args[1] = 2;
			
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args[0] = 8; args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
			args = new object[]{cell, cell1};
			range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
			
			args = new object[1]; args[0] = true;
			range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
			
			// Both parts of this text are resource strings; no field value is appended here,
			// unlike rows 3 to 7.
			cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph34String1")});

			
			// параметры ТВК
			if ( IvtmInfo.exists ) {
				// When IvtmInfo.exists is true, rows 11 to 15 hold a second block: a bold heading
				// in row 11, an empty row 12, then temperature, pressure and humidity in rows 13,
				// 14 and 15, each merged over columns 2 to 8.
				args = new object[2];
				// Row 11 is the heading row, and its strip is the top edge of the meteorological
				// frame drawn later.
				args[0] = 11; args[1] = 2;
				
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args[0] = 11; args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args = new object[]{cell, cell1};
				range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[1]; args[0] = true;
				range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
				
				// The heading is one resource string with no value appended.
				cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("MeteoParametersString")});

				// Bold is applied to the heading strip only; the three value rows below stay at
				// default weight.
				f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});

				//температура
				args = new object[2];
				// Row 13 holds the temperature.
				args[0] = 13; args[1] = 2;
				
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args[0] = 13; args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args = new object[]{cell, cell1};
				range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[1]; args[0] = true;
				range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
				
				// IvtmInfo.temperature is concatenated with a fixed " C" suffix, so whatever text
				// that member yields is written, not a numeric cell value.
				cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature + " C"});

				//давление
				args = new object[2];
				// Row 14 holds the pressure, merged the same way.
				args[0] = 14; args[1] = 2;
				
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args[0] = 14; args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args = new object[]{cell, cell1};
				range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[1]; args[0] = true;
				range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
				
				// The pressure unit comes from the resource string DavlenieOboznString rather than
				// a fixed suffix, so the unit text follows the resource culture.
				cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
				                            	LocRM.GetString("DavlenieString") + ": " + IvtmInfo.davlenie + " " + LocRM.GetString("DavlenieOboznString")
				                            });


				// влажность
				args = new object[2];
				// Row 15 holds the humidity and is the last row of the meteorological block.
				args[0] = 15; args[1] = 2;
				
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args[0] = 15; args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args = new object[]{cell, cell1};
				range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[1]; args[0] = true;
				range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
				
				// IvtmInfo.vlazhnost is followed by a fixed " %" suffix.
				cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost + " %"});

				
				// Setting rw to 7 moves the first table from row 11 to row 18, leaving rows 16 and
				// 17 empty below the meteorological block. Without this block, row 11 is free,
				// because nothing was written there.
				rw = 7;
			}
			
			// This starts the border pass over the identity block, rows 3 to 8 and columns 2 to 8.
			// The column 2 strip gets Borders.Item(1), the column 8 strip Item(2), row 3 Item(3)
			// and row 8 Item(4), each with weight 3. The same index-per-strip pattern is used for
			// every framed area below.
			args = new object[2];
			args[0] = 3; args[1] = 2;
			// The left strip runs from Cells(3,2) down to Cells(8,2).
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			
			args[0] = 8; args[1] = 2;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			
			args = new object[]{cell,cell1};
			// range now spans column 2 over rows 3 to 8.
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			
			// Borders is read from the range, so the Item chosen next applies to every cell in the
			// strip.
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			// args carries the index into Item first. The same one-element array is then reused to
			// carry the weight 3 into Weight, so Item must be read before args[0] is overwritten.
			args = new object[1]{1};
			bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
			args[0] = 3;
			// Weight is set on bb, the single border object returned by Item.
			bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
			
			// Column 8 strip, rows 3 to 8, gets index 2.
			args = new object[2];
			args[0] = 3; args[1] = 8;
			// Top-right corner of the block.
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			
			args[0] = 8; args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			
			args = new object[]{cell,cell1};
			// range spans column 8 over rows 3 to 8.
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			// Index 2 goes to Item here, where the left strip used 1.
			args = new object[1]{2};
			bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
			args[0] = 3;
			bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
			
			// Row 3 strip, columns 2 to 8, gets index 3.
			args = new object[2];
			args[0] = 3; args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			
			args[0] = 3; args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			
			args = new object[]{cell,cell1};
			// range spans row 3 from column 2 to column 8.
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			// Index 3 for the first row of the block.
			args = new object[1]{3};
			bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
			args[0] = 3;
			bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
			
			// Row 8 strip, columns 2 to 8, gets index 4.
			args = new object[2];
			args[0] = 8; args[1] = 2;
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			
			args[0] = 8; args[1] = 8;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			
			args = new object[]{cell,cell1};
			// range spans row 8 from column 2 to column 8.
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			// Index 4 for the last row of the block.
			args = new object[1]{4};
			bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
			args[0] = 3;
			bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
			
			// The meteorological block gets the same four strips over rows 11 to 15 and columns 2
			// to 8, and only when it was written.
			if ( IvtmInfo.exists ) {
				// Column 2 strip of rows 11 to 15 gets index 1.
				args = new object[2];
				args[0] = 11; args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				
				args[0] = 15; args[1] = 2;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				// Index 1 is read, then args[0] is reused for the weight 3, as in the identity
				// block.
				args = new object[1]{1};
				bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
				
				// Column 8 strip of rows 11 to 15 gets index 2.
				args = new object[2];
				args[0] = 11; args[1] = 8;
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				
				args[0] = 15; args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				// Index 2 for the right strip.
				args = new object[1]{2};
				bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
				
				// Row 11 strip, columns 2 to 8, gets index 3.
				args = new object[2];
				args[0] = 11; args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				
				args[0] = 11; args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				// Index 3 for the heading row.
				args = new object[1]{3};
				bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
				
				// Row 15 strip, columns 2 to 8, gets index 4.
				args = new object[2];
				args[0] = 15; args[1] = 2;
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				
				args[0] = 15; args[1] = 8;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				// Index 4 for the humidity row, the last row of the block.
				args = new object[1]{4};
				bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
				args[0] = 3;
				bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
			}
			// пишем номинальные условия
			
			int column_shift_begin = 11 + rw;
			
			// Each NominalBlock entry becomes one table. column_shift_begin is used as a row
			// number: it is the title row B of the current table, and every case moves it past its
			// own table before the next entry. Example without meteorological data: the first
			// table starts at row 11, and with 3 written points u ends at 4, so the next table
			// starts at row 11 + 7 + 4 + shift_tables, which is 22 + shift_tables.
			for ( i=0; i<NominalBlock.Count; i++)
			{
				// Type selects the layout. Cases 0 and 2 build a table over columns 2 to 13; case
				// 1 builds one over columns 2 to 9. Any other Type value matches no case, writes
				// nothing and leaves column_shift_begin unchanged, so the next entry starts on the
				// same row.
				switch ( NominalBlock[i].Type )
				{		
					// Case 0 writes, for each point, its number, three voltages, three currents,
					// the S value, the error and the maximum error.
					case 0:
						// last_column keeps the rightmost column of the latest table. After the
						// loop it places the calibration date, so only the value from the last
						// handled entry matters there.
						last_column = 13;
						
						// первая строка для заполнения:
						args = new object[2];
						// Row B holds the title, merged over columns 2 to 13 and bold.
						args[0] = column_shift_begin; args[1] = 2;
						// Left corner of the title strip, at column 2 like every table row.
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin; args[1] = 13;
						// The right corner is column 13, the value just stored in last_column.
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						// The title joins two resource strings with a space and appends no field
						// value.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString")});
						
						// Bold is applied to the whole merged title strip.
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						// Row B+1 holds the constant from NominalBlock[i].Const followed by its
						// unit string, merged and bold. Row B+2 is never written and stays empty.
						args[0] = column_shift_begin + 1; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 1; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						// Const is converted with Convert.ToString and framed by a label, a colon
						// and a trailing unit string from LocRM.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("ConstString1") + ": " + System.Convert.ToString(NominalBlock[i].Const) + " "
						                            	+ LocRM.GetString("ConstActivePowerObString")
						                            });
						
						// The constant line is bold like the title.
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						// Row B+3 is a bold label for the nominal values written in rows B+4 to
						// B+6.
						args[0] = column_shift_begin + 3; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 3; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						// The label ends in a colon with nothing after it; the values follow on
						// their own rows.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("NominalValuesString") + ": "});
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						// Row B+4 holds the nominal phase voltage Unom with the volt unit string,
						// merged and not bold.
						args[0] = column_shift_begin + 4; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 4; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						// Unom passes through Convert.ToString before concatenation.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("PhaseVoltageString") + ": " + System.Convert.ToString(NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString")
						                            });

						
						args = new object[2];
						// Row B+5 holds the nominal line voltage ULinnom, built the same way.
						args[0] = column_shift_begin + 5; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 5; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("LineVoltageString") + ": " + System.Convert.ToString(NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString")
						                            });

						
						args = new object[2];
						// Row B+6 holds the nominal current Inom with the ampere unit string. It
						// is the last row above the point header.
						args[0] = column_shift_begin + 6; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 6; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						// Inom is written as text with its unit, so the cell is not numeric.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("CurrentString") + ": " + System.Convert.ToString(NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString")
						                            });
						
						// The frame of rows B to B+7 is drawn next: index 1 on the column 2 strip,
						// index 2 on the column 13 strip, index 3 on row B, and index 4 on row B+6
						// and again on row B+7, all with weight 3. Row B+7 is the header row of
						// the point table.
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 2;
						// The left strip starts at the title row.
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						// It ends at the header row B+7, so it also covers the header cell in
						// column 2.
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						// Index 1 for the left strip.
						args = new object[1]{1};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// The column 13 strip covers rows B to B+7.
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 13;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 7; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						// Index 2 for the right strip.
						args = new object[1]{2};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// Row B strip, columns 2 to 13.
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						// Index 3 for the title row.
						args = new object[1]{3};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// Row B+6, the nominal current row, gets index 4 across columns 2 to 13.
						args = new object[2];
						args[0] = column_shift_begin + 6; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 6; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						// Index 4 for row B+6.
						args = new object[1]{4};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// Row B+7, the header row, receives its own index 4 strip across columns 2
						// to 13.
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 7; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						// The same index 4 is applied again, this time on the header row.
						args = new object[1]{4};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// In header row B+7, column 2 gets the point-number label. Columns 3 to 9
						// get the quantity names with their units, column 10 the error label and
						// column 12 the error-limit label. Only args[1] changes between these
						// calls, so every header cell shares the row held in args[0].
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// The point-number label sits above column 2, where each data row writes
						// its u.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("NumberTestPointString")});
						
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// Columns 3, 4 and 5 are labelled with fixed phase names followed by the
						// volt unit string.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(a), " + LocRM.GetString("VoltString")});
						
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(b), " + LocRM.GetString("VoltString")});
						
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(c), " + LocRM.GetString("VoltString")});
						
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// Columns 6, 7 and 8 are labelled for the three currents with the ampere
						// unit string.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"I(a), " + LocRM.GetString("AmperString")});
						
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"I(b), " + LocRM.GetString("AmperString")});
						
						args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"I(c), " + LocRM.GetString("AmperString")});
						
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// Column 9 is labelled for S with the volt-ampere unit string.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"S, " + LocRM.GetString("VoltAmperString")});
						
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// The error label in column 10 gets a fixed percent suffix.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("ErrorString") + ", %"});

						args[1] = 12;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// Column 11 gets no label of its own, because it is merged into column 10
						// below.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("ErrorLimitString1")});
						
						// Header columns 10 and 11 are merged so the error label spans both,
						// matching the merged error cells in the data rows.
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7; args[1] = 11;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[1]; args[0] = true;
						// The label was written into column 10 before the merge, and column 11 was
						// empty, so the merged pair shows the label.
						range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );

						// Header columns 12 and 13 are merged in the same way for the limit label.
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 12;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[1]; args[0] = true;
						// After this merge, the header has ten visible cells: columns 2 to 10, the
						// merged 10-11 pair and the merged 12-13 pair.
						range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );
						
						// обрамление заголовка
						for ( j=0; j<10; j++ )
						{
							// Ten header cells, columns 2 to 11, each get index 2 at weight 3 on
							// their own Borders collection. Column 13 already received index 2
							// from the strip over rows B to B+7.
							args = new object[2];
							args[0] = column_shift_begin + 7; args[1] = 2 + j;
							cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
							
							// Borders here come from a single cell, not a range, so each cell gets
							// its own index 2 setting.
							borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
							args = new object[1]{2};
							bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
							
							args[0] = 3;
							bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						}
						
						
						
						
						// u restarts at 1 for each table and is both the printed point number and
						// the row offset below the header, so the first written point lands on row
						// B+8.
						u = 1;
						// prof_list and results are read with the same index j. results must have
						// an element at every index whose prof_list entry passes the mode test, or
						// the lookup throws.
						for ( j=0; j<prof_list.Count; j++ )
						{
							// Only entries whose mode equals this block's number belong to the
							// table; entries of other blocks are passed over without advancing u.
							if ( prof_list[j].mode == NominalBlock[i].number )
							{
								// Among those, only entries with state 1 are written. Skipped
								// entries leave no gap in the numbering, because u advances only
								// inside this branch.
								if ( results[j].state == 1 )
								{
									
									//точка
									
									args = new object[2];
									// The data row is B+7+u, and column 2 receives u itself as a
									// number.
									args[0] = column_shift_begin + 7 + u; args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
								
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{u});
									
									//и.вт.фаза1
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									s = results[j].zam.Ua.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.вт.фаза2
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// Ub goes to column 4 with the same eight-character cut.
									s = results[j].zam.Ub.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.вт.фаза3
									args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// Uc goes to column 5 with the same cut.
									s = results[j].zam.Uc.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.тока.фаза1
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// The currents Ia, Ib and Ic go to columns 6, 7 and 8 with the
									// same cut. Example: 5.0123456789 formats as 5.01234568 and is
									// cut to 5.012345.
									s = results[j].zam.Ia.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.тока.фаза2
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// Ib goes to column 7.
									s = results[j].zam.Ib.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.тока.фаза3
									args[1] = 8;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// Ic goes to column 8.
									s = results[j].zam.Ic.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									// и. полной мощности
									args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// For S, the limit is 9 characters when the value is negative,
									// so the minus sign does not cost a digit, and 8 otherwise,
									// with the format allowing nine decimals. Example: -1234.56789
									// formats as -1234.56789 (11 characters) and is cut to
									// -1234.567, while 1234.56789 is cut to 1234.567.
									if ( results[j].zam.SpolnS < 0 ) rw = 9; else rw = 8;
									// The nine-place format differs from the eight-place one used
									// for voltages and currents, so short S values keep one more
									// decimal before the length test applies.
									s = results[j].zam.SpolnS.ToString("0.#########");
									if ( s.Length < rw )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,rw)) });
									
									// погрешность
									args[1] = 10;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// results[j].error is written as the raw object into column
									// 10, without the text cut applied to the measured values.
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{results[j].error});
									
									// Columns 10 and 11 of the data row are merged after the error
									// was written into column 10, so the merged pair shows that
									// value. args[0] is set again to the same row it already held.
									args[0] = column_shift_begin + 7 + u; args[1] = 10;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args[1] = 11;
									cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									// args becomes the corner pair for Range, and is rebuilt as a
									// one-element boolean array for MergeCells just after.
									args = new object[]{cell,cell1};
									range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
									args = new object[1]; args[0] = true;
									range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 12;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// max_error is written as the raw object into column 12.
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{results[j].max_error});
									
									args = new object[2];
									// args was replaced by the new two-element array, so the
									// column 12 cell is looked up again as the left corner of the
									// 12-13 merge.
									args[0] = column_shift_begin + 7 + u; args[1] = 12;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args[0] = column_shift_begin + 7 + u; args[1] = 13;
									cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args = new object[]{cell,cell1};
									range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
									args = new object[1]; args[0] = true;
									// Columns 12 and 13 of the data row are merged, and the value
									// already in column 12 is what the pair shows.
									range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );
									
									// заполнение обрамлений таблицы
									args = new object[2];
									// Each data cell in columns 2 to 10 and in column 12 gets
									// index 1 at weight 3, and column 13 gets index 2. Column 11
									// is skipped because it is merged into column 10. Every data
									// row therefore carries the same set of strips as its
									// neighbours.
									args[0] = column_shift_begin + 7 + u; args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									// Borders come from the single cell in column 2 of the data
									// row.
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 3 of the data row, index 1.
									args[0] = column_shift_begin + 7 + u; args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 4, index 1.
									args[0] = column_shift_begin + 7 + u; args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 5, index 1.
									args[0] = column_shift_begin + 7 + u; args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 6, index 1.
									args[0] = column_shift_begin + 7 + u; args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 7, index 1.
									args[0] = column_shift_begin + 7 + u; args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 8, index 1.
									args[0] = column_shift_begin + 7 + u; args[1] = 8;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 9, index 1.
									args[0] = column_shift_begin + 7 + u; args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 10, index 1; the next call jumps to column 12.
									args[0] = column_shift_begin + 7 + u; args[1] = 10;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 12, index 1, the left cell of the merged limit pair.
									args[0] = column_shift_begin + 7 + u; args[1] = 12;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									// Column 13 is the only data cell that takes index 2, matching
									// the column 13 strip of the table's upper part.
									args[0] = column_shift_begin + 7 + u; args[1] = 13;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{2};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									// u advances only for written points, so after the loop it
									// equals the number of written points plus one.
									u++;
								}
							}
						}
						
						
						// Row B+7+u is the first row after the last data row, and it gets index 3
						// across columns 2 to 13. With no matching points, u stays 1 and this
						// strip lands on row B+8, directly under the header.
						args = new object[2];
						args[0] = column_shift_begin + 7 + u; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7 + u; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						
						// Borders come from the whole row range, so one Item call covers all
						// twelve cells.
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{3};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// The next table starts shift_tables rows after that closing row. Example:
						// B = 18 with 5 written points gives u = 6, a closing strip on row 31 and
						// a next start of 31 + shift_tables.
						column_shift_begin = column_shift_begin + 7 + u + shift_tables;
						break;
						
					// Case 1 writes a narrower table ending in column 9. It has the three
					// voltages, a pulse count and a tolerance column, and no current or S columns.
					case 1:
						// With last_column at 9, a calibration date after a final case 1 table
						// sits in columns 7 to 9.
						last_column = 9;

						// первая строка для заполнения:
						args = new object[2];
						// Row B holds the title, merged over columns 2 to 9 and bold. The text is
						// one resource string.
						args[0] = column_shift_begin; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("SamohodMode")});
						
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						// Row B+1 holds the constant, built as in case 0 but merged only to column
						// 9.
						args[0] = column_shift_begin + 1; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 1; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("ConstString1") + ": " + System.Convert.ToString(NominalBlock[i].Const) + " "
						                            	+ LocRM.GetString("ConstActivePowerObString")
						                            });
						
						// The constant line is bold, as in case 0.
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						// Row B+3 holds the bold nominal-values label within columns 2 to 9.
						args[0] = column_shift_begin + 3; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 3; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("NominalValuesString") + ": "});
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						// Row B+4 holds the phase voltage Unom.
						args[0] = column_shift_begin + 4; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 4; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("PhaseVoltageString") + ": " + System.Convert.ToString(NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString")
						                            });

						
						args = new object[2];
						// Row B+5 holds the line voltage ULinnom.
						args[0] = column_shift_begin + 5; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 5; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("LineVoltageString") + ": " + System.Convert.ToString(NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString")
						                            });

						
						args = new object[2];
						// Row B+6 is merged and given an empty string where the other cases write
						// the nominal current. The block keeps the same height, so the header
						// still sits on row B+7 and the B+7+u arithmetic is shared by every case.
						args[0] = column_shift_begin + 6; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 6; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						// The empty string is written into the left cell of the merged strip.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{""});						
						
						// The frame uses the pattern of case 0 with the right strip on column 9
						// instead of 13: index 1 on column 2, index 2 on column 9, index 3 on row
						// B, and index 4 on rows B+6 and B+7.
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{1};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// Column 9 strip, rows B to B+7, index 2.
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 7; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{2};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// Row B strip, columns 2 to 9, index 3.
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{3};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// Row B+6 strip, columns 2 to 9, index 4.
						args = new object[2];
						args[0] = column_shift_begin + 6; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 6; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{4};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// Row B+7 strip, columns 2 to 9, index 4.
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 7; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{4};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// заголовок таблицы
						args = new object[2];
						// Header row B+7 holds the point number in column 2, the voltages in
						// columns 3 to 5, the pulse-count label in column 6 and the tolerance
						// label in column 8. Columns 6-7 and 8-9 are merged afterwards.
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("NumberTestPointString")});
						
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(a), " + LocRM.GetString("VoltString")});
						
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(b), " + LocRM.GetString("VoltString")});
						
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(c), " + LocRM.GetString("VoltString")});
						
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// Column 7 is left unlabelled, because it joins column 6 in the merge
						// below.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("NumImpString")});
						args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// The tolerance label sits in column 8, and column 9 stays empty until the
						// merge.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("DopuskString")});
						
						// Merging columns 6 and 7 after the label was written keeps the label,
						// because column 7 is empty.
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7; args[1] = 7;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );

						// Header columns 8 and 9 are merged for the tolerance label.
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );
						
						// обрамление заголовка
						for ( j=0; j<6; j++ )
						{
							// Six header cells, columns 2 to 7, get index 2. Columns 8 and 9 are
							// outside the loop, and column 9 already has index 2 from the strip
							// over rows B to B+7.
							args = new object[2];
							args[0] = column_shift_begin + 7; args[1] = 2 + j;
							cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
							
							borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
							args = new object[1]{2};
							bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
							
							args[0] = 3;
							bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						}
						
						
						
						
						// Points are chosen and numbered by the same mode and state tests as in
						// case 0, so u again ends at the count of written points plus one.
						u = 1;
						for ( j=0; j<prof_list.Count; j++ )
						{
							if ( prof_list[j].mode == NominalBlock[i].number )
							{
								if ( results[j].state == 1 )
								{
									//точка
									args = new object[2];
									// Data row B+7+u, with u in column 2.
									args[0] = column_shift_begin + 7 + u; args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{u});
									
									//и.вт.фаза1
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// The three voltages use the eight-character cut described for
									// case 0, in columns 3, 4 and 5.
									s = results[j].zam.Ua.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.вт.фаза2
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									s = results[j].zam.Ub.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.вт.фаза3
									args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									s = results[j].zam.Uc.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									// число импульсов
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// results[j].NumImp is written as the raw object into column
									// 6.
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{results[j].NumImp});
									
									// Columns 6 and 7 of the data row are then merged, so the
									// pulse count spans both under its header.
									args[0] = column_shift_begin + 7 + u; args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args[1] = 7;
									cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args = new object[]{cell,cell1};
									range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
									args = new object[1]; args[0] = true;
									range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );
									
									args = new object[2];
									// max_error is written as the raw object into column 8.
									args[0] = column_shift_begin + 7 + u; args[1] = 8;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{results[j].max_error});
									
									// The column 8 cell is fetched again, because args was
									// replaced, and merged with column 9.
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 8;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args[0] = column_shift_begin + 7 + u; args[1] = 9;
									cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args = new object[]{cell,cell1};
									range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
									args = new object[1]; args[0] = true;
									range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
									
									// заполнение обрамлений таблицы
									args = new object[2];
									// The data row strips are index 1 on columns 2 to 6 and on
									// column 8, and index 2 on column 9. Column 7 is skipped as
									// part of the 6-7 merge.
									args[0] = column_shift_begin + 7 + u; args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 8;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									// Column 9 takes index 2, as the right edge of the narrow
									// table.
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{2};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									// u counts only written points, as in case 0.
									u++;
								}
							}
						}
						
						
						// Row B+7+u gets index 3 over columns 2 to 9, the row after the last
						// point.
						args = new object[2];
						args[0] = column_shift_begin + 7 + u; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7 + u; args[1] = 9;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{3};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// The start row advances by the same rule as in case 0: past the header,
						// the points, one closing row and shift_tables.
						column_shift_begin = column_shift_begin + 7 + u + shift_tables;
						break;
						
					// Case 2 uses the layout of case 0, except that the title appends a mode
					// string, columns 10-11 hold the pulse count instead of the error, and columns
					// 12-13 carry a different label.
					case 2:
						// last_column is 13, as in case 0.
						last_column = 13;
						
						// первая строка для заполнения:
						args = new object[2];
						// Row B holds the title, merged over columns 2 to 13 and bold.
						args[0] = column_shift_begin; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						// The title joins three resource strings, with a comma and spaces before
						// the last one.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("ApparentPowerString") + " " + LocRM.GetString("PowerString") + ",   " + LocRM.GetString("ChuvstvMode1")});
						
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						// Rows B+1 to B+6 carry the constant and the nominal values exactly as in
						// case 0, including the current on row B+6.
						args[0] = column_shift_begin + 1; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 1; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("ConstString1") + ": " + System.Convert.ToString(NominalBlock[i].Const) + " "
						                            	+ LocRM.GetString("ConstActivePowerObString")
						                            });
						
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						args[0] = column_shift_begin + 3; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 3; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("NominalValuesString") + ": "});
						f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
						f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
						
						args = new object[2];
						args[0] = column_shift_begin + 4; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 4; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("PhaseVoltageString") + ": " + System.Convert.ToString(NominalBlock[i].Unom) + " " + LocRM.GetString("VoltString")
						                            });

						
						args = new object[2];
						args[0] = column_shift_begin + 5; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 5; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("LineVoltageString") + ": " + System.Convert.ToString(NominalBlock[i].ULinnom) + " " + LocRM.GetString("VoltString")
						                            });

						
						args = new object[2];
						args[0] = column_shift_begin + 6; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args[0] = column_shift_begin + 6; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[]{cell, cell1};
						range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
						
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
						
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{
						                            	LocRM.GetString("CurrentString") + ": " + System.Convert.ToString(NominalBlock[i].Inom) + " " + LocRM.GetString("AmperString")
						                            });
						
						// The frame over rows B to B+7 and columns 2 to 13 follows the index
						// pattern of case 0.
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{1};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 13;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 7; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{2};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						args = new object[2];
						args[0] = column_shift_begin; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{3};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						args = new object[2];
						args[0] = column_shift_begin + 6; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 6; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{4};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args[0] = column_shift_begin + 7; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{4};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						args = new object[2];
						// Header labels match case 0 except column 10, which gets the pulse-count
						// label, and column 12, which gets the MinString label.
						args[0] = column_shift_begin + 7; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("NumberTestPointString")});
						
						args[1] = 3;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(a), " + LocRM.GetString("VoltString")});
						
						args[1] = 4;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(b), " + LocRM.GetString("VoltString")});
						
						args[1] = 5;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"U(c), " + LocRM.GetString("VoltString")});
						
						args[1] = 6;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"I(a), " + LocRM.GetString("AmperString")});
						
						args[1] = 7;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"I(b), " + LocRM.GetString("AmperString")});
						
						args[1] = 8;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"I(c), " + LocRM.GetString("AmperString")});
						
						args[1] = 9;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{"S, " + LocRM.GetString("VoltAmperString")});
						
						args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// The pulse-count label goes where case 0 puts the error label.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("NumImpString")});

						args[1] = 12;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						// MinString heads the 12-13 pair, which receives max_error in the data
						// rows.
						cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("MinString")});
						
						// Header columns 10-11 and 12-13 are merged as in case 0.
						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 10;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7; args[1] = 11;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );

						args = new object[2];
						args[0] = column_shift_begin + 7; args[1] = 12;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						args = new object[1]; args[0] = true;
						range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );
						
						// обрамление заголовка
						for ( j=0; j<10; j++ )
						{
							// Ten header cells, columns 2 to 11, get index 2, as in case 0.
							args = new object[2];
							args[0] = column_shift_begin + 7; args[1] = 2 + j;
							cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
							
							borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
							args = new object[1]{2};
							bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
							
							args[0] = 3;
							bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						}
						
						
						
						
						// Points are chosen and numbered by the same mode and state tests as in
						// the other cases.
						u = 1;
						for ( j=0; j<prof_list.Count; j++ )
						{
							if ( prof_list[j].mode == NominalBlock[i].number )
							{
								if ( results[j].state == 1 )
								{
									
									//точка
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
								
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{u});
									
									//и.вт.фаза1
									args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// Voltages and currents use the eight-character cut in columns
									// 3 to 8.
									s = results[j].zam.Ua.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.вт.фаза2
									args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									s = results[j].zam.Ub.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.вт.фаза3
									args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									s = results[j].zam.Uc.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.тока.фаза1
									args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									s = results[j].zam.Ia.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.тока.фаза2
									args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									s = results[j].zam.Ib.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									//и.тока.фаза3
									args[1] = 8;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									s = results[j].zam.Ic.ToString("0.########");
									if ( s.Length < 8 )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,8)) });
									
									// и. полной мощности
									args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// S uses the sign-dependent limit of case 0: 9 characters when
									// negative, 8 otherwise.
									if ( results[j].zam.SpolnS < 0 ) rw = 9; else rw = 8;
									s = results[j].zam.SpolnS.ToString("0.#########");
									if ( s.Length < rw )
										cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s) });
									else cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{ System.Convert.ToDouble(s.Substring(0,rw)) });
									
									// число импульсов
									args[1] = 10;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// Column 10 receives results[j].NumImp instead of the error
									// value, and columns 10 and 11 are merged next.
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{results[j].NumImp});
									
									args[0] = column_shift_begin + 7 + u; args[1] = 10;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args[1] = 11;
									cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args = new object[]{cell,cell1};
									range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
									args = new object[1]; args[0] = true;
									range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 12;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									// max_error fills column 12 under the MinString label and is
									// merged with column 13.
									cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{results[j].max_error});
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 12;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args[0] = column_shift_begin + 7 + u; args[1] = 13;
									cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
									
									args = new object[]{cell,cell1};
									range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
									args = new object[1]; args[0] = true;
									range.GetType().InvokeMember("MergeCells",BindingFlags.SetProperty, null, range, args );
									
									// заполнение обрамлений таблицы
									args = new object[2];
									// The data row gets the strips of case 0: index 1 on columns 2
									// to 10 and 12, index 2 on column 13.
									args[0] = column_shift_begin + 7 + u; args[1] = 2;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 3;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 4;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 5;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 6;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 7;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 8;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 9;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 10;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 12;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{1};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									args = new object[2];
									args[0] = column_shift_begin + 7 + u; args[1] = 13;
									cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
									borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
									args = new object[1]{2};
									bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
									args[0] = 3;
									bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
									
									// u advances only for written points.
									u++;
								}
							}
						}
						
						
						// The closing index 3 strip runs over columns 2 to 13 on the row after the
						// last point.
						args = new object[2];
						args[0] = column_shift_begin + 7 + u; args[1] = 2;
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args[0] = column_shift_begin + 7 + u; args[1] = 13;
						cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
						
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null, worksheet, args);
						
						borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
						args = new object[1]{3};
						bb = borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders,args);
						args[0] = 3;
						bb.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,bb,args);
						
						// The start row advances past this table, so after the loop
						// column_shift_begin is shift_tables rows below the last closing row.
						column_shift_begin = column_shift_begin + 7 + u + shift_tables;
						break;
				}
			}
			

			// отмечаем дату поверки
			if ( EtNumber != 0)
			{
				// This part runs only when EtNumber is not zero. The date goes on row
				// column_shift_begin, which lies shift_tables rows below the last table's closing
				// row, or on row 11 or 18 when no table was written. Its strip starts two columns
				// left of last_column: columns 11 to 13 after a case 0 or 2 table, 7 to 9 after a
				// case 1 table. When no table was handled, last_column keeps the value it had
				// before the call.
				args = new object[2];
				args[0] = column_shift_begin; args[1] = last_column - 2;
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				// ToShortDateString formats CalibrationDate with the current culture's short date
				// pattern, after a resource label and a colon.
				cell.GetType().InvokeMember( "Value", BindingFlags.SetProperty, null, cell, new object[1]{LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString()});
				
				// After the text is written into the left cell, the three cells up to last_column
				// are merged and made bold, so the date shows across the merged strip.
				args[0] = column_shift_begin; args[1] = last_column - 2;
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args[0] = column_shift_begin; args[1] = last_column;
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null, worksheet, args);
				args = new object[]{cell, cell1};
				range = worksheet.GetType().InvokeMember( "Range", BindingFlags.GetProperty, null, worksheet, args);
				
				args = new object[1]; args[0] = true;
				range.GetType().InvokeMember( "MergeCells", BindingFlags.SetProperty, null, range, args );
				
				// Bold is set on the merged date strip as a whole.
				f = range.GetType().InvokeMember( "Font", BindingFlags.GetProperty, null, range, null);
				f.GetType().InvokeMember( "Bold", BindingFlags.SetProperty, null, f, new object[1]{true});
			}
		}
	}
}
