/*
 * Exports the report form's calibration results in two ways: as a binary-serialized results file,
 * and into an Excel workbook driven through late-bound calls. The save handler copies the form's
 * device, method and meteo fields into a __IO_RESULTS object. It keeps only results whose state is
 * 1, grouped under their nominal blocks, and writes the file only when at least one such result
 * exists. The Excel handler attaches to or starts Excel, adds a workbook and takes its first
 * worksheet. It then dispatches on MetodType, Schem, PowerType and PreobType to one export
 * routine. The fill helpers write into each target that is set among ws, doc and grid_table, so
 * one fill routine can feed an Excel sheet, a Word table and the window's DataTable.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Resources;
using System.Reflection; 
using DataCnv;

namespace MivaDex
{
    public partial class ReportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Proposes a file name, lets the user pick a .pvr path, and builds a results object from
        /// the form's fields. It copies in only the completed results, grouped by nominal, and
        /// serializes the object to the chosen path. When nothing has state 1, it shows a message
        /// and writes no file. Any exception from these steps ends in the catch below.
        /// </summary>
        private void SaveResultsButton_Click(object sender, System.EventArgs e)
        {
            // Declared outside the try so the catch can close a stream that was opened before
            // serialization failed.
            FileStream s = null;

            try
            {
            // The two branches differ only in the trailing type code: PowerType for MetodType 0,
            // PreobType for every other value.
            if (MetodType == 0)
            {
                    // The name has the form DeviceName^Number^DDMMYYYY^HHMMSS^code. Each date and
                    // time part is zero-padded by its format, so day 5 becomes "05" and the year
                    // always has four digits.
                    SaveResultsFileDialog.FileName = DeviceName + "^" + 
                        Number + "^" + CalibrationDate.Day.ToString("00") + CalibrationDate.Month.ToString("00") + 
                        CalibrationDate.Year.ToString("0000") + "^" +
                        CalibrationDate.Hour.ToString("00") + CalibrationDate.Minute.ToString("00") + 
                        CalibrationDate.Second.ToString("00") + "^" + Convert.ToString(PowerType);
            }
            else
            {
                SaveResultsFileDialog.FileName = DeviceName + "^" +
                        Number + "^" + CalibrationDate.Day.ToString("00") + CalibrationDate.Month.ToString("00") +
                        CalibrationDate.Year.ToString("0000") + "^" +
                        CalibrationDate.Hour.ToString("00") + CalibrationDate.Minute.ToString("00") +
                        CalibrationDate.Second.ToString("00") + "^" + Convert.ToString(PreobType);
            }

            // The filter label comes from the localized resources; only the *.pvr extension is
            // offered.
            SaveResultsFileDialog.Filter = LocRM.GetString("ResultsFileString") + " (*.pvr)|*.pvr";
            // Cancel leaves without building or writing anything. Otherwise FileName holds the
            // path the user confirmed, which may differ from the proposed name.
            if(SaveResultsFileDialog.ShowDialog() == DialogResult.Cancel)
                return;    

                __IO_RESULTS io_res = new __IO_RESULTS();

                // Each saved object is stamped with record version 1, alongside the copied form
                // fields.
                io_res.Version = 1;

                io_res.MetodName = MetodName;
                io_res.MetodType = MetodType;
                io_res.Schem = Schem;
                io_res.Class = Class;
                io_res.DeviceName = DeviceName;
                io_res.Number = Number;
                io_res.Year = Year;
                io_res.PowerType = PowerType;
                io_res.PreobType = PreobType;
                io_res.PreobOutput = PreobOutput;
                io_res.Min = Min;
                io_res.Max = Max;
                io_res.PerMin = PerMin;
                io_res.PerMax = PerMax;
                io_res.ErrorType = ErrorType;
                io_res.StrPreobOutput = StrPreobOutput;
                io_res.CalibrationDate = CalibrationDate;
                io_res.EtDevice = EtDevice;
                io_res.EtNumber = EtNumber;
                io_res.EtVersion = EtVersion;
               

                // Meteo readings are copied only when the meteo device reported data. Otherwise
                // the fields get an empty device name and zero readings, so they are never left at
                // whatever the constructor set.
                if (IvtmInfo.exists == true)
                {
                 
                    io_res.MeteoDevice = IvtmInfo.type;
                    io_res.Temperature = IvtmInfo.temperature;
                    io_res.Davlenie = IvtmInfo.davlenie;
                    io_res.Vlazhnost = IvtmInfo.vlazhnost;
                }
                else
                {
                   
                    io_res.MeteoDevice = "";
                    io_res.Temperature = 0.0f;
                    io_res.Davlenie = 0;
                    io_res.Vlazhnost =0.0f;
                }    

                //cikl po nominalam
                bool IsNominalExists, IsResultsExists;

                // IsResultsExists stays true once any nominal contributes a result;
                // IsNominalExists is reset for each nominal in the loop.
                IsNominalExists = false;
                IsResultsExists = false;


                // For each nominal block, scans every profile. The same index j reads both
                // prof_list and results, so the two lists must be parallel and results at least as
                // long as prof_list. Example: nominal numbers 1 and 2, profile modes [1,2,1],
                // states [1,0,0]. Only j=0 is copied, nominal 1 is kept and nominal 2 is dropped.
                for (int i = 0; i < NominalBlock.Count; i++)
                {
                    IsNominalExists = false;
                    for (int j = 0; j < prof_list.Count; j++)
                    {
                        // A profile is saved only when its mode equals the nominal's number and
                        // its result state is 1. If two nominal blocks share a number, a matching
                        // profile is copied once for each block.
                        if (prof_list[j].mode == NominalBlock[i].number &&
                            results[j].state == 1)
                        {
                            IsNominalExists = true;
                            IsResultsExists = true;
                            // Result and profile are appended together so their indexes stay
                            // aligned in the saved object. They come out ordered by nominal, not
                            // by their original position.
                            io_res.results.Add(results[j]);
                            io_res.prof_list.Add(prof_list[j]);
                        }
                    }

                    // A nominal block goes into the file only if at least one completed result
                    // belongs to it.
                    if (IsNominalExists)
                    {
                        io_res.NominalBlock.Add(NominalBlock[i]);
                    }
                }

                // The file is created only when at least one completed result was collected.
                // Otherwise the user's chosen path is left untouched.
                if(IsResultsExists == true)
                {
                    // FileMode.Create overwrites an existing file of that name.
                    s = new FileStream(SaveResultsFileDialog.FileName, FileMode.Create, FileAccess.Write);

                    // BinaryFormatter writes the whole object graph, so __IO_RESULTS and
                    // everything it holds must be serializable or Serialize throws, which lands in
                    // the catch.
                    BinaryFormatter sfmt = new BinaryFormatter();
                    sfmt.Serialize(s, io_res);
                    s.Close();
                }
                else
                {
                    // Shown when no result with state 1 matched any nominal.
                    System.Windows.Forms.MessageBox.Show(LocRM.GetString("CalibrationErrorString18"), "MivaDex",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

            }
            catch (Exception)
            {
                // Closes the stream if it was opened before the failure, then reports with a stop
                // icon. The same message covers dialog, copying and serialization errors alone.
                if (s != null) s.Close();
                MessageBox.Show(LocRM.GetString("CalibrationErrorString19"), "MivaDex",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        //---------------------------------------------------------------------
        private void ExportExcelButton_Click(object sender, System.EventArgs e)
        {
            // appProgID, excel, excelType and the workbook objects set below are members of the
            // form, not locals, so they keep their values after the handler returns.
            appProgID = "Excel.Application";
            excel = null;
            excelType = null;

            try
            {
                // GetActiveObject attaches to an Excel instance that is already running. When none
                // is registered it throws, and the catch creates a new one instead.
                excel = Marshal.GetActiveObject(appProgID);
                excelType = Type.GetTypeFromProgID(appProgID);
            }
            catch (Exception)
            {
                // CreateObject starts Excel by its ProgID on Windows; under Mono it finds the class
                // of that name among the program's assemblies (the stand-in in stubs/Office).
                excel = Microsoft.VisualBasic.Interaction.CreateObject(appProgID);
                excelType = excel.GetType();
            }

            // If no Excel object could be obtained, nothing is exported and no workbook is
            // created.
            if (excel == null)
                return;

            // Every Excel call is late-bound through InvokeMember, so member names are resolved by
            // name at run time and a misspelling fails only then.
            workbooks = excel.GetType().InvokeMember("Workbooks",
                BindingFlags.GetProperty, null, excel, null);
            // Asks the Workbooks collection for Add; the returned object is the new workbook whose
            // sheets are fetched next.
            workbook = workbooks.GetType().InvokeMember("Add",
                BindingFlags.GetProperty, null, workbooks, null);
            worksheets = workbook.GetType().InvokeMember("Worksheets",
                        BindingFlags.GetProperty, null, workbook, null);
            // Excel collections are 1-based, so Item(1) is the first worksheet of the new
            // workbook.
            args = new object[] { 1 };
            worksheet = worksheets.GetType().InvokeMember("Item", 
                        BindingFlags.GetProperty, null, worksheets, args);


            // Meters (MetodType 0) are dispatched by scheme, then by power type. Every other
            // MetodType is treated as a converter and dispatched by converter type, then by
            // scheme.
            if (MetodType == 0)
            {
                // Only Schem 0, 1 and 2 are handled. Any other value exports nothing, but Excel is
                // still made visible with an empty workbook.
                switch (Schem) //shema
                {
                    case 0: //3P4
                        // PowerType 1 to 4 pick specific routines. Any other value, 0 included,
                        // takes the active-power routine; for example, PowerType 0 with Schem 0
                        // runs ExportActivePowerMeter34.
                        switch (PowerType)
                        {
                            case 1:
                                ExportApparentPowerMeter34();
                                break;
                            case 2:
                                ExportPerekrReactivePowerMeter34();
                                break;
                            case 3:
                                ExportShiftReactivePowerMeter34();
                                break;
                            case 4:
                                ExportGeomReactivePowerMeter34();
                                break;
                            default:
                                ExportActivePowerMeter34();
                                break;
                        }
                        break;
                    case 1: //3P3
                        switch (PowerType)
                        {
                            case 1:
                                ExportApparentPowerMeter33();
                                break;
                            case 2:
                                ExportPerekrReactivePowerMeter33();
                                break;
                            case 3:
                                ExportShiftReactivePowerMeter33();
                                break;
                            case 4:
                                ExportGeomReactivePowerMeter33();
                                break;
                            default:
                                ExportActivePowerMeter33();
                                break;
                        }
                        break;
                    case 2: //olP
                        switch (PowerType)
                        {
                            case 1:
                                ExportApparentPowerMeter12();
                                break;
                            case 2:
                                ExportPerekrReactivePowerMeter12();
                                break;
                            case 3:
                                ExportShiftReactivePowerMeter12();
                                break;
                            case 4:
                                ExportGeomReactivePowerMeter12();
                                break;
                            default:
                                ExportActivePowerMeter12();
                                break;
                        }
                        break;
                }
                
            }
            else //preobrazovatel
            {
                 // PreobType 1 exports current, 5 frequency, and 2 to 4 a power kind chosen by
                 // scheme. Any other value, 0 included, exports voltage.
                 switch (PreobType)
                {
                    case 1: //tok
                        ExportCurrentPreob();
                        break;
                    case 2: //p
                        // Here any Schem other than 0 or 1 falls to the 12 variant, unlike the
                        // meter branch, where an unknown Schem exports nothing.
                        if (Schem == 0)
                                ExportActivePowerPreob34();
                        else if (Schem == 1)
                                ExportActivePowerPreob33();
                        else
                                ExportActivePowerPreob12();
                        break;
                    case 3: //s
                        if (Schem == 0)
                                ExportApparentPowerPreob34();
                        else if (Schem == 1)
                                ExportApparentPowerPreob33();
                        else 
                                ExportApparentPowerPreob12();
                        break;
                    case 4: //q
                        if (Schem == 0)
                                ExportReactivePowerPreob34();
                        else if (Schem == 1)
                                ExportReactivePowerPreob33();
                        else
                                ExportReactivePowerPreob12();
                        break;
                    case 5: //freq
                        ExportFreqPreob();
                        break;
                    default: //u
                        ExportVoltagePreob();
                        break;

                }
            }

            // The window is shown only after the export routine has filled the sheet.
            excel.GetType().InvokeMember("Visible",
            BindingFlags.SetProperty, null, excel,
            new object[] { true });

            // Only this reference to the Excel object is released; Excel keeps running with its
            // window shown. A managed object (the stand-in) is no COM object and has nothing to
            // release.
            if (Marshal.IsComObject(excel))
                Marshal.ReleaseComObject(excel);
            // Passing true makes the runtime run a full collection before returning the memory
            // figure. The figure itself is discarded, so the call is made only for that
            // collection.
            GC.GetTotalMemory(true);
 

        }
        //------------------------------------------------------------------------------------------
        //заполняю временное поле шаблонными данными
        private void TemplateReplace(string s_old, string s_new)
        {
            // Replaces every occurrence of placeholder s_old with s_new in the Excel sheet ws and
            // in the Word document doc, in each one that is set. When both are set, Excel is
            // processed first.
            try
            {
                if (ws != null)
                {
                    // Find looks for the first cell containing s_old. When the placeholder is
                    // absent it returns null, range.Rows below throws NullReferenceException, and
                    // the catch at the end returns with nothing replaced, the Word part included.
                    Microsoft.Office.Interop.Excel.Range range =
                          ws.Cells.Find(s_old, System.Type.Missing,
                          System.Type.Missing, System.Type.Missing, System.Type.Missing,
                          Microsoft.Office.Interop.Excel.XlSearchDirection.xlNext,
                          System.Type.Missing, System.Type.Missing, System.Type.Missing);


                    object missing = System.Reflection.Missing.Value;

                    range.Rows.ToString(); // fix for n oadvanced formatting of EXCEL cells

                    // Replace runs over all cells of the sheet, so every occurrence is replaced,
                    // not only the one Find located.
                    ws.Cells.Replace(s_old, s_new,
                              missing, missing,
                              missing, missing, missing, missing);
                }

                if (doc != null)
                {
                    // Selecting the whole document makes the Selection's Find cover all of it
                    // rather than the current cursor position.
                    doc.Select();
  
                    Microsoft.Office.Interop.Word.Find find = doc.Application.Selection.Find;
                    object findText = s_old;
                    object matchCase = System.Type.Missing;
                    object matchWholeWord = System.Type.Missing;
                    object matchWildcards = System.Type.Missing;
                    object matchSoundsLike = System.Type.Missing;
                    object matchAllWordForms = System.Type.Missing;
                    object forward = System.Type.Missing;
                    object format = System.Type.Missing;
                    object matchKashida = System.Type.Missing;
                    object replaceWithText = s_new;
                    // wdReplaceAll replaces every match in one call; the options passed as Missing
                    // keep Word's defaults.
                    object replace = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;
                    object replaceFormat = System.Type.Missing;
                    object matchControll = System.Type.Missing;
                    object matchDiacritics = System.Type.Missing;
                    object matchPrefix = System.Type.Missing;

                    // Execute takes every argument by ref as object, which is why each option is
                    // held in its own local variable.
                    find.Execute(ref findText, ref matchCase, ref matchWholeWord,
                                                 ref matchWildcards, ref matchSoundsLike, ref matchAllWordForms,
                                                 ref forward, ref format, ref matchKashida, ref replaceWithText, ref replace,
                                                 ref replaceFormat, ref matchControll, ref matchDiacritics, ref matchPrefix);

                }


                }
                               

            catch (NullReferenceException ) { }
         }
        //заполняю временное поле шаблонными данными(new)
        private void SetCellValue2(int row, int col, string val)
        {
            // Writes one value at 1-based (row, col) into each target that is set: an Excel cell,
            // a Word table cell and the grid_table DataTable. The int and Double overloads route
            // here after converting to text.
            if (ws != null)
            {
                string cell;
                // The column letter is 64 + col, so col 1 gives 'A' and row 5, col 3 gives "C5".
                // Only col 1 to 26 map to single letters.
                cell = Convert.ToChar(64 + col).ToString() + row;
                Microsoft.Office.Interop.Excel.Range range = ws.get_Range(cell, cell);
                range.NumberFormat = "@"; // set to text format for proper string representation
                range.Value2 = val;
            }
            if(doc != null)
            {
                // The Word table is grown one row or column at a time until (row, col) exists, so
                // table must be set whenever doc is.
                while (table.Rows.Count < row)
                {
                    Object missing = Missing.Value;
                    table.Rows.Add(ref missing);
                }
                while(table.Columns.Count < col)
                {
                    Object missing = Missing.Value;
                    table.Columns.Add(ref missing);
                }
                table.Cell(row, col).Range.Text = val;
            }
            if (grid_table != null)
            {
                // The window's own table of a mode (ReportForm_Load): row 1 holds the column
                // names, row 2 on the points.
                if (row == 1)
                    grid_table.Columns.Add(val);
                else
                {
                    // Sheet row 2 maps to DataTable row 0. At most one row is added per call, so
                    // data rows must arrive in order without gaps. col must name a column already
                    // added by a row-1 call. Example: with no rows, row 2, col 3 adds a row and
                    // sets Rows[0][2]. Repeating a header name in row 1 makes Columns.Add throw.
                    if (grid_table.Rows.Count < row - 1)
                        grid_table.Rows.Add(grid_table.NewRow());
                    grid_table.Rows[row - 2][col - 1] = val;
                }
            }
        }
        //заполняю временное поле шаблонными данными(new)
        private void SetCellValue2(int row, int col, int val)
        {
            // The integer is written as plain decimal text.
            SetCellValue2(row, col, val.ToString());
        }
        //заполняю временное поле шаблонными данными(new)
        private void SetCellValue2(int row, int col, Double val)
        {
            // Double.ToString() uses the current culture's default format, so 0.5 can appear as
            // "0,5" where the decimal separator is a comma.
            SetCellValue2(row, col, val.ToString());
        }
        //------------------------------------заполняем шапку протокола-----------------------------
        private void TemplateReplaceCommon(PHASING ph)
        {
            // Header values come from the first nominal block alone, so NominalBlock must hold at
            // least one entry.
            int Index = 0;

            //заполняем временное поле
            //дата
            string s = Convert.ToString(DateTime.Now);
            // Keeps the text before the first space of the culture-formatted current time. This
            // relies on the culture putting a space between date and time, since with no space
            // IndexOf gives -1 and Substring throws.
            TemplateReplace("%date%", s.Substring(0, s.IndexOf(" ")));

            //наименование ЭС
            TemplateReplace("%device%", DeviceName);

            //заводской номер
            TemplateReplace("%factory_num%", Number);

            //Год выпуска
            TemplateReplace("%manuf_year%", Year);

            //класс точности
            TemplateReplace("%class%", Convert.ToString(Class));

            //схема включения
            if (ph == PHASING.PH_34)
            {
                // Each known phasing gets its localized scheme name; any other value leaves
                // %schem% unreplaced.
                TemplateReplace("%schem%", LocRM.GetString("Ph34String1"));
            }
            else if (ph == PHASING.PH_33)
            {
                TemplateReplace("%schem%", LocRM.GetString("Ph33String1"));
            }
            else if (ph == PHASING.PH_12)
            {
                TemplateReplace("%schem%", LocRM.GetString("Ph12String1"));
            }

            //Дата поверки
            TemplateReplace("%calib_date%", CalibrationDate.ToShortDateString());

            //Постоянная счетчика
            if (NominalBlock[Index].PowerType <= 1)
            {
                // PowerType values up to 1 get the active-energy constant label and higher values
                // the reactive one, each placed after the constant and a space.
                TemplateReplace("%meter_const%", Convert.ToString(NominalBlock[Index].Const) + " " + LocRM.GetString("ConstActivePowerObString"));
            }
            else
            {
                TemplateReplace("%meter_const%", Convert.ToString(NominalBlock[Index].Const) + " " + LocRM.GetString("ConstReactivePowerObString"));
            }

            //Номинальные параметры
            TemplateReplace("%U_phas%", Convert.ToString(NominalBlock[Index].Unom) + " " + LocRM.GetString("VoltString"));   
            // Each nominal value is followed by a space and its localized unit label.
            TemplateReplace("%U_lin%", Convert.ToString(NominalBlock[Index].ULinnom) + " " + LocRM.GetString("VoltString"));
            TemplateReplace("%I%", Convert.ToString(NominalBlock[Index].Inom) + " " + LocRM.GetString("AmperString"));
            TemplateReplace("%F%", Convert.ToString(NominalBlock[Index].Fnom) + " " + LocRM.GetString("HertsString"));

            //Информация о метеопараметрах
            if (IvtmInfo.exists == true)
            {
                // Meteo placeholders are replaced only when meteo data exists; otherwise they stay
                // in the template as written.
                TemplateReplace("%meteo_info%", LocRM.GetString("MeteoParametersString") + ":");
                TemplateReplace("%temperature%", LocRM.GetString("TemperatureString") + " " + System.Convert.ToString(IvtmInfo.temperature) + " C");
                TemplateReplace("%davlenie%", LocRM.GetString("DavlenieString") + " " + System.Convert.ToString(IvtmInfo.davlenie) +
                                                  " "+ LocRM.GetString("DavlenieOboznString"));
                TemplateReplace("%vlazhnost%", LocRM.GetString("VlazhnostString") + " " + System.Convert.ToString(IvtmInfo.vlazhnost) + " %");
            }
        }

        /// <summary>
        /// Writes the values of result j, preceded by the item number itm, as one line of cells
        /// starting at coord, then draws borders across the cells written. The values and their
        /// number depend on the report type, phasing and power type. A report type other than the
        /// three handled writes nothing before the border call.
        /// </summary>
        private void TemplateFillDataMeter(POWER_TYPE pt, REPORT_TYPE type, PHASING ph, Point coord, int j, int itm)
        {
            // coord.X is passed to SetCellValue2 as the row and the incrementing row as the
            // column. Each result therefore fills one sheet row left to right, starting at column
            // coord.Y, and the border call later uses the same orientation.
            int row = coord.Y; 
            int col = coord.X;

            // METROLOG lines hold the item number, voltages, currents, the power-type block, error
            // and max_error. CHUVSTV uses the same layout with NumImp in place of error. SAMOHOD
            // holds only the item number, voltages, NumImp and max_error.
            if (type == REPORT_TYPE.METROLOG)// normal
            {
                if (ph == PHASING.PH_34) //3P4
                {
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Ua.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Ub.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Uc.ToString("0.####"));

                    SetCellValue2(col, row++, results[j].zam.Ia.ToString("0.######"));
                    SetCellValue2(col, row++, results[j].zam.Ib.ToString("0.######"));
                    SetCellValue2(col, row++, results[j].zam.Ic.ToString("0.######"));

                    // Active power adds the per-phase Kp values and total PaktS; apparent power
                    // adds only SpolnS. A power type outside the handled ones adds nothing between
                    // the currents and the error.
                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(col, row++, results[j].zam.Kpa.ToString("0.###"));
                        SetCellValue2(col, row++, results[j].zam.Kpb.ToString("0.###"));
                        SetCellValue2(col, row++, results[j].zam.Kpc.ToString("0.###"));

                        SetCellValue2(col, row++, results[j].zam.PaktS.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(col, row++, results[j].zam.SpolnS.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        // Despite their names, Q, Q_a, Q_b and Q_c hold phase A, phase B, phase C
                        // and the total reactive power respectively, taken from the chosen
                        // reactive-power method.
                        double Q, Q_a, Q_b, Q_c;

                        if (pt == POWER_TYPE.RPerek)
                        {
                            Q = results[j].zam.QreaktPerA;
                            Q_a = results[j].zam.QreaktPerB;
                            Q_b = results[j].zam.QreaktPerC;
                            Q_c = results[j].zam.QreaktPerS;
                        }
                        else if (pt == POWER_TYPE.RGeom)
                        {
                            Q = results[j].zam.QreaktGeomA;
                            Q_a = results[j].zam.QreaktGeomB;
                            Q_b = results[j].zam.QreaktGeomC;
                            Q_c = results[j].zam.QreaktGeomS;
                        }
                        else
                        {
                            Q = results[j].zam.QreaktSdvA;
                            Q_a = results[j].zam.QreaktSdvB;
                            Q_b = results[j].zam.QreaktSdvC;
                            Q_c = results[j].zam.QreaktSdvS;
                        }

                        //фаза а
                        double kq = 1.0;
                        // Each phase shows Q divided by that phase's apparent power, plus "L" when
                        // P and Q share a sign (or either is zero) and "C" when they differ.
                        // Example: Q=30, S=50, P=40 gives "0.6 L"; P=-40 gives "0.6 C". When S is
                        // zero, the default "1 L" is written and the division is skipped.
                        string ts = "L";
                        if (results[j].zam.SpolnA != 0)
                        {
                            kq = Q / results[j].zam.SpolnA;
                            if ((results[j].zam.PaktA * Q) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }

                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);

                        //фаза b
                        kq = 1.0;
                        ts = "L";
                        if (results[j].zam.SpolnB != 0)
                        {
                            kq = Q_a / results[j].zam.SpolnB;
                            if ((results[j].zam.PaktB * Q_a) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }

                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);

                        //фаза с
                        kq = 1.0;
                        ts = "L";
                        if (results[j].zam.SpolnC != 0)
                        {
                            kq = Q_b / results[j].zam.SpolnC;
                            if ((results[j].zam.PaktC * Q_b) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }

                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);

                        // After the three per-phase ratios comes the total reactive power.
                        SetCellValue2(col, row++, Q_c.ToString("0.####"));
                    }
                  
                    // Error values use default ToString, so their digits and separator follow the
                    // current culture rather than a fixed pattern.
                    SetCellValue2(col, row++, results[j].error.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());
                }
                else if (ph == PHASING.PH_33) //3P3
                {
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Uab.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Ubc.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Uca.ToString("0.####"));

                    SetCellValue2(col, row++, results[j].zam.Ia.ToString("0.######"));
                    SetCellValue2(col, row++, results[j].zam.Ib.ToString("0.######"));
                    SetCellValue2(col, row++, results[j].zam.Ic.ToString("0.######"));

                    // The three-wire scheme has no per-phase powers here, so only the total Kps
                    // and PaktS are written.
                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(col, row++, results[j].zam.Kps.ToString("0.###"));
                        SetCellValue2(col, row++, results[j].zam.PaktS.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(col, row++, results[j].zam.SpolnS.ToString("0.####"));
                    }
                    else if ((pt == POWER_TYPE.RPerek) || (pt == POWER_TYPE.RGeom) || (pt == POWER_TYPE.RSdv))
                    {
                        // Only the total reactive power is used, and the ratio is taken against
                        // total apparent power SpolnS with the same L/C sign rule and zero guard.
                        double Q;

                        if (pt == POWER_TYPE.RPerek)
                        {
                            Q = results[j].zam.QreaktPerS;
                        }
                        else if (pt == POWER_TYPE.RGeom)
                        {
                            Q = results[j].zam.QreaktGeomS;
                        }
                        else
                        {
                            Q = results[j].zam.QreaktSdvS;
                        }

                        double kq = 1.0;
                        string ts = "L";
                        if (results[j].zam.SpolnS != 0)
                        {
                            kq = Q / results[j].zam.SpolnS;
                            if ((results[j].zam.PaktS * Q) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }

                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);
                        SetCellValue2(col, row++, Q.ToString("0.####"));
                    }

                  
                    SetCellValue2(col, row++, results[j].error.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());
                }
                else if (ph == PHASING.PH_12) //2P3
                {
                    // The single-phase layout uses only phase A voltage, current and powers.
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Ua.ToString("0.####"));
             
                    SetCellValue2(col, row++, results[j].zam.Ia.ToString("0.######"));

                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(col, row++, results[j].zam.Kpa.ToString("0.###"));

                        SetCellValue2(col, row++, results[j].zam.PaktA.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(col, row++, results[j].zam.SpolnA.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        double Q;

                        if (pt == POWER_TYPE.RPerek)
                        {
                            Q = results[j].zam.QreaktPerA;
                        }
                        else if (pt == POWER_TYPE.RGeom)
                        {
                            Q = results[j].zam.QreaktGeomA;
                        }
                        else
                        {
                            Q = results[j].zam.QreaktSdvA;
                        }

                        // Same ratio and sign rule as the other schemes, on phase A values; a zero
                        // SpolnA leaves "1 L".
                        double kq = 1.0;
                        string ts = "L";
                        if (results[j].zam.SpolnA != 0)
                        {
                            kq = Q / results[j].zam.SpolnA;
                            if ((results[j].zam.PaktA * Q) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }
                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);

                        SetCellValue2(col, row++, Q.ToString("0.####"));
                    }
                  
                    SetCellValue2(col, row++, results[j].error.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());
                }
            }
            else if (type == REPORT_TYPE.SAMOHOD)
            {
                if (ph == PHASING.PH_34) //3P4
                {
                    // Creep lines carry no currents or powers: item number, voltages, then the
                    // pulse count NumImp and max_error.
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Ua.ToString("0.####")); 
                    SetCellValue2(col, row++, results[j].zam.Ub.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Uc.ToString("0.####")); 
                   

                    SetCellValue2(col, row++, results[j].NumImp.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());


                }
                else if (ph == PHASING.PH_33) //3P3
                {
                    // Three-wire creep uses the line voltages Uab, Ubc and Uca instead of phase
                    // voltages.
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Uab.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Ubc.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Uca.ToString("0.####"));


                    SetCellValue2(col, row++, results[j].NumImp.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());
                }
                else if (ph == PHASING.PH_12) //2P3
                {
                    // Single-phase creep writes only phase A voltage before the pulse count.
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Ua.ToString("0.####"));  
                   
                    SetCellValue2(col, row++, results[j].NumImp.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());
                }
            }
             
            else if (type == REPORT_TYPE.CHUVSTV)
            {
                if (ph == PHASING.PH_34) //3P4
                {
                    // Same cells as the METROLOG four-wire case up to the power block, but the
                    // line ends with NumImp and max_error instead of error and max_error.
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Ua.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Ub.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Uc.ToString("0.####"));

                    SetCellValue2(col, row++, results[j].zam.Ia.ToString("0.######"));
                    SetCellValue2(col, row++, results[j].zam.Ib.ToString("0.######"));
                    SetCellValue2(col, row++, results[j].zam.Ic.ToString("0.######"));

                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(col, row++, results[j].zam.Kpa.ToString("0.###"));
                        SetCellValue2(col, row++, results[j].zam.Kpb.ToString("0.###"));
                        SetCellValue2(col, row++, results[j].zam.Kpc.ToString("0.###"));
                        SetCellValue2(col, row++, results[j].zam.PaktS.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(col, row++, results[j].zam.SpolnS.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        double Q, Q_a, Q_b, Q_c;

                        if (pt == POWER_TYPE.RPerek)
                        {
                            Q = results[j].zam.QreaktPerA;
                            Q_a = results[j].zam.QreaktPerB;
                            Q_b = results[j].zam.QreaktPerC;
                            Q_c = results[j].zam.QreaktPerS;
                        }
                        else if (pt == POWER_TYPE.RGeom)
                        {
                            Q = results[j].zam.QreaktGeomA;
                            Q_a = results[j].zam.QreaktGeomB;
                            Q_b = results[j].zam.QreaktGeomC;
                            Q_c = results[j].zam.QreaktGeomS;
                        }
                        else
                        {
                            Q = results[j].zam.QreaktSdvA;
                            Q_a = results[j].zam.QreaktSdvB;
                            Q_b = results[j].zam.QreaktSdvC;
                            Q_c = results[j].zam.QreaktSdvS;
                        }

                        //фаза а
                        double kq = 1.0;
                        string ts = "L";
                        if (results[j].zam.SpolnA != 0)
                        {
                            kq = Q / results[j].zam.SpolnA;
                            if ((results[j].zam.PaktA * Q) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }

                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);

                        //фаза b
                        kq = 1.0;
                        ts = "L";
                        if (results[j].zam.SpolnB != 0)
                        {
                            kq = Q_a / results[j].zam.SpolnB;
                            if ((results[j].zam.PaktB * Q_a) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }

                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);

                        //фаза с
                        kq = 1.0;
                        ts = "L";
                        if (results[j].zam.SpolnC != 0)
                        {
                            kq = Q_b / results[j].zam.SpolnC;
                            if ((results[j].zam.PaktC * Q_b) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }

                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);

                        SetCellValue2(col, row++, Q_c.ToString("0.####"));
                    }

                    // The pulse count replaces the error value used in METROLOG lines.
                    SetCellValue2(col, row++, results[j].NumImp.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());
                }
                else if (ph == PHASING.PH_33) //3P3
                {
                    // Same cells as the METROLOG three-wire case, ending with NumImp and
                    // max_error.
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Uab.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Ubc.ToString("0.####"));
                    SetCellValue2(col, row++, results[j].zam.Uca.ToString("0.####"));

                    SetCellValue2(col, row++, results[j].zam.Ia.ToString("0.######"));
                    SetCellValue2(col, row++, results[j].zam.Ib.ToString("0.######"));
                    SetCellValue2(col, row++, results[j].zam.Ic.ToString("0.######"));

                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(col, row++, results[j].zam.Kps.ToString("0.###"));
                        SetCellValue2(col, row++, results[j].zam.PaktS.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(col, row++, results[j].zam.SpolnS.ToString("0.####"));
                    }
                    else if ((pt == POWER_TYPE.RPerek) || (pt == POWER_TYPE.RGeom) || (pt == POWER_TYPE.RSdv))
                    {
                        double Q;

                        if (pt == POWER_TYPE.RPerek)
                        {
                            Q = results[j].zam.QreaktPerS;
                        }
                        else if (pt == POWER_TYPE.RGeom)
                        {
                            Q = results[j].zam.QreaktGeomS;
                        }
                        else
                        {
                            Q = results[j].zam.QreaktSdvS;
                        }

                        double kq = 1.0;
                        string ts = "L";
                        if (results[j].zam.SpolnS != 0)
                        {
                            kq = Q / results[j].zam.SpolnS;
                            if ((results[j].zam.PaktS * Q) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }

                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);
                        SetCellValue2(col, row++, Q.ToString("0.####"));
                    }

                    SetCellValue2(col, row++, results[j].NumImp.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());
                }
                else if (ph == PHASING.PH_12) //2P3
                {
                    // Same cells as the METROLOG single-phase case, ending with NumImp and
                    // max_error.
                    SetCellValue2(col, row++, itm);
                    SetCellValue2(col, row++, results[j].zam.Ua.ToString("0.####"));

                    SetCellValue2(col, row++, results[j].zam.Ia.ToString("0.######"));

                    if (pt == POWER_TYPE.Active)
                    {
                        SetCellValue2(col, row++, results[j].zam.Kpa.ToString("0.###"));

                        SetCellValue2(col, row++, results[j].zam.PaktA.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.Apparent)
                    {
                        SetCellValue2(col, row++, results[j].zam.SpolnA.ToString("0.####"));
                    }
                    else if (pt == POWER_TYPE.RPerek || pt == POWER_TYPE.RGeom || pt == POWER_TYPE.RSdv)
                    {
                        double Q;

                        if (pt == POWER_TYPE.RPerek)
                        {
                            Q = results[j].zam.QreaktPerA;
                        }
                        else if (pt == POWER_TYPE.RGeom)
                        {
                            Q = results[j].zam.QreaktGeomA;
                        }
                        else
                        {
                            Q = results[j].zam.QreaktSdvA;
                        }

                        double kq = 1.0;
                        string ts = "L";
                        if (results[j].zam.SpolnA != 0)
                        {
                            kq = Q / results[j].zam.SpolnA;
                            if ((results[j].zam.PaktA * Q) >= 0)
                                ts = "L";
                            else
                                ts = "C";
                        }
                        SetCellValue2(col, row++, kq.ToString("0.###") + " " + ts);

                        SetCellValue2(col, row++, Q.ToString("0.####"));
                    }

                    SetCellValue2(col, row++, results[j].NumImp.ToString());
                    SetCellValue2(col, row++, results[j].max_error.ToString());
                }
            }

            //рисуем рамки
            ExcelSetBorders(col, coord.Y, row - 1);
        }
        //рамки таблицу делаем
        private void ExcelSetBorders(int row, int col_begin, int col_end)
        {

            // Only the Excel sheet gets borders; the Word table and grid_table are left as they
            // are. The range spans columns col_begin to col_end on one sheet row and gets line
            // style 1 on its borders.
            if (ws != null)
            {
                Microsoft.Office.Interop.Excel.Range Block;
                string cell_begin, cell_end, ff;
                // Column numbers map to letters as in SetCellValue2. Example: row 7, col_begin 2,
                // col_end 12 gives the range "B7" to "L7".
                char sk = Convert.ToChar(64 + col_begin);
                ff = Convert.ToString(sk);
                cell_begin = ff + row;
                cell_end = Convert.ToChar(64 + col_end) + Convert.ToString(row);

                Block = ws.get_Range(cell_begin, cell_end);
                Block.Borders.LineStyle = 1;
            }
        }
    }
}
