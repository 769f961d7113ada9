/*
 * Implements the file tab of the main form, where F2K program labels, listings, single edited
 * lines and free-form commands go out over Telnet and replies come back into RichTextBox_print.
 * Button clicks and key shortcuts build a command string and pass it to Telnet.StreamWrite or
 * StreamWriteRead. Any reply is appended to the print box, and RichTextBox_print_remove keeps that
 * box at about 200 lines. Program_Name links the file dialogs, the label reader and the external
 * editor launch. Form2's label list is read from a file only while it is empty. The edit and
 * command combo boxes keep a history with the newest entry at index 0.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Docking is applied once the form is shown, so the tab control and its panel fill the
        /// client area from then on.
        /// </summary>
        private void Form1_Shown(System.Object sender, System.EventArgs e)
        {
            TabControl1.Dock = DockStyle.Fill;
            Panel_Tabcontrol.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Returns false only when the file dialog is cancelled. On OK it stores the chosen path in
        /// Program_Name and fills Form2's label list from the file, then returns true even if
        /// reading threw, in which case the list may be partly filled or untouched. Each label line
        /// starts with "*" after trimming and is stored without the asterisk, so "  *START  "
        /// becomes the item "START".
        /// </summary>
        public bool get_label_from_file()
        {
            string s;

            OpenFileDialog1.FileName = Program_Name;
            OpenFileDialog1.Filter = "F2K File|*.F2K";

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Lets the form repaint after the dialog closes, before the file is read.
                Application.DoEvents();

                Program_Name = OpenFileDialog1.FileName;
                // The file name label is updated before reading, so it shows the new path even
                // when reading fails.
                My.MyProject.Forms.Form2.Label_file_name.Text = Program_Name;

                try
                {
                    // The file is decoded as Shift JIS, and the list is cleared only after the
                    // file opens, so an open failure leaves the old labels in place.
                    StreamReader sr = new StreamReader(Program_Name, Encoding.GetEncoding("shift_jis"));
                    My.MyProject.Forms.Form2.ListView_label_list.Items.Clear();

                    while (sr.Peek() >= 0)
                    {
                        s = sr.ReadLine();
                        // The marker is searched for in the untrimmed line and may appear anywhere
                        // in it. That line and everything after it are never scanned for labels.
                        if (s.IndexOf("END_OF_LOAD") >= 0) break;
                        s = s.Trim();
                        // Blank lines are skipped here because s[0] would throw on an empty
                        // string.
                        if (s != "")
                            if (s[0].ToString() == "*")
                            {
                                s = s.Substring(1);
                                My.MyProject.Forms.Form2.ListView_label_list.Items.Add(s);
                            }
                    }
                    sr.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            else return false;

            return true;
        }

    /// <summary>
    /// Fetches the next page of a listing. It removes the trailing "#" prompt from the print box,
    /// sends LIST, and appends the reply followed by a fresh "#" prompt. The IsEventProcessing
    /// check stops the handler from being entered while an event is already being processed. The
    /// button stays disabled during the exchange, and errors only appear in the status bar.
    /// </summary>
    private void Button_file_next_Click(System.Object sender, System.EventArgs e)
    {
        if (IsEventProcessing) return;

        SetEventProcessing();

        Button_file_next.Enabled = false;
        CheckBox_print.Checked = true;
        string rx = "";

        try
        {
            if (RichTextBox_print.TextLength > 1)
            {
                RichTextBox_print.ReadOnly = false;
                RichTextBox_print.SelectionStart = RichTextBox_print.TextLength;
                // The index of the last line is the number of '\n' characters before the caret,
                // which was just placed at the end. For example, "A\nB\n#" has two newlines, so
                // Lines[2] is "#".
                string lastLine = RichTextBox_print.Lines[RichTextBox_print.Text.Take(RichTextBox_print.SelectionStart).Count(c => c == '\n')];
                if (lastLine == "#")
                {
                    // The old prompt is selected as the final lastLine.Length characters and
                    // replaced with nothing. Read-only is lifted only around this edit and
                    // restored straight after.
                    RichTextBox_print.SelectionStart = RichTextBox_print.TextLength - lastLine.Length;
                    RichTextBox_print.SelectionLength = lastLine.Length;
                    RichTextBox_print.SelectedText = "";
                }
                RichTextBox_print.ReadOnly = true;
            }

            Telnet.StreamWriteRead("LIST\r", ref rx);

            // The arguments passed here are overridden inside RichTextBox_print_remove, so the box
            // is trimmed to 200 lines, 50 at a time.
            RichTextBox_print_remove(200, 20);
            // The reply is followed by "\r#", which restores the prompt that was removed above. In
            // BKP_Mode a "?" is then written at the current selection.
            RichTextBox_print.AppendText(rx + "\r" + "#");
            if (BKP_Mode) RichTextBox_print.SelectedText = "?";
            RichTextBox_print.ScrollToCaret();
            RichTextBox_print.ScrollToCaret();
        }
        catch (Exception ex)
        {
            ToolStripStatusLabel3.Text = ex.Message;
        }

            RichTextBox_print.Focus();
            Button_file_next.Enabled = true;
        }

        /// <summary>
        /// F4 is marked handled so it does not toggle the drop-down. Any key other than Up, Down or
        /// Return closes an open drop-down. Return starts a listing from the typed begin step, and
        /// Escape sends focus back to the print box.
        /// </summary>
        private void ComboBox_file_beginstep_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F4) e.Handled = true;

            if ((e.KeyCode == Keys.Up) | (e.KeyCode == Keys.Down) | (e.KeyCode == Keys.Return))
            {
            }
            else
            {
                ComboBox_file_beginstep.DroppedDown = false;
            }

            if (e.KeyCode == Keys.Return) Button_file_list.PerformClick();
            else
            {
                if (e.KeyCode == Keys.Escape) RichTextBox_print.Focus();
            }

        }

        /// <summary>
        /// Copies one program statement into the edit combo. It uses the selected text if there is
        /// any, otherwise the whole line under the caret. A statement must start with a nonzero
        /// line number.
        /// </summary>
        private void Button_file_edit_Click(System.Object sender, System.EventArgs e)
        {

            if (!(RichTextBox_print.Lines.Count() > 0)) return;

            string s;

            if (RichTextBox_print.SelectionLength > 0) s = RichTextBox_print.SelectedText.Trim();
            else
            {
                // The caret line is found as the count of '\n' before SelectionStart, the same way
                // as in Button_file_next_Click.
                int i = RichTextBox_print.Text.Take(RichTextBox_print.SelectionStart).Count(c => c == '\n');
                s = RichTextBox_print.Lines[i];
            }

            s = s.Replace("\t", " ");
            // Conversion.Val reads the leading number and stops at the first non-numeric text.
            // "120\tPRINT A" becomes "120 PRINT A" and yields 120, so it is accepted. A "#" prompt
            // line yields 0 and is rejected.
            int x = (int)Math.Round(Conversion.Val(s));
            if (x == 0)
                MessageBox.Show("Invalid Statement\r\n" + s, "MPC Monitor");
            else
            {
                ComboBox_file_edit.Text = s.Trim();
                ComboBox_file_edit.Focus();
            }

        }

        private void RichTextBox_print_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        /// <summary>
        /// While the drop-down is open, Enter only closes it. Otherwise the text must start with a
        /// nonzero line number. Empty text just moves focus back, and other zero-numbered text
        /// shows an error. Valid text is sent with MPC_Command1_Telnet and moved to the front of
        /// the history.
        /// </summary>
        private void Button_file_enter_Click(System.Object sender, System.EventArgs e)
        {
            if (ComboBox_file_edit.DroppedDown)
                ComboBox_file_edit.DroppedDown = false;
            else
            {
                string s = ComboBox_file_edit.Text;
                int x = (int)Math.Round(Conversion.Val(s));

                if (x == 0)
                    if (s.Trim() == "")
                        RichTextBox_print.Focus();
                    else
                    {
                        MessageBox.Show("Invalid Statement", "MPC Monitor");
                    }
                else
                {
                    CheckBox_print.Checked = true;
                    Telnet.MPC_Command1_Telnet(s);

                    /* 登録 */
                    for (int i = ComboBox_file_edit.Items.Count - 1; i >= 0; i--)
                        if (Equals(ComboBox_file_edit.Items[i], s))
                        {
                            ComboBox_file_edit.Items.RemoveAt(i);
                        }
                    ComboBox_file_edit.Items.Add("");
                    for (int i = ComboBox_file_edit.Items.Count - 1; i >= 1; i -= 1)
                        ComboBox_file_edit.Items[i] = ComboBox_file_edit.Items[i - 1];
                    ComboBox_file_edit.Items[0] = s;
                    ComboBox_file_edit.Text = s;
                    RichTextBox_print.Focus();

                }
            }
        }

        /// <summary>
        /// startbutton_mouse_enter records whether the pointer is over the Start button. It is set
        /// on enter and cleared on leave.
        /// </summary>
        private void Button_Start_MouseEnter(System.Object sender, System.EventArgs e)
        {
            startbutton_mouse_enter = true;
        }

        private void Button_Start_MouseLeave(System.Object sender, System.EventArgs e)
        {
            startbutton_mouse_enter = false;
        }

        /// <summary>
        /// The menu item opens the same external editor launch as Button_prg_edit, but without
        /// disabling the file controls.
        /// </summary>
        private void MPCED2KToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            program_edit();
        }

        private void ComboBox_file_beginstep_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

        }

        private void ComboBox_beginstep_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

        }

        private void ComboBox_cmd_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

        }

        private void Button_file_label_Click(System.Object sender, System.EventArgs e)
        {

            // Labels are read from a file only when Form2's list is empty, so later clicks reuse
            // the loaded list. Cancelling that file dialog re-enables the list button and returns
            // focus to the begin step box.
            if (My.MyProject.Forms.Form2.ListView_label_list.Items.Count == 0)
                if (!get_label_from_file())
                {
                    Button_file_list.Enabled = true;
                    ComboBox_file_beginstep.Focus();
                    return;
                }


            My.MyProject.Forms.Form2.Label_file_name.Text = Program_Name;
            DialogResult result = My.MyProject.Forms.Form2.ShowDialog(this);

            // OK lists from the chosen label; Retry (Form2's Run button) runs the program from
            // that label.
            if (result == DialogResult.OK)
                if (My.MyProject.Forms.Form2.ListView_label_list.SelectedItems.Count > 0)
                {
                    ListViewItem Label_item = My.MyProject.Forms.Form2.ListView_label_list.SelectedItems[0];

                    // The asterisk removed by get_label_from_file is put back, so the begin step
                    // reads "*label" before the list button is clicked.
                    ComboBox_file_beginstep.Text = "*" + Label_item.Text;
                    Button_file_list.PerformClick();
                }

            if (result == DialogResult.Retry)
                if (My.MyProject.Forms.Form2.ListView_label_list.SelectedItems.Count > 0)
                {
                    ListViewItem Label_item = My.MyProject.Forms.Form2.ListView_label_list.SelectedItems[0];

                    ComboBox_file_command.Text = "RUN *" + Label_item.Text;
                    Button_file_command_exec.PerformClick();
                }

        }

        /// <summary>
        /// Works the same way as the file tab's label button but serves the task tab. Only an OK
        /// result is acted on: it lists from "*label" with Button_list and then moves focus to
        /// Button_next.
        /// </summary>
        private void Button_task_LabelList_Click(System.Object sender, System.EventArgs e)
        {

            if (My.MyProject.Forms.Form2.ListView_label_list.Items.Count == 0)
                if (!get_label_from_file())
                {
                    ComboBox_beginstep.Focus();
                    return;
                }

            My.MyProject.Forms.Form2.Label_file_name.Text = Program_Name;

            if (My.MyProject.Forms.Form2.ShowDialog(this) == DialogResult.OK)
                if (My.MyProject.Forms.Form2.ListView_label_list.SelectedItems.Count > 0)
                {
                    ListViewItem Label_item = My.MyProject.Forms.Form2.ListView_label_list.SelectedItems[0];
                    ComboBox_beginstep.Text = "*" + Label_item.Text;
                    Button_list.PerformClick();
                    Button_next.Focus();
                }
        }

        /// <summary>
        /// Process.Start does not wait for the editor, so the file controls are re-enabled as soon
        /// as the launch succeeds or fails.
        /// </summary>
        private void Button_prg_edit_Click(System.Object sender, System.EventArgs e)
        {
            File_Control_Disable(0);
            Button_file_abort.Enabled = false;
            program_edit();
            File_Control_Enable();
            RichTextBox_print.Focus();
        }

        /// <summary>
        /// CheckFileExists is turned off so that a file name that does not exist yet can be chosen.
        /// It is set back to true afterwards, and the label reader's dialog relies on that default.
        /// The editor executable is picked by the english flag from the application directory, and
        /// the chosen path is passed as its argument.
        /// </summary>
        private void program_edit()
        {
            string exe = "";

            if (!english) OpenFileDialog1.Title = "プログラム編集";
            else
            {
                OpenFileDialog1.Title = "Edit";
            }
            OpenFileDialog1.FileName = Program_Name;
            OpenFileDialog1.Filter = "F2K File|*.F2K";
            OpenFileDialog1.CheckFileExists = false;

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Application.DoEvents();

                Program_Name = OpenFileDialog1.FileName;

                try
                {
                    if (!english) exe = My.MyProject.Application.Info.DirectoryPath.ToString() + @"\MPCED2K.exe";
                    else
                    {
                        exe = My.MyProject.Application.Info.DirectoryPath.ToString() + @"\MPCED2KE.exe";
                    }
                    Process.Start(exe, Program_Name);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n" + exe);
                }

            }
            OpenFileDialog1.CheckFileExists = true;
        }

        /// <summary>
        /// Runs three exchanges in order: CMD$, then MON, then CMD$ 0. The MON reply goes into the
        /// print box followed by a "#" prompt. stop_serial_DataReceived stays true for the whole
        /// sequence and is cleared at the end on both the success and the failure path. The catch
        /// block does not return, so that cleanup always runs.
        /// </summary>
        private void Button_PrintMon_Click(System.Object sender, System.EventArgs e)
        {
            string rx = "";
            bool bMonEnable = false;

            if (!Button_PrintMon.Enabled) return;
            stop_serial_DataReceived = true;
            RichTextBox_print.Focus();
            Button_PrintMon.Enabled = false;

            try
            {
                RichTextBox_print.AppendText("Getting the MON Data");
                ToolStripStatusLabel4.Text = "[CMD$]";
                Application.DoEvents();

                // A return value of 0 is taken as a timeout; the exception skips the remaining
                // steps, and "CMD$ 0" is then sent from the catch if CMD$ went through.
                if (Telnet.StreamWriteRead("CMD$\r", ref rx) == WRS.ERROR) throw new Exception("Timeout (CMD$ @ MON)");
                bMonEnable = true;

                if (Telnet.StreamWriteRead("MON\r", ref rx) == WRS.ERROR) throw new Exception("Timeout (MON @ MON)");
                RichTextBox_print_remove(200, 20);
                RichTextBox_print.AppendText("\r\t" + rx + "\r#");
                if (BKP_Mode) RichTextBox_print.SelectedText = "?";
                RichTextBox_print.ScrollToCaret();
                RichTextBox_print.ScrollToCaret();

                ToolStripStatusLabel4.Text = "[CMD$ 0]";
                Application.DoEvents();

                // bMonEnable is cleared before the final CMD$ 0. If that command itself fails, the
                // catch block does not send it a second time.
                bMonEnable = false;
                if (Telnet.StreamWriteRead("CMD$ 0\r", ref rx) == WRS.ERROR) throw new Exception("Timeout (CMD$ 0 @ MON)");
            }
            catch (Exception ex)
            {
                ToolStripStatusLabel3.Text = ex.Message;
                if (bMonEnable)
                {
                    ToolStripStatusLabel4.Text = "[CMD$ 0]";
                    Telnet.StreamWriteRead("CMD$ 0\r", ref rx);
                }
            }

            RichTextBox_print.Focus();
            Button_PrintMon.Enabled = true;
            stop_serial_DataReceived = false;
        }

        /// <summary>
        /// After a Yes answer, unchecks vari_check and blanks and unchecks items 0 to 7 of
        /// ListView_vari. This needs at least eight items in the list, or the indexer throws.
        /// </summary>
        private void Button_Vari_ListClear_Click(System.Object sender, System.EventArgs e)
        {
            string msg;

            if (!english) msg = "リストをクリアします";
            else
            {
                msg = "Do you want to clear the list?";
            }

            if (MessageBox.Show(msg, "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                vari_check.Checked = false;

                for (int i = 0; i <= 7; i++)
                {
                    ListView_vari.Items[i].Checked = false;
                    ListView_vari.Items[i].Text = "";
                }
            }            
        }

        /// <summary>
        /// Works like the begin step key handler, except that Return submits through
        /// Button_file_enter. Escape and Tab both send focus back to the print box.
        /// </summary>
        private void ComboBox_file_edit_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F4) e.Handled = true;

            if ((e.KeyCode == Keys.Up) | (e.KeyCode == Keys.Down) | (e.KeyCode == Keys.Return))
            {
            }
            else
            {
                ComboBox_file_edit.DroppedDown = false;
            }

            if (e.KeyCode == Keys.Return) Button_file_enter.PerformClick();
            if (e.KeyCode == Keys.Escape) RichTextBox_print.Focus();
            if (e.KeyCode == Keys.Tab) RichTextBox_print.Focus();

        }

        /// <summary>
        /// Up, Down and Escape on the Next button hand focus back to the print box.
        /// </summary>
        private void Button_file_next_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up | e.KeyCode == Keys.Down | e.KeyCode == Keys.Escape) RichTextBox_print.Focus();
        }

        /// <summary>
        /// Does nothing while the tab control is disabled. Shift+F1 to Shift+F6 select a tab and
        /// focus its page, and Shift+F7 selects the file tab without focusing it. The checks are
        /// separate if statements, and every shortcut after the tab switching acts only while the
        /// file tab is selected.
        /// </summary>
        private void Form1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!TabControl1.Enabled) return;

            if (e.KeyCode == Keys.F1 && e.Shift)
            {
                TabControl1.SelectedIndex = tab_io;
                TabControl1.TabPages[TabControl1.SelectedIndex].Focus();
            }

            if (e.KeyCode == Keys.F2 && e.Shift)
            {
                TabControl1.SelectedIndex = tab_task;
                TabControl1.TabPages[TabControl1.SelectedIndex].Focus();
            }

            if (e.KeyCode == Keys.F3 && e.Shift)
            {
                TabControl1.SelectedIndex = tab_vari;
                TabControl1.TabPages[TabControl1.SelectedIndex].Focus();
            }

            if (e.KeyCode == Keys.F4 && e.Shift)
            {
                TabControl1.SelectedIndex = tab_pnt;
                TabControl1.TabPages[TabControl1.SelectedIndex].Focus();
            }

            if (e.KeyCode == Keys.F5 && e.Shift)
            {
                TabControl1.SelectedIndex = tab_mbk;
                TabControl1.TabPages[TabControl1.SelectedIndex].Focus();
            }

            if (e.KeyCode == Keys.F6 && e.Shift)
            {
                TabControl1.SelectedIndex = tab_cunet;
                TabControl1.TabPages[TabControl1.SelectedIndex].Focus();
            }

            if (e.KeyCode == Keys.F7 && e.Shift) TabControl1.SelectedIndex = tab_file;

            if (!(TabControl1.SelectedIndex == tab_file)) return;

            if (e.KeyCode == Keys.Return && e.Control) Button_file_edit.PerformClick();

            if (e.KeyCode == Keys.OemOpenBrackets && e.Control)
            {
                Button_prg_run.PerformClick();
                RichTextBox_print.Focus();
            }

            if ((e.KeyCode == Keys.OemCloseBrackets && e.Control) | (e.KeyCode == Keys.A && e.Control))
            {
                Button_prg_quit.PerformClick();
                RichTextBox_print.Focus();
            }

            if (e.KeyCode == Keys.F2)
            {
                Button_file_label.PerformClick();
                RichTextBox_print.Focus();
            }

            if (e.KeyCode == Keys.F3)
            {
                ComboBox_file_command.Focus();
                ComboBox_file_command.DroppedDown = true;
            }

            // Alt+F4 leaves before the F4 branches below, so closing the window does not also
            // trigger a listing.
            if (e.KeyCode == Keys.F4 && e.Alt) return;

            if (e.KeyCode == Keys.F4 && e.Control)
            {
                Button_file_list.PerformClick();
                RichTextBox_print.Focus();
            }

            // Plain F4 continues the current listing through Next when that button is enabled, and
            // otherwise starts a new listing.
            if (e.KeyCode == Keys.F4)
            {
                if (Button_file_next.Enabled) Button_file_next.PerformClick();
                else
                {
                    Button_file_list.PerformClick();
                }

                RichTextBox_print.Focus();
            }

            if (e.KeyCode == Keys.F5) Button_printclear.PerformClick();

        }

        /// <summary>
        /// menu_active is true from the moment the menu strip activates until it deactivates.
        /// </summary>
        private void MenuStrip1_MenuActivate(System.Object sender, System.EventArgs e)
        {
            menu_active = true;
        }

        private void MenuStrip1_MenuDeactivate(System.Object sender, System.EventArgs e)
        {
            menu_active = false;
        }

        /// <summary>
        /// Tooltips are switched off while the begin step or edit combo has focus and switched back
        /// on when focus leaves.
        /// </summary>
        private void ComboBox_file_beginstep_Enter(System.Object sender, System.EventArgs e)
        {
            ToolTip1.Active = false;
        }

        private void ComboBox_file_beginstep_Leave(System.Object sender, System.EventArgs e)
        {
            ToolTip1.Active = true;
        }

        private void ComboBox_file_edit_Enter(System.Object sender, System.EventArgs e)
        {
            ToolTip1.Active = false;
        }

        private void ComboBox_file_edit_Leave(System.Object sender, System.EventArgs e)
        {
            ToolTip1.Active = true;
        }

        private void Button_cmd_TextClear_Click(System.Object sender, System.EventArgs e)
        {
            TextBox_cmd_res.Clear();
        }

        /// <summary>
        /// The whole form is repainted on every resize.
        /// </summary>
        private void Form1_Resize(System.Object sender, System.EventArgs e)
        {
            Refresh();
        }

        private void RichTextBox_list_VScroll(System.Object sender, System.EventArgs e)
        {

        }

        private void RichTextBox_list_HScroll(System.Object sender, System.EventArgs e)
        {

        }

        private void ComboBox_file_edit_TextChanged(System.Object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sends one free-form command. A selected history item takes priority over typed text.
        /// Trailing comments are cut, and empty input or input starting with a digit is refused.
        /// Some commands first ask for confirmation. The command is sent without waiting for a
        /// reply, echoed into the print box and moved to the front of the history. Global_Stopwatch
        /// is restarted afterwards.
        /// </summary>
        private void Button_file_command_exec_Click(System.Object sender, System.EventArgs e)
        {
            if (IsEventProcessing) return;

            SetEventProcessing();

            CheckBox_print.Checked = true;
            ComboBox_file_command.Focus();

            string s;
            if (!(ComboBox_file_command.SelectedIndex == -1)) s = ComboBox_file_command.Items[ComboBox_file_command.SelectedIndex].ToString();
            else
            {
                s = ComboBox_file_command.Text;
            }

            s = s.Trim();
            int x;
            int y = s.IndexOf("/*");
            if (y > 0) s = s.Substring(0, y);
            y = s.IndexOf("'");
            if (y > 0) s = s.Substring(0, y);

            if (s == "")
                MessageBox.Show("コマンドを入力してください", "MPC Monitor");
            else
            {

                // Only the first character is tested, so any text that starts with a digit is
                // treated as a numbered statement and refused here.
                if (Information.IsNumeric(s.Substring(0, 1)))
                    MessageBox.Show("コマンドではありません(先頭が数字)", "MPC Monitor");
                else
                {

                    s = s.Trim();

                    string caps; // 大文字コマンド名
                    // The text is split on single spaces, so "S_MBK 3" gives two parts and
                    // triggers the warning, while "S_MBK  3" gives three parts and does not.
                    string[] tx = s.Split(new char[] { ' ' });

                    bool preCheck = false;

                    caps = tx[0].ToUpper();

                    if (caps == "PLS" | caps == "PLIST" | caps == "T" | caps == "TEACH" | caps == "INCHK")
                        preCheck = true;

                    if (caps == "S_MBK" & tx.Count() == 2) preCheck = true;

                    if (preCheck)
                        if (MessageBox.Show("MPC Monitor 非推奨コマンド。\r\n実行しますか。", "MPC Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

                    try
                    {
                        Button_file_command_exec.Enabled = false;

                        s = s.Trim();

                        // 最終文字が:ならそれを削る
                        y = s.Length - 1;
                        // s still has a non-space first character at this point, so the last index
                        // is valid. A single trailing ':' is removed before sending.
                        if (s[y].ToString() == ":") s = s.Substring(0, y);

                        Telnet.StreamWrite(s + "\r");
                        RichTextBox_print_remove(200, 20);
                        RichTextBox_print.AppendText(s);
                        RichTextBox_print.ScrollToCaret();
                        RichTextBox_print.ScrollToCaret();

                        /* 登録 */
                        var loopTo = ComboBox_file_command.Items.Count - 1;
                        // The buffer is two slots longer than the item list. Slot 0 holds s and
                        // the other items follow from slot 1, with copies of s skipped. For
                        // example, [A,B,C] with s = B gives [B,A,C,null,null], and the nulls are
                        // dropped when the list is rebuilt.
                        var buffer = new string[ComboBox_file_command.Items.Count + 1 + 1];

                        // 重複しないものだけ
                        int bf = 1;
                        for (x = 0; x <= loopTo; x++)
                            if (!Equals(s, ComboBox_file_command.Items[x]))
                            {
                                buffer[bf] = ComboBox_file_command.Items[x].ToString();
                                bf++;
                            }
                        buffer[0] = s;

                        ComboBox_file_command.Items.Clear();

                        var loopTo1 = buffer.Count() - 1;
                        for (x = 0; x <= loopTo1; x++)
                            if (!string.IsNullOrEmpty(buffer[x]))
                                ComboBox_file_command.Items.Add(buffer[x]);

                        ComboBox_file_command.Text = s;
                    }
                    catch (Exception ex)
                    {
                        var msg = ex.Message + "\r\n";
                        MessageBox.Show(msg, "MPC Monitor");
                    }



                    Button_file_command_exec.Enabled = true;
                    RichTextBox_print.Focus();

                    Global_Stopwatch.Restart();
                }
            }
        }

        /// <summary>
        /// F3 does not close the drop-down because Form1_KeyDown opens this combo's drop-down on
        /// F3. Return runs the command, and Escape returns focus to the print box.
        /// </summary>
        private void ComboBox_file_command_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F4) e.Handled = true;
            if (!(e.KeyCode == Keys.Up) & !(e.KeyCode == Keys.Down) & !(e.KeyCode == Keys.F3))
                ComboBox_file_command.DroppedDown = false;

            if (e.KeyCode == Keys.Return) Button_file_command_exec.PerformClick();
            if (e.KeyCode == Keys.Escape) RichTextBox_print.Focus();

        }

        /// <summary>
        /// Sets the controller's RTC from the PC clock by sending two SET_RTC commands. It then
        /// sends "PR DATE$(0) TIME$(0)" without waiting for a reply and echoes it, so the printed
        /// answer arrives later through the normal receive path.
        /// </summary>
        private void Button_file_rtc_adj_Click(System.Object sender, System.EventArgs e)
        {
            string rx = "";
            string s = "";

            CheckBox_print.Checked = true;

            if (!english)
            {
                if (MessageBox.Show("パソコンの時計とMPCのRTCを合わせます", "確認", MessageBoxButtons.YesNo) == DialogResult.No) { RichTextBox_print.Focus(); return; }
            }
            else
            {
                if (MessageBox.Show("Do you want to adjust the RTC by PC's clock?", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.No) { RichTextBox_print.Focus(); return; }
            }

            // The zero padding comes from the ToString("D4"/"D2") calls, because format specifiers
            // such as {1:00} have no effect on string arguments. The time is built the same way,
            // with the hour padded to four digits, so 14:05:09 gives "&H00140509".
            string tx = string.Format("&H{0:0000}{1:00}{2:00}", DateAndTime.Now.Year.ToString("D4"), DateAndTime.Now.Month.ToString("D2"), DateAndTime.Now.Day.ToString("D2"));
            string tx2 = string.Format("&H{0:0000}{1:00}{2:00}", DateAndTime.Now.Hour.ToString("D4"), DateAndTime.Now.Minute.ToString("D2"), DateAndTime.Now.Second.ToString("D2"));

            try
            {
                s = "SET_RTC " + tx;
                avoid_invalid_data_check = true;
                Telnet.StreamWriteRead(s + "\r", ref rx);

                s = "SET_RTC " + tx2;
                avoid_invalid_data_check = true;
                Telnet.StreamWriteRead(s + "\r", ref rx);

                RichTextBox_print.AppendText("PR DATE$(0) TIME$(0)");
                string zero = "0";
                // The print box scrolls to its end before the PR command's reply arrives.
                SendMessage(RichTextBox_print.Handle, WM_VSCROLL, (int)SB_BOTTMOM, ref zero);

                // MPC Command
                s = "PR DATE$(0) TIME$(0)";

                Telnet.StreamWrite(s + "\r");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + s, "MPC Monitor");
            }

            RichTextBox_print.Focus();
            Global_Stopwatch.Restart();
        }

        /// <summary>
        /// The parameters are overwritten at once, so every caller gets a 200-line limit with 50
        /// lines removed per pass. Each pass adds up the lengths of the first 50 lines plus one
        /// newline each and cuts that many characters from the start. For example, 230 lines take
        /// one pass and leave 180.
        /// </summary>
        private void RichTextBox_print_remove(int max_lines, int remove_lines)
        {
            int x = 0;
            max_lines = 200;
            remove_lines = 50;

            while (RichTextBox_print.Lines.Count() > max_lines)
            {
                string buffer;
                x = 0;
                var loopTo = remove_lines - 1;
                for (int i = 0; i <= loopTo; i++)
                    x = x + RichTextBox_print.Lines[i].Length + 1;

                buffer = RichTextBox_print.Text.Remove(0, x);
                RichTextBox_print.Text = buffer;
            }

        }

        /// <summary>
        /// The menu item starts the COM port search.
        /// </summary>
        private void COMPortSearchToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            Com_Search();
        }
    }
}
