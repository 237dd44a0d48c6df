/*
 * Drives a list of counters addressed by ip and port (SD.ptnc_list) through one shared ED.ptnch
 * handler, and reads a meteo sensor, passing results to the form through delegate events. Each
 * worker points ED.ptnch at one counter at a time and retries most device calls once after 200 ms.
 * It records the outcome in ED.ptnc_res and in the counter's enabled and state fields, then fires
 * a result delegate with the counter index. A final pass stops every counter that is still active
 * and fires the delegate with -1. The meteo methods fill ED.IvtmInfo, and their form-side partners
 * copy it into SD and advance SD.State.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DataCnv;
using SourceGrid2;
using SourceGrid2.VisualModels;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;

namespace MivaDex
{
	public partial class MarsForm : Form
	{
		public delegate void AMeterCalibr();

		public delegate void GenProf();

		public delegate void GetEtalonInfo();

		public delegate void GetEtalonInfoEx();

		public delegate void GetMeteoDeviceInfo();

		public delegate void ReadGen();

		public delegate void ReadGenEx();

		public delegate void ReadMeteoDataDelegate();

		public delegate void ReadModeZamer();

		public delegate void ReadPtnc(int index, bool last);

		public delegate void ReadShortZamer();

		public delegate void ReadZamer();

		/// <summary>
		/// Every ResultPtnc handler receives an index into SD.ptnc_list, or -1 once a worker has
		/// run its stop pass and finished.
		/// </summary>
		public delegate void ResultPtnc(int index);

		public delegate void ResultPtnc2(int index);

		public delegate void ResultPtnc3(int index);

		public delegate void SetEtalonMode();

		public delegate void SetLimits(ushort u, ushort i, ushort i_type);

		public delegate void StartPtnc(int index);

		public delegate void StopGenProf();

		public delegate void StopModeZamer();

		private static readonly double MaxVoltageDivider = 220.0;

		private static readonly double[] VoltageListDividers = new double[4] { 1.0, 1.0, 10.0, 100.0 };

		// Поля событий (их add/remove в MarsForm.Profiles, ReferenceMeter, DeviceRequests, MeterCounters и здесь).
		private AMeterCalibr automatMeterCalibr;
		private GetEtalonInfo onGetEtalonInfo;
		private GetEtalonInfoEx onGetEtalonInfoEx;
		private ReadZamer onReadZamerInfo;
		private ReadShortZamer onReadShortZamerInfo;
		private SetLimits onSetLimits;
		private SetEtalonMode onSetEtalonMode;
		private ReadModeZamer onReadModeZamerInfo;
		private StopModeZamer onStopModeZamerInfo;
		private ReadGen onReadGen;
		private ReadGenEx onReadGenEx;
		private GenProf onGenProf;
		private StopGenProf onStopGenProf;
		private ReadPtnc onReadPtnc;
		private StartPtnc onStartPtnc;
		private ResultPtnc onResultPtnc;
		private ResultPtnc2 onResultPtnc2;
		private ResultPtnc3 onResultPtnc3;
		private GetMeteoDeviceInfo onGetMeteoDeviceInfo;
		private ReadMeteoDataDelegate onReadMeteoData;

		public event ResultPtnc3 OnResultPtnc3
		{
			add
			{
				// Lock-free add: Delegate.Combine builds a new list from the snapshot, and
				// CompareExchange stores it only if the field still holds that snapshot; otherwise
				// the loop retries with the value another thread wrote, so concurrent adds and
				// removes are not lost.
				ResultPtnc3 resultPtnc = onResultPtnc3;
				ResultPtnc3 resultPtnc2;
				do
				{
					resultPtnc2 = resultPtnc;
					ResultPtnc3 value2 = (ResultPtnc3)Delegate.Combine(resultPtnc2, value);
					resultPtnc = Interlocked.CompareExchange(ref onResultPtnc3, value2, resultPtnc2);
				}
				while ((object)resultPtnc != resultPtnc2);
			}
			remove
			{
				// Same retry loop using Delegate.Remove; removing a handler that is not in the
				// list leaves the field unchanged.
				ResultPtnc3 resultPtnc = onResultPtnc3;
				ResultPtnc3 resultPtnc2;
				do
				{
					resultPtnc2 = resultPtnc;
					ResultPtnc3 value2 = (ResultPtnc3)Delegate.Remove(resultPtnc2, value);
					resultPtnc = Interlocked.CompareExchange(ref onResultPtnc3, value2, resultPtnc2);
				}
				while ((object)resultPtnc != resultPtnc2);
			}
		}

		/// <summary>
		/// Uses the same compare-and-swap add and remove loop as OnResultPtnc3.
		/// </summary>
		public event GetMeteoDeviceInfo OnGetMeteoDeviceInfo
		{
			add
			{
				GetMeteoDeviceInfo getMeteoDeviceInfo = onGetMeteoDeviceInfo;
				GetMeteoDeviceInfo getMeteoDeviceInfo2;
				do
				{
					getMeteoDeviceInfo2 = getMeteoDeviceInfo;
					GetMeteoDeviceInfo value2 = (GetMeteoDeviceInfo)Delegate.Combine(getMeteoDeviceInfo2, value);
					getMeteoDeviceInfo = Interlocked.CompareExchange(ref onGetMeteoDeviceInfo, value2, getMeteoDeviceInfo2);
				}
				while ((object)getMeteoDeviceInfo != getMeteoDeviceInfo2);
			}
			remove
			{
				GetMeteoDeviceInfo getMeteoDeviceInfo = onGetMeteoDeviceInfo;
				GetMeteoDeviceInfo getMeteoDeviceInfo2;
				do
				{
					getMeteoDeviceInfo2 = getMeteoDeviceInfo;
					GetMeteoDeviceInfo value2 = (GetMeteoDeviceInfo)Delegate.Remove(getMeteoDeviceInfo2, value);
					getMeteoDeviceInfo = Interlocked.CompareExchange(ref onGetMeteoDeviceInfo, value2, getMeteoDeviceInfo2);
				}
				while ((object)getMeteoDeviceInfo != getMeteoDeviceInfo2);
			}
		}

		/// <summary>
		/// Uses the same compare-and-swap add and remove loop as OnResultPtnc3.
		/// </summary>
		public event ReadMeteoDataDelegate OnReadMeteoData
		{
			add
			{
				ReadMeteoDataDelegate readMeteoDataDelegate = onReadMeteoData;
				ReadMeteoDataDelegate readMeteoDataDelegate2;
				do
				{
					readMeteoDataDelegate2 = readMeteoDataDelegate;
					ReadMeteoDataDelegate value2 = (ReadMeteoDataDelegate)Delegate.Combine(readMeteoDataDelegate2, value);
					readMeteoDataDelegate = Interlocked.CompareExchange(ref onReadMeteoData, value2, readMeteoDataDelegate2);
				}
				while ((object)readMeteoDataDelegate != readMeteoDataDelegate2);
			}
			remove
			{
				ReadMeteoDataDelegate readMeteoDataDelegate = onReadMeteoData;
				ReadMeteoDataDelegate readMeteoDataDelegate2;
				do
				{
					readMeteoDataDelegate2 = readMeteoDataDelegate;
					ReadMeteoDataDelegate value2 = (ReadMeteoDataDelegate)Delegate.Remove(readMeteoDataDelegate2, value);
					readMeteoDataDelegate = Interlocked.CompareExchange(ref onReadMeteoData, value2, readMeteoDataDelegate2);
				}
				while ((object)readMeteoDataDelegate != readMeteoDataDelegate2);
			}
		}

		/// <summary>
		/// Matches the ResultPtnc3 signature used by WorkPtnc3. Off the form thread it re-enters
		/// itself through Invoke, which blocks the caller until the form thread has run it. A
		/// non-negative index only stores that counter's reading into the current profile slot
		/// (f_prof + c_prof). An index of -1 redraws the result columns for every counter and sets
		/// ED.stop_etalon.
		/// </summary>
		public void WorkPtncInfo3(int index)
		{
			if (!InvokeRequired)
			{
				Common val = new Common(false);
				val.ImageAlignment = ContentAlignment.MiddleRight;
				val.BackColor = Color.DarkGray;
				if (index >= 0)
				{
					// The double value passes through int before uint; max_error receives the
					// profile's NumImpInterval, which column 5 later displays.
					SD.ptnc_list[index].results[f_prof + c_prof].NumImp = (uint)(int)SD.ptnc_list[index].value;
					SD.ptnc_list[index].results[f_prof + c_prof].max_error = SD.prof_list[f_prof + c_prof].NumImpInterval;
					return;
				}
				for (int i = 0; i < SD.ptnc_list.Count; i++)
				{
					Common val2 = new Common(false);
					val2.ImageAlignment = ContentAlignment.MiddleRight;
					val2.BackColor = Color.DarkGray;
					// Column 1 shows image 2 for counters whose enabled is not 0 and image 0 for
					// active ones, whose text is also cleared.
					if (SD.ptnc_list[i].enabled == 0)
					{
						val2.Image = imageList1.Images[2];
						grid1[i + 1, 1].VisualModel = val2;
					}
					else
					{
						grid1[i + 1, 1].Value = "";
						val2.Image = imageList1.Images[0];
						grid1[i + 1, 1].VisualModel = val2;
					}
					// State 2 is what the start loops leave after a successful start; it is
					// promoted to 1 so the row can be filled below.
					if (SD.ptnc_list[i].results[f_prof + c_prof].state == 2)
					{
						SD.ptnc_list[i].results[f_prof + c_prof].state = 1;
					}
					// Only rows with state 1 and only while the shown profile slot equals
					// index_profile get columns 2 to 5 filled; other rows keep their old text.
					if (SD.ptnc_list[i].results[f_prof + c_prof].state != 1 || f_prof + c_prof != index_profile)
					{
						continue;
					}
					Common val3 = new Common(false);
					val3.ImageAlignment = ContentAlignment.MiddleRight;
					val3.BackColor = Color.DarkGray;
					grid1[i + 1, 2].Value = "100 %";
					grid1[i + 1, 3].Value = Convert.ToString(SD.ptnc_list[i].results[f_prof + c_prof].NumImp);
					grid1[i + 1, 4].Value = "-";
					grid1[i + 1, 5].Value = Convert.ToString(SD.ptnc_list[i].results[f_prof + c_prof].max_error);
					// Under NominalBlock type 1, image 4 is chosen when |NumImp| is below
					// NumImpInterval; under type 2, it is chosen when |NumImp| is above it.
					// Otherwise image 5 is used. For example, NumImp 950 with interval 1000 gets
					// image 4 under type 1 and image 5 under type 2. Other types leave column 5
					// without an image.
					switch (SD.NominalBlock[index_mode].Type)
					{
					case 1:
					{
						long num = Math.Abs((long)SD.ptnc_list[i].results[f_prof + c_prof].NumImp);
						if (num < SD.prof_list[f_prof + c_prof].NumImpInterval)
						{
							val3.Image = imageList1.Images[4];
						}
						else
						{
							val3.Image = imageList1.Images[5];
						}
						break;
					}
					case 2:
					{
						long num = Math.Abs((long)SD.ptnc_list[i].results[f_prof + c_prof].NumImp);
						if (num > SD.prof_list[f_prof + c_prof].NumImpInterval)
						{
							val3.Image = imageList1.Images[4];
						}
						else
						{
							val3.Image = imageList1.Images[5];
						}
						break;
					}
					}
					grid1[i + 1, 5].VisualModel = val3;
				}
				// Setting this flag ends the polling loop of WorkPtnc2, which runs only while
				// ED.stop_etalon is false.
				ED.stop_etalon = true;
			}
			else
			{
				ResultPtnc3 resultPtnc = new ResultPtnc3(WorkPtncInfo3);
				Invoke(resultPtnc, index);
			}
		}

		/// <summary>
		/// Starts every active counter with SetMode, then polls the started ones about every 200 ms
		/// until ED.stop_etalon or stop_pov is set, and finally stops them all. Start outcomes go
		/// to onStartPtnc and readings go to onResultPtnc2.
		/// </summary>
		public void WorkPtnc2(object data)
		{
			byte b = byte.MaxValue;
			__MeterPovData val = (__MeterPovData)data;
			for (int i = 0; i < SD.ptnc_list.Count; i++)
			{
				if (stop_pov)
				{
					break;
				}
				// Only counters with enabled 0 are touched; a failed start sets enabled to 2, so
				// every later loop in the run skips that counter.
				if (SD.ptnc_list[i].enabled != 0)
				{
					continue;
				}
				Thread.Sleep(200);
				// ED.ptnch serves every counter, so its ip and port are repointed before each
				// call. ED.ptnc_index tells the handler which counter ED.ptnc_res belongs to.
				ED.ptnch.ip = SD.ptnc_list[i].ip;
				ED.ptnch.port = SD.ptnc_list[i].port;
				ED.ptnc_index = i;
				// A nonzero return is retried once after 200 ms, and only the second result is
				// kept.
				b = ED.ptnch.SetMode((byte)val.et_num);
				if (b != 0)
				{
					Thread.Sleep(200);
					b = ED.ptnch.SetMode((byte)val.et_num);
				}
				if (b == 0)
				{
					ED.ptnc_res = 0;
					SD.ptnc_list[i].state = 2;
					ED.ptnch.ReadResult();
				}
				else
				{
					ED.ptnc_res = byte.MaxValue;
					SD.ptnc_list[i].enabled = 2;
					SD.ptnc_list[i].state = 1;
				}
				if (onStartPtnc != null)
				{
					onStartPtnc.Invoke(ED.ptnc_index);
				}
			}
			if (!stop_pov)
			{
				// Four-byte scratch buffer reused for every float conversion in the loop.
				byte[] array = new byte[4];
				while (!ED.stop_etalon)
				{
					if (stop_pov)
					{
						break;
					}
					Thread.Sleep(200);
					for (int i = 0; i < SD.ptnc_list.Count; i++)
					{
						if (stop_pov)
						{
							break;
						}
						// Counters with state 0 are skipped; the start loop above leaves state at
						// 2 or 1 for every counter it reached.
						if (SD.ptnc_list[i].enabled != 0 || SD.ptnc_list[i].state == 0)
						{
							continue;
						}
						Thread.Sleep(200);
						ED.ptnch.ip = SD.ptnc_list[i].ip;
						ED.ptnch.port = SD.ptnc_list[i].port;
						ED.ptnc_index = i;
						b = ED.ptnch.ReadResult();
						if (b != 0)
						{
							Thread.Sleep(200);
							b = ED.ptnch.ReadResult();
						}
						if (b == 0)
						{
							ED.ptnc_res = 0;
							// A new value is taken only when status byte r_buf[8] equals 1; any
							// other status leaves the previous value and state as they were.
							if (ED.ptnch.r_buf[8] == 1)
							{
								// BitConverter reads in host byte order, so reversing r_buf[0..3]
								// makes r_buf[0] the float's most significant byte on a
								// little-endian host; the float is then divided by 10000.
								array[0] = ED.ptnch.r_buf[3];
								array[1] = ED.ptnch.r_buf[2];
								array[2] = ED.ptnch.r_buf[1];
								array[3] = ED.ptnch.r_buf[0];
								SD.ptnc_list[i].value = (double)BitConverter.ToSingle(array, 0) / 10000.0;
								SD.ptnc_list[i].state = 1;
							}
						}
						else
						{
							ED.ptnc_res = byte.MaxValue;
							SD.ptnc_list[i].state = 1;
							SD.ptnc_list[i].enabled = 2;
						}
						if (onResultPtnc2 != null)
						{
							onResultPtnc2.Invoke(ED.ptnc_index);
						}
					}
				}
			}
			// This stop pass also runs after stop_pov. Each counter still at enabled 0 gets
			// StopMode, retried once, and a failed stop marks it enabled 2. Every counter's state
			// returns to 0.
			for (int i = 0; i < SD.ptnc_list.Count; i++)
			{
				if (SD.ptnc_list[i].enabled == 0)
				{
					ED.ptnch.ip = SD.ptnc_list[i].ip;
					ED.ptnch.port = SD.ptnc_list[i].port;
					ED.ptnc_index = i;
					b = ED.ptnch.StopMode();
					if (b != 0)
					{
						Thread.Sleep(200);
						b = ED.ptnch.StopMode();
					}
					if (b != 0)
					{
						SD.ptnc_list[i].enabled = 2;
					}
				}
				SD.ptnc_list[i].state = 0;
			}
			if (onResultPtnc2 != null)
			{
				onResultPtnc2.Invoke(-1);
			}
		}

		/// <summary>
		/// Only starts the counters and reports each one through onStartPtnc. Polling and stopping are left
		/// to WorkPtnc3.
		/// </summary>
		public void StartPtnc3(object data)
		{
			byte b = byte.MaxValue;
			__MeterPovData val = (__MeterPovData)data;
			for (int i = 0; i < SD.ptnc_list.Count; i++)
			{
				if (stop_pov)
				{
					break;
				}
				if (SD.ptnc_list[i].enabled != 0)
				{
					continue;
				}
				Thread.Sleep(200);
				ED.ptnch.ip = SD.ptnc_list[i].ip;
				ED.ptnch.port = SD.ptnc_list[i].port;
				ED.ptnc_index = i;
				b = ED.ptnch.SetMode((byte)val.et_num);
				if (b != 0)
				{
					Thread.Sleep(200);
					b = ED.ptnch.SetMode((byte)val.et_num);
				}
				if (b == 0)
				{
					ED.ptnc_res = 0;
					// No ReadResult follows the start here; WorkPtnc3 later reads the counters
					// with ReadResultImp.
					SD.ptnc_list[i].state = 2;
				}
				else
				{
					ED.ptnc_res = byte.MaxValue;
					SD.ptnc_list[i].enabled = 2;
					SD.ptnc_list[i].state = 1;
				}
				if (onStartPtnc != null)
				{
					onStartPtnc.Invoke(ED.ptnc_index);
				}
			}
			// The final -1 is sent even when stop_pov ended the loop early.
			if (onStartPtnc != null)
			{
				onStartPtnc.Invoke(-1);
			}
		}

		/// <summary>
		/// Makes a single read pass over the counters left started by StartPtnc3, skipping the pass
		/// if stop_pov is set, then always runs the stop pass. Each read sends its own index i to
		/// onResultPtnc3, whose signature WorkPtncInfo3 matches.
		/// </summary>
		public void WorkPtnc3()
		{
			byte b = byte.MaxValue;
			byte[] array = new byte[4];
			if (!stop_pov)
			{
				for (int i = 0; i < SD.ptnc_list.Count; i++)
				{
					if (SD.ptnc_list[i].enabled != 0 || SD.ptnc_list[i].state == 0)
					{
						continue;
					}
					Thread.Sleep(200);
					ED.ptnch.ip = SD.ptnc_list[i].ip;
					ED.ptnch.port = SD.ptnc_list[i].port;
					ED.ptnc_index = i;
					b = ED.ptnch.ReadResultImp();
					if (b != 0)
					{
						Thread.Sleep(200);
						b = ED.ptnch.ReadResultImp();
					}
					if (b == 0)
					{
						ED.ptnc_res = 0;
						// Same byte reversal as WorkPtnc2, but the value from ReadResultImp is
						// stored unscaled and no status byte is checked.
						array[0] = ED.ptnch.r_buf[3];
						array[1] = ED.ptnch.r_buf[2];
						array[2] = ED.ptnch.r_buf[1];
						array[3] = ED.ptnch.r_buf[0];
						SD.ptnc_list[i].value = BitConverter.ToSingle(array, 0);
						SD.ptnc_list[i].state = 1;
					}
					else
					{
						ED.ptnc_res = byte.MaxValue;
						SD.ptnc_list[i].state = 1;
						SD.ptnc_list[i].enabled = 2;
					}
					if (onResultPtnc3 != null)
					{
						onResultPtnc3.Invoke(i);
					}
				}
			}
			for (int i = 0; i < SD.ptnc_list.Count; i++)
			{
				if (SD.ptnc_list[i].enabled == 0)
				{
					ED.ptnch.ip = SD.ptnc_list[i].ip;
					ED.ptnch.port = SD.ptnc_list[i].port;
					ED.ptnc_index = i;
					b = ED.ptnch.StopMode();
					if (b != 0)
					{
						Thread.Sleep(200);
						b = ED.ptnch.StopMode();
					}
					if (b != 0)
					{
						SD.ptnc_list[i].enabled = 2;
					}
				}
				SD.ptnc_list[i].state = 0;
			}
			if (onResultPtnc3 != null)
			{
				onResultPtnc3.Invoke(-1);
			}
		}

		/// <summary>
		/// Calibration run. It starts each active counter with StartMeterCalibr, then every 300 ms
		/// walks the list, acting on each counter's pause and restart flags. It reads results and
		/// computes the percent error against the reference count. The loop runs until stop_pov,
		/// then every counter is stopped and its flags are cleared.
		/// </summary>
		public void WorkPtncCal(object data)
		{
			byte b = byte.MaxValue;
			__MeterPovData val = (__MeterPovData)data;
			for (int i = 0; i < SD.ptnc_list.Count; i++)
			{
				if (stop_pov)
				{
					break;
				}
				if (SD.ptnc_list[i].enabled != 0)
				{
					continue;
				}
				Thread.Sleep(200);
				ED.ptnch.ip = SD.ptnc_list[i].ip;
				ED.ptnch.port = SD.ptnc_list[i].port;
				ED.ptnc_index = i;
				b = ED.ptnch.StartMeterCalibr(val.et_num, val.pov_num);
				if (b != 0)
				{
					Thread.Sleep(200);
					b = ED.ptnch.StartMeterCalibr(val.et_num, val.pov_num);
				}
				if (b == 0)
				{
					ED.ptnc_res = 0;
					SD.ptnc_list[i].state = 2;
					// NumImpEt keeps et_num as the reference count that the error below is
					// measured against.
					SD.ptnc_list[i].results[f_prof + c_prof].NumImpEt = val.et_num;
					b = ED.ptnch.ReadResult();
					if (b != 0)
					{
						Thread.Sleep(200);
						ED.ptnch.ReadResult();
					}
				}
				else
				{
					ED.ptnc_res = byte.MaxValue;
					SD.ptnc_list[i].enabled = 2;
					SD.ptnc_list[i].state = 1;
				}
				if (onStartPtnc != null)
				{
					onStartPtnc.Invoke(ED.ptnc_index);
				}
			}
			byte[] array = new byte[4];
			while (!stop_pov)
			{
				Thread.Sleep(300);
				for (int i = 0; i < SD.ptnc_list.Count; i++)
				{
					if (stop_pov)
					{
						break;
					}
					if (SD.ptnc_list[i].enabled == 0)
					{
						Thread.Sleep(100);
						ED.ptnch.ip = SD.ptnc_list[i].ip;
						ED.ptnch.port = SD.ptnc_list[i].port;
						ED.ptnc_index = i;
						// Pause stops the counter. A successful stop sets enabled to 1, which
						// leaves the counter out of every later pass in this run, including the
						// final stop pass.
						if (SD.ptnc_list[i].pause)
						{
							SD.ptnc_list[i].restart = false;
							SD.ptnc_list[i].pause = false;
							b = ED.ptnch.StopMode();
							if (b != 0)
							{
								Thread.Sleep(200);
								b = ED.ptnch.StopMode();
							}
							if (b == 0)
							{
								SD.ptnc_list[i].enabled = 1;
								ED.ptnc_res = 0;
							}
							else
							{
								SD.ptnc_list[i].enabled = 2;
								ED.ptnc_res = byte.MaxValue;
							}
							SD.ptnc_list[i].state = 1;
						}
						else
						{
							// Restart rereads the device identity, stops the counter and starts
							// calibration again, then falls through to the normal result read in
							// the same pass.
							if (SD.ptnc_list[i].restart)
							{
								if (stop_pov)
								{
									break;
								}
								SD.ptnc_list[i].restart = false;
								b = ED.ptnch.ReadDevice();
								if (b != 0)
								{
									Thread.Sleep(200);
									b = ED.ptnch.ReadDevice();
								}
								if (b == 0)
								{
									// The device number is taken big-endian from r_buf[0..1]:
									// bytes 0x12 and 0x34 give 0x1234 (4660). The version is the
									// next two bytes joined by a dot, so 1 and 5 give "1.5".
									ED.ptnc_number = (ushort)(ED.ptnch.r_buf[0] << 8);
									ED.ptnc_number += ED.ptnch.r_buf[1];
									ED.ptnc_version = Convert.ToString(ED.ptnch.r_buf[2]) + "." + Convert.ToString(ED.ptnch.r_buf[3]);
									ED.ptnc_res = 0;
								}
								else
								{
									ED.ptnc_res = byte.MaxValue;
								}
								// onReadPtnc receives the counter index and false after each
								// identity read, whether or not the read succeeded.
								if (onReadPtnc != null)
								{
									onReadPtnc.Invoke(i, false);
								}
								if (stop_pov)
								{
									break;
								}
								b = ED.ptnch.StopMode();
								if (b != 0)
								{
									Thread.Sleep(200);
									b = ED.ptnch.StopMode();
								}
								if (b != 0)
								{
									ED.ptnc_res = byte.MaxValue;
									SD.ptnc_list[i].enabled = 2;
									SD.ptnc_list[i].state = 1;
								}
								else
								{
									Thread.Sleep(100);
									b = ED.ptnch.StartMeterCalibr(val.et_num, val.pov_num);
									if (b != 0)
									{
										Thread.Sleep(200);
										b = ED.ptnch.StartMeterCalibr(val.et_num, val.pov_num);
									}
									if (b == 0)
									{
										ED.ptnc_res = 0;
										SD.ptnc_list[i].state = 2;
										b = ED.ptnch.ReadResult();
										if (b != 0)
										{
											Thread.Sleep(200);
											ED.ptnch.ReadResult();
										}
									}
									else
									{
										ED.ptnc_res = byte.MaxValue;
										SD.ptnc_list[i].enabled = 2;
										SD.ptnc_list[i].state = 1;
									}
								}
							}
							b = ED.ptnch.ReadResult();
							if (b != 0)
							{
								Thread.Sleep(200);
								b = ED.ptnch.ReadResult();
							}
							if (b == 0)
							{
								if (stop_pov)
								{
									break;
								}
								// Here the float comes from r_buf[4..7], reversed the same way,
								// and its value is truncated to uint as the counted impulses.
								array[0] = ED.ptnch.r_buf[7];
								array[1] = ED.ptnch.r_buf[6];
								array[2] = ED.ptnch.r_buf[5];
								array[3] = ED.ptnch.r_buf[4];
								SD.ptnc_list[i].num_imp = (uint)BitConverter.ToSingle(array, 0);
								if (ED.ptnch.r_buf[8] == 1)
								{
									if (stop_pov)
									{
										break;
									}
									ED.ptnc_res = 0;
									double num2 = 100.0;
									// A zero count leaves the stored error and max_error
									// untouched; the default of 100 in num2 is never written.
									if (SD.ptnc_list[i].num_imp != 0)
									{
										// The signed error is (NumImpEt - num_imp) / num_imp *
										// 100, and the branch keeps each subtraction non-negative.
										// For example, NumImpEt 1000 and num_imp 1002 give -(2 /
										// 1002 * 100) = -0.1996008.
										num2 = ((SD.ptnc_list[i].results[f_prof + c_prof].NumImpEt < SD.ptnc_list[i].num_imp) ? (-((double)(SD.ptnc_list[i].num_imp - SD.ptnc_list[i].results[f_prof + c_prof].NumImpEt) / (double)SD.ptnc_list[i].num_imp * 100.0)) : ((double)(SD.ptnc_list[i].results[f_prof + c_prof].NumImpEt - SD.ptnc_list[i].num_imp) / (double)SD.ptnc_list[i].num_imp * 100.0));
										// Casting through int truncates toward zero at four
										// decimals: -0.1996008 * 10000 = -1996.008, which becomes
										// -1996, so the result is -0.1996.
										num2 = (int)(num2 * 10000.0) / 10000.0;
										SD.ptnc_list[i].results[f_prof + c_prof].error = num2;
										SD.ptnc_list[i].results[f_prof + c_prof].max_error = SD.prof_list[f_prof + c_prof].MaxError;
									}
								}
								else if (ED.ptnch.r_buf[8] == 2)
								{
									// Status 2 counts as a good read, but no error is computed.
									ED.ptnc_res = 0;
								}
								else
								{
									// Any status other than 1 or 2 marks the counter failed, so
									// later passes skip it.
									ED.ptnc_res = byte.MaxValue;
									SD.ptnc_list[i].enabled = 2;
									SD.ptnc_list[i].state = 1;
								}
							}
							else
							{
								ED.ptnc_res = byte.MaxValue;
								SD.ptnc_list[i].enabled = 2;
								SD.ptnc_list[i].state = 1;
							}
						}
					}
					if (onResultPtnc != null)
					{
						onResultPtnc.Invoke(ED.ptnc_index);
					}
				}
			}
			// Besides the StopMode pass, the restart and pause flags of every counter are cleared
			// here.
			for (int i = 0; i < SD.ptnc_list.Count; i++)
			{
				if (SD.ptnc_list[i].enabled == 0)
				{
					ED.ptnch.ip = SD.ptnc_list[i].ip;
					ED.ptnch.port = SD.ptnc_list[i].port;
					ED.ptnc_index = i;
					b = ED.ptnch.StopMode();
					if (b != 0)
					{
						Thread.Sleep(200);
						b = ED.ptnch.StopMode();
					}
					if (b != 0)
					{
						SD.ptnc_list[i].enabled = 2;
					}
				}
				SD.ptnc_list[i].state = 0;
				SD.ptnc_list[i].restart = false;
				SD.ptnc_list[i].pause = false;
			}
			if (onResultPtnc != null)
			{
				onResultPtnc.Invoke(-1);
			}
		}

		/// <summary>
		/// Follows WorkPtncCal, but counters are started and restarted with SetMode. Instead of
		/// computing an error, each pass stores the float from r_buf[0..3] divided by 10000, as
		/// WorkPtnc2 does. Progress goes to onResultPtnc2.
		/// </summary>
		public void WorkPtncCal2(object data)
		{
			byte b = byte.MaxValue;
			__MeterPovData val = (__MeterPovData)data;
			for (int i = 0; i < SD.ptnc_list.Count; i++)
			{
				if (stop_pov)
				{
					break;
				}
				if (SD.ptnc_list[i].enabled != 0)
				{
					continue;
				}
				Thread.Sleep(200);
				ED.ptnch.ip = SD.ptnc_list[i].ip;
				ED.ptnch.port = SD.ptnc_list[i].port;
				ED.ptnc_index = i;
				b = ED.ptnch.SetMode((byte)val.et_num);
				if (b != 0)
				{
					Thread.Sleep(200);
					b = ED.ptnch.SetMode((byte)val.et_num);
				}
				if (b == 0)
				{
					ED.ptnc_res = 0;
					SD.ptnc_list[i].state = 2;
					ED.ptnch.ReadResult();
				}
				else
				{
					ED.ptnc_res = byte.MaxValue;
					SD.ptnc_list[i].enabled = 2;
					SD.ptnc_list[i].state = 1;
				}
				if (onStartPtnc != null)
				{
					onStartPtnc.Invoke(ED.ptnc_index);
				}
			}
			byte[] array = new byte[4];
			while (!stop_pov)
			{
				Thread.Sleep(300);
				for (int i = 0; i < SD.ptnc_list.Count; i++)
				{
					if (stop_pov)
					{
						break;
					}
					if (SD.ptnc_list[i].enabled == 0)
					{
						Thread.Sleep(100);
						ED.ptnch.ip = SD.ptnc_list[i].ip;
						ED.ptnch.port = SD.ptnc_list[i].port;
						ED.ptnc_index = i;
						if (SD.ptnc_list[i].pause)
						{
							SD.ptnc_list[i].restart = false;
							SD.ptnc_list[i].pause = false;
							b = ED.ptnch.StopMode();
							if (b != 0)
							{
								Thread.Sleep(200);
								b = ED.ptnch.StopMode();
							}
							if (b == 0)
							{
								SD.ptnc_list[i].enabled = 1;
								ED.ptnc_res = 0;
							}
							else
							{
								SD.ptnc_list[i].enabled = 2;
								ED.ptnc_res = byte.MaxValue;
							}
							SD.ptnc_list[i].state = 1;
						}
						else
						{
							if (SD.ptnc_list[i].restart)
							{
								if (stop_pov)
								{
									break;
								}
								SD.ptnc_list[i].restart = false;
								b = ED.ptnch.ReadDevice();
								if (b != 0)
								{
									Thread.Sleep(200);
									b = ED.ptnch.ReadDevice();
								}
								if (b == 0)
								{
									ED.ptnc_number = (ushort)(ED.ptnch.r_buf[0] << 8);
									ED.ptnc_number += ED.ptnch.r_buf[1];
									ED.ptnc_version = Convert.ToString(ED.ptnch.r_buf[2]) + "." + Convert.ToString(ED.ptnch.r_buf[3]);
									ED.ptnc_res = 0;
								}
								else
								{
									ED.ptnc_res = byte.MaxValue;
								}
								if (onReadPtnc != null)
								{
									onReadPtnc.Invoke(i, false);
								}
								if (stop_pov)
								{
									break;
								}
								b = ED.ptnch.StopMode();
								if (b != 0)
								{
									Thread.Sleep(200);
									b = ED.ptnch.StopMode();
								}
								if (b != 0)
								{
									ED.ptnc_res = byte.MaxValue;
									SD.ptnc_list[i].enabled = 2;
									SD.ptnc_list[i].state = 1;
								}
								else
								{
									Thread.Sleep(100);
									b = ED.ptnch.SetMode((byte)val.et_num);
									if (b != 0)
									{
										Thread.Sleep(200);
										b = ED.ptnch.SetMode((byte)val.et_num);
									}
									if (b == 0)
									{
										ED.ptnc_res = 0;
										SD.ptnc_list[i].state = 2;
										ED.ptnch.ReadResult();
									}
									else
									{
										ED.ptnc_res = byte.MaxValue;
										SD.ptnc_list[i].enabled = 2;
										SD.ptnc_list[i].state = 1;
									}
								}
							}
							b = ED.ptnch.ReadResult();
							if (b != 0)
							{
								Thread.Sleep(200);
								b = ED.ptnch.ReadResult();
							}
							if (b == 0)
							{
								if (stop_pov)
								{
									break;
								}
								array[0] = ED.ptnch.r_buf[3];
								array[1] = ED.ptnch.r_buf[2];
								array[2] = ED.ptnch.r_buf[1];
								array[3] = ED.ptnch.r_buf[0];
								// ED.ptnc_res becomes 0 after any successful read, whatever the
								// status byte says.
								if (ED.ptnch.r_buf[8] == 1)
								{
									SD.ptnc_list[i].value = (double)BitConverter.ToSingle(array, 0) / 10000.0;
									SD.ptnc_list[i].state = 1;
								}
								ED.ptnc_res = 0;
							}
							else
							{
								ED.ptnc_res = byte.MaxValue;
								SD.ptnc_list[i].enabled = 2;
								SD.ptnc_list[i].state = 1;
							}
						}
					}
					if (onResultPtnc2 != null)
					{
						onResultPtnc2.Invoke(ED.ptnc_index);
					}
				}
			}
			for (int i = 0; i < SD.ptnc_list.Count; i++)
			{
				if (SD.ptnc_list[i].enabled == 0)
				{
					ED.ptnch.ip = SD.ptnc_list[i].ip;
					ED.ptnch.port = SD.ptnc_list[i].port;
					ED.ptnc_index = i;
					b = ED.ptnch.StopMode();
					if (b != 0)
					{
						Thread.Sleep(200);
						b = ED.ptnch.StopMode();
					}
					if (b != 0)
					{
						SD.ptnc_list[i].enabled = 2;
					}
				}
				SD.ptnc_list[i].state = 0;
			}
			if (onResultPtnc2 != null)
			{
				onResultPtnc2.Invoke(-1);
			}
		}

		/// <summary>
		/// Asks the meteo device for its system info. A failed call, or a zero return with no type
		/// text, marks ED.IvtmInfo absent and sets ED.meteo_res to 255. onGetMeteoDeviceInfo fires
		/// in every case.
		/// </summary>
		public void RequestIvtm()
		{
			string type = "";
			byte b = ED.meteo_dev.ReadSystemInfo(ref type);
			if (b == 0)
			{
				if (type == "")
				{
					ED.meteo_res = byte.MaxValue;
					ED.IvtmInfo.exists = false;
					ED.IvtmInfo.type = "";
				}
				else
				{
					ED.meteo_res = 0;
					ED.IvtmInfo.exists = true;
					ED.IvtmInfo.type = type;
				}
			}
			else
			{
				ED.meteo_res = byte.MaxValue;
				ED.IvtmInfo.exists = false;
				ED.IvtmInfo.type = "";
			}
			if (onGetMeteoDeviceInfo != null)
			{
				onGetMeteoDeviceInfo();
			}
		}

		/// <summary>
		/// Called off the form thread, it stores the Clone of ED.IvtmInfo in SD on the calling
		/// thread, then re-enters itself through Invoke. On the form thread it only sets
		/// meteo_thread to 1.
		/// </summary>
		public void ShowMeteoDeviceInfo()
		{
			if (!InvokeRequired)
			{
				meteo_thread = 1;
				return;
			}
			SD.IvtmInfo = (_IvtmInfo)ED.IvtmInfo.Clone();
			GetMeteoDeviceInfo getMeteoDeviceInfo = ShowMeteoDeviceInfo;
			Invoke(getMeteoDeviceInfo);
		}

		/// <summary>
		/// Reads into a fresh _IvtmInfo and copies its fields into ED.IvtmInfo only when the call
		/// returns 0 and the device reports exists. onReadMeteoData fires in every case.
		/// </summary>
		public void ReadMeteoData()
		{
			_IvtmInfo ivtmInfo = new _IvtmInfo();
			byte b = ED.meteo_dev.ReadMeteoInfo(ref ivtmInfo);
			if (b == 0)
			{
				if (ivtmInfo.exists)
				{
					ED.meteo_res = 0;
					ED.IvtmInfo.exists = true;
					ED.IvtmInfo.davlenie = ivtmInfo.davlenie;
					ED.IvtmInfo.vlazhnost = ivtmInfo.vlazhnost;
					ED.IvtmInfo.temperature = ivtmInfo.temperature;
					ED.IvtmInfo.type = ivtmInfo.type;
				}
				else
				{
					ED.meteo_res = byte.MaxValue;
					ED.IvtmInfo.exists = false;
					ED.IvtmInfo.type = "";
				}
			}
			else
			{
				// On failure only exists and type are reset; davlenie, vlazhnost and temperature
				// from an earlier read stay in ED.IvtmInfo.
				ED.meteo_res = byte.MaxValue;
				ED.IvtmInfo.exists = false;
				ED.IvtmInfo.type = "";
			}
			if (onReadMeteoData != null)
			{
				onReadMeteoData();
			}
		}

		/// <summary>
		/// Form-side handler for ReadMeteoData that re-enters itself through Invoke from other
		/// threads. It either asks the operator about a failed read, or copies the reading into SD
		/// and moves SD.State to SET_LIM. Both paths then call automatMeterCalibr so the
		/// calibration sequence continues.
		/// </summary>
		public void ShowMeteoData()
		{
			if (!InvokeRequired)
			{
				// On a sensor failure the operator can retry with OK, which keeps State and automatMeterCalibr
				// re-triggers. Cancel clears the sensor info and sets STOP_POV.
				if (ED.meteo_res != 0)
				{
					// The bar shows Blocks while the question is open and goes back to Marquee
					// when the operator answers OK.
					progressBar1.Style = ProgressBarStyle.Blocks;
					if (MessageBox.Show(LocRM.GetString("CalibrationErrorString30"), "MivaDex", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
					{
						SD.IvtmInfo.exists = false;
						SD.IvtmInfo.type = "";
						SD.State = METER_POV.STOP_POV;
					}
					else
					{
						progressBar1.Style = ProgressBarStyle.Marquee;
					}
					if (automatMeterCalibr != null)
					{
						automatMeterCalibr();
					}
					return;
				}
				SD.IvtmInfo = (_IvtmInfo)ED.IvtmInfo.Clone();
				SD.State = METER_POV.SET_LIM;
				if (automatMeterCalibr != null)
				{
					automatMeterCalibr();
				}
			}
			else
			{
				ReadMeteoDataDelegate readMeteoDataDelegate = ShowMeteoData;
				Invoke(readMeteoDataDelegate);
			}
		}
	}
}
