/*
 * Fills and reads back the device results grid on the main form and keeps the profile edit boxes
 * in step with the selected profile. UpdatePTNCList builds grid1 with one row per entry of
 * SD.ptnc_list below a header row, laid out one way when SD.MetodType is 0 and another way
 * otherwise. SaveAllResults_Click reads those rows back and writes one binary .pvr result file per
 * row, pairing grid row r with SD.ptnc_list[r - 1]. The Enter, TextChanged and Leave handlers
 * share the field str and the index index_profile: Enter stores the profile's current value as
 * text, TextChanged (shown for the pause box) parses input and falls back to str, and Leave
 * rewrites the box from the profile. Every handler that works on the selected profile first checks
 * that index_profile lies within SD.prof_list and otherwise does nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using DataCnv;
using SourceLibrary.Drawing;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using SourceGrid2.DataModels;
using Microsoft.Win32;
using System.Resources; 

namespace MivaDex
{
    public partial class MarsForm : Form
    {
        /// <summary>
        /// Rebuilds grid1 from SD.ptnc_list, one row per device after the header row, then enables
        /// the request, report and save controls. Row r (counting from 1) describes SD.ptnc_list[r
        /// - 1], and SaveAllResults_Click relies on that pairing when it picks each row's results.
        /// </summary>
        private void UpdatePTNCList()
        {
            // Removes rows from the end until only row 0 is left, so the header survives and
            // calling this again does not duplicate device rows.
            while( grid1.Rows.Count > 1)
                grid1.Rows.Remove(grid1.Rows.Count - 1);
            for (int c = 0; c < SD.ptnc_list.Count; c++)
            {
                // Appends a row at the end; every cell below is addressed through RowsCount - 1,
                // which is this new row.
                grid1.Rows.Insert(grid1.RowsCount);
                // MetodType 0 layout: columns 6 to 8 hold the editable device name, number and
                // year, and columns 1 to 5 are empty read-only placeholders.
                if (SD.MetodType == 0)//Для АЦП
                {
                    grid1[grid1.RowsCount - 1, 0] = new SourceGrid2.Cells.Real.Cell(SD.ptnc_list[c].name, typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 0]).DataModel.EnableEdit = false;
                    // The tooltip joins the device name and its IP address, separated by a
                    // semicolon and the localized address label.
                    grid1[grid1.RowsCount - 1, 0].ToolTipText = SD.ptnc_list[c].name + ";   " + LocRM.GetString("IPAddressString") + ": " + SD.ptnc_list[c].ip;
                    grid1[grid1.RowsCount - 1, 1] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 1]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 2] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 2]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 3] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 3]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 4] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 4]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 5] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 5]).DataModel.EnableEdit = false;
                    // The default device name is the localized meter word plus the 1-based
                    // position, so the third device starts as "<MeterString> 3".
                    grid1[grid1.RowsCount - 1, 6] = new SourceGrid2.Cells.Real.Cell(LocRM.GetString("MeterString") + " " + Convert.ToString(c + 1), typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 6]).DataModel.EnableEdit = true;
                    
                    // The number column starts with the device's name and the year column with the
                    // current year; both stay editable and are read back when saving.
                    grid1[grid1.RowsCount - 1, 7] = new SourceGrid2.Cells.Real.Cell(SD.ptnc_list[c].name, typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 7]).DataModel.EnableEdit = true;
                    grid1[grid1.RowsCount - 1, 8] = new SourceGrid2.Cells.Real.Cell(Convert.ToString(DateTime.Today.Year), typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 8]).DataModel.EnableEdit = true;
              
                    // A new grey visual model is made for each row and applied to the placeholder
                    // columns 1 to 5.
                    Common VM = new Common(false);
                    VM.BackColor = Color.DarkGray;
                  
                    for( int i = 1; i < 6; ++i )
                         ((ICellVirtual)grid1[grid1.RowsCount - 1, i]).VisualModel = VM;
                }
                else//Для ЭО, ФП
                {
                    // Other method types: column 2 is a combo box over ParList preset to its first
                    // item, so ParList needs at least one entry here; columns 1 and 3 to 6 are
                    // read-only, and the editable name, number and year move to columns 7 to 9.
                    grid1[grid1.RowsCount - 1, 0] = new SourceGrid2.Cells.Real.Cell(SD.ptnc_list[c].name, typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 0]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 0].ToolTipText = SD.ptnc_list[c].name + ";   " + LocRM.GetString("IPAddressString") + ": " + SD.ptnc_list[c].ip;
                    grid1[grid1.RowsCount - 1, 1] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 1]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 2] = new SourceGrid2.Cells.Real.ComboBox(ParList[0], typeof(string), ParList, true);
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 2]).DataModel.EnableEdit = true;
                    Common VM2 = new Common(false);
                    VM2.BackColor = Color.DarkGray;
                    VM2.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 2]).VisualModel = VM2;
                    grid1[grid1.RowsCount - 1, 3] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 3]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 4] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 4]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 5] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 5]).DataModel.EnableEdit = false;
                    grid1[grid1.RowsCount - 1, 6] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 6]).DataModel.EnableEdit = false;
                    // The default name here uses the localized converter word plus the 1-based
                    // position, e.g. "<PreobString> 2" for the second device.
                    grid1[grid1.RowsCount - 1, 7] = new SourceGrid2.Cells.Real.Cell(LocRM.GetString("PreobString") + " " + Convert.ToString(c + 1), typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 7]).DataModel.EnableEdit = true;
                    grid1[grid1.RowsCount - 1, 8] = new SourceGrid2.Cells.Real.Cell(SD.ptnc_list[c].name, typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 8]).DataModel.EnableEdit = true; 
                    grid1[grid1.RowsCount - 1, 9] = new SourceGrid2.Cells.Real.Cell(Convert.ToString( DateTime.Today.Year ), typeof(string));
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 9]).DataModel.EnableEdit = true;
                    VM2.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
                    VM2.BackColor = Color.DarkGray;
                    for (int i = 1; i < 7; ++i)
                        ((ICellVirtual)grid1[grid1.RowsCount - 1, i]).VisualModel = VM2;

                    VM2.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    
                    ((ICellVirtual)grid1[grid1.RowsCount - 1, 2]).VisualModel = VM2;

                }
            }
            // These controls are enabled after every rebuild, even with no devices; only the start
            // button depends on the device count.
            RequestDeviceMenuItem.Enabled = true;
            ReportButton.Enabled = true;
            // Convert.ToBoolean of an int is true for any nonzero value, so starting is allowed
            // only when at least one device is listed.
            StartPovButton.Enabled = Convert.ToBoolean(SD.ptnc_list.Count);
            SaveResultsButton.Enabled = true;
            SaveAllResults.Enabled = true;
        }
        /// <summary>
        /// Keeps the selected profile's pause in step with edPause. str holds the last text that
        /// parsed, first set by PauseInterval_Enter; a failed parse (letters, an empty box, or a
        /// number outside Int32 range) puts that text back and stores its value instead. Example:
        /// with Pause 30, typing "30x" restores "30" and Pause stays 30.
        /// </summary>
        private void PauseInterval_TextChanged(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            int temp;
            try
            {
                temp = Convert.ToInt32(edPause.Text);
                // Only text that parsed becomes the new fallback.
                str = edPause.Text;
            }
            catch (Exception)
            {
                // Setting Text raises TextChanged again; when str holds valid digits that nested
                // call parses it and stores the same value.
                edPause.Text = str;
                temp = Convert.ToInt32(str);
            }
            SD.prof_list[index_profile].Pause = temp;
        }
        /// <summary>
        /// Snapshots the pause as the fallback text before editing starts.
        /// </summary>
        private void PauseInterval_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].Pause);
        }

        /// <summary>
        /// Shows the stored pause again on leaving, which also normalizes text such as "007" to
        /// "7".
        /// </summary>
        private void PauseInterval_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            edPause.Text = Convert.ToString(SD.prof_list[index_profile].Pause);
        }
        /// <summary>
        /// Writes one binary .pvr file per grid device row into a folder the user picks. The file
        /// name and device fields come from the row's cells, the method and calibration settings
        /// from SD, and the results from SD.ptnc_list[row - 1]. A failure on one row shows an error
        /// message and the loop moves on to the next row.
        /// </summary>
        private void SaveAllResults_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so at least one device row is needed to save anything.
            if (grid1.RowsCount > 1)
            {
                FolderBrowserDialog FileDlg = new FolderBrowserDialog();
                FileDlg.Description = LocRM.GetString("DefineFileDirectoryString") + ":";
                if (FileDlg.ShowDialog() != DialogResult.Cancel)
                {
                    for (int parti = 1; parti < grid1.RowsCount; ++parti)
                    {
                        FileStream fs1 = null;
                        try
                        {
                            // SaveMetodFileDialog only holds the built path here; the dialog
                            // itself is not shown.
                            SaveMetodFileDialog.FileName = FileDlg.SelectedPath + @"\";
                            // Name parts are joined with '^': device name, number, calibration
                            // date as ddMMyyyy, time as HHmmss, then PowerType for MetodType 0 or
                            // PreobType otherwise. The "00" formats pad, so day 5 gives "05" and
                            // hour 9 gives "09".
                            if (SD.MetodType == 0)
                                SaveMetodFileDialog.FileName += Convert.ToString(grid1[parti, 6].Value) + "^" + Convert.ToString(grid1[parti, 7].Value) + "^" + SD.CalibrationDate.Day.ToString("00") + SD.CalibrationDate.Month.ToString("00") + SD.CalibrationDate.Year.ToString("0000") + "^" + SD.CalibrationDate.Hour.ToString("00") + SD.CalibrationDate.Minute.ToString("00") + SD.CalibrationDate.Second.ToString("00") + "^" + Convert.ToString(SD.PowerType);
                            else
                                SaveMetodFileDialog.FileName += Convert.ToString(grid1[parti, 7].Value) + "^" + Convert.ToString(grid1[parti, 8].Value) + "^" + SD.CalibrationDate.Day.ToString("00") + SD.CalibrationDate.Month.ToString("00") + SD.CalibrationDate.Year.ToString("0000") + "^" + SD.CalibrationDate.Hour.ToString("00") + SD.CalibrationDate.Minute.ToString("00") + SD.CalibrationDate.Second.ToString("00") + "^" + Convert.ToString(SD.PreobType);
                            SaveMetodFileDialog.FileName += ".pvr";
                            // Data gathers the header fields (version 1), the device
                            // identification, meteo readings and reference device, and then the
                            // filtered results.
                            __IO_RESULTS Data = new __IO_RESULTS();
                            Data.Version = 1;
                            Data.MetodName = SD.MetodName;
                            Data.MetodType = SD.MetodType;
                            Data.Schem = SD.Schem;
                            Data.Class = SD.Class;
                            
                            // The identification is read from the same columns that UpdatePTNCList
                            // made editable for this method type: 6 to 8 for type 0, 7 to 9
                            // otherwise.
                            if (SD.MetodType == 0)
                            {
                                Data.DeviceName = Convert.ToString(grid1[parti, 6].Value);
                                Data.Number = Convert.ToString(grid1[parti, 7].Value);
                                Data.Year = Convert.ToString(grid1[parti, 8].Value);
                            }
                            else
                            {
                                Data.DeviceName = Convert.ToString(grid1[parti, 7].Value);
                                Data.Number = Convert.ToString(grid1[parti, 8].Value);
                                Data.Year = Convert.ToString(grid1[parti, 9].Value);
                            }
                            // Without a meteo device the fields are written as an empty type and
                            // zero readings rather than left unset.
                            if (SD.IvtmInfo.exists)
                            {
                                Data.MeteoDevice = SD.IvtmInfo.type;
                                Data.Davlenie = SD.IvtmInfo.davlenie;
                                Data.Vlazhnost = SD.IvtmInfo.vlazhnost;
                                Data.Temperature = SD.IvtmInfo.temperature;
                            }
                            else
                            {
                                Data.MeteoDevice = "";
                                Data.Davlenie = 0;
                                Data.Vlazhnost = 0;
                                Data.Temperature = 0;
                            }
                            Data.PowerType = SD.PowerType;
                            Data.PreobType = SD.PreobType;
                            Data.PreobOutput = SD.PreobOutput;
                            Data.Min = SD.Min;
                            Data.Max = SD.Max;
                            Data.PerMin = SD.PerMin;
                            Data.PerMax = SD.PerMax;
                            Data.ErrorType = SD.ErrorType;
                            Data.StrPreobOutput = SD.StrPreobOutput;
                            Data.CalibrationDate = SD.CalibrationDate;
                            Data.EtDevice = SD.Etalon;
                            Data.EtNumber = SD.EtNumber;
                            Data.EtVersion = SD.EtVersion;
                            
                            // novkl records whether anything was added for this device row; vkl is
                            // reset for each nominal block.
                            bool vkl = false;
                            bool novkl = false;
                            // Results are grouped in SD.NominalBlock order: for each block, every
                            // profile whose mode equals the block's number and whose result for
                            // this device has state 1 is added, with the result and profile at the
                            // same index of Data.results and Data.prof_list. A block is added once
                            // if any profile matched. Example: blocks numbered 1 and 2 with
                            // profile modes 2, 1, 2, all state 1, give profiles in order 1, 0, 2
                            // and blocks 1 then 2.
                            for (int i = 0; i < SD.NominalBlock.Count; i++)
                            {
                                vkl = false;
                                for (int j = 0; j < SD.prof_list.Count; j++)
                                {
                                    // The device's results list is indexed by profile position j,
                                    // so it needs an entry for each profile in SD.prof_list.
                                    if (SD.prof_list[j].mode == SD.NominalBlock[i].number && SD.ptnc_list[parti-1].results[j].state == 1)
                                    {
                                        vkl = true;
                                        novkl = true;
                                        Data.results.Add(SD.ptnc_list[parti-1].results[j]);
                                        Data.prof_list.Add(SD.prof_list[j]);
                                    }
                                }
                                if (vkl) Data.NominalBlock.Add(SD.NominalBlock[i]);
                            }
                            
                            // A device with no state-1 results gets no file, and no message is
                            // shown for it.
                            if (novkl)
                            {
                                // FileMode.Create replaces an existing file of the same name, as
                                // happens when two rows produce the same name parts.
                                fs1 = new FileStream(SaveMetodFileDialog.FileName, FileMode.Create, FileAccess.Write);
                                // The whole __IO_RESULTS object is written with BinaryFormatter,
                                // so reading it back needs the same serializable types.
                                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter dataToSave = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                dataToSave.Serialize(fs1, Data);
                                fs1.Close();
                            }
                        }
                        catch (Exception)
                        {
                            // Closes a stream left open by a failure during serialization before
                            // the error message is shown.
                            if (fs1 != null) { fs1.Close(); }
                            MessageBox.Show(LocRM.GetString("CalibrationErrorString19"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing if Russian is already checked; otherwise shows the CalibrationErrorString22
        /// message and only records the choice in NewLanguage, leaving the menu check marks and the
        /// displayed language as they are.
        /// </summary>
        private void RusLangMenuItem_Click(object sender, EventArgs e)
        {
            if (RusLangMenuItem.Checked) return;
            MessageBox.Show(LocRM.GetString("CalibrationErrorString22"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            NewLanguage = _Lang.Russian;
        }

        /// <summary>
        /// Same as the Russian item but records English.
        /// </summary>
        private void EngLangMenuItem_Click(object sender, EventArgs e)
        {
            if (EngLangMenuItem.Checked) return;
            MessageBox.Show(LocRM.GetString("CalibrationErrorString22"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
            NewLanguage = _Lang.English;
        }
        /// <summary>
        /// Picks the divider at the same index as the selected combo item, so VoltageListDividers
        /// must follow the combo's item order; a SelectedIndex of -1 would be out of range. Focus
        /// then moves to panel8.
        /// </summary>
        private void UDivComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            VoltageDivider = VoltageListDividers[UDivComboBox.SelectedIndex];
            panel8.Focus();
        }

        /// <summary>
        /// Copies phase A's settings to phase B in the current profile. forms[0] and forms[1] hold
        /// A's voltage and current, while forms[2] and forms[3] hold B's. The copy covers the main
        /// level, harmonics 0 to 50 with their phases, interharmonics, and the UI angle. Like the
        /// edit handlers, it does nothing with no profile selected.
        /// </summary>
        private void AtoBButton_Click(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count) return;
            SD.prof_list[index_profile].forms[2].main_garm = SD.prof_list[index_profile].forms[0].main_garm;
            SD.prof_list[index_profile].forms[3].main_garm = SD.prof_list[index_profile].forms[1].main_garm;
            SD.prof_list[index_profile].UIan[1] = SD.prof_list[index_profile].UIan[0];
            // Copies element by element into B's own arrays, so A and B keep separate arrays
            // afterward.
            for (int i = 0; i < 51; i++)
            {
                SD.prof_list[index_profile].forms[2].proc_garm[i] = SD.prof_list[index_profile].forms[0].proc_garm[i];
                SD.prof_list[index_profile].forms[2].phase[i] = SD.prof_list[index_profile].forms[0].phase[i];
                SD.prof_list[index_profile].forms[3].proc_garm[i] = SD.prof_list[index_profile].forms[1].proc_garm[i];
                SD.prof_list[index_profile].forms[3].phase[i] = SD.prof_list[index_profile].forms[1].phase[i];
                SD.prof_list[index_profile].forms[2].proc_intgarm[i] = SD.prof_list[index_profile].forms[0].proc_intgarm[i];
                SD.prof_list[index_profile].forms[2].phase_intgarm[i] = SD.prof_list[index_profile].forms[0].phase_intgarm[i];
                SD.prof_list[index_profile].forms[3].proc_intgarm[i] = SD.prof_list[index_profile].forms[1].proc_intgarm[i];
                SD.prof_list[index_profile].forms[3].phase_intgarm[i] = SD.prof_list[index_profile].forms[1].phase_intgarm[i];
            }
            // Only B's main voltage, current and angle boxes are rewritten from the copied values.
            UbTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[2].main_garm);
            IbTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[3].main_garm);
            UIbTextBox.Text = Convert.ToString(SD.prof_list[index_profile].UIan[1]);
        }

        /// <summary>
        /// Same copy as AtoBButton_Click but into phase C: forms[4] and forms[5] take A's voltage
        /// and current from forms[0] and forms[1], and UIan[2] takes UIan[0]. Harmonics, phases,
        /// interharmonics and interharmonic phases 0 to 50 are copied, then the three C boxes are
        /// refreshed.
        /// </summary>
        private void AtoCButton_Click(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count) return;
            SD.prof_list[index_profile].forms[4].main_garm = SD.prof_list[index_profile].forms[0].main_garm;
            SD.prof_list[index_profile].forms[5].main_garm = SD.prof_list[index_profile].forms[1].main_garm;
            SD.prof_list[index_profile].UIan[2] = SD.prof_list[index_profile].UIan[0];
            for (int i = 0; i < 51; i++)
            {
                SD.prof_list[index_profile].forms[4].proc_garm[i] = SD.prof_list[index_profile].forms[0].proc_garm[i];
                SD.prof_list[index_profile].forms[4].phase[i] = SD.prof_list[index_profile].forms[0].phase[i];
                SD.prof_list[index_profile].forms[5].proc_garm[i] = SD.prof_list[index_profile].forms[1].proc_garm[i];
                SD.prof_list[index_profile].forms[5].phase[i] = SD.prof_list[index_profile].forms[1].phase[i];
                SD.prof_list[index_profile].forms[4].proc_intgarm[i] = SD.prof_list[index_profile].forms[0].proc_intgarm[i];
                SD.prof_list[index_profile].forms[4].phase_intgarm[i] = SD.prof_list[index_profile].forms[0].phase_intgarm[i];
                SD.prof_list[index_profile].forms[5].proc_intgarm[i] = SD.prof_list[index_profile].forms[1].proc_intgarm[i];
                SD.prof_list[index_profile].forms[5].phase_intgarm[i] = SD.prof_list[index_profile].forms[1].phase_intgarm[i];
            }
            UcTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[4].main_garm);
            IcTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[5].main_garm);
            UIcTextBox.Text = Convert.ToString(SD.prof_list[index_profile].UIan[2]);
        }
        /// <summary>
        /// Each Enter handler below saves the value its box edits as text in str, the fallback used
        /// when typed text does not parse; the frequency box maps to freq.
        /// </summary>
        private void FreqTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].freq);
        }
        /// <summary>
        /// Phase voltage boxes use even forms indexes: Ua forms[0], Ub forms[2], Uc forms[4].
        /// </summary>
        private void UaTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].forms[0].main_garm);
        }

        private void UbTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].forms[2].main_garm);
        }

        private void UcTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].forms[4].main_garm);
        }

        /// <summary>
        /// Phase current boxes use odd forms indexes: Ia forms[1], Ib forms[3], Ic forms[5].
        /// </summary>
        private void IaTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].forms[1].main_garm);
        }
        private void IbTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].forms[3].main_garm);
        }
        private void IcTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].forms[5].main_garm);
        }
        /// <summary>
        /// The angle boxes map to UIan[0], UIan[1] and UIan[2] for phases A, B and C.
        /// </summary>
        private void UIaTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].UIan[0]);
        }
        private void UIbTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].UIan[1]);
        }
        private void UIcTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].UIan[2]);
        }

        /// <summary>
        /// The UaUb box maps to Uan[0] and the UcUa box to Uan[2].
        /// </summary>
        private void UaUbTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].Uan[0]);
        }

        private void UcUaTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].Uan[2]);
        }

        private void KuTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].Ku);
        }

        private void KiTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].Ki);
        }

        /// <summary>
        /// The impulse count box maps to NumImpMeter2.
        /// </summary>
        private void NumImpTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].NumImpMeter2);
        }

        private void TimePovTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].TimePov);
        }

        private void MaxErrorTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].MaxError);
        }

        /// <summary>
        /// The ExtrNumImp box maps to NumImpInterval and the ExtrTime box to TimeInterval.
        /// </summary>
        private void ExtrNumImpTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].NumImpInterval);
        }

        private void ExtrTimeTextBox_Enter(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            str = Convert.ToString(SD.prof_list[index_profile].TimeInterval);
        }

        /// <summary>
        /// Each Leave handler below writes the profile's stored value back into its box, so the box
        /// shows what the profile holds in Convert.ToString form rather than the typed text.
        /// </summary>
        private void FreqTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            FreqTextBox.Text = Convert.ToString(SD.prof_list[index_profile].freq);
        }

        /// <summary>
        /// Uses the same forms index as the matching Enter handler, forms[0] for Ua.
        /// </summary>
        private void UaTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            UaTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[0].main_garm);
        }

        private void UbTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            UbTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[2].main_garm);
        }

        private void UcTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            UcTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[4].main_garm);
        }

        private void IaTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            IaTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[1].main_garm);
        }
        private void IbTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            IbTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[3].main_garm);
        }
        private void IcTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            IcTextBox.Text = Convert.ToString(SD.prof_list[index_profile].forms[5].main_garm);
        }
        /// <summary>
        /// Rewrites the angle boxes from UIan[0] to UIan[2], matching their Enter handlers.
        /// </summary>
        private void UIaTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            UIaTextBox.Text = Convert.ToString(SD.prof_list[index_profile].UIan[0]);
        }
        private void UIbTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            UIbTextBox.Text = Convert.ToString(SD.prof_list[index_profile].UIan[1]);
        }
        private void UIcTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            UIcTextBox.Text = Convert.ToString(SD.prof_list[index_profile].UIan[2]);
        }

        /// <summary>
        /// Rewrites the UaUb box from Uan[0], the same field its Enter handler snapshots.
        /// </summary>
        private void UaUbTextBox_Leave(object sender, EventArgs e)
        {
            if (index_profile < 0 || index_profile >= SD.prof_list.Count)
                return;
             
            UaUbTextBox.Text = Convert.ToString(SD.prof_list[index_profile].Uan[0]);
        }
    }
}
