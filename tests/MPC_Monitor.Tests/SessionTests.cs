/*
 * Tests the connection session of the shared Form1: connecting, reporting the model and version,
 * rejecting a bad port, Stop, the response timeout, ping, top-most handling, and the hwd box
 * through which another program sends commands. All tests share one connected form and one
 * controller. Any test that disconnects or changes an option puts it back in finally, through
 * Reconnect or app.Connect, and changes options through MenuTests.Options. Controller state is
 * read and written only inside a lock on app.Mpc.Sync.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace MPC_Monitor.Tests
{
    [Collection("app")]
    public class SessionTests
    {
        private readonly App app;
        public SessionTests(App app) { this.app = app; }

        /// <summary>
        /// The form's data path with "_Telnet" removed. The file written there holds the handle of
        /// TextBox_hwd.
        /// </summary>
        private string HwdFile => app.Form.AppDataPath.Replace("_Telnet", "") + "/MPC_Monitor_hwd.txt";

        /// <summary>
        /// The lock keeps LastCommands from changing while Contains runs.
        /// </summary>
        private bool Sent(string line) { lock (app.Mpc.Sync) return app.Mpc.LastCommands.Contains(line); }

        /// <summary>Disconnected, and the tick that ran Stop_Proc (whose DoEvents lets other calls in) has ended.</summary>
        private bool Stopped() => app.WaitUntil(() => !app.Form.TabControl1.Enabled && app.Form.Button_Start.Text == "Start" && !app.Form.Timer_Telnet_Runable);

        private void Stop()
        {
            // While connected, the Start button reads "Stop", and clicking it disconnects.
            app.Ui(() => app.Form.Button_Start.PerformClick());
            Assert.True(Stopped(), "Stop did not disconnect");
        }

        /// <summary>Connected again, whatever state a test left.</summary>
        private void Reconnect()
        {
            // Reconnect stops first only when connected, so it works whatever state the last test
            // left.
            if (app.Ui(() => app.Form.Button_Start.Text) == "Stop") Stop();
            app.Connect();
        }

        [Fact]
        public void J1_J2_Start_connects_logs_in_and_checks_the_version()
        {
            // The collection fixture has already connected, so the tabs are enabled before this
            // test acts.
            Assert.True(app.Ui(() => app.Form.TabControl1.Enabled));
            Assert.Contains("Connect to MPC-2200 Ver20130", app.Ui(() => app.Form.ToolStripStatusLabel2.Text));
        }

        [Fact]
        public void J2_The_controller_model_sets_the_point_maximum()
        {
            try
            {
                // Model 2000 is shown as 2000 with a maximum of 20000 points. Model 1234 is shown
                // as 0 with a maximum of 7000.
                foreach (var (model, shown, max) in new[] { (2000, 2000, 20000), (1234, 0, 7000) })
                {
                    int ver;
                    // The model is written and the version read under one lock. The expected
                    // status text then uses whatever version the controller holds.
                    lock (app.Mpc.Sync) { app.Mpc.Mbk[8054] = model; ver = app.Mpc.Mbk[8053]; }
                    Reconnect();
                    Assert.Equal("Connect to MPC-" + shown + " Ver" + ver, app.Ui(() => app.Form.ToolStripStatusLabel2.Text));
                    Assert.Equal("(Max " + max + ")", app.Ui(() => app.Form.Label_pntmax.Text));
                }
            }
            finally
            {
                // Model 2200 is restored because other tests expect it in the status text.
                lock (app.Mpc.Sync) app.Mpc.Mbk[8054] = 2200;
                Reconnect();
            }
        }

        [Fact]
        public void J1_A_port_that_is_not_a_number_is_reported_and_Start_stays_usable()
        {
            Stop();
            try
            {
                app.Ui(() => app.Form.ComboBox_IpAdr.Text = "127.0.0.1:x" + app.Port);
                // Post is used because the error box is modal. Answer then presses its OK.
                app.Post(() => app.Form.Button_Start.PerformClick());
                app.Answer("OK");
                // After the error, Start and the port panel must be usable again.
                Assert.True(app.WaitUntil(() => app.Form.Button_Start.Enabled && app.Form.Panel_ComPort.Enabled && app.Form.Button_Start.Text == "Start"));
            }
            finally { app.Connect(); }
        }

        [Fact]
        public void J3_Stop_disconnects_and_frees_the_controller()
        {
            Stop();
            // Stop deletes the hwd file.
            Assert.False(File.Exists(HwdFile));
            Assert.True(app.Ui(() => app.Form.Panel_ComPort.Enabled && app.Form.OptionToolStripMenuItem.Enabled && app.Form.ToolStripStatusLabel9.Text == ""));
            // The stand-in serves one client at a time: a new login shows the old link was closed.
            app.Connect();
        }

        [Fact]
        public void J3_A_controller_silent_past_the_response_timeout_is_disconnected()
        {
            string delay = null;
            // The response timeout becomes 400 ms, and the old value is kept to be put back in
            // finally.
            MenuTests.Options(app, app.Form, d => { delay = d.TextBox_Serialdelay.Text; d.TextBox_Serialdelay.Text = "400"; });
            try
            {
                // Each tab must show its own command mode in the status bar before the command is
                // sent.
                foreach (var (tab, mode) in new[] { (0, "[CMD$]"), (6, "[CMD$ 0]") })
                {
                    app.Ui(() => app.Form.TabControl1.SelectedIndex = tab);
                    Assert.True(app.WaitUntil(() => app.Form.ToolStripStatusLabel4.Text == mode));
                }
                System.Threading.Thread.Sleep(300);
                // WAIT 1500 keeps the controller silent past the 400 ms timeout. The form
                // disconnects and reports the terminal as the source.
                app.Ui(() => { app.Form.ComboBox_file_command.Text = "WAIT 1500"; app.Form.Button_file_command_exec.PerformClick(); });
                Assert.True(Stopped());
                Assert.Equal("Timeout (Terminal)", app.Ui(() => app.Form.ToolStripStatusLabel3.Text));
            }
            finally
            {
                // The executed command was added to the history list, so it is removed here.
                app.Ui(() => app.Form.ComboBox_file_command.Items.Remove("WAIT 1500"));
                MenuTests.Options(app, app.Form, d => d.TextBox_Serialdelay.Text = delay);
                Reconnect();
            }
        }

        [Fact]
        public void J4_Ping_keeps_alive_while_the_line_is_idle()
        {
            string interval = null, timeout = null;
            MenuTests.Options(app, app.Form, d =>
            {
                interval = d.TextBox_PingInterval.Text; timeout = d.TextBox_PingTimeout.Text;
                // A 100 ms interval with a 300 ms timeout makes a reply arrive soon while the line
                // is idle.
                d.CheckBox_PingEnable.Checked = true; d.TextBox_PingInterval.Text = "100"; d.TextBox_PingTimeout.Text = "300";
            });
            try
            {
                app.Ui(() => app.Form.TabControl1.SelectedIndex = 6);
                // The label reads "Ping" followed by digits once a reply arrives.
                Assert.True(app.WaitUntil(() => Regex.IsMatch(app.Form.ToolStripStatusLabel7.Text, @"^Ping\d+$")), "no ping reply shown");
            }
            finally
            {
                MenuTests.Options(app, app.Form, d => { d.CheckBox_PingEnable.Checked = false; d.TextBox_PingInterval.Text = interval; d.TextBox_PingTimeout.Text = timeout; });
            }
        }

        [Fact]
        public void J5_Top_most_follows_the_box_while_connected_and_at_connect()
        {
            try
            {
                app.Ui(() => app.Form.CheckBox_TopMost.Checked = true);
                Assert.True(app.Ui(() => app.Form.TopMost));
                Stop();
                Assert.False(app.Ui(() => app.Form.TopMost));
                // Checking the box again while disconnected does not make the form top-most.
                app.Ui(() => { app.Form.CheckBox_TopMost.Checked = false; app.Form.CheckBox_TopMost.Checked = true; });
                Assert.False(app.Ui(() => app.Form.TopMost));
                app.Connect();
                Assert.True(app.Ui(() => app.Form.TopMost));
                app.Ui(() => app.Form.CheckBox_TopMost.Checked = false);
                Assert.False(app.Ui(() => app.Form.TopMost));
            }
            finally
            {
                app.Ui(() => app.Form.CheckBox_TopMost.Checked = false);
                // Reconnect only if the test stopped before it reached its own Connect.
                if (app.Ui(() => app.Form.Button_Start.Text) == "Start") app.Connect();
            }
        }

        [Fact]
        public void J6_Another_program_drives_the_monitor_through_the_hwd_box()
        {
            Reconnect();   // the handle file is written at connect (any run's exit deletes it: the path is machine-wide)
            // The file holds the decimal handle of TextBox_hwd, written in Shift_JIS.
            Assert.Equal(app.Ui(() => app.Form.TextBox_hwd.Handle.ToInt32().ToString()), File.ReadAllText(HwdFile, Encoding.GetEncoding("shift_jis")));
            string f2k = Path.Combine(Path.GetTempPath(), "J6.F2K");
            File.WriteAllText(f2k, "J6V=7\r\nEND\r\n");
            app.Ui(() => app.Form.TabControl1.SelectedIndex = 0);
            // /P switches to tab 6 and prints the variable.
            app.Ui(() => app.Form.TextBox_hwd.Text = "/P J6V");
            Assert.Equal(6, app.Ui(() => app.Form.TabControl1.SelectedIndex));
            // The box is emptied once a command has been handled.
            Assert.True(app.WaitUntil(() => Sent("PR  J6V : PRX J6V") && app.Form.TextBox_hwd.Text == ""), "/P");
            app.Ui(() => app.Form.TextBox_hwd.Text = "/T J6LBL");
            Assert.True(app.WaitUntil(() => Sent("LIST *J6LBL 10") && app.Form.TextBox_hwd.Text == ""), "/T");
            app.Ui(() => app.Form.TextBox_hwd.Text = "/L " + f2k);
            // The load dialog comes up with the file named: Open alone loads it.
            var dlg = app.WaitForm(f => f.GetType().FullName.Contains("CommonDialog"));
            app.Ui(() => App.All(dlg).OfType<System.Windows.Forms.Button>().First(b => App.Caption(b) == "Open").PerformClick());
            // The loaded line appears in the controller's program, and the box is emptied
            // afterwards.
            Assert.True(app.WaitUntil(() => { lock (app.Mpc.Sync) return app.Mpc.Program.ContainsValue("J6V=7"); }) && app.WaitUntil(() => app.Form.TextBox_hwd.Text == ""), "/L");
            File.Delete(f2k);
            // The commands added entries to the history lists, and these are removed here.
            app.Ui(() => { app.Form.ComboBox_file_command.Items.Remove("PR  J6V : PRX J6V"); app.Form.ComboBox_file_beginstep.Items.Remove("*J6LBL"); });
        }
    }
}
