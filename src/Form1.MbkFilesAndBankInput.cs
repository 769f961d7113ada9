/*
 * Moves MBK data between Shift_JIS files and the device over SerialPort1, one line at a time,
 * waiting for the '\n#' sequence after each command. It shares the process_abort flag with the
 * rest of the form, so a transfer can stop between lines. File_Control_Disable and
 * File_Control_Enable bracket long operations by locking the controls and pausing Timer_Telnet;
 * with mode 0 the disable call also enables the abort button. The bank text boxes turn a typed
 * port number, in byte or bit units, into a scrollbar position and refresh the matching display,
 * and TextBox_Colored highlights whichever box has focus. The list button normalises a start line
 * or label, sends a LIST request over Telnet and keeps a recent-entry history in the combo box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Path of the last MBK file chosen for loading. It pre-fills the open dialog and is
        /// updated only when the dialog returns OK, so a cancelled dialog keeps the previous
        /// choice.
        /// </summary>
        private string my_mbk_file = "";
        /// <summary>
        /// Path of the last MBK file chosen for saving, used the same way as my_mbk_file but by
        /// Mbk_Save's save dialog.
        /// </summary>
        private string gen_filename = "";

        /// <summary>
        /// Sends a chosen MBK file to the device line by line over SerialPort1, after a 0x01
        /// handshake and NEWM, and echoes the device replies into RichTextBox_print. Each send
        /// blocks on ReadTo until the '\n#' sequence arrives, so the device paces the transfer. An
        /// exception from opening, reading or the port ends the transfer with a message box and no
        /// Completed or Aborted line.
        /// </summary>
        private void Mbk_Load()
        {
            List<string> text_line;
            string SerialPort1_line_end = "\n#";
            int line_count = 0;
            string Store_line = string.Empty;
            StringBuilder mbkdata = new StringBuilder();
            OpenFileDialog1.Title = "MBKデータ読込";
            OpenFileDialog1.FileName = my_mbk_file;
            OpenFileDialog1.Filter = "MBK File|*.MBK";
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Application.DoEvents();
                my_mbk_file = OpenFileDialog1.FileName;
                StreamReader reader = null;
                try
                {
                    // The file is decoded as Shift_JIS, the same encoding Mbk_Save writes, so
                    // files saved by Mbk_Save read back with the same characters.
                    reader = new StreamReader(my_mbk_file, Encoding.GetEncoding("shift_jis"));
                    RichTextBox_print.Clear();
                    RichTextBox_print.AppendText("/*** Loading... " + Path.GetFileName(my_mbk_file) + " ***/" + "\r\n");
                    Application.DoEvents();
                    // Sends the single control character 0x01 and blocks until '\n#' arrives. The
                    // text received before that sequence is discarded here.
                    SerialPort1.Write(((char)0x01).ToString());
                    SerialPort1.ReadTo(SerialPort1_line_end);
                    Thread.Sleep(500);
                    MPC_Command("NEWM");
                    // The abort flag is cleared only after the handshake and NEWM, so an abort
                    // requested before this point does not stop the loop below.
                    process_abort = false;
                    while (true)
                    {
                        // Peek returns -1 at end of stream, which ends the loop. An empty file
                        // still gets the handshake and NEWM and reports Completed.
                        if (reader.Peek() < 0) break;
                        string linebuf = reader.ReadLine();
                        // Tabs become spaces before the trim, so tabs at either end are trimmed too
                        // and a line of only tabs counts as blank.
                        linebuf = linebuf.Replace("\t", " ");
                        line_count = checked(line_count + 1);
                        // The running line number, blank lines included, is shown in Label_proc.
                        // DoEvents lets queued UI events run between lines, so the form repaints
                        // and process_abort can change before the check below.
                        Label_proc.Text = Conversions.ToString(line_count);
                        Application.DoEvents();
                        linebuf = linebuf.Trim(' ');
                        // Blank lines are counted but never sent, so they cost no round trip with
                        // the device.
                        if (linebuf.Length > 0)
                        {
                            // Each line is ended with a carriage return only. The reply is read up
                            // to the next '\n#', and ReadTo leaves that sequence out of the
                            // returned text.
                            SerialPort1.Write(linebuf + "\r");
                            Store_line = SerialPort1.ReadTo(SerialPort1_line_end);
                            // Splitting on '\n' and printing from index 1 drops the text before
                            // the first newline. Example: the reply "LINE\r\nERR\r" splits into
                            // "LINE\r" and "ERR\r", and only "ERR\r" is appended; a reply with no
                            // newline prints nothing.
                            text_line = Store_line.Split('\n').ToList();
                            if (text_line.Count() > 1)
                            {
                                var loopTo = checked(text_line.Count() - 1);
                                for (int i = 1; i <= loopTo; i = checked(i + 1))
                                    RichTextBox_print.AppendText(text_line[i]);
                            }
                        }
                        // Abort is checked only after the current line's reply has been read, so
                        // the line in flight always finishes before the loop stops.
                        if (process_abort)
                        {
                            break;
                        }
                    }

                    reader.Close();
                    // Waits one second after closing the file, then writes a status line that ends
                    // with '#'.
                    Thread.Sleep(1000);
                    if (process_abort)
                        RichTextBox_print.AppendText("/*** Aborted ***/" + "\r\n" + "#");
                    else
                    {
                        RichTextBox_print.AppendText("/*** Completed ***/" + "\r\n" + "#");
                    }
                }
                catch (Exception ex)
                {
                    // reader is still null when the StreamReader constructor itself threw, hence
                    // the null-conditional close.
                    reader?.Close();
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// MBKファイル保存
        /// </summary>
        private void Button_mbk_save_Click(object sender, EventArgs e)
        {
            // Mode 0 also enables and focuses the abort button and clears process_abort. The
            // Telnet save then runs with everything else locked, and the controls are restored
            // afterwards.
            File_Control_Disable(0);
            Telnet.Mbk_Save_Telnet();
            File_Control_Enable();
            RichTextBox_print.Focus();
        }

        /// <summary>
        /// Receives the device's MBK data over SerialPort1 with the S_MBK -1 command and writes it
        /// to a Shift_JIS file. The read loop has no normal exit: it ends only when ReadLine or the
        /// abort path throws. The catch block then decides, from the data left on the port, whether
        /// the transfer finished.
        /// </summary>
        private void Mbk_Save()
        {
            string val;
            string SerialPort1_line_end = "\n#";
            string mbkdata = "";
            int line_count = 0;
            SaveFileDialog1.Title = "MBKデータ保存";
            SaveFileDialog1.FileName = gen_filename;
            SaveFileDialog1.Filter = "MBK File|*.MBK";
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Application.DoEvents();
                gen_filename = SaveFileDialog1.FileName;
                try
                {
                    RichTextBox_print.Clear();
                    RichTextBox_print.AppendText("/*** Saving... " + Path.GetFileName(gen_filename) + " ***/" + "\r\n");
                    Application.DoEvents();
                    process_abort = false;
                    // Same 0x01 handshake as in Mbk_Load. Afterwards both port buffers are emptied
                    // so that earlier output is not read as part of the reply.
                    SerialPort1.Write(((char)0x01).ToString());
                    SerialPort1.ReadTo(SerialPort1_line_end);
                    Thread.Sleep(500);
                    SerialPort1.DiscardInBuffer();  // Receive buffer clear
                    SerialPort1.DiscardOutBuffer(); // Send buffer clear
                    SerialPort1.Write("S_MBK -1\r");
                    // The first line after the command is read and discarded; only the lines after
                    // it are stored.
                    val = SerialPort1.ReadLine();
                    while (true)
                    {
                        val = SerialPort1.ReadLine();
                        line_count = checked(line_count + 1);
                        Label_proc.Text = Conversions.ToString(line_count);
                        // Each line loses any CR or LF at its ends and is stored with CRLF, so the
                        // file always uses CRLF line breaks.
                        val = val.Trim(new char[] { '\r', '\n' });
                        mbkdata = mbkdata + val + "\r\n";
                        // On abort the device gets 0x01 and the code waits for its '\n#' before
                        // throwing. The exception message is the Aborted text that the catch block
                        // prints.
                        if (process_abort)
                        {
                            SerialPort1.Write(((char)0x01).ToString());
                            SerialPort1.ReadTo(SerialPort1_line_end);
                            throw new Exception("/*** Aborted ***/");
                        }

                        Application.DoEvents();
                    }
                }
                catch (Exception ex)
                {
                    // After the last newline only the trailing '#' remains. ReadLine cannot return
                    // it, so it stays buffered and ReadExisting picks it up. Leftover text other
                    // than '#' without an abort counts as failure, and no file is written.
                    val = SerialPort1.ReadExisting();
                    if (val.Trim() != "#" & !process_abort)
                        RichTextBox_print.AppendText(ex.Message + "\r\n" + "#");
                    else
                    {
                        // Reached on success or on abort, so an aborted save still writes the
                        // lines gathered so far. The false argument overwrites any existing file.
                        var writer = new StreamWriter(gen_filename, false, Encoding.GetEncoding("shift_jis"));
                        writer.Write(mbkdata);
                        writer.Close();
                        if (process_abort)
                            RichTextBox_print.AppendText(ex.Message + "\r\n" + "#");
                        else
                        {
                            RichTextBox_print.AppendText("/*** Completed ***/" + "\r\n" + "#");
                        }
                    }
                }
            }
        }

        // ===================== GUI =====================

        /// <summary>
        /// ソース実行中のボタン無効
        /// </summary>
        /// <param name="md">0:全disable or 1:全disable0除く</param>
        private void File_Control_Disable(int md)
        {
            // Locks each file and command control and stops Timer_Telnet with Timer_Telnet_Runable
            // cleared. Button_file_abort is changed only when md is 0: it is then enabled and
            // focused, and process_abort is reset. With any other md value the abort button keeps
            // its current state.
            Button_printclear.Focus();   // フォーカスを他のボタンへ
            Timer_Telnet_Runable = false;
            Timer_Telnet.Enabled = false;
            Panel_file.Enabled = false;
            ComboBox_file_beginstep.Enabled = false;
            Button_file_label.Enabled = false;
            Button_file_list.Enabled = false;
            Button_file_next.Enabled = false;
            Button_printclear.Enabled = false;
            Button_prg_run.Enabled = false;
            Button_prg_quit.Enabled = false;
            Button_prg_edit.Enabled = false;
            Button_prg_load.Enabled = false;
            Button_prg_save.Enabled = false;
            Button_pnt_load.Enabled = false;
            Button_pnt_save.Enabled = false;
            Button_mbk_load.Enabled = false;
            Button_mbk_save.Enabled = false;
            Button_PrintMon.Enabled = false;
            Button_MonList.Enabled = false;
            Button_file_command_exec.Enabled = false;
            ComboBox_file_command.Enabled = false;
            Button_file_rtc_disp.Enabled = false;
            Button_file_rtc_adj.Enabled = false;
            Button_file_enter.Enabled = false;
            CheckBox_print.Enabled = false;
            Button_0x0D.Enabled = false;
            Button_0x01.Enabled = false;
            Button_Q.Enabled = false;
            if (md == 0)
            {
                Button_file_abort.Enabled = true;
                Button_file_abort.Focus();
                process_abort = false;
            }
        }

        /// <summary>
        /// ソース終了後のボタン有効
        /// </summary>
        private void File_Control_Enable()
        {
            // Undoes File_Control_Disable: it restarts Timer_Telnet and re-enables each control
            // that method disabled. It also disables Button_file_abort, whichever md was used, and
            // blanks the progress count in Label_proc.
            Timer_Telnet_Runable = true;
            Timer_Telnet.Enabled = true;
            Button_file_abort.Enabled = false;
            Panel_file.Enabled = true;
            ComboBox_file_beginstep.Enabled = true;
            Button_file_label.Enabled = true;
            Button_file_list.Enabled = true;
            Button_file_next.Enabled = true;
            Button_printclear.Enabled = true;
            Button_prg_run.Enabled = true;
            Button_prg_quit.Enabled = true;
            Button_prg_edit.Enabled = true;
            Button_prg_load.Enabled = true;
            Button_prg_save.Enabled = true;
            Button_pnt_load.Enabled = true;
            Button_pnt_save.Enabled = true;
            Button_mbk_load.Enabled = true;
            Button_mbk_save.Enabled = true;
            Button_PrintMon.Enabled = true;
            Button_MonList.Enabled = true;
            Button_file_enter.Enabled = true;
            CheckBox_print.Enabled = true;
            Button_file_rtc_disp.Enabled = true;
            Button_file_rtc_adj.Enabled = true;
            Button_file_command_exec.Enabled = true;
            ComboBox_file_command.Enabled = true;
            Button_0x0D.Enabled = true;
            Button_0x01.Enabled = true;
            Button_Q.Enabled = true;
            Label_proc.Text = "";
        }

        // int check
        private void TextBox_mio_bank_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter the text is parsed. Unparsable text silently returns focus to
            // VScrollBar_mio without a message. A parsed value outside 1–1024 shows a message and
            // clears the box. Escape only moves focus.
            if (e.KeyCode == Keys.Return)
            {
                int work;
                try
                {
                    work = Conversions.ToInteger(TextBox_mio_bank.Text);
                }
                catch (Exception ex)
                {
                    VScrollBar_mio.Focus();
                    return;
                }

                // In bit mode bits are numbered from 1 and grouped eight per port: floor((n+7)/8).
                // Example: bit 8 gives 15/8 = 1.875, floored to port 1; bit 9 gives port 2; bit 0
                // gives 0 and is rejected.
                if (RadioButton_mio_bit.Checked)
                    work = checked((int)Conversion.Int(((double)work + 7) / 8d));
                if (work >= 1 & work <= 1024)
                {
                    VScrollBar_mio.Value = work;
                    mio_number_disp();
                    VScrollBar_mio.Focus();
                }
                else
                {
                    MessageBox.Show("Not Memory I/O port number", "MPC Monitor");
                    TextBox_mio_bank.Text = "";
                }
            }

            if (e.KeyCode == Keys.Escape)
                VScrollBar_mio.Focus();
        }

        private void TextBox_mio_bank_Enter(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), true);  // 背景を色付け
        }

        private void TextBox_mio_bank_Leave(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), false);  // 背景を戻す
        }

        private void TextBox_ip_bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int work;
                int VScrollBar_ip_Value = 0;
                try
                {
                    work = Conversions.ToInteger(TextBox_ip_bank.Text);
                }
                catch (Exception ex)
                {
                    VScrollBar_ip.Focus();
                    return;
                }

                // Here bits start at 0, with eight per port: bit 600 gives 75. Conversion.Int
                // floors, so a negative bit stays negative and is rejected.
                if (RadioButton_ip_bit.Checked)
                    work = checked((int)Conversion.Int(work / 8d));
                // Input ports come in three separate ranges that are packed onto one contiguous
                // scrollbar: 24–47 as is, 72–95 shifted down by 24 to 48–71, and 120 to 72.
                // Example: port 75 becomes position 51.
                if (work >= 24 && work <= 47)
                {
                    VScrollBar_ip_Value = work;
                }
                else if (work >= 72 && work <= 95)
                {
                    VScrollBar_ip_Value = checked(work - 24);
                }
                else if (work == 120)
                {
                    VScrollBar_ip_Value = 72;
                }
                else
                    VScrollBar_ip_Value = 0;
                // 0 is the rejection marker, which works because no accepted port maps to 0.
                if (VScrollBar_ip_Value != 0)
                {
                    VScrollBar_ip.Value = VScrollBar_ip_Value;
                    ip_number_disp();
                    VScrollBar_ip.Focus();
                }
                else
                {
                    MessageBox.Show("Not Input port number", "MPC Monitor");
                    TextBox_ip_bank.Text = "";
                }
            }

            if (e.KeyCode == Keys.Escape)
                VScrollBar_ip.Focus();
        }

        private void TextBox_ip_bank_Enter(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), true);  // 背景を色付け
        }

        private void TextBox_ip_bank_Leave(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), false);  // 背景を戻す
        }

        private void TextBox_op_bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int work;
                int VScrollBar_op_Value = 0;
                try
                {
                    work = Conversions.ToInteger(TextBox_op_bank.Text);
                }
                catch (Exception ex)
                {
                    VScrollBar_op.Focus();
                    return;
                }

                // Same bit conversion as for the input ports: bit 400 gives port 50.
                if (RadioButton_op_bit.Checked)
                    work = checked((int)Conversion.Int(work / 8d));
                // Output ranges: 0–23 unchanged, 48–71 shifted by 24 to 24–47, and 96 to 48.
                // Example: port 50 becomes position 26.
                if (work >= 0 && work <= 23)
                {
                    VScrollBar_op_Value = work;
                }
                else if (work >= 48 && work <= 71)
                {
                    VScrollBar_op_Value = checked(work - 24);
                }
                else if (work == 96)
                {
                    VScrollBar_op_Value = 48;
                }
                else
                    VScrollBar_op_Value = -1;
                // -1 marks rejection here, because port 0 is a valid position.
                if (VScrollBar_op_Value >= 0)
                {
                    VScrollBar_op.Value = VScrollBar_op_Value;
                    op_number_disp();
                    VScrollBar_op.Focus();
                }
                else
                {
                    MessageBox.Show("Not Output port number", "MPC Monitor");
                    TextBox_op_bank.Text = "";
                }
            }

            if (e.KeyCode == Keys.Escape)
                VScrollBar_op.Focus();
        }

        private void TextBox_op_bank_Enter(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), true);  // 背景を色付け
        }

        private void TextBox_op_bank_Leave(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), false);  // 背景を戻す
        }

        private void TextBox_mbkio_bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int work;
                try
                {
                    work = Conversions.ToInteger(TextBox_mbkio_bank.Text);
                }
                catch (Exception ex)
                {
                    VScrollBar_mbkio.Focus();
                    return;
                }

                // MBK port numbers 0–99 are used directly as the scrollbar position; there is no
                // bit mode.
                if (work >= 0 & work <= 99)
                {
                    VScrollBar_mbkio.Value = work;
                    mbkio_number_disp();
                    VScrollBar_mbkio.Focus();
                }
                else
                {
                    MessageBox.Show("Not MBK port number", "MPC Monitor");
                    TextBox_mbkio_bank.Text = "";
                }
            }

            if (e.KeyCode == Keys.Escape)
                VScrollBar_mbkio.Focus();
        }

        private void TextBox_mbkio_bank_Enter(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), true);  // 背景を色付け
        }

        private void TextBox_mbkio_bank_Leave(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), false);  // 背景を戻す
        }

        private void TextBox_cu_out_bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int work;
                try
                {
                    work = Conversions.ToInteger(TextBox_cu_out_bank.Text);
                }
                catch (Exception ex)
                {
                    VScrollBar_cu_out.Focus();
                    return;
                }

                // CUnet numbers carry a 2000 offset that is removed before the bit conversion, so
                // in bit mode the offset applies to the bit number itself. Example: byte entry
                // 2010 gives 10; bit entry 2080 gives 80 and then 10. Entries below 2000 go
                // negative and are rejected.
                work = checked(work - 2000);
                if (RadioButton_cuop_bit.Checked)
                    work = checked((int)Conversion.Int(work / 8d));
                if (work >= 0 & work <= 511)
                {
                    VScrollBar_cu_out.Value = work;
                    cunet_out_number_disp();
                    VScrollBar_cu_out.Focus();
                }
                else
                {
                    MessageBox.Show("Not CUnet port number", "MPC Monitor");
                    TextBox_cu_out_bank.Text = "";
                }
            }

            if (e.KeyCode == Keys.Escape)
                VScrollBar_cu_out.Focus();
        }

        private void TextBox_cu_out_bank_Enter(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), true);  // 背景を色付け
        }

        private void TextBox_cu_out_bank_Leave(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), false);  // 背景を戻す
        }

        private void TextBox_cu_in_bank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int work;
                try
                {
                    work = Conversions.ToInteger(TextBox_cu_in_bank.Text);
                }
                catch (Exception ex)
                {
                    VScrollBar_cu_in.Focus();
                    return;
                }

                // Same offset and bit conversion as the CUnet output box, with the same 0–511
                // range.
                work = checked(work - 2000);
                if (RadioButton_cuip_bit.Checked)
                    work = checked((int)Conversion.Int(work / 8d));
                if (work >= 0 & work <= 511)
                {
                    VScrollBar_cu_in.Value = work;
                    cunet_in_number_disp();
                    VScrollBar_cu_in.Focus();
                }
                else
                {
                    MessageBox.Show("Not CUnet port number", "MPC Monitor");
                    TextBox_cu_in_bank.Text = "";
                }
            }

            if (e.KeyCode == Keys.Escape)
                VScrollBar_cu_in.Focus();
        }

        private void TextBox_cu_in_bank_Enter(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), true);  // 背景を色付け
        }

        private void TextBox_cu_in_bank_Leave(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), false);  // 背景を戻す
        }

        private void TextBox_mbkdt_adr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int work;
                try
                {
                    work = Conversions.ToInteger(TextBox_mbkdt_adr_move.Text);
                }
                catch (Exception ex)
                {
                    VScrollBar_mbkdt.Focus();
                    return;
                }

                // The lower limit follows VScrollBar_mbkdt.Minimum and the upper limit is fixed at
                // 8150. mbkdt_adr_move parses the same text again itself.
                if (work >= VScrollBar_mbkdt.Minimum & work <= 8150)
                    mbkdt_adr_move();
                else
                {
                    MessageBox.Show("Out of MBK DT Address", "MPC Monitor");
                    TextBox_mbkdt_adr_move.Text = "";
                }
            }

            if (e.KeyCode == Keys.Escape)
                VScrollBar_mbkdt.Focus();
        }

        /// <summary>
        /// Scrolls the MBK data list to the address typed in TextBox_mbkdt_adr_move and refreshes
        /// it with mbk_number_disp. An address above 8150 minus the list's item count is pulled
        /// back to 8150 − count + 1. Example: with 20 items, 8140 is above 8130 and becomes 8131,
        /// while 8130 is kept as is.
        /// </summary>
        private void mbkdt_adr_move()
        {
            int work = Conversions.ToInteger(TextBox_mbkdt_adr_move.Text);
            if (checked(8150 - ListView_mbk.Items.Count) < work)
                work = checked(8150 - ListView_mbk.Items.Count + 1);
            VScrollBar_mbkdt.Value = work;
            mbk_number_disp();
            VScrollBar_mbkdt.Focus();
        }

        /// <summary>
        /// MBK Address Textボックスの背景を変更
        /// </summary>
        private void TextBox_mbkdt_adr_Enter(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), true);  // 背景を色付け
        }

        private void TextBox_mbkdt_adr_Leave(object sender, EventArgs e)
        {
            TextBox_Colored(RuntimeHelpers.GetObjectValue(sender), false);  // 背景を戻す
        }

        /// <summary>
        /// Highlights (mode true) or restores (mode false) the box passed as sender, using late
        /// binding so that any control with these properties can use it. Entering turns the text
        /// red, selects all of it so typing replaces the value, switches to a single border and
        /// shows the Enter prompt in ToolStripStatusLabel5 in Japanese or English. Leaving resets
        /// the colours and border and blanks that label.
        /// </summary>
        private void TextBox_Colored(object sender, bool mode)
        {
            if (mode)
            {
                NewLateBinding.LateSet(sender, null, "ForeColor", new object[] { Color.Red }, null, null);
                NewLateBinding.LateSet(sender, null, "SelectionStart", new object[] { 0 }, null, null);
                NewLateBinding.LateSet(sender, null, "SelectionLength", new object[] { RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(sender, null, "TextLength", new object[0], null, null, null)) }, null, null);
                NewLateBinding.LateSet(sender, null, "BorderStyle", new object[] { BorderStyle.FixedSingle }, null, null);
                ToolStripStatusLabel5.ForeColor = Color.Red;
                ToolStripStatusLabel5.Font = new Font(ToolStripStatusLabel5.Font, FontStyle.Bold);
                if (!english) 
                    ToolStripStatusLabel5.Text = " Enterで確定";
                else
                {
                    ToolStripStatusLabel5.Text = " Press Enter to decide";
                }

                // Lets the new look and status text paint at once.
                Application.DoEvents();
            }
            else
            {
                NewLateBinding.LateSet(sender, null, "BackColor", new object[] { Color.FromKnownColor(KnownColor.Window) }, null, null);
                NewLateBinding.LateSet(sender, null, "ForeColor", new object[] { Color.FromKnownColor(KnownColor.WindowText) }, null, null);
                NewLateBinding.LateSet(sender, null, "BorderStyle", new object[] { BorderStyle.Fixed3D }, null, null);
                ToolStripStatusLabel5.Text = "";
            }
        }

        private void ListView_vari_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
        }

        private void RadioButton_mbkdt_Lng_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every check-state change, so the MBK display is redrawn both when this
            // option becomes checked and when it becomes unchecked.
            mbk_number_disp();
        }

        // ====================================================================================
        private void CheckBox_TopMost_CheckedChanged(object sender, EventArgs e)
        {
            // TopMost follows the checkbox only while Button_Start reads exactly "Stop"
            // (case-sensitive comparison). In any other state, changing the checkbox leaves
            // TopMost as it is.
            if (Operators.CompareString(Button_Start.Text, "Stop", false) == 0)
            {
                if (CheckBox_TopMost.Checked)
                    TopMost = true;
                else
                {
                    TopMost = false;
                }
            }
        }

        private void RadioButton_op_bit_Click(object sender, EventArgs e)
        {
            // Clicking a bit/byte option moves focus to its number box, where the Enter handler
            // selects the existing text for retyping.
            TextBox_op_bank.Focus();
        }

        private void RadioButton_ip_bit_Click(object sender, EventArgs e)
        {
            TextBox_ip_bank.Focus();
        }

        private void RadioButton_mio_bit_Click(object sender, EventArgs e)
        {
            TextBox_mio_bank.Focus();
        }

        private void RadioButton_cuop_bit_Click(object sender, EventArgs e)
        {
            TextBox_cu_out_bank.Focus();
        }

        private void RadioButton_cuip_bit_Click(object sender, EventArgs e)
        {
            TextBox_cu_in_bank.Focus();
        }

        private void ListView_mbk_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Blocks resizing of the MBK columns: the new width is set back to the current width
            // and the change is cancelled.
            e.NewWidth = ListView_mbk.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }

        // ======================================================================

        private void ListView_mbk_MouseUp(object sender, MouseEventArgs e)
        {
            // Returns focus to the MBK scrollbar after a click in the list.
            VScrollBar_mbkdt.Focus();
        }

        private void Button_file_list_Click(object sender, EventArgs e)
        {
            // Requests a listing from a start line or label over Telnet, and keeps
            // ComboBox_file_beginstep as a recent-entry list with the newest entry first. Returns
            // at once while IsEventProcessing is set, and otherwise calls SetEventProcessing
            // first. When the combo list is dropped down, the click only closes it.
            if (IsEventProcessing)
                return;
            SetEventProcessing();

            if (ComboBox_file_beginstep.DroppedDown)
                ComboBox_file_beginstep.DroppedDown = false;
            else
            {
                // リスト開始要求
                CheckBox_print.Checked = true;
                Button_file_list.Enabled = false;

                string Begin_Step;
                // A single-line selection in the print box becomes the start step. A trimmed
                // selection that still contains a newline is refused before the box is cleared.
                if (RichTextBox_print.SelectionLength > 0)
                {
                    string work_selectedtext = RichTextBox_print.SelectedText.Trim();
                    if (work_selectedtext.IndexOf("\n") >= 0)
                    {
                        MessageBox.Show("選択範囲が正しくありません", "MPC Monitor");
                        Button_file_list.Enabled = true;
                        RichTextBox_print.Focus();
                        return;
                    }

                    ComboBox_file_beginstep.Text = RichTextBox_print.SelectedText;
                }

                RichTextBox_print.Clear();
                Begin_Step = ComboBox_file_beginstep.Text.Trim();
                if (Operators.CompareString(Begin_Step, "", false) == 0)
                {
                    MessageBox.Show("開始行番号またはラベルを指定してください", "MPC Monitor");
                    Button_file_list.Enabled = true;
                    ComboBox_file_beginstep.Focus();
                }
                else if (Operators.CompareString(Begin_Step, "", false) != 0)
                {
                    try
                    {
                        // 2020/03/23	rem	種々のラベルの正規化処理を行う
                        Begin_Step = Begin_Step.Replace(":", "");    // : は消す
                        int icchi = Begin_Step.IndexOf("/*");
                        if (icchi > 0)  // コメント部分を消す
                            Begin_Step = Begin_Step.Substring(0, icchi);
                        icchi = Begin_Step.IndexOf("'");
                        if (icchi > 0)
                            Begin_Step = Begin_Step.Substring(0, icchi);
                        Begin_Step = Begin_Step.Trim();
                        // If normalisation leaves an empty string (input ":" for example),
                        // indexing the first character throws, and the catch reports the error
                        // together with the step text.
                        if (Operators.CompareString(Conversions.ToString(Begin_Step[0]), "*", false) != 0)
                        {
                            if (!Versioned.IsNumeric(Begin_Step))
                                Begin_Step = "*" + Begin_Step; // 先頭文字'*'以外はラベル確定のため'*'を付加する
                        }

                        // LIST * x をマスタ側が受け付けないため，数値を指定しておく
                        Telnet.StreamWrite("LIST " + Begin_Step + " 10" + "\r"); // とりあえず表示しておく
                        var loopTo1 = checked(ComboBox_file_beginstep.Items.Count - 1);
                        for (int i = loopTo1; i >= 0; i = checked(i + -1))
                        {
                            string label = Conversions.ToString(ComboBox_file_beginstep.Items[i]);
                            if (Operators.CompareString(label, Begin_Step, false) == 0 | label.IndexOf("/**") == 0)
                                ComboBox_file_beginstep.Items.RemoveAt(i);
                        }

                        // Adds a slot at the end, shifts each entry down by one and puts the step
                        // at index 0. Example: ["*A", "100"] with step "100" becomes ["*A"], then
                        // ["*A", ""], then ["*A", "*A"], and finally ["100", "*A"].
                        ComboBox_file_beginstep.Items.Add("");
                        var loopTo2 = checked(ComboBox_file_beginstep.Items.Count - 1);
                        for (int i = loopTo2; i >= 1; i = checked(i + -1))
                            ComboBox_file_beginstep.Items[i] = RuntimeHelpers.GetObjectValue(ComboBox_file_beginstep.Items[checked(i - 1)]);
                        ComboBox_file_beginstep.Items[0] = Begin_Step;
                        ComboBox_file_beginstep.Text = Begin_Step;
                        // Button_file_next is enabled only after a listing request has been sent.
                        Button_file_next.Enabled = true;
                    }

                    catch (Exception ex)
                    {
                        // On failure the combo text is cleared and the list button re-enabled. The
                        // return skips the stopwatch restart below.
                        MessageBox.Show(ex.Message + "\r\n" + Begin_Step, "MPC Monitor");
                        ComboBox_file_beginstep.Text = "";  // clear command
                        Button_file_list.Enabled = true;
                        RichTextBox_print.Focus();   // フォーカスを他のボタンへ
                        return;
                    }
                    Button_file_list.Enabled = true;
                    RichTextBox_print.Focus();   // フォーカスを他のボタンへ
                    // Global_Stopwatch restarts only on the path where a LIST request was sent.
                    Global_Stopwatch.Restart();
                }
            }
        }
    }
}
