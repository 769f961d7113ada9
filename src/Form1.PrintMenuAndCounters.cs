/*
 * Event handlers for the main form's print pane and its counter panel. Several handlers read the
 * line under the caret in RichTextBox_print and send BKP commands through Telnet. mon_list builds
 * a list in the pane from a CMD$, MON, LIST and CMD$ 0 exchange, with stop_serial_DataReceived
 * raised for its duration. The counter handlers enable or blank the counter labels, copy the shown
 * values into the set-point boxes, or send CLRPOS -1. The remaining handlers cover keyboard
 * shortcuts, tracking the form position, switching tabs from TextBox_hwd, and English UI text.
 */
namespace VB2010_MPC_Monitor
{
    using System;
    using System.Linq;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Copies the statement on the caret line into ComboBox_file_edit and moves focus there for
        /// editing.
        /// </summary>
        private void MethodEdit(object sender, EventArgs e)
        {
            int caret = this.RichTextBox_print.SelectionStart;

            // With an empty box Lines has no entries, so the index below would throw.
            if (!(RichTextBox_print.Lines.Count() > 0))
                return;

            // The line breaks before the caret give the index into Lines (GetLineFromCharIndex
            // would count wrapped rows too); tabs become spaces so the edit field gets a
            // single-line, space-separated statement.
            string line = this.RichTextBox_print.Lines[this.RichTextBox_print.Text.Take(caret).Count(c => c == '\n')];
            line = line.Replace("\t", " ");
            // Clearing the selection and putting the caret back leaves the print pane at the same
            // place with nothing highlighted.
            RichTextBox_print.SelectionLength = 0;
            RichTextBox_print.SelectionStart = caret;
            ComboBox_file_edit.Text = line;
            ComboBox_file_edit.Focus();
        }

        /// <summary>
        /// Sends a BKP with the first word of the caret line, then the bare BKP that MethodBKP_List
        /// also sends. For example, the line "120\tGOTO 10" becomes "120 GOTO 10", so "BKP 120" is
        /// sent.
        /// </summary>
        private void MethodBKP_Set(object sender, EventArgs e)
        {
            int caret = this.RichTextBox_print.SelectionStart;

            if (!(RichTextBox_print.Lines.Count() > 0))
                return;

            string line = this.RichTextBox_print.Lines[this.RichTextBox_print.Text.Take(caret).Count(c => c == '\n')];
            line = line.Replace("\t", " ");
            RichTextBox_print.SelectionLength = 0;
            RichTextBox_print.SelectionStart = caret;
            // Trim before Split so words[0] is the first word rather than an empty string produced
            // by leading spaces.
            line = line.Trim();
            string[] words = line.Split(' ');

            // A blank line trims to "", and Split then yields a single "" that fails this check.
            // The user gets a message and nothing is sent.
            if (!Versioned.IsNumeric(words[0]))
                MessageBox.Show("Not Numeric", Application.ProductName);
            else
            {
                Telnet.StreamWrite("BKP " + words[0] + "\r");
                Telnet.StreamWrite("BKP\r");
                RichTextBox_print.Focus();
            }
        }

        private void MethodBKP_List(object sender, EventArgs e)
        {
            Telnet.StreamWrite("BKP\r");
            RichTextBox_print.Focus();
        }

        /// <summary>
        /// With a selection, its trimmed text must be numeric: selecting " 120 " sends "BKP 120".
        /// With no selection, "BKP 0" is sent instead.
        /// </summary>
        private void MethodBKP_Clear(object sender, EventArgs e)
        {
            string text;
            if (RichTextBox_print.SelectionLength != 0)
            {
                text = RichTextBox_print.SelectedText.Trim();
                if (!Versioned.IsNumeric(text))
                {
                    MessageBox.Show("Not Numeric", Application.ProductName);
                    return;
                }
                text = "BKP " + text;
            }
            else
                text = "BKP 0";

            Telnet.StreamWrite(text + "\r");
            RichTextBox_print.Focus();
        }

        private void MethodBKP_Next(object sender, EventArgs e)
        {
            // BKP_Mode is cleared before "n" goes out, so a later mon_list does not add the "?"
            // marker.
            BKP_Mode = false;
            ToolStripStatusLabel6.Text = "";
            Telnet.StreamWrite("n\r");
            RichTextBox_print.Focus();
        }

        private void MethodBKP_Trace(object sender, EventArgs e)
        {
            // Same reset as MethodBKP_Next, but sends "t".
            BKP_Mode = false;
            ToolStripStatusLabel6.Text = "";
            Telnet.StreamWrite("t\r");
            RichTextBox_print.Focus();
        }

        private void Button_ComSearch_Click(object sender, EventArgs e)
        {
            Com_Search();
        }

        private void RichTextBox_print_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Ctrl+A clicks Button_prg_quit here instead of selecting all text. Ctrl+L clicks the
            // load button and Ctrl+M runs mon_list.
            if ((e.KeyCode == Keys.A) && e.Control)
            {
                Button_prg_quit.PerformClick();
                RichTextBox_print.Focus();
            }
            if ((e.KeyCode == Keys.L) && e.Control)
                Button_prg_load.PerformClick();

            if ((e.KeyCode == Keys.M) && e.Control)
                mon_list();

            // The Apps key opens a context menu 10 pixels right of and below the caret.
            // GetCaretPos returns the caret in the focused box's client coordinates. Ctrl, read
            // live from Control.ModifierKeys, picks ContextMenuStrip2 over ContextMenuStrip1.
            if(e.KeyCode == Keys.Apps)
            {
                POINTAPI pos = new POINTAPI();
                GetCaretPos(ref pos);
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    ContextMenuStrip2.Show(RichTextBox_print, new Point(pos.x + 10, pos.y + 10));
                else
                    ContextMenuStrip1.Show(RichTextBox_print, new Point(pos.x + 10, pos.y + 10));
            }
        }

        private void Button_MonList_Click(object sender, EventArgs e)
        {
            mon_list();
        }

        /// <summary>
        /// Replaces a run of text in the pane with one line per MON entry. Each line holds the name
        /// before '[' and the statement that "LIST n 1" returns for the number after it. Failures
        /// appear in ToolStripStatusLabel3 and never escape.
        /// </summary>
        private void mon_list()
        {
            string strLine = "";
            string listedLine;
            string[] strSPPack;
            string strStatement;
            int bracketPos;

            bool bMonEnable = false;

            // Button_MonList doubles as a re-entry lock. Application.DoEvents below can deliver
            // another Ctrl+M or click, and that call returns here while the button is disabled.
            if (!Button_MonList.Enabled)
                return;
            else
            {
                // Stays true for the whole exchange and is cleared at the end on every path,
                // because both try blocks catch all exceptions.
                stop_serial_DataReceived = true;
                RichTextBox_print.Focus();
                this.Button_MonList.Enabled = false;

                try
                {
                    RichTextBox_print.AppendText("Getting the M List");
                    ToolStripStatusLabel4.Text = "[CMD$]";
                    Application.DoEvents();

                    if (Telnet.StreamWriteRead("CMD$\r", ref strLine) != 1)
                        throw new Exception("Timeout (CMD$ @ M List)");

                    // Set as soon as CMD$ has answered, so the closing "CMD$ 0" is sent whenever
                    // the first CMD$ actually went through, even if a later step fails.
                    bMonEnable = true;

                    if (Telnet.StreamWriteRead("MON\r", ref strLine) != 1)
                        throw new Exception("Timeout (MON @ M List)");

                    // Line breaks are removed after Trim, so entries run together. Example: "A
                    // [100]\r\nB [200]\r\n" becomes "A [100]B [200]" and splits to "A [100", "B
                    // [200", "".
                    strLine = strLine.Trim();
                    strLine = strLine.Replace("\n", "");
                    strLine = strLine.Replace("\r", "");
                    strLine = strLine.Replace("\t", " ");
                    strSPPack = strLine.Split(']');
                    string text = "";

                    int lastIndex = strSPPack.Count() - 1;
                    for (int i = 0; i <= lastIndex; i++)
                    {
                        // An empty element ends the loop. The final ']' always leaves a trailing
                        // "", and an empty piece in the middle, as from "]]", cuts the list short.
                        // The check runs before Trim.
                        if (Operators.CompareString(strSPPack[i], "", false) == 0)
                            break;

                        strSPPack[i] = strSPPack[i].Trim();
                        bracketPos = strSPPack[i].IndexOf("[");

                        if (bracketPos >= 0)
                        {
                            // Everything after '[' is passed to LIST unchanged and is not checked
                            // for being numeric.
                            strStatement = strSPPack[i].Substring(bracketPos + 1);

                            if (Telnet.StreamWriteRead("LIST " + strStatement + " 1\r", ref strLine) != 1)
                                throw new Exception("Timeout (LIST " + strStatement + " 1 @ M List)");

                            listedLine = strLine.Trim();
                            bracketPos = strSPPack[i].IndexOf("[");
                            // strStatement is reused for the name before '[', trimmed, and
                            // tab-joined with the LIST reply.
                            strStatement = strSPPack[i].Substring(0, bracketPos);
                            strStatement = strStatement.Trim();
                            text = text + strStatement + "\t" + listedLine + "\r";
                        }
                        else
                        {
                            // Elements without '[' are copied as they are, with a leading space.
                            text = text + " " + strSPPack[i] + "\r";
                        }

                        // Pauses after every element. A Telnet_SendWait that does not convert to
                        // an integer throws here and ends the list through the catch below.
                        Thread.Sleep(Conversions.ToInteger(Telnet_SendWait));
                    }

                    RichTextBox_print_remove(200, 20);
                    // Each entry already ends in "\r", so the leading "\r" starts the list on a
                    // fresh line and "#" follows the last entry.
                    RichTextBox_print.AppendText("\r" + text + "#");

                    // In BKP mode the current selection is replaced with "?".
                    if (this.BKP_Mode)
                        RichTextBox_print.SelectedText = "?";

                    RichTextBox_print.ScrollToCaret();
                    RichTextBox_print.ScrollToCaret();
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    this.ToolStripStatusLabel3.Text = exception.Message;
                    ProjectData.ClearProjectError();
                }

                // Kept in its own try so that a failing CMD$ 0 is reported the same way and the
                // buttons and flag below are still restored.
                try
                {
                    if (bMonEnable)
                    {
                        ToolStripStatusLabel4.Text = "[CMD$ 0]";
                        Application.DoEvents();

                        if (Telnet.StreamWriteRead("CMD$ 0\r", ref strLine) != 1)
                            throw new Exception("Timeout (CMD$ 0 @ M List)");
                    }
                }
                catch (Exception exception2)
                {
                    ProjectData.SetProjectError(exception2);
                    this.ToolStripStatusLabel3.Text = exception2.Message;
                    ProjectData.ClearProjectError();
                }

                // Button_file_next is disabled after every run, whether or not it succeeded.
                Button_file_next.Enabled = false;
                Button_MonList.Enabled = true;
                RichTextBox_print.Focus();
                stop_serial_DataReceived = false;
            }
        }

        private void CheckBox_print_Click(object sender, EventArgs e)
        {
            RichTextBox_print.Focus();
        }

        /// <summary>
        /// Loads the displayed counter values into the point-set fields with number -1, the same -1
        /// that Button_CounerClr_Click sends with CLRPOS. Focus goes to the X field.
        /// </summary>
        private void Button_CounterSet_Click(object sender, EventArgs e)
        {
            TextBox_setp_num.Text = Convert.ToString(-1);
            TextBox_setp_x.Text = Label_CounterX.Text;
            TextBox_setp_y.Text = Label_CounterY.Text;
            TextBox_setp_u.Text = Label_CounterU.Text;
            TextBox_setp_z.Text = Label_CounterZ.Text;
            TextBox_setp_x.Focus();
        }

        /// <summary>
        /// Unchecking disables all counter controls and resets the values to "-" so no old count
        /// stays on screen. Checking only enables them, so the labels keep "-" until something else
        /// writes them.
        /// </summary>
        private void CheckBox_CounterEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CheckBox_CounterEnable.Checked)
            {
                this.Label_CounterX.Enabled = true;
                this.Label_CounterY.Enabled = true;
                this.Label_CounterU.Enabled = true;
                this.Label_CounterZ.Enabled = true;
                this.Button_CounterSet.Enabled = true;
                this.Button_CounerClr.Enabled = true;
                this.Label_CntX.Enabled = true;
                this.Label_CntY.Enabled = true;
                this.Label_CntU.Enabled = true;
                this.Label_CntZ.Enabled = true;
            }
            else
            {
                this.Label_CounterX.Enabled = false;
                this.Label_CounterY.Enabled = false;
                this.Label_CounterU.Enabled = false;
                this.Label_CounterZ.Enabled = false;
                this.Button_CounterSet.Enabled = false;
                this.Button_CounerClr.Enabled = false;
                this.Label_CntX.Enabled = false;
                this.Label_CntY.Enabled = false;
                this.Label_CntU.Enabled = false;
                this.Label_CntZ.Enabled = false;
                this.Label_CounterX.Text = "-";
                this.Label_CounterY.Text = "-";
                this.Label_CounterU.Text = "-";
                this.Label_CounterZ.Text = "-";
            }
        }

        private void Button_CounerClr_Click(object sender, EventArgs e)
        {
            string data;
            string strLine = "";
            string prompt = "Clear all counters.";

            // Any answer other than Yes leaves the counters untouched.
            if (MessageBox.Show(prompt, "MPC Monitor", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;

            data = "CLRPOS -1";

            try
            {
                // Only exceptions are reported to the user. Both an ERROR reply and any other
                // reply end the handler silently.
                if (Telnet.StreamWriteRead(data + "\r", ref strLine) == WRS.ERROR)
                    return;
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                MessageBox.Show(exception.Message + "\r\n" + data, "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }

        private void TextBox_hwd_TextChanged(object sender, EventArgs e)
        {
            string text = this.TextBox_hwd.Text;
            // Text shorter than two characters, including empty, cannot hold a prefix and is
            // ignored.
            if (Operators.CompareString(text, "", false) == 0)
                return;
            if (text.Length < 2)
                return;

            string left = text.Substring(0, 2);

            // CompareString with false compares case-sensitively, so only uppercase "/L", "/T" and
            // "/P" match. A match closes the open variable-list windows and shows the tab_file
            // page.
            if (Operators.CompareString(left, "/L", false) == 0 | (Operators.CompareString(left, "/T", false) == 0 | Operators.CompareString(left, "/P", false) == 0))
            {
                if (VB2010_MPC_Monitor.My.MyProject.Forms.Dialog_Vlist.Visible)
                    VB2010_MPC_Monitor.My.MyProject.Forms.Dialog_Vlist.Close();

                if (VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.Visible)
                    VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.Close();

                this.TabControl1.SelectedIndex = this.tab_file;
            }
        }

        private void Form1_Move(object sender, EventArgs e)
        {
            // Position is recorded only when not minimized, so the stored Top and Left are never
            // the off-screen values Windows gives a minimized window.
            if (WindowState != FormWindowState.Minimized)
            {
                Form1MovedTop = this.Top;
                Form1MovedLeft = this.Left;
            }
        }

        private void Button_task_AreaClr_Click(object sender, EventArgs e)
        {
            string strLine = "";
            // The command is sent as written. The reply and the return value are ignored, and only
            // a thrown exception is shown, together with the command text.
            string data = "FILL MBK(7772) 128 0";

            try
            {
                Telnet.StreamWriteRead(data + "\r", ref strLine);
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                MessageBox.Show(exception1.Message + "\r\n" + data, "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }

        private void Button_Vari_Vlist_Click(object sender, EventArgs e)
        {
            // Opens modally with this form as owner, so the handler returns only when FormVlist
            // closes.
            VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.ShowDialog(this);
        }

        /// <summary>
        /// Sets English captions, tooltips and menu texts on this form and on several forms from
        /// My.MyProject.Forms. When english is false nothing changes here.
        /// </summary>
        private void Change_Text()
        {
            if (english)
            {
                Label48.Text = "<Caution> Only one value for a variable.\r\n You can not use spaces, commas and colons etc.\r\n";
                Label51.Text = "<Input/Edit> Click -> Selected -> F2 key\r\n\r\n<How to refere the local variable> Join variable name and task number with \"#\"\r\n                   (Example) The variable \"vari_\" on the task10 -> vari_#10";
                Label54.Text = "[Status]\r\n0:Execution, 1:Waiting on timer\r\n255:Completed or quit (TASK0:always 0)";
                VB2010_MPC_Monitor.My.MyProject.Forms.Dialog2.Label1.Text = "Set current pos as P(";
                VB2010_MPC_Monitor.My.MyProject.Forms.Dialog2.Label2.Text = ")";
                VB2010_MPC_Monitor.My.MyProject.Forms.Dialog3.OK_Button.Text = "Abort";
                VB2010_MPC_Monitor.My.MyProject.Forms.Dialog3.Cancel_Button.Text = "Program stop and retry";
                VB2010_MPC_Monitor.My.MyProject.Forms.Form2.Label1.Text = "(Asterisks at the head are ommited)";
                VB2010_MPC_Monitor.My.MyProject.Forms.Form3.Label1.Text = "Select a COM port and press the Set button.";
                VB2010_MPC_Monitor.My.MyProject.Forms.Form3.Label2.Text = "Details>>";
                VB2010_MPC_Monitor.My.MyProject.Forms.Form3.Label3.Text = "";
                VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.Label2.Text = "(Double-click to see the value)";
                VB2010_MPC_Monitor.My.MyProject.Forms.Dialog_Vlist.Label1.Text = "";
                ToolTip1.SetToolTip(Button_file_edit, "Copy from caret line (Ctrl+Enter)");
                ToolTip1.SetToolTip(Button_file_label, "List of labels (F2)");
                ToolTip1.SetToolTip(Button_file_command_exec, "Execute");
                ToolTip1.SetToolTip(Button_file_enter, "Accept");
                ToolTip1.SetToolTip(Button_file_next, "Next list (F4)");
                ToolTip1.SetToolTip(this.Button_file_list, "List (Ctrl+F4)");
                ToolTip1.SetToolTip(Button_file_abort, "Abort");
                ToolTip1.SetToolTip(Button_MonList, "Mon list (Ctrl+M)");
                ToolTip1.SetToolTip(Button_PrintMon, "MON command");
                ToolTip1.SetToolTip(Button_0x0D, "Send CR code(&HD)");
                ToolTip1.SetToolTip(Button_Q, "Send 'Q'");
                ToolTip1.SetToolTip(Button_0x01, "Send stop code(&H1)");
                ToolTip1.SetToolTip(CheckBox_print, "TextBox active/inactive");
                ToolTip1.SetToolTip(Button_file_rtc_disp, "Current MPC time");
                ToolTip1.SetToolTip(Button_file_rtc_adj, "Adjust MPC time");
                ToolTip1.SetToolTip(Button_prg_run, "RUN program");
                ToolTip1.SetToolTip(Button_prg_quit, "Quit program");
                ToolTip1.SetToolTip(Button_prg_load, "Load program from file");
                ToolTip1.SetToolTip(Button_prg_save, "Save program to file");
                ToolTip1.SetToolTip(Button_prg_edit, "Edit program");
                ToolTip1.SetToolTip(Button_pnt_load, "Load point from file");
                ToolTip1.SetToolTip(Button_pnt_save, "Save point to file");
                ToolTip1.SetToolTip(Button_mbk_load, "Load MBK from file");
                ToolTip1.SetToolTip(Button_mbk_save, "Save MBK to file");
                // Menu items are addressed by position, so reordering ContextMenuStrip1 would put
                // these captions on the wrong entries.
                ContextMenuStrip1.Items[0].Text = "Edit caret row";
                ContextMenuStrip1.Items[1].Text = "Copy selected range";
                ContextMenuStrip1.Items[2].Text = "Copy all range";
                ContextMenuStrip1.Items[3].Text = "Clear TextBox";
                ContextMenuStrip1.Items[4].Text = "PRINT value";
                FTM2KToolStripMenuItem.Text = "FTMW2KE";
            }
        }
    }
}
