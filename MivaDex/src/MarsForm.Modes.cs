/*
 * Edits and displays the test modes ("nominal blocks") of a meter-testing form, and acts on meter
 * positions chosen by grid row. NomButton_Click renumbers SD.NominalBlock and the profile modes so
 * block numbers run 1..n, and passes the same block objects to a NominalForm dialog. On OK it
 * keeps the blocks not flagged del, drops the profiles and result entries of deleted blocks,
 * copies nominal values into the profiles and rebuilds NominalComboBox. Forcing selection index 0
 * runs NominalComboBox_SelectedIndexChanged, which lists that mode's profiles and switches labels
 * and panels. The menu handlers set flags on SD.ptnc_list by the focused row, start request
 * threads, or switch between auto and semi-auto.
 */
using System;
using System.Resources;
using SourceGrid2;
using SourceLibrary;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.Collections.Generic;
using System.Timers;
using DataCnv;
using System.Drawing.Drawing2D;

namespace MivaDex
{
	public partial class MarsForm: System.Windows.Forms.Form
	{

private void NomButton_Click(object sender, System.EventArgs e)
{
	// The dialog gets the method type so it can present the blocks the same way the combo text
	// below does.
	NominalForm f=new NominalForm();
	f.MetodType=SD.MetodType; 
				int i,j;
				// Renumbers blocks to their 1-based position and moves profile modes along with
				// them, so a block number and the position it fills agree before the dialog runs.
				// Example: blocks numbered 3 and 7 become 1 and 2; profiles with mode 3 get mode
				// 1, those with mode 7 get mode 2. It also clears every del flag.
				for(i=0;i<SD.NominalBlock.Count;i++)
                                {
                                    SD.NominalBlock[i].del=false;
                                    for(j=0;j<SD.prof_list.Count;j++)
                                    {
                                        if(SD.prof_list[j].mode==SD.NominalBlock[i].number)
                                        {    SD.prof_list[j].mode=i+1;}
                                    }

                                    SD.NominalBlock[i].number=i+1;
                                }
				// AddRange copies references to the same block objects, so edits in the dialog
				// change the blocks themselves, not copies.
				f.NominalBlock.AddRange(SD.NominalBlock);
				if(f.ShowDialog()==DialogResult.OK)
				{
                                        // SD.NominalBlock is rebuilt from the dialog's list,
                                        // keeping only blocks not marked del and stamping each
                                        // with the current PowerType.
                                        SD.NominalBlock.Clear();
                                                for(i=0;i<f.NominalBlock.Count;i++)
                                                {
                                                    if(!f.NominalBlock[i].del)
                                                        {
                                                            f.NominalBlock[i].PowerType=SD.PowerType;
        				                     SD.NominalBlock.Add(f.NominalBlock[i]);
                                                           
                                                            }
                                 
                                                    
                                                    }
					 // Profiles of a deleted block are removed as one range that starts at the
					 // first matching profile. The results list of every meter position is cut by
					 // the same range, because results are kept index-parallel to prof_list.
					 // Example: modes [1,1,2,2,2,3] with block 2 deleted give ind=2 and nn=3, so
					 // indices 2..4 are removed everywhere.
					 for(i=0;i<f.NominalBlock.Count;i++)
					 {
					    if(f.NominalBlock[i].del)
					    {
					        int ind=-1;
					        int nn=0;
					        for(j=0;j<SD.prof_list.Count;j++)
                                        {
					            if(SD.prof_list[j].mode==f.NominalBlock[i].number)
					            {
					                if(ind==-1)ind=j;
					                nn++;
					            }                            
					                     
					        }
					        if(nn>0)
					        {
					            SD.prof_list.RemoveRange(ind,nn);
					            for(int ii=0;ii<SD.ptnc_list.Count;ii++)
					                SD.ptnc_list[ii].results.RemoveRange(ind,nn);
					            }
					        }
					    }
					// One combo item is added per kept block, in order, so a combo index is also
					// an index into SD.NominalBlock.
					NominalComboBox.Items.Clear();
					for(i=0;i<SD.NominalBlock.Count;i++)
					
					    {
					        // Each profile of this block takes the block's nominal voltages,
					        // current and frequency.
					        for(j=0;j<SD.prof_list.Count;j++)
					        {
					            if(SD.prof_list[j].mode==SD.NominalBlock[i].number)
					            {
                                    SD.prof_list[j].UNom=SD.NominalBlock[i].Unom;
                                    SD.prof_list[j].ULinNom=SD.NominalBlock[i].ULinnom;
                                    SD.prof_list[j].INom=SD.NominalBlock[i].Inom;
                                    SD.prof_list[j].FNom=SD.NominalBlock[i].Fnom;
					            }
					        }
						   // With MetodType 0, Schem picks the voltages: 0 shows Unom with ULinnom
						   // in brackets, 1 shows ULinnom only, and any other value shows Unom
						   // only. Type 1 leaves out the current; every other type appends Inom.
						   if(SD.MetodType==0)
						   {
						        switch(SD.Schem)
						        {
						            case 0:
						                switch(SD.NominalBlock[i].Type)
						                {
						                    case 1:
									NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString")+", [ "+Convert.ToString(SD.NominalBlock[i].ULinnom)+" "+LocRM.GetString("VoltString")+" ]");
                                                                        break;
                                                                    default:
									NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString")+", [ "+Convert.ToString(SD.NominalBlock[i].ULinnom)+" "+LocRM.GetString("VoltString")+" ] , "+Convert.ToString(SD.NominalBlock[i].Inom)+" "+LocRM.GetString("AmperString"));
									break;
                                                                    }
						                   break;
      						               case 1:
						                      switch(SD.NominalBlock[i].Type)
						                     {
						                         case 1:
						                             NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].ULinnom)+" "+LocRM.GetString("VoltString"));
						                             break;
						                         default:
		                             				NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].ULinnom)+" "+LocRM.GetString("VoltString")+", "+Convert.ToString(SD.NominalBlock[i].Inom)+" "+LocRM.GetString("AmperString"));
								break;
                                                            }
                                                   break;
                                         default:
						              switch(SD.NominalBlock[i].Type)
						              {
						                         case 1:
						                             NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString"));
						                             break;
						                         default:
		                          					NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString")+", "+Convert.ToString(SD.NominalBlock[i].Inom)+" "+LocRM.GetString("AmperString"));
                                                            
                                                            break;
                                                    }
                                           break;

                                    }
                                   
                                    }
						   else
						   {
						      
						       // With other method types, PreobType picks the text. 1 shows
						       // current only. 2, 3 and 4 share the Schem-based
						       // voltage-plus-current text; the empty case 2 falls through to
						       // them. 5 shows Unom and Fnom. Any other value shows Unom only.
						       switch(SD.PreobType)
						       {
							    case 1:
						                             NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Inom)+" "+LocRM.GetString("AmperString"));
                                                            
								break;
						              case 2:
								 
						              case 3:
						              case 4:

						          switch(SD.Schem)
						          {
						              
						              case 0:
									NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString")+", [ "+Convert.ToString(SD.NominalBlock[i].ULinnom)+" "+LocRM.GetString("VoltString")+" ] , "+Convert.ToString(SD.NominalBlock[i].Inom)+" "+LocRM.GetString("AmperString"));
                                                           			 break;
						              
						              case 1:
		                             					NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].ULinnom)+" "+LocRM.GetString("VoltString")+", "+Convert.ToString(SD.NominalBlock[i].Inom)+" "+LocRM.GetString("AmperString"));
								break;
                                         default:
		                          					NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString")+", "+Convert.ToString(SD.NominalBlock[i].Inom)+" "+LocRM.GetString("AmperString"));
                                                            
                                                            break;
                                                    }
                                           break;
                                        case 5:
						                       NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString")+" , "+Convert.ToString(SD.NominalBlock[i].Fnom)+" "+LocRM.GetString("HertsString"));
						                       break;
						       default:
						                        NominalComboBox.Items.Add(Convert.ToString(SD.NominalBlock[i].Unom)+" "+LocRM.GetString("VoltString"));
						                        break;
						       }
						   }
                                    }
                                    // Resetting index_mode to -1 keeps the selection handler from
                                    // taking its early return when index 0 was already the stored
                                    // mode.
                                    index_mode=-1;
                                   NominalComboBox.SelectedIndex=0;
					
                                    

				}			
}

private void NominalComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
{
	// Reselecting the current mode only returns focus to the profile list, without rebuilding it.
	if(index_mode==NominalComboBox.SelectedIndex)
	{
	    ProfListView.Focus();
	    return;
	}
	index_mode=NominalComboBox.SelectedIndex;
	ProfListView.Items.Clear();
	// Lists only the profiles whose mode equals the selected block's number, each checked, with an
	// empty first column and no image.
	for(int i=0;i<SD.prof_list.Count;i++)
	{
	    if(SD.prof_list[i].mode==SD.NominalBlock[index_mode].number)
	    {
		  ListViewItem itm=ProfListView.Items.Add("");
		  itm.SubItems.Add(SD.prof_list[i].name);
		  itm.Checked=true;
		  itm.ImageIndex=-1;		  
		  
	    }
	}
	// Types 0 to 3 each get their own label text; any other type leaves the label unchanged.
	switch(SD.NominalBlock[index_mode].Type)
	{
	    case 0:
	        ModeTypeLabel.Text=LocRM.GetString("ErrorCalibrationMode");
	        break;
	    case 1:
	        ModeTypeLabel.Text=LocRM.GetString("SamohodMode");
	        break;
	    case 2:
	        ModeTypeLabel.Text=LocRM.GetString("ChuvstvMode");
	        break;
	    case 3:
                ModeTypeLabel.Text=LocRM.GetString("MeterMechString");
	        break;
	
	}
	// PowerType 0 or 1 shows the active-power unit after the constant; 2 and above show the
	// reactive one.
	if(SD.PowerType<2)
	    ConstLabel.Text=LocRM.GetString("ConstString")+": "+SD.NominalBlock[index_mode].Const.ToString()+" "+LocRM.GetString("ConstActivePowerObString");
	else
	    ConstLabel.Text=LocRM.GetString("ConstString")+": "+SD.NominalBlock[index_mode].Const.ToString()+" "+LocRM.GetString("ConstReactivePowerObString");
	
	// Type 0 shows the first result panel and every other type shows the second. The hidden
	// panel's Dock is set to None so only the visible one fills the space.
	if(SD.NominalBlock[index_mode].Type==0)
	{
	   SecondMeterPovPanel.Dock=DockStyle.None;
	   SecondMeterPovPanel.Visible=false;
	    FirstMeterPovPanel.Dock=DockStyle.Fill;
	    FirstMeterPovPanel.Visible=true;
	    
	    }
	 else
	 {
	    FirstMeterPovPanel.Dock=DockStyle.None;
	    FirstMeterPovPanel.Visible=false;
	     SecondMeterPovPanel.Dock=DockStyle.Fill;
	   SecondMeterPovPanel.Visible=true;
	}
	  	
	// A mode with no profiles leaves no current profile. Editing and deleting are disabled and the
	// value boxes are blanked.
	if(ProfListView.Items.Count==0)
	{
	     index_profile=-1;
	     DeleteProfileMenuItem.Enabled=false;
	     ProfileGroupBox.Enabled=false;
	     UaTextBox.Text="";
	     UbTextBox.Text="";
	     UcTextBox.Text="";
	     IaTextBox.Text="";
	     IbTextBox.Text="";
	     IcTextBox.Text="";
	     UIaTextBox.Text="";
	     UIbTextBox.Text="";
	     UIcTextBox.Text="";
	     // One dark-gray visual model is shared by the result cell of every row.
	     SourceGrid2.VisualModels.Common gcol=new SourceGrid2.VisualModels.Common(false);
                        gcol.BackColor=Color.DarkGray;
	  // Grid row i+1 shows meter position i, because row 0 is the header. When MetodType is not 0,
	  // the value columns shift one to the right, from 2–5 to 3–6.
	  for(int i=0;i<SD.ptnc_list.Count;i++)
                        {
                            if(SD.MetodType==0)
                            {
                                grid1[i+1,2].Value="";
			    grid1[i+1,3].Value="";
			    grid1[i+1,4].Value="";
                            grid1[i+1,5].Value="";
                            grid1[i+1,5].VisualModel=gcol;
                            }
                            else
                            {
                            grid1[i+1,3].Value="";
			    grid1[i+1,4].Value="";
			  grid1[i+1,5].Value="";
                            grid1[i+1,6].Value="";
                            grid1[i+1,6].VisualModel=gcol;
                            
                            }
                        }
	}
	else
	{
	    // Selecting the first item puts a profile in place whenever the mode has any, and editing
	    // is enabled again.
	    ProfListView.Items[0].Selected=true;
	    ProfileGroupBox.Enabled=true;
	    DeleteProfileMenuItem.Enabled=true;
	}
	ProfListView.Focus();
	
}

private void RestartMenuItem_Click(object sender, System.EventArgs e)
{
	    // Only data rows pass this check, and grid row r maps to SD.ptnc_list[r-1].
	    if(grid1.Selection.FocusRow==null ||grid1.Selection.FocusRow.Index<1|| grid1.Selection.FocusRow.Index>grid1.RowsCount-1)return;
	    int rowIndex=grid1.Selection.FocusRow.Index-1;
	    // Restarting clears pause, sets restart, and resets enabled and state to 0.
	    SD.ptnc_list[rowIndex].pause=false;
	    SD.ptnc_list[rowIndex].restart=true;
		    SD.ptnc_list[rowIndex].enabled=0;
		   SD.ptnc_list[rowIndex].state=0;		
}

/// <summary>
/// Takes the meter position on the focused grid row out of the run: WorkPtncCal stops its
/// counter and sets enabled = 1.
/// </summary>
private void DisableDeviceMenuItem_Click(object sender, System.EventArgs e)
{
	    // Uses the same row check and mapping as restart, but only sets pause, leaving the other
	    // flags to be changed elsewhere.
	    if(grid1.Selection.FocusRow==null ||grid1.Selection.FocusRow.Index<1|| grid1.Selection.FocusRow.Index>grid1.RowsCount-1)return;
	    SD.ptnc_list[grid1.Selection.FocusRow.Index-1].pause=true;
}

/// <summary>
/// Requests number and version of every meter position (RequestAllPtnch, PtncInfo fills the grid).
/// </summary>
private void RequestAllDevicesMenuItem_Click(object sender, System.EventArgs e)
{
	    // The stop flag is cleared before the thread starts, so a stop left over from an earlier
	    // request cannot end this one. requesting is set on the UI thread before the work begins.
	    ED.stop_request=false;
	    requesting=true;
	    // Each click starts a new thread and stores it in PtncThread.
	    PtncThread=new System.Threading.Thread(new System.Threading.ThreadStart(RequestAllPtnch));
	    PtncThread.Start();
}

/// <summary>
/// Requests number and version of the meter position on the focused grid row.
/// </summary>
private void RequestDeviceMenuItem_Click(object sender, System.EventArgs e)
{
	    if(grid1.Selection.FocusRow==null ||grid1.Selection.FocusRow.Index<1|| grid1.Selection.FocusRow.Index>grid1.RowsCount-1)return;
	    int rowIndex=grid1.Selection.FocusRow.Index-1;
	    // The target's address, port and index go into shared ED fields first, because the
	    // ThreadStart delegate passes no arguments to RequestPtnch.
	    ED.ptnch.ip=SD.ptnc_list[rowIndex].ip;
	    ED.ptnch.port=SD.ptnc_list[rowIndex].port;
	    ED.ptnc_index=rowIndex;
	    ED.stop_request=false;
	    requesting=true;
	    PtncThread=new System.Threading.Thread(new System.Threading.ThreadStart(RequestPtnch));
	    PtncThread.Start();
}

/// <summary>
/// Ends a running request; RequestAllPtnch then reports the end and PtncInfo clears requesting.
/// </summary>
private void StopRequestMenuItem_Click(object sender, System.EventArgs e)
{
	    // Only sets the shared flag; the click does not wait for the request thread to finish.
	    ED.stop_request=true;
}

/// <summary>
/// Automatic mode: the run goes through every checked profile.
/// </summary>
private void AutoMenuItem_Click(object sender, System.EventArgs e)
{
	    // The two mode items act as a radio pair, so exactly one is checked after either click.
	    AutoMenuItem.CheckState=CheckState.Checked;
	    PoluAutoMenuItem.CheckState=CheckState.Unchecked;
}

/// <summary>
/// Semi-automatic mode: the run tests one profile until Stop, meters are restarted or disabled by
/// the operator.
/// </summary>
private void PoluAutoMenuItem_Click(object sender, System.EventArgs e)
{
	    // Mirrors AutoMenuItem_Click with the roles swapped.
	    PoluAutoMenuItem.CheckState=CheckState.Checked;
	    AutoMenuItem.CheckState=CheckState.Unchecked;
}
}
}
