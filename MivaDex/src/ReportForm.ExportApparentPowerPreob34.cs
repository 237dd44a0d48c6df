/*
 * Writes the apparent-power conversion results onto an Excel worksheet through late binding: each
 * Excel step is a Type.InvokeMember call on the worksheet or on the cell, range, font and border
 * objects it returns. A header in columns 2 to 8 comes first, then an ambient block when
 * IvtmInfo.exists is set. Then comes one framed table per NominalBlock entry, listing the
 * prof_list entries of that mode whose result state is 1, with the row cursor u carrying each
 * table's end to the next. worksheet and the scratch fields args, cell, cell1, range, f, borders
 * and item are not locals, so worksheet must already point at the target sheet.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using DataCnv;
using SourceGrid2;

namespace MivaDex
{
	/// <summary>
	/// Форма отображения поверочного бланка.
	/// Форма отображает сформированный протокол калибровки. Генерирует Excel - таблицы.
	/// </summary>
	public partial class ReportForm : Form
	{
		// ВЫГРУЗКА РЕЗУЛЬТАТОВ После преобразований
		// Функция отвечает за выгрзуку результатов преобразований в Excel
		void ExportApparentPowerPreob34()
		{
			// Holds the member name passed to InvokeMember to read one border out of a Borders
			// collection by index. Every border step in this method uses it, with only the indices
			// 1 to 4. The code's own section comments use 1 and 2 for the side borders, 3 for the
			// top and 4 for the bottom.
			const string SET_ITEM_OWNER = "Item";

			// i drives the separator loop and the prof_list scan inside each table. u is the
			// 1-based worksheet row where the current nominal table begins, and it moves down
			// after every table.
			int i,u;
			int current_block; //Текущий номер блока внутри режимов преобразований
			// Stays 0 unless the ambient block is written, in which case it becomes 7 and the
			// first nominal table moves down by seven rows.
			int row_offset = 0;

			// args is the parameter array reused for every InvokeMember call. For Cells it holds
			// row then column, both 1-based as Excel counts them, so row 3, column 2 is the
			// top-left corner of the device line.
			args = new object[2];
			args[0] = 3;
			args[1] = 2;
			// Cells is read as an indexed property and returns a cell object. This one is kept in
			// cell because the text is later written into this top-left cell of the merged range.
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			// The same two-element array is refilled for the right end of the line, row 3 column
			// 8. Reusing it works because the previous call has already returned its cell.
			args[0] = 3;
			args[1] = 8;
			// cell1 is only a corner for the Range call and never receives a value.
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			// A new array replaces the numeric one because Range takes the two corner cell objects
			// rather than row and column numbers.
			args = new object[]{cell,cell1};
			// The resulting range is row 3, columns 2 to 8, seven cells wide.
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);

			// MergeCells takes a single boolean value, again passed in an object array.
			args = new object[]{true};
			// Merging first and then writing only into cell is enough, because Excel shows a
			// merged area's content from its top-left cell.
			range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);

			// The line is the PreobString resource, a colon and DeviceName. The label text comes
			// from LocRM.GetString by key, so its language follows that lookup.
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
			                            cell,new object[]{LocRM.GetString("PreobString")+": "+DeviceName});

			// Font is taken from the whole merged range rather than from the single cell, and its
			// Bold property is set so the entire heading is bold.
			f= range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);
			f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,null,f,new object[] {true});

			// Row 4 repeats the merge, write and bold sequence for the serial number, using the
			// SerialNumberString1 label and the Number field.
			args = new object[2];
			args[0]=4;
			args[1]=2;
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args[0]=4;
			args[1]=8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			// Same corner-to-range step as for row 3, giving row 4, columns 2 to 8.
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
						                            cell,new object[]{LocRM.GetString("SerialNumberString1")+": " + Number});
			// Bold is applied to row 4 as well. Rows 3, 4, 6 and 7 are bold, and rows 9 to 11 are
			// not.
			f= range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);
			f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,null,f,new object[] {true});

			// Row 5 is left empty as a spacer. Row 6 holds the input measuring range.
			args = new object[2];
			args[0]=6;
			args[1]=2;
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args[0]=6;
			args[1]=8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			args = new object[]{true};
			// After the merge, the input range is written as the InputRangeMeasuringString label
			// followed by PerMin and PerMax in brackets and the VoltAmperString unit. For example,
			// PerMin 0 and PerMax 500 give ": [0 ... 500] " and then the unit. Convert.ToString
			// formats both numbers in the current culture.
			range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);

			//Значение номин. мощности
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
			                            cell,new object[]
			            				{LocRM.GetString("InputRangeMeasuringString") + ": [" +
			             			System.Convert.ToString(PerMin)+" ... "+System.Convert.ToString(PerMax)+"] "+LocRM.GetString ("VoltAmperString")});
			f= range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);
			f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,null,f,new object[] {true});

			// Row 7 holds the output range, written straight from StrPreobOutput with no
			// formatting of its own. This row later gets a bottom border that closes the first
			// part of the header frame.
			args = new object[2];
			args[0]=7;
			args[1]=2;
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args[0]=7;
			args[1]=8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
			                            cell,new object[]{LocRM.GetString("OutputRangeMeasuringString") + ": "+StrPreobOutput});
			// Row 7 is the last bold line of the header.
			f= range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);
			f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,null,f,new object[] {true});

			// Row 8 is left empty. Rows 9 to 11 hold the year, the class and the connection
			// scheme, and none of them is made bold.
			args = new object[2];
			args[0]=9;
			args[1]=2;
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args[0]=9;
			args[1]=8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			args = new object[]{true};
			// The Year value is concatenated as it is after the YearOfReleaseString1 label.
			range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
			//Год выпуска
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
			                            cell,new object[]
			                            {LocRM.GetString("YearOfReleaseString1") + ": " + Year });
			// Row 10 holds the class, formatted with Convert.ToString(Class) after the
			// ClassString1 label.
			args = new object[2];
			args[0]=10;
			args[1]=2;
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args[0]=10;
			args[1]=8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			args = new object[]{true};
			range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
			                            cell,new object[]
			                            {LocRM.GetString("ClassString1") + ": " + System.Convert.ToString(Class)});
			// Row 11 holds the connection scheme. Its text joins two resource strings, and the
			// second is fixed to Ph34String1 rather than read from device data, so this export
			// labels every device with that scheme.
			args = new object[2];
			args[0]=11;
			args[1]=2;
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args[0]=11;
			args[1]=8;
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			//Схема подключения
			args = new object[]{true};
			// Merging row 11 completes the header lines. The header frame is drawn only after the
			// optional ambient block.
			range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
			cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
			                            cell,new object[]
			                            {LocRM.GetString("SchemConnectionString1")+": "+LocRM.GetString("Ph34String1")});
			// Written only when IvtmInfo.exists is true. It uses rows 14, 16, 17 and 18, leaves
			// row 15 empty, and makes only the heading at row 14 bold.
			if (IvtmInfo.exists)
			{
				// Row 14 is the ambient-block heading from MeteoParametersString, merged over
				// columns 2 to 8 like the header lines.
				args = new object[2];
				args[0]=14;
				args[1]=2;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args[0]=14;
				args[1]=8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("MeteoParametersString")});
				f= range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);
				f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,null,f,new object[] {true});

				// Row 16 holds IvtmInfo.temperature, formatted with ToString() in the current
				// culture and followed by " C".
				args = new object[2];
				args[0]=16;
				args[1]=2;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args[0]=16;
				args[1]=8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]
				                            {LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C"});
				// Row 17 holds IvtmInfo.davlenie, followed by the unit text from the
				// DavlenieOboznString resource.
				args = new object[2];
				args[0]=17;
				args[1]=2;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args[0]=17;
				args[1]=8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]
				                            {LocRM.GetString("DavlenieString") + ": "+IvtmInfo.davlenie.ToString() +" "+LocRM.GetString("DavlenieOboznString")});
				// Row 18 holds IvtmInfo.vlazhnost, followed by " %".
				args = new object[2];
				args[0]=18;
				args[1]=2;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args[0]=18;
				args[1]=8;
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]
				                            {LocRM.GetString("VlazhnostString") + ": " + IvtmInfo.vlazhnost.ToString() + " %"});
				// With this offset the first nominal table starts at row 21 instead of 14, leaving
				// rows 19 and 20 empty below the ambient block. If rows are added to this block,
				// the offset has to grow with them, or the first table overwrites them.
				row_offset=7;
			}
			// Starts the frame around the header: a left border (index 1) along column 2 for rows
			// 3 to 11. The range is one column wide, so the edge lies on the outer line of the
			// frame.
			args = new object[2];
			args[0]=3;
			args[1]=2;
			cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			args[0]=11;
			args[1]=2;
			cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			// Borders is read from the range, and Item on it selects one edge by index.
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			args = new object[]{1};
			// The single index argument goes in a one-element array.
			item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
			// The same one-element array is reused as the value list for Weight. After this line
			// it carries 3, the weight used for every border in this method.
			args[0]=3;
			item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

			// Right border (index 2) along column 8 for rows 3 to 11, closing the frame on the
			// right.
			args = new object[]{3,8};
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args = new object[]{11,8};
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			args = new object[]{2};
			item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
			args[0]=3;
			item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

			// Top border (index 3) across row 3, columns 2 to 8.
			args = new object[]{3,2};
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args = new object[]{3,8};
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			args = new object[]{3};
			item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
			args[0]=3;
			item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

			// Bottom border (index 4) under row 7. It splits the frame into rows 3 to 7 (device,
			// serial number, ranges) and rows 8 to 11 (year, class, scheme).
			args = new object[]{7,2};
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args = new object[]{7,8};
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			args = new object[]{4};
			item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
			args[0]=3;
			item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

			// Bottom border under row 11, closing the header frame.
			args = new object[]{11,2};
			cell = worksheet.GetType().InvokeMember("Cells",
			                                        BindingFlags.GetProperty,
			                                        null,
			                                        worksheet,
			                                        args);
			args = new object[]{11,8};
			cell1 = worksheet.GetType().InvokeMember("Cells",
			                                         BindingFlags.GetProperty,
			                                         null,
			                                         worksheet,
			                                         args);
			args = new object[]{cell,cell1};
			range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
			borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
			args = new object[]{4};
			item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
			args[0]=3;
			item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

			// The ambient block gets its own four-sided frame only when it was written. The frame
			// covers rows 14 to 18 between columns 2 and 8.
			if (IvtmInfo.exists)
			{
				// Left border along column 2, rows 14 to 18.
				args = new object[]{14,2};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{18,2};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{1};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

				// Right border along column 8, rows 14 to 18.
				args = new object[]{14,8};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{18,8};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{2};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

				// Top border across row 14.
				args = new object[]{14,2};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{14,8};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{3};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

				// Bottom border under row 18, which is also the last ambient line.
				args = new object[]{18,2};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{18,8};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{4};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);
			}
			// Without the ambient block, u = 14 + 0 = 14; with it, u = 14 + 7 = 21. last_column is
			// set to 15, the rightmost table column, and is used after the loop to place the
			// calibration date.
			u = 14+row_offset;
			last_column = 15;
			// Builds one framed table per NominalBlock entry. If NominalBlock is empty, no table
			// is written and u stays at 14 or 21, which is then where the date goes.
			for (current_block=0;current_block<NominalBlock.Count;current_block++)
			{
				// Row u is the table title, merged across columns 2 to 15 and made bold. Its text
				// is only the NominalValuesString label and a colon, because the values follow on
				// rows u+2 to u+4. Row u+1 stays empty.
				args = new object[]{u,2};
				cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{u,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("NominalValuesString") + ": "});
				f= range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);
				f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,null,f,new object[] {true});
				// Row u+2 holds the phase voltage NominalBlock[current_block].Unom with the volt
				// unit, merged across columns 2 to 15.
				args = new object[]{u+2,2};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);

				args = new object[]{u+2,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				// The value is formatted with Convert.ToString, so the decimal separator follows
				// the current culture.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("PhaseVoltageString")+": "+Convert.ToString(NominalBlock[current_block].Unom) +" "+LocRM.GetString("VoltString"  )});
				// Row u+3 holds the line voltage ULinnom of the same block, also in volts.
				args = new object[]{u+3,2};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u+3,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("LineVoltageString")+": "+Convert.ToString(NominalBlock[current_block].ULinnom) +" "+LocRM.GetString("VoltString")});
				// Row u+4 holds the current Inom of the block, with the ampere unit.
				args = new object[]{u+4,2};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);

				args = new object[]{u+4,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("CurrentString")+": "+Convert.ToString(NominalBlock[current_block].Inom) +" "+LocRM.GetString("AmperString")});

				//Установка боковых границ.
				args = new object[]{u,2};
				// The left border (index 1) runs along column 2 from row u to u+5. With u = 14
				// that is rows 14 to 19: the title, the empty row, the three nominal lines and the
				// column header.
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u+5,2};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{1};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);
				// The right border (index 2) runs along column 15 over the same rows u to u+5.
				args = new object[]{u,15};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u+5,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{2};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

				//Установка верхней границы.
				args = new object[]{u,2};
				// Top border (index 3) across row u, columns 2 to 15, closing the top of the
				// table.
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{3};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

				//Установка нижней границы.
				args = new object[]{u+4,2};
				// Bottom border (index 4) under row u+4. It separates the nominal values from the
				// column header row u+5.
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u+4,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{4};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

				// Bottom border under the header row u+5, separating the column labels from the
				// data rows.
				args = new object[]{u+5,2};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u+5,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{4};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);
				//Заголовок таблицы.
				args = new object[]{u+5,2};
				// Column header row u+5: column 2 gets the test point label. The next steps change
				// only args[1] to move along the same row through columns 3 to 12 and then 14.
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("NumberTestPointString")});
				args[1]=3;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				// The label for column 3 depends on PreobOutput. Values below 4 give a voltage
				// label in volts, and 4 or more give a current label in milliamperes. The data
				// rows put results[i].PostValue in this column as it is, under whichever label is
				// chosen.
				if ((PreobOutput<4)) cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
					                                                 cell,new object[]{"U "+LocRM.GetString("ConstParString")+"., "+LocRM.GetString("VoltString")});
				else cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
					                                 cell,new object[]{"I " +LocRM.GetString("ConstParString")+"., "+LocRM.GetString("MilliAmperString")});
				args[1]=4;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				// Columns 4 to 6 hold the three phase voltages and columns 7 to 9 the three phase
				// currents, matching the zam.Ua to zam.Ic values written for each test.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{"U(a), " + LocRM.GetString("VoltString")});
				args[1]=5;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);

				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{"U(b), " + LocRM.GetString("VoltString")});
				args[1]=6;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);

				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{"U(c), " + LocRM.GetString("VoltString")});
				args[1]=7;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);

				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{"I(a), " + LocRM.GetString("AmperString")});
				args[1]=8;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{"I(b), " + LocRM.GetString("AmperString")});
				args[1]=9;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{"I(c), " + LocRM.GetString("AmperString")});
				args[1]=10;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);

				// Column 10 holds S from EtValue and column 11 holds S from RealValue, both
				// labelled in volt-amperes.
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{"S "+LocRM.GetString("EtalonSokrString") + "., "+LocRM.GetString("VoltAmperString")});
				args[1]=11;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);

				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{"S "+LocRM.GetString("PreobSokrString")+"., "+LocRM.GetString("VoltAmperString")});
				args[1]=12;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				// ErrorType changes only this label. A value of 2 labels the error in volt-amperes
				// and any other value labels it in percent. The error values in the data rows are
				// written the same way in both cases.
				if (ErrorType==2)
					cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("ErrorString")+", "+LocRM.GetString("VoltAmperString")});
				else
					cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
					                            cell,new object[]{LocRM.GetString("ErrorString")+", %"});

				// Column 14 holds the error limit label. Column 13 gets no label because columns
				// 12 and 13, and columns 14 and 15, are merged just below.
				args[1]=14;
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("ErrorLimitString1")});
				// Merges columns 12 and 13 on the header row so the error label spans both. The
				// data rows repeat this merge, so values line up under the label.
				args = new object[]{u+5,12};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u+5,13};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);

				// Merges columns 14 and 15 on the header row for the error limit label, matching
				// the merge made on every data row.
				args = new object[]{u+5,14};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u+5,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				//нарисовать разграничительные линии.
				for (i=0;i<12;i++)
				{
					// Right borders (index 2) on header cells 2 + i for i = 0 to 11, that is
					// columns 2 to 13, draw the vertical separators. Column 15's right edge is
					// already covered by the frame border.
					args = new object[]{u+5,2+i};
					cell = worksheet.GetType().InvokeMember("Cells",
					                                        BindingFlags.GetProperty,
					                                        null,
					                                        worksheet,
					                                        args);
					borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
					args = new object[]{2};
					item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
					args[0]=3;
					item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);
				}

				//Записываем данные о тесте.
				int cur_test=1;
				// cur_test starts at 1 and is both the printed test number and the row offset
				// below the header, so test n lands on row u+5+n. Every prof_list entry is checked
				// in order, and results is read with the same index i, so it must hold at least as
				// many entries as prof_list and in the same order. Non-matching entries are
				// skipped without leaving an empty row.
				for (i=0;i<prof_list.Count;i++)
				{
					// A row is written only when the entry's mode equals this block's number and
					// its result state is exactly 1. For example, entries with modes 1, 2, 1 and
					// states 1, 1, 0 give a single row in the table for mode 1.
					if ((prof_list[i].mode == NominalBlock[current_block].number)&&(results[i].state==1))
					{
						//Номер теста
						args = new object[]{u+5+cur_test,2};
						// Column 2 receives cur_test as a number, so numbering restarts at 1 in
						// every table.
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
						                            cell,new object[]{cur_test});
						//Фиксированное значение
						args[1]=3;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						// Column 3 receives PostValue as it is stored, with no rounding.
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
						                            cell,new object[]{results[i].PostValue});
						//U(a) - имя столбца Etalon
						args[1]=4;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						string st = results[i].zam.Ua.ToString("0.########");
						if (st.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st.Substring(0,8))});
						//U(b) - имя столбца Etalon
						args[1]=5;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						// Phase b voltage gets the same eight-character formatting and cut as
						// phase a.
						st = results[i].zam.Ub.ToString("0.########");
						if (st.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st.Substring(0,8))});
						//U(c) - имя столбца Etalon
						args[1]=6;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						// Phase c voltage gets the same formatting and cut.
						st = results[i].zam.Uc.ToString("0.########");
						if (st.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st.Substring(0,8))});
						//I(a) - имя столбца Etalon
						args[1]=7;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						// Phase a current gets the same formatting and cut. A current such as
						// 5.000123456 becomes "5.00012346", is cut to "5.000123" and is written as
						// 5.000123.
						st =  results[i].zam.Ia.ToString("0.########");
						if (st.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st.Substring(0,8))});
						//I(b) - имя столбца Etalon
						args[1]=8;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						// Phase b current gets the same formatting and cut.
						st = results[i].zam.Ib.ToString("0.########");
						if (st.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st.Substring(0,8))});
						//I(c) - имя столбца Etalon
						args[1]=9;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);

						// Phase c current gets the same formatting and cut.
						st = results[i].zam.Ic.ToString("0.########");
						if (st.Length<8)
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st)});
						else
							cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
							                            cell,new object[]{Convert.ToDouble(st.Substring(0,8))});
						//Значение S Etalon
						args[1]=10;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						// EtValue goes into column 10, RealValue into 11 and error into 12, each
						// written as stored without the eight-character cut used for the phase
						// values.
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
						                            cell,new object[]{results[i].EtValue});
						//Калибруемое значение S (градуируемое).
						args[1]=11;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
						                            cell,new object[]{results[i].RealValue});
						//Однозначное значение ошибки
						args[1]=12;
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						// The error is written before columns 12 and 13 are merged. It sits in the
						// top-left cell of that merge, so it stays visible.
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
						                            cell,new object[]{results[i].error});

						//Объединяем две ячейки
						args = new object[]{u+5+cur_test,12};
						// Merges columns 12 and 13 on this data row to match the merged error
						// header above it.
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						args = new object[]{u+5+cur_test,13};
						cell1 = worksheet.GetType().InvokeMember("Cells",
						                                         BindingFlags.GetProperty,
						                                         null,
						                                         worksheet,
						                                         args);
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						args = new object[]{true};
						range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);

						// max_error is written into column 14, which becomes the top-left cell of
						// the 14 to 15 merge made just after.
						args = new object[]{u+5+cur_test,14};
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
						                            cell,new object[]{results[i].max_error});

						// Column 14 is fetched again only to serve as the left corner of that
						// merge.
						args = new object[]{u+5+cur_test,14};
						cell = worksheet.GetType().InvokeMember("Cells",
						                                        BindingFlags.GetProperty,
						                                        null,
						                                        worksheet,
						                                        args);
						args = new object[]{u+5+cur_test,15};
						cell1 = worksheet.GetType().InvokeMember("Cells",
						                                         BindingFlags.GetProperty,
						                                         null,
						                                         worksheet,
						                                         args);
						args = new object[]{cell,cell1};
						range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
						args = new object[]{true};
						range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);

						//Устанавливаем границы.
						//Боковые границы
						args = new object[]{u+5+cur_test,2};
						// Left borders on columns 2 to 12 and on 14 give each data cell its
						// separator, so the row matches the header. Column 13 is skipped because
						// it is covered by the 12 to 13 merge.
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,3};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,4};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,5};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,6};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,7};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,8};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,9};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,10};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,11};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,12};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						args = new object[]{u+5+cur_test,14};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{1};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);

						// Column 15 gets a right border (index 2) instead, closing the frame on
						// the right for this row.
						args = new object[]{u+5+cur_test,15};
						cell = worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
						borders = cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
						args = new object[]{2};
						item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
						args[0]=3;
						item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);


						// cur_test advances only for rows actually written, so after the scan it
						// equals the number of written tests plus one.
						cur_test++;
					}
				}


				//Закрываем таблицу.
				args = new object[]{u+5+cur_test,2};
				// Closing line: a top border on row u+5+cur_test, columns 2 to 15, just below the
				// last data row. For example, u = 14 with three matching tests writes rows 20 to
				// 22, cur_test ends at 4, and the line is drawn on top of row 23. With no matching
				// tests it sits on row u+6, directly under the header.
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u+5+cur_test,15};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				borders = range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
				args = new object[]{3};
				item = borders.GetType().InvokeMember(SET_ITEM_OWNER,BindingFlags.GetProperty,null,borders,args);
				args[0]=3;
				item.GetType().InvokeMember("Weight",BindingFlags.SetProperty,null,item,args);
				// The next table starts at u+5+cur_test+shift_tables. Continuing the example with
				// shift_tables = 2 gives 14 + 5 + 4 + 2 = 25, two rows below the closing row 23.
				// shift_tables is not assigned in this method. With a value of 0, the next title
				// would start on the closing row itself.
				u = u+5+cur_test+shift_tables;
			}
			// The calibration date is written only when EtNumber is non-zero. It goes on row u as
			// the loop left it, which is shift_tables rows below the last table's closing row, or
			// row 14 or 21 when there were no tables.
			if (EtNumber!=0)
			{
				//Дата калибровки. Её нужно занести в EXCEL.
				args = new object[]{u,last_column-2};
				// The column is last_column - 2 = 13. The text joins TestingDateString with
				// CalibrationDate.ToShortDateString(), so the date format follows the current
				// culture.
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				cell.GetType().InvokeMember("Value",System.Reflection.BindingFlags.SetProperty,null,
				                            cell,new object[]{LocRM.GetString("TestingDateString")+":  " + CalibrationDate.ToShortDateString()});
				// The same cell is fetched again as the left corner of the merge across columns 13
				// to 15. The text already written in column 13 is the top-left value, so it
				// survives the merge.
				args = new object[]{u,last_column-2};
				cell = worksheet.GetType().InvokeMember("Cells",
				                                        BindingFlags.GetProperty,
				                                        null,
				                                        worksheet,
				                                        args);
				args = new object[]{u,last_column};
				cell1 = worksheet.GetType().InvokeMember("Cells",
				                                         BindingFlags.GetProperty,
				                                         null,
				                                         worksheet,
				                                         args);
				args = new object[]{cell,cell1};
				range = worksheet.GetType().InvokeMember("Range",BindingFlags.GetProperty,null,worksheet,args);
				args = new object[]{true};
				range.GetType().InvokeMember("MergeCells",System.Reflection.BindingFlags.SetProperty,null,range,args);
				// Bold is applied to the merged date range, the same as the header and table
				// titles.
				f= range.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,range,null);
				f.GetType().InvokeMember("Bold",System.Reflection.BindingFlags.SetProperty,null,f,new object[] {true});
			}
		}
	}
}
