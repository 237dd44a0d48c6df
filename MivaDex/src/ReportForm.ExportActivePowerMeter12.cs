/*
 * Adds one private method to ReportForm that lays out a meter test report on an Excel worksheet
 * through late-bound COM calls. It reads the form's data fields, such as NominalBlock, prof_list,
 * results, IvtmInfo and CalibrationDate, plus LocRM texts. It writes only to the sheet and to the
 * shared scratch fields args, cell, cell1, range, f, borders, item and last_column. The worksheet
 * field must already hold a worksheet object, and each printed profile's figures come from the
 * results entry at the same index. Every address is a fixed number plus the running Shift, so each
 * block's position depends on the blocks written before it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using SourceGrid2;
using SourceGrid2.Cells;
using System.Reflection;
using Microsoft.Win32;

namespace MivaDex
{
	public partial class ReportForm :Form
	{
        /// <summary>
        /// Fills the report sheet for this meter, in order: a framed block of meter details in
        /// B3:H8, optional weather lines in rows 11 to 15, one table per NominalBlock entry stacked
        /// downward, and finally the test date. Every Excel call goes through late-bound
        /// InvokeMember on the COM objects held in the form's fields, so member names and argument
        /// counts are checked only when a call runs. Nothing here catches exceptions, so a failing
        /// call leaves the sheet partly filled, with cell, range, borders and item pointing at
        /// whatever was touched last.
        /// </summary>
        private void ExportActivePowerMeter12()
        {
	        // i is a loop index, j is the character limit used when cutting a formatted number,
	        // and u is the running 1-based number of the printed test point within the current
	        // table.
	        int i,j,u;
         // s holds one reading as formatted text. Its length is measured, the text may be cut, and
         // then it is either parsed back to a double or written as text. It is overwritten for
         // every column, so no value carries over from one reading to the next.
         String s;
	        // NVoltEqu indexes NominalBlock. Besides choosing the table type through Type, it
	        // supplies the Const, Unom, Inom and number values read while that one table is
	        // written.
	        int NVoltEqu;
	        // Shift is how many rows the tables and the date are pushed down from base row 11. It
	        // starts at 0 and only grows, first by the weather block and then by each table
	        // written.
	        int Shift=0;
            
	        // Cells takes (row, column), both counted from 1, so (3,2) to (3,8) is B3:H3. A fresh
	        // two-element array is made whenever the next call needs two arguments, and a
	        // one-element array for each property set, because InvokeMember passes exactly the
	        // elements of the array.
	        args=new object[2]; args[0]=3;args[1]=2;
	        // B3, fetched here, is kept in the form field cell and used twice below: as one corner
	        // of the Range call and as the target of the Value write. Nothing may reassign cell
	        // between those two steps, or the text would land somewhere else.
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=3;args[1]=8;
	        // args is reused unchanged in shape because this Cells call also takes two integers.
	        // Only the column changes, from 2 to 8, so cell1 is H3.
	        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
	        // Range receives the two cell objects rather than row and column numbers, so the array
	        // is rebuilt to hold cell and cell1 as its two elements.
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        // range becomes B3:H3, the area that is merged and made bold. It stays in the shared
	        // field so that the Font call after the write still refers to this area.
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
	        args=new object[1];args[0]=true;
	        // The merge comes first and the text goes into cell, the upper-left cell of the merged
	        // area, which is the cell Excel shows for the whole merge.
	        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
	 
	        // The text is the MeterString resource, a colon and a space, then DeviceName. C#
	        // string concatenation treats a null operand as an empty string, so a null part drops
	        // out and the rest is still written.
	        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[]{LocRM.GetString("MeterString")+": "+DeviceName});
	        // Bold is set on the Font of the whole range, not only on the first cell, so it covers
	        // the merged area.
	        f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null,range, null);
	        // The Bold value travels in an inline array rather than in args, so args is left as it
	        // was. The next block rebuilds args before using it, so that leftover value is never
	        // read.
	        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});     
          
	        // Row 4 repeats the row 3 steps with only the row number and the text changed: fetch
	        // B4 and H4, build the range, merge, write, then make it bold.
	        args=new object[2]; args[0]=4;args[1]=2;
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=4;args[1]=8;
	        cell1=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet, args);
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
	        args=new object[1];args[0]=true;
	        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
	 
	        // The serial line joins the SerialNumberString1 resource with the Number field. With
	        // +, a non-string operand is turned into text through its ToString.
	        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("SerialNumberString1")+": "+Number});
	        f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null,range, null);
	        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});    
        
	        // Row 5 stays empty between the name and serial lines and the detail lines; the frame
	        // drawn later spans rows 3 to 8 and encloses it.
	        args=new object[2]; args[0]=6;args[1]=2;
	        // From row 6 on, the detail lines are merged and written but not made bold, so only
	        // the name and serial lines stand out in the block.
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=6;args[1]=8;
	        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
	        args=new object[1];args[0]=true;
	        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
	 
	        // Year is appended with +, so whatever its text form is appears directly after the
	        // YearOfReleaseString1 label and the colon.
	        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell, new Object[]{LocRM.GetString("YearOfReleaseString1")+": "+Year});
	 
	        // Row 7 carries the class line over B7:H7, using the same fetch, merge and write
	        // sequence as the rows above.
	        args=new object[2]; args[0]=7;args[1]=2;
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=7;args[1]=8;
	        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
	        args=new object[1];args[0]=true;
	        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
	 
	        // Class goes through Convert.ToString. For a formattable value that conversion uses
	        // the current culture, so a fractional class would show the local decimal separator.
	        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("ClassString1")+": "+Convert.ToString(Class)});
        
	        // Row 8 is the last detail row. The frame drawn below uses row 8 as its bottom edge,
	        // so adding a detail line under it also means moving that edge and the column strips.
	        args=new object[2]; args[0]=8;args[1]=2;
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=8;args[1]=8;
	        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
	        args=new object[1];args[0]=true;
	        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
	 
	        // The connection scheme line always uses the Ph12String1 text; nothing in this method
	        // reads the scheme from the meter data.
	        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("SchemConnectionString1")+": "+LocRM.GetString("Ph12String1")});
	 
	        // The weather block is written only when IvtmInfo.exists. Its rows 11 to 15 overlap
	        // the first table's base row 11, which is why Shift is raised at the end of this
	        // block.
	        if(IvtmInfo.exists)
	        {
		        // The weather heading fills B11:H11 with the same merge and bold steps as the
		        // meter name. Its row is a fixed 11, not offset by Shift, because Shift is still 0
		        // at this point.
		        args=new object[2]; args[0]=11;args[1]=2;
		        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		        args[0]=11;args[1]=8;
		        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[2]; args[0]=cell;args[1]=cell1;
		        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[1];args[0]=true;
		        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null,range, args);

		        // The heading is the MeteoParametersString resource alone, with no value appended
		        // after it.
		        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("MeteoParametersString")});
		        f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});

		        // Row 12 is skipped so the weather heading stands one empty row above the three
		        // readings.
		        args=new object[2]; args[0]=13;args[1]=2;
		        // Rows 13 to 15 hold one reading each. Each is merged over B:H and, unlike the
		        // heading, is not made bold.
		        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		        args[0]=13;args[1]=8;
		        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[2]; args[0]=cell;args[1]=cell1;
		        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[1];args[0]=true;
		        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null,range, args);

		        // The reading is formatted with ToString() in the current culture, followed by a
		        // fixed " C" suffix. No rounding is applied, so every digit the value carries
		        // reaches the sheet.
		        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null,cell,new Object[]{LocRM.GetString("TemperatureString")+": "+IvtmInfo.temperature.ToString()+" C"});

		        // Row 14 holds the IvtmInfo.davlenie line, built with the same merge over columns
		        // 2 to 8.
		        args=new object[2]; args[0]=14;args[1]=2;
		        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args[0]=14;args[1]=8;
		        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[2]; args[0]=cell;args[1]=cell1;
		        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		        args=new object[1];args[0]=true;
		        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);

		        // IvtmInfo.davlenie is followed by a unit taken from the DavlenieOboznString
		        // resource. The other two readings use literal suffixes, so only this unit follows
		        // the resource language.
		        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("DavlenieString")+": "+IvtmInfo.davlenie.ToString()+" "+LocRM.GetString("DavlenieOboznString")});

		        // Row 15 is the last weather row. The weather frame drawn later uses it as its
		        // bottom edge.
		        args=new object[2]; args[0]=15;args[1]=2;
		        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		        args[0]=15;args[1]=8;
		        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[2]; args[0]=cell;args[1]=cell1;
		        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[1];args[0]=true;
		        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);

		        // IvtmInfo.vlazhnost is formatted with plain ToString(), like the temperature, and
		        // ends with a literal percent sign.
		        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("VlazhnostString")+": "+IvtmInfo.vlazhnost.ToString()+" %"});
		        // Shift 7 moves the first table from row 11 to row 18, leaving rows 16 and 17
		        // empty under the weather frame, which ends at row 15.
		        Shift=7;
	        }	

	        // The next four steps frame B3:H8: border item 1 on the column-2 strip, item 2 on the
	        // column-8 strip, item 3 on row 3 and item 4 on row 8. Each call sets only the edge it
	        // names, so their order does not matter, but the row and column limits must match the
	        // detail rows above or the frame will not close.
	        args=new object[2]; args[0]=3;args[1]=2;
	        // The left edge uses the single-column range B3:B8, so one Borders, Item and Weight
	        // sequence serves all six rows instead of one call per cell.
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=8;args[1]=2;
	        // Only the row changes, from 3 to 8, so cell1 is B8 and the strip stays in column 2.
	        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
	        // Borders is read from the range just built, so the following Item and Weight calls
	        // act on B3:B8 as a whole. The result is kept in the shared borders field.
	        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
	        // Borders.Item takes a single index, hence the one-element array. The same array is
	        // reused for Weight, so args[0] is overwritten with 3 only after Item has been
	        // fetched.
	        args=new object[1];args[0]=1;
	        // Item is read with index 1 taken from args. The returned object goes into the shared
	        // item field, which the next call gives a weight.
	        item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
	        args[0]=3;		
	        item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);	

	        // The right edge repeats the same steps on H3:H8. The only other difference is index 2
	        // in place of 1.
	        args=new object[2]; args[0]=3;args[1]=8;
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=8;args[1]=8;
	        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
	        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
	        args=new object[1];args[0]=2;
	        item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
	        args[0]=3;		
	        item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);	

	        // The top edge uses B3:H3, the same span as the merged name line, with index 3.
	        args=new object[2]; args[0]=3;args[1]=2;
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=3;args[1]=8;
	        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
	        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
	        args=new object[1];args[0]=3;
	        item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
	        args[0]=3;		
	        item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);	

	        // The bottom edge uses B8:H8 with index 4, the last of the four frame calls for the
	        // meter details.
	        args=new object[2]; args[0]=8;args[1]=2;
	        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
	        args[0]=8;args[1]=8;
	        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
	        args=new object[2]; args[0]=cell;args[1]=cell1;
	        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
	        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
	        args=new object[1];args[0]=4;
	        item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
	        args[0]=3;		
	        item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);
	   
	        // Same four-sided frame for the weather rows 11 to 15, columns 2 to 8, drawn only when
	        // those rows were filled.
	        if(IvtmInfo.exists)
		    {        
		        // Left edge of the weather frame on B11:B15, using index 1 as the meter frame
		        // does.
		        args=new object[2]; args[0]=11;args[1]=2;
		        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		        args[0]=15;args[1]=2;
		        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[2]; args[0]=cell;args[1]=cell1;
		        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
		        args=new object[1];args[0]=1;
		        item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		        args[0]=3;		
		        item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);	

		        // Right edge of the weather frame on H11:H15, using index 2.
		        args=new object[2]; args[0]=11;args[1]=8;
		        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		        args[0]=15;args[1]=8;
		        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[2]; args[0]=cell;args[1]=cell1;
		        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
		        args=new object[1];args[0]=2;
		        item=borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null,borders, args);
		        args[0]=3;		
		        item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);	

		        // Top edge along B11:H11, using index 3, over the weather heading.
		        args=new object[2]; args[0]=11;args[1]=2;
		        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		        args[0]=11;args[1]=8;
		        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[2]; args[0]=cell;args[1]=cell1;
		        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
		        args=new object[1];args[0]=3;
		        item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
		        args[0]=3;		
		        item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);	

		        // Bottom edge along B15:H15, using index 4, under the last reading.
		        args=new object[2]; args[0]=15;args[1]=2;
		        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		        args[0]=15;args[1]=8;
		        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		        args=new object[2]; args[0]=cell;args[1]=cell1;
		        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		        borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
		        args=new object[1];args[0]=4;
		        item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
		        args[0]=3;		
		        item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);	
	        }
	   
	        // One table is written per NominalBlock entry, in list order, each starting at row
	        // 11+Shift. An entry whose Type is not 0, 1 or 2 matches no case, so it writes nothing
	        // and does not move Shift, and the next table takes its place. An empty NominalBlock
	        // writes no table at all.
	        for(NVoltEqu=0;NVoltEqu<NominalBlock.Count;NVoltEqu++)
	        {
		        // Type selects the layout. When entries of an unmatched type come after a written
		        // table, last_column keeps that table's width, and this width later decides which
		        // columns the date uses.
		        switch (NominalBlock[NVoltEqu].Type)
		        {
		        // Case 0 writes the widest layout, with seven fields per point. Its heading cells,
		        // merges and per-row borders must all agree on columns 2 to 10, or values and
		        // headings will not line up.
		        case 0:
			        // Type 0 tables span columns 2 to 10 (B:J): point number, U, I, power factor,
			        // P, error merged over 7 and 8, and limit merged over 9 and 10. last_column is
			        // a field, so its value also decides where the test date lands after the loop.
			        last_column=10;
			        // Row layout relative to 11+Shift: +0 title, +1 meter constant, +2 empty, +3
			        // nominal values heading, +4 voltage, +5 current, +6 column headings, and test
			        // points from +7 on.
			        args=new object[2]; args[0]=11+Shift;args[1]=2;
			        // The title sits on row 11+Shift. For the first table that is row 11 without
			        // the weather block and row 18 with it.
			        cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
			        args[0]=11+Shift;args[1]=last_column;
			        cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
			        args=new object[2]; args[0]=cell;args[1]=cell1;
			        range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
			        args=new object[1];args[0]=true;
			        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
			        // The title joins ActivePowerString and PowerString with one space. It is made
			        // bold over the whole table width.
			        cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("ActivePowerString")+" "+LocRM.GetString("PowerString")});
			        f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
			        f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});
		            // Offset +1 holds the meter constant, merged from column 2 to last_column like
		            // the title.
		            args=new object[2]; args[0]=11+Shift+1;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+1;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // The meter constant is printed with Convert.ToString followed by the
		            // ConstActivePowerObString unit; the other two table types print the same
		            // line.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("ConstString1")+": "+Convert.ToString(NominalBlock[NVoltEqu].Const)+" "+LocRM.GetString("ConstActivePowerObString")});
		            f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});

		            // Offset +2 is skipped, leaving an empty row between the constant and the
		            // nominal values.
		            args=new object[2]; args[0]=11+Shift+3;args[1]=2;
		            // Offset +3 holds the nominal values heading. It ends with a colon, and the
		            // two values follow on offsets +4 and +5.
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+3;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("NominalValuesString")+": "});
		            f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});

		            // Offset +4 is the nominal voltage line. Like every head row, it is merged
		            // over the full table width.
		            args=new object[2]; args[0]=11+Shift+4;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+4;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // Unom and Inom are turned into text with Convert.ToString and followed by
		            // unit resources. Their digits are therefore whatever that conversion
		            // produces, with no cutting like the test points get.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("VoltageString")+": "+Convert.ToString(NominalBlock[NVoltEqu].Unom)+" "+LocRM.GetString("VoltString")});
		            // Offset +5 is the nominal current line. It later gets the lower line that
		            // closes off the nominal values.
		            args=new object[2]; args[0]=11+Shift+5;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+5;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("CurrentString")+": "+Convert.ToString(NominalBlock[NVoltEqu].Inom)+" "+LocRM.GetString("AmperString")});

		            // In the table head, from row +0 to +6, column 2 gets item 1 and last_column
		            // gets item 2. Item 3 runs along row +0, and item 4 runs along rows +5 and +6,
		            // so the nominal values and the column headings are each closed off
		            // underneath.
		            args=new object[2]; args[0]=11+Shift;args[1]=2;
		            // The left strip runs from the title row down to the headings row in column 2,
		            // seven rows in all, for example rows 11 to 17 when Shift is 0.
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=2;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=1;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            // The right strip is placed with last_column rather than a fixed 10, so the
		            // frame follows any change to the width set at the top of the case.
		            args=new object[2]; args[0]=11+Shift;args[1]=last_column;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=2;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            // The top line spans the title row from column 2 to last_column.
		            args=new object[2]; args[0]=11+Shift;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=3;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            // The line along offset +5 separates the nominal current from the headings row
		            // below it.
		            args=new object[2]; args[0]=11+Shift+5;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+5;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=4;
		            item=borders.GetType().InvokeMember("Item",BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            // The line along offset +6 separates the headings from the first test point.
		            args=new object[2]; args[0]=11+Shift+6;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=4;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            // From here on only args[1] changes between headings. args[0] stays at
		            // 11+Shift+6, so every heading lands on the same row.
		            args=new object[2]; args[0]=11+Shift+6;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            // Headings go into columns 2 to 7 and 9 only; columns 8 and 10 stay empty
		            // because they are merged into 7 and 9 just below.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("NumberTestPointString")});
		            args[1]=3;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{"U, "+LocRM.GetString("VoltString")});
		            args[1]=4;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{"I, "+LocRM.GetString("AmperString")});
		            args[1]=5;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("PowerFactorString")});
		            args[1]=6;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{"P, "+LocRM.GetString("WattString")});
		            args[1]=7;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            // The error heading puts a literal percent unit after the ErrorString
		            // resource.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("ErrorString")+", %"});
		            // Column 8 is skipped because it is merged into column 7 just below, and Excel
		            // shows only the upper-left value of a merged area.
		            args[1]=9;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("ErrorLimitString1")});
		            // The error and limit headings are each merged over two columns, matching the
		            // merges made on every data row, so headings and values have the same width.
		            args=new object[2]; args[0]=11+Shift+6;args[1]=7;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=8;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);

		            args=new object[2]; args[0]=11+Shift+6;args[1]=9;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=10;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // Item 2 on columns 2 to 8 of the heading row draws the dividers between
		            // headings. The merged 9–10 heading is closed on the right by the last_column
		            // line drawn above.
		            for(i=0;i<7;i++)
		            {
			            // For i from 0 to 6 the column is 2+i, so columns 2 to 8 are covered. Each
			            // cell's own Borders gets item 2.
			            args=new object[2]; args[0]=11+Shift+6;args[1]=2+i;
			            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
			            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,cell, null);
			            args=new object[1];args[0]=2;
			            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
			            args[0]=3;		
			            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);	
		            }

		            // u numbers the printed points from 1 and is also the row offset: point u goes
		            // to row 11+Shift+6+u. After the loop, u is one more than the count printed,
		            // so with no matching points u stays 1 and the table closes right under its
		            // heading row.
		            u=1;
		            // Profiles are scanned once per table, in prof_list order, which is also the
		            // printed order. If two NominalBlock entries share the same number, the
		            // matching points appear in both tables.
		            for(i=0;i<prof_list.Count;i++)
		            {
			            // A profile is printed only when its mode equals this block's number and
			            // the entry at the same index in results has state 1. Because results is
			            // indexed by profile position, it must hold at least prof_list.Count
			            // entries. Points with another state are dropped and do not use up a
			            // number, so the printed numbers stay consecutive.
			            if(prof_list[i].mode == NominalBlock[NVoltEqu].number)
			               if(results[i].state == 1)
			            {
				            // Row of point u: with Shift 0 the headings are on row 17, so point 1
				            // goes to row 18 and point 2 to row 19.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // u is written as an integer value, not as text, so the point number
				            // arrives in the cell as a number.
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{u});
				            args[1]=3;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // The value is formatted with at most 8 decimals and then cut to its
				            // first 8 characters, counting the sign and the decimal separator. For
				            // example, 220.123456789 becomes "220.12345679" and then "220.1234",
				            // so the cell receives 220.1234. Likewise 0.123456789 gives
				            // "0.12345679", cut to "0.123456". The cut drops digits without
				            // rounding, apart from the rounding already done by the format.
				            s=results[i].zam.Ua.ToString("0.########");
				            if ((s.Length == 8) || (s.Length < 8)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s.Substring(0, 8))});
				            args[1]=4;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // Current uses the same 8-character cut as voltage. When the text
				            // starts with a minus sign, one fewer digit survives, since no extra
				            // character is allowed for the sign here.
				            s=results[i].zam.Ia.ToString("0.########");
				            // Example with a minus sign: -0.123456789 formats as "-0.12345679" and
				            // is cut to "-0.12345", so the cell receives -0.12345.
				            if ((s.Length == 8) || (s.Length < 8)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s.Substring(0, 8))});
				            args[1]=5;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // j is the character budget for the power factor: 5, plus 1 when the
				            // value is negative so the minus sign does not cost a digit. For
				            // example, 0.866025 is cut to "0.866", -0.866025 to "-0.866", and 0.5
				            // stays "0.5".
				            j=((results[i].zam.Kpa<0)? 6:5);
				            // The pattern allows up to 6 decimals, but with a budget of 5 or 6
				            // characters at most 3 decimals survive for a value with a single
				            // integer digit.
				            s=results[i].zam.Kpa.ToString("0.######");
				            // Unlike the other numeric columns, this cell gets a string: the cut
				            // power factor, a space and LCa. Excel therefore stores it as text.
				            if ((s.Length == j) || (s.Length < j)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{s+" "+ Convert.ToString(results[i].zam.LCa)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{s.Substring(0, j)+" "+ Convert.ToString(results[i].zam.LCa)});
				            args[1]=6;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // Power is formatted with up to 9 decimals and cut to 8 characters, or
				            // 9 when negative. For example, 1100.123456789 becomes "1100.123" and
				            // -1100.123456789 becomes "-1100.123"; both are written as doubles.
				            j=((results[i].zam.PaktA<0)? 9:8);
				            // Up to 9 decimals are kept before the cut, so the cut decides the
				            // shown precision. With four integer digits, three decimals remain.
				            s=results[i].zam.PaktA.ToString("0.#########");
				            if ((s.Length == j) || (s.Length < j)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s.Substring(0, j))});
				            args[1]=7;
				            // Column 7 is the upper-left cell of the 7–8 merge made next, so the
				            // error value written here is the one that stays visible.
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // The error is written as the object held in results, with no
				            // formatting or cutting, so its type decides how Excel shows it.
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{results[i].error});
				            // Columns 7 and 8 are merged on each data row so the error value spans
				            // the same width as its heading.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=7;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            args[1]=8;
				            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[2]; args[0]=cell;args[1]=cell1;
				            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[1];args[0]=true;
				            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);

				            // The limit goes into column 9 and is then merged over 9 and 10,
				            // matching the heading.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=9;
				            // max_error is written as the object held in results, with no
				            // formatting or cutting, like the error in column 7.
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{results[i].max_error});

				            // The column 9 cell is fetched again to serve as the first corner of
				            // the 9–10 range, because the previous Cells result was used only for
				            // the write.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=9;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            args[1]=10;
				            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[2]; args[0]=cell;args[1]=cell1;
				            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
				            args=new object[1];args[0]=true;
				            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
 
				            // Each data row gets a left line (item 1) on columns 2 to 7 and 9;
				            // columns 8 and 10 are covered by the merges. Only column 10 gets a
				            // right line (item 2), which closes the row at last_column.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
				            // These Borders come from one cell each, not from a range, so every
				            // Item and Weight pair affects only that single cell of the current
				            // row.
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=3;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=4;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=5;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);	
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=6;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            // Column 7 gets a left line separating power from the merged error
				            // area. Column 8 gets none because it lies inside that merge.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=7;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=9;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            // Column 10 is the only cell of a data row whose item 2 is set. It
				            // equals last_column for this type, so the row's right side lines up
				            // with the head's right strip.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=10;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=2;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            // u is raised only after every call for the row has run, so all the
				            // merges and borders above used the same row number.
				            u++;
			            }
		            }
		            // The row just below the last printed point gets a top line across columns 2
		            // to 10, closing the table. With no printed points, this is row +7 and the
		            // line sits directly under the headings.
		            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
		            // The closing row is worked out from u after the loop, so it always sits
		            // directly under the last printed point, or under the headings when none
		            // matched.
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6+u;args[1]=10;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
		            args=new object[1];args[0]=3;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);    
		            // Shift moves past the head rows (6), the printed rows plus the closing row
		            // (u), and the shift_tables gap. For example, with Shift 7 and three printed
		            // points, the data fills rows 25 to 27 and u ends at 4. The closing line is
		            // then on row 28 and Shift becomes 17+shift_tables, so the next table's title
		            // lands on row 28+shift_tables. With shift_tables 0, the next title shares the
		            // closing row.
		            Shift=Shift+6+u+shift_tables;
		            // break ends case 0. The next NominalBlock entry then starts at the Shift
		            // value just computed.
		            break;
	            // Case 1 opens a braced block, and its break sits inside those braces, unlike case
	            // 2.
	            case 1:
	            {
		            // Type 1 tables span columns 2 to 7 (B:G): point number, U, pulse count merged
		            // over 4 and 5, and tolerance merged over 6 and 7. The head rows follow the
		            // same +0 to +6 layout as type 0, only narrower.
		            last_column=7;
		            // The type 1 title sits on row 11+Shift and is merged over columns 2 to 7
		            // only.
		            args=new object[2]; args[0]=11+Shift;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // The title is the SamohodMode resource alone, without the active power text
		            // that the other two types use.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("SamohodMode")});
		            f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});
		            args=new object[2]; args[0]=11+Shift+1;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+1;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // The constant line at offset +1 is built from the same resources and Const
		            // field as in type 0, only merged over the narrower width.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("ConstString1")+": "+Convert.ToString(NominalBlock[NVoltEqu].Const)+" "+LocRM.GetString("ConstActivePowerObString")});
		            f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});

		            // Offsets +3 to +5 match type 0: the nominal values heading, then the Unom
		            // line and the Inom line.
		            args=new object[2]; args[0]=11+Shift+3;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+3;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("NominalValuesString")+": "});
		            f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});

		            args=new object[2]; args[0]=11+Shift+4;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+4;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("VoltageString")+": "+Convert.ToString(NominalBlock[NVoltEqu].Unom)+" "+LocRM.GetString("VoltString")});
		            args=new object[2]; args[0]=11+Shift+5;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+5;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("CurrentString")+": "+Convert.ToString(NominalBlock[NVoltEqu].Inom)+" "+LocRM.GetString("AmperString")});


		            // Same frame for the head as type 0, with the right line on column 7.
		            args=new object[2]; args[0]=11+Shift;args[1]=2;
		            // The left strip covers column 2 from the title row to the headings row, seven
		            // rows as in type 0.
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=2;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=1;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);	
		            // The right strip sits at column 7 and also forms the right side of the merged
		            // 6–7 heading.
		            args=new object[2]; args[0]=11+Shift;args[1]=last_column;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=2;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);
		
		            // The top line spans the title row from column 2 to column 7.
		            args=new object[2]; args[0]=11+Shift;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=3;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            // The lines along offsets +5 and +6 close off the nominal values and the
		            // headings, as in type 0.
		            args=new object[2]; args[0]=11+Shift+5;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+5;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=4;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            args=new object[2]; args[0]=11+Shift+6;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=4;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    

		            // The headings go on offset +6, starting with the point number in column 2 and
		            // the voltage in column 3.
		            args=new object[2]; args[0]=11+Shift+6;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("NumberTestPointString")});
		            args[1]=3;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{"U, "+LocRM.GetString("VoltString")});
		            args[1]=4;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            // The pulse count heading sits in column 4 and the tolerance heading in column
		            // 6. Columns 5 and 7 get no heading because they are merged into 4 and 6
		            // below.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("NumImpString")});
		            args[1]=6;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("DopuskString")});
		            // The pulse count heading is merged over columns 4 and 5.
		            args=new object[2]; args[0]=11+Shift+6;args[1]=4;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=5;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);

		            // The tolerance heading is merged over columns 6 and 7.
		            args=new object[2]; args[0]=11+Shift+6;args[1]=6;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=7;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // Dividers on columns 2 to 5 of the heading row; the merged 6–7 heading is
		            // closed on the right by the column-7 line drawn above.
		            for(i=0;i<4;i++)
		            {
			            // For i from 0 to 3 the columns are 2 to 5. Column 5 lies inside the 4–5
			            // merge, so its right line marks the right side of the merged pulse count
			            // heading.
			            args=new object[2]; args[0]=11+Shift+6;args[1]=2+i;
			            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
			            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
			            args=new object[1];args[0]=2;
			            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
			            args[0]=3;		
			            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);	
		            }

		            // Same numbering and row rule as type 0: point u is on row 11+Shift+6+u, and u
		            // ends one past the count printed.
		            u=1;
		            // Profiles are scanned in prof_list order, just as for type 0.
		            for(i=0;i<prof_list.Count;i++)
		            {
			            // Same filter as type 0: the mode must match and the entry at the same
			            // index in results must have state 1.
			            if(prof_list[i].mode == NominalBlock[NVoltEqu].number)
			               if(results[i].state==1)
			            {
				            // With Shift 0, point 1 of a type 1 table lands on row 18, because the
				            // headings are on row 17.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{u});
				            args[1]=3;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // Voltage uses the same 8-character cut as in type 0. This layout
				            // prints no current, power factor or power.
				            s=results[i].zam.Ua.ToString("0.########");
				            if ((s.Length == 8) || (s.Length < 8)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s.Substring(0, 8))});
				            args[1]=4;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // NumImp is written as held in results, without the cutting applied to
				            // voltage.
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{results[i].NumImp});

				            // On every data row the pulse count is merged over 4 and 5 and the
				            // tolerance over 6 and 7, matching the heading widths.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=4;
				            // On every data row, columns 4 and 5 are merged so that the pulse
				            // count spans the same width as its heading.
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            args[1]=5;
				            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[2]; args[0]=cell;args[1]=cell1;
				            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
				            args=new object[1];args[0]=true;
				            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
				            // max_error goes into column 6, the upper-left cell of the 6–7 merge,
				            // and is written as held.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=6;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{results[i].max_error});
				            // The column 6 cell is fetched again to serve as the first corner of
				            // the 6–7 range.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=6;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            args[1]=7;
				            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[2]; args[0]=cell;args[1]=cell1;
				            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
				            args=new object[1];args[0]=true;
				            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
				            // Left lines on columns 2, 3, 4 and 6, one per visible field, and a
				            // right line on column 7 to close the row.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
				            // Borders per data cell start here. Each call works on one cell, so
				            // the lines follow the merged layout cell by cell.
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=3;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=4;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=6;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            // Column 7 gets item 2, closing the row at last_column for this type.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=7;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=2;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            // u is raised after the row's borders are set, so the next matching
				            // point takes the next row.
				            u++;
			            }
		            }
		            // Closing top line over columns 2 to last_column (7) on the row after the last
		            // printed point, as in type 0.
		            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
		            // The closing line runs across columns 2 to 7 on row 11+Shift+6+u. For
		            // example, with Shift 0 and two printed points it is row 20.
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6+u;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args=new object[2]; args[0]=cell; args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=3;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            // Same advance as type 0: 6 head rows, u for the data plus the closing row,
		            // and the shift_tables gap.
		            Shift=Shift+6+u+shift_tables;	
		            // break ends case 1 inside its braced block.
		            break;
	            }
	            // Case 2 repeats the type 0 head and row layout over columns 2 to 10, so a change
	            // to one of these two layouts usually belongs in the other as well.
	            case 2:
	            {
		            // Type 2 uses the type 0 grid over columns 2 to 10. Column 7 shows the pulse
		            // count instead of the error, and column 9 holds the MinString heading over
		            // max_error.
		            last_column=10;
		            // The title row is 11+Shift, merged over columns 2 to 10.
		            args=new object[2]; args[0]=11+Shift;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // The title adds the ChuvstvMode1 text after the active power title, separated
		            // by a comma and three spaces.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("ActivePowerString")+" "+LocRM.GetString("PowerString")+",   "+ LocRM.GetString("ChuvstvMode1")});
		            f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});

		            args=new object[2]; args[0]=11+Shift+1;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+1;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // The constant line is the same as in the other two types.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("ConstString1")+": "+Convert.ToString(NominalBlock[NVoltEqu].Const)+" "+LocRM.GetString("ConstActivePowerObString")});
		            f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});

		            args=new object[2]; args[0]=11+Shift+3;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+3;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // Offset +3 holds the nominal values heading, followed by Unom at +4 and Inom
		            // at +5.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("NominalValuesString")+": "});
		            f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty,null, range, null);
		            f.GetType().InvokeMember("Bold", BindingFlags.SetProperty,null, f, new Object[]{true});

		            args=new object[2]; args[0]=11+Shift+4;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+4;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // Unom is followed by the VoltString unit, and on the next row Inom by
		            // AmperString, both through Convert.ToString.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("VoltageString")+": "+Convert.ToString(NominalBlock[NVoltEqu].Unom)+" "+LocRM.GetString("VoltString")});
		            args=new object[2]; args[0]=11+Shift+5;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+5;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("CurrentString")+": "+Convert.ToString(NominalBlock[NVoltEqu].Inom)+" "+LocRM.GetString("AmperString")});
		            // The head frame uses the same five calls as type 0: left strip, right strip,
		            // top line, and the lines along offsets +5 and +6.
		            args=new object[2]; args[0]=11+Shift;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=2;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=1;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            args=new object[2]; args[0]=11+Shift;args[1]=last_column;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=2;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            args=new object[2]; args[0]=11+Shift;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=3;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            args=new object[2]; args[0]=11+Shift+5;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+5;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=4;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            args=new object[2]; args[0]=11+Shift+6;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=last_column;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null, worksheet, args);
		            borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, range, null);
		            args=new object[1];args[0]=4;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders,args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
		            args=new object[2]; args[0]=11+Shift+6;args[1]=2;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            // The headings on offset +6 match type 0 for columns 2 to 6.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("NumberTestPointString")});
		            args[1]=3;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{"U, "+LocRM.GetString("VoltString")});
		            args[1]=4;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{"I, "+LocRM.GetString("AmperString")});
		            args[1]=5;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("PowerFactorString")});
		            args[1]=6;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{"P, "+LocRM.GetString("WattString")});
		            args[1]=7;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            // The column 7 heading is NumImpString where type 0 has the error heading. It
		            // spans columns 7 and 8 after the merge below.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("NumImpString")});

		            args[1]=9;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            // Column 9 gets MinString, which spans columns 9 and 10 after its merge.
		            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{LocRM.GetString("MinString")});
		            args=new object[2]; args[0]=11+Shift+6;args[1]=7;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=8;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);

		            args=new object[2]; args[0]=11+Shift+6;args[1]=9;
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6;args[1]=10;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[2]; args[0]=cell;args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            args=new object[1];args[0]=true;
		            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
		            // Dividers on columns 2 to 8 of the heading row, as in type 0.
		            for(i=0;i<7;i++)
		            {
			            // For i from 0 to 6, columns 2 to 8 of the heading row each get item 2.
			            args=new object[2]; args[0]=11+Shift+6;args[1]=2+i;
			            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
			            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
			            args=new object[1];args[0]=2;
			            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
			            args[0]=3;		
			            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);	
		            }
		            // u restarts at 1 for every table, so point numbers begin again at 1 in each
		            // table.
		            u=1;
		            for(i=0;i<prof_list.Count;i++)
		            {
			            // The mode must match this entry's number, and results[i] is read only
			            // after that test passes.
			            if(prof_list[i].mode == NominalBlock[NVoltEqu].number)
			               if(results[i].state==1)
			            {
				            // Point u goes on row 11+Shift+6+u, the same rule as in the other
				            // types.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{u});
				            args[1]=3;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // Voltage, current, power factor and power use the same cuts as type
				            // 0: 8 characters for U and I, 5 or 6 for the power factor, and 8 or 9
				            // for power.
				            s=results[i].zam.Ua.ToString("0.########");
				            if ((s.Length == 8) || (s.Length < 8)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s.Substring(0, 8))});
				            args[1]=4;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            s=results[i].zam.Ia.ToString("0.########");
				            if ((s.Length == 8) || (s.Length < 8)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s.Substring(0, 8))});
				            args[1]=5;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // The power factor budget is 5 characters, or 6 for a negative value.
				            // The cell receives text, with LCa appended after a space.
				            j=((results[i].zam.Kpa<0)? 6:5);
				            s=results[i].zam.Kpa.ToString("0.######");
				            if ((s.Length == j) || (s.Length < j)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{s+" "+ Convert.ToString(results[i].zam.LCa)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{s.Substring(0, j)+" "+ Convert.ToString(results[i].zam.LCa)});
				            args[1]=6;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // Power is cut to 8 characters, or 9 when negative, and written back
				            // as a double.
				            j=((results[i].zam.PaktA<0)? 9:8);
				            s=results[i].zam.PaktA.ToString("0.#########");
				            if ((s.Length == j) || (s.Length < j)) cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s)});
				            else cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{Convert.ToDouble(s.Substring(0, j))});
				            args[1]=7;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            // NumImp goes into column 7, merged over 7 and 8 just below, where
				            // type 0 shows the error.
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{results[i].NumImp});

				            // Columns 7 and 8 are merged on every data row so that the pulse count
				            // matches its heading width.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=7;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            args[1]=8;
				            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[2]; args[0]=cell;args[1]=cell1;
				            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[1];args[0]=true;
				            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);

				            // max_error goes into column 9 and is merged over 9 and 10.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=9;
				            // max_error is written as held into column 9, under the MinString
				            // heading.
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            cell.GetType().InvokeMember("Value", BindingFlags.SetProperty,null, cell,new Object[]{results[i].max_error});

				            // The column 9 cell is fetched again as the first corner of the 9–10
				            // range.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=9;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            args[1]=10;
				            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[2]; args[0]=cell;args[1]=cell1;
				            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
				            args=new object[1];args[0]=true;
				            range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty,null, range, args);
				            // Borders per data cell as in type 0: left lines on columns 2 to 7 and
				            // 9, and a right line on column 10.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
				            // Each data cell gets its own left line, applied on that cell's own
				            // Borders.
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=3;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=4;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=5;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);	
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=6;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=7;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=9;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=1;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            // Column 10 gets item 2, closing the row at last_column.
				            args=new object[2]; args[0]=11+Shift+6+u;args[1]=10;
				            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
				            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null, cell, null);
				            args=new object[1];args[0]=2;
				            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null, borders, args);
				            args[0]=3;		
				            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null, item, args);    
				            // u moves on only after a printed row, so the closing line below
				            // depends on the count printed.
				            u++;
			            }
		            }
		            // Closing top line across columns 2 to 10 on the row after the last printed
		            // point.
		            args=new object[2]; args[0]=11+Shift+6+u;args[1]=2;
		            // The closing line spans columns 2 to 10 on the row after the last point.
		            cell=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args[0]=11+Shift+6+u;args[1]=10;
		            cell1=worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty,null, worksheet, args);
		            args=new object[2]; args[0]=cell; args[1]=cell1;
		            range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty,null,worksheet, args);
		            borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty,null,range, null);
		            args=new object[1];args[0]=3;
		            item=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty,null,borders, args);
		            args[0]=3;		
		            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty,null,item, args);
		            // Same Shift advance rule as the other types.
		            Shift=Shift+6+u+shift_tables;
                }
		            // This break still belongs to case 2. It stands after the closing brace, which
		            // only ends a statement block inside the case.
		            break;  
		        }
	        }
            // The test date is written only when EtNumber is not 0. It goes on row 11+Shift, where
            // a further table would start, over the last three columns of the last table written:
            // 8 to 10 after a type 0 or 2 table, 5 to 7 after type 1. When no table was written,
            // last_column keeps whatever value the field held before this method, since nothing
            // here sets it.
            if(EtNumber != 0)
            {
                // Example: with no weather block, one type 0 table of three points and
                // shift_tables 2, Shift ends at 12. The date then goes on row 23, columns 8 to 10.
                args = new object[2];
                args[0] = 11 + Shift;
                // last_column minus 2 gives the first of the last three columns: 10 gives column
                // 8, and 7 gives column 5.
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // The date text comes from ToShortDateString, so its form follows the current
                // culture. It is written before the merge into the cell that becomes the
                // upper-left of the merged area, so Excel keeps it.
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString() });
                // The start cell is fetched again at the same row and column to serve as the
                // range's first corner.
                args[1] = last_column - 2;
                cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // cell1 is last_column on the same row, so the range covers exactly three columns.
                args[1] = last_column;
                cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                // The two cell objects become the Range arguments, which is why the array is
                // rebuilt.
                args = new object[2]; args[0] = cell; args[1] = cell1;
                range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
                args = new object[1]; args[0] = true;
                // The merge comes after the write, and the text sits in the upper-left cell, so
                // Excel keeps it.
                range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
                // Bold is applied over the whole merged range, as for the headings.
                f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
                // The date block is the last step. Nothing after it reads the shared fields, which
                // keep their final values once the method returns.
                f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new Object[] { true });            
            }
        }
	}
}
