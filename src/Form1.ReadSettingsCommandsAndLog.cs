/*
 * Loads the saved connection and window settings into controls and fields, and handles the buttons
 * that send commands to the controller and show what comes back. Most command, listing and log
 * handlers follow one pattern. They return at once if IsEventProcessing is set, call
 * SetEventProcessing and disable their button. They then send text through MPC_Command or
 * Telnet.StreamWriteRead, append each reply to a text box and re-enable the button, showing any
 * exception in a message box. Serial data is read in SerialPort1_DataReceived and handed to
 * RichDisp on the UI thread with BeginInvoke; the invoking flag, set while RichDisp runs, makes
 * the reader wait.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;
using VB2010_MPC_Monitor.My;
using System.Runtime.CompilerServices;
using System.IO.Ports;
using System.IO;
using VB = Microsoft.VisualBasic;
using My = VB2010_MPC_Monitor.My;

namespace VB2010_MPC_Monitor
{
	public partial class Form1 : Form
	{
		// RichDispで使用する保持状態
		private bool RichDisp_BKP_Mode = false;

		// 設定ファイルからMPCの接続設定情報を読み出す
		private void Read_Settings()
		{
			// Walks the settings text line by line as key:=value pairs and applies each known key
			// to a control or field. Keys such as TOPMOST or PRGSIZE must match exactly, while
			// most others only need to appear somewhere in the key. Any exception stops the loop,
			// so lines after that point are not applied. A missing file throws, and so does a
			// matched line without := when WorkText[1] is read.
			try
			{
				// 読み込むファイルをShift JISで開く
				// 設定ファイルは、CommonAppDataPath\MPC_Monitor_Settings.txtで一定
				{
					// The whole file is read as Shift JIS into the text box first; the parsing
					// below works on TextBox_settings.Lines, not on the file.
					var reader = new StreamReader(MyApplication.CommonAppDataPath + @"\MPC_Monitor_Settings.txt", Encoding.GetEncoding("shift_jis"));
					// 最後までファイルを読み込む
					TextBox_settings.Text = reader.ReadToEnd();
					reader.Close();
				}
				if (TextBox_settings.Lines.Count() > 0)
				{
					for (int i = 0; i <= TextBox_settings.Lines.Count() - 1; i++)
					{
						string wrtStr = TextBox_settings.Lines[i];
						// Splitting on := puts the key in WorkText[0] and the value in
						// WorkText[1]; a line without := yields a single element, which is
						// harmless unless its key matches one of the tests below.
						string[] WorkText = wrtStr.Split(new[] { ":=" }, StringSplitOptions.None);
						if ((WorkText[0] == "COM"))
						{
							ComboBox_PortNumber.Text = Conversions.ToString(23);
						}
						if ((WorkText[0] == "PNTMAX"))
						{
							TextBox_pntmax.Text = WorkText[1];
						}
						if ((WorkText[0] == "PRGSIZE"))
						{
							// Only the exact value WRD selects the word size; any other value,
							// including an empty one, selects the long size.
							if ((WorkText[1] == "WRD"))
							{
								RadioButton_tasksize_wrd.Checked = true;
							}
							else
							{
								RadioButton_tasksize_lng.Checked = true;
							}
						}
						if (WorkText[0].IndexOf("VARIABLE") > -1)
						{
							// The two characters after the eight-character prefix give the list
							// row: VARIABLE05:=X gives Val("05") = 5, so row 5 shows X. A key
							// shorter than ten characters makes Substring throw and ends the read.
							int row = (int)Math.Round(VB.Conversion.Val(WorkText[0].Substring(8, 2)));
							ListView_vari.Items[row].Text = WorkText[1];
						}

						// COMMAND, FILECMD, BEGINSTEP, FILELISTBEGIN and IPADR lines append in
						// file order, so repeated keys build the drop-down history lists.
						if (WorkText[0].IndexOf("COMMAND") > -1)
							ComboBox_cmd.Items.Add(WorkText[1]);

						if (WorkText[0].IndexOf("FILECMD") > -1)
							ComboBox_file_command.Items.Add(WorkText[1]);

						if (WorkText[0].IndexOf("BEGINSTEP") > -1)
							ComboBox_beginstep.Items.Add(WorkText[1]);

						if (WorkText[0].IndexOf("FILELISTBEGIN") > -1)
							ComboBox_file_beginstep.Items.Add(WorkText[1]);

						if (WorkText[0].IndexOf("MPCCOM") > -1)
							ComboBox_mpccom.SelectedIndex = Conversions.ToInteger(WorkText[1]);

						// Timing values are stored as given; Conversions.ToInteger throws on
						// non-numeric text, which ends the read.
						if (WorkText[0].IndexOf("SERIALTMOUT") > -1)
							Serial_Readtimeout = Conversions.ToInteger(WorkText[1]);
						if (WorkText[0].IndexOf("PINGINTERVAL") > -1)
							Ping_Interval = Conversions.ToInteger(WorkText[1]);
						if (WorkText[0].IndexOf("PINGTIMEOUT") > -1)
							Ping_Timeout = Conversions.ToInteger(WorkText[1]);
						if (WorkText[0].IndexOf("SERIALWRDELAY") > -1)
							Serial_WriteReadDelay = Conversions.ToInteger(WorkText[1]);
						if (WorkText[0].IndexOf("SENDWAIT") > -1)
							Telnet_SendWait = Conversions.ToInteger(WorkText[1]);
						if (WorkText[0].IndexOf("MMCLOADTMOUT") > -1)
							MmcLoad_Timeout = Conversions.ToInteger(WorkText[1]);
						if (WorkText[0].IndexOf("FORM1TOP") > -1)
						{
							// Negative saved positions clamp to 0, so FORM1TOP:=-20 puts the form
							// at Top 0; width and height below are applied without such a check.
							if ((Conversions.ToInteger(WorkText[1]) >= 0))
							{
								this.Top = Conversions.ToInteger(WorkText[1]);
							}
							else
							{
								this.Top = 0;
							}
						}
						if (WorkText[0].IndexOf("FORM1LEFT") > -1)
						{
							if (Conversions.ToInteger(WorkText[1]) >= 0)
							{
								this.Left = Conversions.ToInteger(WorkText[1]);
							}
							else
							{
								this.Left = 0;
							}
						}

						if (WorkText[0].IndexOf("FORM1WIDTH") > -1)
							this.Width = Conversions.ToInteger(WorkText[1]);

						if (WorkText[0].IndexOf("FORM1HEIGHT") > -1)
							this.Height = Conversions.ToInteger(WorkText[1]);

						// Flag keys treat only the value 1 as true; 0, an empty value or any other
						// text gives false.
						if (WorkText[0] == "TOPMOST")
						{
							if ((WorkText[1] == "1"))
							{
								CheckBox_TopMost.Checked = true;
							}
							else
							{
								CheckBox_TopMost.Checked = false;
							}
						}
						if (WorkText[0] == "NOVERCHECK")
						{
							if ((WorkText[1] == "1"))
							{
								no_version_check = true;
							}
							else
							{
								no_version_check = false;
							}
						}
						if (WorkText[0] == "HOLDSCREENSIZE")
						{
							if ((WorkText[1] == "1"))
							{
								HoldScreenSize = true;
							}
							else
							{
								HoldScreenSize = false;
							}
						}
						if (WorkText[0] == "PINGENABLE")
						{
							if ((WorkText[1] == "1"))
							{
								PingEnable = true;
							}
							else
							{
								PingEnable = false;
							}
						}

						// A value outside the track bar's Minimum to Maximum range makes the
						// setter throw, which also ends the read.
						if (WorkText[0].IndexOf("TRACKINTV") > -1)
							TrackBar_interval.Value = Conversions.ToInteger(WorkText[1]);

						if (WorkText[0].IndexOf("TABINDEX") > -1)
							TabControl1.SelectedIndex = Conversions.ToInteger(WorkText[1]);

						if (WorkText[0].IndexOf("LOGINID") > -1)
							TextBox_ID.Text = WorkText[1];

						// The password is stored encrypted for the current user; one that does not
						// decrypt here (another user's, or one saved in clear text) leaves the box empty.
						if (WorkText[0].IndexOf("LOGINPW") > -1)
						{
							try { TextBox_PW.Text = Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(
								Convert.FromBase64String(WorkText[1]), null, System.Security.Cryptography.DataProtectionScope.CurrentUser)); }
							catch (Exception) { TextBox_PW.Text = ""; }
						}

						if (WorkText[0].IndexOf("IPADR") > -1)
							ComboBox_IpAdr.Items.Add(WorkText[1]);

						if (WorkText[0].IndexOf("FONTSIZE") > -1)
							print_font_size = Conversions.ToInteger(WorkText[1]);

						if (WorkText[0] == "OLDLOADSAVE")
						{
							if ((WorkText[1] == "1"))
							{
								old_load_save = true;
							}
							else
							{
								old_load_save = false;
							}
						}
						if (WorkText[0].IndexOf("INVALIDDATAMSG") > -1)
						{
							if ((WorkText[1] == "1"))
							{
								invalid_data_check = true;
							}
							else
							{
								invalid_data_check = false;
							}
						}
					}
					// After all lines, the first IPADR entry in the file becomes the current
					// address.
					if ((ComboBox_IpAdr.Items.Count > 0))
						ComboBox_IpAdr.Text = Conversions.ToString(ComboBox_IpAdr.Items[0]);
				}
			}
			catch (Exception ex)
			{
				// The error is recorded and cleared at once, so a failed read keeps whatever was
				// already applied and shows no message.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		// リモートコマンド「CLR_OUTP」を使用して全てのCUnet出力をOFFに。
		// 実行前にユーザーのOKを得る
		private void Button_clr_cu_out_Click(System.Object sender, System.EventArgs e)
		{
			// Asks for confirmation, then sends CLR_OUTP with the &H2 argument and a carriage
			// return; the reply in res is not examined. Unlike the other command buttons, this one
			// does not check IsEventProcessing.
			string cmd = "";
			cmd = "CLR_OUTP" + " &H2";
			string res = "";
			string msg;
			if (!english)
			{
				msg = "CUnet出力をクリアします";
			}
			else
			{
				msg = "Do you want to turn off all CUnet outputs?";
			}
			if ((MessageBox.Show(msg, "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.Yes))
			{
				try
				{
					Telnet.StreamWriteRead(cmd + "\r", ref res);
				}
				catch (Exception exp)
				{
					ProjectData.SetProjectError(exp);
					MessageBox.Show(exp.Message + "\r\n" + cmd, "MPC Monitor");
					ProjectData.ClearProjectError();
				}
			}

		}

        // mpcコマンド送信ボタン押下
        private void Button_cmd_Click(object sender, EventArgs e)
		{
			// Sends the typed command, appends the reply held in command_ans followed by #, and
			// moves the command to the top of the drop-down history.
			string cmdbuf;
			int i;

			// 待ち受け禁止
			if (IsEventProcessing)
				return;
			// イベントプロセシング中でなければコールをセット
			SetEventProcessing();
			Label_cmd_exec.Text = "";
			ComboBox_cmd.Focus();
			Application.DoEvents();

			cmdbuf = ComboBox_cmd.Text.Trim();
			if ((cmdbuf == ""))
			{
				MessageBox.Show("コマンドを入力してください", "MPC Monitor");
			}
			else
			{
				try
				{
					// The button, timer_runable and Timer1 are switched off for the whole exchange
					// and switched back on after both the success and failure paths, so the
					// periodic timer does not run while the command is in progress.
					Button_cmd.Enabled = false;
					timer_runable = false;
					Timer1.Enabled = false;
					// コマンド実行
					MPC_Command(cmdbuf);
					// 実行結果の表示
					TextBox_cmd_res.AppendText((command_ans + "\r\n#"));
					// ドロップダウンの内容を記録
					for (i = ComboBox_cmd.Items.Count - 1; i >= 0; i += -1)
					{
						// Counting down keeps indexes valid after RemoveAt; the comparison is
						// binary and therefore case-sensitive, so "list" and "LIST" are kept as
						// separate entries.
						if (Operators.ConditionalCompareObjectEqual(ComboBox_cmd.Items[i], cmdbuf, false))
						{
							// 同一のコマンドがあった場合はそれを消す
							ComboBox_cmd.Items.RemoveAt(i);
						}
					}
					// Removing every copy and then shifting each item down one slot keeps the
					// history free of duplicates, with the newest at index 0. With [A, B, C] and
					// command B, removal gives [A, C] and the added blank gives [A, C, ""]. The
					// shift gives [A, A, C], and writing index 0 gives [B, A, C].
					ComboBox_cmd.Items.Add("");
					int lenitem = ComboBox_cmd.Items.Count - 1;
					for (i = lenitem; i >= 1; i += -1)
                    {
                        ComboBox_cmd.Items[i] = RuntimeHelpers.GetObjectValue(ComboBox_cmd.Items[i-1]);
                    }
					ComboBox_cmd.Items[0] = cmdbuf;
					ComboBox_cmd.Text = cmdbuf;
					Label_cmd_exec.Text = "Executed";
					Application.DoEvents();
					// The Executed label stays for half a second; the sleep blocks the UI thread,
					// so DoEvents runs first to paint it.
					System.Threading.Thread.Sleep(500);
					Label_cmd_exec.Text = "";
				}
				catch (Exception exp)
				{
					ProjectData.SetProjectError(exp);
					string msg = exp.Message + "\r\n";
					msg += cmdbuf + "\r\n";
					msg += "実行できないコマンドと思われます。\r\n" + "MPCのプログラムを再起動する必要があるかもしれません。\r\n";
					MessageBox.Show(msg, "MPC Monitor");
					Application.DoEvents();
					// After the error message, Q is sent to the controller; a failure there is
					// shown too, and both paths then wait half a second.
					try
					{
						MPC_Command("Q"); // エラー表示解除
					}
					catch (Exception exp2)
					{
						ProjectData.SetProjectError(exp2);
						MessageBox.Show(exp2.Message + "\r\n" + "Q", "MPC Monitor");
					}
					System.Threading.Thread.Sleep(500);
					ProjectData.ClearProjectError();
				}
				timer_runable = true;
				Timer1.Enabled = true;
				Button_cmd.Enabled = true;
			}
		}
		// エンターを押下したらbtn_cmdのクリックイベントを実行
		private void ComboBox_cmd_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return))
				Button_cmd.PerformClick();
        }

		// リストの取得
		private void Button_list_Click(System.Object sender, System.EventArgs e)
		{
			// Lists program text starting at a step number or label, taken from the selected text
			// in the list box when there is a selection, otherwise from the combo box.
			string cmds = "";
			string res = "";
			if (IsEventProcessing)
				return;
			SetEventProcessing();
			Button_list.Enabled = false;
			if ((RichTextBox_list.SelectionLength > 0))
				ComboBox_beginstep.Text = RichTextBox_list.SelectedText;
			// 先にクリア
			RichTextBox_list.Clear();
			cmds = ComboBox_beginstep.Text.Trim();
			if ((cmds == ""))
			{
				MessageBox.Show("開始行番号またはラベルを指定してください", "MPC Monitor");
				Button_list.Enabled = true;
				ComboBox_beginstep.Focus();
			}
			else
			{
				try
				{
					// コマンドの名称を整える
					// 入力したもので新たにコマンドを追加する
					cmds = cmds.Replace(":", "");

					// コロンを取った後、入力文字がコメントにかかっていれば削る。
					int index = cmds.IndexOf("/*");
					if ((index > 0))
					{
						cmds = cmds.Substring(0, index);
					}
					index = cmds.IndexOf("'");
					if ((index > 0))
					{
						cmds = cmds.Substring(0, index);
					}
					// A label gets a leading * unless it already has one, while a plain number
					// stays a step number. "LOOP1: ' note" becomes "LOOP1 ' note", then "LOOP1",
					// then "*LOOP1"; "100" stays "100". If nothing is left after trimming, cmds[0]
					// throws and the catch shows the message.
					cmds = cmds.Trim();
					// 1文字目が*でなければ追加する
					if (Operators.CompareString(Conversions.ToString(cmds[0]), "*", false) != 0)
					{
						// 数値のみの場合は追加しない
						if ((Information.IsNumeric(cmds) == false))
						{
							cmds = "*" + cmds;
						}
					}


					// コマンド送信、返答待ち(内容取得リトライありバージョン）
					Telnet.StreamWriteRead("LIST " + cmds + "\r", ref res);
					// Tabs in the reply become spaces; SelectedText with no selection inserts at
					// the caret, which Clear left at the end.
					res = res.Replace("\t", " ");
					RichTextBox_list.SelectedText = res + "\r\n";
					// Val reads only the leading number of the reply and gives 0 for text, so a
					// reply that does not start with a positive number stops the listing after one
					// line. This path re-enables the button but skips the focus call at the end.
					if ((VB.Conversion.Val(res) <= 0d))
					{
						Button_list.Enabled = true;
						return;
					}
					// Bare LIST commands are then sent for loopcnt 0 through 8, nine more replies
					// after the first, each appended as its own line.
					int loopcnt = 0;
					do
					{
						Telnet.StreamWriteRead("LIST \r", ref res);
						res = res.Replace("\t", " ");
						RichTextBox_list.SelectedText = res + "\r\n";
						loopcnt = checked(loopcnt + 1);
					} while (loopcnt <= 8);
					RichTextBox_list.SelectionStart = RichTextBox_list.TextLength;
					RichTextBox_list.ScrollToCaret();
					// ドロップダウンの内容を記録
					for (int i = ComboBox_beginstep.Items.Count - 1; i >= 0; i += -1)
					{
						// The label history is kept like the command history: copies of the
						// normalized text, including its added *, are removed and the text is
						// placed at index 0.
						if (Operators.ConditionalCompareObjectEqual(ComboBox_beginstep.Items[i], cmds, false))
						{
							// 同一のコマンドがあった場合はそれを消す
							ComboBox_beginstep.Items.RemoveAt(i);
						}
					}
					ComboBox_beginstep.Items.Add("");
					int lenitem = ComboBox_beginstep.Items.Count - 1;
					for (int i = lenitem; i >= 1; i += -1)
                    {
                        ComboBox_beginstep.Items[i] = RuntimeHelpers.GetObjectValue(ComboBox_beginstep.Items[i-1]);
                    }
					ComboBox_beginstep.Items[0] = cmds;
					ComboBox_beginstep.Text = cmds;
					// Next is enabled only after a listing gets this far without error.
					Button_next.Enabled = true;
				}
				catch (Exception exp)
				{
					ProjectData.SetProjectError(exp);
					MessageBox.Show(exp.Message + "\r\n" + cmds, "MPC Monitor");
					ProjectData.ClearProjectError();
				}

				Button_list.Enabled = true;
				// Focus is called late-bound on whichever control raised the event.
				NewLateBinding.LateCall(sender, null, "focus", new object[] { }, null, null, null, true);
			}
		}


		/// <summary>
		/// Appends ten more listing replies, one bare LIST command for each loopcnt from 0 through
		/// 9, to the end of the list box.
		/// </summary>
		private void Button_next_Click(object sender, EventArgs e)
		{
			string cmds = "LIST";
			string res = "";

			// 待ち受け禁止
			if (IsEventProcessing)
				return;
			// イベントプロセシング中でなければコールをセット
			SetEventProcessing();
			Button_next.Enabled = false;
			try
			{
				// Moving the caret to the end makes each SelectedText assignment append rather
				// than replace a user's selection.
				RichTextBox_list.SelectionStart = RichTextBox_list.TextLength;
				int loopcnt = 0;
				do
				{
					// コマンド送信、返答待ち(内容取得リトライありバージョン）
					Telnet.StreamWriteRead(cmds + "\r", ref res);
					res = res.Replace("\t", " ");
					RichTextBox_list.SelectedText = res + "\r\n";
					loopcnt = checked(loopcnt + 1);
				} while (loopcnt <= 9);
				RichTextBox_list.SelectionStart = RichTextBox_list.TextLength;
				RichTextBox_list.ScrollToCaret();
			}
			catch (Exception exp)
			{
				ProjectData.SetProjectError(exp);
				MessageBox.Show(exp.Message + "\r\n" + cmds, "MPC Monitor");
				ProjectData.ClearProjectError();
			}
			Button_next.Enabled = true;
			Button_next.Focus();
		}

		private void Button_listclr_Click(object sender, EventArgs e)
		{
			RichTextBox_list.Clear();
		}

		private void ComboBox_beginstep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return))
				Button_list.PerformClick();
		}

		// 列幅が自由に変更されないようにする
		private void ListView_vari_ColumnWidthChanging(System.Object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			// Setting NewWidth to the current width and cancelling stops the user from dragging
			// the column; the task and point lists below use the same body.
			e.NewWidth = ListView_vari.Columns[e.ColumnIndex].Width;
			e.Cancel = true;
        }

        private void ListView_task_ColumnWidthChanging(System.Object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			e.NewWidth = ListView_task.Columns[e.ColumnIndex].Width;
			e.Cancel = true;
        }

        private void ListView_pnt_ColumnWidthChanging(System.Object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
		{
			e.NewWidth = ListView_pnt.Columns[e.ColumnIndex].Width;
			e.Cancel = true;
        }

        // logの先頭を参照
        private void Button_log_top_Click(object sender, EventArgs e)
		{
			// Reads the stored log from its start: LOG 1 fetches the first reply and each bare LOG
			// the next, until a reply contains -Log End-.
			string cmds = "";
			if (IsEventProcessing)
				return;
			SetEventProcessing();
			// カーソルを最後に移動
			TextBox_log.SelectionStart = TextBox_log.TextLength;
			Button_log_top.Enabled = false;
			try
			{
				cmds = "LOG 1";
				string res = MPC_Command(cmds);
				TextBox_log.SelectedText = res + "\r\n";
				// If the first reply already holds the end marker, the method returns without
				// showing the notice label.
				if ((res.IndexOf("-Log End-") > -1))
				{
					Button_log_top.Enabled = true;
					return;
				}
				// The loop allows up to 3001 further LOG commands (loopcnt 0 to 3000); the notice
				// label is shown whether the end marker or this limit stopped it.
				int loopcnt = 0;
				do
				{
					cmds = "LOG";
					res = MPC_Command(cmds);
					TextBox_log.SelectedText = res + "\r\n";
					if ((res.IndexOf("-Log End-") > -1))
					{
						break;
					}
					loopcnt = checked(loopcnt + 1);
				} while (loopcnt <= 3000);
				Label_log_notice.Show();
			}
			catch (Exception exp)
			{
				ProjectData.SetProjectError(exp);
				MessageBox.Show(exp.Message + "\r\n" + cmds, "MPC Monitor");
				ProjectData.ClearProjectError();
			}
			Button_log_top.Enabled = true;
		}

		// ログを再開
		private void Button_log_restart_Click(object sender, EventArgs e)
		{
			// Sends LOG 3, marks the restart in the text box and hides the notice that the top and
			// clear buttons show.
			string cmds = "LOG 3";

			// 待ち受け禁止
			if (IsEventProcessing)
				return;
			// イベントプロセシング中でなければコールをセット
			SetEventProcessing();
			// カーソルを最後に移動
			TextBox_log.SelectionStart = TextBox_log.TextLength;
			Button_log_restart.Enabled = false;
			try
			{
				MPC_Command(cmds);
				TextBox_log.SelectedText = "<< Continue >>\r\n";
				Label_log_notice.Hide();
			}
			catch (Exception exp)
			{
				ProjectData.SetProjectError(exp);
				MessageBox.Show(exp.Message + "\r\n" + cmds, "MPC Monitor");
				ProjectData.ClearProjectError();
			}
			Button_log_restart.Enabled = true;
		}
		private void Button_log_clear_Click(object sender, EventArgs e)
		{
			// After a Yes, sends LOG 0, marks the reset in the text box and shows the notice
			// label; on No nothing is sent.
			string cmds = "LOG 0";

			// 待ち受け禁止
			if (IsEventProcessing)
				return;
			// イベントプロセシング中でなければコールをセット
			SetEventProcessing();

			// カーソルを最後に移動
			TextBox_log.SelectionStart = TextBox_log.TextLength;

			Button_log_clear.Enabled = false;
			string msg = "記録内容を消去します。";
			if ((MessageBox.Show(msg, "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.Yes))
			{
				try
				{
					MPC_Command(cmds);
					TextBox_log.SelectedText = "<< Reset >>\r\n";
					Label_log_notice.Show();
				}
				catch (Exception exp)
				{
					ProjectData.SetProjectError(exp);
					MessageBox.Show(exp.Message + "\r\n" + cmds, "MPC Monitor");
					ProjectData.ClearProjectError();
				}
			}
			Button_log_clear.Enabled = true;
		}
		private void Button_log_textclear_Click(object sender, EventArgs e)
		{
			TextBox_log.Clear();
		}
		private void ListView_pnt_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			VScrollBar_pnt.Focus();
		}

		/// <summary>
		/// Labels the eight task rows with consecutive numbers from the scroll bar's value: Value
		/// 10 gives rows 10 to 17.
		/// </summary>
		private void task_number_disp()
		{
			int num;
			num = 0;
			do
			{
				ListView_task.Items[num].Text = Conversions.ToString(VScrollBar_task.Value + num);
				num = checked(num + 1);
			} while (num <= 7);
		}

		/// <summary>
		/// Relabels rows from e.NewValue, the position the bar is moving to, then refocuses the bar
		/// and repaints the group at once.
		/// </summary>
		private void VScrollBar_task_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			int num;
			num = 0;
			do
			{
				ListView_task.Items[	num].Text = Conversions.ToString((e.NewValue + num));
				num = checked(num + 1);
			} while (num <= 7);
			((ScrollBar)(sender)).Focus();
			GroupBox_tasklist.Update();
		}
		private void ListView_task_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			VScrollBar_task.Focus();
		}
		private void TextBox_pntmove_Enter(object sender, EventArgs e)
		{
			TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), true);
		}

		private void TextBox_pntmove_Leave(object sender, EventArgs e)
		{
			TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), false);
		}

		private void TextBox_pntmove_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// On Enter, text that is not an integer just returns focus to the scroll bar. An
			// integer from 1 to the value in TextBox_pntmax triggers the move button: with a
			// maximum of 100, 5 moves, while 0 or 101 shows the out-of-range message and clears
			// the box.
			if ((e.KeyCode == Keys.Return))
			{
				int num;
				try
				{
					// 整数かどうかチェック
					num = Conversions.ToInteger(TextBox_pntmove.Text);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					VScrollBar_pnt.Focus();
					ProjectData.ClearProjectError();
					return;
				}
				if ((num >= 1 & num <= Conversions.ToInteger(TextBox_pntmax.Text)))
				{
					Button_pnt_itemmove.PerformClick();
				}
				else
				{
					MessageBox.Show("Out of Point Number", "MPC Monitor");
					TextBox_pntmove.Text = "";
				}
			}

			if ((e.KeyCode == Keys.Escape))
			{
				VScrollBar_pnt.Focus();
			}

			// DoEvents runs after every key, including those that are neither Enter nor Escape.
			System.Windows.Forms.Application.DoEvents();
		}

		// エンターを押下したらポイント数設定のクリックイベント実行
		private void TextBox_pntmax_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return))
				Button_pntmax_set.PerformClick();
		}
		// エンターを押下したらMBK設定のクリックイベント実行
		private void TextBox_mbk_dt_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return))
				Button_setmbk.PerformClick();
		}
		// エンターを押下したら変数設定のクリックイベント実行
		private void TextBox_variset_value_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return))
				Button_variset.PerformClick();
		}
		private void ExitToolStripMenuItem4_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}
		private void VersionToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			string str = "MPC Monitor Telnet Ver 1.16\r\n\r\nBuilt with Visual Studio Professional 2013\r\n(C) 2022 MELRIRIX Corporation\r\n\r\nApplication Data Path \r\n  \"" + MyApplication.CommonAppDataPath + "\"\r\n";
			// Adds the DPI read from form_graphics and the dpi_scale factors to the version box.
			str = str + "\r\nDpi:" + Conversions.ToString(form_graphics.DpiX) + "," + Conversions.ToString(form_graphics.DpiY) + " sizeF:" + Conversions.ToString(dpi_scale.Width) + "," + Conversions.ToString(dpi_scale.Height) + "\r\n";
			MessageBox.Show(str, "MPC Monitor");
		}

		private void ErorrToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			string msg = "";
			msg = msg + "Read Timeout Count " + Conversions.ToString(Total_TimeOut_Count) + "\r\n";
			msg = msg + "Invalid Answer " + Conversions.ToString(command_ans_error);
			MessageBox.Show(msg, "MPC Monitor");
		}

		// デバイスマネージャを開く
		private void DeviceManagerToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			// Starts the Windows Device Manager console through the shell.
			Process.Start("devmgmt.msc");
        }

		// FTM2Kを開く
		private void FTM2KToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			string FTM_Dir = "";
			try
			{
				// The non-English setting selects one executable in the application directory and
				// English the other; if the start fails, the message shows the path that was
				// tried.
				if (!english)
				{
					FTM_Dir = My.MyProject.Application.Info.DirectoryPath.ToString() + "\\FTMW2K.exe";
				}
				else
				{
					FTM_Dir = My.MyProject.Application.Info.DirectoryPath.ToString() + "\\FTMW2KE.exe";
				}
				Process.Start(FTM_Dir);
			}
			catch (Exception exp)
			{
				ProjectData.SetProjectError(exp);
				MessageBox.Show(exp.Message + "\r\n" + FTM_Dir);
				ProjectData.ClearProjectError();
			}
		}
		// シリアルデータ受信
		private void SerialPort1_DataReceived(System.Object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
		{
			// Runs on the serial port's event thread, not the UI thread. It returns at once when
			// reading is not allowed or is stopped, and otherwise pumps messages while invoking
			// shows that RichDisp is still updating the display.
			if (!allow_serial_DataReceived | stop_serial_DataReceived == true)
			{
				return;
			}
			while (invoking == true)
			{
				Application.DoEvents();
			}
			// serial_Reading is true only while the port is being read; finally clears it even
			// after an error.
			serial_Reading = true;
			try
			{
				serial_readBuffer = SerialPort1.ReadExisting();
				// 新しいフォーマット形式のためのMPCからの返答をチェック。
				if (serial_readBuffer.IndexOf("#?") > -1)
					BKP_Mode = true;
				// BeginInvoke queues RichDisp on the UI thread without waiting and passes the
				// string read now, so a later read that replaces serial_readBuffer does not change
				// what this call displays.
				BeginInvoke(new RichDispDelegate(RichDisp), new object[] { serial_readBuffer });
				BeginInvoke(new MethodInvoker(() => ToolStripStatusLabel3.Text = ""));
			}
			catch (Exception exp)
			{
				ProjectData.SetProjectError(exp);
				// On a read error the port's input buffer and serial_readBuffer are emptied, so
				// the failed data is dropped rather than shown later.
				SerialPort1.DiscardInBuffer();
				serial_readBuffer = "";
				ProjectData.ClearProjectError();
			}
			finally
			{
				serial_Reading = false;
			}
		}

		public void DoUpdate(System.Object sender, System.EventArgs e)
		{
			// Does nothing unless printing is checked; otherwise appends serial_readBuffer to the
			// print box and scrolls to the end.
			if (!CheckBox_print.Checked)
			{
				return;
			}
			RichTextBox_print.Focus();
			RichTextBox_print.AppendText(serial_readBuffer);
			// Whole leading lines are dropped until the text is 5000 characters or shorter. Each
			// pass removes the first line and its newline character (the whole text when it has
			// no newline).
			while ((RichTextBox_print.Text.Length > 5000))
			{
				string wrtStr = RichTextBox_print.Text.Remove(0, Math.Min(RichTextBox_print.Lines[0].Length + 1, RichTextBox_print.Text.Length));
				RichTextBox_print.Text = wrtStr;
				Application.DoEvents();
			}
			RichTextBox_print.SelectionStart = RichTextBox_print.TextLength;
			RichTextBox_print.ScrollToCaret();
			RichTextBox_print.ScrollToCaret();
		}

		public void RichDisp(string str)
		{
			if (!CheckBox_print.Checked)
			{
				return;
			}
			// invoking stays true while this runs on the UI thread, making
			// SerialPort1_DataReceived wait before its next read.
			invoking = true;

			// 改行コードを\nに統一
			str = str.Replace("\n", "\r\n");
			// After the line above turns each LF into CR LF, removing every CR leaves bare LF
			// breaks, so A CR LF B CR becomes A LF B.
			str = str.Replace("\r", "");
			// "0x03"が含まれている場合は、"#?"の代用として使われているので書き換え。
			if (str.IndexOf('\u0003') > -1)
			{
				str = str.Replace("\u0003", "");
				RichDisp_BKP_Mode = true;
			}
			try
			{
				RichTextBox_print_remove(200, 50);
				RichTextBox_print.AppendText(str);
				Application.DoEvents();
			}
			catch (StackOverflowException ex)
			{
				ProjectData.SetProjectError(ex);
				MessageBox.Show(ex.Message, "MPC Monitor");
				ProjectData.ClearProjectError();
			}
			catch (Exception ex)
			{
				// Other exceptions during the append are cleared without a message.
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}

			// Scrolling to the bottom happens only while the box lacks focus, so a user working in
			// the box keeps the current view.
			if (!RichTextBox_print.Focused)
			{
				string lParam = Conversions.ToString(0);
				SendMessage(RichTextBox_print.Handle, WM_VSCROLL, (int)SB_BOTTMOM, ref lParam);
			}

			// Once the marker character has been seen, the flag stays set until the fixed banner
			// text appears anywhere in the box; then every copy is removed from the whole text and
			// the flag is cleared.
			if (RichDisp_BKP_Mode == true)
			{
				if (RichTextBox_print.Text.IndexOf("MPC-684f ADVFSC(r) REV-3.00") > -1)
				{
					RichTextBox_print.Text = RichTextBox_print.Text.Replace("MPC-684f ADVFSC(r) REV-3.00", "");
					RichDisp_BKP_Mode = false;
				}
			}

			invoking = false;
		}

		private void Button_printclear_Click(System.Object sender, System.EventArgs e)
		{
			RichTextBox_print.Clear();
			RichTextBox_print.Focus();
		}
	}
}
