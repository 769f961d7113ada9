/*
 * Handlers on the main form that move controller programs and point data between files and the
 * controller, edit the option settings, and start or stop program runs. The button handlers
 * bracket each transfer with File_Control_Disable and File_Control_Enable and hand the work to the
 * Telnet object, except the fast program load, which polls the socket itself. The private serial
 * routines (Program_Load, Prgram_save, Point_Load, Point_Save, Program_Run, Prgram_Quit) talk over
 * SerialPort1 directly. They send \x01, which the code's own comments call a break, then wait for
 * the "\n#" prompt before issuing commands. The shared process_abort flag is cleared at the start
 * of a transfer and set by the abort and quit buttons. Long loops call Application.DoEvents so
 * those clicks can run and the loops can see the flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
	public partial class Form1 : Form
	{
		#region  Event Control 
		//------------------------------------------------------------------------------
		//  Option Setting
		//------------------------------------------------------------------------------
		private void OptionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Option
			My.MyProject.Forms.Dialog1.TextBox_serialtimeout.Text = Serial_Readtimeout.ToString();
			// Every setting is copied into the shared Dialog1 instance before it is shown, so the
			// dialog opens with the current values; the controls are read back only when it closes
			// with OK.
			My.MyProject.Forms.Dialog1.TextBox_PingInterval.Text = Ping_Interval.ToString();
			My.MyProject.Forms.Dialog1.TextBox_PingTimeout.Text = Ping_Timeout.ToString();
			My.MyProject.Forms.Dialog1.TextBox_Serialdelay.Text = Serial_WriteReadDelay.ToString();
			My.MyProject.Forms.Dialog1.TextBox_SendWait.Text = Telnet_SendWait.ToString();
			My.MyProject.Forms.Dialog1.TextBox_MmcLoadTmout.Text = MmcLoad_Timeout.ToString();
			My.MyProject.Forms.Dialog1.CheckBox_HoldScreenSize.Checked = HoldScreenSize;
			My.MyProject.Forms.Dialog1.CheckBox_PingEnable.Checked = PingEnable;
			My.MyProject.Forms.Dialog1.CheckBox_no_version_check.Checked = no_version_check;
			My.MyProject.Forms.Dialog1.ComboBox_FontSize.Text = Conversions.ToString(print_font_size);
			My.MyProject.Forms.Dialog1.CheckBox_OldTypeLoadSave.Checked = old_load_save;
			My.MyProject.Forms.Dialog1.CheckBox_InvalidDataCheck.Checked = invalid_data_check;
			// The response time is only shown here and is never read back from the dialog.
			My.MyProject.Forms.Dialog1.Label12.Text = "Maximum Res Time " + Conversions.ToString(ResponseTime);
			try
			{
				// Conversions.ToInteger throws on text that is not a number, and the catch below
				// reports it. Fields assigned before the failing one keep their new values, so a
				// bad ping interval still leaves the new serial and MMC load timeouts in place.
				if (My.MyProject.Forms.Dialog1.ShowDialog(this) == DialogResult.OK)
				{
					Serial_Readtimeout = Conversions.ToInteger(My.MyProject.Forms.Dialog1.TextBox_serialtimeout.Text);
					MmcLoad_Timeout = Conversions.ToInteger(My.MyProject.Forms.Dialog1.TextBox_MmcLoadTmout.Text);
					Ping_Interval = Conversions.ToInteger(My.MyProject.Forms.Dialog1.TextBox_PingInterval.Text);
					Ping_Timeout = Conversions.ToInteger(My.MyProject.Forms.Dialog1.TextBox_PingTimeout.Text);
					Serial_WriteReadDelay = Conversions.ToInteger(My.MyProject.Forms.Dialog1.TextBox_Serialdelay.Text);
					Telnet_SendWait = Conversions.ToInteger(My.MyProject.Forms.Dialog1.TextBox_SendWait.Text);
					HoldScreenSize = My.MyProject.Forms.Dialog1.CheckBox_HoldScreenSize.Checked;
					PingEnable = My.MyProject.Forms.Dialog1.CheckBox_PingEnable.Checked;
					no_version_check = My.MyProject.Forms.Dialog1.CheckBox_no_version_check.Checked;
					print_font_size = Conversions.ToInteger(My.MyProject.Forms.Dialog1.ComboBox_FontSize.Text);
					old_load_save = My.MyProject.Forms.Dialog1.CheckBox_OldTypeLoadSave.Checked;
					invalid_data_check = My.MyProject.Forms.Dialog1.CheckBox_InvalidDataCheck.Checked;//データ入力チェックを無効にする/入力可能な値のみチェックする
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + " at Menu Option", "MPC Monitor");
			}
		}
		//------------------------------------------------------------------------------
		// Program Load
		//------------------------------------------------------------------------------
		private void Button_prg_load_Click(object sender, EventArgs e)
		{
			// The major and minor numbers are tested separately with non-short-circuit &. For
			// example, 201/30 without old_load_save takes the MMC path, while 202/05 fails the
			// minor test and takes the older protocol.
			if (mpc_major_ver >= 201 & mpc_minor_ver >= 30 & !old_load_save)
			{
				//Faster mode from 2.3x
				string ReadString = "";
				var Stw0 = new Stopwatch();

				try
				{
					Stw0.Start();
					File_Control_Disable(0);
					// A result of -1 re-enables the controls and returns before any MMC_LOAD is
					// sent; the edit combo box has already been cleared by then in every case.
					int load_result = Telnet.Program_Load_Telnet_MMC("HS");
					ComboBox_file_edit.Text = "";
					ComboBox_file_edit.Items.Clear();
					if (load_result == -1)
					{
						File_Control_Enable();
						RichTextBox_print.Focus();
						return;
					}
					Button_file_abort.Enabled = false;
					// This prints the time the upload phase took, in the form "(1m05s)".
					RichTextBox_print.SelectedText = "(" + Stw0.Elapsed.Minutes.ToString() + "m" + Stw0.Elapsed.Seconds.ToString("00") + "s)\r\n";
					System.Threading.Thread.Sleep(500);
					RichTextBox_print.AppendText("File Processing...");
					Application.DoEvents();
					// This converts the timeout from seconds to milliseconds, so 30 gives 30000.
					// The checked context turns an overflow into an exception that the catch below
					// reports.
					int timeout_ms = checked(MmcLoad_Timeout * 1000);
					var recv_data = new System.Text.StringBuilder();
					// This is an inactivity deadline, not a total limit: it is pushed forward each
					// time data arrives, so a long transfer that keeps sending never times out.
					DateTime limit_time = DateTime.Now.AddMilliseconds(timeout_ms);
					Telnet.StreamWrite("MMC_LOAD MMC_LOAD$\r");
					process_abort = false;
					Stw0.Restart();
					Button_file_abort.Enabled = true;
					Button_file_abort.Focus();
					while (true)
					{
						if (clientSocket.Available > 0)
						{
							byte[] read_bytes = new byte[clientSocket.Available];
							MyStreamA.Read(read_bytes, 0, read_bytes.GetLength(0));
							ReadString = Telnet.Decode(read_bytes, read_bytes.GetLength(0));
							RichTextBox_print.AppendText(ReadString);
							RichTextBox_print.ScrollToCaret();
							Application.DoEvents();
							recv_data.Append(ReadString);
							// Prompt after line feed ends the transfer
							if (recv_data.Length > 2)
							{
								if (recv_data[recv_data.Length - 2] == '\n' & recv_data[recv_data.Length - 1] == '#')
									break;
							}
							limit_time = DateTime.Now.AddMilliseconds(timeout_ms);
						}
						Application.DoEvents();
						// On timeout, the code still tries to send \x01 before throwing. The
						// message number tells whether that send also failed (2) or not (1), and
						// both cases land in the catch below.
						if (DateTime.Now > limit_time)
						{
							if (Telnet.StreamWriteRead("\x01", ref ReadString) == WRS.ERROR)
								throw (new Exception("TIME OUT (MMC LOAD (2))"));
							throw (new Exception("TIME OUT (MMC_LOAD (1))"));
						}
						// process_abort is set by Button_abort_Click while DoEvents runs. The
						// transfer is cut with \x01 and the loop ends normally, so the Aborted
						// summary is printed instead of an error.
						if (process_abort)
						{
							if (Telnet.StreamWriteRead("\x01", ref ReadString) == WRS.ERROR)
								throw (new Exception("TIME OUT (MMC LOAD (3))"));
							break;
						}
						// The timer was restarted just before the loop, so this shows only the
						// time spent waiting for MMC_LOAD output.
						Label_proc.Text = Stw0.Elapsed.Minutes.ToString() + "m" + Stw0.Elapsed.Seconds.ToString("00") + "s";
					}
					RichTextBox_print.Focus();
					if (process_abort)
						RichTextBox_print.AppendText("\r\n/**** Aborted (" + Stw0.Elapsed.Minutes.ToString() + "m" + Stw0.Elapsed.Seconds.ToString("00") + "s) ****/\r\n#");
					else
					{
						RichTextBox_print.AppendText("\r\n/**** Completed (" + Stw0.Elapsed.Minutes.ToString() + "m" + Stw0.Elapsed.Seconds.ToString("00") + "s) ****/\r\n#");
					}
					RichTextBox_print.ScrollToCaret();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "MPC Monitor");
				}

				// This runs after both success and a caught exception, so the file controls are
				// always restored on the fast path.
				File_Control_Enable();
				RichTextBox_print.Focus();
			}

			else
			{
				//older protocol
				File_Control_Disable(0);
				Telnet.Program_Load_Telnet();
				ComboBox_file_edit.Text = "";
				ComboBox_file_edit.Items.Clear();
				File_Control_Enable();
				RichTextBox_print.Focus();
			}
		}
		private void Program_Load()
		{
			// "\n#" is the prompt that ends each controller reply; ReadTo waits for it until
			// SerialPort1's read timeout throws.
			string answer_code = "\n#";
			int line_count = 0;
			string pr_buff = string.Empty;
			string reply_text = "";
			var sb = new System.Text.StringBuilder();
			OpenFileDialog1.Title = "プログラム読込";
			OpenFileDialog1.FileName = Program_Name;
			OpenFileDialog1.Filter = "F2K File|*.F2K";

			if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Application.DoEvents();
				Program_Name = OpenFileDialog1.FileName;
				System.IO.StreamReader sr = null;
				try
				{
					sr = new System.IO.StreamReader(Program_Name, System.Text.Encoding.GetEncoding("shift_jis"));
					RichTextBox_print.Clear();
					RichTextBox_print.AppendText("/*** Loading... " + System.IO.Path.GetFileName(Program_Name) + " ***/ \r\n");
					Application.DoEvents();
					// The label list is rebuilt from the lines of this file that start with "*".
					My.MyProject.Forms.Form2.ListView_label_list.Items.Clear(); // Refresh Label list 

					// Break MPC 
					SerialPort1.Write("\x01");
					// The prompt after the break must be consumed before NEW is sent, or it would
					// be mistaken for the reply to the next command.
					SerialPort1.ReadTo(answer_code);
					System.Threading.Thread.Sleep(500);

					// NEW Program  
					MPC_Command("NEW");

					// ECHO2 : buffer clear 
					MPC_Command("ECHO 2");

					process_abort = false;
					while (sr.Peek() >= 0)
					{
						string tmp = sr.ReadLine();
						tmp = tmp.Replace("\t", " ");
						line_count += 1;
						Label_proc.Text = line_count.ToString();
						Application.DoEvents();
						// A line containing END_OF_LOAD stops reading before that line is sent;
						// the ECHO and RENUM steps after the loop still run.
						if (tmp.IndexOf("END_OF_LOAD") >= 0)
						{
							//EOFコードが来た場合に強制終了
							break;
						}
						// Double spaces are collapsed and the line trimmed only for label
						// detection, so "  *MAIN" adds "MAIN". The line itself is still sent to
						// the controller below.
						string raw_command = tmp.Replace("  ", " ");
						raw_command = raw_command.Trim();
						if (raw_command != "")
						{
							if (raw_command[0].ToString() == "*")
							{
								raw_command = raw_command.Substring(1);
								My.MyProject.Forms.Form2.ListView_label_list.Items.Add(raw_command);
							}
						}

						//' Vb.net lineup replace -->
						if (tmp.IndexOf("/*") >= 0) tmp = tmp.Remove(tmp.IndexOf("/*"));

						tmp = tmp.Trim(' ');
						if (tmp.Length > 0)
						{
							// A line that starts with "#" is reported as a syntax error and is
							// never sent.
							if (tmp[0].ToString() == "#")
							{
								RichTextBox_print.AppendText("(Line " + line_count.ToString() + ") \r\n" + tmp + "\r\n\tSyntax Error\r\n");
							}
							else
							{
								SerialPort1.Write(tmp + "\r");
								// If the text up to the first "#" has no CRLF, that "#" belonged
								// to the reply, so it is put back and reading continues to the
								// real prompt. For example, "A#B\r\n#" is read as "A", then "B\r",
								// and shown as "A#B".
								string ansrec = SerialPort1.ReadTo("#");
								if (ansrec.Length > 0)
								{
									if (ansrec.IndexOf("\r\n") < 0)
									{
										reply_text = reply_text + ansrec + "#";
										ansrec = SerialPort1.ReadTo(answer_code);
									}
									reply_text += ansrec.Trim('\r', '\n');
									RichTextBox_print.AppendText("(Line " + line_count.ToString() + ") \r\n" + reply_text + "\r\n");
									reply_text = "";
								}
							}
						}
						if (process_abort)
						{
							break;
						}
					}
					sr.Close();
					// After the loop, an empty command and ECHO are sent whether the load was
					// aborted or completed; RENUM 10 is sent only when the load completed.
					System.Threading.Thread.Sleep(1000);
					MPC_Command("");
					MPC_Command("ECHO"); //Change echo back to missed 1
					if (!process_abort)
					{
						MPC_Command("");
						MPC_Command("RENUM 10");
					}
					if (process_abort)
						RichTextBox_print.AppendText("/*** Aborted ***/\r\n#");
					else
					{
						RichTextBox_print.AppendText("/*** Completed ***/\r\n#");
					}

					// Clear Valiable list for MBK Load 
					My.MyProject.Forms.FormVlist.ListView_Constants.Items.Clear();
					// The variable lists are cleared after both completion and abort, but not when
					// an exception ends the load.
					My.MyProject.Forms.FormVlist.ListView_Valiables.Items.Clear();
					My.MyProject.Forms.FormVlist.ListView_Array.Items.Clear();
				}
				catch (Exception ex)
				{
					// The reader may not have been opened yet when the exception occurs, hence the
					// null-conditional close.
					sr?.Close();
					MessageBox.Show(ex.Message);
				}
			}
		}


		//------------------------------------------------------------------------------
		// Program Save
		//------------------------------------------------------------------------------
		private void Button_prg_save_Click(object sender, EventArgs e)
		{
			File_Control_Disable(0);
			// This is the same version and option test as the load button, choosing between the
			// Nonumber save and the numbered save.
			if (mpc_major_ver >= 201 & mpc_minor_ver >= 30 & !old_load_save)
				Telnet.Program_Save_Telnet_Nonumber();
			else
			{		
					Telnet.Program_Save_Telnet();
			}
			File_Control_Enable();
			RichTextBox_print.Focus();
		}
		/// <summary>
		/// The loop below has no normal exit. It ends when ReadLine throws, usually a timeout
		/// because the final "#" prompt has no line break after it, or when the abort exception is
		/// thrown. The catch decides whether that counts as success.
		/// </summary>
		private void Prgram_save(int md)
		{
			string serial_readBuffer;
			string savedata = "";
			int line_count = 0;
			string answer_code = "\n#";

			SaveFileDialog1.Title = "プログラム保存";
			SaveFileDialog1.FileName = Program_Name;
			SaveFileDialog1.Filter = "F2K File|*.F2K";
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Application.DoEvents();
				Program_Name = SaveFileDialog1.FileName;
				try
				{
					RichTextBox_print.Clear();
					RichTextBox_print.AppendText("/*** Saving... " + System.IO.Path.GetFileName(Program_Name) + " ***/\r\n");
					Application.DoEvents();
					process_abort = false;
					SerialPort1.Write("\x01");
					SerialPort1.ReadTo(answer_code);
					System.Threading.Thread.Sleep(500);

					SerialPort1.DiscardInBuffer();
					SerialPort1.DiscardOutBuffer();
					SerialPort1.Write("LIST 0 0" + "\r");
					// The first line read is discarded; the rest are collected as the listing.
					serial_readBuffer = SerialPort1.ReadLine(); // Vb.net  
					while (true)
					{
						serial_readBuffer = SerialPort1.ReadLine();
						line_count += 1;
						Label_proc.Text = line_count.ToString();
						if (md == 0)
						{
							//Original Program Save
							int cut_pos = serial_readBuffer.IndexOf('\t');
							// In mode 0, text through the first tab is removed. With no tab,
							// IndexOf returns -1 and Substring(0) keeps the whole line.
							serial_readBuffer = serial_readBuffer.Substring(cut_pos + 1);
						}
						serial_readBuffer = serial_readBuffer.Trim('\r', '\n');
						savedata += (serial_readBuffer + "\r\n");
						if (process_abort)
						{
							SerialPort1.Write("\x01");
							SerialPort1.ReadTo(answer_code);
							throw (new Exception("/*** Aborted ***/"));
						}
						Application.DoEvents();
					}
				}
				catch (Exception ex)
				{
					// Check the remain of Reading Buffer 

					serial_readBuffer = SerialPort1.ReadExisting();
					//other error cases 
					if (serial_readBuffer.Trim() != "#" & !process_abort)
						RichTextBox_print.AppendText(ex.Message + "\r\n#");
					else
					{
						// MPC normal case --> File write 
						var outf = new System.IO.StreamWriter(Program_Name, false, System.Text.Encoding.GetEncoding("shift_jis"));
						outf.Write(savedata);
						outf.Close();

						if (process_abort)
							RichTextBox_print.AppendText(ex.Message + "\r\n#");
						else
						{
							RichTextBox_print.AppendText("/*** Completed ***/\r\n#");
						}
					}
				}
			}
		}


		//------------------------------------------------------------------------------
		// Program Execute 
		//------------------------------------------------------------------------------
		private void Button_prg_run_Click(object sender, EventArgs e)
		{
			// The flag makes repeated clicks during a run do nothing.
			if (IsEventProcessing)
				return;
			SetEventProcessing();
			if (BKP_Mode)
			{
				// While stopped at a breakpoint, the message tells the user to continue with Next
				// or Trc, and no new run is started.
				MessageBox.Show("Break Point で停止中" + "\r" + "継続は [Next] or [Trc]", "MPC Monitor");
				// Keep Break Pause 
				RichTextBox_print.Focus();
			}
			else
			{
				try
				{
					File_Control_Disable(0);
					Button_prg_quit.Enabled = true;
					// Program Run/Next logic is changed (2.2x)
					Button_file_abort.Enabled = false;
					RichTextBox_print.Clear();
					CheckBox_print.Checked = true;
					Application.DoEvents();
					// The run executes inside this handler. Quit is enabled first so it can be
					// clicked during DoEvents and set process_abort.
					Telnet.Program_Run_Telnet();
					File_Control_Enable();
					RichTextBox_print.Focus();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message + "\r\n", "MPC Monitor");
					File_Control_Enable();
				}
			}
		}
		private void Program_Run()
		{
			try
			{
				// The 5000 ms timeout is left in place after this returns; Prgram_Quit is the
				// routine here that sets it back from Serial_Readtimeout.
				SerialPort1.ReadTimeout = 5000;
				MPC_Command1("RUN\r", true);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n", "MPC Monitor");
			}
		}


		//------------------------------------------------------------------------------
		// End Program Execute (Quit) 
		//------------------------------------------------------------------------------
		private void Button_prg_quit_Click(object sender, EventArgs e)
		{
			// The caret is moved to the end so that output from the stop appears below the
			// existing text.
			RichTextBox_print.SelectionStart = RichTextBox_print.TextLength;
			RichTextBox_print.ScrollToCaret();
			// Program Run/Next logic is changed (2.2x)
			if (Button_prg_run.Enabled == false )
			{
				// While the run button is disabled, Quit behaves like Abort and only raises the
				// flag that the running loop checks.
				process_abort = true;
				RichTextBox_print.Focus();
			}
			else
			{
				CheckBox_print.Checked = true; // Always ON printing 
				File_Control_Disable(0);
				Button_file_abort.Enabled = false;
				// Otherwise \x01 is sent straight to the stream and Global_Stopwatch is restarted.
				Telnet.StreamWrite("\x01");
				File_Control_Enable();
				Button_file_next.Enabled = false;
				RichTextBox_print.Focus();
				Global_Stopwatch.Restart();
			}
		}

		private void Prgram_Quit()
		{
			try
			{
				SerialPort1.DiscardInBuffer();
				serial_readBuffer = "";
				SerialPort1.ReadTimeout = 3000;
				// Errors are swallowed so that the read timeout is always restored on the next
				// line.
				MPC_Command1("\x01", true);
			}
			catch (Exception)
			{ }
			SerialPort1.ReadTimeout = Conversions.ToInteger(Serial_Readtimeout);
		}

		//------------------------------------------------------------------------------
		//  Select Tab Page 
		//------------------------------------------------------------------------------
		private void TabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Tab changes are refused unless TabChangeAllow is set. They are also refused while
			// the file panel is disabled on port setting 1.
			if (TabChangeAllow != true)
				e.Cancel = true;
			// 接続中以外は PC 選択ボタンのみ有効 
			if (Panel_file.Enabled == false & mpc_port == 1) e.Cancel = true;
		}

		//------------------------------------------------------------------------------
		// Program execution and point file control buttons 
		//-------------------------------------------------------------------
		private void Button_abort_Click(object sender, EventArgs e)
		{
			// This only sets the flag; it takes effect when a transfer loop next checks it.
			process_abort = true;
			RichTextBox_print.Focus();
		}

		private void Button_pnt_load_Click(object sender, EventArgs e)
		{
			File_Control_Disable(0);
			Telnet.Point_Load_Telnet();
			File_Control_Enable();
			RichTextBox_print.Focus();
		}
		/// <summary>
		/// Point loading differs from program loading: it sends NEWP, strips no comments, has no
		/// END_OF_LOAD stop and sends no ECHO or RENUM afterwards.
		/// </summary>
		private void Point_Load()
		{
			string answer_code = "\n#";
			int line_count = 0;
			string pr_buff = string.Empty;
			var sb = new System.Text.StringBuilder();
			OpenFileDialog1.Title = "点データ読込";
			OpenFileDialog1.FileName = PointData_Name;
			OpenFileDialog1.Filter = "P2K File|*.P2K";

			if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Application.DoEvents();
				PointData_Name = OpenFileDialog1.FileName;
				System.IO.StreamReader sr = null;
				try
				{
					sr = new System.IO.StreamReader(PointData_Name, System.Text.Encoding.GetEncoding("shift_jis"));
					RichTextBox_print.Clear();
					RichTextBox_print.AppendText("/*** Loading... " + System.IO.Path.GetFileName(PointData_Name) + " ***/\r\n");
					Application.DoEvents();

					// Break MPC 
					SerialPort1.Write("\x01");
					SerialPort1.ReadTo(answer_code);
					System.Threading.Thread.Sleep(500);

					// NEWP Program 
					MPC_Command("NEWP");

					process_abort = false;
					while (sr.Peek() >= 0)
					{
						string tmp = sr.ReadLine();

						tmp = tmp.Replace("\t", " ");

						line_count += 1;
						Label_proc.Text = line_count.ToString();
						Application.DoEvents();
						tmp = tmp.Trim(' ');

						if (tmp.Length > 0)
						{
							SerialPort1.Write(tmp + "\r");
							string ansrec = SerialPort1.ReadTo(answer_code);
							string[] rec_buff;
							// The reply is split on line feeds. Element 0 is the echoed command
							// and is skipped, so "P1 10\r\nError\r" prints only "Error\r".
							rec_buff = ansrec.Split('\n');  // Vb.net 
							if (rec_buff.Count() > 1)         // Vb.net 
							{
								for (int i = 1; i <= rec_buff.Count() - 1; i++)
									RichTextBox_print.AppendText(rec_buff[i]);   // Vb.net 
							}
						}
						if (process_abort)
						{
							break;
						}
					}
					sr.Close();
					System.Threading.Thread.Sleep(1000);

					if (process_abort)
						RichTextBox_print.AppendText("/*** Aborted ***/\r\n#");
					else
					{
						RichTextBox_print.AppendText("/*** Completed ***/\r\n#");
					}
				}
				catch (Exception ex)
				{
					sr?.Close();
					MessageBox.Show(ex.Message);
				}
			}
		}
		private void Button_pnt_save_Click(object sender, EventArgs e)
		{
			File_Control_Disable(0);
			Telnet.Point_Save_Telnet();
			File_Control_Enable();
			RichTextBox_print.Focus();
		}
		private void Point_Save()
		{
			string ReadString;
			string answer_code = "\n#";
			string savedata = "";
			int line_count = 0;
			string point_data = "";
			SaveFileDialog1.Title = "点データ保存";
			SaveFileDialog1.FileName = PointData_Name;
			SaveFileDialog1.Filter = "P2K File|*.P2K";
			if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				Application.DoEvents();
				PointData_Name = SaveFileDialog1.FileName;
				try
				{
					RichTextBox_print.Clear();
					RichTextBox_print.AppendText("/*** Saving... " + System.IO.Path.GetFileName(PointData_Name) + " ***/\r\n");
					Application.DoEvents();
					process_abort = false;

					// Break MPC 
					SerialPort1.Write("\x01");
					SerialPort1.ReadTo(answer_code);
					System.Threading.Thread.Sleep(500);
					SerialPort1.DiscardInBuffer();
					SerialPort1.DiscardOutBuffer();
					// The line read right after PLS -1 is discarded before the data lines are
					// collected.
					SerialPort1.Write("PLS -1\r");
					ReadString = SerialPort1.ReadLine(); //with Readline method 
					while (true)
					{
						ReadString = "";
						// One byte is read first so that a "?" at the start of a line can be
						// answered before ReadLine waits for a line break.
						point_data = Microsoft.VisualBasic.Strings.Chr(SerialPort1.ReadByte()).ToString();
						// A question mark at the start of a line is a pause prompt from the
						// controller; a space answers it and the question mark is not saved (the
						// line break put in its place is trimmed off below).
						if (point_data == "?")
						{
							SerialPort1.Write(" ");
							ReadString = "\r\n";
						}
						else
							ReadString = point_data;
						ReadString += SerialPort1.ReadLine(); //with Readline method 
						line_count += 1;
						Label_proc.Text = line_count.ToString();
						ReadString = ReadString.Trim('\r', '\n');
						savedata += (ReadString + "\r\n");
						if (process_abort)
						{
							SerialPort1.Write("\x01");
							SerialPort1.ReadTo(answer_code);
							throw (new Exception("/*** Aborted ***/"));
						}
						Application.DoEvents();
					}
				}
				catch (Exception ex)
				{
					// Check the remain of Reading Buffer 

					ReadString = SerialPort1.ReadExisting();
					// point_data is declared outside the try so the catch can see the last first
					// byte read. If that byte was the "#" prompt, ReadLine then timed out and
					// ReadExisting may return nothing, yet the save still counts as complete and
					// the file is written.
					if (ReadString.Trim() != "#" & !process_abort & point_data.Trim() != "#")
						RichTextBox_print.AppendText(ex.Message + "\r\n#");
					else
					{
						var outf = new System.IO.StreamWriter(PointData_Name, false, System.Text.Encoding.GetEncoding("shift_jis"));
						outf.Write(savedata);
						outf.Close();
						if (process_abort)
							RichTextBox_print.AppendText(ex.Message + "\r\n#");
						else
						{
							RichTextBox_print.AppendText("/*** Completed ***/\r\n#");
						}
					}
				}
			}
		}

		/// <summary>
		/// MBK loading is done entirely by the Telnet object, with the file controls disabled
		/// around it.
		/// </summary>
		private void Button_mbk_load_Click(object sender, EventArgs e)
		{
			File_Control_Disable(0);
			Telnet.Mbk_Load_Telnet();
			File_Control_Enable();
			RichTextBox_print.Focus();
		}
		#endregion
	}
}
