/*
 * Fills an open Excel worksheet with a test report for a three-phase meter. Every cell, range,
 * font and border is reached through late-bound InvokeMember calls. A header block in columns B to
 * H comes first, then an optional block of ambient readings when IvtmInfo.exists is set, then one
 * table per NominalBlock entry laid out by its Type, and last an optional testing-date line. The
 * fields args, cell, cell1, range, f, borders and bb are scratch holders that each step
 * overwrites. The local r carries the next free row from table to table, and last_column gives the
 * date line the width of the last table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using DataCnv;
using DeviceExchange;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

namespace MivaDex
{
	public partial class ReportForm : System.Windows.Forms.Form
	{
     private void ExportActivePowerMeter33()
        {  int i;
           // Inside each table, u is both the point number printed in column B and the offset of
           // the current data row below the header row r+6. It starts at 1 for every table. After
           // the scan it equals the number of printed points plus one, so r+6+u is then the first
           // row below the table.
           int u;//кол-во проверок;
           // Holds the formatted text of one measured value, so its length can be checked and the
           // text cut before it is parsed back into a number or written out as text.
           string temp_s;
           // Character limit for the power factor and power columns. It is set again before each
           // use, one larger when the value is negative, so the minus sign does not take the place
           // of a digit.
           int _count_err=0;
           // InvokeMember passes this array as the argument list of the member it calls, so its
           // length must match that member. Cells and Range take two entries, and property setters
           // such as MergeCells, Value and Weight take one. That is why args is replaced with a
           // new array of the right length before each change from one kind of call to another.
           args =new Object[2];
           // Row 3, column 2 is cell B3, the left corner of the first header line.
           args[0]=3;args[1]=2;
           // Cells(row, column) returns a single cell object. It is kept in the cell field because
           // the text is written into it after the merge.
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=3;args[1]=8;
           // H3 is the right corner, so all header lines span B to H, seven columns.
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           // Range is called with the two cell objects as its corners, which gives the rectangle
           // B3:H3.
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           // After MergeCells is set to true, only the top-left cell's content shows. That is why
           // the text goes into cell, the left corner, and not into the range as a whole.
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // The label comes from the resource manager LocRM and is joined with ": " and
           // DeviceName. If a key is absent, GetString returns null and the concatenation still
           // produces ": " plus the name.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("MeterString")+": "
           +DeviceName
           }); 
           // Font is read from the whole merged range, so the bold setting covers B3:H3. In the
           // header only rows 3 and 4 are bold; rows 6 to 8 keep the normal weight.
           f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
           f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

           // Row 4 repeats the same merge-write-bold steps for the serial number. Row 5 is skipped
           // and stays empty, although it lies inside the frame drawn later around rows 3 to 8.
           args =new Object[2];
           args[0]=4;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=4;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // The serial number field Number is appended after the localized label and ": ". The
           // whole line is then bolded through the range's Font, just like the meter name above.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SerialNumberString1")+": "
           +Number
           }); 
           f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
           f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

           // Row 6 holds the year of release, merged B6:H6 and left in normal weight.
           args =new Object[2];
           args[0]=6;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=6;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // Year is concatenated as it is, so its own ToString decides how it looks.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("YearOfReleaseString1")+": "
           +Year
           }); 

           // Row 7 holds the accuracy class, again merged across B to H.
           args =new Object[2];
           args[0]=7;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=7;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // Class goes through Convert.ToString before the concatenation, so its text follows the
           // current culture's number format.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ClassString1")+": "
           +Convert.ToString(Class)
           }); 

           // Row 8 holds the connection scheme, the last line inside the header frame.
           args =new Object[2];
           args[0]=8;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=8;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // Unlike the rows above, the value part here is a second resource string, Ph33String1,
           // not a field. This line therefore reads the same for every device exported by this
           // method.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SchemConnectionString1")+": "
             +LocRM.GetString("Ph33String1")
           }); 


           // am is the number of rows added in front of the first table when the ambient block is
           // written. It stays 0 when there is no block. Through r = 11 + am, the first table
           // starts on row 11 without the block and on row 18 with it.
           int am=0;
           // The ambient text and its frame below sit under two separate checks of the same flag,
           // so both appear or are left out together.
           if (IvtmInfo.exists)
           {
           // Row 11 is the heading of the ambient block, merged B11:H11 and bold. Row 12 is left
           // empty between the heading and the readings, but it is still inside the frame around
           // rows 11 to 15.
           args =new Object[2];
           args[0]=11;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=11;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // The heading is only the resource text, with no ": " and no value after it.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("MeteoParametersString")
           }); 
           // The bold setting goes through the merged range's Font, the same way as the first two
           // header lines.
           f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
           f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

           // Row 13 holds the temperature, merged B13:H13 in normal weight.
           args =new Object[2];
           args[0]=13;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=13;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // IvtmInfo.temperature is turned into text with plain ToString, so its decimals follow
           // the value and the current culture. The unit is a literal appended after a space.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TemperatureString")+": "
           +IvtmInfo.temperature.ToString()+" C"
           }); 

           // Row 14 holds the pressure line, using the same merge pattern.
           args =new Object[2];
           args[0]=14;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=14;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // The pressure unit comes from the DavlenieOboznString resource rather than a literal,
           // so it follows the UI language of LocRM.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("DavlenieString")+": "
           +IvtmInfo.davlenie.ToString()+" "+LocRM.GetString("DavlenieOboznString")
           }); 

           // Row 15 holds the humidity, the last line of the ambient block and the bottom row of
           // its frame.
           args =new Object[2];
           args[0]=15;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=15;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
           // Humidity is written with a literal percent sign after a space.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VlazhnostString")+": "
           +IvtmInfo.vlazhnost.ToString()+" %"
           }); 
           // Set after all three reading rows are written. With r = 11 + 7, the first table begins
           // on row 18, three rows below the block's last row 15, so rows 16 and 17 stay blank.
           am=7;
           }

           // Framing the header: each of the four outer edges is set on its own range. xlEdgeLeft
           // on the single column B3:B8 marks only the left side, so the cells inside get no
           // vertical lines.
           args =new Object[2];
           args[0]=3;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=8;args[1]=2;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           // Borders of a range is a collection. Item picks one edge from it by index, and the
           // index is passed as the integer value of XlBordersIndex because the late-bound call
           // takes plain objects.
           borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
           args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
           // bb now refers to the single left edge of B3:B8; the next call sets its weight.
           bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
           // Weight is set to the integer 3. Every frame, separator and cell edge in this method
           // uses this same value, so all lines look alike.
           args =new Object[1];args[0]=3;
           bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
           
           // The right side of the header frame, on H3:H8, uses xlEdgeRight in the same way.
           args =new Object[2];
           args[0]=3;args[1]=8;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=8;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
           args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
           bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
           args =new Object[1];args[0]=3;
           bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

           // The top side sits on B3:H3. A range spanning several columns gets one continuous line
           // along its top.
           args =new Object[2];
           args[0]=3;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=3;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
           args=new Object[1]{(int)XlBordersIndex.xlEdgeTop};
           bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
           args =new Object[1];args[0]=3;
           bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

           // The bottom side on B8:H8 closes the header frame. This frame is drawn whether or not
           // the ambient block exists.
           args =new Object[2];
           args[0]=8;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=8;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
           args=new Object[1]{(int)XlBordersIndex.xlEdgeBottom};
           bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
           args =new Object[1];args[0]=3;
           bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

           // A second frame around B11:H15, for the ambient block only. Its edges follow the same
           // order as the header frame: left, right, top, bottom.
           if (IvtmInfo.exists)
           {
           // The left side runs down column B from the heading row 11 to the humidity row 15.
           args =new Object[2];
           args[0]=11;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=15;args[1]=2;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
           args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
           bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
           args =new Object[1];args[0]=3;
           bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);


           // The right side runs down column H over the same rows, 11 to 15.
           args =new Object[2];
           args[0]=11;args[1]=8;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=15;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
           args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
           bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
           args =new Object[1];args[0]=3;
           bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

           // The top edge along B11:H11 sits above the ambient heading.
           args =new Object[2];
           args[0]=11;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=11;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
           args=new Object[1]{(int)XlBordersIndex.xlEdgeTop};
           bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
           args =new Object[1];args[0]=3;
           bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

           // The bottom edge on row 15 closes the block. Rows 16 and 17 below stay unframed.
           args =new Object[2];
           args[0]=15;args[1]=2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[0]=15;args[1]=8;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
           args=new Object[1]{(int)XlBordersIndex.xlEdgeBottom};
           bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
           args =new Object[1];args[0]=3;
           bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
           }
           
           
           
           
           
           // r is the first row of the next table. Without ambient readings am is 0 and the first
           // table starts on row 11, under the blank rows 9 and 10. With them, r is 18.
           int r=11+am;

           // Each nominal block produces one table stacked below the previous one, in list order.
           // With an empty NominalBlock no table is written, and r stays at 11 + am for the date
           // line.
           for (int _ph=0;_ph<NominalBlock.Count;_ph++)
           {
             // Type selects the layout. Types 0 and 2 build a table of 13 columns, B to N, with
             // phase currents and power; type 1 builds an 8-column table, B to I, without them. A
             // Type with no case writes nothing, leaves r unchanged and does not touch
             // last_column.
             switch (NominalBlock[_ph].Type)
             {
              // Type 0 has a title, constant, nominal voltage and current, a header row, and one
              // data row per kept test point with voltages, currents, power factor, power, error
              // and error limit.
              case 0:
              {               
                 // last_column records the right edge of this layout. After the loop it places the
                 // testing date, using the value left by the last block that matched a case.
                 last_column=14;
                 // Row r is the table title, merged across B to N and bold. Each line of this
                 // information part spans the table's full width.
                 args =new Object[2];
                 args[0]=r;
                 args[1]=2;
                 cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                 args[0]=r;
                 args[1]=14;
                 cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                 args=new Object[2];args[0]=cell;args[1]=cell1;
                 range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                 args=new Object[1];args[0]=true;
                 range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                 // The title is two resource strings joined with a single space, with no value
                 // from the block.
                 cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ActivePowerString")+" "+LocRM.GetString("PowerString")
                 }); 
                 // Bold is applied to the merged title range as a whole.
                 f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                 f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});
     
                 // Row r+1 holds the block's constant with its unit resource, also merged B to N
                 // and bold. Row r+2 is left empty but lies inside the table frame.
                 args =new Object[2];
                 args[0]=r+1;
                 args[1]=2;
                 cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                 args[0]=r+1;
                 args[1]=14;
                 cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                 args=new Object[2];args[0]=cell;args[1]=cell1;
                 range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                 args=new Object[1];args[0]=true;
                 range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                 // Const is turned into text with Convert.ToString, so its decimal separator
                 // follows the current culture.
                 cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ConstString1")+": "
                 +Convert.ToString(NominalBlock[_ph].Const)+" "+LocRM.GetString("ConstActivePowerObString")
                 }); 
                 f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                 f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

                  // Row r+3 is the heading for the nominal values, in bold. Its text ends with ":
                  // " and no value, since the values follow on the next two rows.
                  args =new Object[2];
                  args[0]=r+3;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+3;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NominalValuesString")+": "
                  }); 
                  f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                  f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

                  // Row r+4 holds the nominal voltage ULinnom with the volt unit resource, in
                  // normal weight.
                  args =new Object[2];
                  args[0]=r+4;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+4;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VoltageString")+": "
                  +Convert.ToString(NominalBlock[_ph].ULinnom)+" "+LocRM.GetString("VoltString")
                  }); 

                  // Row r+5 holds the nominal current Inom with the ampere unit resource. It is
                  // the last merged information row before the column headers on r+6.
                  args =new Object[2];
                  args[0]=r+5;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+5;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("CurrentString")+": "
                  +Convert.ToString(NominalBlock[_ph].Inom)+" "+LocRM.GetString("AmperString")
                  }); 

                  // The sides of the table frame: a left edge on column B from r to r+6, and a
                  // right edge on column N over the same rows. Example: with r = 11 these are
                  // B11:B17 and N11:N17. The sides stop at the header row; data rows get their own
                  // edges later.
                  args =new Object[2];
                  args[0]=r;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=2;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                  // The right side uses column 14, matching last_column for this layout.
                  args =new Object[2];
                  args[0]=r;
                  args[1]=14;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                  // The top edge along row r closes the frame above the title.
                  args =new Object[2];
                  args[0]=r;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeTop};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                  // The bottom edge under row r+5 separates the nominal values from the column
                  // headers.
                  args =new Object[2];
                  args[0]=r+5;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+5;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeBottom};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                  // A second bottom edge, under the header row r+6, separates the labels from the
                  // first data row.
                  args =new Object[2];
                  args[0]=r+6;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeBottom};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                  // Header row r+6 gets one label per column: point number in B, the line voltages
                  // in C to E, the phase currents in F to H, power factor in I, active power in J,
                  // error in K and error limit in M. L and N get no label because they are merged
                  // into K and M below.
                  args =new Object[2];
                  args[0]=r+6;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumberTestPointString")});
                  // Only args[1] changes between these Cells calls. args[0] still holds r+6, so
                  // every label lands on the header row.
                  args[1]=3;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(ab), "+LocRM.GetString("VoltString")}); 
                  args[1]=4;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(bc), "+LocRM.GetString("VoltString")}); 
                  args[1]=5;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(ca), "+LocRM.GetString("VoltString")}); 
                  args[1]=6;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(a), "+LocRM.GetString("AmperString")}); 
                  args[1]=7;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(b), "+LocRM.GetString("AmperString")}); 
                  args[1]=8;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(c), "+LocRM.GetString("AmperString")}); 
                  args[1]=9;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  // The power factor label sits over column I, whose data cells are written as
                  // text, not numbers.
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("PowerFactorString")}); 
                  args[1]=10;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  // The power label is built from a literal "P, " and the watt unit resource.
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "P, "+LocRM.GetString("WattString")}); 
                  args[1]=11;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  // The error label is a resource string with ", %" appended, marking the column
                  // as a percentage.
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorString")+", %"}); 
                  args[1]=13;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorLimitString1")}); 

                  // K:L and M:N on the header row are merged so that error and error limit each
                  // get two columns. Each data row repeats the same two merges.
                  args =new Object[2];
                  args[0]=r+6;
                  args[1]=11;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=12;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                  // The M:N merge for the error-limit label reaches the right frame edge in column
                  // N.
                  args =new Object[2];
                  args[0]=r+6;
                  args[1]=13;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                   // Draws a right edge on every header cell from B to L: i = 0 gives column 2 and
                   // i = 10 gives column 12. These are the vertical separators between labels. N's
                   // right side is already covered by the frame.
                   for (i=0;i<11;i++)
                   {
                      args =new Object[2];
                      args[0]=r+6;
                      args[1]=2+i;
                      cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                      args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                      bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                      args =new Object[1];args[0]=3;
                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                   }


                  // Data rows: for every block, the scan walks prof_list from its first entry. It
                  // keeps entry i only when its mode equals this block's number and
                  // results[i].state is 1. Entries with any other state, or belonging to other
                  // blocks, use no row.
                  u=1;
                  for (i=0;i<prof_list.Count;i++)
                  {
                    // results is read with the same index i as prof_list, so it must hold at least
                    // as many entries as prof_list.
                    if ((prof_list[i].mode==NominalBlock[_ph].number) && (results[i].state==1))
                    {
                        args =new Object[2];
                        // Row r+6+u: the first kept point goes on r+7, the second on r+8, and so
                        // on.
                        args[0]=r+6+u;
                        args[1]=2;
                        // Column B receives u itself, so the point numbering starts again at 1 in
                        // every table.
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {u}); 
                        args[1]=3;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Uab.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 
                        // Column D holds Ubc under the same eight-character rule.
                        args[1]=4;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ubc.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 
                        // Column E holds Uca under the same rule, the last of the three line
                        // voltages.
                        args[1]=5;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Uca.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 
                        // The phase currents in F, G and H follow the same rule. Example:
                        // 5.000123456 formats as 5.00012346, is cut to 5.000123 and stored as that
                        // number.
                        args[1]=6;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ia.ToString("0.########");
                        if (temp_s.Length<8)
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 

                        args[1]=7;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ib.ToString("0.########");
                        if (temp_s.Length<8)
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 

                        // Column H holds Ic, the last numeric cell before the power factor column.
                        args[1]=8;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ic.ToString("0.########");
                        if (temp_s.Length<8)
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 

                        args[1]=9;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        // Kps is formatted with up to six decimals, then cut to five characters,
                        // or six when negative. A space and LCs follow. Example: 0.8660254 formats
                        // as 0.866025 and is written as 0.866 plus LCs. -0.5 has four characters,
                        // under the limit of six, and is kept whole.
                        if (results[i].zam.Kps<0) _count_err=6;else _count_err=5;
                        temp_s=results[i].zam.Kps.ToString("0.######");
                        // Because the cell gets a string, the LCs suffix stays next to the number
                        // in one cell. A null LCs adds nothing after the space.
                        if (temp_s.Length<_count_err)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {temp_s+" "+Convert.ToString(results[i].zam.LCs)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {temp_s.Substring(0,_count_err)+" "+Convert.ToString(results[i].zam.LCs)}); 

                        // Column J holds the measured active power, stored as a number.
                        args[1]=10;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        // PaktS is formatted with up to nine decimals, cut to eight characters, or
                        // nine when negative, then parsed to a number. Example: 1234.56789 is cut
                        // to 1234.567 and stored as that value. -12.5 is shorter than nine
                        // characters and stays -12.5.
                        if (results[i].zam.PaktS<0) _count_err=9;else _count_err=8;
                        temp_s=results[i].zam.PaktS.ToString("0.#########");
                        if (temp_s.Length<_count_err)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,_count_err))}); 

                        // Column K holds the error, written without any formatting.
                        args[1]=11;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        // results[i].error is passed as it is, so its own type decides whether
                        // Excel stores a number or text. K:L is then merged on every data row to
                        // match the merged header.
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {results[i].error}); 
                        args[0]=r+6+u;args[1]=11;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[1]=12;
                        cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args=new Object[2];args[0]=cell;args[1]=cell1;
                        range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                        args=new Object[1];args[0]=true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                        // The error limit max_error goes into M, also unformatted.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=13;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {results[i].max_error}); 
                        // M is fetched again only to serve as the left corner of the M:N merge.
                        // The merge keeps the value already in M because N is still empty.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=13;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        args[1]=14;
                        cell1=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        args=new Object[2];args[0]=cell;args[1]=cell1;
                        range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                        args=new Object[1];args[0]=true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  


                        // Per-row edges: a left edge on each data cell from B to K and on M draws
                        // the column lines, and a right edge on N closes the row. L gets none
                        // because it lies inside the K:L merge.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=2;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=3;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=4;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=5;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=6;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=7;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=8;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=9;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=10;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=11;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        // M's left edge is the line between the merged error and error-limit
                        // cells.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=13;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        // The right edge of N continues the table frame down through every data
                        // row.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=14;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        // u advances only for kept points, so skipped prof_list entries leave no
                        // gap in the rows or the numbering.
                        u++;
                    }
                  }
                  // A top edge on row r+6+u, the first row below the last data row, closes the
                  // table from below. When no point matches, u is 1 and the line falls under the
                  // header row, which already has a bottom edge.
                  args =new Object[2];
                  args[0]=r+6+u;
                  args[1]=2;
                  cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                  args[0]=r+6+u;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeTop};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                  // Moves r past the table. Rows r to r+6 hold the title, information and headers,
                  // u-1 data rows follow, and then shift_tables empty rows. Example: r = 11 with
                  // three kept points leaves u = 4, so the next table starts at 21 + shift_tables.
                  r+=6+u+shift_tables;

                  break;
              }
              // Type 1 layout, eight columns from B to I. It has the same information rows as type
              // 0 but no current line. Its data part shows the three voltages, the NumImp value
              // and the error limit.
              case 1:
              {
                    // With last_column at 9, the testing date later goes to column G and is merged
                    // G:I.
                    last_column=9;
                    args =new Object[2];
                    args[0]=r;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    args=new Object[1];args[0]=true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("SamohodMode")

                    }); 
      
                    f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                    f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});
     
                    // Row r+1 holds the constant line, identical to type 0 except that the merge
                    // ends at I.
                    args =new Object[2];
                    args[0]=r+1;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+1;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    args=new Object[1];args[0]=true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ConstString1")+": "
                    +Convert.ToString(NominalBlock[_ph].Const)+" "+LocRM.GetString("ConstActivePowerObString")
                    }); 
                    f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                    f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

                    // Row r+3 is the bold heading for the nominal values.
                    args =new Object[2];
                    args[0]=r+3;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+3;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    args=new Object[1];args[0]=true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NominalValuesString")+": "
                    }); 
                    f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                    f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

                    // Row r+4 holds the nominal voltage, merged B to I.
                    args =new Object[2];
                    args[0]=r+4;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+4;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    args=new Object[1];args[0]=true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VoltageString")+": "
                    +Convert.ToString(NominalBlock[_ph].ULinnom)+" "+LocRM.GetString("VoltString")
                    }); 

                    // Row r+5 is merged too, though it is given no information.
                    args =new Object[2];
                    args[0]=r+5;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+5;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    args=new Object[1];args[0]=true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                    // An empty string is written so the layout keeps the same row count as types 0
                    // and 2. The header row stays on r+6 and the row arithmetic below matches the
                    // other cases.
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { ""
                    }); 

                    args =new Object[2];
                    args[0]=r;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+6;
                    args[1]=2;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                    args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                    bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args =new Object[1];args[0]=3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                    args =new Object[2];
                    args[0]=r;
                    args[1]=9;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+6;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                    args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                    bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args =new Object[1];args[0]=3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                    args =new Object[2];
                    args[0]=r;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                    args=new Object[1]{(int)XlBordersIndex.xlEdgeTop};
                    bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args =new Object[1];args[0]=3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                    // The bottom edge under r+5 separates the information part from the header
                    // row.
                    args =new Object[2];
                    args[0]=r+5;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+5;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                    args=new Object[1]{(int)XlBordersIndex.xlEdgeBottom};
                    bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args =new Object[1];args[0]=3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                    // The bottom edge under the header row r+6 sits above the first data row.
                    args =new Object[2];
                    args[0]=r+6;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+6;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                    args=new Object[1]{(int)XlBordersIndex.xlEdgeBottom};
                    bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args =new Object[1];args[0]=3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                    // Header labels: number in B, the line voltages in C to E, the NumImp label in
                    // F, merged F:G, and the error limit in H, merged H:I.
                    args =new Object[2];
                    args[0]=r+6;
                    args[1]=2;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumberTestPointString")});
                    args[1]=3;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(ab), "+LocRM.GetString("VoltString")}); 
                    args[1]=4;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(bc), "+LocRM.GetString("VoltString")}); 
                    args[1]=5;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(ca), "+LocRM.GetString("VoltString")}); 
                    args[1]=6;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    // Column 7, G, gets no label of its own; it is the right half of the F:G merge
                    // made below.
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumImpString")}); 
                    args[1]=8;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ErrorLimitString1")}); 

                    // F:G is merged on the header row; each data row repeats this merge.
                    args =new Object[2];
                    args[0]=r+6;
                    args[1]=6;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+6;
                    args[1]=7;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    args=new Object[1];args[0]=true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                    args =new Object[2];
                    args[0]=r+6;
                    args[1]=8;
                    cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args[0]=r+6;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    args=new Object[1];args[0]=true;
                    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                    for (i=0;i<6;i++)
                    {
                    args =new Object[2];
                    args[0]=r+6;
                    args[1]=2+i;
                    cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                    borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                    args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                    bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args =new Object[1];args[0]=3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                    }


                    // The filter is the same as in type 0: matching mode and state 1, with u as
                    // both the point number and the row offset.
                    u=1;
                    for (i=0;i<prof_list.Count;i++)
                    {
                    // results is again indexed in step with prof_list.
                    if ((prof_list[i].mode==NominalBlock[_ph].number) && (results[i].state==1))
                    {
                        // Column B holds the running point number u, and C to E hold the voltages
                        // with the eight-character cut described for type 0.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=2;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {u}); 
                        args[1]=3;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Uab.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 
                        args[1]=4;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ubc.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 
                        args[1]=5;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Uca.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 

                        // NumImp goes into F without formatting, so its value type decides how
                        // Excel stores it.
                        args[1]=6;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {results[i].NumImp}); 
                        // F:G is merged on each data row to match the header.
                        args[0]=r+6+u;args[1]=6;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[1]=7;
                        cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args=new Object[2];args[0]=cell;args[1]=cell1;
                        range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                        args=new Object[1];args[0]=true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                        // max_error is written to H and then merged H:I, mirroring the M:N pair of
                        // the wider layouts.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=8;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {results[i].max_error}); 
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=8;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        args[1]=9;
                        cell1=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        args=new Object[2];args[0]=cell;args[1]=cell1;
                        range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                        args=new Object[1];args[0]=true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                        // Left edges on B, C, D, E, F and H, plus a right edge on I, draw the
                        // column lines of this narrower table. G gets none because it is inside
                        // the F:G merge.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=2;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=3;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=4;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=5;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=6;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=8;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=9;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                     

                        // Only kept points advance u, exactly as in type 0.
                        u++;
                    }
                    }
                    args =new Object[2];
                    args[0]=r+6+u;
                    args[1]=2;
                    cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                    args[0]=r+6+u;
                    args[1]=9;
                    cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                    args=new Object[2];args[0]=cell;args[1]=cell1;
                    range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                    borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                    args=new Object[1]{(int)XlBordersIndex.xlEdgeTop};
                    bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                    args =new Object[1];args[0]=3;
                    bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                    // The same advance as type 0: the next table starts shift_tables rows below
                    // the first empty row under this one.
                    r+=6+u+shift_tables;

                    break;
                }
              // Type 2 repeats the type 0 layout cell for cell, with two differences. The title
              // adds the ChuvstvMode1 resource after a comma and three spaces. Columns K and M
              // hold NumImp and max_error under the NumImpString and MinString labels.
              case 2:
              {
                 // last_column is 14, as for type 0, so the date goes to L merged L:N.
                 last_column=14;
                 args =new Object[2];
                 args[0]=r;
                 args[1]=2;
                 cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                 args[0]=r;
                 args[1]=14;
                 cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                 args=new Object[2];args[0]=cell;args[1]=cell1;
                 range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                 args=new Object[1];args[0]=true;
                 range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                 // The title is three resource strings; the separator before ChuvstvMode1 is ",
                 // ".
                 cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ActivePowerString")+" "
                 +LocRM.GetString("PowerString")+",   "+LocRM.GetString("ChuvstvMode1")
                 }); 
                 f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                 f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});
     
                 // Row r+1 holds the constant line, merged B to N and bold.
                 args =new Object[2];
                 args[0]=r+1;
                 args[1]=2;
                 cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                 args[0]=r+1;
                 args[1]=14;
                 cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                 args=new Object[2];args[0]=cell;args[1]=cell1;
                 range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                 args=new Object[1];args[0]=true;
                 range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                 cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("ConstString1")+": "
                 +Convert.ToString(NominalBlock[_ph].Const)+" "+LocRM.GetString("ConstActivePowerObString")
                 }); 
                 f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                 f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

                  // Row r+3 is the bold heading for the nominal values, followed by the voltage on
                  // r+4 and the current on r+5.
                  args =new Object[2];
                  args[0]=r+3;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+3;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NominalValuesString")+": "
                  }); 
                  f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
                  f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});

                  // Row r+4 holds the nominal voltage ULinnom with its unit resource.
                  args =new Object[2];
                  args[0]=r+4;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+4;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("VoltageString")+": "
                  +Convert.ToString(NominalBlock[_ph].ULinnom)+" "+LocRM.GetString("VoltString")
                  }); 

                  // Row r+5 holds the nominal current Inom, the last information line.
                  args =new Object[2];
                  args[0]=r+5;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+5;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("CurrentString")+": "
                  +Convert.ToString(NominalBlock[_ph].Inom)+" "+LocRM.GetString("AmperString")
                  }); 

                  // The frame sides on B and N from r to r+6, then the top edge and two bottom
                  // edges, in the same order as type 0.
                  args =new Object[2];
                  args[0]=r;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=2;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                  args =new Object[2];
                  args[0]=r;
                  args[1]=14;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                  args =new Object[2];
                  args[0]=r;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeTop};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                  // The bottom edge under r+5 separates the nominal values from the header row.
                  args =new Object[2];
                  args[0]=r+5;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+5;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeBottom};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                  args =new Object[2];
                  args[0]=r+6;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeBottom};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                  // The header row uses the same labels as type 0 for columns B to J.
                  args =new Object[2];
                  args[0]=r+6;
                  args[1]=2;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumberTestPointString")});
                  args[1]=3;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(ab), "+LocRM.GetString("VoltString")}); 
                  args[1]=4;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(bc), "+LocRM.GetString("VoltString")}); 
                  args[1]=5;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "U(ca), "+LocRM.GetString("VoltString")}); 
                  args[1]=6;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(a), "+LocRM.GetString("AmperString")}); 
                  args[1]=7;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(b), "+LocRM.GetString("AmperString")}); 
                  args[1]=8;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "I(c), "+LocRM.GetString("AmperString")}); 
                  args[1]=9;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("PowerFactorString")}); 
                  args[1]=10;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { "P, "+LocRM.GetString("WattString")}); 
                  args[1]=11;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  // Column K's label names the NumImp value here instead of the error. The K:L and
                  // M:N merges are the same as in type 0.
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("NumImpString")}); 
                  args[1]=13;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  // The MinString label goes over the max_error values written to M.
                  cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("MinString")}); 

                  // K:L is merged for the NumImp label, then M:N for the MinString label.
                  args =new Object[2];
                  args[0]=r+6;
                  args[1]=11;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=12;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                  args =new Object[2];
                  args[0]=r+6;
                  args[1]=13;
                  cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args[0]=r+6;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  args=new Object[1];args[0]=true;
                  range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  


                   // Separators on the header cells from B to L, as in type 0.
                   for (i=0;i<11;i++)
                   {
                      args =new Object[2];
                      args[0]=r+6;
                      args[1]=2+i;
                      cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                      borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
                      args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                      bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                      args =new Object[1];args[0]=3;
                      bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                   }


                  // The filter and row placement are the same as the other cases.
                  u=1;
                  for (i=0;i<prof_list.Count;i++)
                  {
                    // results[i] supplies every value on the row, so it must exist for each
                    // prof_list index reached.
                    if ((prof_list[i].mode==NominalBlock[_ph].number) && (results[i].state==1))
                    {
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=2;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {u}); 
                        args[1]=3;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Uab.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 
                        args[1]=4;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ubc.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 
                        args[1]=5;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Uca.ToString("0.########");
                        if (temp_s.Length<8)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 
                        args[1]=6;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ia.ToString("0.########");
                        if (temp_s.Length<8)
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 

                        args[1]=7;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ib.ToString("0.########");
                        if (temp_s.Length<8)
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 

                        args[1]=8;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        temp_s=results[i].zam.Ic.ToString("0.########");
                        if (temp_s.Length<8)
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                            cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,8))}); 

                        args[1]=9;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        if (results[i].zam.Kps<0) _count_err=6;else _count_err=5;
                        temp_s=results[i].zam.Kps.ToString("0.######");
                        if (temp_s.Length<_count_err)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {temp_s+" "+Convert.ToString(results[i].zam.LCs)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {temp_s.Substring(0,_count_err)+" "+Convert.ToString(results[i].zam.LCs)}); 

                        args[1]=10;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        // Example for J: -1234.56789 formats as -1234.56789, is cut at nine
                        // characters to -1234.567 and stored as a number.
                        if (results[i].zam.PaktS<0) _count_err=9;else _count_err=8;
                        temp_s=results[i].zam.PaktS.ToString("0.#########");
                        if (temp_s.Length<_count_err)
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s)}); 
                        else
                           cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {Convert.ToDouble(temp_s.Substring(0,_count_err))}); 

                        args[1]=11;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        // NumImp in K takes the place of the error column of type 0, with K:L
                        // merged on the row.
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {results[i].NumImp}); 
                        args[0]=r+6+u;args[1]=11;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args[1]=12;
                        cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        args=new Object[2];args[0]=cell;args[1]=cell1;
                        range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                        args=new Object[1];args[0]=true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  

                        // max_error goes into M and M:N is merged, matching the MinString header.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=13;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        cell.GetType().InvokeMember("Value",BindingFlags.SetProperty,null,cell,new Object[] {results[i].max_error}); 
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=13;
                        cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        args[1]=14;
                        cell1=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                        args=new Object[2];args[0]=cell;args[1]=cell1;
                        range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                        args=new Object[1];args[0]=true;
                        range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  


                        // The row edges match type 0: left edges on B to K and on M, and a right
                        // edge on N.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=2;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=3;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=4;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=5;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=6;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=7;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=8;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=9;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=10;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=11;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=13;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeLeft};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        // The right edge of N keeps the frame line running down the data rows.
                        args =new Object[2];
                        args[0]=r+6+u;
                        args[1]=14;
                        cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                        borders =cell.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,cell,null);
                        args=new Object[1]{(int)XlBordersIndex.xlEdgeRight};
                        bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                        args =new Object[1];args[0]=3;
                        bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);
                        u++;
                     }
                  }
                  // A top edge on the first row below the data closes the table, as in type 0.
                  args =new Object[2];
                  args[0]=r+6+u;
                  args[1]=2;
                  cell=worksheet.GetType().InvokeMember("Cells",BindingFlags.GetProperty,null,worksheet,args);
                  args[0]=r+6+u;
                  args[1]=14;
                  cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
                  args=new Object[2];args[0]=cell;args[1]=cell1;
                  range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
                  borders =range.GetType().InvokeMember("Borders",BindingFlags.GetProperty,null,range,null);
                  args=new Object[1]{(int)XlBordersIndex.xlEdgeTop};
                  bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
                  args =new Object[1];args[0]=3;
                  bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, bb,args);

                  // Advances r by 6 + u + shift_tables, leaving it on the row where the next table
                  // or the date line starts.
                  r+=6+u+shift_tables;

                  break;
              }
              }

           }
           // The testing-date line is written only when EtNumber is not 0. It goes on row r, which
           // after the loop is shift_tables rows below the last table, or 11 + am when no table
           // was written.
           if (EtNumber!=0)
           {
           args =new Object[2];
           args[0]=r;
           // Column last_column-2 places the date two columns left of the table's right edge: L
           // for 14, G for 9. last_column is set only in the case branches, so with no table of
           // type 0, 1 or 2 it keeps whatever value the field already held.
           args[1]=last_column-2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           // ToShortDateString uses the current culture's short date pattern, so the text differs
           // between system locales. Two spaces follow the colon.
           cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new Object[] { LocRM.GetString("TestingDateString")+":  "
           +CalibrationDate.ToShortDateString()
           }); 

           // args still holds r in its first slot from the call above, so only the column changes
           // to fetch both corners of the merge.
           args[1]=last_column-2;
           cell= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args[1]=last_column;
           cell1= worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
           args=new Object[2];args[0]=cell;args[1]=cell1;
           range= worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args); 
           args=new Object[1];args[0]=true;
           // Merging from last_column-2 to last_column gives the date three columns of room. The
           // text already sits in the left corner, which the merge keeps.
           range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);  


           // The date line is bolded through the merged range's Font, like the section headings.
           f=range.GetType().InvokeMember("Font",BindingFlags.GetProperty,null,range,null);
           f.GetType().InvokeMember("Bold",BindingFlags.SetProperty,null,f,new Object[]{true});
           }
        }

	}
}
