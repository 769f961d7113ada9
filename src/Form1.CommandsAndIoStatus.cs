/*
 * Exchanges text commands with a controller over SerialPort1 or through the Telnet object, and
 * turns the replies into strings, list rows and coloured bit indicators on the form. The serial
 * helpers clear the input buffer and write a command. Most then read until the prompt marker, a
 * newline followed by '#', and leave the raw and trimmed reply in shared fields such as
 * command_ans. The I/O pages map a scroll position to a bank number, label eight controls with
 * that bank's bit numbers, and query "PR IN(bank)". Each set bit is coloured, and its state is
 * stored in the button Tag that the click handlers read to send "ON n" or "OFF n". The op and ip
 * status readers take the bank from the label text, so the matching display or scroll method must
 * run first.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		// シリアルポートのコマンド送信、エコー行を除いた応答を返す
		public string MPC_Command(string cmd)
		{
			string MPC_Command = "";
			// ReadTo stops at a newline directly followed by '#'. The marker is consumed but not
			// returned, so the reply ends just before it.
			string idlestr = "\n#";
			string[] validlist = new string[1];
			
			Stopwatch sw = new Stopwatch();
			
			// A closed port returns an empty string and leaves command_ans untouched.
			if(!(SerialPort1.IsOpen)) {
				MPC_Command = ""; return MPC_Command;
			}
			
			MPC_Command = "";
			// Cleared before each exchange, so callers never see the previous reply if this one
			// fails before a read.
			command_ans = "";
			
			try {
				// On port 0 the command is prefixed with '$' and the reply is read up to the ETX
				// character. The whole trimmed text is returned, with no echo line to drop.
				if(mpc_port==0) {
					// COM1
					SerialPort1.Write("$" + cmd + "\r");		// タイムアウトしてしまうので、ReadToのみでコンソールコマンド・ダイレクトコマンドを受ける
					
					command_ans = SerialPort1.ReadTo("\u0003").Trim(' ', '\r', '\n');
					MPC_Command = command_ans;
				}
				else {
					// COM2
					SerialPort1.DiscardInBuffer();
					
					send_command = cmd;
					sw.Start();
					
					SerialPort1.Write(cmd + "\r");			// 送信コマンドに対してエコー確認を行わなくてもよいが、エコーキャンセルの目的で送信
					Thread.Sleep(Conversions.ToInteger(Serial_WriteReadDelay));
					
					command_ans = SerialPort1.ReadTo(idlestr);
					sw.Stop();
					
					// The untrimmed reply is kept alongside the trimmed one for callers that need
					// the exact line endings.
					command_ans_notirm = command_ans;
					command_ans = command_ans.Trim(' ', '\r', '\n');
					
					validlist = command_ans.Split('\n');
					command_ans_count = validlist.Count();
					
					// Only the second line is returned. Later lines are dropped, but their total
					// count stays in command_ans_count.
					if(validlist.Count() > 1) {
						MPC_Command = validlist[1].Trim(' ', '\r', '\n');
					}
					else {
						MPC_Command = "";
					}
				}
			}
			catch(TimeoutException ex) {
				sw.Stop();
				// The elapsed read time is kept in SerialReadTime so it can be shown after the
				// failure.
				SerialReadTime = sw.Elapsed.ToString();
				
				// Whatever partial reply has arrived is kept in command_ans before the timeout is
				// rethrown as a plain Exception with a fixed message.
				command_ans = SerialPort1.ReadExisting();
				
				throw new Exception("SerialPort ReadTimeOut");
			}
			
			return MPC_Command;
		}
		
		// MPCコマンド2  応答データをエコーキャンセルしない
		private string MPC_Command2(string cmd)
		{
			string MPC_Command2 = "";
			
			if(!(SerialPort1.IsOpen)) {
				MPC_Command2 = ""; return MPC_Command2;
			}
			
			// The read timeout is set from Serial_Readtimeout on every call, so a change to that
			// setting applies at the next command.
			SerialPort1.ReadTimeout = Conversions.ToInteger(Serial_Readtimeout);
			send_command = cmd;
			
			MPC_Command2 = "";
			try {
				// The command is written and the write-read delay waited out, but nothing is read
				// here. The reply stays in the receive buffer.
				SerialPort1.DiscardInBuffer();
				SerialPort1.Write(cmd + "\r");
				Thread.Sleep(Conversions.ToInteger(Serial_WriteReadDelay));
			}
			catch(TimeoutException ex) {
				throw new Exception("SerialPort ReadTimeOut");
			}
			
			return MPC_Command2;
		}

		// MPC応答データ取得   取得途中でRichTextBoxにデータを表示する
		private string MPC_Command1(string cmd, bool disp)
		{
			string MPC_Command1 = "";
			string s = "";
			string idlestr = "\n#";
			string ret = "";

			if(!(SerialPort1.IsOpen)) {
				MPC_Command1 = ""; return MPC_Command1;
			}
			
			SerialPort1.ReadTimeout = Conversions.ToInteger(Serial_Readtimeout);
			
			MPC_Command1 = "";
			try {
				process_abort = false;
				
				SerialPort1.DiscardInBuffer();
				// The command is written as given, with no "\r" added, so the caller must include
				// any terminator.
				SerialPort1.Write(cmd);
				Thread.Sleep(Conversions.ToInteger(Serial_WriteReadDelay));
				
				while(true) {
					if(SerialPort1.BytesToRead > 0) {
						// One character is taken per pass, and only when BytesToRead shows data,
						// so ReadChar does not wait for input here.
						s = Microsoft.VisualBasic.Strings.ChrW(SerialPort1.ReadChar()).ToString();
						ret = ret + s;
						
						if(disp) {
							if(s != "\n") {
 								// Each character except '\n' is inserted at the caret. On '\n' the
 								// caret moves to the end and the box scrolls, so output appears as
 								// it arrives.
 								RichTextBox_print.SelectedText = s;
							}
							else {
								RichTextBox_print.SelectionStart = RichTextBox_print.TextLength;
								RichTextBox_print.ScrollToCaret();
							}
						}
						
						// The whole accumulated reply is searched on every character, so the loop
						// stops as soon as the prompt marker has been received.
						if(ret.IndexOf(idlestr) >=0) break;
					}
					else {

						// DoEvents keeps the form responsive while idle and lets another handler
						// set process_abort. Apart from exceptions, the marker and that flag are
						// the only ways out of the loop.
						Application.DoEvents();
						if(process_abort) break;
					}
				}
			}
			catch(TimeoutException ex) {
				throw new Exception("SerialPort ReadTimeOut");
			}
			
			return MPC_Command1;
		}
		
		// 受信が2秒途絶えたら打ち切る
		private string MPC_Command_list(string cmd)
		{
			string MPC_Command_list = "";
			string s = "";
			string idlestr = "\n#";
			string ret = "";
			
			// s1 holds the tick count of the last received character. It is the start of the
			// two-second idle window.
			long s1 = DateTime.Now.Ticks;

			if(!(SerialPort1.IsOpen)) {
				MPC_Command_list = ""; return MPC_Command_list;
			}
			
			SerialPort1.ReadTimeout = Conversions.ToInteger(Serial_Readtimeout);
			
			MPC_Command_list = "";
			try {
				process_abort = false;
				
				SerialPort1.DiscardInBuffer();
				SerialPort1.Write(cmd);
				
				while(true) {
					if(SerialPort1.BytesToRead > 0) {
						s = Microsoft.VisualBasic.Strings.Chr(SerialPort1.ReadChar()).ToString();
						ret = ret + s;
						
						// At each '\r' the buffered segment is written to RichTextBox_list and the
						// buffer restarts. For "…\r\n#", the '\r' flushes the line, ret becomes
						// "\n" and then "\n#", which matches, is written, and ends the loop.
						if(s == "\r") {
							RichTextBox_list.SelectedText = ret;
							ret = "";
						}
						
						if(ret.IndexOf(idlestr) >=0) { RichTextBox_list.SelectedText = ret; break; }
						
						// Each received character restarts the idle window, so a long listing
						// keeps running as long as data keeps coming.
						s1 = DateTime.Now.Ticks;
					}
					else {
						// Two seconds is 2 × TicksPerSecond, which is 20,000,000 ticks. After that
						// long with no data, a "(Serial Time Out)" note is added and reading
						// stops.
						if(DateTime.Now.Ticks > s1 + 2 * TimeSpan.TicksPerSecond) {
							RichTextBox_list.SelectedText = "\r\n(Serial Time Out)\r\n";
							break;
						}
					}
				}
			}
			catch(TimeoutException ex) {
				throw new Exception("SerialPort ReadTimeOut at LIST");
			}
			
			return MPC_Command_list;
		}
		
		// エコーの受信行を読み捨てる
		private string MPC_Command_EchoCancel(string cmd)
		{
			string MPC_Command_EchoCancel = "";
			string idlestr = "\n";
			
			if(!(SerialPort1.IsOpen)) {
				MPC_Command_EchoCancel = ""; return MPC_Command_EchoCancel;
			}
			
			SerialPort1.ReadTimeout = Conversions.ToInteger(Serial_Readtimeout);
			// allow_serial_DataReceived stays false while the echo is read, and is set back after
			// the read or before a timeout is rethrown.
			allow_serial_DataReceived = false;
			send_command = cmd;
			
			MPC_Command_EchoCancel = "";
			try {
				SerialPort1.DiscardInBuffer();
				
				SerialPort1.Write(cmd + "\r");
				// Reads only up to the first '\n', which is the echo line. The reply that follows
				// stays in the receive buffer for the next reader.
				command_ans = SerialPort1.ReadTo(idlestr);
				
				MPC_Command_EchoCancel = "";
			}
			catch(TimeoutException ex) {
				allow_serial_DataReceived = true;
				throw new Exception("SerialPort ReadTimeOut");
			}
			
			allow_serial_DataReceived = true;
			
			return MPC_Command_EchoCancel;
		}

		
		/// <summary>
		/// SetEventProcessing sets the flag and this handler clears it, so IsEventProcessing reads
		/// true from a set until the next idle event.
		/// </summary>
		private void Application_Idle(object sender, System.EventArgs e)
		{			
			// イベント処理が完了したので、フラグをリセットする
			_IsEventProcessing = false;
		}
		
		// 処理中かどうか
		protected bool IsEventProcessing {
			get { return _IsEventProcessing; }
		}
		
		// イベント処理中のフラグをセットする
		protected void SetEventProcessing()
		{
			_IsEventProcessing = true;
		}
		
		/// <summary>
		/// On close, the Telnet connection is closed first, then the form is reset through
		/// Stop_Proc, and then settings are written.
		/// </summary>
		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Telnet_Close();
			Stop_Proc();
			Write_Settings();
		}
		
		private void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

		// ---------------------------------------------------------------------------
		// --------- 処理停止
		// ---------------------------------------------------------------------------
		public void Stop_Proc()
		{
			// VLIST表示中だったら閉じる
			if(My.MyProject.Forms.Dialog_Vlist.Visible) My.MyProject.Forms.Dialog_Vlist.Close();
			if(My.MyProject.Forms.FormVlist.Visible) My.MyProject.Forms.FormVlist.Close();

			// フォームの前面化を解除して、コントロールを抑止
			TopMost = false;
			
			// Both run flags are cleared and Timer1 is stopped. Together with the disabled tab
			// pages and the re-enabled COM port panel, this puts the form back in its not-running
			// state.
			invoking = false;
			timer_runable = false;
			
			Timer1.Enabled = false;
			
			TabControl1.Enabled = false;
			GroupBox_BKP.Visible = false; GroupBox_BKP.Enabled = false;
			CheckBox_BKP.Enabled = false;
			
			Timer_StarFlick.Enabled = false;
			
			Panel_ComPort.Enabled = true;
			
			Label_mpvver.Text = "";						// バージョン取得をクリア
			Button_next.Enabled = false;
			
			ToolStripStatusLabel1.Text = "";			// ステータスバーをクリア
			ToolStripStatusLabel2.Text = "";
			ToolStripStatusLabel4.Text = "";
			ToolStripStatusLabel5.Text = "";
			ToolStripStatusLabel6.Text = "";
			ToolStripStatusLabel7.Text = "";
			ToolStripStatusLabel9.Text = "";
			
     		// Lets the cleared status labels repaint before the Start button and menus are
     		// re-enabled.
     		Application.DoEvents();
			
			Button_Start.Text = "Start";
			Button_Start.Enabled = true;
			
			OptionToolStripMenuItem.Enabled = true;
			COMPortSearchToolStripMenuItem.Enabled = true;
			
			// Image index 6 is used, so the list must hold at least seven images when it is not
			// empty.
			if(ImageList1.Images.Count > 0) Label_flick.Image = ImageList1.Images[6];	// ★画像
			
			// The folder is AppDataPath with "_Telnet" removed. File.Delete does not throw when
			// the file is absent, only when the folder cannot be found.
			string mpcacPath = AppDataPath.Replace("_Telnet", "");
			File.Delete(mpcacPath + @"\MPC_Monitor_hwd.txt");		// offline用ファイルを削除
		}

		// クリックしたOPbitをトグルしてセット
		private void Button_op_Click(object sender, System.EventArgs e)
		{
			string cmdstr; 
			string ov = "";

			// ONかOFFかをトグルしてセット
			if(Operators.ConditionalCompareObjectEqual(((Button)sender).Tag, 0, false))
				cmdstr = "ON " + ((Button)sender).Text;
			else
				cmdstr = "OFF " + ((Button)sender).Text;
			
			try {
				// Errors from the exchange are shown together with the command that failed instead
				// of being passed on.
				Telnet.StreamWriteRead(cmdstr + "\r", ref ov);
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message + "\r\n" + cmdstr, "MPC Monitor");
			}
		}

		// クリックしたIObitをトグルしてセット
		private void Button_mio_Click(object sender, System.EventArgs e)
		{
			string cmdstr; 
			string ov = "";

			// ONかOFFかをトグルしてセット
			if(Operators.ConditionalCompareObjectEqual(((Button)sender).Tag, 0, false))
				cmdstr = "ON " + ((Button)sender).Text;
			else
				cmdstr = "OFF " + ((Button)sender).Text;
			
			try {
				Telnet.StreamWriteRead(cmdstr + "\r", ref ov);
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message + "\r\n" + cmdstr, "MPC Monitor");
			}
		}

		// クリックしたCUNET OPbitをトグルしてセット
		private void Button_cu_out_Click(object sender, System.EventArgs e)
		{
			string cmdstr; 
			string ov = "";

			// ONかOFFかをトグルしてセット
			if(Operators.ConditionalCompareObjectEqual(((Button)sender).Tag, 0, false))
				cmdstr = "ON " + ((Button)sender).Text;
			else
				cmdstr = "OFF " + ((Button)sender).Text;
			
			try {
				Telnet.StreamWriteRead(cmdstr + "\r", ref ov);
			}
			catch(Exception ex) {
				MessageBox.Show(ex.Message + "\r\n" + cmdstr, "MPC Monitor");
			}
		}
		
		// Scroll OP
		private void VScrollBar_op_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int i;
			int banknumber;

			// Positions 0–23 map to themselves, 24–47 map to 48–71 (+24), and 48 maps to 96. For
			// example, position 30 gives bank 54.
			if(e.NewValue > 23 & e.NewValue < 48)
				banknumber = e.NewValue + 24;
			else if(e.NewValue == 48)
				banknumber = e.NewValue + 48;
			else
				banknumber = e.NewValue;
			
			Label_op_bank.Text = banknumber.ToString();
			
			// Bit numbers are bank × 8 + i. Bank 54 labels the buttons 432 to 439, and bank 96
			// labels them 768 to 775.
			for(i=0; i<8; i++)
				Button_op[i].Text = (banknumber * 8 + i).ToString();
			
		    ((VScrollBar)sender).Focus();
		}

		// Scroll IP
		private void VScrollBar_ip_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int i;
			int banknumber;

			// Positions 0–47 map to themselves, 48–71 map to 72–95 (+24), and 72 maps to 120. For
			// example, position 50 gives bank 74 and labels 592 to 599.
			if(e.NewValue > 47 & e.NewValue < 72)
				banknumber = e.NewValue + 24;
			else if(e.NewValue == 72)
				banknumber = e.NewValue + 48;
			else
				banknumber = e.NewValue;
			
			Label_ip_bank.Text = banknumber.ToString();
			
			for(i=0; i<8; i++)
				Label_ipn[i].Text = (banknumber * 8 + i).ToString();
			
		    ((VScrollBar)sender).Focus();
		}

		// Scroll IO
		private void VScrollBar_mio_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int i;
			int banknumber;

			// The scroll value is negated to get the bank, so a value of −3 shows bank 3.
			banknumber = e.NewValue * -1;
			
			Label_mio_bank.Text = banknumber.ToString();
			
			// Bit numbers run downward: bank 3 labels buttons 0 to 7 as 31 down to 24.
			for(i=0; i<8; i++)
				Button_mio[i].Text = (banknumber * 8 - i + 7).ToString();
			
		    ((VScrollBar)sender).Focus();
		}

		// Scroll CUNET OUT
		private void VScrollBar_cu_out_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int i;

			// The bank label is value + 2000, while the bit numbers are value × 8 + i + 2000. At
			// value 1 the label reads 2001 and the buttons read 2008 to 2015.
			Label_cu_out_bank.Text = (e.NewValue + 2000).ToString();
			
			for(i=0; i<8; i++)
				Button_cu_out[i].Text = (e.NewValue * 8 + i + 2000).ToString();
			
		    ((VScrollBar)sender).Focus();
		}

		// Scroll CUNET IN
		private void VScrollBar_cu_in_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int i;

			Label_cu_in_bank.Text = (e.NewValue + 2000).ToString();
			
			for(i=0; i<8; i++)
				Label_cu_inn[i].Text = (e.NewValue * 8 + i + 2000).ToString();
			
		    ((VScrollBar)sender).Focus();
		}

		// OPページ　スクロールポジションから数字を計算して表示
		private void op_number_disp()
		{
			int i;
			int banknumber;
			
			// Uses the same mapping as VScrollBar_op_Scroll, applied to the current Value. The two
			// must be changed together, or the labels and the queried bank will disagree.
			if(VScrollBar_op.Value > 23 & VScrollBar_op.Value < 48)
				banknumber = VScrollBar_op.Value + 24;
			else if(VScrollBar_op.Value == 48)
				banknumber = VScrollBar_op.Value + 48;
			else
				banknumber = VScrollBar_op.Value;
			
			Label_op_bank.Text = banknumber.ToString();
			
			for(i=0; i<8; i++)
				Button_op[i].Text = (banknumber * 8 + i).ToString();
		}
		
		// IPページ　スクロールポジションから数字を計算して表示
		private void ip_number_disp()
		{
			int i;
			int banknumber;
			
			// Must stay in step with the mapping in VScrollBar_ip_Scroll.
			if(VScrollBar_ip.Value > 47 & VScrollBar_ip.Value < 72)
				banknumber = VScrollBar_ip.Value + 24;
			else if(VScrollBar_ip.Value == 72)
				banknumber = VScrollBar_ip.Value + 48;
			else
				banknumber = VScrollBar_ip.Value;
			
			Label_ip_bank.Text = banknumber.ToString();
			
			for(i=0; i<8; i++)
				Label_ipn[i].Text = (banknumber * 8 + i).ToString();
		}
		
		// IOページ　スクロールポジションから数字を計算して表示
		private void mio_number_disp()
		{
			int i;
			int banknumber;
			
			banknumber = VScrollBar_mio.Value * (-1);
			
			Label_mio_bank.Text = banknumber.ToString();
			
			for(i=0; i<8; i++)
				Button_mio[i].Text = (banknumber * 8 - i + 7).ToString();
		}

		// CUNET IN　スクロールポジションから数字を計算して表示
		private void cunet_in_number_disp()
		{
			int i;
			
			Label_cu_in_bank.Text = (VScrollBar_cu_in.Value + 2000).ToString();
			
			for(i=0; i<8; i++)
				Label_cu_inn[i].Text = (VScrollBar_cu_in.Value * 8 + i + 2000).ToString();
		}

		// CUNET OUT　スクロールポジションから数字を計算して表示
		private void cunet_out_number_disp()
		{
			int i;
			
			Label_cu_out_bank.Text = (VScrollBar_cu_out.Value + 2000).ToString();
			
			for(i=0; i<8; i++)
				Button_cu_out[i].Text = (VScrollBar_cu_out.Value * 8 + i + 2000).ToString();
		}

		// Label_op_bank.Text を banknumber とした時のop状態を取得して表示する
		private void get_op_status()
		{
			string cmdstr = "";
			string chstr = "";
			int ch;
			int i;
			// The bank is read back from the label text with Val, so op_number_disp or the scroll
			// handler must have set it first.
			int banknumber = (int)Math.Round(Conversion.Val(Label_op_bank.Text));
			
			try {
				cmdstr = "PR IN(" + banknumber.ToString() + ")";

				// A transport error or a blank reply returns at once and leaves the previous
				// colours and Tags as they were.
				if(Telnet.StreamWriteRead1(cmdstr + "\r", ref chstr) == WRS.ERROR) return;
				if(string.Compare(chstr.Trim(), "") == 0)  return;
				
				// Bank 96 shows only bits 3–6, on positions 0–3. For ch = 40 (0x28), the status
				// reads "&H05" and positions 0 and 2 turn red. Positions 4–7 keep their earlier
				// state.
				if(!(banknumber == 96)) {
					// all
					ch = int.Parse(chstr);
					// "&&" shows as a single '&' in the label. X02 pads to at least two hex
					// digits, so ch = 5 gives "&H05".
					Label_op_status.Text = "&&H" + ch.ToString("X02");
					
					for(i=0; i<=7; i++) {
						if((ch >> i & 1) != 0) {
							Label_op[i].ForeColor = System.Drawing.Color.Red;
							// Tag 1 or 0 records the bit state that Button_op_Click reads to
							// decide between ON and OFF.
							Button_op[i].Tag = 1;
						}
						else {
							Label_op[i].ForeColor = System.Drawing.Color.Black;
							Button_op[i].Tag = 0;
						}
					}
				}
				else {
					// OP3bit-OP6bit
					ch = int.Parse(chstr);
					Label_op_status.Text = "&&H" + (ch >> 3).ToString("X02");
					
					for(i=3; i<=6; i++) {
						if((ch >> i & 1) != 0) {
							Label_op[i-3].ForeColor = System.Drawing.Color.Red;
							Button_op[i-3].Tag = 1;
						}
						else {
							Label_op[i-3].ForeColor = System.Drawing.Color.Black;
							Button_op[i-3].Tag = 0;
						}
					}
				}
			}
			catch(Exception ex) {
				// A non-integer reply makes int.Parse throw. It is reported only when
				// invalid_data_check is set, and otherwise ignored.
				string disp = "受信データ異常 (" + cmdstr + ")\r\n";
				if(invalid_data_check) MessageBox.Show(disp + ex.ToString() + "\r----------\r" + chstr, "MPC Monitor");
			}
		}
		
		// Label_ip_bank.Text を banknumber とした時のip状態を取得して表示する
		private void get_ip_status()
		{
			string cmdstr = "";
			string chstr = "";
			int ch;
			int i;
			// Like the OP page, the bank comes from the label text. Set bits are shown in lime,
			// and no Tag is kept because the input labels cannot be toggled.
			int banknumber = (int)Math.Round(Conversion.Val(Label_ip_bank.Text));
			
			try {
				cmdstr = "PR IN(" + banknumber.ToString() + ")";
				
				if(Telnet.StreamWriteRead1(cmdstr + "\r", ref chstr) == WRS.ERROR) return;
				if(string.Compare(chstr.Trim(), "") == 0)  return;

				ch = int.Parse(chstr);
				Label_ip_status.Text = "&&H" + ch.ToString("X02");
				
				for(i=0; i<=7; i++) {
					if((ch >> i & 1) != 0)
						Label_ip[i].ForeColor = System.Drawing.Color.Lime;
					else
						Label_ip[i].ForeColor = System.Drawing.Color.Black;
				}
			}
			catch(Exception ex) {
				string disp = "受信データ異常 (" + cmdstr + ")\r\n";
				if(invalid_data_check) MessageBox.Show(disp + ex.ToString() + "\r----------\r" + chstr, "MPC Monitor");
			}
		}

		// Label_mio_bank.Text を banknumber とした時のio状態を取得して表示す
		private void get_mio_status()
		{
			string cmdstr = "";
			string chstr = "";
			int ch;
			int i;
			// The bank is taken from the scroll bar, negated, rather than from the label text.
			int banknumber = VScrollBar_mio.Value * (-1);
			
			try {
				cmdstr = "PR IN(" + banknumber.ToString() + ")";
				if(Telnet.StreamWriteRead1(cmdstr + "\r", ref chstr) == WRS.ERROR) return;
				if(string.Compare(chstr.Trim(), "") == 0)  return;
				
				ch = int.Parse(chstr);
				Label_mio_status.Text = "&&H" + ch.ToString("X02");
				
				for(i=0; i<=7; i++) {
					if((ch >> i & 1) != 0) {
						Label_mio[i].ForeColor = System.Drawing.Color.Orange;
						Button_mio[i].Tag = 1;
					}
					else {
						Label_mio[i].ForeColor = System.Drawing.Color.Black;
						Button_mio[i].Tag = 0;
					}
				}
			}
			catch(Exception ex) {
				string disp = "受信データ異常 (" + cmdstr + ")\r\n";
				if(invalid_data_check) MessageBox.Show(disp + ex.ToString() + "\r----------\r" + chstr, "MPC Monitor");
			}
		}

		// CUNET IN
		private void get_cu_in_status()
		{
			string cmdstr;
			string chstr = "";
			int ch;
			int i;
			int banknumber;

			banknumber = VScrollBar_cu_in.Value + 2000;
			cmdstr = "PR IN(" + banknumber.ToString() + ")";
			
			// This exchange runs outside the try, so its exceptions reach the caller. A blank
			// reply is not filtered out and fails in int.Parse below.
			if(Telnet.StreamWriteRead1(cmdstr + "\r", ref chstr) == WRS.ERROR) return;
			
			try {
				ch = int.Parse(chstr);
				Label_cu_in_status.Text = "&&H" + ch.ToString("X02");
				
				for(i=0; i<=7; i++) {
					if((ch >> i & 1) != 0)
						Label_cu_in[i].ForeColor = System.Drawing.Color.Lime;
					else
						Label_cu_in[i].ForeColor = System.Drawing.Color.Black;
				}
			}
			catch(Exception ex) {
				string disp = "受信データ異常 (" + cmdstr + ")\r\n";
				if(invalid_data_check) MessageBox.Show(disp + ex.ToString() + "\r----------\r" + chstr, "MPC Monitor");
			}
		}

		// CUNET OUT
		private void get_cu_out_status()
		{
			string cmdstr;
			string chstr = "";
			int ch;
			int i;
			int banknumber;

			banknumber = VScrollBar_cu_out.Value + 2000;
			cmdstr = "PR IN(" + banknumber.ToString() + ")";
			
			// Same flow as get_cu_in_status. In addition, each bit's state is stored in the button
			// Tag for Button_cu_out_Click.
			if(Telnet.StreamWriteRead1(cmdstr + "\r", ref chstr) == WRS.ERROR) return;
			
			try {
				ch = int.Parse(chstr);
				Label_cu_out_status.Text = "&&H" + ch.ToString("X02");
				
				for(i=0; i<=7; i++){
					if((ch >> i & 1) != 0) {
						Label_cu_out[i].ForeColor = System.Drawing.Color.Red;
						Button_cu_out[i].Tag = 1;
					}
					else {
						Label_cu_out[i].ForeColor = System.Drawing.Color.Black;
						Button_cu_out[i].Tag = 0;
					}
				}
			}
			catch(Exception ex) {
				string disp = "受信データ異常 (" + cmdstr + ")\r\n";
				if(invalid_data_check) MessageBox.Show(disp + ex.ToString() + "\r----------\r" + chstr, "MPC Monitor");
			}
		}

		// Point表示
		private void get_pnt_value()
		{
			string cmdstr;
			string chstr = "";
			string[] rary;
			int topindex;
			
			// Nothing is queried unless the point list checkbox is ticked.
			if(!CheckBox_PlistEnable.Checked) return;

			try {
				topindex = ListView_pnt.TopItem.Index;
				
				cmdstr = "";
				// Rows 0 to 4 of ListView_pnt are queried in order, one request per row.
				for (int i = 0; i <= 4; i++)
				{
					// ブレーク等の中断をチェック処理続行
					if(Timer_Telnet_Runable == false) break;
					if(string.Compare(Button_Start.Text, "Start") == 0) break;
					
					cmdstr = "PR P(" + ListView_pnt.Items[i].Text + ")";
					
					// 応答が無かったら抜ける
					if(Telnet.StreamWriteRead1(cmdstr + "\r", ref chstr) == WRS.ERROR)
						break;
					
					// The reply must split on single spaces into exactly four fields, as in "100
					// 200 0 50". Doubled spaces create empty fields and fail the count.
					rary = chstr.Split(' ');
					
					// 配列数が不正の場合は抜ける
					if(!(rary.Count() == 4)) {
						string disp = "";
						if(!english) disp = "受信データ異常 (" + cmdstr + ")\r\n";
						else
							disp = "The number of received data is abnormal.\r\n";
						
						disp = disp + "array count: " + rary.Count().ToString() + "\r\n";
						// The error is counted. With invalid_data_check set, the throw reaches the
						// catch below and is shown. Otherwise the method returns quietly.
						command_ans_error += 1;
						if(invalid_data_check) throw new Exception(disp);
						return;
					}
					
					// A row with any non-numeric field is counted as an error, left unchanged, and
					// the loop moves on to the next row.
					if(Information.IsNumeric(rary[0]) & Information.IsNumeric(rary[1]) & Information.IsNumeric(rary[2]) & Information.IsNumeric(rary[3]))
					{
						if(RadioButton_PlistHex.Checked == false)
						{
							ListView_pnt.Items[i].SubItems[1].Text = rary[0];
							ListView_pnt.Items[i].SubItems[2].Text = rary[1];
							ListView_pnt.Items[i].SubItems[3].Text = rary[2];
							ListView_pnt.Items[i].SubItems[4].Text = rary[3];
						}
						else
						{
							// X8 gives eight hex digits, so −1 shows as "&HFFFFFFFF". A field like
							// "1.5" passes IsNumeric but makes int.Parse throw, which ends the
							// loop with a message box.
							ListView_pnt.Items[i].SubItems[1].Text = "&H" + int.Parse(rary[0]).ToString("X8");
							ListView_pnt.Items[i].SubItems[2].Text = "&H" + int.Parse(rary[1]).ToString("X8");
							ListView_pnt.Items[i].SubItems[3].Text = "&H" + int.Parse(rary[2]).ToString("X8");
							ListView_pnt.Items[i].SubItems[4].Text = "&H" + int.Parse(rary[3]).ToString("X8");
						}
					}
					else {
						command_ans_error += 1;
					}
					// Lets the UI stay responsive between the round trips to the controller.
					Application.DoEvents();
				}
			}
			catch(Exception ex) {
				MessageBox.Show(ex.ToString() + "\r----------\r" + chstr, "MPC Monitor");
			}
		}

		// PNT 左クリック
		private void pnt_btn_Click(object sender, System.EventArgs e)
		{
			int index;
			// The row is the button's Tag plus the index of the top visible item. With Tag 2 and
			// top item 10, row 12 is copied into the edit boxes.
			index = (int)Math.Round(Conversion.Val(((Control)sender).Tag) + ListView_pnt.TopItem.Index);
			
			TextBox_setp_num.Text = ListView_pnt.Items[index].Text;
			TextBox_setp_x.Text = ListView_pnt.Items[index].SubItems[1].Text;
			TextBox_setp_y.Text = ListView_pnt.Items[index].SubItems[2].Text;
			TextBox_setp_u.Text = ListView_pnt.Items[index].SubItems[3].Text;
			TextBox_setp_z.Text = ListView_pnt.Items[index].SubItems[4].Text;
			
			TextBox_setp_x.Focus();
		}

	}
}
