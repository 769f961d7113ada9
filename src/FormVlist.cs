/*
 * Lists the constants, variables and arrays that a connected device reports for the VLIST command,
 * and lets the user inspect or watch variables. On first show, VlistRead sends VLIST through
 * Telnet, splits the reply at its three section headers and fills three sorted ListViews. Later
 * shows only re-sort and restore the scroll and focus positions that OK_Button_Click saved. A
 * variable can be added to the eight watch slots of Form1.ListView_vari, or double-clicked so
 * ReadValue queries its value and shows it in Dialog_Vlist. Form1.ListView_vari stays disabled
 * from Shown until FormClosed.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Microsoft.VisualBasic.Conversion;

namespace VB2010_MPC_Monitor
{
	[DesignerGenerated()]
	public partial class FormVlist : System.Windows.Forms.Form
	{
		/// <summary>
		/// Index of the selected item in each list, recorded by OK_Button_Click and refocused by
		/// FormVlist_Shown on the next show.
		/// </summary>
		private int ListView_Valiables_idx;
		private int ListView_Constants_idx;
		private int ListView_Array_idx;
		/// <summary>
		/// Index of the first visible item in each list when OK was pressed, used to restore the
		/// scroll position.
		/// </summary>
		private int ListView_Valiables_topidx;
		private int ListView_Constants_topidx;
		private int ListView_Array_topidx;
		/// <summary>
		/// The list that last received a right-click, so the shared context menu's Copy acts on
		/// that list.
		/// </summary>
		private System.Windows.Forms.ListView clicked_listview;

		private void FormVlist_Load(object sender, EventArgs e)
		{
			// Shrinks Button_Start to a single pixel. It stays on the form with its Click handler
			// wired to Form1.Stop_Proc.
			Button_Start.Width = 1;
			Button_Start.Height = 1;
		}

		private void ListView_Constants_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Toggles the order: any state other than Ascending, including None, becomes
			// Ascending. The header text records the direction, and the clipboard export reuses
			// that header.
			if ((ListView_Constants.Sorting == SortOrder.Ascending)) {
				ListView_Constants.Sorting = System.Windows.Forms.SortOrder.Descending;
				ListView_Constants.Columns[0].Text = "Constants (ZtoA)";
			}
			else {
				ListView_Constants.Sorting = System.Windows.Forms.SortOrder.Ascending;
				ListView_Constants.Columns[0].Text = "Constants (AtoZ)";
			}
		}

		private void ListView_Valiables_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if ((ListView_Valiables.Sorting == SortOrder.Ascending)) {
				ListView_Valiables.Sorting = System.Windows.Forms.SortOrder.Descending;
				ListView_Valiables.Columns[0].Text = "Valiables (ZtoA)";
			}
			else {
				ListView_Valiables.Sorting = System.Windows.Forms.SortOrder.Ascending;
				ListView_Valiables.Columns[0].Text = "Valiables (AtoZ)";
			}
		}

		private void ListView_Array_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if ((ListView_Array.Sorting == SortOrder.Ascending)) {
				ListView_Array.Sorting = System.Windows.Forms.SortOrder.Descending;
				ListView_Array.Columns[0].Text = "Arrays (ZtoA)";
			}
			else {
				ListView_Array.Sorting = System.Windows.Forms.SortOrder.Ascending;
				ListView_Array.Columns[0].Text = "Arrays (AtoZ)";
			}
		}

		private void ListView_Constants_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			// Putting the current width back and cancelling the change keeps every column at its
			// designed width.
			e.NewWidth = ListView_Constants.Columns[e.ColumnIndex].Width;
			e.Cancel = true;
		}

		private void ListView_Valiables_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			e.NewWidth = ListView_Valiables.Columns[e.ColumnIndex].Width;
			e.Cancel = true;
		}

		private void ListView_Array_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			e.NewWidth = ListView_Array.Columns[e.ColumnIndex].Width;
			e.Cancel = true;
		}

		/// <summary>
		/// Positions are saved only for lists that have a selection, so a list with nothing
		/// selected keeps its earlier saved values.
		/// </summary>
		private void OK_Button_Click(object sender, EventArgs e)
		{
			ListViewItem w;

			if ((ListView_Constants.SelectedItems.Count > 0)) {
				w = ListView_Constants.SelectedItems[0];
				ListView_Constants_idx = w.Index;
				ListView_Constants_topidx = ListView_Constants.TopItem.Index;
			}
			if ((ListView_Valiables.SelectedItems.Count > 0)) {
				w = ListView_Valiables.SelectedItems[0];
				ListView_Valiables_idx = w.Index;
				ListView_Valiables_topidx = ListView_Valiables.TopItem.Index;
			}
			if ((ListView_Array.SelectedItems.Count > 0)) {
				w = ListView_Array.SelectedItems[0];
				ListView_Array_idx = w.Index;
				ListView_Array_topidx = ListView_Array.TopItem.Index;
			}

			this.Close();
		}

		private void ListView_Constants_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			
		}

		private void ListView_Valiables_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// ReadValue returns true only after the query succeeded and Dialog_Vlist's text and
			// size were set, so a failed read never opens an empty dialog.
			if (ReadValue())
			{
				My.MyProject.Forms.Dialog_Vlist.ShowDialog();
			}
		}

		private void Button_AddWatch_Click(object sender, EventArgs e)
		{
			int i;
			ListViewItem w;

			// Moves focus off the clicked button before any message box appears.
			OK_Button.Focus();

			if ((ListView_Valiables.SelectedItems.Count == 0)) {
				if ((My.MyProject.Forms.Form1.english==false))
				{
					MessageBox.Show("項目が選択されていません");
				} else
				{
					MessageBox.Show("Item is not selected");
				}
				return;
			}

			w = ListView_Valiables.SelectedItems[0];
			i = 0;
			// Checks the eight watch slots 0 to 7 with trimmed text, so a name already being
			// watched is rejected. Form1.ListView_vari must hold at least eight items, or the
			// indexing throws.
			do
			{
				if ((My.MyProject.Forms.Form1.ListView_vari.Items[i].Text.Trim() == w.Text.Trim())) {
					if ((My.MyProject.Forms.Form1.english==false))
					{
						MessageBox.Show("既に登録されています");
					} else
					{
						MessageBox.Show("Already registered");
					}
					return;
				}
				i = (i + 1);
			} while ((i <= 7));

			i = 0;
			// Writes the name into the first empty slot. The break leaves i at that slot's index,
			// which is below 8.
			do
			{
				if ((My.MyProject.Forms.Form1.ListView_vari.Items[i].Text == "")) {
					My.MyProject.Forms.Form1.ListView_vari.Items[i].Text = w.Text;
					break;
				}
				i = (i + 1);
			} while ((i <= 7));

			// i only reaches 8 when the loop finds no empty slot. For example, with all eight
			// slots filled, i counts 0 to 7, steps to 8 and the loop ends.
			if (i > 7)
			{
				if ((My.MyProject.Forms.Form1.english==false))
				{
					MessageBox.Show("これ以上登録できません");
				} else
				{
					MessageBox.Show("Can not register any more");
				}
			}
		}

		private void Button_CopyToClipboard_Click(object sender, EventArgs e)
		{
			int i;

			// Each SelectedText assignment inserts at the caret and moves it past the insert, so
			// successive assignments append. The box is emptied first and filled while hidden.
			TextBox_Vlist.Hide();
			TextBox_Vlist.Clear();

			// Items are written in each list's current order, under its header text, so the export
			// reflects the current sort direction.
			TextBox_Vlist.SelectedText = "--- " + ListView_Constants.Columns[0].Text + " ---\r\n";
			for (i = 0; i <= ListView_Constants.Items.Count - 1; i++)
			{
				TextBox_Vlist.SelectedText = ListView_Constants.Items[i].Text + "\r\n";
			}

			TextBox_Vlist.SelectedText = "\r\n--- " + ListView_Valiables.Columns[0].Text + " ---\r\n";
			for (i = 0; i <= ListView_Valiables.Items.Count - 1; i++)
			{
				TextBox_Vlist.SelectedText = ListView_Valiables.Items[i].Text + "\r\n";
			}

			TextBox_Vlist.SelectedText = "\r\n--- " + ListView_Array.Columns[0].Text + " ---\r\n";
			for (i = 0; i <= ListView_Array.Items.Count - 1; i++)
			{
				TextBox_Vlist.SelectedText = ListView_Array.Items[i].Text + "\r\n";
			}

			// Mono's SelectAll selects nothing after SelectedText inserts unless the caret is moved first.
			TextBox_Vlist.SelectionStart = 0;
			TextBox_Vlist.SelectAll();
			// Copy places the whole selected text, all three sections, on the clipboard.
			TextBox_Vlist.Copy();

			OK_Button.Focus();
		}

		private void FormVlist_Shown(object sender, EventArgs e)
		{
			System.Windows.Forms.SortOrder s = default(System.Windows.Forms.SortOrder);

			// Disabled while this form is open. FormVlist_FormClosed enables it again.
			My.MyProject.Forms.Form1.ListView_vari.Enabled = false;

			// 初回
			if ((ListView_Constants.Items.Count == 0)) {
				// An empty Constants list is taken as the first show. A device that reports no
				// constants therefore triggers a fresh VLIST read on every show.
				VlistRead();
			}
			// 2回目
			else {
				// Setting Sorting to None and then back forces the items to be re-sorted in the
				// saved direction.
				s = ListView_Constants.Sorting;
				ListView_Constants.Sorting = System.Windows.Forms.SortOrder.None;
				ListView_Constants.Sorting = s;
				// Scrolling to the last item first means the next EnsureVisible scrolls upward, so
				// the saved top item lands at the top edge of the view.
				ListView_Constants.EnsureVisible(ListView_Constants.Items.Count - 1);
				ListView_Constants.EnsureVisible(ListView_Constants_topidx);
				// The saved indices are used without a range check. The Constants block expects
				// that list to have at least that many items.
				ListView_Constants.Items[ListView_Constants_idx].Focused = true;

				s = ListView_Valiables.Sorting;
				ListView_Valiables.Sorting = System.Windows.Forms.SortOrder.None;
				ListView_Valiables.Sorting = s;
				// A program may have no variables (or no arrays), so those lists are checked for
				// being empty before their saved indices are used.
				if (ListView_Valiables.Items.Count > 0)
				{
					ListView_Valiables.EnsureVisible(ListView_Valiables.Items.Count - 1);
					ListView_Valiables.EnsureVisible(ListView_Valiables_topidx);
					ListView_Valiables.Items[ListView_Valiables_idx].Focused = true;
				}

				s = ListView_Array.Sorting;
				ListView_Array.Sorting = System.Windows.Forms.SortOrder.None;
				ListView_Array.Sorting = s;
				if (ListView_Array.Items.Count > 0)
				{
					ListView_Array.EnsureVisible(ListView_Array.Items.Count - 1);
					ListView_Array.EnsureVisible(ListView_Array_topidx);
					ListView_Array.Items[ListView_Array_idx].Focused = true;
				}

				// Leaves keyboard focus on the variables list, matching the end of VlistRead.
				ListView_Valiables.Focus();
			}
		}

		private void VlistRead()
		{
			string buf = "";
			string[] pbuf;
			string[] cbuf;
			int ps, ps1, ps2;
			string cons, val, arr;
			string constants = "Constants list";
			string valiables = "Valiables list";
			string arrays = "Array list";
			string cmd = "VLIST";

			// The panel is hidden and DoEvents is called so the "Reading VLIST" label behind it is
			// painted before the blocking read.
			Panel1.Visible = false;
			Application.DoEvents();

			// The serial port's read timeout is saved here and restored in finally, whatever path
			// the read takes.
			int sti = My.MyProject.Forms.Form1.SerialPort1.ReadTimeout;
			try {
				// No answer in time (WRS.ERROR) is treated as failure. The dialog closes without
				// showing a message.
				if ((Telnet.StreamWriteRead1((cmd + "\r"), ref buf) == WRS.ERROR)) {
					this.Close();
					return;
				}

				// VLISTの表示
				My.MyProject.Forms.Dialog_Vlist.TextBox1.Text = buf;

				buf.Replace("\t", "");
				// A space is inserted before each type tag so the split on spaces separates the
				// tag from the name. Tokens containing ':' are then dropped.
				buf = buf.Replace("I:", " I:");		// INTEGER  型（16 ビット整数）
				buf = buf.Replace("S:", " S:");		// STRING   型（文字列）
				buf = buf.Replace("L:", " L:");		// LONG     型（32 ビット整数）

				// A reply containing '■' uses the Japanese section headers instead of the English
				// ones.
				if (!(buf.IndexOf("■") < 0))
				{
					constants = "■定数リスト";
					valiables = "■変数リスト";
					arrays = "■配列リスト";
				}

				ps = buf.IndexOf(constants);
				ps1 = buf.IndexOf(valiables);
				ps2 = buf.IndexOf(arrays);

				// Each section starts two characters past its header and runs to the next header,
				// and arrays run to the end of the reply. A missing header gives IndexOf -1,
				// Substring throws, and the catch shows an error and closes.
				cons = buf.Substring((ps + constants.Length + 2), (ps1 - (ps + constants.Length + 2)));
				val = buf.Substring((ps1 + valiables.Length + 2), (ps2 - (ps1 + valiables.Length + 2)));
				arr = buf.Substring((ps2 + arrays.Length + 2));

				// Constants List
				ListView_Constants.Items.Clear();
				ListView_Constants.Sorting = System.Windows.Forms.SortOrder.Ascending;
				ListView_Constants.Columns[0].Text = "Constants (AtoZ)";

				cons = cons.Trim();
				pbuf = cons.Split('\n');
				for (ps = 0; ps <= pbuf.Count() - 1; ps++)
				{
					cbuf = pbuf[ps].Split(' ');
					// The loop stops at Count - 2, so the last space-separated token of each line
					// is not added. For example, "A B C" adds A and B.
					for (ps1 = 0; ps1 <= cbuf.Count() - 2; ps1++)
					{
						buf = cbuf[ps1].Trim();
						// A token is kept only if it is non-empty and contains no ':'. This
						// discards the type tags and the empty strings left by repeated spaces.
						if (buf.Length != 0 & buf.IndexOf(":") < 0)
							ListView_Constants.Items.Add(buf);
					}
				}
				Label_Constants.Text = "";

				// Valiables List
				ListView_Valiables.Items.Clear();
				ListView_Valiables.Sorting = System.Windows.Forms.SortOrder.Ascending;
				ListView_Valiables.Columns[0].Text = "Valiables (AtoZ)";

				val = val.Trim();
				pbuf = val.Split('\n');
				for (ps = 0; ps <= pbuf.Count() - 1; ps++)
				{
					// The appended space makes the line's last name the second-to-last element.
					// For example, "X Y" becomes "X Y ", which splits into X, Y and "", and both
					// names are added.
					pbuf[ps] = pbuf[ps].Trim() + " ";
					cbuf = pbuf[ps].Split(' ');
					for (ps1 = 0; ps1 <= cbuf.Count() - 2; ps1++)
					{
						buf = cbuf[ps1].Trim();
						if (buf.Length != 0 & buf.IndexOf(":") < 0)
							ListView_Valiables.Items.Add(buf);
					}
				}
				Label_Valiables.Text = "";

				// Array List
				ListView_Array.Items.Clear();
				ListView_Array.Sorting = System.Windows.Forms.SortOrder.Ascending;
				ListView_Array.Columns[0].Text = "Arrays (AtoZ)";

				arr = arr.Trim();
				pbuf = arr.Split('\n');
				for (ps = 0; ps <= pbuf.Count() - 1; ps++)
				{
					cbuf = pbuf[ps].Split(' ');
					for (ps1 = 0; ps1 <= cbuf.Count() - 2; ps1++)
					{
						buf = cbuf[ps1].Trim();
						if (buf.Length != 0 & buf.IndexOf(":") < 0)
							ListView_Array.Items.Add(buf);
					}
				}
				Label_Array.Text = "";
			} catch (Exception) {
				MessageBox.Show("Faild to get VLIST" + "\r\n", "MPC Monitor");
				Close();
			} finally {
				My.MyProject.Forms.Form1.SerialPort1.ReadTimeout = sti;
				Panel1.Visible = true;
				// Under Mono the item area of a list filled while hidden lies over its column header
				// when shown; setting the view again brings the header and its clicks back.
				ListView_Constants.View = View.List;
				ListView_Constants.View = View.Details;
				ListView_Valiables.View = View.List;
				ListView_Valiables.View = View.Details;
				ListView_Array.View = View.List;
				ListView_Array.View = View.Details;
				// Ends with focus on the variables list, the one that supports double-click and
				// Add Watch.
				ListView_Valiables.Focus();
			}

		}

		private void Button_ReRead_Click(object sender, EventArgs e)
		{
			VlistRead();
		}

		private void ListView_Valiables_MouseClick(object sender, MouseEventArgs e)
		{
			if ((e.Button == System.Windows.Forms.MouseButtons.Right))
			{
				// Remembers which list opened the menu so the Copy handler reads that list's
				// selection.
				clicked_listview = (System.Windows.Forms.ListView)sender;

				var p = System.Windows.Forms.Cursor.Position;

				// The context menu is shared by all three lists, and Add Watch is shown only for
				// the variables list.
				AddWatchToolStripMenuItem.Visible = true;

				ContextMenuStrip_Valiables.Show(p);
			}
		}

		private void ListView_Constants_MouseClick(object sender, MouseEventArgs e)
		{
			if ((e.Button == System.Windows.Forms.MouseButtons.Right))
			{
				clicked_listview = (System.Windows.Forms.ListView)sender;

				var p = Cursor.Position;

				AddWatchToolStripMenuItem.Visible = false;

				ContextMenuStrip_Valiables.Show(p);
			}
		}

		private void ListView_Array_MouseClick(object sender, MouseEventArgs e)
		{
			if ((e.Button == System.Windows.Forms.MouseButtons.Right))
			{
				clicked_listview = (System.Windows.Forms.ListView)sender;

				var p = Cursor.Position;

				AddWatchToolStripMenuItem.Visible = false;

				ContextMenuStrip_Valiables.Show(p);
			}
		}

		private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ListViewItem w;

			// A right-click can open the menu with nothing selected, in which case Copy does
			// nothing.
			if (clicked_listview.SelectedItems.Count == 0)
				return;
			w = clicked_listview.SelectedItems[0];
			Clipboard.SetText(w.Text);
		}

		private void AddWatchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int i;
			ListViewItem w;

			if ((ListView_Valiables.SelectedItems.Count == 0)) {
				if ((My.MyProject.Forms.Form1.english==false))
				{
					MessageBox.Show("項目が選択されていません");
				} else
				{
					MessageBox.Show("Item is not selected");
				}
				return;
			}

			// Uses the same duplicate check and first-empty-slot fill over eight slots as
			// Button_AddWatch_Click.
			w = ListView_Valiables.SelectedItems[0];
			i = 0;
			do
			{
				if ((My.MyProject.Forms.Form1.ListView_vari.Items[i].Text.Trim() == w.Text.Trim())) {
					if ((My.MyProject.Forms.Form1.english==false))
					{
						MessageBox.Show("既に登録されています");
					} else
					{
						MessageBox.Show("Already registered");
					}
					return;
				}
				i = (i + 1);
			} while ((i <= 7));

			i = 0;
			do
			{
				if ((My.MyProject.Forms.Form1.ListView_vari.Items[i].Text == "")) {
					My.MyProject.Forms.Form1.ListView_vari.Items[i].Text = w.Text;
					break;
				}
				i = (i + 1);
			} while ((i <= 7));

			if (i > 7)
			{
				if ((My.MyProject.Forms.Form1.english==false))
				{
					MessageBox.Show("これ以上登録できません");
				} else
				{
					MessageBox.Show("Can not register any more");
				}
			}
		}

		private void FormVlist_FormClosed(object sender, FormClosedEventArgs e)
		{
			My.MyProject.Forms.Form1.ListView_vari.Enabled = true;
		}

		public bool ReadValue()
		{
			string buf = "";
			string cmd = "";
			try {
				ListViewItem w;

				// With no selection, SelectedItems[0] throws. The catch then reports it and
				// returns false.
				w = ListView_Valiables.SelectedItems[0];
				string s = w.Text;

				// The name's last character picks the query: '_' reads an array with PRA, '$'
				// reads a string, and anything else reads a number. An empty name makes Substring
				// throw, which the catch handles.
				if ((s.Substring(s.Length - 1) == "_")) {
                    cmd = "PRA " + s;
                    // 配列リストエクスポート
                    if ((Telnet.StreamWriteRead1((cmd + "\r"), ref buf) == WRS.ERROR))
					    return false;

					// The array output is placed on the line below the command and indented.
					My.MyProject.Forms.Dialog_Vlist.TextBox1.Text = cmd + "\r\n    " + buf;
					My.MyProject.Forms.Dialog_Vlist.TextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
					// The dialog sizes are scaled by Form1.dpi_scale. For example, a Height factor of
					// 1.25 makes 230 into 288 after rounding.
					My.MyProject.Forms.Dialog_Vlist.TextBox1.Height = (int)(Math.Round(230 * My.MyProject.Forms.Form1.dpi_scale.Height));
					My.MyProject.Forms.Dialog_Vlist.Width = (int)(Math.Round(760 * My.MyProject.Forms.Form1.dpi_scale.Width));
					My.MyProject.Forms.Dialog_Vlist.Height = (int)(Math.Round(340 * My.MyProject.Forms.Form1.dpi_scale.Height));
				} else if ((s.Substring(s.Length - 1) == "$")) {
					string str1 = "";
					string str2 = "";
					cmd = "PRINT " + s;
					if ((Telnet.StreamWriteRead_str1((cmd + "\r"), ref buf) == WRS.ERROR)) {
						return false;
					}
					// The first character of the string reply is skipped before display.
					string buf1 = buf.Substring(1);
					for (int i = 0; i <= (buf1.Length - 1); i++)
					{
						// Single-byte characters with code 27 or below, or 224 or above, are shown
						// as hex in braces. For example, a carriage return becomes {0D}, while
						// other characters are copied as they are.
						if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(Conversions.ToString(buf1[i])) == 1 & (Strings.Asc(buf1[i]) <= 27 | Strings.Asc(buf1[i]) >= 224))
							str1 = str1 + "{" + string.Format("{0:X2}", Strings.Asc(buf1[i])) + "}";
						else
							str1 = str1 + Conversions.ToString(buf1[i]);
					}

					// The second display line lists every character's code, including printable
					// ones.
					str2 = "\r\n";
					for (int i = 0; i <= (buf1.Length - 1); i++)
					{
						// The Shift_JIS code, as Asc gives it on a Shift_JIS system: negative for a
						// double-byte character, which formats as 8 hex digits. Substring(4) keeps
						// the last four, giving for example {82A0}.
						byte[] code = Telnet.Enc.GetBytes(buf1.Substring(i, 1));
						// A single-byte character formats as two hex digits, for example {41}.
						string temp = string.Format("{0:X2}", code.Length == 1 ? code[0] : (int)(short)(code[0] << 8 | code[1]));
						if (temp.Length == 2)
							str2 = str2 + "{" + temp + "}";
						else
							str2 = str2 + "{" + temp.Substring(4) + "}";
					}

					// The length is asked for separately and shown after the two character lines
					// as LEN=.
					string cmd2 = "PRINT LEN(" + s + ")";
					if ((Telnet.StreamWriteRead1((cmd2 + "\r"), ref buf) == WRS.ERROR)) {
						return false;
					}

					My.MyProject.Forms.Dialog_Vlist.TextBox1.Text = cmd + "\r\n" + str1 + "\r\n" + str2 +
						"\r\n" + "\r\n" + "LEN=" + buf;
					My.MyProject.Forms.Dialog_Vlist.TextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
					My.MyProject.Forms.Dialog_Vlist.TextBox1.Height = (int)(Math.Round(150 * My.MyProject.Forms.Form1.dpi_scale.Height));
					My.MyProject.Forms.Dialog_Vlist.Width = (int)(Math.Round(760 * My.MyProject.Forms.Form1.dpi_scale.Height));
					My.MyProject.Forms.Dialog_Vlist.Height = (int)(Math.Round(260 * My.MyProject.Forms.Form1.dpi_scale.Height));
				} else {
                    // One command line asks for both the value and PRX output for the variable.
                    cmd = "PRINT " + s + " : PRX " + s;
                    if ((Telnet.StreamWriteRead1((cmd + "\r"), ref buf) == WRS.ERROR))
					    return false;

                    // Inserts &H after every line feed in the reply, so each line after the first
                    // starts with it.
                    buf = buf.Replace("\n", "\n" + "&H");
					My.MyProject.Forms.Dialog_Vlist.TextBox1.Text = cmd + "\r\n" + buf;
					My.MyProject.Forms.Dialog_Vlist.TextBox1.ScrollBars = System.Windows.Forms.ScrollBars.None;
					My.MyProject.Forms.Dialog_Vlist.TextBox1.Height = (int)(Math.Round(80 * My.MyProject.Forms.Form1.dpi_scale.Height));
					My.MyProject.Forms.Dialog_Vlist.Width = (int)(Math.Round(400 * My.MyProject.Forms.Form1.dpi_scale.Height));
					My.MyProject.Forms.Dialog_Vlist.Height = (int)(Math.Round(200 * My.MyProject.Forms.Form1.dpi_scale.Height));
				}
			} catch (Exception ex) {
				// The message includes the command that was being sent, which is empty if the
				// failure came before a command was built.
				MessageBox.Show(ex.Message + "\r\n" + cmd, "MPC Monitor");
				return false;
			}

			return true;
		}

		private void Button_Start_Click(object sender, EventArgs e)
		{
			// The 1×1 button only forwards to Form1.Stop_Proc.
			My.MyProject.Forms.Form1.Stop_Proc();
		}
	}
}
