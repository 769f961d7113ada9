using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
	/// <summary>
	/// Result of the Telnet exchanges. Callers compare the return value of StreamWriteRead with
	/// WRS.ERROR, which is the "no answer in time" value (0); 1 means answered.
	/// </summary>
	internal static class WRS
	{
		public const int ERROR = 0;
	}

	/// <summary>
	/// Controller access over Form1's NetworkStream (MyStreamA). The controller answers each
	/// command line with "\r\n", the output lines each ending in "\r\n", and the prompt "#"
	/// ("#?" while stopped at a breakpoint), all in one write. Commands arrive with their
	/// terminator already added, except for MPC_Command1_Telnet. The program, point and MBK
	/// transfers are in Telnet.Transfers.cs.
	/// </summary>
	internal static partial class Telnet
	{
		// StreamWriteRead is the version with retry for content acquisition: it goes on waiting
		// for the rest of a reply for this many read timeouts in a row before it gives up.
		// The other reads give up after one read timeout of silence.
		private const int Read_Retry = 3;

		// The controller talks Shift_JIS, as the serial port is set to.
		internal static readonly Encoding Enc = Encoding.GetEncoding("shift_jis");

		// The terminal and MMC-load readers decode through one decoder, kept across reads, so that
		// a character split between two reads survives.
		private static readonly Decoder Dec = Enc.GetDecoder();

		internal static string Decode(byte[] data, int count)
		{
			char[] chars = new char[Enc.GetMaxCharCount(count)];
			return new string(chars, 0, Dec.GetChars(data, 0, count, chars, 0));
		}

		/// <summary>
		/// Write only. Whatever comes back is left for the terminal reader of the file tab.
		/// </summary>
		public static void StreamWrite(string text)
		{
			byte[] data = Enc.GetBytes(text);
			My.MyProject.Forms.Form1.MyStreamA.Write(data, 0, data.Length);
		}

		/// <summary>
		/// Reads and drops the input up to and including the delimiter, one byte at a time so
		/// that what follows it stays in the stream for the terminal reader. Gives up after one
		/// read timeout of silence.
		/// </summary>
		public static void StreamReadTo(string delimiter)
		{
			Form1 f = My.MyProject.Forms.Form1;
			string s = "";
			try
			{
				while (!s.EndsWith(delimiter))
				{
					if (!f.clientSocket.Client.Poll(f.clientSocket.ReceiveTimeout * 1000, SelectMode.SelectRead))
						return;
					int b = f.MyStreamA.ReadByte();
					if (b < 0)
						throw new IOException("Connection closed");
					s = s + (char)b;
				}
			}
			catch (Exception ex) when (LinkFailed(ex))
			{
				f.Button_Start.Text = "Start";
			}
		}

		/// <summary>
		/// Sends a command and reads the reply up to the prompt. answer = the reply without the
		/// echo (if any) and the prompt, trimmed, inner line breaks kept. 1 = answered, 0 = no
		/// answer in time (answer unchanged).
		/// </summary>
		public static int StreamWriteRead(string command, ref string answer)
		{
			return WriteRead(command, ref answer, Read_Retry, false);
		}

		/// <summary>
		/// As StreamWriteRead, without the retry; used for the polls.
		/// </summary>
		public static int StreamWriteRead1(string command, ref string answer)
		{
			return WriteRead(command, ref answer, 1, false);
		}

		/// <summary>
		/// For string variables: as StreamWriteRead1, but the answer is not trimmed and keeps one
		/// leading character (the "\n" of the line break before the value), which the callers cut
		/// off with Substring(1). So spaces at either end of the string survive.
		/// </summary>
		public static int StreamWriteRead_str1(string command, ref string answer)
		{
			return WriteRead(command, ref answer, 1, true);
		}

		/// <summary>
		/// Sends one numbered program line (the caller passes it without "\r") and shows it and
		/// the controller's answer in the print box, as MPC_Command1 does on the serial port.
		/// </summary>
		public static void MPC_Command1_Telnet(string command)
		{
			Form1 f = My.MyProject.Forms.Form1;
			string raw = "";
			f.RichTextBox_print.SelectionStart = f.RichTextBox_print.TextLength;
			f.RichTextBox_print.SelectedText = command;
			Exchange(command + "\r", ref raw, Read_Retry);
			// As in the terminal reader, line feeds are dropped and the carriage returns break
			// the lines.
			f.RichTextBox_print.SelectionStart = f.RichTextBox_print.TextLength;
			f.RichTextBox_print.SelectedText = raw.Replace("\n", "");
			f.RichTextBox_print.SelectionStart = f.RichTextBox_print.TextLength;
			f.RichTextBox_print.ScrollToCaret();
		}

		private static int WriteRead(string command, ref string answer, int tries, bool keep_lead)
		{
			string raw = "";
			if (Exchange(command, ref raw, tries) == WRS.ERROR)
				return WRS.ERROR;

			// Prompt off ("#" or "#?"), then the line break before it and the one that opens the
			// reply.
			string s = raw.Substring(0, raw.LastIndexOf('#'));
			if (s.EndsWith("\r\n"))
				s = s.Substring(0, s.Length - 2);
			if (s.StartsWith("\r\n"))
				s = s.Substring(2);
			// A controller that echoes the command line sends it as the first line; it is dropped.
			string echo = command.Trim();
			if (echo != "" && (s == echo || s.StartsWith(echo + "\r\n")))
				s = s.Substring(Math.Min(s.Length, echo.Length + 2));

			answer = keep_lead ? "\n" + s : s.Trim();
			return 1;
		}

		/// <summary>
		/// Writes the command and collects the input until it ends with the prompt "\n#" or
		/// "\n#?". raw = all that was received (also what came before a time-out). Returns 1 when
		/// the prompt came, 0 when no more input came within the socket's receive timeout, tries
		/// times in a row (counted in Total_TimeOut_Count, the Error menu's "Read Timeout Count"),
		/// or when the link failed; a failed link also sets Button_Start to
		/// "Start", which the Timer_Telnet tick checks after each poll to end the session.
		/// ResponseTime keeps the longest time to a complete reply, in ms.
		/// </summary>
		private static int Exchange(string command, ref string raw, int tries)
		{
			Form1 f = My.MyProject.Forms.Form1;
			var rx = new MemoryStream();
			byte[] buf = new byte[8193];
			var sw = Stopwatch.StartNew();
			try
			{
				// Input nobody asked for (a late answer, program output) is dropped first, as the
				// serial MPC_Command does with DiscardInBuffer, so it cannot pass for this answer.
				while (f.MyStreamA.DataAvailable)
					f.MyStreamA.Read(buf, 0, buf.Length);
				StreamWrite(command);

				int miss = 0;
				while (!EndsWithPrompt(rx))
				{
					if (!f.clientSocket.Client.Poll(f.clientSocket.ReceiveTimeout * 1000, SelectMode.SelectRead))
					{
						miss++;
						if (miss >= tries)
						{
							f.Total_TimeOut_Count += 1;
							raw = Enc.GetString(rx.ToArray());
							return WRS.ERROR;
						}
						continue;
					}
					int n = f.MyStreamA.Read(buf, 0, buf.Length);
					if (n == 0)
						throw new IOException("Connection closed");
					rx.Write(buf, 0, n);
					miss = 0;
				}
			}
			catch (Exception ex) when (LinkFailed(ex))
			{
				f.Button_Start.Text = "Start";
				raw = Enc.GetString(rx.ToArray());
				return WRS.ERROR;
			}

			raw = Enc.GetString(rx.ToArray());
			if (sw.ElapsedMilliseconds > f.ResponseTime)
				f.ResponseTime = (int)sw.ElapsedMilliseconds;
			return 1;
		}

		private static bool EndsWithPrompt(MemoryStream rx)
		{
			byte[] b = rx.GetBuffer();
			int n = (int)rx.Length;
			if (n >= 2 && b[n - 2] == (byte)'\n' && b[n - 1] == (byte)'#')
				return true;
			return n >= 3 && b[n - 3] == (byte)'\n' && b[n - 2] == (byte)'#' && b[n - 1] == (byte)'?';
		}

		// The stream or socket failed or was closed: the session is over.
		private static bool LinkFailed(Exception ex)
		{
			return ex is IOException || ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException;
		}
	}
}
