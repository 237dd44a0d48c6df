/*
 * Starts, polls and stops a remote operation on each device in SD.ptnc_list, addressed by its ip
 * and port, and mirrors the progress in grid1. WorkPtnc runs off the UI thread. It starts every
 * entry whose enabled is 0, then polls those entries until none is still running, then stops them.
 * After each step it raises an event carrying the entry index, and raises one with -1 at the end.
 * StartPtncInfo and WorkPtncInfo take such an index, re-enter themselves on the UI thread through
 * Invoke, and read the shared ED.ptnc_res and ptnc_list fields to pick icons and cell text.
 * Results are kept per profile at results[f_prof+c_prof], but grid cells for that profile are only
 * rewritten when it equals index_profile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using SourceLibrary.Drawing;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.VisualModels;

namespace MivaDex
{
	public partial class MarsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the outcome of starting entry index, with grid rows offset by one from list
		/// indices. Invoke is synchronous, so a calling thread waits until this finishes and
		/// ED.ptnc_res still holds the value it last set.
		/// </summary>
		public void StartPtncInfo(int index)
		{
			if(this.InvokeRequired == false)
			{
				// The -1 call with a nonzero NominalBlock type starts interval timing instead of
				// drawing. It stamps StartIntervalTime, moves SD.State to WAIT_TIME and then calls
				// automatMeterCalibr if a callback is attached.
				if(SD.NominalBlock[index_mode].Type != 0 && index == -1)
				{	SD.StartIntervalTime = DateTime.Now;
					SD.State = METER_POV.WAIT_TIME;
					if(automatMeterCalibr != null)automatMeterCalibr();
				}
				else
				{
					SourceGrid2.VisualModels.Common img_common = new SourceGrid2.VisualModels.Common(false);
					img_common.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
					img_common.BackColor = Color.DarkGray;

					// A ptnc_res of 0 means the start succeeded, so results state becomes 2 and
					// column 1 gets image 3. Any other value resets the row below.
					if(ED.ptnc_res == 0)
					{
						SD.ptnc_list[index].results[f_prof+c_prof].state = 2;
						img_common.Image = imageList1.Images[3];
						grid1[index+1, 1].VisualModel = img_common;

						if(SD.MetodType == 0)
						{
							if(f_prof+c_prof == index_profile)
							{
								SourceGrid2.VisualModels.Common img_common1 = new SourceGrid2.VisualModels.Common(false);
								img_common1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
								img_common1.BackColor = Color.DarkGray;

								// Type 0 shows NumImp and the tolerance. In auto mode the error
								// cell reads "..." and img_common1 gets no image. In manual mode
								// the stored error is compared with MaxError: image 4 when
								// strictly below, image 5 otherwise, so error -0.3 with MaxError
								// 0.5 gives image 4.
								if(SD.NominalBlock[index_mode].Type == 0)
								{				
									if(AutoMenuItem.Checked == true)
									{
										grid1[index+1, 2].Value = 0;
										grid1[index+1, 3].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].NumImp);
										grid1[index+1, 4].Value = "...";
										grid1[index+1, 5].Value = Convert.ToString(SD.prof_list[f_prof+c_prof].MaxError);
									}
									else
									{
										grid1[index+1, 2].Value = 0;
										grid1[index+1, 3].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].NumImp);
										grid1[index+1, 4].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].error);
										grid1[index+1, 5].Value = Convert.ToString(SD.prof_list[f_prof+c_prof].MaxError);

										if(Math.Abs(SD.ptnc_list[index].results[f_prof+c_prof].error) < SD.prof_list[f_prof+c_prof].MaxError)
										{img_common1.Image = imageList1.Images[4];}
										else
										{img_common1.Image = imageList1.Images[5];}
									}
								}
								else
								{
									// For a nonzero type the row shows placeholders, and column 5
									// holds the profile's NumImpInterval instead of MaxError.
									grid1[index+1, 2].Value = "...";
									grid1[index+1, 3].Value = "";
									grid1[index+1, 4].Value = "-";
									grid1[index+1, 5].Value = Convert.ToString(SD.prof_list[f_prof+c_prof].NumImpInterval);
								}					
								grid1[index+1, 5].VisualModel = img_common1;

								return;
							}		
						}
						else
						{
							// With MetodType nonzero the same values sit one column to the right,
							// in columns 3-6, and no icon model is set.
							if(f_prof+c_prof == index_profile)
							{
								grid1[index+1, 3].Value = "";
								grid1[index+1, 4].Value = "...";
								grid1[index+1, 5].Value = "...";
								grid1[index+1, 6].Value = Convert.ToString(SD.prof_list[f_prof+c_prof].MaxError);

								return;
							}							
						}
					}
					else
					{
						// Failed start: the status icon reverts to image 0, results state returns
						// to 0, and the profile's columns are blanked.
						img_common.Image = imageList1.Images[0];
						grid1[index+1, 1].Value = "";
						grid1[index+1, 1].VisualModel = img_common;

						SD.ptnc_list[index].results[f_prof+c_prof].state = 0;

						if(SD.MetodType == 0)
						{
							if(f_prof+c_prof == index_profile)
							{
								grid1[index+1, 2].Value = "";
								grid1[index+1, 3].Value = "";
								grid1[index+1, 4].Value = "";
								grid1[index+1, 5].Value = "";

								return;
							}
						}
						else
						{
							if(f_prof+c_prof == index_profile)
							{
								grid1[index+1, 3].Value = "";
								grid1[index+1, 4].Value = "";
								grid1[index+1, 5].Value = "";
								grid1[index+1, 6].Value = "";

								return;
							}
						}
					}		
				}
			}
			else
			{
				// Invoke blocks the calling thread until the UI thread has run this method with
				// the same index.
				StartPtnc handle = new StartPtnc(StartPtncInfo);
				this.Invoke(handle, new object[]{index});
			}
		}

		/// <summary>
		/// Add and remove forward to the onResultPtnc field, which WorkPtnc raises after each poll
		/// and once with -1 when the run ends.
		/// </summary>
		public event ResultPtnc OnResultPtnc
		{
			add{onResultPtnc += value;}
			remove{onResultPtnc -= value;}
		}

		/// <summary>
		/// Refreshes the row for index after a poll, or every row when index is -1. Like
		/// StartPtncInfo, it re-invokes itself on the UI thread when called from another thread.
		/// </summary>
		public void WorkPtncInfo(int index)
		{
			if(this.InvokeRequired == false)
			{
				SourceGrid2.VisualModels.Common img_common = new SourceGrid2.VisualModels.Common(false);
				img_common.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
				img_common.BackColor = Color.DarkGray;

				if(index >= 0)
				{	
					if(ED.ptnc_res == 0)
					{
						// Starts at 100 and is replaced only when NumImp is nonzero, so with
						// NumImp 0 the tolerance icon below compares 100 with MaxError.
						double vpov = 100.0;

						// Copies the counter decoded by WorkPtnc into the current profile's
						// results before any calculation uses it.
						SD.ptnc_list[index].results[f_prof+c_prof].NumImp = SD.ptnc_list[index].num_imp;

						// State 1 means the entry has finished or failed. Other states mean it is
						// still running.
						if(SD.ptnc_list[index].state == 1)
						{		
							if(AutoMenuItem.Checked == true)
							{
								img_common.Image = imageList1.Images[2];
								grid1[index+1, 1].VisualModel = img_common;

								SD.ptnc_list[index].results[f_prof+c_prof].state = 1;

								if(SD.ptnc_list[index].results[f_prof+c_prof].NumImp != 0)
								{	
									// Relative error in percent of NumImp, positive when NumImpEt
									// exceeds NumImp. NumImpEt 1005 with NumImp 1000 gives 0.5,
									// and NumImpEt 998 gives -0.2.
									if(SD.ptnc_list[index].results[f_prof+c_prof].NumImpEt >= SD.ptnc_list[index].results[f_prof+c_prof].NumImp)
									{vpov = (((double)SD.ptnc_list[index].results[f_prof+c_prof].NumImpEt - (double)SD.ptnc_list[index].results[f_prof+c_prof].NumImp)/SD.ptnc_list[index].results[f_prof+c_prof].NumImp)*100;}
									else
									{vpov = (((double)SD.ptnc_list[index].results[f_prof+c_prof].NumImp - (double)SD.ptnc_list[index].results[f_prof+c_prof].NumImpEt)/SD.ptnc_list[index].results[f_prof+c_prof].NumImp)*100; vpov = -vpov;}

									// The int cast truncates toward zero to four decimals:
									// 0.123456 becomes 0.1234 and -0.123456 becomes -0.1234.
									vpov = (int)(vpov*10000)/10000.0;
									SD.ptnc_list[index].results[f_prof+c_prof].error = vpov;
									SD.ptnc_list[index].results[f_prof+c_prof].max_error = SD.prof_list[f_prof+c_prof].MaxError;
								}

								if(f_prof+c_prof == index_profile)
								{
									// A finished entry in auto mode always shows 100 %.
									SD.ptnc_list[index].results[f_prof+c_prof].prc = 100.0;
									grid1[index+1, 2].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].prc) + " %";
									grid1[index+1, 3].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].NumImp) + " [" + Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].NumImpEt) + "]"; 
									grid1[index+1, 4].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].error);										

									SourceGrid2.VisualModels.Common img_common1 = new SourceGrid2.VisualModels.Common(false);
									img_common1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
									img_common1.BackColor = Color.DarkGray;

									if(Math.Abs(vpov) < SD.prof_list[f_prof+c_prof].MaxError)
									{
										img_common1.Image = imageList1.Images[4];
										grid1[index+1, 5].VisualModel = img_common1;
									}
									else
									{
										img_common1.Image = imageList1.Images[5];
										grid1[index+1, 5].VisualModel = img_common1;
									}
								
									return;
								}			
							} 
							else if(SD.ptnc_list[index].enabled == 1)
							{
								grid1[index+1, 1].Value = "";
								img_common.Image = imageList1.Images[0];
								grid1[index+1, 1].VisualModel = img_common;

								SD.ptnc_list[index].results[f_prof+c_prof].state = 0;

								if(f_prof+c_prof == index_profile)
								{
									SourceGrid2.VisualModels.Common img_common1 = new SourceGrid2.VisualModels.Common(false);
									img_common1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
									img_common1.BackColor = Color.DarkGray;

									grid1[index+1, 2].Value = "";
									grid1[index+1, 3].Value = "";
									grid1[index+1, 4].Value = "";
									grid1[index+1, 5].Value = "";

									grid1[index+1, 5].VisualModel = img_common1;

									return;
								}						
							}
						}
						else
						{
							// Still running: in manual mode column 1 shows image 3.
							if(AutoMenuItem.Checked == false)
							{
								SourceGrid2.VisualModels.Common img_common1 = new SourceGrid2.VisualModels.Common(false);
								img_common1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
								img_common1.BackColor = Color.DarkGray;

								img_common1.Image = imageList1.Images[3];
								grid1[index+1, 1].VisualModel = img_common1;
							}							

							if(f_prof+c_prof == index_profile)
							{
								if(SD.prof_list[f_prof+c_prof].NumImpEt != 0)
								{
									// Progress is num_imp over the profile's NumImpEt, truncated
									// to two decimals, so 333 of 1000 gives 33.3. When NumImpEt is
									// 0 the previous prc is kept.
									SD.ptnc_list[index].results[f_prof+c_prof].prc = (int)(((double)SD.ptnc_list[index].num_imp/SD.prof_list[f_prof+c_prof].NumImpEt)*100*100)/100.0;
								}

								grid1[index+1, 2].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].prc) + " %";
								grid1[index+1, 3].Value = SD.ptnc_list[index].results[f_prof+c_prof].NumImp +  " [" + Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].NumImpEt) + "]";

								// Error and tolerance are only drawn in manual mode. In auto mode
								// columns 4 and 5 keep their earlier content.
								if(AutoMenuItem.Checked == false)
								{
									grid1[index+1, 4].Value = Convert.ToString(SD.ptnc_list[index].results[f_prof+c_prof].error);
									grid1[index+1, 5].Value = Convert.ToString(SD.prof_list[f_prof+c_prof].MaxError);

									SourceGrid2.VisualModels.Common img_common1 = new SourceGrid2.VisualModels.Common(false);
									img_common1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
									img_common1.BackColor = Color.DarkGray;

									if(Math.Abs(SD.ptnc_list[index].results[f_prof+c_prof].error) < SD.prof_list[f_prof+c_prof].MaxError)
									{
										img_common1.Image = imageList1.Images[4];
										grid1[index+1, 5].VisualModel = img_common1;
									}
									else
									{
										img_common1.Image = imageList1.Images[5];
										grid1[index+1, 5].VisualModel = img_common1;
									}								
								
									return;
								}									
							}
						}							
					}	
					else
					{
						// A nonzero ptnc_res marks a failed read, so the row returns to the idle
						// state.
						SD.ptnc_list[index].results[f_prof+c_prof].state = 0;

						img_common.Image = imageList1.Images[0];
						grid1[index+1, 1].VisualModel = img_common;

						if(f_prof+c_prof == index_profile)
						{
							grid1[index+1, 2].Value = "";
							grid1[index+1, 3].Value = "";
							grid1[index+1, 4].Value = "";
							grid1[index+1, 5].Value = "";

							return;
						}
					}					
				}
				else
				{
					// Final pass after the run. Rows with nonzero enabled, meaning skipped or
					// failed, are reset. Rows with enabled 0 are marked state 1 with image 2, and
					// their stored results are redrawn.
					for(int i = 0; i < SD.ptnc_list.Count; i++)
					{
						SourceGrid2.VisualModels.Common img_common1 = new SourceGrid2.VisualModels.Common(false);
						img_common1.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
						img_common1.BackColor = Color.DarkGray;

						SourceGrid2.VisualModels.Common img_common2 = new SourceGrid2.VisualModels.Common(false);
						img_common2.ImageAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
						img_common2.BackColor = Color.DarkGray;

						if(SD.ptnc_list[i].enabled != 0)
						{
							grid1[i+1, 1].Value = "";
							img_common1.Image = imageList1.Images[0];
							grid1[i+1, 1].VisualModel = img_common1;

							SD.ptnc_list[i].results[f_prof+c_prof].state = 0;

							if(f_prof+c_prof == index_profile)
							{
								grid1[i+1, 2].Value = "";
								grid1[i+1, 3].Value = "";
								grid1[i+1, 4].Value = "";
								grid1[i+1, 5].Value = "";

								grid1[i+1, 5].VisualModel = img_common2;
							}
						}	
						else
						{
							img_common1.Image = imageList1.Images[2];
							grid1[i+1, 1].VisualModel = img_common1;

							SD.ptnc_list[i].results[f_prof+c_prof].state = 1;

							if(f_prof+c_prof == index_profile)
							{
								grid1[i+1, 2].Value = Convert.ToString(SD.ptnc_list[i].results[f_prof+c_prof].prc) + " %";
								grid1[i+1, 3].Value = Convert.ToString(SD.ptnc_list[i].results[f_prof+c_prof].NumImp) + " [" + Convert.ToString(SD.ptnc_list[i].results[f_prof+c_prof].NumImpEt) + "]"; 
								grid1[i+1, 4].Value = Convert.ToString(SD.ptnc_list[i].results[f_prof+c_prof].error);										

								if(Math.Abs(SD.ptnc_list[i].results[f_prof+c_prof].error) < SD.prof_list[f_prof+c_prof].MaxError)
								{
									img_common2.Image = imageList1.Images[4];
								}
								else
								{
									img_common2.Image = imageList1.Images[5];
								}
							
								grid1[i+1, 5].VisualModel = img_common2;
							}
						}												
					}
					// In auto mode the end of the run also stops CalcTimer and sets
					// ED.stop_etalon.
					if(AutoMenuItem.Checked == true)
					{
						CalcTimer.Stop();
						ED.stop_etalon = true;
					}	

				}
			}
			else
			{
				ResultPtnc handle = new ResultPtnc(WorkPtncInfo);
				this.Invoke(handle, new object[]{index});
			}
		}

		/// <summary>
		/// Worker body. The cast throws InvalidCastException unless data is a __MeterPovData. Every
		/// device goes through the single shared ED.ptnch, ED.ptnc_index and ED.ptnc_res, so
		/// devices are handled one at a time.
		/// </summary>
		public void WorkPtnc(object data)
		{
			int i;
			byte res = 0xff;
			__MeterPovData dt = (__MeterPovData)data;

			for(i = 0; i < SD.ptnc_list.Count; i ++)
			{
				// A stop request ends the start phase before the next device, but the stop phase
				// at the end still runs.
				if(stop_pov == true)break;				

				// Only entries with enabled 0 take part. A failure sets enabled to 2, which drops
				// the entry from polling and stopping.
				if(SD.ptnc_list[i].enabled == 0)
				{
					Thread.Sleep(200);

					ED.ptnch.ip = SD.ptnc_list[i].ip;
					ED.ptnch.port = SD.ptnc_list[i].port;
					ED.ptnc_index = i;
					// Each device call is tried at most twice, 200 ms apart. ReadResult and
					// StopMode below follow the same pattern.
					res = ED.ptnch.StartMeterCalibr(dt.et_num, dt.pov_num);
					if(res != 0)
					{
						Thread.Sleep(200);
						res = ED.ptnch.StartMeterCalibr(dt.et_num, dt.pov_num);
					}
					if(res == 0)
					{
						ED.ptnc_res = 0;
						SD.ptnc_list[i].state = 2;
						// The reference count from the input is stored per profile so WorkPtncInfo
						// can compute the error against it.
						SD.ptnc_list[i].results[f_prof+c_prof].NumImpEt = dt.et_num;

						// The result of this first read, even after its retry, is not checked. The
						// status comes from the polling loop.
						res = ED.ptnch.ReadResult();
						if(res != 0)
						{
							Thread.Sleep(200);
							ED.ptnch.ReadResult();
						}	
					}
					else
					{
						ED.ptnc_res = 0xff;
						SD.ptnc_list[i].enabled = 2;
						SD.ptnc_list[i].state = 1;                
					}								

					// Raised for both outcomes; ED.ptnc_res tells the handler which one occurred.
					if(onStartPtnc != null) onStartPtnc(ED.ptnc_index);				
				}
			}

			if(stop_pov == false)
			{
				bool flag = false;
				byte[] ff = new byte[4];

				// Polls every 300 ms until a full pass finds no entry in state 2. Reading any such
				// entry clears flag, so the loop repeats while a device is still running.
				while(flag == false)
				{
					if(stop_pov == true)break;

					flag = true;
					Thread.Sleep(300);

					for(i = 0; i < SD.ptnc_list.Count; i ++)
					{
						if(stop_pov == true)break;

						if(SD.ptnc_list[i].enabled == 0 && SD.ptnc_list[i].state == 2)
						{
							Thread.Sleep(200);

							flag = false;
							ED.ptnch.ip = SD.ptnc_list[i].ip;
							ED.ptnch.port = SD.ptnc_list[i].port;
							ED.ptnc_index = i;

							res = ED.ptnch.ReadResult();
							if(res != 0)
							{
								Thread.Sleep(200);
								res = ED.ptnch.ReadResult();
							}

							if(res == 0)
							{
								// Bytes 4..7 of the reply are reversed into ff before
								// BitConverter.ToSingle, turning a big-endian float into
								// little-endian host order. The float is then truncated to a whole
								// count.
								ff[0] = ED.ptnch.r_buf[7];
								ff[1] = ED.ptnch.r_buf[6];
								ff[2] = ED.ptnch.r_buf[5];
								ff[3] = ED.ptnch.r_buf[4];

								SD.ptnc_list[i].num_imp = (uint)BitConverter.ToSingle(ff, 0);

								// Status byte 8: 1 means finished (state 1), and 2 means still
								// running (state stays 2). Anything else is a failure that also
								// sets enabled to 2.
								if(ED.ptnch.r_buf[8] == 1)
								{
									ED.ptnc_res = 0;
									SD.ptnc_list[i].state = 1;
								}
								else if(ED.ptnch.r_buf[8] == 2)
								{
									ED.ptnc_res = 0;
								}
								else
								{
									ED.ptnc_res = 0xff;
									SD.ptnc_list[i].state = 1;
									SD.ptnc_list[i].enabled = 2;                
								}											
							}
							else
							{
								ED.ptnc_res = 0xff;
								SD.ptnc_list[i].state = 1;
								SD.ptnc_list[i].enabled = 2;                		
							}

							// Raised after every poll of a running entry, so handlers see progress
							// as well as completion.
							if(onResultPtnc != null) onResultPtnc(ED.ptnc_index);
						}
					}				
				}	
			}

			// Runs even after a stop request. Every active device gets StopMode, a device that
			// fails twice is marked enabled 2, and every entry's state returns to 0.
			for(i = 0; i < SD.ptnc_list.Count; i ++)
			{
				if(SD.ptnc_list[i].enabled == 0)
				{
					ED.ptnch.ip = SD.ptnc_list[i].ip;
					ED.ptnch.port = SD.ptnc_list[i].port;
					ED.ptnc_index = i;

					res = ED.ptnch.StopMode();
					if(res != 0)
					{
						Thread.Sleep(200);
						res = ED.ptnch.StopMode();
					}		
					if(res != 0) SD.ptnc_list[i].enabled = 2;				
				}

				SD.ptnc_list[i].state = 0;	
			}

			// The final -1 tells handlers the whole run is over.
			if(onResultPtnc != null) onResultPtnc(-1);
		}

		/// <summary>
		/// Add and remove forward to the onResultPtnc2 field.
		/// </summary>
		public event ResultPtnc2 OnResultPtnc2
		{
			add{onResultPtnc2 += value;}
			remove{onResultPtnc2 -= value;}
		}
	}
}
