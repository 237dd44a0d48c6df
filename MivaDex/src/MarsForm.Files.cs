/*
 * Handlers behind the main form's file menu, results buttons, profile check boxes and closing.
 * They read and write the method settings (.mtd), per-device results (.pvr), the port and language
 * configuration and the device list, using BinaryFormatter for everything except the device list,
 * which is plain delimited text. Most of them share state through SD: method parameters, the
 * profile list, the nominal blocks and the device list ptnc_list. Grid row i+1 of grid1 shows
 * ptnc_list[i], which is why row indexes are shifted by one when they are turned into list
 * indexes. The results-file writer and the report loader agree on one convention: an empty meteo
 * device name means no meteo data. SavePTNCH and LoadPTNCH share a one-record-per-device text
 * layout.
 */
namespace MivaDex
{
    using DataCnv;
    using DeviceExchange;
    using SourceLibrary.Drawing;
    using SourceGrid2;
    using SourceGrid2.Cells;
    using SourceGrid2.VisualModels;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Resources;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Text;
    using System.Windows.Forms;

    public partial class MarsForm : Form
    {
        /// <summary>
        /// Builds an IO_Metod_Data from SD and several form fields and serializes it to the .mtd
        /// file the user picks. Cancelling the dialog writes nothing. Any exception while opening
        /// or serializing closes the stream, if one was opened, and shows an error box.
        /// </summary>
        private void SaveMenuItem_Click(object sender, EventArgs e)
        {
            FileStream stream = null;
            try
            {
                // Clears the name so the dialog does not propose the previous file.
                this.SaveMetodFileDialog.FileName = "";
                this.SaveMetodFileDialog.Filter = this.LocRM.GetString("MethodicFileString") + " (*.mtd)|*.mtd";
                if (this.SaveMetodFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    stream = new FileStream(this.SaveMetodFileDialog.FileName, FileMode.Create, FileAccess.Write);
                    IO_Metod_Data data = new IO_Metod_Data();
                    data.Class = this.SD.Class;
                    data.ErrorType = this.SD.ErrorType;
                    data.Max = this.SD.Max;
                    data.Min = this.SD.Min;
                    data.MetodName = this.SD.MetodName;
                    data.MetodType = this.SD.MetodType;
                    data.PerMax = this.SD.PerMax;
                    data.PerMin = this.SD.PerMin;
                    data.PowerType = this.SD.PowerType;
                    data.PreobOutput = this.SD.PreobOutput;
                    data.PreobType = this.SD.PreobType;
                    data.Schem = this.SD.Schem;
                    // Stamps the record as version 2 together with the settings that follow,
                    // including the form-level check flags and averaging and pause counts.
                    data.version = 2;
                    data.Podstr = this.Podstr;
                    data.Pchek = this.Pchek;
                    data.Uchek = this.Uchek;
                    data.Ichek = this.Ichek;
                    data.Achek = this.Achek;
                    data.NumUsred = this.NumUsred;
                    data.NumPause = this.NumPause;
                    // Stores the combo box's selected index rather than a divider value, so
                    // reading it back depends on the combo box keeping the same item order.
                    data.VotageDivider = this.UDivComboBox.SelectedIndex;
                    // Appends the entries of SD's lists to the record's own lists instead of
                    // assigning SD's list objects.
                    data.NominalBlock.AddRange(this.SD.NominalBlock);
                    data.prof_list.AddRange(this.SD.prof_list);
                    // Serializes the whole object graph, including both appended lists, in one
                    // call.
                    new BinaryFormatter().Serialize(stream, data);
                    stream.Close();
                }
            }
            catch (Exception)
            {
                // On failure, closes the stream here, since the normal Close after Serialize was
                // skipped.
                if (stream != null)
                {
                    stream.Close();
                }
                MessageBox.Show(this.LocRM.GetString("CalibrationErrorString16"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Starts a fresh session without touching the device list itself. It clears the profiles,
        /// resets each device's runtime fields and grid cells, and trims the nominal blocks down to
        /// the first one, rebuilding the nominal combo box to match.
        /// </summary>
        private void NewMenuItem_Click(object sender, EventArgs e)
        {
            this.ProfListView.Items.Clear();
            this.SD.prof_list.Clear();
            // A single dark gray, right-aligned visual model is shared by every status cell being
            // reset.
            Common common = new Common(false);
            common.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            common.BackColor = Color.DarkGray;
            for (int i = 0; i < this.SD.ptnc_list.Count; i++)
            {
                // Resets each device's results, pulse count, pause and restart flags, value and
                // state, so a later run starts from zero.
                this.SD.ptnc_list[i].results.Clear();
                this.SD.ptnc_list[i].num_imp = 0;
                this.SD.ptnc_list[i].pause = false;
                this.SD.ptnc_list[i].restart = false;
                this.SD.ptnc_list[i].value = 0.0;
                this.SD.ptnc_list[i].state = 0;
                // Which grid columns to clear depends on MetodType. For type 0 the four result
                // columns are 2–5 and the status cell is 5; for other types everything is shifted
                // right by one, to 3–6.
                if (this.SD.MetodType == 0)
                {
                    this.grid1[i + 1, 2].Value = "";
                    this.grid1[i + 1, 3].Value = "";
                    this.grid1[i + 1, 4].Value = "";
                    this.grid1[i + 1, 5].Value = "";
                    this.grid1[i + 1, 5].VisualModel = common;
                }
                else
                {
                    this.grid1[i + 1, 3].Value = "";
                    this.grid1[i + 1, 4].Value = "";
                    this.grid1[i + 1, 5].Value = "";
                    this.grid1[i + 1, 6].Value = "";
                    this.grid1[i + 1, 6].VisualModel = common;
                }
            }
            // Trimming happens only when more than one block exists. For example, 3 blocks become
            // RemoveRange(1, 2), leaving block 0. With zero or one block, both the list and the
            // combo box are left untouched.
            if (this.SD.NominalBlock.Count > 1)
            {
                this.SD.NominalBlock.RemoveRange(1, this.SD.NominalBlock.Count - 1);
                this.NominalComboBox.Items.Clear();
                if (this.SD.MetodType == 0)
                {
                    // After trimming, exactly one block remains, so this loop adds one item and
                    // index 0 below is valid.
                    for (int j = 0; j < this.SD.NominalBlock.Count; j++)
                    {
                        // The label format follows Schem. 0 shows Unom, then ULinnom in brackets,
                        // then Inom; 1 shows ULinnom and Inom; any other value shows Unom and
                        // Inom.
                        if (this.SD.Schem == 0)
                        {
                            this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[j].Unom) + " " + this.LocRM.GetString("VoltString") + ", [ " + Convert.ToString(this.SD.NominalBlock[j].ULinnom) + " " + this.LocRM.GetString("VoltString") + " ] , " + Convert.ToString(this.SD.NominalBlock[j].Inom) + " " + this.LocRM.GetString("AmperString"));
                        }
                        else if (this.SD.Schem == 1)
                        {
                            this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[j].ULinnom) + " " + this.LocRM.GetString("VoltString") + ", " + Convert.ToString(this.SD.NominalBlock[j].Inom) + " " + this.LocRM.GetString("AmperString"));
                        }
                        else
                        {
                            this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[j].Unom) + " " + this.LocRM.GetString("VoltString") + ", " + Convert.ToString(this.SD.NominalBlock[j].Inom) + " " + this.LocRM.GetString("AmperString"));
                        }
                    }
                    this.NominalComboBox.SelectedIndex = 0;
                    this.ConstLabel.Visible = true;
                }
                else
                {
                    // For methods other than type 0, the label format follows PreobType instead.
                    for (int k = 0; k < this.SD.NominalBlock.Count; k++)
                    {
                        // 1 gives Inom only; 2–4 reuse the Schem-based formats; 5 gives Unom and
                        // Fnom. Each case ends with continue, so only a PreobType outside 1–5
                        // reaches the Unom-only line after the switch.
                        switch (this.SD.PreobType)
                        {
                            case 1:
                                this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[k].Inom) + " " + this.LocRM.GetString("AmperString"));
                                continue;

                            case 2:
                            case 3:
                            case 4:
                                if (this.SD.Schem == 0)
                                {
                                    this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[k].Unom) + " " + this.LocRM.GetString("VoltString") + ", [ " + Convert.ToString(this.SD.NominalBlock[k].ULinnom) + " " + this.LocRM.GetString("VoltString") + " ] , " + Convert.ToString(this.SD.NominalBlock[k].Inom) + " " + this.LocRM.GetString("AmperString"));
                                }
                                else if (this.SD.Schem == 1)
                                {
                                    this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[k].ULinnom) + " " + this.LocRM.GetString("VoltString") + ", " + Convert.ToString(this.SD.NominalBlock[k].Inom) + " " + this.LocRM.GetString("AmperString"));
                                }
                                else
                                {
                                    this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[k].Unom) + " " + this.LocRM.GetString("VoltString") + ", " + Convert.ToString(this.SD.NominalBlock[k].Inom) + " " + this.LocRM.GetString("AmperString"));
                                }
                                continue;

                            case 5:
                                this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[k].Unom) + " " + this.LocRM.GetString("VoltString") + ", " + Convert.ToString(this.SD.NominalBlock[k].Fnom) + " " + this.LocRM.GetString("HertsString"));
                                continue;
                        }
                        this.NominalComboBox.Items.Add(Convert.ToString(this.SD.NominalBlock[k].Unom) + " " + this.LocRM.GetString("VoltString"));
                    }
                    this.NominalComboBox.SelectedIndex = 0;
                    // ConstLabel is shown only for MetodType 0.
                    this.ConstLabel.Visible = false;
                }
            }
        }

        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Opens a ReportForm for the device in the focused grid row. No focused row shows a
        /// message. A focus on row 0, or beyond the last row, does nothing at all.
        /// </summary>
        private void ReportButton_Click(object sender, EventArgs e)
        {
            if (this.grid1.Selection.FocusRow == null)
            {
                MessageBox.Show(this.LocRM.GetString("CalibrationErrorString17"), "MivaDex", MessageBoxButtons.OK);
            }
            else if (!(this.grid1.Selection.FocusRow.Index < 1) && (this.grid1.Selection.FocusRow.Index <= (this.grid1.RowsCount - 1)))
            {
                ReportForm form = new ReportForm();
                form.MetodName = this.SD.MetodName;
                form.MetodType = this.SD.MetodType;
                form.Schem = this.SD.Schem;
                form.Class = this.SD.Class;
                form.PowerType = this.SD.PowerType;
                form.PreobType = this.SD.PreobType;
                form.PreobOutput = this.SD.PreobOutput;
                form.Min = this.SD.Min;
                form.Max = this.SD.Max;
                form.PerMin = this.SD.PerMin;
                form.PerMax = this.SD.PerMax;
                form.ErrorType = this.SD.ErrorType;
                form.StrPreobOutput = this.SD.StrPreobOutput;
                form.CalibrationDate = this.SD.CalibrationDate;
                // The report gets SD.Etalon under its EtDevice property; the names differ but
                // carry the same value.
                form.EtDevice = this.SD.Etalon;
                form.EtNumber = this.SD.EtNumber;
                form.EtVersion = this.SD.EtVersion;
                form.IvtmInfo = (_IvtmInfo)this.SD.IvtmInfo.Clone();
                // The device name, number and year columns are 6, 7 and 8 for MetodType 0, and 7,
                // 8 and 9 otherwise. This is the same one-column shift used when clearing results.
                if (this.SD.MetodType == 0)
                {
                    form.DeviceName = Convert.ToString(this.grid1[this.grid1.Selection.FocusRow.Index, 6].Value);
                    form.Number = Convert.ToString(this.grid1[this.grid1.Selection.FocusRow.Index, 7].Value);
                    form.Year = Convert.ToString(this.grid1[this.grid1.Selection.FocusRow.Index, 8].Value);
                }
                else
                {
                    form.DeviceName = Convert.ToString(this.grid1[this.grid1.Selection.FocusRow.Index, 7].Value);
                    form.Number = Convert.ToString(this.grid1[this.grid1.Selection.FocusRow.Index, 8].Value);
                    form.Year = Convert.ToString(this.grid1[this.grid1.Selection.FocusRow.Index, 9].Value);
                }
                // Appends the full profile and nominal lists and every result of the device.
                // Unlike SaveResultsButton_Click, nothing is filtered by result state.
                form.prof_list.AddRange(this.SD.prof_list);
                form.NominalBlock.AddRange(this.SD.NominalBlock);
                // Index - 1 turns the grid row into the ptnc_list index, because device rows start
                // at grid row 1.
                form.results.AddRange(this.SD.ptnc_list[this.grid1.Selection.FocusRow.Index - 1].results);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Reads a .pvr results file back into a ReportForm, so saved results can be viewed without
        /// the device list or the current method. It reuses OpenMetodFileDialog with a results
        /// filter; cancelling does nothing.
        /// </summary>
        private void LoadResultsButton_Click(object sender, EventArgs e)
        {
            FileStream stream = null;
            this.OpenMetodFileDialog.Filter = this.LocRM.GetString("ResultsFileString") + " (*.pvr)|*.pvr";
            try
            {
                if (this.OpenMetodFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    stream = new FileStream(this.OpenMetodFileDialog.FileName, FileMode.Open, FileAccess.Read);
                    BinaryFormatter formatter = new BinaryFormatter();
                    // A SerializationBinder subclass is attached, so it decides which types the
                    // stored type names are bound to during deserialization.
                    formatter.Binder = new MetodBinder();
                    // If the file's root object is not __IO_RESULTS, the cast throws and the catch
                    // shows the read error.
                    __IO_RESULTS io_results = (__IO_RESULTS)formatter.Deserialize(stream);
                    // The stream is closed right after reading, before the report dialog is shown
                    // modally.
                    stream.Close();
                    ReportForm form = new ReportForm();
                    form.MetodName = io_results.MetodName;
                    form.MetodType = io_results.MetodType;
                    form.Schem = io_results.Schem;
                    form.Class = io_results.Class;
                    form.PowerType = io_results.PowerType;
                    form.PreobType = io_results.PreobType;
                    form.PreobOutput = io_results.PreobOutput;
                    form.Min = io_results.Min;
                    form.Max = io_results.Max;
                    form.PerMin = io_results.PerMin;
                    form.PerMax = io_results.PerMax;
                    form.ErrorType = io_results.ErrorType;
                    form.StrPreobOutput = io_results.StrPreobOutput;
                    form.CalibrationDate = io_results.CalibrationDate;
                    form.EtDevice = io_results.EtDevice;
                    form.EtNumber = io_results.EtNumber;
                    form.EtVersion = io_results.EtVersion;
                    // A null or empty MeteoDevice means no meteo data was saved, matching the
                    // empty string SaveResultsButton_Click writes when IvtmInfo.exists is false.
                    // The readings are then zeroed and exists is cleared.
                    if ((io_results.MeteoDevice == null) || (io_results.MeteoDevice == ""))
                    {
                        form.IvtmInfo.exists = false;
                        form.IvtmInfo.type = "";
                        form.IvtmInfo.davlenie = 0;
                        form.IvtmInfo.vlazhnost = 0.0f;
                        form.IvtmInfo.temperature = 0.0f;
                    }
                    else
                    {
                        form.IvtmInfo.exists = true;
                        form.IvtmInfo.type = io_results.MeteoDevice;
                        form.IvtmInfo.davlenie = io_results.Davlenie;
                        form.IvtmInfo.vlazhnost = io_results.Vlazhnost;
                        form.IvtmInfo.temperature = io_results.Temperature;
                    }
                    form.DeviceName = io_results.DeviceName;
                    form.Number = io_results.Number;
                    form.Year = io_results.Year;
                    if ((io_results.MeteoDevice == null) || (io_results.MeteoDevice == ""))
                    {
                        form.IvtmInfo.davlenie = 0;
                        form.IvtmInfo.temperature = 0.0f;
                        form.IvtmInfo.vlazhnost = 0.0f;
                        form.IvtmInfo.type = "";
                        form.IvtmInfo.exists = false;
                    }
                    else
                    {
                        form.IvtmInfo.davlenie = io_results.Davlenie;
                        form.IvtmInfo.temperature = io_results.Temperature;
                        form.IvtmInfo.vlazhnost = io_results.Vlazhnost;
                        form.IvtmInfo.type = io_results.MeteoDevice;
                        form.IvtmInfo.exists = true;
                    }
                    // The three lists come from the file as saved; their entries line up index by
                    // index, because the writer adds results and profiles in pairs.
                    form.prof_list.AddRange(io_results.prof_list);
                    form.NominalBlock.AddRange(io_results.NominalBlock);
                    form.results.AddRange(io_results.results);
                    form.ShowDialog();
                }
            }
            catch (Exception)
            {
                if (stream != null)
                {
                    stream.Close();
                }
                MessageBox.Show(this.LocRM.GetString("CalibrationErrorString15"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Saves the focused device's completed results to a .pvr file. It does nothing unless a
        /// device row (1 through RowsCount - 1) has focus.
        /// </summary>
        private void SaveResultsButton_Click(object sender, EventArgs e)
        {
            if ((this.grid1.Selection.FocusRow != null) && (!(this.grid1.Selection.FocusRow.Index < 1) && (this.grid1.Selection.FocusRow.Index <= (this.grid1.RowsCount - 1))))
            {
                FileStream stream = null;
                // Captured once, so the same row is used for the default name, the identity cells
                // and the results lookup.
                int index = this.grid1.Selection.FocusRow.Index;
                try
                {
                    if (this.SD.MetodType == 0)
                    {
                        // The default name is device name^number^DDMMYYYY^HHMMSS^PowerType, with
                        // every date and time part zero-padded (day 5 becomes 05, minute 7 becomes
                        // 07). Other method types use columns 7 and 8 and end with PreobType.
                        this.SaveMetodFileDialog.FileName = Convert.ToString(this.grid1[index, 6].Value) + "^" + Convert.ToString(this.grid1[index, 7].Value) + "^" + this.SD.CalibrationDate.Day.ToString("00") + this.SD.CalibrationDate.Month.ToString("00") + this.SD.CalibrationDate.Year.ToString("0000") + "^" + this.SD.CalibrationDate.Hour.ToString("00") + this.SD.CalibrationDate.Minute.ToString("00") + this.SD.CalibrationDate.Second.ToString("00") + "^" + Convert.ToString(this.SD.PowerType);
                    }
                    else
                    {
                        this.SaveMetodFileDialog.FileName = Convert.ToString(this.grid1[index, 7].Value) + "^" + Convert.ToString(this.grid1[index, 8].Value) + "^" + this.SD.CalibrationDate.Day.ToString("00") + this.SD.CalibrationDate.Month.ToString("00") + this.SD.CalibrationDate.Year.ToString("0000") + "^" + this.SD.CalibrationDate.Hour.ToString("00") + this.SD.CalibrationDate.Minute.ToString("00") + this.SD.CalibrationDate.Second.ToString("00") + "^" + Convert.ToString(this.SD.PreobType);
                    }
                    this.SaveMetodFileDialog.Filter = this.LocRM.GetString("ResultsFileString") + " (*.pvr)|*.pvr";
                    if (this.SaveMetodFileDialog.ShowDialog() != DialogResult.Cancel)
                    {
                        __IO_RESULTS io_results = new __IO_RESULTS();
                        // Results records are stamped version 1, separately from the version 2
                        // used for method files.
                        io_results.Version = 1;
                        io_results.MetodName = this.SD.MetodName;
                        io_results.MetodType = this.SD.MetodType;
                        io_results.Schem = this.SD.Schem;
                        io_results.Class = this.SD.Class;
                        if (this.SD.MetodType == 0)
                        {
                            io_results.DeviceName = Convert.ToString(this.grid1[index, 6].Value);
                            io_results.Number = Convert.ToString(this.grid1[index, 7].Value);
                            io_results.Year = Convert.ToString(this.grid1[index, 8].Value);
                        }
                        else
                        {
                            io_results.DeviceName = Convert.ToString(this.grid1[index, 7].Value);
                            io_results.Number = Convert.ToString(this.grid1[index, 8].Value);
                            io_results.Year = Convert.ToString(this.grid1[index, 9].Value);
                        }
                        io_results.PowerType = this.SD.PowerType;
                        io_results.PreobType = this.SD.PreobType;
                        io_results.PreobOutput = this.SD.PreobOutput;
                        io_results.Min = this.SD.Min;
                        io_results.Max = this.SD.Max;
                        io_results.PerMin = this.SD.PerMin;
                        io_results.PerMax = this.SD.PerMax;
                        io_results.ErrorType = this.SD.ErrorType;
                        io_results.StrPreobOutput = this.SD.StrPreobOutput;
                        io_results.CalibrationDate = this.SD.CalibrationDate;
                        io_results.EtDevice = this.SD.Etalon;
                        io_results.EtNumber = this.SD.EtNumber;
                        io_results.EtVersion = this.SD.EtVersion;
                        // Meteo fields are copied only when IvtmInfo.exists. Otherwise an empty
                        // device name and zero readings are stored, which LoadResultsButton_Click
                        // reads back as no meteo data.
                        if (this.SD.IvtmInfo.exists)
                        {
                            io_results.MeteoDevice = this.SD.IvtmInfo.type;
                            io_results.Davlenie = this.SD.IvtmInfo.davlenie;
                            io_results.Vlazhnost = this.SD.IvtmInfo.vlazhnost;
                            io_results.Temperature = this.SD.IvtmInfo.temperature;
                        }
                        else
                        {
                            io_results.MeteoDevice = "";
                            io_results.Davlenie = 0;
                            io_results.Vlazhnost = 0.0f;
                            io_results.Temperature = 0.0f;
                        }
                        // flag marks whether the current nominal block matched any profile; flag2
                        // marks whether anything at all was collected.
                        bool flag = false;
                        bool flag2 = false;
                        // For each nominal block, collects the profiles whose mode equals the
                        // block's number and whose result for this device has state 1. Each result
                        // is added together with its profile, so the saved lists stay
                        // index-aligned. Example: blocks numbered 1 and 2, profile modes [1, 1, 2]
                        // and states [1, 0, 0] save only profile 0 with its result, and only block
                        // 1.
                        for (int i = 0; i < this.SD.NominalBlock.Count; i++)
                        {
                            flag = false;
                            for (int j = 0; j < this.SD.prof_list.Count; j++)
                            {
                                // Indexing results[j] by the profile index requires the device to
                                // have a result entry for every profile.
                                if ((this.SD.prof_list[j].mode == this.SD.NominalBlock[i].number) && (this.SD.ptnc_list[index - 1].results[j].state == 1))
                                {
                                    flag = true;
                                    flag2 = true;
                                    io_results.results.Add(this.SD.ptnc_list[index - 1].results[j]);
                                    io_results.prof_list.Add(this.SD.prof_list[j]);
                                }
                            }
                            // A nominal block is written only when at least one of its profiles
                            // was collected.
                            if (flag)
                            {
                                io_results.NominalBlock.Add(this.SD.NominalBlock[i]);
                            }
                        }
                        // The file is created only if some result qualified. Otherwise the user
                        // gets an information box, and no file exists even though the save dialog
                        // was accepted.
                        if (flag2)
                        {
                            stream = new FileStream(this.SaveMetodFileDialog.FileName, FileMode.Create, FileAccess.Write);
                            BinaryFormatter formatter = new BinaryFormatter();
                            formatter.Serialize(stream, io_results);
                            stream.Close();
                        }
                        else
                        {
                            MessageBox.Show(this.LocRM.GetString("CalibrationErrorString18"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                catch (Exception)
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                    MessageBox.Show(this.LocRM.GetString("CalibrationErrorString19"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Adding and deleting profiles are disabled while poverka is set. Delete is also disabled
        /// when the profile list is empty.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.AddProfileMenuItem.Enabled = !this.poverka;
            if (this.ProfListView.Items.Count == 0)
            {
                this.DeleteProfileMenuItem.Enabled = false;
            }
            else
            {
                this.DeleteProfileMenuItem.Enabled = !this.poverka;
            }
        }

        /// <summary>
        /// Blocks closing while poverka or requesting is set, showing a different message for each.
        /// Otherwise it writes the port configuration to config.cfg under dir_str, ignoring any
        /// failure there, and then writes the device list with SavePTNCH.
        /// </summary>
        private void MarsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.poverka)
            {
                MessageBox.Show(this.LocRM.GetString("CalibrationErrorString20"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
            else if (this.requesting)
            {
                MessageBox.Show(this.LocRM.GetString("CalibrationErrorString21"), "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
                FileStream stream = null;
                try
                {
                    stream = new FileStream(this.dir_str + @"\config.cfg", FileMode.Create, FileAccess.Write);
                    BinaryFormatter formatter = new BinaryFormatter();
                    __IO_CONFIG io_config = new __IO_CONFIG();
                    io_config.et_port = this.SD.EtPort;
                    io_config.gen_port = this.SD.GenPort;
                    io_config.et_rate = this.SD.EtRate;
                    io_config.gen_rate = this.SD.GenRate;
                    io_config.meteo_port = this.SD.MeteoPort;
                    io_config.meteo_rate = this.SD.MeteoRate;
                    io_config.meteo_net_address = this.SD.MeteoNetAddress;
                    // The boolean flag is stored as a byte, 0 or 1.
                    io_config.is_meteo_device_enabled = Convert.ToByte(this.SD.IsMeteoDeviceEnabled);
                    // Saves NewLanguage, not the Language field that the help handler reads.
                    io_config.Lang = (int)this.NewLanguage;
                    formatter.Serialize(stream, io_config);
                    stream.Close();
                }
                catch (Exception)
                {
                    // A config write failure only closes the stream. No message is shown and
                    // closing continues.
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
                this.SavePTNCH();
            }
        }

        /// <summary>
        /// Copies the check box into the current profile's checks array and greys its text box when
        /// unchecked. The index order is interleaved: Ua 0, Ia 1, Ub 2, Ib 3, Uc 4, Ic 5. When
        /// index_profile does not point at a profile, the change is ignored, including the colour.
        /// </summary>
        private void UaCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if ((this.index_profile >= 0) && (this.index_profile < this.SD.prof_list.Count))
            {
                this.SD.prof_list[this.index_profile].checks[0] = this.UaCheckBox.Checked;
                if (this.UaCheckBox.Checked)
                {
                    this.UaTextBox.BackColor = SystemColors.Window;
                }
                else
                {
                    this.UaTextBox.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Writes slot 2 of the checks array, as described in the Ua handler.
        /// </summary>
        private void UbCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if ((this.index_profile >= 0) && (this.index_profile < this.SD.prof_list.Count))
            {
                this.SD.prof_list[this.index_profile].checks[2] = this.UbCheckBox.Checked;
                if (this.UbCheckBox.Checked)
                {
                    this.UbTextBox.BackColor = SystemColors.Window;
                }
                else
                {
                    this.UbTextBox.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Writes slot 4 of the checks array.
        /// </summary>
        private void UcCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if ((this.index_profile >= 0) && (this.index_profile < this.SD.prof_list.Count))
            {
                this.SD.prof_list[this.index_profile].checks[4] = this.UcCheckBox.Checked;
                if (this.UcCheckBox.Checked)
                {
                    this.UcTextBox.BackColor = SystemColors.Window;
                }
                else
                {
                    this.UcTextBox.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Writes slot 1, right after the matching Ua slot 0.
        /// </summary>
        private void IaCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if ((this.index_profile >= 0) && (this.index_profile < this.SD.prof_list.Count))
            {
                this.SD.prof_list[this.index_profile].checks[1] = this.IaCheckBox.Checked;
                if (this.IaCheckBox.Checked)
                {
                    this.IaTextBox.BackColor = SystemColors.Window;
                }
                else
                {
                    this.IaTextBox.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Writes slot 3, right after the matching Ub slot 2.
        /// </summary>
        private void IbCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if ((this.index_profile >= 0) && (this.index_profile < this.SD.prof_list.Count))
            {
                this.SD.prof_list[this.index_profile].checks[3] = this.IbCheckBox.Checked;
                if (this.IbCheckBox.Checked)
                {
                    this.IbTextBox.BackColor = SystemColors.Window;
                }
                else
                {
                    this.IbTextBox.BackColor = SystemColors.ControlLight;
                }
            }
        }

        /// <summary>
        /// Writes slot 5, the last slot.
        /// </summary>
        private void IcCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if ((this.index_profile >= 0) && (this.index_profile < this.SD.prof_list.Count))
            {
                this.SD.prof_list[this.index_profile].checks[5] = this.IcCheckBox.Checked;
                if (this.IcCheckBox.Checked)
                {
                    this.IcTextBox.BackColor = SystemColors.Window;
                }
                else
                {
                    this.IcTextBox.BackColor = SystemColors.ControlLight;
                }
            }
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog();
        }

        /// <summary>
        /// Opens the reference PDF in dir_str: the English one when Language is English, the
        /// Russian one otherwise. UseShellExecute lets the system's associated viewer open the
        /// file. Any failure, such as a missing file, is shown as the exception message.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                if (this.Language == _Lang.English)
                {
                    startInfo.FileName = this.dir_str + @"\ReferenceEng.pdf";
                }
                else
                {
                    startInfo.FileName = this.dir_str + @"\ReferenceRus.pdf";
                }
                startInfo.UseShellExecute = true;
                Process.Start(startInfo);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "MivaDex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Rewrites ptnclist.ptnc in the startup folder, not dir_str, from ptnc_list. Each device
        /// becomes one record: name, ip, port, number and version separated by \r and ending with
        /// \r\n. For example, a record reads P1\r&lt;ip&gt;\r5000\r7\rV\r\n. An empty list leaves
        /// an empty file.
        /// </summary>
        private void SavePTNCH()
        {
            string path = Application.StartupPath + @"\ptnclist.ptnc";
            FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write);
            // Code page 1251 is used both here and in LoadPTNCH, so names round-trip between the
            // two.
            Encoding encoding = Encoding.GetEncoding(1251);
            for (int i = 0; i < this.SD.ptnc_list.Count; i++)
            {
                string str2 = this.SD.ptnc_list[i].name + "\r" + this.SD.ptnc_list[i].ip + "\r" + this.SD.ptnc_list[i].port.ToString() + "\r" + this.SD.ptnc_list[i].number.ToString() + "\r" + this.SD.ptnc_list[i].version + "\r\n";
                byte[] bytes = encoding.GetBytes(str2);
                // Code page 1251 is single-byte, so the string's character count equals the
                // encoded byte count.
                stream.Write(bytes, 0, str2.Length);
            }
            stream.Close();
        }

        /// <summary>
        /// Rebuilds ptnc_list from ptnclist.ptnc when the file exists; otherwise the list is left
        /// untouched. It decodes the whole file, then peels records off the front of the string
        /// until nothing is left, and finally refreshes the UI through UpdatePTNCList.
        /// </summary>
        private void LoadPTNCH()
        {
            string path = Application.StartupPath + @"\ptnclist.ptnc";
            if (File.Exists(path))
            {
                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                Encoding encoding = Encoding.GetEncoding(1251);
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, (int)stream.Length);
                string str = encoding.GetString(buffer);
                this.SD.ptnc_list.Clear();
                // Each pass adds one device and consumes exactly one record. This relies on every
                // record having four \r-terminated fields and a version ending in \r\n, as
                // SavePTNCH writes them.
                for (int i = 0; str.Length > 0; i++)
                {
                    __ptnc_data item = new __ptnc_data();
                    this.SD.ptnc_list.Add(item);
                    int index = str.IndexOf("\r");
                    this.SD.ptnc_list[i].name = str.Substring(0, index);
                    // Keeps everything after the delimiter. For "P1\r..." index is 2, so the rest
                    // starts at position 3 and has Length - 3 characters.
                    str = str.Substring(str.IndexOf("\r") + 1, str.Length - index - 1);
                    index = str.IndexOf("\r");
                    this.SD.ptnc_list[i].ip = str.Substring(0, index);
                    str = str.Substring(str.IndexOf("\r") + 1, str.Length - index - 1);
                    index = str.IndexOf("\r");
                    // Port is parsed as Int32 and number as UInt16, so number must lie between 0
                    // and 65535 or Convert throws.
                    this.SD.ptnc_list[i].port = Convert.ToInt32(str.Substring(0, index));
                    str = str.Substring(str.IndexOf("\r") + 1, str.Length - index - 1);
                    index = str.IndexOf("\r");
                    this.SD.ptnc_list[i].number = Convert.ToUInt16(str.Substring(0, index));
                    str = str.Substring(index + 1, str.Length - index - 1);
                    // The version is the last field, so it ends at the record's \r\n rather than
                    // at a bare \r.
                    index = str.IndexOf("\r\n");
                    this.SD.ptnc_list[i].version = str.Substring(0, index);
                    // Skips both characters of \r\n to land at the start of the next record.
                    str = str.Substring(index + 2, str.Length - index - 2);
                }
                stream.Close();
                // Called only after the list is complete, including for an empty file, which
                // leaves ptnc_list empty.
                this.UpdatePTNCList();
            }
        }
    }
}
