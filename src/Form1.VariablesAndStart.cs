/*
 * Implements the monitor form's polling and control handlers for a controller reached over a TCP
 * text connection. The polling routines send "PR" or "PRA" query lines through the Telnet helpers
 * and write the replies into the task and variable ListView rows. Other handlers set variable
 * values and adjust the controller's clock. Button_Start_Click opens the socket and stream and
 * starts the timers, so it must run before any exchange. The fields shared across methods are the
 * english flag, invalid_data_check, command_ans_error and command_ans_count. The variable loops
 * stop as soon as Button_Start.Text reads "Start" again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Walks the eight rows of ListView_task and reads each row's task number from column 0.
        /// For each it sends one "PR MBK(addr~Lng) TASK(n)" query and expects exactly two
        /// space-separated numbers back, which go into subitems 1 and 2. Bad replies raise
        /// command_ans_error. A wrong field count throws only when invalid_data_check is set, and
        /// otherwise ends the scan quietly. Any exception is shown together with the last command
        /// and reply.
        /// </summary>
        private void get_task_step_number()
        {
            string command_send = "";
            string command_ans = "";
            int i;
            string[] array;
            const int tstep_low = 7836;
            const int tstep_high = 7772;
            const int MBank = 2;
            string MBK = "~Lng";

            try
            {
                int tmpInt = (int)Math.Round(Microsoft.VisualBasic.Conversion.Val(ListView_task.Items[0].Text));
                for (i = 0; i <= 7; i++)
                {
                    int tasknum = (int)Math.Round(Microsoft.VisualBasic.Conversion.Val(ListView_task.Items[i].Text));
                    int tstep_addr;
                    // Tasks 0–31 and 32 and up map to two address ranges, each with two words per
                    // task. For example, task 5 gives 5*2+7836 = 7846 and task 33 gives
                    // (33-32)*2+7772 = 7774.
                    if (tasknum > 31) tstep_addr = (tasknum - 32) * MBank + tstep_high; else tstep_addr = tasknum * MBank + tstep_low;
                    command_send = "PR MBK(" + tstep_addr + MBK + ") TASK(" + tasknum + ")";
                    // A failed exchange breaks out of the loop, so this row and all later rows
                    // keep their old values.
                    if (Telnet.StreamWriteRead1(command_send + "\r", ref command_ans) == WRS.ERROR) break;
                    array = command_ans.Split(' ');
                    // The reply must split into exactly two fields. Any other count is treated as
                    // a bad reception.
                    if (array.Count() != 2)
                    {
                        string err_message;
                        if (english == false) err_message = "受信データ異常 (" + command_send + ")\r\n"; else
                        {
                            err_message = "The number of received data is abnormal.\r\n";
                        }
                        err_message = err_message + "array count: " + array.Count() + "\r\n";
                        command_ans_error += 1;
                        // The thrown exception is caught by the handler below, which shows it in a
                        // message box. Without invalid_data_check, the method simply returns and
                        // leaves the remaining rows unread.
                        if (invalid_data_check) throw new Exception(err_message);
                        return;
                    }
                    // The non-short-circuit & evaluates both checks. A row is updated only when
                    // both fields are numeric; otherwise only the error counter grows.
                    if (Information.IsNumeric(array[0]) & Information.IsNumeric(array[1]))
                    {
                        ListView_task.Items[i].SubItems[1].Text = array[0];
                        ListView_task.Items[i].SubItems[2].Text = array[1];
                    }
                    else
                    {
                        command_ans_error += 1;
                    }

                    // Lets the UI process pending messages between the blocking queries so the
                    // form stays responsive during the scan.
                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex + "\r-----------\r" + command_send + "\r" + command_ans, "MPC Monitor");
            }
        }

        /// <summary>
        /// The sender's Tag holds the row index, so Tag "3" copies row 3's name and value into the
        /// edit boxes. Blank rows are ignored. Focus then moves to the value box, ready for
        /// Button_variset_Click.
        /// </summary>
        private void vari_btn_Click(object sender, EventArgs e)
        {
            int i = (int)Math.Round( Microsoft.VisualBasic.Conversion.Val(((Control)sender).Tag));
            if (ListView_vari.Items[i].Text.Trim() == "") return;
            TextBox_variset_name.Text = ListView_vari.Items[i].Text;
            TextBox_variset_value.Text = ListView_vari.Items[i].SubItems[1].Text;
            TextBox_variset_value.Focus();
        }

        /// <summary>
        /// Checking the box marks every named row among the first eight for polling. Unchecking
        /// clears all eight rows, including unnamed ones.
        /// </summary>
        private void vari_check_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            if (((CheckBox)sender).Checked)
            {
                for (i = 0; i <= 7; i++)
                {
                    if (ListView_vari.Items[i].Text != "") ListView_vari.Items[i].Checked = true;
                }
            }
            else
            {
                for (i = 0; i <= 7; i++)
                    ListView_vari.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Unchecking the selected row before a rename keeps get_vari_value and
        /// get_local_vari_value from polling a half-edited name.
        /// </summary>
        private void ListView_vari_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (ListView_vari.SelectedItems.Count > 0) ListView_vari.Items[ListView_vari.SelectedItems[0].Index].Checked = false;
        }

        /// <summary>
        /// Polls the checked rows of ListView_vari whose names contain no '#'; names with '#' are
        /// left to get_local_vari_value. Each name must be one token and is queried as "PR name".
        /// Names containing '$' are fetched as strings through StreamWriteRead_str1, and all others
        /// through StreamWriteRead1. The result is written into subitem 1. Unchecked rows have
        /// their value cleared, and vari_check_cont ends up as the number of checked rows visited.
        /// </summary>
        private void get_vari_value()
        {
            string req;
            string command_ans = "";
            string err_message;
            int i;
            string[] a;
            string vari_name;
            // This splitter also includes "." in addition to the separators used for local
            // variables, so a dotted name is rejected here.
            string[] vari_splitter = new[] { " ", ",", ":", ";", "." };

            try
            {
                vari_check_cont = 0;
                req = "";
                for (i = 0; i <= 7; i++)
                {
                    // Button_Start reads "Start" once the connection is stopped, which ends the
                    // poll partway through the rows.
                    if (Button_Start.Text == "Start")
                    {
                        break;
                    }
                    if (ListView_vari.Items[i].Checked)
                    {
                        vari_check_cont = vari_check_cont + 1;
                        vari_name = ListView_vari.Items[i].Text.Trim();
                        if (vari_name != "")
                        {
                            if (vari_name.IndexOf("#") < 0)
                            {
                                a = vari_name.Split(vari_splitter, StringSplitOptions.None);
                                // A single piece means the name held none of the separator
                                // strings. Anything else falls to the error messages below.
                                if (a.Count() == 1)
                                {
                                    req = "PR " + a[0];
                                    if (a[0].IndexOf('$') >= 0)
                                    {
                                        // Any WRS.ERROR from the exchange abandons the whole poll,
                                        // not just this row.
                                        if (Telnet.StreamWriteRead_str1(req + "\r", ref command_ans) == WRS.ERROR) return;
                                    }
                                    else
                                    {
                                        if (Telnet.StreamWriteRead1(req + "\r", ref command_ans) == WRS.ERROR) return;
                                    }

                                    if (a[0].IndexOf('$') >= 0)
                                    {
                                        // The first character of a string reply is dropped before
                                        // the characters are converted for display.
                                        string received = command_ans.Substring(1);
                                        string converted = "";
                                        if (vari_digit_dec.Checked)
                                        {
                                            for (int i1 = 0, loopTo = received.Length - 1; i1 <= loopTo; i1++)
                                            {
                                                // In decimal mode, a character is escaped only when
                                                // Shift_JIS encodes it in one byte and its code is
                                                // 27 or less, or 224 or more. For example, a
                                                // carriage return (code 13) becomes "{0D}", while
                                                // ordinary and double-byte characters pass through
                                                // unchanged.
                                                if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(received[i1].ToString()) == 1 & (Strings.Asc(received[i1]) <= 27 | Strings.Asc(received[i1]) >= 224)) converted = converted + "{" + string.Format("{0:X2}", Strings.Asc(received[i1])) + "}"; else
                                                {
                                                    converted = converted + received[i1];
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string hex;
                                            for (int i1 = 0, loopTo1 = received.Length - 1; i1 <= loopTo1; i1++)
                                            {
                                                // In hex mode, every character is escaped. When the
                                                // code formats wider than two digits, the text from
                                                // the fifth hex digit on is kept, so "FFFF8140"
                                                // becomes "{8140}".
                                                hex = string.Format("{0:X2}", Strings.Asc(received[i1]));
                                                if (hex.Length == 2)
                                                    converted = converted + "{" + hex + "}";
                                                else
                                                    converted = converted + "{" + hex.Substring(4) + "}";
                                            }
                                        }

                                        command_ans = converted;
                                    }
                                    else
                                    {
                                        // A numeric reply is abandoned, with one more error
                                        // counted, when the shared command_ans_count is above 2.
                                        if (command_ans_count > 2)
                                        {
                                            command_ans_error += 1;
                                            return;
                                        }
                                    }

                                    // String variables and decimal mode show the reply text as
                                    // received. Only the hex path below reformats the number.
                                    if (vari_digit_dec.Checked | a[0].IndexOf('$') >= 0)
                                    {
                                        if (a[0].IndexOf('$') < 0)
                                        {
                                            var arry = command_ans.Trim().Split(' ');
                                            for (int i1 = 0, loopTo1 = arry.Length - 1; i1 <= loopTo1; i1++)
                                            {
                                                if (!Information.IsNumeric(arry[i1]))
                                                {
                                                    err_message = "受信データ異常 (" + req + ")\r\n";
                                                    // Without invalid_data_check, a non-numeric token is
                                                    // ignored and the reply is still displayed.
                                                    if (invalid_data_check) throw new Exception(err_message);
                                                }
                                            }
                                        }
                                        ListView_vari.Items[i].SubItems[1].Text = command_ans;
                                    }
                                    else
                                    {
                                        var arry = command_ans.Split(' ');
                                        for (int i1 = 0, loopTo = arry.Length - 1; i1 <= loopTo; i1++)
                                        {
                                            if(!Information.IsNumeric(arry[i1]))
                                            {
                                                err_message = "受信データ異常 (" + req + ")\r\n";
                                                if (invalid_data_check) throw new Exception(err_message);
                                            }
                                        }

                                        // A single value is shown as an eight-digit hex literal.
                                        // For example, 255 becomes "&H000000FF" and -1 becomes
                                        // "&HFFFFFFFF". Multi-value replies are shown as received.
                                        if (arry.Length == 1)
                                            ListView_vari.Items[i].SubItems[1].Text = "&H" + int.Parse(command_ans).ToString("X8");
                                        else
                                        {
                                            ListView_vari.Items[i].SubItems[1].Text = command_ans;
                                        }
                                    }
                                }
                                else
                                {
                                    // A name split by a separator that starts with "PR" gets the
                                    // "PR not needed" message; any other gets the illegal
                                    // character message.
                                    if (string.Compare((vari_name).ToUpper(), 0, "PR", 0, 2) == 0)
                                    {
                                        if (english == false) err_message = "不正なパラメータ \"" + vari_name + "\"\r\nPRINT, PR, PRX, PRA は不要です"; else
                                        {
                                            err_message =
                                                "Invalid parameter. \"" + vari_name +
                                                "\"\r\nPRINT, PR, PRX and PRA are unnecessary.";
                                        }
                                    }
                                    else
                                    {
                                        if (english == false) err_message = "不正なキャラクタがあります \"" + vari_name + "\"\r\n"; else
                                        {
                                            err_message = "Illegal character exists. \"" + vari_name + "\"\r\n";
                                        }
                                    }

                                    System.Windows.Forms.MessageBox.Show(err_message, "MPC Monitor");
                                    // The row is unchecked so the same bad name is not reported
                                    // again on every poll.
                                    ListView_vari.Items[i].Checked = false;
                                }
                            }
                        }
                        else
                        {
                            // A checked row with a blank name is unchecked rather than queried.
                            ListView_vari.Items[i].Checked = false;
                        }
                    }
                    else
                    {
                        // Unchecked rows lose any value left over from an earlier poll.
                        ListView_vari.Items[i].SubItems[1].Text = "";
                    }

                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex + "\r----------\r" + command_ans, "MPC Monitor");
            }
        }

        /// <summary>
        /// Polls checked rows written as "name_#task", the form for local variables, and sends "PRA
        /// name task". For example, "CNT_#3" becomes "PRA CNT_ 3". Each failed check shows its own
        /// message and unchecks the row. The checks after it still run, so one name can produce
        /// several messages. The query is sent only if the row is still checked at the end.
        /// </summary>
        private void get_local_vari_value()
        {
            string req;
            string command_ans = "";
            string err_message;
            int i;
            string[] a;
            string vari_name;
            // Unlike get_vari_value's splitter, this one has no "." entry.
            string[] vari_splitter = new[] { " ", ",", ":", ";" };
            try
            {
                for (i = 0; i <= 7; i++)
                {
                    if (Button_Start.Text == "Start")
                    {
                        break;
                    }
                    if (ListView_vari.Items[i].Checked)
                    {
                        vari_name = ListView_vari.Items[i].Text.Trim();
                        if (vari_name.IndexOf("#") >= 0)
                        {
                            a = vari_name.Split('#');
                            a[0] = a[0].Trim();
                            a[1] = a[1].Trim();
                            if (a.Count() != 2)
                            {
                                if (english == false) System.Windows.Forms.MessageBox.Show("パラメータの数が不正 \"" + vari_name + "\"", "MPC Monitor"); else
                                {
                                    System.Windows.Forms.MessageBox.Show("Invalid parameter. \"" + vari_name + "\"",
                                        "MPC Monitor");
                                }
                                ListView_vari.Items[i].Checked = false;
                            }

                            if (string.Compare(a[1].Trim(), "") == 0)
                            {
                                if (english == false) System.Windows.Forms.MessageBox.Show("ローカル変数を参照するタスク指定が無い \"" + vari_name + "\"",
                                    "MPC Monitor");
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(
                                        "You need to specify the task number. \"" + vari_name + "\"", "MPC Monitor");
                                }

                                ListView_vari.Items[i].Checked = false;
                            }

                            // A local variable name must end in an underscore, as in "CNT_".
                            if (string.Compare(a[0].Substring(a[0].Length - 1, 1), "_") != 0)
                            {
                                if (english == false) System.Windows.Forms.MessageBox.Show("ローカル変数ではないと思われます \"" + vari_name + "\"",
                                    "MPC Monitor");
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show(
                                        "It is not a local variable. \"" + vari_name + "\"", "MPC Monitor");
                                }

                                ListView_vari.Items[i].Checked = false;
                            }

                            var arry = a[0].Split(vari_splitter, StringSplitOptions.None);
                            if (arry.Count() > 1)
                            {
                                if (english == false) System.Windows.Forms.MessageBox.Show("不正なキャラクタがあります \"" + vari_name + "\"",
                                    "MPC Monitor");
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Illegal character exists. \"" + vari_name +
                                                                         "\"", "MPC Monitor");
                                }

                                ListView_vari.Items[i].Checked = false;
                            }

                            arry = a[1].Split(vari_splitter, StringSplitOptions.None);
                            if (arry.Count() > 1)
                            {
                                if (english == false) System.Windows.Forms.MessageBox.Show("不正なキャラクタがあります \"" + vari_name + "\"",
                                    "MPC Monitor");
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("Illegal character exists. \"" + vari_name +
                                                                         "\"", "MPC Monitor");
                                }

                                ListView_vari.Items[i].Checked = false;
                            }

                            // Any earlier validation failure has unchecked the row, which skips
                            // the query.
                            if (ListView_vari.Items[i].Checked)
                            {
                                req = "PRA " + a[0] + " " + a[1];
                                if (Telnet.StreamWriteRead1(req + "\r", ref command_ans) == WRS.ERROR) return;
                                arry = command_ans.Split(' ');
                                for (int i1 = 0, loopTo1 = arry.Length - 1; i1 <= loopTo1; i1++)
                                {
                                    if(!Information.IsNumeric(arry[i1]))
                                    {
                                        err_message = "受信データ異常 (" + req + ")\r\n";
                                        if (invalid_data_check) throw new Exception(err_message);
                                    }
                                }

                                // The trimmed reply is stored in the form-level command_ans field.
                                // Its line count goes into command_ans_count, which other routines
                                // also read. More than two lines counts as an error and ends the
                                // poll.
                                this.command_ans = command_ans.Trim(new[] { ' ', '\r', '\n' });
                                arry = this.command_ans.Split('\n');
                                command_ans_count = arry.Count();
                                if (command_ans_count > 2)
                                {
                                    command_ans_error += 1;
                                    return;
                                }

                                // Decimal mode shows the reply as is. Otherwise it is parsed as an
                                // int and shown as "&H" with eight hex digits.
                                if (vari_digit_dec.Checked)
                                    ListView_vari.Items[i].SubItems[1].Text = command_ans;
                                else
                                {
                                    ListView_vari.Items[i].SubItems[1].Text =
                                        "&H" + int.Parse(command_ans).ToString("X8");
                                }
                            }
                        }
                    }

                    Application.DoEvents();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex + "\r----------\r" + command_ans, "MPC Monitor");
            }
        }

        /// <summary>
        /// F2 unchecks the selected row and then starts label editing, so the row is not polled
        /// while it is renamed.
        /// </summary>
        private void ListView_vari_KeyDown(object sender, KeyEventArgs e)
        {
            if (ListView_vari.SelectedItems.Count > 0)
            {
                if (e.KeyData == Keys.F2)
                {
                    ListView_vari.Items[ListView_vari.SelectedItems[0].Index].Checked = false;
                    ListView_vari.Items[ListView_vari.SelectedItems[0].Index].BeginEdit();
                }
            }
        }

        /// <summary>
        /// Writes a value to a controller variable. Names containing '$' are refused outright. The
        /// name and the value must each be one non-empty token with none of the separators,
        /// including "=". The command becomes "PRA name task value" for a '#' name, or "name=value"
        /// otherwise; for example, name "A" and value "10" send "A=10". The reply is read into
        /// null_variable and discarded, and only exceptions are shown.
        /// </summary>
        private void Button_variset_Click(object sender, EventArgs e)
        {
            string null_variable = "";
            string req;
            string ss, name;
            string[] arry;
            string[] vari_splitter = new[] { " ", ",", ":", ";", "=" };
            name = TextBox_variset_name.Text.Trim();
            if (name.IndexOf('$') >= 0)
            {
                if (english == false) System.Windows.Forms.MessageBox.Show("文字列変数は参照のみ", "MPC Monitor");
                else
                {
                    System.Windows.Forms.MessageBox.Show("Can not modify character string", "MPC Monitor");
                }
            }
            else
            {
                arry = name.Split(vari_splitter, StringSplitOptions.None);
                if (arry.Count() > 1 | string.Compare(name, "") == 0)
                {
                    if (english == false) System.Windows.Forms.MessageBox.Show("不正な変数名", "MPC Monitor"); else
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid variable name", "MPC Monitor");
                    }
                }
                else
                {
                    ss = TextBox_variset_value.Text.Trim();
                    arry = ss.Split(vari_splitter, StringSplitOptions.None);
                    if (arry.Count() > 1 | string.Compare(ss, "") == 0)
                    {
                        if (english == false) System.Windows.Forms.MessageBox.Show("不正な値", "MPC Monitor"); else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid value", "MPC Monitor");
                        }
                    }
                    else
                    {
                        if (name.IndexOf("#") > -1)
                        {
                            // Splitting "CNT_#3" on '#' gives "CNT_" and "3", so value 7 sends
                            // "PRA CNT_ 3 7".
                            arry = name.Split('#');
                            req = "PRA " + arry[0] + " " + arry[1] + " " + ss;
                        }
                        else if (name.IndexOf("$") > -1) req = name + "=\"" + ss + "\"";
                        else
                        {
                            req = name + "=" + ss;
                        }

                        try
                        {
                            Telnet.StreamWriteRead(req + "\r", ref null_variable);
                        }
                        catch (Exception exc)
                        {
                            System.Windows.Forms.MessageBox.Show(exc.Message + "\r\n" + req, "MPC Monitor");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the controller's date and time with one PR command and shows the reply in
        /// Label_rtc. A reply longer than two lines, as counted in command_ans_count, is counted as
        /// an error, and the label keeps its old text.
        /// </summary>
        private void get_rtc()
        {
            string command = "PR DATE$(1) TIME$(1)";


            // The avoid_invalid_data_check flag is set right before each MPC_Command call in this
            // file.
            avoid_invalid_data_check = true;
            var result = MPC_Command(command);
            if(command_ans_count >2)
            {
                command_ans_error += 1;
            }
            else
            {
                Label_rtc.Text = result;
            }
        }

        private void get_ver()
        {
            // The version is fetched only while the label is empty, so it is requested once per
            // session after the first success.
            if (Label_mpvver.Text.Trim() != "") return;
            avoid_invalid_data_check = true;
            Label_mpvver.Text = MPC_Command("PR VER$");
        }

        /// <summary>
        /// Sets the controller clock from the PC clock with two SET_RTC commands, date first and
        /// then time. Each value is "&amp;H" followed by the decimal digits of its parts. The
        /// format specifiers apply to already-padded strings, so the padding comes from the
        /// ToString calls.
        /// </summary>
        private void Button_rtc_adj_Click(object sender, EventArgs e)
        {
            string command = "";
            string D = string.Format("&H{0:0000}{1:00}{2:00}",
                DateTime.Now.Year.ToString("D4"),
                DateTime.Now.Month.ToString("D2"),
                DateTime.Now.Day.ToString("D2"));
            // The hour is padded to four digits, so 9:05:30 becomes "&H00090530", matching the
            // eight-digit length of the date value.
            string T = string.Format("&H{0:0000}{1:00}{2:00}",
                DateTime.Now.Hour.ToString("D4"),
                DateTime.Now.Minute.ToString("D2"),
                DateTime.Now.Second.ToString("D2"));

            try
            {
                command = "SET_RTC " + D;
                MPC_Command(command);
                command = "SET_RTC " + T;
                MPC_Command(command);
                if (english == false) Microsoft.VisualBasic.Interaction.MsgBox(D + "\r\n" + T + "\r\nに設定しました。", Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null); else
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("The RTC was adjusted at \r\n" + D + "\r\n" + T,
                        Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message + "\r\n" + command, "MPC Monitor");
            }
        }

        /// <summary>
        /// Rebuilds the ComboBox_RR choices for the selected item. The five RR(..._A) entries are
        /// always added. A numeric selection below 10 adds 17 more, so "3" yields 22 entries, while
        /// "12" or a non-numeric text yields only the first five.
        /// </summary>
        private void ComboBox_pgsel_SelectedIndexChanged(object sender, EventArgs e)
        {
            selected_pg = ComboBox_pgsel.Text;
            ComboBox_RR.Items.Clear();
            ComboBox_RR.Items.Add("RR(ALL_A)");
            ComboBox_RR.Items.Add("RR(X_A)");
            ComboBox_RR.Items.Add("RR(Y_A)");
            ComboBox_RR.Items.Add("RR(U_A)");
            ComboBox_RR.Items.Add("RR(Z_A)");
            if (Information.IsNumeric(selected_pg))
            {
                if (Conversions.ToDouble(selected_pg) < 10d)
                {
                    ComboBox_RR.Items.Add("LMT(0)");
                    ComboBox_RR.Items.Add("HPT(0)");
                    ComboBox_RR.Items.Add("PGE(0)");
                    ComboBox_RR.Items.Add("RR(ALL_E)");
                    ComboBox_RR.Items.Add("RR1(0)");
                    ComboBox_RR.Items.Add("RR1(X_A)");
                    ComboBox_RR.Items.Add("RR1(Y_A)");
                    ComboBox_RR.Items.Add("RR1(U_A)");
                    ComboBox_RR.Items.Add("RR1(Z_A)");
                    ComboBox_RR.Items.Add("RR3(X_A)");
                    ComboBox_RR.Items.Add("RR3(Y_A)");
                    ComboBox_RR.Items.Add("RR3(U_A)");
                    ComboBox_RR.Items.Add("RR3(Z_A)");
                    ComboBox_RR.Items.Add("RR3(X_A,1)");
                    ComboBox_RR.Items.Add("RR3(Y_A,1)");
                    ComboBox_RR.Items.Add("RR3(U_A,1)");
                    ComboBox_RR.Items.Add("RR3(Z_A,1)");
                }
            }
        }

        /// <summary>
        /// Jumps the point list to a point number typed by the user. Text that is non-numeric or
        /// below 1 is rejected and cleared. After the scroll value is set, pnt_number_disp redraws
        /// the rows.
        /// </summary>
        private void Button_pntmove_Click(object sender, EventArgs e)
        {
            int moveval;
            int MaxRawCount;
            MaxRawCount = ListView_pnt.Items.Count;
            if (!Information.IsNumeric(TextBox_pntmove.Text) || Conversions.ToInteger(TextBox_pntmove.Text) < 1)
            {
                System.Windows.Forms.MessageBox.Show("Out of Point Number", "MPC Monitor");
                TextBox_pntmove.Text = "";
                return;
            }
            moveval = Conversions.ToInteger(TextBox_pntmove.Text);
            // The target line is clamped so that a full page of rows (MaxRawCount) still fits
            // below it. Any larger value goes to Maximum - MaxRawCount + 1.
            if ((VScrollBar_pnt.Maximum - MaxRawCount) > (moveval - 1))
            {
                // For example, with Maximum 1000 and 20 visible rows, 500 scrolls to 500, while
                // 990 fails the test and is clamped to 981.
                VScrollBar_pnt.Value = moveval;
            }
            else
            {
                VScrollBar_pnt.Value = VScrollBar_pnt.Maximum - MaxRawCount + 1;
            }
            pnt_number_disp();
            VScrollBar_pnt.Focus();
        }

        /// <summary>
        /// Toggles the connection. In the "Start" state it parses "host[:port]", starts the user
        /// timeout timer and begins an asynchronous connect. It then blocks until that timer is no
        /// longer enabled. On success it opens the stream, saves the window handle and starts the
        /// polling timers. In the "Stop" state it only relabels the button, which is the signal the
        /// polling loops check.
        /// </summary>
        private void Button_Start_Click(object sender, EventArgs e)
        {
            MMC_Exist = false;
            Button_Start.Enabled = false;
            ToolStripStatusLabel3.Text = "";
            string SelAdr = ComboBox_IpAdr.Text.Trim();
            string addrs = SelAdr;
            string prt = "23";
            // "host:10023" gives port 10023, while a bare "host" or "host:" keeps port 23.
            if (SelAdr.IndexOf(":") >= 0)
            {
                addrs = SelAdr.Substring(0, SelAdr.IndexOf(":"));
                prt = SelAdr.Substring(SelAdr.IndexOf(":") + 1);
                if (string.Compare(prt,"")==0) prt = "23";
            }
            // The handler is taken off before it is attached, so it stays attached once however
            // often the button is clicked.
            UserTimeoutTime.Elapsed -= UserTimeoutTime_Elapsed;
            UserTimeoutTime.Elapsed += UserTimeoutTime_Elapsed;
            // The user timeout interval, taken from Serial_Readtimeout in milliseconds, bounds how
            // long the wait below lasts.
            UserTimeoutTime.Interval = Conversions.ToDouble(Serial_Readtimeout);
            UserTimeoutTime.Start();
            try
            {
                clntSockParams.addrs = addrs;
                clntSockParams.prt = Conversions.ToInteger(prt);
                if (string.Compare(Button_Start.Text, "Start") == 0)
                {
                    // reset response time
                    ResponseTime = 0;

                    RichTextBox_print.Font = new System.Drawing.Font("ＭＳ ゴシック", print_font_size);
                    Panel_ComPort.Enabled = false;
                    // Removing the entry before inserting it keeps the address history free of
                    // duplicates and puts the latest address first.
                    ComboBox_IpAdr.Items.Remove(SelAdr);
                    ComboBox_IpAdr.Items.Insert(0, SelAdr);
                    ComboBox_IpAdr.Text = SelAdr;

                    CMD = 0;
                    TabControl1.SelectedIndex = tab_file;
                    TabChangeAllow = false;
                    Application.DoEvents();
                    clientSocket = new System.Net.Sockets.TcpClient();
                    clientSocket.SendTimeout = 1000;
                    clientSocket.ReceiveTimeout = 1000;
                    clientSocket.BeginConnect(addrs, Conversions.ToInteger(prt),
                        ConnectionReturned, clntSockParams);
                    // The wait sleeps on the UI thread in 500 ms steps. The form does not repaint
                    // until the timer is no longer enabled.
                    while (UserTimeoutTime.Enabled)
                        System.Threading.Thread.Sleep(500);

                    // A null clientSocket after the wait is reported as a connection timeout, and
                    // the address panel is enabled again.
                    if (clientSocket == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Connection time out", "MPC Monitor");
                        Panel_ComPort.Enabled = true;
                    }
                    else
                    {
                        TabControl1.Enabled = true;
                        RichTextBox_print.Text = "Connected \r";
                        ToolStripStatusLabel9.Text = clientSocket.Client.LocalEndPoint.ToString();
                        MyStreamA = clientSocket.GetStream();
                        TextBox_hwd.Text = Conversions.ToString(TextBox_hwd.Handle.ToInt32());
                        // The handle of TextBox_hwd is written as decimal text to
                        // MPC_Monitor_hwd.txt. The file is stored in the application data folder
                        // with "_Telnet" removed from the path, and the file is overwritten each
                        // time.
                        string fpath = AppDataPath.Replace("_Telnet", "");
                        if (!System.IO.Directory.Exists(fpath)) System.IO.Directory.CreateDirectory(fpath);
                        var sw = new System.IO.StreamWriter(fpath + @"\MPC_Monitor_hwd.txt", false,
                            System.Text.Encoding.GetEncoding("shift_jis"));
                        sw.Write(TextBox_hwd.Text);
                        sw.Close();
                        Button_Start.Text = "Stop";
                        Timer_Telnet_Runable = true;
                        // Telnet_SendWait sets the polling timer's period, and
                        // Timer_Telnet_Runable is raised before the timer is enabled.
                        Timer_Telnet.Interval = Conversions.ToInteger(Telnet_SendWait);
                        Timer_Telnet.Enabled = true;
                        Timer_StarFlick.Interval = 500;
                        Timer_StarFlick.Enabled = true;
                        Global_Stopwatch.Reset();
                        if (CheckBox_TopMost.Checked) TopMost = true;
                    }
                }
                else
                {
                    Button_Start.Text = "Start";
                }

                // Re-enabled here on both the start and stop paths, after the button was disabled
                // at the top of the click.
                Button_Start.Enabled = true;
                Button_Start.Focus();
            }
            catch (Exception exc)
            {
                // Any failure shows the full exception and re-enables the button. The Start/Stop
                // text is left as it was at that point.
                System.Windows.Forms.MessageBox.Show(exc.ToString());
                Button_Start.Enabled = true;
            }
        }
    }
}
