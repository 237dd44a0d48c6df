/*
 * Fills an already open worksheet with a report in four parts: device data in rows 3 to 8,
 * optional IvtmInfo readings in rows 11 to 15, one table for each NominalBlock entry, and an
 * optional date line. Every spreadsheet operation is a late-bound call made by name through
 * Type.InvokeMember, so member names and argument types are checked only at run time. A running
 * row counter stacks the tables downward. Each table lists only those results entries whose paired
 * prof_list entry has the block's mode and whose state is 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataCnv;
using System.Reflection;

namespace MivaDex
{
	public partial class ReportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Takes no parameters and returns nothing: all input comes from class fields and all
		/// output goes into worksheet. It overwrites the shared scratch fields args, cell, cell1,
		/// range, f, borders and item. It leaves last_column holding the width of the last table
		/// drawn, so code that runs afterwards must not expect those fields to keep earlier values.
		/// The fields worksheet, LocRM, NominalBlock, prof_list and results must be set before the
		/// call. A null worksheet makes the first GetType call throw NullReferenceException before
		/// anything is written.
		/// </summary>
		private void ExportActivePowerMeter34()
		{
    // i indexes prof_list and heading columns, and j is the character budget when shortening a
    // formatted number. s is the first row of the table being drawn, e indexes NominalBlock, and u
    // numbers the printed rows inside one table, starting from 1. ak holds the text of the current
    // formatted number before it is shortened or parsed back.
    int i,j,s,e,u;
	string ak;
    // Number of extra rows placed in front of the first table. It stays 0 unless the IvtmInfo
    // block is written, in which case it becomes 7 and the tables start at row 18 instead of row
    // 11.
    int sumErrorStr = 0;
    // args is a shared field reused for every call. Each Cells lookup gets a new two-element array
    // holding the row and then the column, here row 3, column 2. A new array is needed because the
    // Range and MergeCells steps in between replace args with arrays of a different shape.
    args = new object[2];
    args[0] = 3;
    args[1] = 2;
    // InvokeMember with BindingFlags.GetProperty reads the indexed Cells property. The returned
    // cell object is kept in the field cell, so the later Value call writes into this exact
    // corner.
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 3;
    args[1] = 8;
    // Same row, column 8, gives the opposite corner, so this header line spans columns 2 to 8.
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    // Range is read with the two cell objects as its arguments, which yields the rectangle between
    // them with both corners included. The integer array is replaced because Range is given the
    // corner cells, not numbers.
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[1] {true};
    // Setting MergeCells to true joins columns 2 to 8 of row 3 into one area. The sequence of
    // reading the corners, building the range and merging repeats for every full-width text line
    // in this method.
    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
    // The text goes into cell, the top-left corner of the merged range, which is the cell a merged
    // area displays. It is the MeterString resource, a colon and DeviceName. Every header line
    // below follows the same pattern of label, colon and value.
    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("MeterString") + ": " + DeviceName});
    // Font is read from the whole range, not only from cell, and its Bold property is set. Rows 6
    // to 8 of the header skip this step and keep the default weight.
    f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
    f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
    args = new object[2];
    args[0] = 4;
    args[1] = 2;
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 4;
    args[1] = 8;
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[1] {true};
    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
    // Row 4 carries the Number field, merged and bold like row 3. Row 5 is never touched, so it is
    // an empty gap inside the header block.
    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("SerialNumberString1") + ": " + Number});
    f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
    f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
    // Rows 6, 7 and 8 follow. Each is merged over columns 2 to 8 without the Bold step.
    args = new object[2];
    args[0] = 6;
    args[1] = 2;
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 6;
    args[1] = 8;
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[1] {true};
    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
    // Year is appended through string concatenation, which calls its ToString, so the text depends
    // on the field's type.
    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("YearOfReleaseString1") + ": " + Year});
    args = new object[2];
    args[0] = 7;
    args[1] = 2;
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 7;
    args[1] = 8;
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[1] {true};
    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
    // Class is converted explicitly with Convert.ToString, which uses the current culture when the
    // value is numeric.
    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("ClassString1") + ": " + Convert.ToString(Class)});
    args = new object[2];
    args[0] = 8;
    args[1] = 2;
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 8;
    args[1] = 8;
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[1] {true};
    range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
    // Row 8 is built only from two resource strings and holds no field value, so it reads the same
    // for every export made by this method.
    cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("SchemConnectionString1") + ": " + LocRM.GetString("Ph34String1")});
    // When exists is true, rows 11 to 15 receive a bold heading in row 11, an empty row 12, and
    // three value lines in rows 13 to 15, all merged over columns 2 to 8. When exists is false
    // nothing is written there and the first table begins at row 11.
    if(IvtmInfo.exists == true)
    {
      args = new object[2];
      args[0] = 11;
      args[1] = 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[0] = 11;
      args[1] = 8;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[1] {true};
      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
      // Row 11 holds only the MeteoParametersString heading. It is the only bold row of this
      // block.
      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("MeteoParametersString")});
      f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
      f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
      args = new object[2];
      args[0] = 13;
      args[1] = 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[0] = 13;
      args[1] = 8;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[1] {true};
      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
      // temperature is formatted with its own ToString and followed by the literal " C". Nothing
      // is rounded here, so the cell shows whatever precision that ToString produces.
      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("TemperatureString") + ": " + IvtmInfo.temperature.ToString() + " C" });
      args = new object[2];
      args[0] = 14;
      args[1] = 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[0] = 14;
      args[1] = 8;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[1] {true};
      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
      // davlenie gets its unit from the DavlenieOboznString resource rather than from a literal,
      // so both the label and the unit come from resources.
      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("DavlenieString") +": "+ IvtmInfo.davlenie.ToString()+" " +LocRM.GetString("DavlenieOboznString")});
      args = new object[2];
      args[0] = 15;
      args[1] = 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[0] = 15;
      args[1] = 8;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[1] {true};
      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
      // vlazhnost is followed by a literal space and a percent sign.
      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("VlazhnostString") +": "+ IvtmInfo.vlazhnost.ToString()+" " + "%"});
      // Setting sumErrorStr to 7 moves the first table from row 11 to row 18 (11 + 7), which
      // leaves rows 16 and 17 empty below the row 15 line.
      sumErrorStr = 7;
    }
    // Borders are drawn here around the header block, rows 3 to 8 and columns 2 to 8. Each of the
    // four steps reads Borders from a one-column or one-row range, picks one entry with Item, and
    // sets its Weight to 3. This first step uses item 1 on column 2, rows 3 to 8.
    args = new object[2];
    args[0] = 3;
    args[1] = 2;
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 8;
    args[1] = 2;
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
    args = new object[1] {1};
    // The one-element args array is reused. After Item has returned, its single slot is
    // overwritten with 3 and passed to the Weight setter, so the Item index and the weight share
    // one array.
    item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
    args[0] = 3;
    item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

    // Item 2 goes on column 8, rows 3 to 8.
    args = new object[2];
    args[0] = 3;
    args[1] = 8;
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 8;
    args[1] = 8;
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
    args = new object[1] {2};
    item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
    args[0] = 3;
    item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

    // Item 3 goes on row 3, columns 2 to 8.
    args = new object[2];
    args[0] = 3;
    args[1] = 2;
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 3;
    args[1] = 8;
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
    args = new object[1] {3};
    item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
    args[0] = 3;
    item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

    // Item 4 goes on row 8, columns 2 to 8. Together the four steps put weight 3 on items 1 to 4
    // along the first column, the last column, the first row and the last row of the header block.
    args = new object[2];
    args[0] = 8;
    args[1] = 2;
    cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args[0] = 8;
    args[1] = 8;
    cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
    args = new object[2] {cell, cell1};
    range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
    borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
    args = new object[1] {4};
    item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
    args[0] = 3;
    item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

    // IvtmInfo.exists is tested again, so the same four-step border pattern is drawn only when
    // rows 11 to 15 were filled above. It puts items 1 to 4 on column 2, column 8, row 11 and row
    // 15.
    if(IvtmInfo.exists == true)
    {
      args = new object[2];
      args[0] = 11;
      args[1] = 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[0] = 15;
      args[1] = 2;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
      args = new object[1] {1};
      item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
      args[0] = 3;
      item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

      args = new object[2];
      args[0] = 11;
      args[1] = 8;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[0] = 15;
      args[1] = 8;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
      args = new object[1] {2};
      item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
      args[0] = 3;
      item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

      args = new object[2];
      args[0] = 11;
      args[1] = 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[0] = 11;
      args[1] = 8;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
      args = new object[1] {3};
      item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
      args[0] = 3;
      item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

      args = new object[2];
      args[0] = 15;
      args[1] = 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[0] = 15;
      args[1] = 8;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
      args = new object[1] {4};
      item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
      args[0] = 3;
      item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
    }
    // s is the first row of the next table: 11 without the IvtmInfo block and 18 with it. Each
    // table uses rows s to s + 7 for its caption, nominal values and column headings. It then
    // takes one row for each printed result, and s moves past the table afterwards.
    s = 11 + sumErrorStr;
    // NominalBlock is walked in list order, and the tables are placed one below another in that
    // order. With an empty NominalBlock no table is drawn, s stays at 11 or 18, and last_column
    // keeps whatever value it held before this method was called.
    for(e = 0; e < NominalBlock.Count; e++)
    {
      // Type selects the table layout, and only 0, 1 and 2 have cases. Any other value passes
      // through the switch without drawing anything, so s and last_column stay unchanged and the
      // next block is drawn where this one would have been.
      byte Type = NominalBlock[e].Type;
      switch(Type)
      {
        case 0: 
          // last_column records the right edge of this table, so the optional date line after the
          // loop lines up with the last table drawn. For type 0 it is 16.
          last_column = 16;
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // The caption joins the ActivePowerString and PowerString resources with a space. It is
          // merged across columns 2 to 16 and set bold.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("ActivePowerString")+" "+LocRM.GetString("PowerString")});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 1;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s+1;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Const from the current NominalBlock entry is converted with Convert.ToString and
          // placed between the ConstString1 and ConstActivePowerObString resources. This row is
          // bold as well.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[e].Const) + " " + LocRM.GetString("ConstActivePowerObString")});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 3;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 3;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Row s + 3 is a bold subheading, and rows s + 4 to s + 6 below it are plain.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("NominalValuesString") + ": "});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 4;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 4;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Unom, ULinnom and Inom of the current block fill rows s + 4, s + 5 and s + 6. Each has
          // a resource label in front and a resource unit after it.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(NominalBlock[e].Unom) + " " + LocRM.GetString("VoltString")});
          args = new object[2];
          args[0] = s + 5;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 5;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(NominalBlock[e].ULinnom) + " " + LocRM.GetString("VoltString")});
          args = new object[2];
          args[0] = s + 6;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 6;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[e].Inom) + " " + LocRM.GetString("AmperString")});
          // The caption area, rows s to s + 7, gets the same pattern as the header block: item 1
          // on column 2, item 2 on column 16, and item 3 on row s. The item 4 steps below go on
          // rows s + 6 and s + 7.
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 2;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {1};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s;
          args[1] = 16;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {2};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {3};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

          // Item 4 is set on row s + 6 and again on row s + 7, so both the last nominal-value row
          // and the heading row receive it.
          args = new object[2];
          args[0] = s + 6;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 6;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {4};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s + 7;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {4};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

          // Row s + 7 holds the column headings. Column 2 numbers the point, columns 3 to 8 carry
          // the literal prefixes U(a) to I(c) with resource units, and columns 9 to 11 use the
          // PowerFactorString label with (a), (b) and (c). Column 12 holds P, column 13 the error
          // label and column 15 the ErrorLimitString1 label. Only args[1] changes between these
          // calls because the row stays s + 7.
          args = new object[2];
          args[0] = s + 7;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("NumberTestPointString")});
          args[1] = 3;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(a), " + LocRM.GetString("VoltString")});
          args[1] = 4;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(b), " + LocRM.GetString("VoltString")});
          args[1] = 5;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(c), " + LocRM.GetString("VoltString")});
          args[1] = 6;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"I(a), " + LocRM.GetString("AmperString")});
          args[1] = 7;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"I(b), " + LocRM.GetString("AmperString")});
          args[1] = 8;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"I(c), " + LocRM.GetString("AmperString")});
          args[1] = 9;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PowerFactorString")+" (a)"});
          args[1] = 10;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PowerFactorString")+" (b)"});
          args[1] = 11;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PowerFactorString")+" (c)"});
          args[1] = 12;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"P, " + LocRM.GetString("WattString")});
          args[1] = 13;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("ErrorString")+", %"});
          // Column 14 gets no heading because the next step merges it into column 13. Column 16 is
          // likewise merged into column 15.
          args[1] = 15;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("ErrorLimitString1")});
          // In the heading row, columns 13 and 14, and then columns 15 and 16, are merged so each
          // of the two last labels spans two columns. Every data row repeats the same two merges.
          args = new object[2];
          args[0] = s+7;
          args[1] = 13;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[1] = 14;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          args = new object[2];
          args[0] = s + 7;
          args[1] = 15;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Each cell from column 2 to column 14 of the heading row (13 cells, i = 0 to 12) gets
          // item 2 with weight 3. Column 15 is not in the loop. The merged 15 to 16 area already
          // has item 2 on column 16 from the earlier column-16 step, which covers rows s to s + 7.
          for(i = 0; i < 13; i++)
          {
            args = new object[2];
            args[0] = s + 7;
            args[1] = 2 + i;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
            args = new object[1] {2};
            item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          }
          // u is both the printed point number and the row offset, so the first printed result
          // lands in row s + 8 (s + 7 + 1) and shows 1. u advances only when a row is written, so
          // the numbering has no gaps even when results are skipped.
          u = 1;
          for(i = 0; i < prof_list.Count; i++)
          {
            // A result is printed in this table only if its prof_list entry's mode equals this
            // block's number and its state is 1. prof_list and results are read with the same
            // index i, so entry i of one is paired with entry i of the other. A result whose mode
            // matches no block number appears in no table.
            if(prof_list[i].mode == NominalBlock[e].number && results[i].state == 1)
            {
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 2;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // u is passed as a boxed int, so column 2 receives a number rather than text.
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {u});
              args[1] = 3;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // Ua is formatted with up to eight decimals, rounded and with trailing zeros
              // dropped. The text is then cut to at most eight characters and parsed back to a
              // double. For 220.123456789 the text is 220.12345679, the cut keeps 220.1234, and
              // the cell gets 220.1234. For 57.7 the text is shorter than eight characters and is
              // used whole.
              ak = results[i].zam.Ua.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 4;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // Ub in column 4, and Uc in column 5 below, use the same format-and-cut rule as Ua.
              ak = results[i].zam.Ub.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 5;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Uc.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 6;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // The currents Ia, Ib and Ic in columns 6 to 8 follow the same eight-character rule.
              // For 5.00012345678 the text 5.00012346 is cut to 5.000123.
              ak = results[i].zam.Ia.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 7;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Ib.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 8;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Ic.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 9;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // The character budget j allows one extra character for a minus sign: 5 for a
              // non-negative Kpa and 6 for a negative one. 0.8660254 formats as 0.866025 and is
              // cut to 0.866. -0.8660254 formats as -0.866025 and is cut to -0.866, so with a
              // one-digit integer part both keep three decimals.
              if(results[i].zam.Kpa < 0)
                j = 6;
              else
                j = 5;
              // Unlike the voltage and current columns, the Kp columns are written as text: the
              // shortened digits, a space, and LCa converted with Convert.ToString. A value of 1
              // formats as just 1 and is used whole because it is shorter than j.
              ak = results[i].zam.Kpa.ToString("0.######");
              if(ak.Length < j)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak + " " + Convert.ToString(results[i].zam.LCa)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak.Substring(0, j) + " " + Convert.ToString(results[i].zam.LCa)});
              args[1] = 10;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // Kpb with LCb in column 10, and Kpc with LCc in column 11 below, use the same
              // sign-dependent budget of 5 or 6 characters.
              if(results[i].zam.Kpb < 0)
                j = 6;
              else
                j = 5;
              ak = results[i].zam.Kpb.ToString("0.######");
              if(ak.Length < j)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak + " " + Convert.ToString(results[i].zam.LCb)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak.Substring(0, j) + " " + Convert.ToString(results[i].zam.LCb)});
              args[1] = 11;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              if(results[i].zam.Kpc < 0)
                j = 6;
              else
                j = 5;
              ak = results[i].zam.Kpc.ToString("0.######");
              if(ak.Length < j)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak + " " + Convert.ToString(results[i].zam.LCc)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak.Substring(0, j) + " " + Convert.ToString(results[i].zam.LCc)});
              args[1] = 12;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // PaktS gets a nine-decimal format and a budget of 8 characters, or 9 when it is
              // negative, and is parsed back to a number. 1096.9876543 formats as 1096.9876543 and
              // is cut to 1096.987. -1096.9876543 becomes -1096.987 with the larger budget.
              if(results[i].zam.PaktS < 0)
                j = 9;
              else
                j = 8;
              ak = results[i].zam.PaktS.ToString("0.#########");
              if(ak.Length < j)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, j))});
              args[1] = 13;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // Column 13 receives results[i].error as it is, with no formatting or shortening, so
              // the cell shows that member's own type and precision.
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].error});
              // Columns 13 and 14 of this data row are merged so the error value sits under the
              // merged heading. The value was written into the top-left cell first, and the merged
              // area shows that cell.
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 13;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args[1] = 14;
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] {cell, cell1};
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] {true};
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 15;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // max_error goes unformatted into column 15, which is then merged with column 16 in
              // the same way.
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error});
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 15;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args[1] = 16;
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] {cell, cell1};
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] {true};
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              // Each data cell from column 2 to 13, and column 15, gets border item 1 with weight
              // 3, one cell at a time. Column 14 is skipped because it is the right half of the
              // merged 13 to 14 pair. Column 16 gets item 2 at the end instead.
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 2;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 3;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 4;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null , cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 5;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null , worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 6;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 7;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 8;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 9;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 10;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 11;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 12;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 13;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              // Column 15 comes directly after 13, skipping 14.
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 15;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              // Column 16 gets item 2, matching the column-16 border of the caption area above.
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 16;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {2};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              // u advances only after a whole row has been written, so the next printed result
              // goes one row lower.
              u++;
            }
          }
          // After the loop, u is one more than the number of printed rows, so s + 7 + u is the
          // first row below the data. Item 3 with weight 3 is set on that row across columns 2 to
          // 16. With s = 11 and three printed results, the data fills rows 19 to 21, u ends at 4
          // and this row is 22. With no printed results, u stays 1 and this is row 19, right under
          // the headings.
          args = new object[2];
          args[0] = s + 7 + u;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7 + u;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {3};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          // s jumps to the row below the data plus shift_tables extra rows. Continuing the
          // example, s becomes 22 + shift_tables. When shift_tables is 0, the next caption starts
          // on the row that just took item 3.
          s = s + 7 + u + shift_tables;
          break;
        // Type 1 draws a narrower table over columns 2 to 9 with the same caption rows. Row s + 6
        // is merged but left blank, and the data rows hold only the three U values, NumImp and
        // max_error. Its heading row and its data rows merge columns 6 with 7 and 8 with 9.
        case 1 : 
          // If this is the last table, the date line after the loop lands in columns 7 to 9.
          last_column = 9;
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // The caption is the SamohodMode resource on its own, merged over columns 2 to 9 and
          // bold.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("SamohodMode")});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 1;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s+1;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Const is shown as in type 0, with the same resource label and unit.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[e].Const) + " " + LocRM.GetString("ConstActivePowerObString")});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 3;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 3;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("NominalValuesString") + ": "});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 4;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 4;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Only Unom and ULinnom are shown, and no current line follows.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(NominalBlock[e].Unom) + " " + LocRM.GetString("VoltString")});
          args = new object[2];
          args[0] = s + 5;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 5;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(NominalBlock[e].ULinnom) + " " + LocRM.GetString("VoltString")});
          args = new object[2];
          args[0] = s + 6;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 6;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Row s + 6 is still merged and receives an empty string, which keeps the headings at
          // row s + 7 as in the other layouts.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {""});
          // Borders for rows s to s + 7 follow the type 0 pattern, with column 9 as the right-hand
          // column for item 2.
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 2;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {1};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s;
          args[1] = 9;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {2};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {3};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

          args = new object[2];
          args[0] = s + 6;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 6;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {4};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s + 7;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {4};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

          // Column 2 holds the point number heading, columns 3 to 5 hold U(a) to U(c), column 6
          // the NumImpString label and column 8 the DopuskString label. Columns 7 and 9 stay empty
          // because they are merged into columns 6 and 8 next.
          args = new object[2];
          args[0] = s + 7;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("NumberTestPointString")});
          args[1] = 3;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(a), " + LocRM.GetString("VoltString")});
          args[1] = 4;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(b), " + LocRM.GetString("VoltString")});
          args[1] = 5;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(c), " + LocRM.GetString("VoltString")});
          args[1] = 6;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("NumImpString")});
          args[1] = 8;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("DopuskString")});
          // Columns 6 and 7, then columns 8 and 9, of the heading row are merged. The data rows
          // repeat both merges.
          args = new object[2];
          args[0] = s+7;
          args[1] = 6;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[1] = 7;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          args = new object[2];
          args[0] = s + 7;
          args[1] = 8;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Item 2 goes on each heading cell from column 2 to 7 (i = 0 to 5). Column 9 already has
          // item 2 from the column-9 step above, and column 8 is not in the loop.
          for(i = 0; i < 6; i++)
          {
            args = new object[2];
            args[0] = s + 7;
            args[1] = 2 + i;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
            args = new object[1] {2};
            item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          }
          // Numbering and row placement work as in type 0, so the first printed result goes to row
          // s + 8.
          u = 1;
          for(i = 0; i < prof_list.Count; i++)
          {
            // The selection rule is the same as in type 0: matching mode and state 1, with
            // prof_list and results paired by index.
            if(prof_list[i].mode == NominalBlock[e].number && results[i].state == 1)
            {
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 2;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {u});
              args[1] = 3;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // The three voltages use the same eight-character format-and-cut rule as in type 0.
              ak = results[i].zam.Ua.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 4;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Ub.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 5;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Uc.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 6;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // NumImp is written unformatted into column 6, which is then merged with column 7.
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].NumImp});
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 6;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args[1] = 7;
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] {cell, cell1};
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] {true};
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 8;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // max_error is written into column 8 and merged with column 9. This layout has no
              // separate error column.
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error});
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 8;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args[1] = 9;
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] {cell, cell1};
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] {true};
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              // Item 1 with weight 3 goes on columns 2 to 6 and on column 8. Column 7, the right
              // half of a merged pair, is skipped, and column 9 gets item 2.
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 2;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 3;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 4;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null , cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 5;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null , worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 6;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 8;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 9;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {2};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              // u advances once for each printed result.
              u++;
            }
          }
          // Item 3 goes on the first row below the data, across columns 2 to 9, as in type 0.
          args = new object[2];
          args[0] = s + 7 + u;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7 + u;
          args[1] = 9;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {3};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          // s moves to the row below the data plus shift_tables, exactly as in type 0.
          s = s + 7 + u + shift_tables;
          break;
        // Type 2 uses the type 0 frame and columns 2 to 16, with three differences. The caption
        // adds the ChuvstvMode1 resource after a comma. Column 13 shows NumImp under the
        // NumImpString heading instead of the error value. Column 15 is headed by the MinString
        // resource while still holding max_error.
        case 2 : 
          // The width is the same as type 0, so a date line after this table lands in columns 14
          // to 16.
          last_column = 16;
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // The caption is the type 0 caption followed by a comma, three spaces and the
          // ChuvstvMode1 resource.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("ActivePowerString") + " " + LocRM.GetString("PowerString") + ",   " + LocRM.GetString("ChuvstvMode1")});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 1;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s+1;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("ConstString1") + ": " + Convert.ToString(NominalBlock[e].Const) + " " + LocRM.GetString("ConstActivePowerObString")});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 3;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 3;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("NominalValuesString") + ": "});
          f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
          f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
          args = new object[2];
          args[0] = s + 4;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 4;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PhaseVoltageString") + ": " + Convert.ToString(NominalBlock[e].Unom) + " " + LocRM.GetString("VoltString")});
          args = new object[2];
          args[0] = s + 5;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 5;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("LineVoltageString") + ": " + Convert.ToString(NominalBlock[e].ULinnom) + " " + LocRM.GetString("VoltString")});
          args = new object[2];
          args[0] = s + 6;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 6;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Rows s + 4 to s + 6 hold Unom, ULinnom and Inom exactly as in type 0.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("CurrentString") + ": " + Convert.ToString(NominalBlock[e].Inom) + " " + LocRM.GetString("AmperString")});
          // The caption-area borders repeat the type 0 steps, with column 16 as the right-hand
          // column.
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 2;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {1};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s;
          args[1] = 16;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {2};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {3};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

          args = new object[2];
          args[0] = s + 6;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 6;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {4};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          args = new object[2];
          args[0] = s + 7;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {4};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);

          // The headings match type 0 except in columns 13 and 15.
          args = new object[2];
          args[0] = s + 7;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("NumberTestPointString")});
          args[1] = 3;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(a), " + LocRM.GetString("VoltString")});
          args[1] = 4;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(b), " + LocRM.GetString("VoltString")});
          args[1] = 5;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"U(c), " + LocRM.GetString("VoltString")});
          args[1] = 6;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"I(a), " + LocRM.GetString("AmperString")});
          args[1] = 7;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"I(b), " + LocRM.GetString("AmperString")});
          args[1] = 8;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"I(c), " + LocRM.GetString("AmperString")});
          args[1] = 9;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PowerFactorString")+" (a)"});
          args[1] = 10;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PowerFactorString")+" (b)"});
          args[1] = 11;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("PowerFactorString")+" (c)"});
          args[1] = 12;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {"P, " + LocRM.GetString("WattString")});
          args[1] = 13;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          // Column 13 is headed by the NumImpString resource instead of the error label of type 0.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] { LocRM.GetString("NumImpString")});
          args[1] = 15;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          // Column 15 is headed by the MinString resource.
          cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("MinString")});
          args = new object[2];
          args[0] = s+7;
          args[1] = 13;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[1] = 14;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          args = new object[2];
          args[0] = s + 7;
          args[1] = 15;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[1] {true};
          range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
          // Item 2 goes on heading cells 2 to 14, as in type 0.
          for(i = 0; i < 13; i++)
          {
            args = new object[2];
            args[0] = s + 7;
            args[1] = 2 + i;
            cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
            borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
            args = new object[1] {2};
            item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
            args[0] = 3;
            item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          }

          // Numbering and row offsets follow the same rule as in the other layouts.
          u = 1;
          for(i = 0; i < prof_list.Count; i++)
          {
            // The selection rule is the same: mode equal to this block's number and state 1.
            if(prof_list[i].mode == NominalBlock[e].number && results[i].state == 1)
            {
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 2;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {u});
              args[1] = 3;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // Voltages and currents follow the eight-character rule, and the Kp and PaktS
              // columns use the sign-dependent budgets, exactly as in type 0.
              ak = results[i].zam.Ua.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 4;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Ub.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 5;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Uc.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 6;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Ia.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 7;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Ib.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 8;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              ak = results[i].zam.Ic.ToString("0.########");
              if(ak.Length < 8)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, 8))});
              args[1] = 9;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              if(results[i].zam.Kpa < 0)
                j = 6;
              else
                j = 5;
              ak = results[i].zam.Kpa.ToString("0.######");
              if(ak.Length < j)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak + " " + Convert.ToString(results[i].zam.LCa)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak.Substring(0, j) + " " + Convert.ToString(results[i].zam.LCa)});
              args[1] = 10;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              if(results[i].zam.Kpb < 0)
                j = 6;
              else
                j = 5;
              ak = results[i].zam.Kpb.ToString("0.######");
              if(ak.Length < j)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak + " " + Convert.ToString(results[i].zam.LCb)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak.Substring(0, j) + " " + Convert.ToString(results[i].zam.LCb)});
              args[1] = 11;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              if(results[i].zam.Kpc < 0)
                j = 6;
              else
                j = 5;
              ak = results[i].zam.Kpc.ToString("0.######");
              if(ak.Length < j)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak + " " + Convert.ToString(results[i].zam.LCc)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {ak.Substring(0, j) + " " +Convert.ToString(results[i].zam.LCc)});
              args[1] = 12;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              if(results[i].zam.PaktS < 0)
                j = 9;
              else
                j = 8;
              ak = results[i].zam.PaktS.ToString("0.#########");
              if(ak.Length < j)
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak)});
              else
                cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {Convert.ToDouble(ak.Substring(0, j))});
              args[1] = 13;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // NumImp takes the place of the type 0 error value. It is written without formatting
              // into column 13, which is then merged with 14.
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].NumImp});
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 13;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args[1] = 14;
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] {cell, cell1};
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] {true};
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 15;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              // max_error still fills the merged columns 15 and 16, although the heading above
              // differs from type 0.
              cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {results[i].max_error});
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 15;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args[1] = 16;
              cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[2] {cell, cell1};
              range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
              args = new object[1] {true};
              range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
              // The per-cell borders follow type 0: item 1 on columns 2 to 13 and 15, item 2 on
              // column 16.
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 2;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 3;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 4;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null , cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 5;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null , worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 6;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 7;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 8;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 9;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 10;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 11;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 12;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 13;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 15;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {1};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              args = new object[2];
              args[0] = s + 7 + u;
              args[1] = 16;
              cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
              borders = cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, cell, null);
              args = new object[1] {2};
              item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
              args[0] = 3;
              item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
              // u advances once for each printed result.
              u++;
            }
          }
          // Item 3 goes on the row just below the data, across columns 2 to 16.
          args = new object[2];
          args[0] = s + 7 + u;
          args[1] = 2;
          cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args[0] = s + 7 + u;
          args[1] = 16;
          cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
          args = new object[2] {cell, cell1};
          range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
          borders = range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null, range, null);
          args = new object[1] {3};
          item = borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, borders, args);
          args[0] = 3;
          item.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null, item, args);
          // s moves below this table plus shift_tables.
          s = s + 7 + u + shift_tables;
          break;
      }
    }
    // The date line is written only when EtNumber is non-zero. It goes into row s, which after the
    // loop is the row below the last table plus shift_tables. When no table was drawn, s is still
    // row 11 or 18.
    if (EtNumber != 0)
	{
      args = new object[2];
      args[0] = s;
      // The text starts two columns to the left of last_column and is merged up to it: columns 14
      // to 16 after a type 0 or 2 table, and columns 7 to 9 after a type 1 table. last_column is
      // set only inside the loop, so the position follows the last table drawn, or the field's
      // earlier value if no table was drawn.
      args[1] = last_column - 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      // ToShortDateString formats CalibrationDate with the current culture's short date pattern.
      // It follows the TestingDateString resource, a colon and two spaces.
      cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[] {LocRM.GetString("TestingDateString") + ":  " + CalibrationDate.ToShortDateString()});
      // args still holds row s, so setting the column to last_column - 2 fetches the same cell
      // again as the first corner of the merge range.
      args[1] = last_column - 2;
      cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args[1] = last_column;
      cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[2] {cell, cell1};
      range = worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, worksheet, args);
      args = new object[1] {true};
      // The value was written before merging and sits in the top-left cell, which is the cell the
      // merged area shows. Bold is then applied to the whole merged range.
      range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null, range, args);
      f = range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, range, null);
      f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, f, new object[] {true});
    }
}
	}
}
