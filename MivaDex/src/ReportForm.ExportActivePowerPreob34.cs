/*
 * Writes a test report for one device into an already open worksheet through late-bound COM calls.
 * The sheet gets a framed block of device details, then an optional framed block of test
 * conditions, then one framed table per nominal block listing the accepted results that belong to
 * it, and finally an optional testing-date line. Each write follows the same pattern: get
 * Cells(row, column), build a Range from two corner cells, then set MergeCells, Value, Font.Bold
 * or a Borders item's Weight on it. The method depends on state declared outside it. worksheet
 * must already be set, and the scratch members args, cell, cell1, range, f, borders and bb are
 * overwritten at every step. prof_list and results are read at matching indices. The row counter
 * sost carries the layout downward, so each table starts where the previous one ended plus
 * shift_tables rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
namespace MivaDex
{
	public partial class ReportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds the whole sheet from top to bottom in one pass; its only result is the change
		/// made to worksheet. The header and conditions blocks use fixed row numbers, while the
		/// tables use sost, so adding a header row means changing both the fixed numbers and the
		/// start value below. The header blocks span columns 2 to 8 and the tables span columns 2
		/// to 18.
		/// </summary>
		private void ExportActivePowerPreob34()
		{
			//создание таблицы для результатов
			string u;
			int k;
			// t counts rows inside the current table. It starts at 0 only so that the first table
			// begins exactly at start; inside the loop it is reset to 1 for every nominal block.
			int t=0;
			// sost is the worksheet row where the current nominal block begins, and it moves down
			// after each block is written.
			int sost;
			//заносим все данные в отчет
			//наименование преобразователя
			args = new Object[2];
			args[0]=3;
			args[1]=2;
			// Cells is read as an indexed property with a 1-based row and column, so this is row
			// 3, column 2. cell1 at column 8 is the right-hand corner of the same row.
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=3;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			// A Range built from two corner cells covers the rectangle between them, here row 3
			// from column 2 to column 8. Merging it lets the device name span the whole header
			// width.
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
			args=new Object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
			// The text goes only into the top-left cell, because a merged range displays the value
			// of its top-left cell. Writing to cell rather than to range leaves the other merged
			// cells empty.
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("PreobString")+": "+DeviceName});		
			// Bold is set through the range's Font so that the whole merged area shares the style,
			// not just its first cell.
			f=range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);	
			f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,f,new Object[]{true});
			
			//заводской номер
			args = new Object[2];
			args[0]=4;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=4;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
			args=new Object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
			// Number is joined to the label as it is, with no formatting, after a colon and a
			// space.
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("SerialNumberString1")+": "+Number});
			f=range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);	
			f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,f,new Object[]{true});
			
			
			//входной диапазон
			args = new Object[2];
			args[0]=6;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=6;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
			args=new Object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
			// The input range joins PerMin and PerMax as "[min ... max]" followed by the watt unit
			// string; for example, PerMin 0 and PerMax 1000 give "[0 ... 1000]". Convert.ToString
			// uses the current culture, so fractional limits appear with that culture's decimal
			// separator.
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("InputRangeMeasuringString")+": ["+System.Convert.ToString(PerMin)+" ... "+System.Convert.ToString(PerMax)+"] "+LocRM.GetString("WattString")});
			f=range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);	
			f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,f,new Object[]{true});
			
			//выходной диапазон
			args = new Object[2];
			args[0]=7;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=7;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
			args=new Object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
			// StrPreobOutput is written as text exactly as held, so whatever range description it
			// contains appears in the report without any unit being added here.
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("OutputRangeMeasuringString")+": "+StrPreobOutput});
			f=range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);	
			f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,f,new Object[]{true});
			
			//Год выпуска
			args = new Object[2];
			args[0]=9;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=9;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
			args=new Object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
			// Year is joined to its label as it is, so its text form decides what appears in the
			// cell.
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("YearOfReleaseString1")+": "+Year});
			
			//Класс
			args = new Object[2];
			args[0]=10;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=10;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
			args=new Object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
			// Class is turned into text with Convert.ToString, so a fractional class shows the
			// current culture's decimal separator.
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("ClassString1")+": "+System.Convert.ToString(Class)});
			
			//схема подключения
			args = new Object[2];
			args[0]=11;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=11;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
			args=new Object[]{true};
			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
			// Row 11 is the last line of the header block; the frame drawn below runs from row 3
			// to this row.
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("SchemConnectionString1")+": "+LocRM.GetString("Ph34String1")});

			// start is the first row available to the result tables: 14 when no test conditions
			// are printed, or 21 (14 + 7) when they are. The conditions block uses rows 14 to 18,
			// so rows 19 and 20 stay empty before the first table. A byte is wide enough because
			// start never exceeds 21 here.
			byte start=14;
			// The conditions block is written only when IvtmInfo.exists is true. Its heading is
			// bold and merged across columns 2 to 8, like the header lines above.
			if(IvtmInfo.exists)
			{
				//Условия испытаний
				args = new Object[2];
				args[0]=14;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=14;
				args[1]=8;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("MeteoParametersString")});
				f=range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);	
				f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,f,new Object[]{true});
				
				//температура
				args = new Object[2];
				args[0]=16;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=16;
				args[1]=8;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				// The temperature is joined to the text as it is, followed by a literal " C" unit,
				// with no rounding applied here.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("TemperatureString")+": "+IvtmInfo.temperature+" C"});
				
				//атмосферное давление
				args = new Object[2];
				args[0]=17;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=17;
				args[1]=8;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				// Unlike temperature and humidity, the pressure unit comes from a resource string
				// instead of a literal suffix.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("DavlenieString")+": "+IvtmInfo.davlenie+" "+LocRM.GetString("DavlenieOboznString")});
				
				//влажность
				args = new Object[2];
				args[0]=18;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=18;
				args[1]=8;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("VlazhnostString")+": "+IvtmInfo.vlazhnost+" %"});
				// Adds the seven rows taken by the conditions block and the gap after it, which
				// moves the first table from row 14 to row 21.
				start+=7;
			}
			
			// The next five steps frame the header block. Each one takes a range's Borders
			// collection, picks one item by index and sets that item's Weight to 3. The index
			// depends on the edge: 1 on column 2 for rows 3 to 11, 2 on column 8, 3 on row 3, and
			// 4 on rows 7 and 11. Every frame in this method uses the same index for the same
			// edge.
			args = new Object[2];
			args[0]=3;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=11;
			args[1]=2;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
			// The one-element array that held the item index is reused for the weight. args[0] is
			// overwritten with 3 only after Item has been fetched, so these two calls must keep
			// their order.
			args = new Object[]{1};
			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
			
			
			// The column-8 range uses index 2, the counterpart of index 1 on column 2, giving the
			// block its second side.
			args = new Object[2];
			args[0]=3;
			args[1]=8;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=11;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
			args = new Object[]{2};
			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
			
			
			// Index 3 is set on the top row only, across the full width of columns 2 to 8.
			args = new Object[2];
			args[0]=3;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=3;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
			args = new Object[]{3};
			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
			
			// Index 4 on row 7 draws a line under the output range row, separating rows 3 to 7
			// from rows 9 to 11 inside the same frame.
			args = new Object[2];
			args[0]=7;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=7;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
			args = new Object[]{4};
			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
			
			// Row 11 gets the same index 4, which closes the header frame at its last line.
			args = new Object[2];
			args[0]=11;
			args[1]=2;
			cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args[0]=11;
			args[1]=8;
			cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
			args = new Object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
			borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
			args = new Object[]{4};
			bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
			

			
			// This second check must give the same answer as the first one, so that the frame
			// matches the text. If the text were skipped but this frame drawn, it would fall on
			// rows 14 to 18, which start would then assign to the first table.
			if(IvtmInfo.exists)
			{

				// Frames rows 14 to 18 between columns 2 and 8 using the header frame's indices: 1
				// on column 2 here, then 2 on column 8, 3 on row 14 and 4 on row 18.
				args = new Object[2];
				args[0]=14;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=18;
				args[1]=2;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{1};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				
				// Index 2 goes on column 8 across the same five rows, matching the header frame's
				// second side.
				args = new Object[2];
				args[0]=14;
				args[1]=8;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=18;
				args[1]=8;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{2};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				
				// Index 3 on row 14 tops the conditions frame above its heading.
				args = new Object[2];
				args[0]=14;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=14;
				args[1]=8;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{3};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				
				// Index 4 on row 18 closes the conditions frame under the humidity line.
				args = new Object[2];
				args[0]=18;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=18;
				args[1]=8;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{4};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
			}
			
			
			
			//создаем и форматируем таблицу
			sost=start+t;
			// last_column is read only by the date line at the end. The table code below uses the
			// literal 18, so the two must be changed together.
			last_column=18;
			// One table is built per NominalBlock entry, in list order. Each table takes rows sost
			// to sost+5 for its heading, nominal values and column titles, then one row per
			// accepted result. An empty NominalBlock writes no table at all, and the date line
			// then lands on row start.
			for(int i=0;i<NominalBlock.Count;i++)
			{
				// Row sost holds the bold heading, merged across columns 2 to 18. Row sost+1 is
				// left empty.
				args = new Object[2];
				args[0]=sost;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("NominalValuesString")+": "});
				f=range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);	
				f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,f,new Object[]{true});

				// Rows sost+2 to sost+4 show the phase voltage, line voltage and current of this
				// block. Each row is merged across the full table width and ends with a unit
				// string; for example, an Unom of 57.7 is followed by a space and the volt string.
				args = new Object[2];
				args[0]=sost+2;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+2;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				// Convert.ToString uses the current culture, so fractional nominal values use that
				// culture's decimal separator in the text.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("PhaseVoltageString")+": "+
					                            System.Convert.ToString(NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString")});		
				
				args = new Object[2];
				args[0]=sost+3;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+3;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("LineVoltageString")+": "+
					                            System.Convert.ToString(NominalBlock[i].ULinnom)+" "+LocRM.GetString("VoltString")});
				
				args = new Object[2];
				args[0]=sost+4;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+4;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("CurrentString")+": "+
					                            System.Convert.ToString(NominalBlock[i].Inom)+" "+LocRM.GetString("AmperString")});
				
				// Frames the six top rows of the table (sost to sost+5): index 1 on column 2 here,
				// then index 2 on column 18, index 3 on row sost, and index 4 under row sost+4 and
				// under the title row sost+5.
				args = new Object[2];
				args[0]=sost;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+5;
				args[1]=2;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{1};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				
				// The column-18 range spans the same rows as the column-2 range, so both sides of
				// the upper part have equal height.
				args = new Object[2];
				args[0]=sost;
				args[1]=18;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+5;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{2};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				
				// Index 3 is set on the heading row only; the lower end of the table gets the same
				// index after its result rows.
				args = new Object[2];
				args[0]=sost;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{3};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				
				// Index 4 under row sost+4 separates the nominal values from the column titles.
				args = new Object[2];
				args[0]=sost+4;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+4;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{4};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				
				// Index 4 under the title row sets it apart from the first result row.
				args = new Object[2];
				args[0]=sost+5;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+5;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null ,worksheet , args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{4};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				
				// Row sost+5 holds the column titles. Column 2 numbers the test points, and each
				// later title sits above the value written into the same column for every result
				// row, so moving a title means moving its value too.
				args = new Object[2];
				args[0]=sost+5;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("NumberTestPointString")});
				args[1]=3;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				// A PreobOutput below 4 gives column 3 a voltage title, and any other value gives
				// it a milliamp title. Only the title changes; the value written under it is
				// PostValue in both cases.
				if(PreobOutput<4)
					cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"U "+LocRM.GetString("ConstParString")+"., "+LocRM.GetString("VoltString")});
				else
					cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"I "+LocRM.GetString("ConstParString")+"., "+LocRM.GetString("MilliAmperString")});
				args[1]=4;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				// Columns 4 to 6 hold the three phase voltages and columns 7 to 9 the three
				// currents, in the same a, b, c order as the values written per row.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"U(a), "+LocRM.GetString("VoltString")});
				args[1]=5;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"U(b), "+LocRM.GetString("VoltString")});
				args[1]=6;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"U(c), "+LocRM.GetString("VoltString")});
				args[1]=7;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"I(a), "+LocRM.GetString("AmperString")});
				args[1]=8;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"I(b), "+LocRM.GetString("AmperString")});
				args[1]=9;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"I(c), "+LocRM.GetString("AmperString")});
				args[1]=10;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				// Columns 10 to 12 hold the three power factors; each value below is text followed
				// by LCa, LCb or LCc.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("PowerFactorString")+"(a)"});
				args[1]=11;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("PowerFactorString")+"(b)"});
				args[1]=12;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("PowerFactorString")+"(c)"});
				args[1]=13;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				// Column 13 holds EtValue and column 14 holds RealValue in the result rows.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"P "+LocRM.GetString("EtalonSokrString")+"., "+LocRM.GetString("WattString")});
				args[1]=14;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{"P "+LocRM.GetString("PreobSokrString")+"., "+LocRM.GetString("WattString")});
				args[1]=15;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				// An ErrorType of 2 labels the error column in watts; every other value labels it
				// in percent. The error values below are written unchanged whichever label is
				// used.
				if(ErrorType==2)
					cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("ErrorString")+", "+LocRM.GetString("WattString")});
				else
					cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("ErrorString")+", %"});
				
				args[1]=17;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				// Columns 16 and 18 get no title because they are merged into columns 15 and 17
				// just below.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("ErrorLimitString1")});
				
				// Merges columns 15–16 and 17–18 of the title row. The same pairs are merged in
				// every result row, so the error and limit columns stay two cells wide all the way
				// down.
				args = new Object[2];
				args[0]=sost+5;
				args[1]=15;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+5;
				args[1]=16;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);				
				args = new Object[2];
				args[0]=sost+5;
				args[1]=17;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+5;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				

				
				// j runs from 0 to 14, so 2 + j covers title cells in columns 2 to 16. Each of
				// them gets index 2, the same index used on the table's column-18 side. Columns 17
				// and 18 are covered by the column-18 range framed above.
				for(int j=0;j<15;j++)
				{
					args = new Object[2];
					args[0]=sost+5;
					args[1]=2+j;
					cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
					borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
					args = new Object[]{2};
					bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
					args[0]=3;
					bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				}
				// t restarts at 1 for each table, so the first result row is sost+6 and its number
				// in column 2 reads 1.
				t=1;
				// Scans all of prof_list for each nominal block, keeping entries whose mode equals
				// this block's number and whose result at the same index has a state of 1. results
				// is read at index j, so it must have at least as many entries as prof_list.
				// Skipped entries take no row, so numbering stays continuous: three matches give
				// rows sost+6 to sost+8, numbered 1 to 3.
				for(int j=0;j<prof_list.Count;j++)
				{
					if(prof_list[j].mode==NominalBlock[i].number && results[j].state==1)
					{
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=2;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// The number in column 2 is t itself, so it counts only accepted rows, not
						// positions in prof_list.
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{t});
						args[1]=3;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// PostValue is passed as an object with no formatting, so the cell
						// receives its native value. Only the voltages, currents and power factors
						// are reformatted.
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{results[j].PostValue});
						args[1]=4;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						u=results[j].zam.Ua.ToString("0.########");
						if(u.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u.Substring(0,8))});
						args[1]=5;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// Same eight-character cut as for Ua; for example, 219.87 is shorter than
						// eight and is kept whole.
						u=results[j].zam.Ub.ToString("0.########");
						if(u.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u.Substring(0,8))});
						args[1]=6;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						u=results[j].zam.Uc.ToString("0.########");
						if(u.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u.Substring(0,8))});
						args[1]=7;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// The currents use the same eight-character rule, so a current such as
						// 4.99999999 becomes 4.999999 after the cut.
						u=results[j].zam.Ia.ToString("0.########");
						if(u.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u.Substring(0,8))});
						args[1]=8;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						u=results[j].zam.Ib.ToString("0.########");
						if(u.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u.Substring(0,8))});
						args[1]=9;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						u=results[j].zam.Ic.ToString("0.########");
						if(u.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{System.Convert.ToDouble(u.Substring(0,8))});
						args[1]=10;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// Power factors use up to six decimals and are cut to 5 characters, or to
						// 6 when negative, so the minus sign does not cost a digit. For example,
						// 0.866025 becomes "0.866", and -0.5 stays "-0.5" because it is already
						// shorter than 6. Unlike the columns before it, the cell gets text: the
						// cut value, a space and LCa.
						u=results[j].zam.Kpa.ToString("0.######");
						if(results[j].zam.Kpa<0)
							k=6;
						else
							k=5;
						if(u.Length<k)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{u+" "+System.Convert.ToString(results[j].zam.LCa)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{u.Substring(0,k)+" "+System.Convert.ToString(results[j].zam.LCa)});
						args[1]=11;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// Same sign-dependent limit for phase b; -0.8660254 gives "-0.866".
						u=results[j].zam.Kpb.ToString("0.######");
						if(results[j].zam.Kpb<0)
							k=6;
						else
							k=5;
						if(u.Length<k)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{u+" "+System.Convert.ToString(results[j].zam.LCb)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{u.Substring(0,k)+" "+System.Convert.ToString(results[j].zam.LCb)});
						args[1]=12;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// Same rule for phase c, followed by LCc.
						u=results[j].zam.Kpc.ToString("0.######");
						if(results[j].zam.Kpc<0)
							k=6;
						else
							k=5;
						if(u.Length<k)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{u+" "+System.Convert.ToString(results[j].zam.LCc)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{u.Substring(0,k)+" "+System.Convert.ToString(results[j].zam.LCc)});
						args[1]=13;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// Columns 13 to 15 take EtValue, RealValue and error straight from the
						// result, with no cut applied.
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{results[j].EtValue});
						args[1]=14;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{results[j].RealValue});
						args[1]=15;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{results[j].error});
						
						// Merges columns 15–16 of this result row to match the title row.
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=15;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						args[1]=16;
						cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						args = new Object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
						args=new Object[]{true};
						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=17;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						// max_error is written into column 17 before the 17–18 merge. It survives
						// the merge because it sits in the range's top-left cell.
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{results[j].max_error});
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=17;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						args[1]=18;
						cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						args = new Object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
						args=new Object[]{true};
						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
						
						// Borders each data cell one at a time. Columns 2 to 15 and 17 get index
						// 1, the index used on the table's column-2 side. Column 16 is skipped
						// because it lies inside the merged 15–16 range.
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=2;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=3;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=4;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=5;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=6;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=7;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=8;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=9;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=10;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=11;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=12;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=13;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=14;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=15;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=17;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						args = new Object[]{1};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
						args = new Object[2];
						args[0]=sost+5+t;
						args[1]=18;
						cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
						borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,cell , null);
						// Column 18 gets index 2 instead, matching the table's column-18 side, so
						// the row ends on the same edge as the frame above.
						args = new Object[]{2};
						bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);						
						// Incremented only for accepted rows, so after the scan t is one more than
						// the number of rows written.
						t+=1;
					}
				}
				// Row sost+5+t is the first row after the last result. Index 3, the same index
				// used on the table's heading row, is set across columns 2 to 18 to close the
				// table. With no accepted results t is 1, so this lands directly under the title
				// row.
				args = new Object[2];
				args[0]=sost+5+t;
				args[1]=2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[0]=sost+5+t;
				args[1]=18;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null ,range , null);
				args = new Object[]{3};
				bb = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null , borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null , bb, args);
				// Moves sost past this table and then shift_tables more rows. For example, sost 21
				// with two results gives t 3, so the next table starts at 29 + shift_tables. The
				// date line after the loop uses the final value, placing it shift_tables rows
				// below the last table.
				sost= sost+5+t+shift_tables;
			}

			// The testing date line is written only when EtNumber is not zero. It goes in row
			// sost, in the last three table columns, last_column-2 to last_column (16 to 18).
			if(EtNumber != 0)
			{
				//дата
				args = new Object[2];
				args[0]=sost;
				args[1]=last_column-2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				// ToShortDateString follows the current culture's short date pattern. Here the
				// value is written before the merge, unlike the header lines; it still shows
				// because it sits in the top-left cell of the range being merged.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,cell,new Object[]{LocRM.GetString("TestingDateString")+":  "+CalibrationDate.ToShortDateString()});
				// Fetches the same cell again so that cell and cell1 hold the two corners needed
				// for the Range call.
				args[1]=last_column-2;
				cell= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args[1]=last_column;
				cell1= worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
				args = new Object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null , worksheet, args);
				args=new Object[]{true};
				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null ,range , args);
				// Bold is set on the merged range after the merge, as in the header lines, so the
				// whole date area shares the style.
				f=range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);	
				f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,System.Type.DefaultBinder,f,new Object[]{true});
			}
		}
	}
}
