using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
	/// <summary>
	/// Program, point and MBK transfers over Form1's MyStreamA: the Telnet twins of Form1's serial
	/// Program_Load, Prgram_save, Program_Run, Point_Load, Point_Save, Mbk_Load and Mbk_Save, with
	/// the same dialogs, files (Shift_JIS), commands and messages. The callers wrap each one in
	/// File_Control_Disable / File_Control_Enable, so the stream is theirs alone while they run.
	/// </summary>
	internal static partial class Telnet
	{
		//------------------------------------------------------------------------------
		// Program Load (old protocol: NEW, ECHO 2, the lines, ECHO, RENUM 10)
		//------------------------------------------------------------------------------
		public static void Program_Load_Telnet()
		{
			Program_Load_Sub(false);
		}

		/// <summary>
		/// The fast path: the chosen .F2K goes into the controller's MMC storage (MMC_WRITE name,
		/// the lines, MMC_END) under its file name, which is then put in MMC_LOAD$ for the
		/// caller's "MMC_LOAD MMC_LOAD$". -1 = the load did not start (no file chosen, Abort, or
		/// the transfer failed). The mode argument ("HS") is not used.
		/// </summary>
		public static int Program_Load_Telnet_MMC(string md)
		{
			return Program_Load_Sub(true);
		}

		private static int Program_Load_Sub(bool mmc)
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.OpenFileDialog1.Title = "プログラム読込";
			f.OpenFileDialog1.FileName = f.Program_Name;
			f.OpenFileDialog1.Filter = "F2K File|*.F2K";
			if (f.OpenFileDialog1.ShowDialog() != DialogResult.OK)
				return -1;
			Application.DoEvents();
			f.Program_Name = f.OpenFileDialog1.FileName;
			StreamReader sr = null;
			try
			{
				sr = new StreamReader(f.Program_Name, Encoding.GetEncoding("shift_jis"));
				string mmc_name = Path.GetFileName(f.Program_Name);
				f.RichTextBox_print.Clear();
				f.RichTextBox_print.AppendText("/*** Loading... " + mmc_name + " ***/ \r\n");
				Application.DoEvents();
				My.MyProject.Forms.Form2.ListView_label_list.Items.Clear(); // Refresh Label list 
				if (!Break_MPC())
				{
					sr.Close();
					f.RichTextBox_print.AppendText("/*** Aborted ***/\r\n#");
					return -1;
				}
				if (mmc)
					Command("MMC_WRITE \"" + mmc_name + "\"");
				else
				{
					Command("NEW");
					Command("ECHO 2"); // ECHO2 : buffer clear 
				}
				f.process_abort = false;
				int line_count = Send_Lines(sr, mmc ? 2 : 1);
				sr.Close();
				if (mmc)
				{
					Command("MMC_END");
					if (!f.process_abort)
						Command("MMC_LOAD$=\"" + mmc_name + "\"");
				}
				else
				{
					Thread.Sleep(1000);
					Command("");
					Command("ECHO"); //Change echo back to missed 1
					if (!f.process_abort)
					{
						Command("");
						Command("RENUM 10");
					}
				}
				if (f.process_abort)
					f.RichTextBox_print.AppendText("/*** Aborted ***/\r\n#");
				else if (mmc)
					f.RichTextBox_print.AppendText(line_count.ToString() + " lines ");
				else
				{
					f.RichTextBox_print.AppendText("/*** Completed ***/\r\n#");
				}

				// Clear Valiable list for MBK Load 
				My.MyProject.Forms.FormVlist.ListView_Constants.Items.Clear();
				My.MyProject.Forms.FormVlist.ListView_Valiables.Items.Clear();
				My.MyProject.Forms.FormVlist.ListView_Array.Items.Clear();
				return f.process_abort ? -1 : 0;
			}
			catch (Exception ex)
			{
				sr?.Close();
				MessageBox.Show(ex.Message);
			}
			return -1;
		}

		//------------------------------------------------------------------------------
		// Program Save (LIST 0 0); the Nonumber one cuts each line's number, as Prgram_save(0)
		//------------------------------------------------------------------------------
		public static void Program_Save_Telnet()
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.Program_Name = Save_Sub("プログラム保存", "F2K File|*.F2K", f.Program_Name, "LIST 0 0", 1);
		}

		public static void Program_Save_Telnet_Nonumber()
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.Program_Name = Save_Sub("プログラム保存", "F2K File|*.F2K", f.Program_Name, "LIST 0 0", 0);
		}

		//------------------------------------------------------------------------------
		// Program Execute: RUN, the output shown until the prompt; Quit (process_abort) sends 0x01
		//------------------------------------------------------------------------------
		public static void Program_Run_Telnet()
		{
			Form1 f = My.MyProject.Forms.Form1;
			try
			{
				if (!Not_Busy())
					return;
				f.process_abort = false;
				StreamWrite("RUN\r");
				string rx = Read_Prompt(-1, true, false);
				// The prompt is read here, not by the terminal reader of the tick, so the
				// breakpoint mode is taken from it in the same way.
				if (rx == null)
					throw new Exception("TIME OUT (RUN)");
				f.BKP_Mode = rx.EndsWith("\n#?");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message + "\r\n", "MPC Monitor");
			}
		}

		//------------------------------------------------------------------------------
		// Point data (NEWP + lines / PLS -1 with its "?" pager) and MBK data (NEWM + lines / S_MBK -1)
		//------------------------------------------------------------------------------
		public static void Point_Load_Telnet()
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.PointData_Name = Load_Sub("点データ読込", "P2K File|*.P2K", f.PointData_Name, "NEWP");
		}

		public static void Point_Save_Telnet()
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.PointData_Name = Save_Sub("点データ保存", "P2K File|*.P2K", f.PointData_Name, "PLS -1", 2);
		}

		public static void Mbk_Load_Telnet()
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.MbkData_Name = Load_Sub("MBKデータ読込", "MBK File|*.MBK", f.MbkData_Name, "NEWM");
		}

		public static void Mbk_Save_Telnet()
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.MbkData_Name = Save_Sub("MBKデータ保存", "MBK File|*.MBK", f.MbkData_Name, "S_MBK -1", 1);
		}

		// Point and MBK load: break, the clearing command, then each trimmed non-empty line.
		private static string Load_Sub(string title, string filter, string name, string newcmd)
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.OpenFileDialog1.Title = title;
			f.OpenFileDialog1.FileName = name;
			f.OpenFileDialog1.Filter = filter;
			if (f.OpenFileDialog1.ShowDialog() != DialogResult.OK)
				return name;
			Application.DoEvents();
			name = f.OpenFileDialog1.FileName;
			StreamReader sr = null;
			try
			{
				sr = new StreamReader(name, Encoding.GetEncoding("shift_jis"));
				f.RichTextBox_print.Clear();
				f.RichTextBox_print.AppendText("/*** Loading... " + Path.GetFileName(name) + " ***/\r\n");
				Application.DoEvents();
				if (!Break_MPC())
				{
					sr.Close();
					f.RichTextBox_print.AppendText("/*** Aborted ***/\r\n#");
					return name;
				}
				Command(newcmd);
				f.process_abort = false;
				Send_Lines(sr, 0);
				sr.Close();
				Thread.Sleep(1000);
				if (f.process_abort)
					f.RichTextBox_print.AppendText("/*** Aborted ***/\r\n#");
				else
				{
					f.RichTextBox_print.AppendText("/*** Completed ***/\r\n#");
				}
			}
			catch (Exception ex)
			{
				sr?.Close();
				MessageBox.Show(ex.Message);
			}
			return name;
		}

		/// <summary>
		/// Sends the file lines one at a time, each answered before the next (StreamWriteRead).
		/// md 0: points/MBK (tabs to spaces, trimmed, blank lines skipped; the answer shown);
		/// md 1: program (also: END_OF_LOAD ends the file, "*label" lines go to the label list,
		/// "/*" comments are cut, a line starting with "#" is reported and not sent; each line is
		/// shown with its answer); md 2: program into MMC storage (as 1, only answers shown).
		/// Stops after the line in progress when process_abort is set. Returns the lines read.
		/// </summary>
		private static int Send_Lines(StreamReader sr, int md)
		{
			Form1 f = My.MyProject.Forms.Form1;
			int line_count = 0;
			string ans = "";
			while (sr.Peek() >= 0)
			{
				string tmp = sr.ReadLine();
				tmp = tmp.Replace("\t", " ");
				line_count += 1;
				f.Label_proc.Text = line_count.ToString();
				Application.DoEvents();
				if (md != 0)
				{
					// A line containing END_OF_LOAD stops the load.
					if (tmp.IndexOf("END_OF_LOAD") >= 0)
						break;
					string raw_command = tmp.Replace("  ", " ").Trim();
					if (raw_command != "" && raw_command[0] == '*')
						My.MyProject.Forms.Form2.ListView_label_list.Items.Add(raw_command.Substring(1));
					if (tmp.IndexOf("/*") >= 0)
						tmp = tmp.Remove(tmp.IndexOf("/*"));
				}
				tmp = tmp.Trim(' ');
				if (tmp.Length > 0)
				{
					// The reply reader would take a line starting with the prompt character for
					// the prompt, so such a line is not sent.
					if (md != 0 && tmp[0] == '#')
						f.RichTextBox_print.AppendText("(Line " + line_count.ToString() + ") \r\n" + tmp + "\r\n\tSyntax Error\r\n");
					else
					{
						ans = "";
						if (StreamWriteRead(tmp + "\r", ref ans) == WRS.ERROR)
							throw new Exception("TIME OUT (Line " + line_count.ToString() + ")");
						if (md == 1)
							f.RichTextBox_print.AppendText("(Line " + line_count.ToString() + ") \r\n" + tmp + (ans != "" ? "\r\n" + ans : "") + "\r\n");
						else if (ans != "")
							f.RichTextBox_print.AppendText(ans + "\r\n");
					}
				}
				if (f.process_abort)
					break;
			}
			return line_count;
		}

		/// <summary>
		/// Saves what cmd lists: md 0 cuts each line up to its first tab (the line number),
		/// md 2 answers the "?" pager with a space and keeps an empty line in its place. The
		/// file is written when the prompt came, and also after an abort (what came so far).
		/// </summary>
		private static string Save_Sub(string title, string filter, string name, string cmd, int md)
		{
			Form1 f = My.MyProject.Forms.Form1;
			f.SaveFileDialog1.Title = title;
			f.SaveFileDialog1.FileName = name;
			f.SaveFileDialog1.Filter = filter;
			if (f.SaveFileDialog1.ShowDialog() != DialogResult.OK)
				return name;
			Application.DoEvents();
			name = f.SaveFileDialog1.FileName;
			try
			{
				f.RichTextBox_print.Clear();
				f.RichTextBox_print.AppendText("/*** Saving... " + Path.GetFileName(name) + " ***/\r\n");
				Application.DoEvents();
				f.process_abort = false;
				if (!Break_MPC())
					throw new Exception("/*** Aborted ***/");
				// Receive buffer clear
				while (f.MyStreamA.DataAvailable)
					f.MyStreamA.ReadByte();
				StreamWrite(cmd + "\r");
				string rx = Read_Prompt(Conversions.ToInteger(f.Serial_WriteReadDelay), false, md == 2);
				if (rx == null)
					throw new Exception("TIME OUT (" + cmd + ")");
				// The piece before the first line feed (the reply's opening line break) and the
				// one after the last (the prompt) are not data.
				string[] lines = rx.Split('\n');
				var savedata = new StringBuilder();
				for (int i = 1; i < lines.Length - 1; i++)
				{
					string s = lines[i];
					if (md == 2 && s.StartsWith("?"))
						s = "";
					if (md == 0)
						s = s.Substring(s.IndexOf('\t') + 1);
					savedata.Append(s.Trim('\r', '\n') + "\r\n");
				}
				var outf = new StreamWriter(name, false, Encoding.GetEncoding("shift_jis"));
				outf.Write(savedata.ToString());
				outf.Close();
				if (f.process_abort)
					f.RichTextBox_print.AppendText("/*** Aborted ***/\r\n#");
				else
				{
					f.RichTextBox_print.AppendText("/*** Completed ***/\r\n#");
				}
			}
			catch (Exception ex)
			{
				f.RichTextBox_print.AppendText(ex.Message + "\r\n#");
			}
			return name;
		}

		//------------------------------------------------------------------------------
		// Shared steps
		//------------------------------------------------------------------------------

		// One command line, answered within StreamWriteRead's time.
		private static void Command(string cmd)
		{
			string ans = "";
			if (StreamWriteRead(cmd + "\r", ref ans) == WRS.ERROR)
				throw new Exception("TIME OUT (" + cmd + ")");
		}

		/// <summary>
		/// While the controller runs a program (MON lists a task entry "name[statement]"; TASK(0)
		/// always reads 0), Dialog3 asks: Abort (OK) gives false and the caller ends with
		/// "/*** Aborted ***/"; "Program stop and retry" stops it with 0x01 and looks again.
		/// </summary>
		private static bool Not_Busy()
		{
			Form1 f = My.MyProject.Forms.Form1;
			while (Task_Running())
			{
				if (My.MyProject.Forms.Dialog3.ShowDialog(f) == DialogResult.OK)
					return false;
				Break();
			}
			return true;
		}

		// MON between CMD$ and CMD$ 0, its entries read as mon_list reads them: the pieces up to
		// "]" until an empty one, an entry being one with "[". No answer in time: not running.
		private static bool Task_Running()
		{
			string ans = "";
			bool mon = StreamWriteRead("CMD$\r", ref ans) != WRS.ERROR && StreamWriteRead("MON\r", ref ans) != WRS.ERROR;
			Command("CMD$ 0");
			if (!mon)
				return false;
			foreach (string s in ans.Replace("\n", "").Replace("\r", "").Replace("\t", " ").Split(']'))
			{
				if (s == "")
					break;
				if (s.IndexOf('[') >= 0)
					return true;
			}
			return false;
		}

		// Break MPC, as the serial routines begin: 0x01, its prompt, then half a second.
		private static bool Break_MPC()
		{
			if (!Not_Busy())
				return false;
			Break();
			Thread.Sleep(500);
			return true;
		}

		// The break byte alone (no "\r"), answered by the prompt.
		private static void Break()
		{
			string ans = "";
			if (StreamWriteRead("\x01", ref ans) == WRS.ERROR)
				throw new Exception("TIME OUT (Break)");
		}

		/// <summary>
		/// Reads MyStreamA until the input ends with the prompt ("\n#", or "\n#?" at a
		/// breakpoint); show: each piece goes to RichTextBox_print as it comes (line feeds
		/// dropped, as the terminal reader does); pager: a line starting with "?" is answered
		/// with a space. Label_proc counts the lines. process_abort sends 0x01 once and reading
		/// goes on to the prompt. Returns all that came, or null after tmout ms (-1: no limit
		/// until an abort) with nothing new.
		/// </summary>
		private static string Read_Prompt(int tmout, bool show, bool pager)
		{
			Form1 f = My.MyProject.Forms.Form1;
			Decoder dec = Enc.GetDecoder();
			var sb = new StringBuilder();
			byte[] buf = new byte[8192];
			char[] cbuf = new char[8192];
			int lines = 0, line_start = 0;
			bool broke = false;
			DateTime limit = DateTime.Now.AddMilliseconds(tmout);
			while (!(Ends(sb, "\n#") || Ends(sb, "\n#?")))
			{
				if (f.clientSocket.Available > 0)
				{
					int n = f.MyStreamA.Read(buf, 0, buf.Length);
					string s = new string(cbuf, 0, dec.GetChars(buf, 0, n, cbuf, 0));
					int start = sb.Length;
					sb.Append(s);
					for (int i = 0; i < s.Length; i++)
					{
						if (pager && start + i == line_start && s[i] == '?')
							StreamWrite(" ");
						if (s[i] == '\n')
						{
							lines += 1;
							line_start = start + i + 1;
						}
					}
					if (show)
					{
						f.RichTextBox_print.AppendText(s.Replace("\n", ""));
						f.RichTextBox_print.ScrollToCaret();
					}
					f.Label_proc.Text = lines.ToString();
					limit = DateTime.Now.AddMilliseconds(tmout);
				}
				else
				{
					Application.DoEvents();
					Thread.Sleep(1);
					if (tmout >= 0 && DateTime.Now > limit)
						return null;
				}
				if (f.process_abort && !broke)
				{
					StreamWrite("\x01");
					broke = true;
					if (tmout < 0)
						tmout = Conversions.ToInteger(f.Serial_WriteReadDelay);
					limit = DateTime.Now.AddMilliseconds(tmout);
				}
			}
			return sb.ToString();
		}

		private static bool Ends(StringBuilder sb, string tail)
		{
			if (sb.Length < tail.Length)
				return false;
			for (int i = 1; i <= tail.Length; i++)
				if (sb[sb.Length - i] != tail[tail.Length - i])
					return false;
			return true;
		}
	}
}
