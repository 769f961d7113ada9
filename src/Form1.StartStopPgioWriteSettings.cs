/*
 * Connects the monitor to an MPC controller and keeps the form in step with the controller's
 * replies. Start_Stop toggles a session. On start it opens the serial port from the chosen COM
 * number and port mode, asks check_mpc_ver for the controller's version and model, sizes the point
 * list to that model and starts Timer1; on stop it hands the teardown to Stop_Proc. check_mpc_ver1
 * runs the same probe over Telnet, and pg_select records the program number that get_pgio_status
 * selects before it reads point P(0), a chosen register, limit and home bits, and axis counters
 * into labels. The point scroll handlers number five list rows from the scroll position, and
 * Write_Settings saves the form state as key:=value lines in a Shift_JIS file.
 */
namespace VB2010_MPC_Monitor
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on each press of Button_Start, and the caption, "Start" or "Stop", decides whether
        /// a session opens or ends. The work is split into two try blocks: the first opens the
        /// serial port and the second talks to the controller, and each has its own error message.
        /// Both blocks test the caption because neither changes it until the connection is
        /// confirmed.
        /// </summary>
        private void Start_Stop()
        {
            string text;
            try
            {
                if (Operators.CompareString(this.Button_Start.Text, "Start", false) == 0)
                {
                    // A COM number that is not numeric, including empty combo text, stops here
                    // before any control is disabled, so the form stays as it was.
                    if (!Versioned.IsNumeric(this.ComboBox_PortNumber.Text))
                    {
                        MessageBox.Show("Select COM Number", "MPC Monitor");
                        return;
                    }
                    // The button and menus stay disabled while the port opens and the controller
                    // is probed. The end of the method enables the button again.
                    this.Button_Start.Enabled = false;
                    this.OptionToolStripMenuItem.Enabled = false;
                    this.COMPortSearchToolStripMenuItem.Enabled = false;
                    this.RichTextBox_print.Clear();
                    this.RichTextBox_print.ScrollBars = RichTextBoxScrollBars.None;
                    this.RichTextBox_print.ScrollBars = RichTextBoxScrollBars.Both;
                    this.TextBox_log.Clear();
                    // Maps the port mode choice to a port kind and a baud rate. Index 0 gives
                    // mpc_port 1 at 38400 baud, index 1 gives mpc_port 1 at 115200, and index 2
                    // gives mpc_port 0 at 38400. No selection (index -1) or any other index
                    // throws, and the catch below reports it as "Select MPC Port".
                    switch (this.ComboBox_mpccom.SelectedIndex)
                    {
                        case 0:
                            this.mpc_port = 1;
                            this.mpc_baud = 0x9600;
                            break;

                        case 1:
                            this.mpc_port = 1;
                            this.mpc_baud = 0x1c200;
                            break;

                        case 2:
                            this.mpc_port = 0;
                            this.mpc_baud = 0x9600;
                            break;

                        default:
                            throw new Exception("Select MPC Port");
                    }
                    // The port name is "COM" plus the typed number, e.g. 3 becomes "COM3". The
                    // line settings are fixed at 8 data bits, no parity, one stop bit and no
                    // handshake, and text passes as Shift_JIS.
                    this.SerialPort1.PortName = "COM" + this.ComboBox_PortNumber.Text;
                    this.SerialPort1.BaudRate = this.mpc_baud;
                    this.SerialPort1.DataBits = 8;
                    this.SerialPort1.ReadBufferSize = 0x2000;
                    this.SerialPort1.Parity = Parity.None;
                    this.SerialPort1.Handshake = Handshake.None;
                    this.SerialPort1.StopBits = StopBits.One;
                    this.SerialPort1.Encoding = Encoding.GetEncoding("Shift_JIS");
                    // Serial_Readtimeout is converted on each start, so a non-integer setting
                    // throws here and is reported before the port opens.
                    this.SerialPort1.ReadTimeout = Conversions.ToInteger(this.Serial_Readtimeout);
                    // Open throws if the port is absent or already in use, and the catch below
                    // then shows the message and ends the session.
                    this.SerialPort1.Open();
                    // This method sets TopMost only here, after a successful open, and never
                    // clears it.
                    if (this.CheckBox_TopMost.Checked)
                    {
                        this.TopMost = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the port setup lands here. mpc_port is zeroed and Stop_Proc is
                // called, and the return skips the button re-enable and the timeout-count reset at
                // the end of the method.
                ProjectData.SetProjectError(ex);
                text = ex.Message + "\r\n";
                MessageBox.Show(text, "MPC Monitor");
                this.mpc_port = 0;
                this.Stop_Proc();
                ProjectData.ClearProjectError();
                return;
            }
            try
            {
                if (Operators.CompareString(this.Button_Start.Text, "Start", false) == 0)
                {
                    // Waits 100 ms after opening the port before the first command is sent.
                    Thread.Sleep(100);
                    // In mpc_port 1 mode, an empty line and then "CMD$" are sent through
                    // MPC_Command, the file tab is enabled and the log box is disabled. mpc_port 0
                    // does the reverse. Each mode writes a Japanese note into TextBox_log or
                    // RichTextBox_print saying that pane cannot be used in this connection mode.
                    if (this.mpc_port == 1)
                    {
                        this.MPC_Command("");
                        this.MPC_Command("CMD$");
                        this.ToolStripStatusLabel4.Text = "[CMD$]";
                        this.GroupBox_log.Enabled = false;
                        this.TabControl1.TabPages[this.tab_file].Enabled = true;
                        this.TextBox_log.Text = "Program Port接続で使用できません。";
                    }
                    else
                    {
                        this.GroupBox_log.Enabled = true;
                        this.TabControl1.TabPages[this.tab_file].Enabled = false;
                        this.RichTextBox_print.Text = " User Port接続で使用できません。";
                    }
                    // A failed probe has already shown its own message, so only Stop_Proc is
                    // called here. Returning from inside the try skips the re-enable at the end of
                    // the method.
                    if (!this.check_mpc_ver())
                    {
                        this.Stop_Proc();
                        return;
                    }
                    else
                    {
                        // check_mpc_ver leaves mpc_type at 2200, 2000, 1000 or 0, so exactly one
                        // of these four blocks runs. The point maximum is 32000 for 2200, 20000
                        // for 2000, and 7000 for 1000 or an unknown model. The scroll bar maximum
                        // is that value plus 2, e.g. 32002.
                        if (this.mpc_type == 0x898)
                        {
                            this.TextBox_pntmax.Text = Conversions.ToString(0x7d00);
                            this.Label_pntmax.Text = "(Max " + Conversions.ToString(0x7d00) + ")";
                            this.VScrollBar_pnt.Maximum = checked((int) Math.Round(Conversion.Val(this.TextBox_pntmax.Text) + 2d));
                        }
                        if (this.mpc_type == 0x7d0)
                        {
                            this.TextBox_pntmax.Text = Conversions.ToString(0x4e20);
                            this.Label_pntmax.Text = "(Max " + Conversions.ToString(0x4e20) + ")";
                            this.VScrollBar_pnt.Maximum = checked((int) Math.Round(Conversion.Val(this.TextBox_pntmax.Text) + 2d));
                        }
                        if (this.mpc_type == 0x3e8)
                        {
                            this.TextBox_pntmax.Text = Conversions.ToString(0x1b58);
                            this.Label_pntmax.Text = "(Max " + Conversions.ToString(0x1b58) + ")";
                            this.VScrollBar_pnt.Maximum = checked((int) Math.Round(Conversion.Val(this.TextBox_pntmax.Text) + 2d));
                        }
                        if (this.mpc_type == 0)
                        {
                            this.TextBox_pntmax.Text = Conversions.ToString(0x1b58);
                            this.Label_pntmax.Text = "(Max " + Conversions.ToString(0x1b58) + ")";
                            this.VScrollBar_pnt.Maximum = checked((int) Math.Round(Conversion.Val(this.TextBox_pntmax.Text) + 2d));
                        }
                        // Shows model and version as the controller reported them, e.g. type 2000
                        // and version 20130 give "Connect to MPC-2000 Ver20130".
                        this.ToolStripStatusLabel2.Text = "Connect to MPC-" + Conversions.ToString(this.mpc_type) + " Ver" + Conversions.ToString(this.mpc_ver);
                        // In mpc_port 0 mode, a Japanese hint in the status bar asks the user to
                        // press Stop before running commands from another tool, because doing so
                        // gives an error.
                        if (this.mpc_port == 0)
                        {
                            this.ToolStripStatusLabel1.Text = "  FTMWでコマンドを実行するときは Stop して下さい。エラーになります。";
                        }
                        // The caption changes to "Stop" only here, so the next press takes the
                        // else branch below. command_ans_error is reset and Timer1 starts with a
                        // 50 ms interval.
                        this.Button_Start.Text = "Stop";
                        this.TabControl1.Enabled = true;
                        this.Panel_ComPort.Enabled = false;
                        this.command_ans_error = 0;
                        this.Timer1.Interval = 50;
                        this.Timer1.Enabled = true;
                        this.timer_runable = true;
                    }
                }
                else
                {
                    // With the caption at "Stop", the button is disabled while Stop_Proc ends the
                    // session, and the end of this method enables it again.
                    this.Button_Start.Enabled = false;
                    this.Stop_Proc();
                }
            }
            catch (Exception ex2)
            {
                // An error while talking to the controller, such as a read timeout, ends the
                // session the same way as a port failure. The message adds Japanese questions
                // asking whether the MPC is running and whether the PC COM and MPC port settings
                // match.
                ProjectData.SetProjectError(ex2);
                this.mpc_port = 0;
                this.Stop_Proc();
                text = ex2.Message + "\r\nMPC は動作していますか。\r\n";
                text = text + "PC COM, MPC Port は合っていますか。";
                MessageBox.Show(text, "MPC Monitor");
                ProjectData.ClearProjectError();
            }
            // Reached after success, after the Stop path and after the second catch.
            // Total_TimeOut_Count is reset here.
            this.Button_Start.Enabled = true;
            this.Total_TimeOut_Count = 0;
        }

        /// <summary>
        /// Reads the controller's version from MBK(8053) and its model from MBK(8054) over the
        /// serial link through MPC_Command. It returns false only when a read fails or a reply is
        /// not an integer, after showing a message. An unrecognised model still returns true, with
        /// mpc_type set to 0.
        /// </summary>
        private bool check_mpc_ver()
        {
            string str = "";
            int num = 0;
            try
            {
                // The version read is tried up to three times. After the third non-numeric reply
                // num reaches 3, and the throw ends the loop with "リトライ失敗" (retry failed). An
                // exception from MPC_Command itself skips the retries and goes straight to the
                // catch.
                while (true)
                {
                    str = this.MPC_Command("PR MBK(8053)");
                    if (Versioned.IsNumeric(str))
                    {
                        break;
                    }
                    num = checked(num + 1);
                    if (num > 2)
                    {
                        throw new Exception("リトライ失敗");
                    }
                }
                this.mpc_ver = Conversions.ToInteger(str);
                // The model read has no retry. A non-integer reply makes ToInteger throw, and the
                // catch reports it as a failed version check.
                this.mpc_type = Conversions.ToInteger(this.MPC_Command("PR MBK(8054)"));
            }
            catch (Exception error)
            {
                ProjectData.SetProjectError(error);
                string text = error.Message + "\r\nMPC のバージョン確認ができませんでした。\r\nMPC は動作していますか。\r\n";
                text = text + "PC COM, MPC Port は合っていますか。";
                MessageBox.Show(text, "MPC Monitor");
                // DoEvents processes pending window messages after the message box closes and
                // before false is returned to the caller.
                Application.DoEvents();
                ProjectData.ClearProjectError();
                return false;
            }
            // Models other than 1000, 2000 and 2200 are folded to 0, which Start_Stop treats like
            // 1000 when it sets the point maximum.
            switch (this.mpc_type)
            {
                case 0x3e8:
                case 0x7d0:
                case 0x898:
                    return true;
            }
            this.mpc_type = 0;
            return true;
        }

        // Telnet twin of check_mpc_ver: version and model through Telnet, then the point maximum
        // and the status bar as Start_Stop sets them. 20130 (Ver 2.01.30) gives major 201, minor 30.
        private bool check_mpc_ver1()
        {
            string str = "";
            int num = 0;
            // With no_version_check set, nothing is read, and mpc_ver, mpc_type, the point maximum
            // and the status text keep their previous values.
            if (this.no_version_check)
            {
                return true;
            }
            try
            {
                while (true)
                {
                    // A retry is counted both for a WRS.ERROR result and for a non-numeric reply.
                    // Three failures in a row throw the retry message in the language chosen by
                    // english.
                    if ((Telnet.StreamWriteRead1("PR MBK(8053)\r", ref str) != WRS.ERROR) && Versioned.IsNumeric(str))
                    {
                        break;
                    }
                    num = checked(num + 1);
                    if (num > 2)
                    {
                        throw new Exception(this.english ? "Retry failed" : "リトライ失敗");
                    }
                }
                this.mpc_ver = Conversions.ToInteger(str);
                // str is emptied so that, if the second exchange writes no reply, ToInteger sees
                // an empty string and throws instead of reading the version again as the model. A
                // bad reply shows up only through that conversion.
                str = "";
                Telnet.StreamWriteRead1("PR MBK(8054)\r", ref str);
                this.mpc_type = Conversions.ToInteger(str);
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                string text = exception.Message + (this.english ? "\r\nThe MPC version could not be checked.\r\nIs the MPC running?" : "\r\nMPC のバージョン確認ができませんでした。\r\nMPC は動作していますか。");
                MessageBox.Show(text, "MPC Monitor");
                Application.DoEvents();
                ProjectData.ClearProjectError();
                return false;
            }
            // Splits the version into its hundreds and its last two digits.
            this.mpc_major_ver = this.mpc_ver / 100;
            this.mpc_minor_ver = this.mpc_ver % 100;
            // Folds unknown models to 0, the same test as the switch in check_mpc_ver, written
            // with non-short-circuit | on the three comparisons.
            if (!(this.mpc_type == 0x3e8 | this.mpc_type == 0x7d0 | this.mpc_type == 0x898))
            {
                this.mpc_type = 0;
            }
            // Uses the same mapping as the four blocks in Start_Stop: 2200 gives 32000, 2000 gives
            // 20000, and anything else (1000 or 0) gives 7000.
            int pntmax = (this.mpc_type == 0x898) ? 0x7d00 : ((this.mpc_type == 0x7d0) ? 0x4e20 : 0x1b58);
            this.TextBox_pntmax.Text = Conversions.ToString(pntmax);
            this.Label_pntmax.Text = "(Max " + Conversions.ToString(pntmax) + ")";
            // The text just written is parsed back through Val, so the scroll bar maximum follows
            // the same rule as Button_pntmax_set_Click: the value plus 2.
            this.VScrollBar_pnt.Maximum = checked((int) Math.Round(Conversion.Val(this.TextBox_pntmax.Text) + 2d));
            this.ToolStripStatusLabel2.Text = "Connect to MPC-" + Conversions.ToString(this.mpc_type) + " Ver" + Conversions.ToString(this.mpc_ver);
            return true;
        }

        /// <summary>
        /// Polls one program's I/O state over Telnet and writes it into labels, splitting each
        /// reply on single spaces and using the fields by position. A WRS.ERROR from any exchange
        /// returns at once and leaves the remaining labels as they were. A malformed reply adds one
        /// to command_ans_error and throws into the catch only when invalid_data_check is set; the
        /// catch shows the exception and the last raw reply.
        /// </summary>
        private void get_pgio_status()
        {
            string str;
            string str2 = "";
            // When selected_pg is empty or not numeric, as pg_select leaves it when no number is
            // chosen, the three groups are disabled and the point and counter labels are blanked,
            // with no Telnet traffic.
            if (!Versioned.IsNumeric(this.selected_pg))
            {
                this.GroupBox_pg_io.Enabled = false;
                this.GroupBox_pntP0.Enabled = false;
                this.GroupBox_Counter.Enabled = false;
                this.Label_pnt0X.Text = "-";
                this.Label_pnt0Y.Text = "-";
                this.Label_pnt0U.Text = "-";
                this.Label_pnt0Z.Text = "-";
                this.Label_CounterX.Text = "-";
                this.Label_CounterY.Text = "-";
                this.Label_CounterU.Text = "-";
                this.Label_CounterZ.Text = "-";
            }
            else
            {
                // Programs above 9 keep the P(0) and register readouts but lose the I/O and
                // counter groups, and the limit, home and counter reads further down are skipped
                // for them.
                if (Conversions.ToDouble(this.selected_pg) > 9)
                {
                    this.GroupBox_pg_io.Enabled = false;
                    this.GroupBox_Counter.Enabled = false;
                    this.Label_CounterX.Text = "-";
                    this.Label_CounterY.Text = "-";
                    this.Label_CounterU.Text = "-";
                    this.Label_CounterZ.Text = "-";
                }
                else
                {
                    this.GroupBox_pg_io.Enabled = true;
                    this.GroupBox_Counter.Enabled = true;
                }
                this.GroupBox_pntP0.Enabled = true;
                string[] strArray;
                try
                {
                    // "PG n" is sent first on every poll so that the PR commands after it refer to
                    // the selected program.
                    str = "PG " + this.selected_pg;
                    if (Telnet.StreamWriteRead1(str + "\r", ref str2) == WRS.ERROR)
                    {
                        return;
                    }
                    str = "PR P(0)";
                    if (Telnet.StreamWriteRead1(str + "\r", ref str2) == WRS.ERROR)
                    {
                        return;
                    }
                    // A reply with fewer than four fields makes the index access throw, and the
                    // catch reports it whatever invalid_data_check says. Four numeric fields fill
                    // X, Y, U and Z in that order.
                    strArray = str2.Split(new char[] {' '});
                    if ((Versioned.IsNumeric(strArray[0]) & Versioned.IsNumeric(strArray[1])) &
                        (Versioned.IsNumeric(strArray[2]) & Versioned.IsNumeric(strArray[3])))
                    {
                        this.Label_pnt0X.Text = strArray[0];
                        this.Label_pnt0Y.Text = strArray[1];
                        this.Label_pnt0U.Text = strArray[2];
                        this.Label_pnt0Z.Text = strArray[3];
                    }
                    else
                    {
                        string str3 = "受信データ異常 (" + str + ")\r\n";
                        str3 = str3 + "array count: " + strArray.Count<string>().ToString() + "\r\n";
                        this.command_ans_error = checked(this.command_ans_error + 1);
                        if (this.invalid_data_check)
                        {
                            throw new Exception(str3);
                        }
                    }
                    // Prints whatever expression ComboBox_RR holds and shows the first field as
                    // eight hex digits, e.g. 255 becomes "000000FF" and -1 becomes "FFFFFFFF".
                    str = "PR " + this.ComboBox_RR.Text.Trim();
                    if (Telnet.StreamWriteRead1(str + "\r", ref str2) == WRS.ERROR)
                    {
                        return;
                    }
                    strArray = str2.Split(new char[] {' '});
                    if (Versioned.IsNumeric(strArray[0]))
                    {
                        this.Label_RR.Text = Conversions.ToInteger(strArray[0]).ToString("X8");
                    }
                    else
                    {
                        string str4;
                        str4 = "受信データ異常 (" + str + ")\r\n";
                        // "Error2" marks the label, so a bad register reply stays visible even
                        // when no exception is thrown.
                        this.Label_RR.Text = "Error2";
                        this.command_ans_error = checked(this.command_ans_error + 1);
                        if (this.invalid_data_check)
                        {
                            throw new Exception(str4);
                        }
                    }
                    if (Conversions.ToDouble(this.selected_pg) <= 9)
                    {
                        int num5;
                        int num6;
                        // One command returns both words: field 0 drives the limit labels and
                        // field 1 the home labels. int.Parse throws on a non-numeric field, which
                        // goes to the catch.
                        str = "PR LMT(0) HPT(0)";
                        if (Telnet.StreamWriteRead1(str + "\r", ref str2) == WRS.ERROR)
                        {
                            return;
                        }
                        strArray = str2.Split(new char[] {' '});
                        int num = int.Parse(strArray[0]);
                        // Walks bit positions 2 to 28 and jumps 5 to 10, 13 to 18 and 21 to 26, so
                        // it tests bits 2-4, 10-12, 18-20 and 26-28, three bits in each byte of
                        // the word. Label_pglmt must have entries at those indices. A set bit
                        // turns its label lime and a clear bit turns it black.
                        num5 = 2;
                        do
                        {
                            if (num5 == 5)
                            {
                                num5 = 10;
                            }
                            if (num5 == 13)
                            {
                                num5 = 0x12;
                            }
                            if (num5 == 0x15)
                            {
                                num5 = 0x1a;
                            }
                            // Testing against 0 rather than 1 keeps the check right for a negative
                            // word, where % 2 yields -1 for a set bit.
                            if ((num >> num5) % 2 != 0)
                            {
                                this.Label_pglmt[num5].ForeColor = Color.Lime;
                            }
                            else
                            {
                                this.Label_pglmt[num5].ForeColor = Color.Black;
                            }
                            num5 = checked(num5 + 1);
                        } while (num5 <= 0x1c);
                        num = int.Parse(strArray[1]);
                        // Visits bits 0, 1, 3 and 6 of each byte, that is 0, 1, 3, 6, 8, 9, 11,
                        // 14, 16, 17, 19, 22, 24, 25, 27 and 30. Each jump skips the positions
                        // between them, and Label_pghpt needs entries at every visited index.
                        num6 = 0;
                        do
                        {
                            if (num6 == 2)
                            {
                                num6 = 3;
                            }
                            if (num6 == 4)
                            {
                                num6 = 6;
                            }
                            if (num6 == 7)
                            {
                                num6 = 8;
                            }
                            if (num6 == 10)
                            {
                                num6 = 11;
                            }
                            if (num6 == 12)
                            {
                                num6 = 14;
                            }
                            if (num6 == 15)
                            {
                                num6 = 0x10;
                            }
                            if (num6 == 0x12)
                            {
                                num6 = 0x13;
                            }
                            if (num6 == 0x14)
                            {
                                num6 = 0x16;
                            }
                            if (num6 == 0x17)
                            {
                                num6 = 0x18;
                            }
                            if (num6 == 0x1a)
                            {
                                num6 = 0x1b;
                            }
                            if (num6 == 0x1c)
                            {
                                num6 = 30;
                            }
                            if ((num >> num6) % 2 != 0)
                            {
                                this.Label_pghpt[num6].ForeColor = Color.Lime;
                            }
                            else
                            {
                                this.Label_pghpt[num6].ForeColor = Color.Black;
                            }
                            num6 = checked(num6 + 1);
                        } while (num6 <= 30);
                        // Counters are read only while CheckBox_CounterEnable is ticked and are
                        // shown as "-" otherwise. A WRS.ERROR here leaves the counter labels
                        // unchanged. A reply with four fields that are not all numeric only adds
                        // one to command_ans_error and never throws.
                        if (this.CheckBox_CounterEnable.Checked)
                        {
                            str = "PR X(-1) Y(-1) U(-1) Z(-1)";
                            if (Telnet.StreamWriteRead1(str + "\r", ref str2) != WRS.ERROR)
                            {
                                strArray = str2.Split(new char[] {' '});
                                if ((Versioned.IsNumeric(strArray[0]) & Versioned.IsNumeric(strArray[1])) &
                                    (Versioned.IsNumeric(strArray[2]) & Versioned.IsNumeric(strArray[3])))
                                {
                                    this.Label_CounterX.Text = strArray[0];
                                    this.Label_CounterY.Text = strArray[1];
                                    this.Label_CounterU.Text = strArray[2];
                                    this.Label_CounterZ.Text = strArray[3];
                                }
                                else
                                {
                                    this.command_ans_error = checked(this.command_ans_error + 1);
                                }
                            }
                        }
                        else
                        {
                            this.Label_CounterX.Text = "-";
                            this.Label_CounterY.Text = "-";
                            this.Label_CounterU.Text = "-";
                            this.Label_CounterZ.Text = "-";
                        }
                    }
                    return;
                }
                catch (Exception error)
                {
                    ProjectData.SetProjectError(error);
                    // Shows the full exception text, a separator line, and str2, the last raw
                    // reply received.
                    MessageBox.Show(error.ToString() + "\r" + "----------\r" + str2, "MPC Monitor");
                    ProjectData.ClearProjectError();
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the program number typed in ComboBox_pgsel, but only while the point tab is
        /// selected. selected_pg is cleared first, so a non-numeric entry or a failure on the PG
        /// command leaves it empty, and get_pgio_status then blanks its labels. Clicking
        /// Button_pntmax_set applies the scroll bar maximum from TextBox_pntmax again each time.
        /// </summary>
        private void pg_select()
        {
            string str = "";
            string str2 = "";
            try
            {
                if (this.TabControl1.SelectedIndex == this.tab_pnt)
                {
                    this.selected_pg = "";
                    if (Versioned.IsNumeric(this.ComboBox_pgsel.Text))
                    {
                        str = "PG " + this.ComboBox_pgsel.Text;
                        Telnet.StreamWriteRead(str + "\r", ref str2);
                        this.selected_pg = this.ComboBox_pgsel.Text;
                    }
                    this.Button_pntmax_set.PerformClick();
                }
            }
            catch (Exception error)
            {
                ProjectData.SetProjectError(error);
                MessageBox.Show(error.Message + "\r\n" + str, "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Sends the clicked button's caption plus a carriage return as the command, so the caption
        /// is the command text. Because it reads sender, any button wired to this handler sends its
        /// own caption.
        /// </summary>
        private void Button_h_on0_Click(object sender, EventArgs e)
        {
            string text = ((Button) sender).Text;
            string s = "";
            try
            {
                Telnet.StreamWriteRead(text + "\r", ref s);
            }
            catch (Exception error)
            {
                ProjectData.SetProjectError(error);
                MessageBox.Show(error.Message + "\r\n" + text, "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Numbers the first five rows of ListView_pnt from the scroll position, e.g. NewValue 10
        /// labels them 10 to 14. The list must hold at least five items. NewValue gives the
        /// position the scroll is moving to, and focus then returns to the scroll bar.
        /// </summary>
        private void VScrollBar_pnt_Scroll(object sender, ScrollEventArgs e)
        {
            int num = 0;
            do
            {
                this.ListView_pnt.Items[num].Text = Conversions.ToString(checked(e.NewValue + num));
                num = checked(num + 1);
            } while (num <= 4);
            this.VScrollBar_pnt.Focus();
        }

        /// <summary>
        /// Numbers the rows the same way as the scroll handler but from VScrollBar_pnt.Value, for
        /// refreshes that do not come from a scroll event.
        /// </summary>
        private void pnt_number_disp()
        {
            int num = 0;
            do
            {
                this.ListView_pnt.Items[num].Text = Conversions.ToString(checked(this.VScrollBar_pnt.Value + num));
                num = checked(num + 1);
            } while (num <= 4);
        }

        private void Button_pntmax_set_Click(object sender, EventArgs e)
        {
            // Val reads the leading number and gives 0 for text that does not start with one, so
            // "7000" sets 7002 and "abc" sets 2. A value beyond the int range makes the checked
            // cast throw.
            this.VScrollBar_pnt.Maximum = checked((int)Math.Round(Conversion.Val(this.TextBox_pntmax.Text) + 2.0));
        }

        /// <summary>
        /// Builds the settings text again in TextBox_settings, then overwrites
        /// MPC_Monitor_Settings.txt in the common application data folder with it. Each
        /// SelectedText assignment inserts at the caret, which starts at 0 after Clear and moves
        /// past each insertion, so lines come out in the order written here. Every line is a key,
        /// ":=", one value and CRLF.
        /// </summary>
        private void Write_Settings()
        {
            try
            {
                this.TextBox_settings.Clear();
                this.TextBox_settings.SelectedText = "COM:=" + this.ComboBox_PortNumber.Text + "\r\n";
                this.TextBox_settings.SelectedText = "PNTMAX:=" + this.TextBox_pntmax.Text + "\r\n";
                if (this.RadioButton_tasksize_wrd.Checked)
                    this.TextBox_settings.SelectedText = "PRGSIZE:=WRD\r\n";
                else
                    this.TextBox_settings.SelectedText = "PRGSIZE:=LNG\r\n";
                // Exactly eight VARIABLE lines, 00 to 07, are written from trimmed text, so
                // ListView_vari must have at least eight items.
                for (var e = 0; e <= 7; e = checked(e + 1))
                {
                    this.TextBox_settings.SelectedText = "VARIABLE" + e.ToString("D2") + ":=" + this.ListView_vari.Items[e].Text.Trim() +
                                                         "\r\n";
                }
                // At most 20 history entries per combo box are saved, keyed 00 to 19. An empty
                // list gives num2 = -1 and writes no lines. ConcatenateObject joins the untyped
                // items to the key text.
                int num = this.ComboBox_cmd.Items.Count;
                if (num > 20) num = 20;
                int num2 = checked(num - 1);
                var e2 = 0;
                while (e2 <= num2)
                {
                    this.TextBox_settings.SelectedText =
                        Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("COMMAND" + e2.ToString("D2") + ":=",
                            this.ComboBox_cmd.Items[e2]), "\r\n"));
                    e2 = checked(e2 + 1);
                }
                // The file command, begin-step and file begin-step histories use the same 20-entry
                // cap and numbering under their own keys.
                num = this.ComboBox_file_command.Items.Count;
                if (num > 20) num = 20;
                int num3 = checked(num - 1);
                var e3 = 0;
                while (e3 <= num3)
                {
                    this.TextBox_settings.SelectedText =
                        Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("FILECMD" + e3.ToString("D2") + ":=",
                            this.ComboBox_file_command.Items[e3]), "\r\n"));
                    e3 = checked(e3 + 1);
                }
                num = this.ComboBox_beginstep.Items.Count;
                if (num > 20) num = 20;
                int num4 = checked(num - 1);
                var e4 = 0;
                while (e4 <= num4)
                {
                    this.TextBox_settings.SelectedText =
                        Conversions.ToString(
                            Operators.ConcatenateObject(
                                Operators.ConcatenateObject("BEGINSTEP" + e4.ToString("D2") + ":=", this.ComboBox_beginstep.Items[e4]), "\r\n"));
                    e4 = checked(e4 + 1);
                }
                num = this.ComboBox_file_beginstep.Items.Count;
                if (num > 20) num = 20;
                int num5 = checked(num - 1);
                var e5 = 0;
                while (e5 <= num5)
                {
                    this.TextBox_settings.SelectedText =
                        Conversions.ToString(
                            Operators.ConcatenateObject(
                                Operators.ConcatenateObject("FILELISTBEGIN" + e5.ToString("D2") + ":=", this.ComboBox_file_beginstep.Items[e5]),
                                "\r\n"));
                    e5 = checked(e5 + 1);
                }
                // Stores the port mode index that Start_Stop maps to a port kind and baud rate, or
                // -1 when nothing is selected.
                this.TextBox_settings.SelectedText = "MPCCOM:=" + Conversions.ToString(this.ComboBox_mpccom.SelectedIndex) + "\r\n";
                // These timing values are untyped fields and are written as the text
                // ConcatenateObject makes of them.
                this.TextBox_settings.SelectedText = Conversions.ToString(Operators.ConcatenateObject(
                    Operators.ConcatenateObject("SERIALTMOUT:=", this.Serial_Readtimeout), "\r\n"));
                this.TextBox_settings.SelectedText = Conversions.ToString(Operators.ConcatenateObject(
                    Operators.ConcatenateObject("PINGINTERVAL:=", this.Ping_Interval), "\r\n"));
                this.TextBox_settings.SelectedText = Conversions.ToString(Operators.ConcatenateObject(
                    Operators.ConcatenateObject("PINGTIMEOUT:=", this.Ping_Timeout), "\r\n"));
                this.TextBox_settings.SelectedText = Conversions.ToString(Operators.ConcatenateObject(
                    Operators.ConcatenateObject("SERIALWRDELAY:=", this.Serial_WriteReadDelay), "\r\n"));
                this.TextBox_settings.SelectedText = Conversions.ToString(Operators.ConcatenateObject(
                    Operators.ConcatenateObject("SENDWAIT:=", this.Telnet_SendWait), "\r\n"));
                this.TextBox_settings.SelectedText = "MMCLOADTMOUT:=" + Conversions.ToString(this.MmcLoad_Timeout) + "\r\n";
                // While the form is minimized, Top and Left do not give its normal position, so
                // the values kept in Form1MovedTop and Form1MovedLeft are saved instead.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.TextBox_settings.SelectedText = "FORM1TOP:=" + Conversions.ToString(this.Top) + "\r\n";
                    this.TextBox_settings.SelectedText = "FORM1LEFT:=" + Conversions.ToString(this.Left) + "\r\n";
                }
                else
                {
                    this.TextBox_settings.SelectedText = "FORM1TOP:=" + Conversions.ToString(this.Form1MovedTop) + "\r\n";
                    this.TextBox_settings.SelectedText = "FORM1LEFT:=" + Conversions.ToString(this.Form1MovedLeft) + "\r\n";
                }
                // Size is saved only with HoldScreenSize. When the form is minimized,
                // RestoreBounds supplies the normal width and height. HOLDSCREENSIZE:=0 means no
                // size lines are written.
                if (this.HoldScreenSize)
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.TextBox_settings.SelectedText = "FORM1WIDTH:=" + Conversions.ToString(this.RestoreBounds.Width) + "\r\n";
                        this.TextBox_settings.SelectedText = "FORM1HEIGHT:=" + Conversions.ToString(this.RestoreBounds.Height) + "\r\n";
                    }
                    else
                    {
                        this.TextBox_settings.SelectedText = "FORM1WIDTH:=" + Conversions.ToString(this.Width) + "\r\n";
                        this.TextBox_settings.SelectedText = "FORM1HEIGHT:=" + Conversions.ToString(this.Height) + "\r\n";
                    }
                    this.TextBox_settings.SelectedText = "HOLDSCREENSIZE:=1\r\n";
                }
                else
                {
                    this.TextBox_settings.SelectedText = "HOLDSCREENSIZE:=0\r\n";
                }
                // Boolean options are saved as 1 or 0.
                if (this.PingEnable)
                    this.TextBox_settings.SelectedText = "PINGENABLE:=1\r\n";
                else
                    this.TextBox_settings.SelectedText = "PINGENABLE:=0\r\n";
                if (this.CheckBox_TopMost.Checked)
                    this.TextBox_settings.SelectedText = "TOPMOST:=1\r\n";
                else
                    this.TextBox_settings.SelectedText = "TOPMOST:=0\r\n";
                if (this.no_version_check)
                    this.TextBox_settings.SelectedText = "NOVERCHECK:=1\r\n";
                else
                    this.TextBox_settings.SelectedText = "NOVERCHECK:=0\r\n";
                // Saves the interval slider position and the index of the tab selected at save
                // time.
                this.TextBox_settings.SelectedText = "TRACKINTV:=" + this.TrackBar_interval.Value.ToString() + "\r\n";
                this.TextBox_settings.SelectedText = "TABINDEX:=" + this.TabControl1.SelectedIndex.ToString() + "\r\n";
                // The login ID is written as typed. The password on the following line is written
                // as base64 text of the protected bytes, which keeps it on one line, and only the
                // same Windows user can unprotect it.
                this.TextBox_settings.SelectedText = "LOGINID:=" + this.TextBox_ID.Text + "\r\n";
                // The password is kept encrypted for the current user (DPAPI), not in clear text.
                this.TextBox_settings.SelectedText = "LOGINPW:=" + Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(
                    Encoding.UTF8.GetBytes(this.TextBox_PW.Text), null, System.Security.Cryptography.DataProtectionScope.CurrentUser)) + "\r\n";
                // The IP address history uses the same 20-entry cap and numbering as the command
                // lists.
                num = this.ComboBox_IpAdr.Items.Count;
                if (num > 20) num = 20;
                int num6 = checked(num - 1);
                var e6 = 0;
                while (e6 <= num6)
                {
                    this.TextBox_settings.SelectedText =
                        Conversions.ToString(Operators.ConcatenateObject(
                            Operators.ConcatenateObject("IPADR" + e6.ToString("D2") + ":=", this.ComboBox_IpAdr.Items[e6]),
                            "\r\n"));
                    e6 = checked(e6 + 1);
                }
                // INVALIDDATAMSG mirrors invalid_data_check, which decides whether get_pgio_status
                // throws on a malformed reply.
                this.TextBox_settings.SelectedText = "FONTSIZE:=" + Conversions.ToString(this.print_font_size) + "\r\n";
                if (this.old_load_save)
                    this.TextBox_settings.SelectedText = "OLDLOADSAVE:=1\r\n";
                else
                    this.TextBox_settings.SelectedText = "OLDLOADSAVE:=0\r\n";
                if (this.invalid_data_check)
                    this.TextBox_settings.SelectedText = "INVALIDDATAMSG:=1\r\n";
                else
                    this.TextBox_settings.SelectedText = "INVALIDDATAMSG:=0\r\n";
                // Passing false opens the file for overwrite, so the previous settings are
                // replaced in full. The file is written in Shift_JIS, the same code page the
                // serial port uses.
                StreamWriter writer = new StreamWriter(MyApplication.CommonAppDataPath + @"\MPC_Monitor_Settings.txt", false,
                    Encoding.GetEncoding("shift_jis"));
                writer.Write(this.TextBox_settings.Text);
                writer.Close();
            }
            catch (Exception error)
            {
                ProjectData.SetProjectError(error);
                // A failed save only shows the message with " at Write Settings" appended, and the
                // text already built stays in TextBox_settings.
                MessageBox.Show(error.Message + " at Write Settings", "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }
    }
}
