/*
 * Handles profile selection, profile deletion and pause lookup for a form that keeps profiles in
 * SD.prof_list grouped by mode, with each SD.ptnc_list item holding a results list indexed in step
 * with prof_list. The list view shows only the profiles of the current mode index_mode. Both
 * handlers therefore first count the profiles that belong to earlier modes, then add that offset
 * to a list-view position to get a global prof_list index. Selecting a profile stores that index
 * in index_profile, shows the profile's parameters and redraws one grid row per ptnc_list item
 * from the matching result. Deleting removes the profile and its result from every list, then
 * either reselects a neighbour or resets the form when the mode has no profiles left.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MivaDex
{
    public partial class MarsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs only for a newly selected item of a non-empty list, and deselection events return
        /// at once. The global index computed here is left in index_profile, which
        /// DeleteProfileMenuItem_Click later relies on.
        /// </summary>
        private void ProfListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!e.IsSelected || ProfListView.Items.Count == 0)
                return;
            int k1, i;
            int kol_p = 0;

            // Counts the profiles that belong to modes before index_mode, assuming prof_list keeps
            // each mode's profiles together in NominalBlock order. Each pass resumes scanning at
            // the running total and counts every later match for mode i. For example, with two
            // profiles of mode 0 and three of mode 1, selecting the second item while index_mode
            // is 2 gives kol_p 5 and index_profile 6.
            for (i = 0; i < index_mode; i++)
            {
                k1 = kol_p;
                while (k1 < SD.prof_list.Count)
                {
                    if (SD.prof_list[k1].mode == SD.NominalBlock[i].number)
                        kol_p++;
                    k1++;
                }
            }

            // The list view position is local to the mode, so the offset turns it into a prof_list
            // index that also indexes every results list.
            index_profile = kol_p + e.ItemIndex;

            ShowProfileParameters(SD.prof_list[index_profile]);

            // Fills grid row k1 + 1 for each ptnc_list item from its result for the selected
            // profile. When MetodType is 0 the data columns are 2 to 5, otherwise 3 to 6, and the
            // last of these carries the image.
            k1 = 0;
            while (k1 < SD.ptnc_list.Count)
            {
                // A new visual model per row keeps the image chosen for one row from appearing on
                // the others.
                SourceGrid2.VisualModels.Common cell_model = new SourceGrid2.VisualModels.Common(false);
                cell_model.BackColor = Color.DarkGray;

                // State 0 clears the row and puts the plain gray model, with no image, on its last
                // column.
                if (SD.ptnc_list[k1].results[index_profile].state == 0)
                {
                    if (SD.MetodType == 0)
                    {
                        grid1[k1 + 1, 2].Value = "";
                        grid1[k1 + 1, 3].Value = "";
                        grid1[k1 + 1, 4].Value = "";
                        grid1[k1 + 1, 5].Value = "";
                        grid1[k1 + 1, 5].VisualModel = cell_model;
                    }
                    else
                    {
                        grid1[k1 + 1, 3].Value = "";
                        grid1[k1 + 1, 4].Value = "";
                        grid1[k1 + 1, 5].Value = "";
                        grid1[k1 + 1, 6].Value = "";
                        grid1[k1 + 1, 6].VisualModel = cell_model;
                    }
                }
                else if (SD.ptnc_list[k1].results[index_profile].state == 1)
                {
                    // State 1 with MetodType 0 shows impulse figures, and any other MetodType
                    // shows reference and measured values; the image index comes from comparing a
                    // value against the profile's limit.
                    if (SD.MetodType == 0)
                    {
                        // Type 0 compares the absolute error with MaxError: image 4 when strictly
                        // below it, image 5 otherwise, so an error equal to MaxError gets image 5.
                        if (SD.NominalBlock[index_mode].Type == 0)
                        {
                            grid1[k1 + 1, 2].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].prc) + " %";
                            grid1[k1 + 1, 3].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].NumImp) + " [" + Convert.ToString(SD.ptnc_list[k1].results[index_profile].NumImpEt) + "]";
                            grid1[k1 + 1, 4].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].error);
                            grid1[k1 + 1, 5].Value = Convert.ToString(SD.prof_list[index_profile].MaxError);
                            if (Math.Abs(SD.ptnc_list[k1].results[index_profile].error) < SD.prof_list[index_profile].MaxError)
                                cell_model.Image = imageList1.Images[4];
                            else
                                cell_model.Image = imageList1.Images[5];
                        }
                        else
                        {
                            // Other types show a fixed 100 % and no error, and judge NumImp
                            // against NumImpInterval instead; both are cast to Int64 before the
                            // comparison.
                            grid1[k1 + 1, 2].Value = "100 %";
                            grid1[k1 + 1, 3].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].NumImp);
                            grid1[k1 + 1, 4].Value = "-";
                            grid1[k1 + 1, 5].Value = Convert.ToString(SD.prof_list[index_profile].NumImpInterval);
                            // Type 1 gets image 4 when the absolute NumImp is below the interval,
                            // while every other nonzero type gets image 4 only when it is above,
                            // so a value equal to the interval gets image 5 in both cases.
                            if (SD.NominalBlock[index_mode].Type == 1)
                            {
                                if (Math.Abs((Int64)SD.ptnc_list[k1].results[index_profile].NumImp) < (Int64)SD.prof_list[index_profile].NumImpInterval)
                                    cell_model.Image = imageList1.Images[4];
                                else
                                    cell_model.Image = imageList1.Images[5];
                            }
                            else
                            {
                                if (Math.Abs((Int64)SD.ptnc_list[k1].results[index_profile].NumImp) > (Int64)SD.prof_list[index_profile].NumImpInterval)
                                    cell_model.Image = imageList1.Images[4];
                                else
                                    cell_model.Image = imageList1.Images[5];
                            }
                        }
                        cell_model.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;

                        grid1[k1 + 1, 5].VisualModel = cell_model;
                    }
                    else
                    {
                        grid1[k1 + 1, 3].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].EtValue);
                        // RealValue is shown with PostValue in brackets after it.
                        grid1[k1 + 1, 4].Value =Convert.ToString(SD.ptnc_list[k1].results[index_profile].RealValue)+ " [" + Convert.ToString(SD.ptnc_list[k1].results[index_profile].PostValue) + "]";
                        grid1[k1 + 1, 5].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].error);
                        grid1[k1 + 1, 6].Value = Convert.ToString(SD.prof_list[index_profile].MaxError);
                        if (Math.Abs(SD.ptnc_list[k1].results[index_profile].error) < SD.prof_list[index_profile].MaxError)
                            cell_model.Image = imageList1.Images[4];
                        else
                            cell_model.Image = imageList1.Images[5];
                        cell_model.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;

                        grid1[k1 + 1, 6].VisualModel = cell_model;
                    }
                }
                else
                {
                    // Any state other than 0 or 1 fills the row only partly, using "..."
                    // placeholders in some cells.
                    if (SD.MetodType == 0)
                    {
                        if (SD.NominalBlock[index_mode].Type == 0)
                        {
                            // With AutoMenuItem unchecked, the current percentage, the error and
                            // its image are shown; when it is checked, the error cell shows "..."
                            // and the column keeps the plain gray model.
                            if (!AutoMenuItem.Checked)
                            {
                                grid1[k1 + 1, 2].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].prc) + " %";
                                grid1[k1 + 1, 4].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].error);

                                SourceGrid2.VisualModels.Common cell_model1 = new SourceGrid2.VisualModels.Common(false);
                                cell_model1.BackColor = Color.DarkGray;
                                cell_model1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;

                                if (Math.Abs(SD.ptnc_list[k1].results[index_profile].error) < SD.prof_list[index_profile].MaxError)
                                    cell_model1.Image = imageList1.Images[4];
                                else
                                    cell_model1.Image = imageList1.Images[5];
                                grid1[k1 + 1, 5].VisualModel = cell_model1;
                            }
                            else
                            {
                                grid1[k1 + 1, 4].Value = "...";
                                grid1[k1 + 1, 5].VisualModel = cell_model;
                            }
                            // The impulse counts and MaxError are written whether or not
                            // AutoMenuItem is checked.
                            grid1[k1 + 1, 3].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].NumImp) + " [" + Convert.ToString(SD.ptnc_list[k1].results[index_profile].NumImpEt) + "]";
                            grid1[k1 + 1, 5].Value = Convert.ToString(SD.prof_list[index_profile].MaxError);
                        }
                        else
                        {
                            // Nonzero types show placeholders and put a gray model without an
                            // image on column 5, leaving that cell's value as it was.
                            grid1[k1 + 1, 2].Value = "...";
                            grid1[k1 + 1, 3].Value = "";
                            grid1[k1 + 1, 4].Value = "-";
                            SourceGrid2.VisualModels.Common cell_model1 = new SourceGrid2.VisualModels.Common(false);

                            cell_model1.BackColor = Color.DarkGray;
                            cell_model1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                            grid1[k1 + 1, 5].VisualModel = cell_model1;
                        }
                    }
                    else
                    {
                        // Other method types show the same cells and use the same image rule as
                        // state 1.
                        SourceGrid2.VisualModels.Common cell_model1 = new SourceGrid2.VisualModels.Common(false);
                        cell_model1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                        cell_model1.BackColor = Color.DarkGray;
                        grid1[k1 + 1, 3].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].EtValue);
                        grid1[k1 + 1, 4].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].RealValue) + " [" + Convert.ToString(SD.ptnc_list[k1].results[index_profile].PostValue) + "]";
                        grid1[k1 + 1, 5].Value = Convert.ToString(SD.ptnc_list[k1].results[index_profile].error);
                        grid1[k1 + 1, 6].Value = Convert.ToString(SD.prof_list[index_profile].MaxError);
                        if (Math.Abs(SD.ptnc_list[k1].results[index_profile].error) < SD.prof_list[index_profile].MaxError)
                            cell_model1.Image = imageList1.Images[4];
                        else
                            cell_model1.Image = imageList1.Images[5];
                        grid1[k1 + 1, 6].VisualModel = cell_model1;
                    }
                }
                k1++;
            }
        }

        /// <summary>
        /// Deletes the selected profile only when index_profile lies in the current mode's range;
        /// the offset is computed the same way as in the selection handler.
        /// </summary>
        private void DeleteProfileMenuItem_Click(object sender, EventArgs e)
        {
            int k1, i;
            int kol_p = 0;

            for (i = 0; i < index_mode; i++)
            {
                k1 = kol_p;
                while (k1 < SD.prof_list.Count)
                {
                    if (SD.prof_list[k1].mode == SD.NominalBlock[i].number)
                        kol_p++;
                    k1++;
                }
            }

            // Example: with kol_p 3 and four items, only indices 3 to 6 pass, and an index_profile
            // of -1 returns here.
            if (index_profile < kol_p || index_profile >= kol_p + ProfListView.Items.Count)
                return;
            int profindex=index_profile;

            // Results are removed at the same index from every ptnc_list item before the profile
            // itself is removed, so each results list stays aligned with prof_list.
            k1 = 0;
            while (k1 < SD.ptnc_list.Count)
            {
                SD.ptnc_list[k1].results.RemoveAt(profindex);
                k1++;
            }

            SD.prof_list.RemoveAt(index_profile);
            // The list item's position is the global index minus the offset.
            ProfListView.Items.RemoveAt(index_profile - kol_p);

            // Once the mode has no profiles left, index_profile becomes -1, profile editing is
            // disabled, the nine Ua to UIc text boxes are emptied and every grid row is blanked.
            if (ProfListView.Items.Count == 0)
            {
                index_profile = -1;
                DeleteProfileMenuItem.Enabled = false;
                ProfileGroupBox.Enabled = false;
                panel8.Enabled = true;

                UaTextBox.Text = "";
                UbTextBox.Text = "";
                UcTextBox.Text = "";
                IaTextBox.Text = "";
                IbTextBox.Text = "";
                IcTextBox.Text = "";
                UIaTextBox.Text = "";
                UIbTextBox.Text = "";
                UIcTextBox.Text = "";

                SourceGrid2.VisualModels.Common cell_model1 = new SourceGrid2.VisualModels.Common(false);
                cell_model1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                cell_model1.BackColor = Color.DarkGray;

                // coef shifts the cleared columns right by one unless MetodType is 0, matching the
                // column layouts used on selection.
                int coef = 1;
                if (SD.MetodType == 0)
                    coef = 0;
                k1 = 0;
                while (k1 < SD.ptnc_list.Count)
                {
                    grid1[k1 + 1, 2 + coef].Value = "";
                    grid1[k1 + 1, 3 + coef].Value = "";
                    grid1[k1 + 1, 4 + coef].Value = "";
                    grid1[k1 + 1, 5 + coef].Value = "";
                    grid1[k1 + 1, 5 + coef].VisualModel = cell_model1;
                    k1++;
                }

                SD.EtNumber = 0;
            }
            else
            {
                // If the deleted profile was last in the list, its predecessor is selected;
                // otherwise the item that moved into its place is selected. Setting Selected
                // raises ItemSelectionChanged, which recomputes index_profile and redraws the
                // grid. Example: with kol_p 3 and four items, deleting index 6 leaves three items
                // and selects local item 2.
                if (profindex - kol_p >= ProfListView.Items.Count && index_profile-kol_p>0)
                    ProfListView.Items[index_profile - kol_p - 1].Selected = true;
                else
                    ProfListView.Items[index_profile - kol_p].Selected = true;
                
                // Renumbers this mode's profiles from 1 so their names stay consecutive; after
                // deleting the second of three profiles, the third is renamed as the second.
                k1 = kol_p;
                while (k1 < kol_p+ProfListView.Items.Count)
                {
                    SD.prof_list[k1].name = LocRM.GetString("ProfileString") + " " + Convert.ToString(k1 - kol_p + 1);
                    ProfListView.Items[k1 - kol_p].SubItems[1].Text = SD.prof_list[k1].name;
                    k1++;
                }
            }
        }
        
        /// <summary>
        /// Subscriptions are forwarded to the automatMeterCalibr delegate field.
        /// </summary>
        public event AMeterCalibr AutomatMeterCalibr
        {
            add { automatMeterCalibr += value; }
            remove { automatMeterCalibr -= value; }
        }

        /// <summary>
        /// Returns a pause count for the profile at f_prof + c_prof. It is 1 when Pause is 0,
        /// otherwise Pause divided by 3 and rounded up, so Pause 7 gives 3 and Pause 3 gives 1.
        /// </summary>
        private int GetPause()
        {
            if (SD.prof_list[f_prof + c_prof].Pause == 0)
                return 1;
            return (int)(Math.Ceiling((double)(SD.prof_list[f_prof + c_prof].Pause) / 3.0));

        }
    }
}
