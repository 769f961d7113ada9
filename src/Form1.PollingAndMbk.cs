/*
 * Polls a controller on a timer and drives the MBK data view, the MBK I/O view and several command
 * buttons. Timer1_Tick disables itself and, on the serial port, handles CMD$ mode switching and
 * the commands typed on the file tab. It then refreshes the selected tab by calling its reader
 * methods, such as get_mbk_dt_status and get_mbkio_status, and re-arms itself with an interval
 * chosen by tab. Readers send a "PR ..." query through Telnet.StreamWriteRead1 and put the reply
 * into list view cells or label colours; button handlers ask for confirmation, send one command
 * through Telnet.StreamWriteRead and show any exception in a message box. The Tag values that
 * get_mbkio_status writes decide whether Button_mbkio_Click sends ON or OFF.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the eight MBK addresses labelled in ListView_mbk rows 0 to 7 and writes each reply
        /// into that row's second column. The radio buttons pick the width suffix (~Int, ~Wrd or
        /// ~Lng), and the loop stops early once Button_Start's text reads "Start".
        /// </summary>
        private void get_mbk_dt_status()
        {
            {
                var withBlock = ListView_mbk;
                string temp;
                string an0 = "";
                string[] ren0;
                int cnt = ListView_pnt.TopItem.Index;
                try
                {
                    temp = "";
                    int i = 0;
                    while (true)
                    {
                        if (Operators.CompareString(Button_Start.Text, "Start", false) == 0)
                        {
                            break;
                        }

                        // Rows with empty text, such as the odd rows that mbk_number_disp blanks
                        // in Lng mode, are not queried; their value cell is cleared instead.
                        if (Operators.CompareString(withBlock.Items[i].Text, "", false) != 0)
                        {
                            if (RadioButton_mbkdt_Int.Checked)
                                temp = "PR MBK(" + withBlock.Items[i].Text + "~Int)";
                            if (RadioButton_mbkdt_Wrd.Checked)
                                temp = "PR MBK(" + withBlock.Items[i].Text + "~Wrd)";
                            if (RadioButton_mbkdt_Lng.Checked)
                                temp = "PR MBK(" + withBlock.Items[i].Text + "~Lng)";
                            // On WRS.ERROR the method returns at once, so the remaining rows keep
                            // their previous values.
                            if (Telnet.StreamWriteRead1(temp + "\r", ref an0) == WRS.ERROR)
                                return;
                            // The reply must be exactly one space-separated token. Otherwise the
                            // error is thrown to the catch below when invalid_data_check is set,
                            // or else counted in command_ans_error and the pass ends silently.
                            ren0 = an0.Split(' ');
                            if (ren0.Count() != 1)
                            {
                                string s = (!english) ? "受信データ異常 (" + temp + ")\r\n" : "The number of received data is abnormal." + "\r\n";
                                s += "array count: " + ren0.Count().ToString() + "\r\n";
                                if (invalid_data_check)
                                    throw new Exception(s);
                                command_ans_error += 1;
                                return;
                            }

                            // Hex display traced: in Int mode a reply of "255" becomes "&H00FF";
                            // in Lng mode "-1" becomes "&HFFFFFFFF". A non-numeric token makes
                            // Conversions.ToInteger throw, which the catch below reports.
                            if (mbk_digit_dec.Checked)
                                withBlock.Items[i].SubItems[1].Text = ren0[0];
                            else if (RadioButton_mbkdt_Int.Checked || RadioButton_mbkdt_Wrd.Checked)
                                withBlock.Items[i].SubItems[1].Text = "&H" + Conversions.ToInteger(ren0[0]).ToString("X04");
                            else
                                withBlock.Items[i].SubItems[1].Text = "&H" + Conversions.ToInteger(ren0[0]).ToString("X08");
                        }
                        else
                        {
                            withBlock.Items[i].SubItems[1].Text = "";
                        }

                        // Pumps UI messages between queries so the form stays responsive, and so a
                        // click that changes Button_Start's text is seen by the check at the top
                        // of the loop.
                        Application.DoEvents();
                        i += 1;
                        if (!(i <= 7))
                        {
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    // The raw last reply an0 is appended after the exception text to help diagnose
                    // bad data.
                    MessageBox.Show(ex.ToString() + "\r----------\r" + an0, "MPC Monitor");
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Reads one MBK address taken from VScrollBar_mbkdt.Value through MPC_Command. When
        /// command_ans_count exceeds 2, the answer is counted as an error and not shown. A
        /// non-numeric answer leaves the label unchanged.
        /// </summary>
        private void get_mbk_dt_status1()
        {
            string temp = "";
            string an0;
            int res = 0;
            if (RadioButton_mbkdt_Int.Checked)
                temp = "PR MBK(" + VScrollBar_mbkdt.Value.ToString() + "~Int)";
            if (RadioButton_mbkdt_Wrd.Checked)
                temp = "PR MBK(" + VScrollBar_mbkdt.Value.ToString() + "~Wrd)";
            if (RadioButton_mbkdt_Lng.Checked)
                temp = "PR MBK(" + VScrollBar_mbkdt.Value.ToString() + "~Lng)";
            an0 = MPC_Command(temp);
            if (command_ans_count > 2)
            {
                command_ans_error += 1;
            }
            else
            {
                // Hex output always uses eight digits, whatever width is selected. The doubled
                // ampersand is shown as a single & by a label that treats & as a mnemonic prefix.
                if (Versioned.IsNumeric(an0))
                    if (RadioButton_mbkdt_Dec.Checked)
                        Label_mbk_dt.Text = an0;
                    else
                        Label_mbk_dt.Text = "&&H" + Conversions.ToInteger(an0).ToString("X08");
            }
        }

        private void mbk_btn_Click(object sender, EventArgs e)
        {
            // The sender's late-bound tag is a row offset within the visible part of the list, so
            // the list's top index is added to it. For example, tag "3" with the top item at 10
            // selects item 13. Val returns 0 for a non-numeric tag.
            int cnt = (int)Math.Round(Conversion.Val(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(sender, null, "tag", new object[] { }, null, null, null))) + ListView_mbk.TopItem.Index);
            // A row with an address fills the edit boxes that Button_setmbk_Click later reads; an
            // empty row clears them.
            if (Operators.CompareString(ListView_mbk.Items[cnt].Text, "", false) != 0)
            {
                TextBox_mbk_dt_adr.Text = ListView_mbk.Items[cnt].Text;
                TextBox_mbk_dt.Text = ListView_mbk.Items[cnt].SubItems[1].Text;
                TextBox_mbk_dt.Focus();
            }
            else
            {
                TextBox_mbk_dt_adr.Text = "";
                TextBox_mbk_dt.Text = "";
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // One-time initialization of prev_tabno, guarded by a lock on a shared flag object.
            // State 0 means not yet run, 2 means running, and a re-entry in that state throws
            // IncompleteInitialization. The finally block sets State 1, so every later tick skips
            // this step.
            if (StaticVariablesInitFlag == null)
                Interlocked.CompareExchange(ref StaticVariablesInitFlag, new StaticLocalInitFlag(), null);
            bool lockTaken = false;
            try
            {
                Monitor.Enter(StaticVariablesInitFlag, ref lockTaken);
                if (StaticVariablesInitFlag.State == 0)
                {
                    StaticVariablesInitFlag.State = 2;
                    prev_tabno = 0;
                }
                else if (StaticVariablesInitFlag.State == 2)
                    throw new IncompleteInitialization();
            }
            finally
            {
                StaticVariablesInitFlag.State = 1;
                if (lockTaken)
                    Monitor.Exit(StaticVariablesInitFlag);
            }
            // The timer stays off for the whole tick, so the DoEvents calls below cannot start a
            // nested tick. It is re-enabled at the end only when timer_runable is set, and an
            // early return leaves it off.
            Timer1.Enabled = false;
            try
            {
                if (mpc_port == 1)
                {
                    // timeout_count is non-zero only when the previous tick timed out, because a
                    // successful tick resets it to 0. In that case an empty command followed by
                    // CMD$ resynchronizes the link, and DataReceived handling is turned off.
                    if (timeout_count > 0)
                    {
                        MPC_Command("");
                        allow_serial_DataReceived = false;
                        MPC_Command("CMD$");
                        ToolStripStatusLabel4.Text = "[CMD$]";
                    }

                    // On first entry to the file tab, "CMD$ 0" is sent and a timestamp marker is
                    // printed. Setting allow_serial_DataReceived afterwards keeps this from
                    // repeating on later ticks while the tab stays selected.
                    if (TabControl1.SelectedIndex == tab_file)
                    {
                        if (!allow_serial_DataReceived)
                        {
                            MPC_Command("CMD$ 0");
                            ToolStripStatusLabel4.Text = "[CMD$ 0]";
                            if (CheckBox_print.Checked)
                                RichTextBox_print.AppendText("\r\n" + DateAndTime.Now.ToString("// HH:mm:ss //") + "\r#");
                            else
                                RichTextBox_print.AppendText("\r\n" + DateAndTime.Now.ToString("// HH:mm:ss") + " (PRINT Disabled) //\r#");
                            RichTextBox_print.ScrollToCaret();
                            RichTextBox_print.ScrollToCaret();
                        }

                        allow_serial_DataReceived = true;
                        // Handles the commands typed into TextBox_hwd: "/L" loads a program, "/T"
                        // lists from a begin step and "/P" prints. Substring(3) skips the
                        // two-character prefix and the separator after it; for example "/L ABC"
                        // yields "ABC".
                        if (Operators.CompareString(TextBox_hwd.Text, "", false) != 0)
                        {
                            // Padded to three characters so a short text or a bare command
                            // reads as an empty argument.
                            var st = TextBox_hwd.Text.PadRight(3);
                            string str = st.Substring(0, 2);
                            if (Operators.CompareString(str, "/L", false) == 0)
                            {
                                Program_Name = st.Substring(3);
                                Button_prg_load.PerformClick();
                            }

                            if (Operators.CompareString(str, "/T", false) == 0)
                            {
                                ComboBox_file_beginstep.Text = st.Substring(3);
                                Application.DoEvents();
                                Button_file_list.PerformClick();
                            }

                            if (Operators.CompareString(str, "/P", false) == 0)
                                MethodPrint_Sub(st.Substring(3));
                            // Clearing the box makes each typed command run only once.
                            TextBox_hwd.Clear();
                        }
                    }
                    else if (allow_serial_DataReceived)
                    {
                        // When the file tab is left, DataReceived handling is turned off, and the
                        // tick waits until serial_Reading goes false before sending CMD$. That way
                        // CMD$ does not overlap a serial read that is still running; the 100 ms
                        // sleep then gives the controller time to respond.
                        allow_serial_DataReceived = false;
                        invoking = false;
                        while (serial_Reading)
                            Application.DoEvents();
                        MPC_Command("CMD$");
                        ToolStripStatusLabel4.Text = "[CMD$]";
                        Thread.Sleep(100);
                    }
                }

                {
                    // Only the selected tab is refreshed, so each tick sends only the queries that
                    // tab needs.
                    var withBlock = TabControl1;
                    if (withBlock.SelectedIndex == tab_io)
                    {
                        get_op_status();
                        get_ip_status();
                        get_mio_status();
                    }
                    else if (withBlock.SelectedIndex == tab_task)
                    {
                        get_task_step_number();
                    }
                    else if (withBlock.SelectedIndex == tab_vari)
                    {
                        if (ListView_vari.Enabled)
                        {
                            get_vari_value();
                            get_local_vari_value();
                            vari_check.Refresh();
                            vari_digit_dec.Refresh();
                            vari_digit_hex.Refresh();
                        }
                        else
                        {
                            // While the variable list is disabled, the tick only resets
                            // vari_check_cont and timer_ff. A zero vari_check_cont also selects
                            // the 250 ms interval below.
                            vari_check_cont = 0;
                            timer_ff = false;
                        }
                    }
                    else if (withBlock.SelectedIndex == tab_pnt)
                    {
                        get_pgio_status();
                        get_pnt_value();
                    }
                    else if (withBlock.SelectedIndex == tab_mbk)
                    {
                        get_mbk_dt_status();
                        get_mbkio_status();
                        mbk_digit_dec.Refresh();
                        mbk_digit_hex.Refresh();
                    }
                    else if (withBlock.SelectedIndex == tab_cunet)
                    {
                        get_cu_in_status();
                        get_cu_out_status();
                    }
                }

                prev_tabno = TabControl1.SelectedIndex;
                // Alternates the indicator image between entries 0 and 6 on each tick that
                // completes, so a steady flicker shows that polling is working.
                if (timer_ff)
                    Label_flick.Image = ImageList1.Images[0];
                else
                    Label_flick.Image = ImageList1.Images[6];
                timer_ff = !timer_ff;
                // A tick that completes clears the consecutive timeout count and the timeout
                // status text.
                timeout_count = 0;
                ToolStripStatusLabel3.Text = "";
                Label_flick.ForeColor = Color.Silver;
            }
            catch (FormatException fe_ex)
            {
                // Format errors from parsing replies are counted and logged with full diagnostics
                // but shown to no one, and the timer is re-armed as usual.
                ProjectData.SetProjectError(fe_ex);
                command_ans_error += 1;
                Write_ErrLog("/*** " + fe_ex.Message + " ***/\r\n[Date]" + DateAndTime.Now.ToString() + "\r\n[MPC type] " + mpc_type.ToString() + "\r\n[SerialReadTimeOut] " + SerialPort1.ReadTimeout.ToString() + "\r\n[TimerInterval] " + Timer1.Interval.ToString() + "\r\n[Total_TimeOut_Count] " + Total_TimeOut_Count.ToString() + "\r\n[SelectedIndex] " + TabControl1.SelectedIndex.ToString() + "\r\n[Send Command]\r\n" + send_command + "\r\n[Response]\r\n" + command_ans + "\r\n[SerialReadTime]\r\n" + SerialReadTime + "\r\n");
                ProjectData.ClearProjectError();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Any other failure while the timer is not runable or the port is closed is
                // dropped silently, and the timer is not re-armed.
                if (!timer_runable | !SerialPort1.IsOpen)
                {
                    ProjectData.ClearProjectError();
                    return;
                }

                // Timeouts are recognized only by the exception message containing "SerialPort
                // ReadTimeOut". Every other error asks the user whether to continue.
                if (ex.Message.IndexOf("SerialPort ReadTimeOut") < 0)
                {
                    // Answering No calls Stop_Proc and returns without re-arming the timer.
                    if (MessageBox.Show(ex.Message + "\r\n[Send Command]\r\n" + send_command + "\r\n[Response]\r\n" + command_ans + "\r\n\r\nDo you want to continue?", "MPC Monitor", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        Stop_Proc();
                        ProjectData.ClearProjectError();
                        return;
                    }

                    // On the point tab, the point view is reset to number 0 before polling
                    // continues.
                    if (TabControl1.SelectedIndex == tab_pnt)
                    {
                        TextBox_pntmove.Text = Conversions.ToString(0);
                        VScrollBar_pnt.Value = 0;
                        pnt_number_disp();
                    }
                }
                else
                {
                    timeout_count += 1;
                    Total_TimeOut_Count += 1;
                    ToolStripStatusLabel3.Text = "Timeout " + timeout_count.ToString();
                    ToolStripStatusLabel4.Text = "";
                    // timeout_count has already been incremented, so only the first four
                    // consecutive timeouts (counts 1 to 4) are written to the log.
                    // Total_TimeOut_Count keeps rising across resets.
                    if (timeout_count < 5)
                        Write_ErrLog("/*** " + ex.Message + " ***/\r\n[Date]" + DateAndTime.Now.ToString() + "\r\n[MPC type] " + mpc_type.ToString() + "\r\n[SerialReadTimeOut] " + SerialPort1.ReadTimeout.ToString() + "\r\n[TimerInterval] " + Timer1.Interval.ToString() + "\r\n[Total_TimeOut_Count] " + Total_TimeOut_Count.ToString() + "\r\n[SelectedIndex] " + TabControl1.SelectedIndex.ToString() + "\r\n[Send Command]\r\n" + send_command + "\r\n[Response]\r\n" + command_ans + "\r\n[SerialReadTime]\r\n" + SerialReadTime + "\r\n");
                    Thread.Sleep(100);
                }

                ProjectData.ClearProjectError();
            }

            // Forces a collection whenever the managed heap estimate passes 600000 bytes.
            if (GC.GetTotalMemory(false) > 600000L)
                GC.Collect();
            if (timer_runable)
            {
                // The file tab always uses 250 ms. The variable tab uses 250 ms when
                // vari_check_cont is 0 and the track bar otherwise; all other tabs use the track
                // bar. For example, a track bar value of 200 gives 250 ms.
                if (TabControl1.SelectedIndex == tab_file)
                    Timer1.Interval = 250;
                else if (TabControl1.SelectedIndex == tab_vari)
                {
                    if (vari_check_cont == 0)
                        Timer1.Interval = 250;
                    else
                        Timer1.Interval = TrackBar_interval.Value + 50;
                }
                else
                {
                    Timer1.Interval = TrackBar_interval.Value + 50;
                }

                Timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Appends to a log file in the common application data folder, opening and closing it on
        /// each call, and writes the text in the shift_jis encoding.
        /// </summary>
        private void Write_ErrLog(string st)
        {
            var errlog = new StreamWriter(MyApplication.CommonAppDataPath + @"\MPC_Monitor_ErrorLog.txt", true, Encoding.GetEncoding("shift_jis"));
            errlog.Write(st);
            errlog.Close();
        }

        /// <summary>
        /// After a Yes confirmation, sends CLR_OUTP with argument &amp;H1. The reply is not
        /// checked, and only exceptions are reported.
        /// </summary>
        private void Button_clr_op_Click(object sender, EventArgs e)
        {
            string send_com = "CLR_OUTP &H1";
            string msg;
            string ans = "";
            if (!english)
                msg = "全出力をクリアします";
            else
                msg = "Do you want to turn off all outputs?";
            if (MessageBox.Show(msg, "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    Telnet.StreamWriteRead(send_com + "\r", ref ans);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    MessageBox.Show(ex.Message + "\r\n" + send_com, "MPC Monitor");
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Same flow as Button_clr_op_Click, with argument &amp;H8.
        /// </summary>
        private void Button_clr_mio_Click(object sender, EventArgs e)
        {
            string send_com = "CLR_OUTP &H8";
            string msg;
            string ans = "";
            if (!english)
                msg = "全メモリI/Oをクリアします";
            else
                msg = "Do you want to turn off all memory outputs?";
            if (MessageBox.Show(msg, "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    Telnet.StreamWriteRead(send_com + "\r", ref ans);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    MessageBox.Show(ex.Message + "\r\n" + send_com, "MPC Monitor");
                    ProjectData.ClearProjectError();
                }
            }
        }

        private void Button_setp_Click(object sender, EventArgs e)
        {
            string str;
            string msg, ans = "";
            // Point number "0" is refused when ComboBox_pgsel does not hold a number. Any other
            // number is refused while CheckBox_PlistEnable is unchecked. Both tests use
            // non-short-circuit &, so each side is always evaluated.
            if (Operators.CompareString(TextBox_setp_num.Text.Trim(), "0", false) == 0 & !Versioned.IsNumeric(ComboBox_pgsel.Text))
            {
                if (!english)
                    MessageBox.Show("PGが指定されていません", "MPC Monitor");
                else
                    MessageBox.Show("PG is not specified", "MPC Monitor");
            }
            else if (!CheckBox_PlistEnable.Checked & Operators.CompareString(TextBox_setp_num.Text.Trim(), "0", false) != 0)
            {
                if (!english)
                    MessageBox.Show("ただいま変更不可", "MPC Monitor");
                else
                    MessageBox.Show("You are not possible to change it now.", "MPC Monitor");
            }
            else
            {
                if (!english)
                    msg = "P(" + TextBox_setp_num.Text + ") を\r\n  X=" + TextBox_setp_x.Text + "\r\n  Y=" + TextBox_setp_y.Text + "\r\n  U=" + TextBox_setp_u.Text + "\r\n  Z=" + TextBox_setp_z.Text + "\r\nに設定します。";
                else
                    msg = "Set P(" + TextBox_setp_num.Text + ") as\r\n  X=" + TextBox_setp_x.Text + "\r\n  Y=" + TextBox_setp_y.Text + "\r\n  U=" + TextBox_setp_u.Text + "\r\n  Z=" + TextBox_setp_z.Text + "\r\n";
                if (MessageBox.Show(msg, "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The coordinates are sent exactly as typed, separated by spaces, without
                    // numeric checks. On WRS.ERROR the handler returns without a message.
                    str = "SETP " + TextBox_setp_num.Text + " " + TextBox_setp_x.Text + " " + TextBox_setp_y.Text + " " + TextBox_setp_u.Text + " " + TextBox_setp_z.Text;
                    try
                    {
                        if (Telnet.StreamWriteRead(str + "\r", ref ans) == WRS.ERROR)
                            return;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        MessageBox.Show(ex.Message + "\r\n" + str, "MPC Monitor");
                        ProjectData.ClearProjectError();
                    }
                }
            }
        }

        /// <summary>
        /// Sends NEWP only after a Yes confirmation; a WRS.ERROR result ends the handler quietly.
        /// </summary>
        private void Button_newp_Click(object sender, EventArgs e)
        {
            string str = "NEWP";
            string ans = "";
            string msg;
            if (!english)
                msg = "全ての点データを消去します";
            else
                msg = "Do you want to clear all point data?";
            if (MessageBox.Show(msg, "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    if (Telnet.StreamWriteRead(str + "\r", ref ans) == WRS.ERROR)
                        return;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    MessageBox.Show(ex.Message + "\r\n" + str, "MPC Monitor");
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Labels the eight MBK rows starting at the new scroll value. In Lng mode only the even
        /// rows get addresses and the odd rows are blanked, so with NewValue 10 the rows read 10,
        /// "", 12, "", 14, "", 16, "". get_mbk_dt_status then skips the blank rows.
        /// </summary>
        private void VScrollBar_mbk_dt_Scroll(object sender, ScrollEventArgs e)
        {
            {
                var withBlock = ListView_mbk;
                int i;
                if (RadioButton_mbkdt_Lng.Checked)
                {
                    i = 0;
                    do
                    {
                        if (i % 2 == 0)
                            withBlock.Items[i].Text = Conversions.ToString(e.NewValue + i);
                        else
                            withBlock.Items[i].Text = "";
                        i += 1;
                    }
                    while (!(i > 7));
                }
                else
                {
                    i = 0;
                    do
                    {
                        withBlock.Items[i].Text = Conversions.ToString(e.NewValue + i);
                        i += 1;
                    }
                    while (!(i > 7));
                }
            }

            ((VScrollBar)sender).Focus();
        }

        /// <summary>
        /// Applies the same row labelling as VScrollBar_mbk_dt_Scroll, but reads the scroll bar's
        /// current Value, so it can be called outside a scroll event.
        /// </summary>
        private void mbk_number_disp()
        {
            {
                var withBlock = ListView_mbk;
                int i;
                if (RadioButton_mbkdt_Lng.Checked)
                {
                    i = 0;
                    do
                    {
                        if (i % 2 == 0)
                            withBlock.Items[i].Text = Conversions.ToString(VScrollBar_mbkdt.Value + i);
                        else
                            withBlock.Items[i].Text = "";
                        i += 1;
                    }
                    while (!(i > 7));
                }
                else
                {
                    i = 0;
                    do
                    {
                        withBlock.Items[i].Text = Conversions.ToString(VScrollBar_mbkdt.Value + i);
                        i += 1;
                    }
                    while (!(i > 7));
                }
            }
        }

        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToolStripStatusLabel5.Text = "";
            if (TabControl1.SelectedIndex == tab_file)
                RichTextBox_print.Focus();
            // A short 50 ms interval makes the next tick, and so the new tab's first refresh, come
            // quickly. Timer1_Tick then sets the interval again for that tab.
            Timer1.Interval = 50;
        }

        private void Button_setmbk_Click(object sender, EventArgs e)
        {
            string str = "";
            string ans = "";
            // The address and the value must both pass Versioned.IsNumeric before the assignment
            // is built. The width suffix comes from the same radio buttons that get_mbk_dt_status
            // reads.
            if (!Versioned.IsNumeric(TextBox_mbk_dt_adr.Text))
            {
                if (!english)
                    MessageBox.Show("不正なアドレス", "MPC Monitor");
                else
                    MessageBox.Show("Invalid address", "MPC Monitor");
            }
            else if (!Versioned.IsNumeric(TextBox_mbk_dt.Text))
            {
                if (!english)
                    MessageBox.Show("不正な値", "MPC Monitor");
                else
                    MessageBox.Show("Invalid value", "MPC Monitor");
            }
            else
            {
                if (RadioButton_mbkdt_Int.Checked)
                    str = "MBK(" + TextBox_mbk_dt_adr.Text + "~Int)=" + TextBox_mbk_dt.Text;
                if (RadioButton_mbkdt_Wrd.Checked)
                    str = "MBK(" + TextBox_mbk_dt_adr.Text + "~Wrd)=" + TextBox_mbk_dt.Text;
                if (RadioButton_mbkdt_Lng.Checked)
                    str = "MBK(" + TextBox_mbk_dt_adr.Text + "~Lng)=" + TextBox_mbk_dt.Text;
                try
                {
                    Telnet.StreamWriteRead(str + "\r", ref ans);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    MessageBox.Show(ex.Message + "\r\n" + str, "MPC Monitor");
                    ProjectData.ClearProjectError();
                }
            }
        }

        private void VScrollBar_mbkio_Scroll(object sender, ScrollEventArgs e)
        {
            int i;
            // Each scroll step moves the bank by 100; for example, NewValue 3 gives bank 70300 and
            // button labels 70300 to 70315.
            int bank = e.NewValue * 100 + 70000;
            Label_mbkio_bank.Text = bank.ToString();
            i = 0;
            do
            {
                Button_mbkio[i].Text = (bank + i).ToString();
                i += 1;
            }
            while (!(i > 15));

            ((VScrollBar)sender).Focus();
        }

        /// <summary>
        /// Applies the same bank arithmetic as VScrollBar_mbkio_Scroll, based on the scroll bar's
        /// current Value, and relabels all sixteen buttons.
        /// </summary>
        private void mbkio_number_disp()
        {
            int i;
            int bank = VScrollBar_mbkio.Value * 100 + 70000;
            Label_mbkio_bank.Text = bank.ToString();
            i = 0;
            do
            {
                Button_mbkio[i].Text = (bank + i).ToString();
                i += 1;
            }
            while (!(i > 15));
        }

        private void Button_mbkio_Click(object sender, EventArgs e)
        {
            string str;
            string temp = "";
            // Tag 0 sends ON and any other tag sends OFF. get_mbkio_status sets the tag from the
            // current bit, so a click flips the point's current state.
            if (Operators.ConditionalCompareObjectEqual(((Button)sender).Tag, 0, false))
                str = "ON " + ((Button)sender).Text;
            else
                str = "OFF " + ((Button)sender).Text;
            try
            {
                Telnet.StreamWriteRead(str + "\r", ref temp);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show(ex.Message + "\r\n" + str, "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }

        private void get_mbkio_status()
        {
            string temp;
            string an0 = "";
            int n,
            i;
            // Reads the whole 16-point bank as a single ~Wrd value at the bank address derived
            // from VScrollBar_mbkio, for example 70300 when the bar is at 3.
            int bank = VScrollBar_mbkio.Value * 100 + 70000;
            temp = "PR IN(" + bank.ToString() + "~Wrd)";
            if (Telnet.StreamWriteRead1(temp + "\r", ref an0) == WRS.ERROR)
                return;
            try
            {
                // Each bit i drives label i and button i. For example, a reply of "5" sets bits 0
                // and 2, so those labels turn orange, their buttons get Tag 1, and the status
                // reads "&H0005".
                n = int.Parse(an0);
                Label_mbkio_status.Text = "&&H" + n.ToString("X04");
                i = 0;
                do
                {
                    if ((n >> i & 1) != 0)
                    {
                        Label_mbkio[i].ForeColor = Color.Orange;
                        Button_mbkio[i].Tag = 1;
                    }
                    else
                    {
                        Label_mbkio[i].ForeColor = Color.Black;
                        Button_mbkio[i].Tag = 0;
                    }

                    i += 1;
                }
                while (!(i > 15));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                string msg = "受信データ異常 (" + temp + ")\r\n";
                // A parse failure is shown only when invalid_data_check is set; otherwise the
                // previous display stays unchanged.
                if (invalid_data_check)
                    MessageBox.Show(msg + ex.ToString() + "\r----------\r" + an0, "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }

        private void Button_clr_mbkio_Click(object sender, EventArgs e)
        {
            // Same confirm-and-send flow as Button_clr_op_Click, with argument &H4.
            string send_com = "CLR_OUTP &H4";
            string msg;
            string ans = "";
            if (!english)
                msg = "全MBK I/Oエリアをクリアします";
            else
                msg = "Do you want to turn off all I/O area?";
            if (MessageBox.Show(msg, "MPC Monitor", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    Telnet.StreamWriteRead(send_com + "\r", ref ans);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    MessageBox.Show(ex.Message + "\r\n" + send_com, "MPC Monitor");
                    ProjectData.ClearProjectError();
                }
            }
        }

        private void MaskedTextBox_mbkdt_adr_TextChanged(object sender, EventArgs e)
        {
            if (Versioned.IsNumeric(MaskedTextBox_mbkdt_adr.Text))
            {
                // An address outside the scroll bar's range shows a message and resets the text to
                // "0" before the scroll bar value is set. The new text raises this handler again
                // and is checked again there.
                if (int.Parse(MaskedTextBox_mbkdt_adr.Text) > VScrollBar_mbkdt.Maximum | int.Parse(MaskedTextBox_mbkdt_adr.Text) < VScrollBar_mbkdt.Minimum)
                {
                    MessageBox.Show("Out of Range", "MPC Monitor");
                    MaskedTextBox_mbkdt_adr.Text = "0";
                }
                VScrollBar_mbkdt.Value = int.Parse(MaskedTextBox_mbkdt_adr.Text);
            }
        }

        private void task_btn_Click(object sender, EventArgs e)
        {
            string msg = "";
            string ans0 = "";
            try
            {
                // The tag is used directly as the row index, without adding the list's top item
                // index.
                int n = (int)Math.Round(Conversion.Val(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(sender, null, "tag", new object[] { }, null, null, null))));
                string NUM_temp = ListView_task.Items[n].Text;
                Label_task_num.Text = "(TASK " + NUM_temp + ")";
                string P_temp = ListView_task.Items[n].SubItems[1].Text;
                // Rows whose second column has no positive value show "(void)" and send no
                // command.
                if (Conversion.Val(P_temp) > 0)
                {
                    msg = "LIST " + P_temp;
                    Telnet.StreamWriteRead(msg + "\r", ref ans0);
                    // A reply without a tab character is rejected and counted as an error.
                    // Otherwise the tabs are replaced by spaces before the reply is shown.
                    if (ans0.IndexOf("\t") < 0)
                    {
                        MessageBox.Show("Invalid Answer" + "\r\n" + ans0, "MPC Monitor");
                        command_ans_error += 1;
                        return;
                    }

                    ans0 = ans0.Replace("\t", " ");
                    TextBox_task_list.Text = ans0;
                }
                else
                {
                    TextBox_task_list.Text = "(void)";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                MessageBox.Show(ex.Message + "\r\n" + msg, "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }
    }
}
