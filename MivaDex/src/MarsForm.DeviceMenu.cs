/*
 * Handles the device and profile commands of the main window's menus. Devices live in SD.ptnc_list
 * and appear in grid1 one row each. A device's grid row index is its list index plus one, because
 * row 0 is the header. Profiles live in SD.prof_list, and each device's results list holds one
 * entry per profile at the same index, so adding a device or a profile must also add matching
 * result entries. The context-menu handler enables commands from the grid row count, the poverka
 * and requesting flags and the focused device's enabled value. The parameter dialog handler copies
 * port settings into SD and then into the ED device objects.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using DataCnv;
using SourceGrid2;

namespace MivaDex
{
    public partial class MarsForm : Form
    {
        /// <summary>
        /// Appends a device to SD.ptnc_list and a matching row at the bottom of grid1. Example:
        /// with two devices already listed, the new device becomes list index 2 and is named with
        /// the localized device label and 3; its grid row is 3.
        /// </summary>
        private void AddDeviceMenuItem_Click(object sender, EventArgs e)
        {
            SD.ptnc_list.Add(new __ptnc_data());
            SD.ptnc_list[SD.ptnc_list.Count - 1].name = LocRM.GetString("PTNCHString") + " " +Convert.ToString(SD.ptnc_list.Count);
            // Adds one result per existing profile, so results[k] lines up with SD.prof_list[k].
            // error and max_error start at 100 and the counters and values at zero, the same
            // defaults used when profiles are added below.
            for (var i=0; i<SD.prof_list.Count; i++)
            {
                var r=new __meter_res();
                r.NumImp=0;
                r.state = 0;
                r.error=100;
                r.max_error=100;
                r.EtValue=0;
                r.PostValue=0;
                r.RealValue=0;
                SD.ptnc_list[SD.ptnc_list.Count-1].results.Add(r);
            }

            // добавляем новую строку в конец таблицы
            grid1.Rows.Insert(grid1.RowsCount);
				
            // MetodType 0 lays out columns 0 to 8. Any other value lays out columns 0 to 9, with a
            // parameter combo box in column 2 and the editable fields shifted one column to the
            // right.
            if (SD.MetodType == 0)
            {
                // ячейка 0
                grid1[grid1.RowsCount - 1, 0] = new SourceGrid2.Cells.Real.Cell(LocRM.GetString("PTNCHString") + " " + Convert.ToString(grid1.RowsCount - 1), typeof(string));
                // Column 0 numbers the row by its grid index, which equals the new list count
                // while grid and list stay in step. Its tooltip combines the device name and IP
                // address.
                grid1[grid1.RowsCount - 1, 0].DataModel.EnableEdit = false;
                grid1[grid1.RowsCount - 1, 0].ToolTipText = SD.ptnc_list[SD.ptnc_list.Count - 1].name + ";   " + LocRM.GetString("IPAddressString") + ": " + SD.ptnc_list[SD.ptnc_list.Count - 1].ip;

                // ячейка 1
                grid1[grid1.RowsCount - 1, 1] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 1].DataModel.EnableEdit = false;

                // ячейка 2
                grid1[grid1.RowsCount - 1, 2] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 2].DataModel.EnableEdit = false;

                // ячейка 3
                grid1[grid1.RowsCount - 1, 3] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 3].DataModel.EnableEdit = false;

                // ячейка 4
                grid1[grid1.RowsCount - 1, 4] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 4].DataModel.EnableEdit = false;

                // ячейка 5
                grid1[grid1.RowsCount - 1, 5] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 5].DataModel.EnableEdit = false;

                // ячейка 6
                grid1[grid1.RowsCount - 1, 6] = new SourceGrid2.Cells.Real.Cell(LocRM.GetString("MeterString") + " " + Convert.ToString(SD.ptnc_list.Count), typeof(string));
                // In this layout only columns 6 to 8 (meter label, device name, current year) are
                // editable; columns 1 to 5 stay empty and read-only.
                grid1[grid1.RowsCount - 1, 6].DataModel.EnableEdit = true;

                // ячейка 7
                grid1[grid1.RowsCount - 1, 7] = new SourceGrid2.Cells.Real.Cell(SD.ptnc_list[SD.ptnc_list.Count - 1].name, typeof(string));
                grid1[grid1.RowsCount - 1, 7].DataModel.EnableEdit = true;

                // ячейка 8
                grid1[grid1.RowsCount - 1, 8] = new SourceGrid2.Cells.Real.Cell(Convert.ToString(DateTime.Today.Year), typeof(string));
                grid1[grid1.RowsCount - 1, 8].DataModel.EnableEdit = true;

                // серый фон
                var model_center = new SourceGrid2.VisualModels.Common(false);
                model_center.BackColor = System.Drawing.Color.DarkGray;
                // Columns 1 to 5 all receive this single visual model instance.
                for (var j = 1; j < 6; j++)
                {
                    grid1[grid1.RowsCount - 1, j].VisualModel = model_center;
                }
            }
            else
            {
                // ячейка 0
                grid1[grid1.RowsCount - 1, 0] = new SourceGrid2.Cells.Real.Cell(LocRM.GetString("PTNCHString") + " " + Convert.ToString(grid1.RowsCount - 1), typeof(string));
                grid1[grid1.RowsCount - 1, 0].DataModel.EnableEdit = false;
                grid1[grid1.RowsCount - 1, 0].ToolTipText = SD.ptnc_list[SD.ptnc_list.Count - 1].name + ";   " + LocRM.GetString("IPAddressString") + ": " + SD.ptnc_list[SD.ptnc_list.Count - 1].ip;

                // ячейка 1
                grid1[grid1.RowsCount - 1, 1] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 1].DataModel.EnableEdit = false;

                // ячейка 2
                grid1[grid1.RowsCount - 1, 2] = new SourceGrid2.Cells.Real.ComboBox(ParList[0], typeof(string), ParList, true);
                grid1[grid1.RowsCount - 1, 2].DataModel.EnableEdit = true;
            
                // выравнивание по правому краю
                var model_center = new SourceGrid2.VisualModels.Common(false);
                model_center.BackColor = System.Drawing.Color.DarkGray;
                model_center.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                grid1[grid1.RowsCount - 1, 2].VisualModel = model_center;

                // ячейка 3
                grid1[grid1.RowsCount - 1, 3] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 3].DataModel.EnableEdit = false;

                // ячейка 4
                grid1[grid1.RowsCount - 1, 4] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 4].DataModel.EnableEdit = false;

                // ячейка 5
                grid1[grid1.RowsCount - 1, 5] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 5].DataModel.EnableEdit = false;
                
                // ячейка 6
                grid1[grid1.RowsCount - 1, 6] = new SourceGrid2.Cells.Real.Cell("", typeof(string));
                grid1[grid1.RowsCount - 1, 6].DataModel.EnableEdit = false;
                
                // ячейка 7
                grid1[grid1.RowsCount - 1, 7] = new SourceGrid2.Cells.Real.Cell(LocRM.GetString("PreobString") + " " + Convert.ToString(SD.ptnc_list.Count), typeof(string));
                grid1[grid1.RowsCount - 1, 7].DataModel.EnableEdit = true;

                // ячейка 8
                grid1[grid1.RowsCount - 1, 8] = new SourceGrid2.Cells.Real.Cell(SD.ptnc_list[SD.ptnc_list.Count - 1].name, typeof(string));
                grid1[grid1.RowsCount - 1, 8].DataModel.EnableEdit = true;

                // ячейка 9
                grid1[grid1.RowsCount - 1, 9] = new SourceGrid2.Cells.Real.Cell(Convert.ToString(DateTime.Today.Year), typeof(string));
                grid1[grid1.RowsCount - 1, 9].DataModel.EnableEdit = true;

                // выравнивание по левому краю
                model_center.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
                model_center.BackColor = System.Drawing.Color.DarkGray;
                for (var j = 1; j < 7; j++)
                {
                    grid1[grid1.RowsCount - 1, j].VisualModel = model_center;
                }

                // выравнивание по правому краю
                model_center.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                grid1[grid1.RowsCount - 1, 2].VisualModel = model_center;
            }

			// Focuses the new row, so it becomes the FocusRow that the properties and delete
			// handlers act on. The buttons that need at least one device are then enabled.
			grid1.Rows[grid1.RowsCount - 1].Focus();

            RequestDeviceMenuItem.Enabled = true;
            ReportButton.Enabled = true;
            StartPovButton.Enabled = true;
            SaveResultsButton.Enabled = true;
            SaveAllResults.Enabled = true;
        }

        /// <summary>
        /// Sets which device commands are enabled each time the grid's context menu opens. With
        /// only the header row, no device exists, so only adding is allowed and the handler stops
        /// there.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (grid1.RowsCount < 2)
            {
                AddDeviceMenuItem.Enabled = true;
                DevicePropertiesMenuItem.Enabled = false;
                DeleteDeviceMenuItem.Enabled = false;
                RequestDeviceMenuItem.Enabled = false;
                RequestAllDevicesMenuItem.Enabled = false;
                DisableDeviceMenuItem.Enabled = false;
                StopRequestMenuItem.Enabled = false;
                RestartMenuItem.Enabled = false;

                return;
            }

            // While poverka is true, the device list and requests are locked, and Restart is
            // offered only when AutoMenuItem is unchecked. DisableDeviceMenuItem is left to the
            // selection check below.
            if (poverka == true)
            {
                DevicePropertiesMenuItem.Enabled = false;
                AddDeviceMenuItem.Enabled = false;
                DeleteDeviceMenuItem.Enabled = false;
                RequestDeviceMenuItem.Enabled = false;
                RequestAllDevicesMenuItem.Enabled = false;
                StopRequestMenuItem.Enabled = false;
                if (AutoMenuItem.Checked == true)
                {
                    RestartMenuItem.Enabled = false;
                }
                else
                {
                    RestartMenuItem.Enabled = true;
                }
            }
            else
            {
                DevicePropertiesMenuItem.Enabled = true;
                AddDeviceMenuItem.Enabled = true;
                DeleteDeviceMenuItem.Enabled = true;
                RestartMenuItem.Enabled = false;
                // The two request commands and Stop are mutually exclusive on the requesting flag.
                RequestDeviceMenuItem.Enabled = !requesting;
                RequestAllDevicesMenuItem.Enabled = !requesting;
                StopRequestMenuItem.Enabled = requesting;
            }

            // With a selection, DisableDeviceMenuItem follows the focused device: it is enabled
            // when that device's enabled field is anything but 1. A null or header focus row
            // returns early and leaves the item as it was. An empty selection enables it.
            if (!grid1.Selection.GetRange().IsEmpty())
            {
                // The grid row index minus 1 gives the index in ptnc_list; the header row (row 0)
                // holds no device.
                if (grid1.Selection.FocusRow == null || grid1.Selection.FocusRow.Index < 1) return;
                if (SD.ptnc_list[grid1.Selection.FocusRow.Index - 1].enabled != 1)
                {
                    DisableDeviceMenuItem.Enabled = true;
                }
                else
                {
                    DisableDeviceMenuItem.Enabled = false;
                }
            }
            else
            {
                DisableDeviceMenuItem.Enabled = true;
            }
       }

        #region - Обработчики событий меню "Файл" -
        /// <summary>
        /// Edits the focused device through DevicePropertiesForm. The focus row must be a device
        /// row (1 to RowsCount-1), and k is its list index. Version and number are shown, but on OK
        /// only name, IP and port are written back. Column 0 then shows the name in place of the
        /// numbered label, and the tooltip is rebuilt.
        /// </summary>
        private void DevicePropertiesMenuItem_Click(object sender, EventArgs e)
        {
			grid1.Selection.GetCells();
			if (grid1.Selection.FocusRow == null || grid1.Selection.FocusRow.Index < 1 || grid1.Selection.FocusRow.Index > grid1.RowsCount-1)
			    return;

		    var k = grid1.Selection.FocusRow.Index - 1;
		    var dlg = new DevicePropertiesForm();
		    dlg.ptnc_name = SD.ptnc_list[k].name;
		    dlg.ip = SD.ptnc_list[k].ip;
		    dlg.port = SD.ptnc_list[k].port;
		    dlg.version = SD.ptnc_list[k].version;
		    dlg.number = SD.ptnc_list[k].number;
		    if (dlg.ShowDialog() == DialogResult.OK)
		    {
			    SD.ptnc_list[k].name = dlg.ptnc_name;
			    SD.ptnc_list[k].ip = dlg.ip;
			    SD.ptnc_list[k].port = dlg.port;
				grid1[k + 1, 0].ToolTipText = SD.ptnc_list[k].name + ";   " + LocRM.GetString("IPAddressString") + ": " + SD.ptnc_list[k].ip;
				grid1[k + 1, 0].Value = SD.ptnc_list[k].name;
		    }	
        }

        /// <summary>
        /// Removes the focused device after confirmation, naming it by its column 0 text. The list
        /// entry is removed first, at focus index minus 1, while the focus row still refers to that
        /// device's row; the grid row is removed after it.
        /// </summary>
        private void DeleteDeviceMenuItem_Click(object sender, EventArgs e)
        {
			if (grid1.Selection.FocusRow == null || grid1.Selection.FocusRow.Index < 1 || grid1.Selection.FocusRow.Index > grid1.RowsCount - 1)
			    return;

		    if (MessageBox.Show(LocRM.GetString("DeleteDeviceString") + " " + Convert.ToString(grid1.Rows[grid1.Selection.FocusRow.Index].Cells.GetValue(0)) + " " + LocRM.GetString("FromListString") + " ?", "MivaDex",
			                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
			    return;

			SD.ptnc_list.RemoveAt(grid1.Selection.FocusRow.Index - 1);
			grid1.Rows.Remove(grid1.Selection.FocusRow.Index);

			// If any device row remains beyond the header, the last one is focused. Otherwise the
			// report and result buttons are disabled again.
			if (grid1.RowsCount > 1)
				grid1.Rows[grid1.RowsCount - 1].Focus();
			else
			{
				ReportButton.Enabled = false;
				StartPovButton.Enabled = false;
                SaveResultsButton.Enabled = false;
                SaveAllResults.Enabled = false;
			}
        }

        /// <summary>
        /// Shows the Param dialog preloaded with the current port, rate and meteo settings and the
        /// form's measurement settings. Cancel changes nothing.
        /// </summary>
        private void ParamsMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new Param();
            dlg.et_port = SD.EtPort;
            dlg.et_rate = SD.EtRate;
            dlg.gen_port = SD.GenPort;
            dlg.gen_rate = SD.GenRate;
            dlg.meteo_port = SD.MeteoPort;
            dlg.meteo_rate = SD.MeteoRate;
            dlg.meteo_net_address = SD.MeteoNetAddress;
            dlg.is_meteo_device_enabled = SD.IsMeteoDeviceEnabled;

            dlg.Podstr=Podstr;
            dlg.Pchek = Pchek;
            dlg.Uchek = Uchek;
            dlg.Ichek = Ichek;
            dlg.Achek = Achek;
            dlg.NumZam = NumUsred;
            dlg.NumPause = NumPause;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
	            SD.EtPort = dlg.et_port;
	            SD.EtRate = dlg.et_rate;
	            SD.GenPort = dlg.gen_port;
	            SD.GenRate = dlg.gen_rate;
	            SD.MeteoPort = dlg.meteo_port;
	            SD.MeteoRate = dlg.meteo_rate;
	            SD.MeteoNetAddress = dlg.meteo_net_address;
	            SD.IsMeteoDeviceEnabled = dlg.is_meteo_device_enabled;
	            // SD keeps the chosen values, and ED.et_em, ED.gen and ED.meteo_dev receive the
	            // same port, rate and address values here. IsMeteoDeviceEnabled is stored only in
	            // SD.
	            ED.et_em.port = SD.EtPort;
	            ED.et_em.rate = SD.EtRate;
	            ED.gen.port = SD.GenPort;
	            ED.gen.rate = SD.GenRate;
	            ED.meteo_dev.address = SD.MeteoNetAddress;
	            ED.meteo_dev.port = SD.MeteoPort;
	            ED.meteo_dev.rate = SD.MeteoRate; 
	            Podstr=dlg.Podstr;
	            Pchek = dlg.Pchek;
                Uchek = dlg.Uchek;
                Ichek = dlg.Ichek;
                Achek = dlg.Achek;
                // The dialog's NumZam value is stored in the form's NumUsred.
                NumUsred = dlg.NumZam;
                NumPause = dlg.NumPause;
            }
        }
        #endregion

        // Показать параметры профиля
        private void ShowProfileParameters(TProfile prof)
        {
            // prof.forms interleaves channels: even indices 0, 2 and 4 feed the Ua, Ub and Uc
            // boxes, and odd indices 1, 3 and 5 feed the Ia, Ib and Ic boxes. prof.checks uses the
            // same order below.
            FreqTextBox.Text = Convert.ToString(prof.freq);
            UaTextBox.Text = Convert.ToString(prof.forms[0].main_garm);
            UbTextBox.Text = Convert.ToString(prof.forms[2].main_garm);
            UcTextBox.Text = Convert.ToString(prof.forms[4].main_garm);

            IaTextBox.Text = Convert.ToString(prof.forms[1].main_garm);
            IbTextBox.Text = Convert.ToString(prof.forms[3].main_garm);
            IcTextBox.Text = Convert.ToString(prof.forms[5].main_garm);

            UIaTextBox.Text = Convert.ToString(prof.UIan[0]);
            UIbTextBox.Text = Convert.ToString(prof.UIan[1]);
            UIcTextBox.Text = Convert.ToString(prof.UIan[2]);

            UaUbTextBox.Text = Convert.ToString(prof.Uan[0]);
            UbUcTextBox.Text = Convert.ToString(prof.Uan[1]);
            UcUaTextBox.Text = Convert.ToString(prof.Uan[2]);

            KuTextBox.Text = Convert.ToString(prof.Ku);
            KiTextBox.Text = Convert.ToString(prof.Ki);
            MaxErrorTextBox.Text = Convert.ToString(prof.MaxError);
            NumImpTextBox.Text = Convert.ToString(prof.NumImpMeter2);
            TimePovTextBox.Text = Convert.ToString(prof.TimePov);
            ExtrNumImpTextBox.Text = Convert.ToString(prof.NumImpInterval);
            ExtrTimeTextBox.Text = Convert.ToString(prof.TimeInterval);
            // PovType 0 selects NumImpRadioButton, 1 selects NumImp2RadioButton, and any other
            // value selects TimePovRadioButton.
            if (prof.PovType==0)
            {
                NumImpRadioButton.Checked = true;
            }
            else if (prof.PovType == 1)
            {
                NumImp2RadioButton.Checked = true;
            }
            else
            {
                TimePovRadioButton.Checked = true;
            }
            UaCheckBox.Checked = prof.checks[0];
            UbCheckBox.Checked = prof.checks[2];
            UcCheckBox.Checked = prof.checks[4];
            IaCheckBox.Checked = prof.checks[1];
            IbCheckBox.Checked = prof.checks[3];
            IcCheckBox.Checked = prof.checks[5];
            edPause.Text = prof.Pause.ToString();
        }

        /// <summary>
        /// Adds a profile to the current mode. That mode's profiles form one contiguous block in
        /// SD.prof_list, which ProfListView shows, while index_profile is a position in
        /// SD.prof_list itself.
        /// </summary>
        private void AddProfileMenuItem_Click(object sender, EventArgs e)
        {
            int i, j=0;
            // Узнать первый профиль текущего режима
            for (i = 0; i < index_mode; i++)
            {
                // j counts the profiles of each earlier mode, ending as the start index of the
                // current mode's block. Example: modes A and B with prof_list A, A, B, B, B and
                // index_mode 1 give j = 2.
                for (int j1 = j; j1 < SD.prof_list.Count; j1++)
                {
                    if (SD.prof_list[j1].mode == SD.NominalBlock[i].number)
                    {
                        j++;
                    }
                }
            }

		    // If profiles are listed and index_profile lies before the current block, nothing is
		    // added.
		    if (index_profile < j && ProfListView.Items.Count > 0)
			    return;

		    var prof = new TProfile();
		    prof.mode = SD.NominalBlock[index_mode].number;
		    ListViewItem l;
		    // With no profiles listed, the new profile takes the current mode's nominal values and
		    // becomes the block's first entry at j. Each device gets a fresh result at j so its
		    // results stay aligned with the profiles.
		    if (ProfListView.Items.Count == 0)
		    {
                    prof.UNom = SD.NominalBlock[index_mode].Unom;
                    prof.ULinNom = SD.NominalBlock[index_mode].ULinnom;
                    prof.INom = SD.NominalBlock[index_mode].Inom;
                    prof.FNom = SD.NominalBlock[index_mode].Fnom;
			    SD.prof_list.Insert(j, prof);
                for (i= 0; i < SD.ptnc_list.Count; i++)
                {
                    var r=new __meter_res();
                    r.NumImp=0;
                    r.state=0;
                    r.error=100;
                    r.max_error=100;
                    r.EtValue=0;
                    r.PostValue=0;
                    r.RealValue=0;
					SD.ptnc_list[i].results.Insert(j, r);
                }
			    l = ProfListView.Items.Insert(0, "");
		    }
		    else
		    {
			    // Otherwise the selected profile is copied with Clone and inserted right after it,
			    // and every device gets a result inserted at the same index. Its ListView position
			    // is its offset within the block. Example: j = 2 and index_profile = 3 place it at
			    // prof_list index 4 and list row 2.
			    prof = (TProfile) SD.prof_list[index_profile].Clone();
			    SD.prof_list.Insert(index_profile + 1, prof);
			    for (i = 0; i < SD.ptnc_list.Count; i ++)
			    {
	                var r=new __meter_res();
	                r.NumImp=0;
	                r.state=0;
	                r.error=100;
	                r.max_error=100;
	                r.EtValue=0;
	                r.PostValue=0;
	                r.RealValue=0;
                    SD.ptnc_list[i].results.Insert(index_profile + 1, r);
			    }
			    l = ProfListView.Items.Insert(index_profile - j + 1, "");
		    }
            l.SubItems.Add("");
		    l.Selected = true;
            l.Checked = true;
		    l.ImageIndex = -1;
		    // Renames every profile of the block by position, relying on ProfListView holding
		    // exactly the block's items. Example: j = 2 with three items names prof_list[2..4]
		    // Profile 1, 2 and 3 and updates column 1 of each list row.
		    for (i = j; i < j + ProfListView.Items.Count; i++)
		    {
			    SD.prof_list[i].name = LocRM.GetString("ProfileString") + " " + Convert.ToString(i - j + 1);
			    ProfListView.Items[i-j].SubItems[1].Text = SD.prof_list[i].name;
		    }

            // With at least one profile now present, the profile editing controls and profile
            // deletion are enabled.
            ProfileGroupBox.Enabled = true;
            panel8.Enabled = true;
            DeleteProfileMenuItem.Enabled = true;
        }
    }
}
