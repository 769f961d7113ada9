/*
 * Polls a controller over a Telnet connection on a timer and updates the monitor form from the
 * replies. Timer_Telnet_Tick turns its own timer off, then acts on the selected tab. On data tabs
 * it sends "CMD$" when CMD is 0 and then calls that tab's get_* readers. On the file tab it sends
 * "CMD$ 0" when CMD is not 0 and runs a terminal: login prompts, raw stream reads into
 * RichTextBox_print, a timeout and a ping keep-alive, and slash commands typed into TextBox_hwd.
 * Setting Button_Start.Text to "Start" ends the session at Bypass, which closes the socket and
 * calls Stop_Proc; otherwise the timer is re-armed. The BKP buttons send one-line commands, and
 * the TextChanged handlers rewrite escape sequences.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Text;
using System.Net.NetworkInformation;
using System.Net;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
	public partial class Form1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Each pass does one round of work for the visible tab; CMD records which controller mode
		/// was last sent, 1 after "CMD$" and 0 after "CMD$ 0".
		/// </summary>
		private void Timer_Telnet_Tick(object sender, EventArgs e)
		{
			// Timer_Telnet_Runable is cleared whenever the session stops here, so a tick still
			// queued after that does nothing.
			if (!Timer_Telnet_Runable)
				return;

			string ReceiveString = "";
			string ReceiveString_Rep = "";
			// A single Read below takes at most these 8193 bytes; anything beyond stays in the
			// stream for the next tick.
			byte[] ReceiveString_Byte = new byte[8192 + 1];
			string dummy = "";

			// The timer stays off for the whole pass, so the blocking Telnet calls and DoEvents
			// cannot start a second tick inside this one. It is turned back on only after a pass
			// that keeps the session, or when the user chooses to continue after an error.
			Timer_Telnet.Enabled = false;
			try
			{
				int CurrentTab = TabControl1.SelectedIndex;
				if (CurrentTab == tab_io)
				{
					// I/O
					GroupBox_BKP.Enabled = false;
					CheckBox_BKP.Enabled = false;

					ToolStripStatusLabel7.Text = "";
					// Reset leaves the stopwatch stopped at zero, so leaving the file tab drops
					// any terminal timeout that was counting.
					Global_Stopwatch.Reset();
					// The first poll after the file tab switches the controller to command mode;
					// setting CMD to 1 keeps later ticks from sending "CMD$" again.
					if (CMD == 0)
					{
						ToolStripStatusLabel4.Text = "[CMD$]";
						Telnet.StreamWriteRead1("CMD$" + '\r', ref dummy);
						CMD = 1;
					}

					// Button_Start.Text reads "Start" once the session has been stopped, so it is
					// checked after each reader, and the remaining reads jump to Bypass.
					get_op_status();
					if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
						goto Bypass;

					get_ip_status();
					if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
						goto Bypass;

					get_mio_status();
				}
				else if (CurrentTab == tab_task)
				{
					// TASK
					GroupBox_BKP.Enabled = false;
					CheckBox_BKP.Enabled = false;
					ToolStripStatusLabel7.Text = "";
					Global_Stopwatch.Reset();
					if (CMD == 0)
					{
						ToolStripStatusLabel4.Text = "[CMD$]";
						Telnet.StreamWriteRead1("CMD$" + '\r', ref dummy);
						CMD = 1;
					}

					get_task_step_number();
				}
				else if (CurrentTab == tab_vari)
				{
					// VARIABLE
					GroupBox_BKP.Enabled = false;
					CheckBox_BKP.Enabled = false;
					ToolStripStatusLabel7.Text = "";
					Global_Stopwatch.Reset();
					if (CMD == 0)
					{
						ToolStripStatusLabel4.Text = "[CMD$]";
						Telnet.StreamWriteRead1("CMD$" + '\r', ref dummy);
						CMD = 1;
					}
					// While the variable list is disabled no reads are made, and vari_check_cont
					// and timer_ff go back to 0 and false.
					if (ListView_vari.Enabled == true)
					{
						get_vari_value();
						if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
							goto Bypass;

						get_local_vari_value();
						if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
							goto Bypass;

						vari_check.Refresh();
						vari_digit_dec.Refresh();
						vari_digit_hex.Refresh();
					}
					else
					{
						vari_check_cont = 0;
						timer_ff = false;
					}
				}
				else if (CurrentTab == tab_mbk)
				{
					// MBK
					GroupBox_BKP.Enabled = false;
					CheckBox_BKP.Enabled = false;
					ToolStripStatusLabel7.Text = "";
					Global_Stopwatch.Reset();
					if (CMD == 0)
					{
						ToolStripStatusLabel4.Text = "[CMD$]";
						Telnet.StreamWriteRead1("CMD$" + '\r', ref dummy);
						CMD = 1;
					}

					get_mbk_dt_status();
					if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
						goto Bypass;
					get_mbkio_status();
					if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
						goto Bypass;

					mbk_digit_dec.Refresh();
					mbk_digit_hex.Refresh();
				}
				else if (CurrentTab == tab_cunet)
				{
					// CUNET-IN/OUT
					GroupBox_BKP.Enabled = false;
					CheckBox_BKP.Enabled = false;
					ToolStripStatusLabel7.Text = "";
					Global_Stopwatch.Reset();
					if (CMD == 0)
					{
						ToolStripStatusLabel4.Text = "[CMD$]";
						Telnet.StreamWriteRead1("CMD$" + '\r', ref dummy);
						CMD = 1;
					}
					get_cu_in_status();
					if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
						goto Bypass;
					get_cu_out_status();
					if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
						goto Bypass;
				}
				else if (CurrentTab == tab_pnt)
				{
					// POINT
					GroupBox_BKP.Enabled = false;
					CheckBox_BKP.Enabled = false;
					ToolStripStatusLabel7.Text = "";
					Global_Stopwatch.Reset();
					if (CMD == 0)
					{
						ToolStripStatusLabel4.Text = "[CMD$]";
						Telnet.StreamWriteRead1("CMD$" + '\r', ref dummy);
						CMD = 1;
					}

					get_pgio_status();
					if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
						goto Bypass;
					get_pnt_value();
					if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
						goto Bypass;
				}
				else if (CurrentTab == tab_file)
				{
					// FILE
					GroupBox_BKP.Visible = CheckBox_BKP.Checked;
					// Only this tab lets the BKP panel follow its checkbox; every other tab
					// disables the panel and the checkbox.
					GroupBox_BKP.Enabled = CheckBox_BKP.Checked;
					CheckBox_BKP.Enabled = true;
					// Masking with int.MaxValue keeps the tick count non-negative after
					// Environment.TickCount wraps; the time since last_activity_tick is masked the same way, so
					// it stays right across the wrap.
					int TickCount = Environment.TickCount & int.MaxValue;
					// Entering the terminal tab switches the controller back with "CMD$ 0", stamps
					// the time into the log and sends a bare CR to prompt fresh output. last_activity_tick is
					// reset so a ping is not sent at once.
					if (CMD != 0)
					{
						ToolStripStatusLabel4.Text = "[CMD$ 0]";
						Telnet.StreamWriteRead1("CMD$ 0" + '\r', ref dummy);
						CMD = 0;
						if (CheckBox_print.Checked == true)
							RichTextBox_print.AppendText("\r\n" + DateAndTime.Now.ToString("// HH:mm:ss //"));
						else
							RichTextBox_print.AppendText("\r\n" + DateAndTime.Now.ToString("// HH:mm:ss") + " (PRINT Disabled) //\r");
						RichTextBox_print.AutoWordSelection = true;
						RichTextBox_print.AutoWordSelection = false;
						RichTextBox_print.ScrollToCaret();
						RichTextBox_print.ScrollToCaret();
						Telnet.StreamWrite("\r");
						last_activity_tick = TickCount;
					}

					// The ID is sent when the login prompt appears. Clearing the box keeps the
					// same prompt from matching again on the next tick.
					if (RichTextBox_print.Text.IndexOf("Login    :") >= 0)
					{
						Thread.Sleep(200);
						Telnet.StreamWrite(TextBox_ID.Text.Trim() + "\r\n");
						RichTextBox_print.Clear();
					}

					if (RichTextBox_print.Text.IndexOf("Password :") >= 0)
					{
						Thread.Sleep(200);
						avoid_invalid_data_check = true;
						// avoid_invalid_data_check is set before the password reply is read. A
						// false version check throws an empty exception, which lands in the catch
						// below and asks the user whether to go on.
						Telnet.StreamWriteRead1(TextBox_PW.Text.Trim() + "\r\n", ref dummy);
						RichTextBox_print.Clear();
						RichTextBox_print.Text = "Checking the MPC Version";
						Application.DoEvents();
						if ((check_mpc_ver1() == false))
							throw new Exception("");

						RichTextBox_print.Focus();
						RichTextBox_print.Clear();
						Telnet.StreamWrite("CMD$ 0" + '\r');
						CMD = 0;
						TabChangeAllow = true;
					}

					// Poll takes microseconds, so this waits 1 ms. If it reports readable while
					// Available is still 0, the peer has closed the connection, and the session is
					// marked stopped.
					if (clientSocket.Client.Available == 0)
					{
						if ((clientSocket.Client.Poll(1000, System.Net.Sockets.SelectMode.SelectRead) & (clientSocket.Client.Available == 0)))
							Button_Start.Text = "Start";
					}

					// A read resets the stopwatch, so the terminal timeout counts only time
					// without incoming data. last_activity_tick is reset as well, so pings are sent only while the
					// line is idle.
					if (MyStreamA.DataAvailable & Timer_Telnet_Runable)
					{
						Global_Stopwatch.Reset();
						int ReadCount = MyStreamA.Read(ReceiveString_Byte, 0, ReceiveString_Byte.Length);
						ReceiveString = Telnet.Decode(ReceiveString_Byte, ReadCount);
						// Line feeds are removed only from the displayed copy; the prompt tests
						// below still search the raw text for "\n".
						ReceiveString_Rep = ReceiveString.Replace("\n", "");
						if (CheckBox_print.Checked == true)
						{
							RichTextBox_print_remove(200, 20);
							RichTextBox_print.AppendText(ReceiveString_Rep);
							RichTextBox_print.ScrollToCaret();
							RichTextBox_print.ScrollToCaret();
						}
						// The "\n#?" test runs second, so text holding it, which also holds "\n#",
						// ends with BKP_Mode true.
						if ((ReceiveString.IndexOf("\n#") >= 0))
							BKP_Mode = false;
						if ((ReceiveString.IndexOf("\n#?") >= 0))
							BKP_Mode = true;
						last_activity_tick = TickCount;
					}
					else if (Global_Stopwatch.ElapsedMilliseconds > Conversions.ToLong(Serial_WriteReadDelay))
					{
						Global_Stopwatch.Reset();
						ToolStripStatusLabel3.Text = "Timeout (Terminal)";
						Button_Start.Text = "Start";
						Timer_StarFlick.Enabled = false;
						goto Bypass;
					}
					else if (PingEnable)
					{
						// Ping keep-alive runs only when no data arrived and the terminal timeout
						// has not fired. Three failed pings in a row (ping_fail_count > 2) end the session, and
						// one success resets the count.
						if (((TickCount - last_activity_tick) & int.MaxValue) > Conversions.ToLong(Ping_Interval))
						{
							Ping ping = new Ping();
							string IpAddr = ComboBox_IpAdr.Text;
							// A ":port" suffix is cut off, because Ping needs a bare host.
							if ((IpAddr.IndexOf(":") >= 0))
								IpAddr = IpAddr.Substring(0, IpAddr.IndexOf(":"));
							PingReply reply = ping.Send(IpAddr, Conversions.ToInteger(Ping_Timeout));
							if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
							{
								ToolStripStatusLabel7.Text = "Ping" + reply.RoundtripTime.ToString();
								ping_fail_count = 0;
							}
							else
							{
								// checked makes an overflowing count throw into the catch rather
								// than wrap negative.
								ping_fail_count = checked(ping_fail_count + 1);
								ToolStripStatusLabel7.Text = "PingEr" + Conversions.ToString(ping_fail_count);
								Debug.Print("pingError" + Conversions.ToString(ping_fail_count));
								if (ping_fail_count > 2)
								{
									ToolStripStatusLabel3.Text = "Timeout (PING " + reply.Status.ToString() + ")";
									Button_Start.Text = "Start";
									Timer_StarFlick.Enabled = false;
									ping_fail_count = 0;
									ping.Dispose();
									goto Bypass;
								}
							}
							ping.Dispose();
							// The stamp is taken after every completed ping, successful or not, so
							// the next ping waits a full Ping_Interval.
							last_activity_tick = TickCount;
						}
					}
					else
					{
						ToolStripStatusLabel7.Text = "";
					}


					// ============ ENVIROMENT ============
					if (Operators.CompareString(TextBox_hwd.Text, "", false) != 0)
					{
						// Padded to three characters so a short text or a bare command reads as
						// an empty argument.
						string temp = TextBox_hwd.Text.PadRight(3);
						// The first two characters pick the command and the text from index 3 on
						// is the argument. Example: "/L NAME" gives inst "/L" and argument "NAME";
						// a bare "/L" pads to "/L " and gives an empty argument.
						string inst = temp.Substring(0, 2);

						if (Operators.CompareString(inst, "/L", false) == 0)
						{
							Program_Name = temp.Substring(3);
							Button_prg_load.PerformClick();
						}

						if (Operators.CompareString(inst, "/T", false) == 0)
						{
							ComboBox_file_beginstep.Text = temp.Substring(3);
							Application.DoEvents();
							Button_file_list.PerformClick();
						}

						if (Operators.CompareString(inst, "/P", false) == 0)
							MethodPrint_Sub(temp.Substring(3));

						// The box is cleared on every pass, so a command runs once and text with
						// no known prefix is dropped.
						TextBox_hwd.Clear();
					}
				}
			// Reached by a goto or by falling through. This is the only place in the try where a
			// stopped session is torn down and the timer left off.
			Bypass:
				if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
				{
					if (clientSocket != null)
						clientSocket.Close();
					Stop_Proc();
					Timer_Telnet_Runable = false;
					return;
				}

				// Re-arming with Telnet_SendWait sets the gap between the end of this pass and the
				// next tick.
				Timer_Telnet.Interval = Conversions.ToInteger(Telnet_SendWait);
				Timer_Telnet.Enabled = true;
				Timer_StarFlick.Interval = 500;

				ToolStripStatusLabel8.Text = "ReTm" + Conversions.ToString(ResponseTime);
			}
			catch (Exception ex)
			{
				// The full exception text is shown. Answering No stops the session the same way
				// Bypass does; Yes re-arms the timer as a normal pass would.
				string s = ex.ToString();
				ToolStripStatusLabel3.Text = "???";
				if ((MessageBox.Show(s + "\r\rWould you like to continue?", "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.No))
				{
					Button_Start.Text = "Start";
					if (clientSocket != null)
						clientSocket.Close();
					Stop_Proc();
					Timer_Telnet_Runable = false;
				}
				else
				{
					Timer_Telnet.Interval = Conversions.ToInteger(Telnet_SendWait);
					Timer_Telnet.Enabled = true;
					Timer_StarFlick.Interval = 500;
				}
			}

			// Runs after a normal pass and after the catch, but not after the teardown at Bypass,
			// which returns first. The four BKP buttons follow BKP_Mode.
			if (BKP_Mode)
			{
				ToolStripStatusLabel6.Text = "BKP";
				Button_BKP_U.Enabled = true;
				Button_BKP_N.Enabled = true;
				Button_BKP_T.Enabled = true;
				Button_BKP_P.Enabled = true;
			}
			else
			{
				ToolStripStatusLabel6.Text = "";
				Button_BKP_U.Enabled = false;
				Button_BKP_N.Enabled = false;
				Button_BKP_T.Enabled = false;
				Button_BKP_P.Enabled = false;
			}
		}

		/// <summary>
		/// Turns off polling, waits 500 ms before closing the socket, and leaves
		/// Timer_Telnet_Runable unchanged.
		/// </summary>
		private void Telnet_Close()
		{
			Timer_Telnet.Enabled = false;
			Thread.Sleep(500);
			if (clientSocket != null)
				clientSocket.Close();
		}

		private void Timer_StartFlick_Tick(object sender, EventArgs e)
		{
			// Each tick swaps the indicator between image 0 and image 6 of ImageList1.
			flick_on = !flick_on;
			if (flick_on == true)
				Label_flick.Image = ImageList1.Images[0];
			else
				Label_flick.Image = ImageList1.Images[6];
		}

		/// <summary>
		/// A one-off ping from the menu. It uses the same port stripping and Ping_Timeout as the
		/// keep-alive, but reports the result in a message box and leaves ping_fail_count
		/// unchanged.
		/// </summary>
		private void PingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.DoEvents();
			Ping ping = new Ping();
			string IpAddr = ComboBox_IpAdr.Text;
			if ((IpAddr.IndexOf(":") >= 0))
				IpAddr = IpAddr.Substring(0, IpAddr.IndexOf(":"));
			try
			{
				PingReply reply = ping.Send(IpAddr, Conversions.ToInteger(Ping_Timeout));
				if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
					MessageBox.Show(string.Format("Reply from {0}: bytes={1} time={2}ms TTL={3}", reply.Address, reply.Buffer.Length, reply.RoundtripTime, reply.Options.Ttl), "MPC Monitor");
				else
					MessageBox.Show(string.Format("Failed to Ping ({0})", reply.Status), "MPC Monitor");
			}
			catch (Exception ex)
			{
				// An address that can't be resolved makes Send throw.
				MessageBox.Show(string.Format("Failed to Ping ({0})", ex.Message), "MPC Monitor");
			}
			ping.Dispose();
		}

		/// <summary>
		/// Adds a marker line at the end of the terminal log, then asks the controller for the
		/// current BKP with "BKP".
		/// </summary>
		private void Button_BKP_BKP_Click(object sender, EventArgs e)
		{
			BKP_Mode = false;
			RichTextBox_print.SelectionStart = RichTextBox_print.TextLength;
			RichTextBox_print.SelectedText = "Current BKP \r\n";
			RichTextBox_print.ScrollToCaret();
			Telnet.StreamWrite("BKP" + '\r');
			RichTextBox_print.Focus();
		}

		/// <summary>
		/// Builds "BKP n" from the first source that has text: the text box, then the selected
		/// text, then the whole line under the caret. Text from the log must begin with a numeric
		/// token.
		/// </summary>
		private void Button_BKP_B_Click(object sender, EventArgs e)
		{
			try
			{
				string[] ConvBuf;
				string buf;
				if (Operators.CompareString(TextBox_BKP_B.Text.Trim(), "", false) != 0)
				{
					buf = TextBox_BKP_B.Text.Trim();
					if (! Information.IsNumeric(buf))
					{
						MessageBox.Show("Not Numric");
						TextBox_BKP_B.Clear();
						return;
					}
					Telnet.StreamWrite("BKP " + buf + '\r');
					TextBox_BKP_B.Clear();
					RichTextBox_print.Focus();
					return;
				}
				else
				{
					if (RichTextBox_print.SelectionLength > 0)
						buf = RichTextBox_print.SelectedText.Trim();
					else
						buf = RichTextBox_print.Lines[RichTextBox_print.Text.Take(RichTextBox_print.SelectionStart).Count(c => c == '\n')];
				}

				// Tabs and "[BKP]" markers become spaces, so the number is the first
				// space-separated token.
				buf = buf.Replace("\t", " ");
				buf = buf.Replace("[BKP]", " ");
				buf = buf.Trim();
				ConvBuf = buf.Split(' ');
				if (Enumerable.Count(ConvBuf) == 0)
				{
					MessageBox.Show("Invalid Data");
					RichTextBox_print.Focus();
					return;
				}

				if (! Information.IsNumeric(ConvBuf[0]))
				{
					MessageBox.Show("Not Numric");
					RichTextBox_print.Focus();
					return;
				}

				Telnet.StreamWrite("BKP " + ConvBuf[0] + '\r');
				RichTextBox_print.Focus();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "MPC Monitor");
				RichTextBox_print.Focus();
			}
		}

		/// <summary>
		/// Sends "BKP 0" and writes the same text over the current selection in the log.
		/// </summary>
		private void Button_BKP_Clr_Click(object sender, EventArgs e)
		{
			Telnet.StreamWrite("BKP 0" + '\r');
			RichTextBox_print.SelectedText = "BKP 0\r\n";
			RichTextBox_print.Focus();
		}

		private void Button_BKP_N_Click(object sender, EventArgs e)
		{
			// stop_serial_DataReceived stays true from before the command is sent until the reply
			// line has been read.
			stop_serial_DataReceived = true;

			BKP_Mode = false;
			RichTextBox_print.SelectionStart = RichTextBox_print.TextLength;
			// The echo and the "#" prompt are written locally before "N" is sent.
			RichTextBox_print.SelectedText = "N\r\n#";
			RichTextBox_print.ScrollToCaret();

			BKP_Mode = false;
			Telnet.StreamWrite("N" + '\r');
			// Blocks until a line feed arrives, then clears the flag.
			Telnet.StreamReadTo("\n");

			RichTextBox_print.Focus();
			stop_serial_DataReceived = false;
		}

		/// <summary>
		/// Works the same as the N button, but sends "T".
		/// </summary>
		private void Button_BKP_T_Click(object sender, EventArgs e)
		{
			stop_serial_DataReceived = true;
			BKP_Mode = false;
			RichTextBox_print.SelectionStart = RichTextBox_print.TextLength;
			RichTextBox_print.SelectedText = "T\r\n#";
			RichTextBox_print.ScrollToCaret();
			Telnet.StreamWrite("T" + '\r');
			Telnet.StreamReadTo("\n");
			RichTextBox_print.Focus();
			stop_serial_DataReceived = false;
		}

		/// <summary>
		/// Sends "U" with no local echo and no wait for a reply.
		/// </summary>
		private void Button_BKP_U_Click(object sender, EventArgs e)
		{
			BKP_Mode = false;
			Telnet.StreamWrite("U" + '\r');
			RichTextBox_print.Focus();
		}

		private void Button_BKP_P_Click(object sender, EventArgs e)
		{
			// A non-blank selection in the log replaces the text box contents; with both blank,
			// nothing is sent.
			if (Operators.CompareString(RichTextBox_print.SelectedText.Trim(), "", false) != 0)
				TextBox_BKP_P.Text = RichTextBox_print.SelectedText.Trim();
			if (Operators.CompareString(TextBox_BKP_P.Text.Trim(), "", false) == 0)
				return;
			BKP_Mode = false;
			Telnet.StreamWrite("P " + TextBox_BKP_P.Text + '\r');
			RichTextBox_print.Focus();
		}


		private void RichTextBox_print_TextChanged(object sender, EventArgs e)
		{
			if (!(CheckBox_BKP.Checked))
				return;
			string buf = RichTextBox_print.Text;
			if ((buf.IndexOf("\u001b[0m") >= 0))
			{
				buf = buf.Replace("\u001b[0m", "");
				if ((buf.IndexOf("\u001b[7m") >= 0))
					buf = buf.Replace("\u001b[7m", "[BKP]");
				RichTextBox_print.Text = buf;
				// Move the caret to the end
				RichTextBox_print.SelectionStart = buf.Length;
			}
		}

		/// <summary>
		/// When BKP is turned on over an enabled terminal on the file tab, a bare CR is sent.
		/// </summary>
		private void CheckBox_BKP_CheckedChanged(object sender, EventArgs e)
		{
			GroupBox_BKP.Visible = CheckBox_BKP.Checked;
			if (TabControl1.SelectedIndex == tab_file)
			{
				if (CheckBox_BKP.Checked & RichTextBox_print.Enabled)
				{
					GroupBox_BKP.Visible = CheckBox_BKP.Checked;
					GroupBox_BKP.Enabled = CheckBox_BKP.Checked;
					Telnet.StreamWrite("\r");
				}
			}
			RichTextBox_print.Focus();
		}

		/// <summary>
		/// Does the same escape rewrite as the terminal handler, but with no checkbox condition.
		/// </summary>
		private void TextBox_task_list_TextChanged(object sender, EventArgs e)
		{
			string buf = TextBox_task_list.Text;
			if ((buf.IndexOf("\u001b[0m") >= 0))
			{
				buf = buf.Replace("\u001b[0m", "");
				if ((buf.IndexOf("\u001b[7m") >= 0))
					buf = buf.Replace("\u001b[7m", "[BKP]");
				TextBox_task_list.Text = buf;
				TextBox_task_list.SelectionStart = buf.Length;
			}
		}


		/// <summary>
		/// Does the same escape rewrite for the list box, also with no checkbox condition.
		/// </summary>
		private void RichTextBox_list_TextChanged(object sender, EventArgs e)
		{
			string buf = RichTextBox_list.Text;
			if ((buf.IndexOf("\u001b[0m") >= 0))
			{
				buf = buf.Replace("\u001b[0m", "");
				if ((buf.IndexOf("\u001b[7m") >= 0))
					buf = buf.Replace("\u001b[7m", "[BKP]");
				RichTextBox_list.Text = buf;
				RichTextBox_list.SelectionStart = buf.Length;
			}
		}


		private void IpconfigToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RetrieveNetworkAddresses();
		}

		/// <summary>
		/// Lists each non-loopback unicast address that is not IPv6 with its adapter name, one per
		/// "\r"-separated line. Concatenating onto the null start string works in C#; with no match
		/// the message box is empty.
		/// </summary>
		private void RetrieveNetworkAddresses()
		{
			string addresses = default;

			System.Net.NetworkInformation.NetworkInterface[] adapters = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
			// Get a list of all network interfaces (usually one per network card, dialup, and VPN connection)
			foreach (System.Net.NetworkInformation.NetworkInterface adapter in adapters)
			{
				// Read the IP configuration for each network
				System.Net.NetworkInformation.IPInterfaceProperties properties = adapter.GetIPProperties();
				foreach (System.Net.NetworkInformation.IPAddressInformation address in properties.UnicastAddresses)
				{
					if ((!IPAddress.IsLoopback(address.Address) && !(address.Address.AddressFamily == AddressFamily.InterNetworkV6)))
						addresses = addresses + address.Address.ToString() + "  " + adapter.Name + "\r";
				}
			}
			MessageBox.Show(addresses, "MPC Monitor");
		}

		/// <summary>
		/// base.Dispose sits in finally, so it runs even if components.Dispose throws.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
					components.Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
