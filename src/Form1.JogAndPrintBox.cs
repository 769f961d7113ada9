/*
 * Drives a motion controller from the main form's buttons and manages its print console. Jog and
 * stop buttons send text commands over the shared Telnet link. Each jog or stop handler uses the
 * same sequence: guard with IsEventProcessing, then SetEventProcessing, then check the program
 * selection, then disable the pressed button, send the commands, and re-enable the button.
 * Com_Search lists serial ports found through WMI and the registry in Global_Form3, shown as a
 * modal dialog. The console handlers write raw text, control characters or PR commands to the
 * controller through RichTextBox_print and its context menus, and most of them restart
 * Global_Stopwatch.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace VB2010_MPC_Monitor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills Global_Form3 with one ListBox1 entry and one TextBox1 block per serial port
        /// device, then shows the form modally. Both controls are cleared first, so each call shows
        /// only the current scan.
        /// </summary>
        private void Com_Search()
        {

            // The WQL query keeps Win32_PnPEntity rows of one device class whose Name contains
            // "(COM" followed later by ")". In WQL LIKE, % matches any run of characters.
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher("Select * from Win32_PnPEntity Where " + "ClassGuid = '{4D36E978-E325-11CE-BFC1-08002BE10318}' And Name Like '%(COM%)'");
            System.Management.ManagementObjectCollection objMOC = searcher.Get();

            string id;
            string nm;
            string portNameLine;
            string deviceNote = "";
            Microsoft.Win32.RegistryKey Pobj;
            Microsoft.Win32.RegistryKey Cobj;

            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine;
            // key is the base for each device's DeviceID path. The loop opens each device's
            // subkeys relative to it, and it is closed after the loop.
            Microsoft.Win32.RegistryKey key = regKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum");

            Global_Form3.ListBox1.Items.Clear();
            Global_Form3.TextBox1.Clear();

            // For each device, portNameLine and deviceNote are reset so a label or port line from
            // the previous device is never carried over.
            foreach (System.Management.ManagementObject a in objMOC) {
                portNameLine = "";
                deviceNote = "";
                id = Conversions.ToString(a.GetPropertyValue("DeviceID"));
                nm = Conversions.ToString(a.GetPropertyValue("Caption"));

                // Four substring tests run in order, and each one overwrites deviceNote and
                // portNameLine. An ID containing "VID_0FE3+PID_6003+MP" also contains
                // "VID_0FE3+PID_6003", so it first gets the ACCEL label and then the MPC-2200USB
                // label. The last match wins.
                if (id.IndexOf("VID_0FE3+PID_6003")>=0) { 
                    deviceNote = "  /* ACCEL USB Device */";
                    // Reads PortName from the device's "Device Parameters" subkey under Enum. The
                    // code expects both subkeys to exist for any ID that matches.
                    Pobj = key.OpenSubKey(id);
                    Cobj = Pobj.OpenSubKey("Device Parameters");
                    // RegistryKey.ToString gives the key's full path, so the line reads like
                    // "<full key path>\PortName: <value>".
                    portNameLine = Cobj.ToString() + @"\PortName: " + Cobj.GetValue("PortName");
                    Cobj.Close(); Pobj.Close();
                }

                if (id.IndexOf("VID_0FE3+PID_6003+AC")>=0) {
                    deviceNote = "  /* USB-RS */";
                    Pobj = key.OpenSubKey(id);
                    Cobj = Pobj.OpenSubKey("Device Parameters");
                    portNameLine = Cobj.ToString() + @"\PortName: " + Cobj.GetValue("PortName");
                    Cobj.Close(); Pobj.Close();
                }

                if (id.IndexOf("VID_0403+PID_6001+AC")>=0) {
                    deviceNote = "  /* USB-RS */";
                    Pobj = key.OpenSubKey(id);
                    Cobj = Pobj.OpenSubKey("Device Parameters");
                    portNameLine = Cobj.ToString() + @"\PortName: " + Cobj.GetValue("PortName");
                    Cobj.Close(); Pobj.Close();
                }

                if (id.IndexOf("VID_0FE3+PID_6003+MP")>=0) {
                    deviceNote = "  /* MPC-2200USB */";
                    Pobj = key.OpenSubKey(id);
                    Cobj = Pobj.OpenSubKey("Device Parameters");
                    portNameLine = Cobj.ToString() + @"\PortName: " + Cobj.GetValue("PortName");
                    Cobj.Close(); Pobj.Close();
                }

                // The list shows the caption plus any label. The text box gets Caption, DeviceID
                // and, when found, the PortName line, followed by a blank separator line.
                Global_Form3.ListBox1.Items.Add(nm + deviceNote);
                Global_Form3.TextBox1.AppendText("Caption:  " + nm + "\r\n");
                Global_Form3.TextBox1.AppendText("DeviceID: " + id + "\r\n");
                // portNameLine stays empty for devices that match none of the four IDs, so no
                // PortName line is written for them.
                if ((portNameLine.CompareTo("") != 0))
                    Global_Form3.TextBox1.AppendText(portNameLine + "\r\n");
                Global_Form3.TextBox1.AppendText("\r\n");
                // Each ManagementObject is disposed inside the loop. The collection and the
                // searcher are disposed after it.
                a.Dispose();
            }
            objMOC.Dispose();
            searcher.Dispose();
            if (key != null) key.Close();


            // Places the dialog 30 pixels right of and below the main form's top-left corner.
            Global_Form3.Top = Top + 30;
            Global_Form3.Left = Left + 30;
            // Sizes the dialog to end 50 pixels below the bottom edge of Button1, whatever the
            // current layout.
            Global_Form3.Height = Global_Form3.Button1.Top + Global_Form3.Button1.Height + 50;
            // ShowDialog blocks until the dialog closes. Only then does focus return to
            // Button_Start.
            Global_Form3.ShowDialog();

            Button_Start.Focus();
        }
        /// <summary>
        /// Echoes "PR DATE$(0) TIME$(0)" into the print console, scrolls the console to the end,
        /// and sends the same text ending in a carriage return to the controller.
        /// </summary>
        private void Button_file_rtc_disp_Click(object sender, System.EventArgs e)
        {
            // These are the Win32 scroll message and the "scroll to bottom" code sent through
            // SendMessage to the rich text box handle.
            const int WM_VSCROLL = 0x115;
            const int SB_BOTTOM = 7;
            // Checks CheckBox_print before sending. The console-sending handlers in this file all
            // do this before writing to Telnet.
            CheckBox_print.Checked = true;
            try {
                RichTextBox_print.AppendText("PR DATE$(0) TIME$(0)");
                string lParam = Conversions.ToString(0);
                SendMessage(RichTextBox_print.Handle, (uint)WM_VSCROLL, SB_BOTTOM, ref lParam);

                Telnet.StreamWrite("PR DATE$(0) TIME$(0)" + "\r");
            }
            catch (System.Exception f) {
                // SetProjectError and ClearProjectError set and then reset the Visual Basic Err
                // object around the message box. These handlers all use this pattern.
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message, "MPC Monitor");
               ProjectData.ClearProjectError();
            }

            RichTextBox_print.Focus();
            // The stopwatch restarts after each console command sent from this file.
            Global_Stopwatch.Restart();
        }
        /// <summary>
        /// Jogs axis X_A by a relative distance in the positive direction. The distance is the text
        /// of ComboBox_JogDistan and the ACCEL value is the text of ComboBox_JogFeed.
        /// </summary>
        private void Button_JogXCW_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            // A reentrant click returns at once. SetEventProcessing then marks this handler as in
            // progress before any other work.
            if (IsEventProcessing)
                return;

            SetEventProcessing();

            // The jog is refused only when the point number is exactly "0" and the program
            // selector text is not numeric. For example, point "0" with PG "3" passes, while point
            // "0" with PG "" shows the message. The non-short-circuit & evaluates both tests.
            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            // The pressed button is disabled for the whole command sequence. This return path
            // comes after the check, so a refused jog leaves the button enabled.
            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "PR RR(X_A)";
                // The controller is queried first, and motion commands are sent only if the
                // exchange is not an error and the reply is exactly "0". Any other reply sends
                // nothing more and is not reported.
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR && res.CompareTo("0") == 0) {
                    //　以下モータ動作
                    cmd = "ACCEL X_A " + ComboBox_JogFeed.Text;
                    // RMVS is sent only if ACCEL did not return an error. The result of RMVS
                    // itself is not checked.
                    if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR) {
                        // The distance text is used as typed. For example, "10" sends "RMVS X_A
                        // 10".
                        cmd = "RMVS X_A " + ComboBox_JogDistan.Text;
                        Telnet.StreamWriteRead(cmd + "\r", ref res);
                    }
                }
            }
            catch (System.Exception f) {
                // cmd still holds the last command attempted, so the message shows the step during
                // which the exception happened.
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            // The button is re-enabled whether the commands succeeded, were skipped or threw.
            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Jogs X_A in the negative direction, with the same guards and sequence as the positive X
        /// jog.
        /// </summary>
        private void Button_JogXCCW_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "PR RR(X_A)";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR && res.CompareTo("0") == 0) {
                    //　以下モータ動作

                    cmd = "ACCEL X_A " + ComboBox_JogFeed.Text;
                    if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR) {
                        // Negates the distance by prefixing "-". For example, "10" sends "RMVS X_A
                        // -10".
                        cmd = "RMVS X_A -" + ComboBox_JogDistan.Text;
                        Telnet.StreamWriteRead(cmd + "\r", ref res);
                    }
                }
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
               ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Jogs Y_A in the positive direction. The query, ACCEL and RMVS follow the same order as
        /// the X jog.
        /// </summary>
        private void Button_JogYCW_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "PR RR(Y_A)";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR && res.CompareTo("0") == 0) {
                    //　以下モータ動作
                    cmd = "ACCEL Y_A " + ComboBox_JogFeed.Text;
                    if (Telnet.StreamWriteRead(cmd + "\r", ref res) != WRS.ERROR) {
                        // Trim removes surrounding spaces before the distance is sent. For
                        // example, " 5 " sends "RMVS Y_A 5".
                        cmd = "RMVS Y_A " + ComboBox_JogDistan.Text.Trim();
                        Telnet.StreamWriteRead(cmd + "\r", ref res);
                    }
                }
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Jogs Y_A in the negative direction.
        /// </summary>
        private void Button_JogYCCW_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "PR RR(Y_A)";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR && res.CompareTo("0") == 0) {
                    //　以下モータ動作
                    cmd = "ACCEL Y_A " + ComboBox_JogFeed.Text;
                    if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR) {
                        // The "-" goes before the trimmed text. For example, " 5" sends "RMVS Y_A
                        // -5".
                        cmd = "RMVS Y_A -" + ComboBox_JogDistan.Text.Trim();
                        Telnet.StreamWriteRead(cmd + "\r" , ref res);
                    }
                }
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }

        /// <summary>
        /// Jogs U_A in the positive direction, with the same guards, query and ACCEL step as the
        /// other axes.
        /// </summary>
        private void Button_JogUCw_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false, (System.Windows.Forms.Button)sender);

            try {
                cmd = "PR RR(U_A)";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR && res.CompareTo("0") == 0) {
                    //　以下モータ動作
                    cmd = "ACCEL U_A " + ComboBox_JogFeed.Text;
                    if (Telnet.StreamWriteRead(cmd + "\r", ref res) != WRS.ERROR) {
                        // The trimmed distance is sent unsigned for the positive direction.
                        cmd = "RMVS U_A " + ComboBox_JogDistan.Text.Trim();
                        Telnet.StreamWriteRead(cmd + "\r", ref res);
                    }
                }
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Jogs U_A in the negative direction.
        /// </summary>
        private void Button_UCCW_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "PR RR(U_A)";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR && res.CompareTo("0") == 0) {
                    //　以下モータ動作
                    cmd = "ACCEL U_A " + ComboBox_JogFeed.Text;
                    if (Telnet.StreamWriteRead(cmd + "\r", ref res) != WRS.ERROR) {
                        // A "-" is prefixed to the trimmed distance.
                        cmd = "RMVS U_A -" + ComboBox_JogDistan.Text.Trim();
                        Telnet.StreamWriteRead(cmd + "\r", ref res);
                    }
                }
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Jogs Z_A in the positive direction.
        /// </summary>
        private void Button_JogZCW_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "PR RR(Z_A)";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR && res.CompareTo("0") == 0) {
                    //　以下モータ動作
                    cmd = "ACCEL Z_A " + ComboBox_JogFeed.Text;
                    if (Telnet.StreamWriteRead(cmd + "\r", ref res) != WRS.ERROR) {
                        // The trimmed distance is sent unsigned for the positive direction.
                        cmd = "RMVS Z_A " + ComboBox_JogDistan.Text.Trim();
                        Telnet.StreamWriteRead(cmd + "\r", ref res);
                    }
                }
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Jogs Z_A in the negative direction.
        /// </summary>
        private void Button_JogZCCW_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "PR RR(Z_A)";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR && res.CompareTo("0") == 0) {
                    //　以下モータ動作
                    cmd = "ACCEL Z_A " + ComboBox_JogFeed.Text;
                    if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR) {
                        // A "-" is prefixed to the trimmed distance.
                        cmd = "RMVS Z_A -" + ComboBox_JogDistan.Text.Trim();
                        Telnet.StreamWriteRead(cmd + "\r", ref res);
                    }
                }
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }

        /// <summary>
        /// md true re-enables and focuses obj, and md false disables it. Each path sleeps 25 ms on
        /// the UI thread, after disabling or before enabling, so the button stays disabled a little
        /// longer than the command exchange.
        /// </summary>
        private void JogButton_EnableDisable(bool md, System.Windows.Forms.Button obj)
        {
            // Focus returns to the jog button that was pressed, so the keyboard can repeat the
            // same jog.
            if (md) {
                //ジョグボタンが空刈るまで時間がかかるので、2015/01/11現在これがないと動作が怪しい　20150111
                System.Threading.Thread.Sleep(25);
                obj.Enabled = true;
                obj.Focus();
            }
            else {
                obj.Enabled = false;
                System.Threading.Thread.Sleep(25);
            }

        }
        /// <summary>
        /// Asks for a point number in Global_Dialog2 and sends "SETP &lt;number&gt; P(0)". For
        /// example, "5" sends "SETP 5 P(0)".
        /// </summary>
        private void Button_JogTeach_Click(object sender, System.EventArgs e)
        {
            string cmd;
            string res = "";

            try {
                // Nothing is sent unless the dialog closes with OK, and the dialog is owned by
                // this form.
                if (Global_Dialog2.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    cmd = "SETP " + Global_Dialog2.TextBox1.Text + " P(0)";
                    // An ERROR result ends the handler at once. Otherwise it waits 50 ms before
                    // returning.
                    if (Telnet.StreamWriteRead(cmd + "\r" , ref res) == WRS.ERROR)
                        return;
                    System.Threading.Thread.Sleep(50);
                }
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                // The message adds " at Menu Option" rather than the failed command.
                System.Windows.Forms.MessageBox.Show(f.Message + " at Menu Option", "MPC Monitor");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Loads the point-0 values shown in the Label_pnt0 labels into the point editor and sets
        /// the point number to "0".
        /// </summary>
        private void Button_pnt0Set_Click(object sender, System.EventArgs e)
        {
                // Setting the number to "0" means the jog and stop checks then need a numeric
                // ComboBox_pgsel before they proceed.
                TextBox_setp_num.Text = Conversions.ToString(0);
                TextBox_setp_x.Text = Label_pnt0X.Text;
                TextBox_setp_y.Text = Label_pnt0Y.Text;
                TextBox_setp_u.Text = Label_pnt0U.Text;
                TextBox_setp_z.Text = Label_pnt0Z.Text;
                TextBox_setp_x.Focus();
        }
        /// <summary>
        /// Sends "STOP X_A STP_I" with the same reentrancy guard, program check and button
        /// disabling as the jog handlers.
        /// </summary>
        private void Button_JogXSTP_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "STOP X_A STP_I";
                // The 50 ms pause happens only after a non-error reply, and runs before the button
                // is re-enabled.
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR)
                    System.Threading.Thread.Sleep(50);
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Stops Y_A, in the same way as the X stop.
        /// </summary>
        private void Button_JogYSTP_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "STOP Y_A STP_I";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR)
                    System.Threading.Thread.Sleep(50);
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Stops U_A, in the same way as the X stop.
        /// </summary>
        private void Button_JogUSTP_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "STOP U_A STP_I";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR)
                    System.Threading.Thread.Sleep(50);
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// Stops Z_A, in the same way as the X stop.
        /// </summary>
        private void Button_JogZSTP_Click(object sender, System.EventArgs e)
        {
            string cmd = "";
            string res = "";

            if (IsEventProcessing)
                return;

            SetEventProcessing();

            if ((TextBox_setp_num.Text.CompareTo("0") == 0) & !Information.IsNumeric(ComboBox_pgsel.Text)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("PGが指定されていません", "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("PG was not specified.", "MPC Monitor");
                }
                    return;
            }

            JogButton_EnableDisable(false,(System.Windows.Forms.Button)sender);

            try {
                cmd = "STOP Z_A STP_I";
                if (Telnet.StreamWriteRead(cmd + "\r" , ref res) != WRS.ERROR)
                    System.Threading.Thread.Sleep(50);
            }
            catch (System.Exception f) {
                ProjectData.SetProjectError(f);
                System.Windows.Forms.MessageBox.Show(f.Message + "\r\n" + cmd, "MPC Monitor");
                ProjectData.ClearProjectError();
            }

            JogButton_EnableDisable(true, (System.Windows.Forms.Button)sender);
        }
        /// <summary>
        /// The point list, its scroll bar, the move group, Button_newp and Panel_PlistDigit always
        /// take the same enabled state as the checkbox.
        /// </summary>
        private void CheckBox_PlistEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_PlistEnable.Checked) {
                // ListView有効
                ListView_pnt.Enabled = true;
                // スクロールバー有効
                VScrollBar_pnt.Enabled = true;
                // 移動ボタン 有効
                GroupBox_pmove.Enabled = true;
                Button_newp.Enabled = true;
                Panel_PlistDigit.Enabled = true;
            }
            else {
                // ListView無効
                ListView_pnt.Enabled = false;
                //スクロールバー無効
                VScrollBar_pnt.Enabled = false;
                // 移動ボタン 無効
                GroupBox_pmove.Enabled = false;
                Button_newp.Enabled = false;
                Panel_PlistDigit.Enabled = false;

            }
        }

        private void RichTextBox_print_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }
        private void ComboBox_file_edit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// After a Yes confirmation, sends the single control character 0x01 to the controller with
        /// no carriage return.
        /// </summary>
        private void Button_0x01_Click(object sender, System.EventArgs e)
        {
            if (!english) {
                // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels.
                // Cancelling returns focus to the console and sends nothing.
                if (System.Windows.Forms.MessageBox.Show("MPCに停止コード(&H1)を送信します。\r\n" + "動作中のプログラムは停止します。\r\n" + "実行しますか。", "MPC Monitor", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) {
                    RichTextBox_print.Focus();
                    return;
                }
            } else {
                if (System.Windows.Forms.MessageBox.Show("Send stop code(&H1) to the MPC.\r\n" + "The running program stops.", "MPC Monitor", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) {
                    RichTextBox_print.Focus();
                    return;
                }
            }

            CheckBox_print.Checked = true;
            // StreamWrite sends only the one character, with no reply read.
            Telnet.StreamWrite("\u0001");
            RichTextBox_print.Focus();
            Global_Stopwatch.Restart();
        }
        /// <summary>
        /// Sends a bare carriage return to the controller, with the same console checkbox and
        /// stopwatch handling as the other console buttons.
        /// </summary>
        private void Button_0x0D_Click(object sender, System.EventArgs e)
        {
            CheckBox_print.Checked = true;
            Telnet.StreamWrite("\r");
            RichTextBox_print.Focus();
            Global_Stopwatch.Restart();
        }
        /// <summary>
        /// Sends "Q" followed by a carriage return. The sequence matches the carriage-return
        /// button.
        /// </summary>
        private void Button_Q_Click(object sender, System.EventArgs e)
        {
            CheckBox_print.Checked = true;
            Telnet.StreamWrite("Q" + "\r");
            RichTextBox_print.Focus();
            Global_Stopwatch.Restart();
        }

        /// <summary>
        /// Right-click with Ctrl held opens ContextMenuStrip2, and a plain right-click opens
        /// ContextMenuStrip1. Either menu opens at the click point in the console's coordinates,
        /// and other buttons are ignored.
        /// </summary>
        private void RichTextBox_print_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) == System.Windows.Forms.Keys.Control) {
                    //コンテキスト（右クリック動作）
                    ContextMenuStrip2.Show(RichTextBox_print, new System.Drawing.Point(e.X, e.Y));
                }
                else {
                    //コンテキスト（右クリック動作）
                    ContextMenuStrip1.Show(RichTextBox_print, new System.Drawing.Point(e.X, e.Y));
                }
            }
        }
        /// <summary>
        /// Copies the current selection to the clipboard, then collapses the selection to a caret
        /// at its former start.
        /// </summary>
        private void MethodCopy(object sender, System.EventArgs e)
        {
            int s = RichTextBox_print.SelectionStart;
            RichTextBox_print.Copy();
            // SelectionLength is cleared before SelectionStart is set, so the selection collapses
            // at s and does not stay extended.
            RichTextBox_print.SelectionLength = 0;
            RichTextBox_print.SelectionStart = s;

        }

        /// <summary>
        /// Copies the whole console text without losing the caret position.
        /// </summary>
        private void MethodAllCopy(object sender, System.EventArgs e)
        {
            // The caret is saved before SelectAll, because SelectAll moves SelectionStart to 0.
            int s = RichTextBox_print.SelectionStart;
            //RichTextBoxの中の文字列をすべて選択する()
            RichTextBox_print.SelectAll();
            //選択した文字列をクリップボードにコピーする
            RichTextBox_print.Copy();
            //選択をクリアする (選択文字数をゼロ)
            RichTextBox_print.SelectionLength = 0;
            //元のキャレット位置に戻す()
            RichTextBox_print.SelectionStart = s;
        }

        /// <summary>
        /// Removes all console text. Nothing is sent to the controller.
        /// </summary>
        private void MethodClear(object sender, System.EventArgs e)
        {
            RichTextBox_print.Clear();
        }
        /// <summary>
        /// Builds a PR/PRX command from the selected console text, trimmed of surrounding spaces.
        /// </summary>
        private void MethodPrint(object sender, System.EventArgs e)
        {
            //現在選択しているテキストを
            MethodPrint_Sub((RichTextBox_print.SelectedText).Trim());

        }
        /// <summary>
        /// An empty string, including a selection of only spaces, only shows a message. Any other
        /// text is placed in the command box and executed.
        /// </summary>
        private void MethodPrint_Sub(string st)
        {
            if ((st.CompareTo("") == 0)) {
                if (!english) {
                    System.Windows.Forms.MessageBox.Show("文字列を選択してください " , "MPC Monitor");
                } else {
                    System.Windows.Forms.MessageBox.Show("Select a character string. ", "MPC Monitor");
                }
            }
            else {
                // For example, st "A" becomes "PR  A : PRX A", which prints the value with both PR
                // and PRX.
                ComboBox_file_command.Text = "PR  " + st + " : PRX " + st;
                // DoEvents lets pending window messages, including the combo box text update, be
                // processed before the click is raised.
                System.Windows.Forms.Application.DoEvents();
                // PerformClick raises Button_file_command_exec's Click event, so that handler runs
                // with the command box text just set.
                Button_file_command_exec.PerformClick();
            }
        }
    }
}
