/*
 * Tests for the main form's menu items click each item through App on the UI thread, answer the
 * modal dialog or message box it opens, and then check the message text or the side effects. Click
 * returns a flag that tells when the click handler has returned, and Options and Menu build on it.
 * A test that changes form state, files or settings restores them in a finally block, so later
 * tests sharing the fixture start from the same state.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using VB2010_MPC_Monitor;
using Xunit;

namespace MPC_Monitor.Tests
{
    [Collection("app")]
    public class MenuTests
    {
        private readonly App app;
        public MenuTests(App app) { this.app = app; }

        /// <summary>
        /// Clicks item, which opens a modal window, and gives a test of whether its handler has
        /// returned (a dialog may be hidden before its ShowDialog has returned).
        /// </summary>
        internal static Func<bool> Click(App app, ToolStripItem item)
        {
            bool done = false;
            // PerformClick blocks inside the modal ShowDialog, so done becomes true only after the
            // handler has finished, not merely after the dialog has been hidden.
            app.Post(() => { item.PerformClick(); done = true; });
            return () => done;
        }

        /// <summary>
        /// Opens Option on form, lets edit change the dialog, presses button, answers the message
        /// box that follows if error, and waits for the handler to end; returns that message.
        /// </summary>
        internal static string Options(App app, Form1 form, Action<Dialog1> edit, string button = "OK", bool error = false)
        {
            var done = Click(app, form.OptionToolStripMenuItem);
            var d = (Dialog1)app.WaitForm(f => f is Dialog1);
            // If edit throws, for example on a failed Assert, the dialog is cancelled before
            // rethrowing so that no modal window stays open for later tests.
            try { app.Ui(() => edit(d)); }
            catch (Exception) { app.Answer("Cancel", f => f is Dialog1); throw; }
            app.Answer(button, f => f is Dialog1);
            // A message box is answered only when an error is expected, because otherwise none is
            // shown and Answer would have nothing to close.
            string msg = error ? app.Answer("OK") : null;
            Assert.True(app.WaitUntil(done), "Option did not end");
            return msg;
        }

        /// <summary>How often the stand-in tools logged a start as name, in the program's folder.</summary>
        internal static int Started(string name)
        {
            string log = Path.Combine(VB2010_MPC_Monitor.My.MyProject.Application.Info.DirectoryPath, "ExternalTool.log");
            if (!File.Exists(log)) return 0;
            // FileShare.ReadWrite lets the log be read while another process still holds it open
            // for writing; a missing log counts as zero starts.
            using (var r = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return r.ReadToEnd().Split('\n').Count(l => l.StartsWith(name + " started"));
        }

        /// <summary>
        /// Expects exactly one message box after the click, answers it with OK and returns its text
        /// once the handler has returned.
        /// </summary>
        private string Menu(ToolStripMenuItem item)
        {
            var done = Click(app, item);
            string msg = app.Answer("OK");
            Assert.True(app.WaitUntil(done));
            return msg;
        }

        [Fact]
        public void J8_Options_OK_keeps_the_values_Cancel_and_a_bad_number_change_nothing()
        {
            string old = null;
            Options(app, app.Form, d => { old = d.TextBox_SendWait.Text; d.TextBox_SendWait.Text = "7"; });
            try
            {
                Options(app, app.Form, d => { Assert.Equal("7", d.TextBox_SendWait.Text); d.TextBox_SendWait.Text = "9"; }, "Cancel");
                // A non-numeric serial timeout must be rejected with a message, and the SendWait
                // value typed in the same dialog must not be kept either; the next call checks
                // that it is still 7.
                Assert.Contains("at Menu Option", Options(app, app.Form, d => { Assert.Equal("7", d.TextBox_SendWait.Text); d.TextBox_serialtimeout.Text = "abc"; d.TextBox_SendWait.Text = "9"; }, error: true));
                Options(app, app.Form, d => Assert.Equal("7", d.TextBox_SendWait.Text), "Cancel");
            }
            finally { Options(app, app.Form, d => d.TextBox_SendWait.Text = old); }
        }

        [Fact]
        public void J9_Version_shows_the_version_and_the_data_folder()
        {
            string msg = Menu(app.Form.VersionToolStripMenuItem);
            Assert.Contains("MPC Monitor Telnet Ver 1.16", msg);
            Assert.Contains(Application.CommonAppDataPath, msg);
            // The data folder is named by the version alone, not by the commit it was built from.
            Assert.DoesNotContain("+", typeof(Form1).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute), false)
                .Cast<System.Reflection.AssemblyInformationalVersionAttribute>().Single().InformationalVersion);
        }

        [Fact]
        public void J10_Error_shows_the_counters()
        {
            // A poll of the I/O tab gets no answer in time while the controller is busy with a WAIT.
            app.Ui(() => app.Form.TabControl1.SelectedIndex = 0);
            // Waits until the form's CMD reads 1 before sending anything to the controller.
            Assert.True(app.WaitUntil(() => app.Form.CMD == 1));
            app.Ui(() => Telnet.StreamWrite("WAIT 1500\r"));
            // The sleep outlasts the 1500 wait, so at least one poll must time out, and the
            // pattern requires a count of 1 or more.
            System.Threading.Thread.Sleep(2500);
            Assert.Matches(@"Read Timeout Count [1-9]\d*\r\nInvalid Answer \d+", Menu(app.Form.ErorrToolStripMenuItem));
        }

        [Fact]
        public void J11_Device_Manager_starts_devmgmt()
        {
            int n = Started("devmgmt.msc");
            app.Ui(() => app.Form.DeviceManagerToolStripMenuItem.PerformClick());
            Assert.True(app.WaitUntil(() => Started("devmgmt.msc") > n));
        }

        [Fact]
        public void J12_FTMW2K_starts_the_tool_and_a_missing_one_is_reported()
        {
            int n = Started("FTMW2K.exe");
            app.Ui(() => app.Form.FTM2KToolStripMenuItem.PerformClick());
            Assert.True(app.WaitUntil(() => Started("FTMW2K.exe") > n));
            string exe = Path.Combine(VB2010_MPC_Monitor.My.MyProject.Application.Info.DirectoryPath, "FTMW2K.exe");
            // Moving the executable away makes the menu report the missing path; the finally block
            // always moves it back.
            File.Move(exe, exe + ".away");
            try { Assert.Contains(VB2010_MPC_Monitor.My.MyProject.Application.Info.DirectoryPath + "\\FTMW2K.exe", Menu(app.Form.FTM2KToolStripMenuItem)); }
            finally { File.Move(exe + ".away", exe); }
        }

        [Fact]
        public void J13_COM_port_search_lists_the_ports_and_Set_takes_the_number()
        {
            string old = app.Ui(() => app.Form.ComboBox_PortNumber.Text);
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            Array.Sort(ports, StringComparer.Ordinal);
            var done = Click(app, app.Form.COMPortSearchToolStripMenuItem);
            var f3 = (Form3)app.WaitForm(f => f is Form3);
            // The list and the details are read before Set is pressed, because the form closes
            // afterwards.
            var (count, details) = app.Ui(() => (f3.ListBox1.Items.Count, f3.TextBox1.Text));
            if (ports.Length > 0) app.Ui(() => f3.ListBox1.SelectedIndex = 0);
            app.Answer("Set", f => f is Form3);
            Assert.True(app.WaitUntil(done));
            try
            {
                Assert.Equal(ports.Length, count);
                if (ports.Length > 0) Assert.Contains("DeviceID: " + ports[0] + "\r\n", details);
                // With no ports, nothing is selected and the port number must keep its old text.
                Assert.Equal(ports.Length > 0 ? "1" : old, app.Ui(() => app.Form.ComboBox_PortNumber.Text));
            }
            finally { app.Ui(() => app.Form.ComboBox_PortNumber.Text = old); }
        }

        [Fact]
        public void J14_Ping_pings_the_host_without_its_port()
        {
            Assert.Contains("Reply from 127.0.0.1: bytes=", Menu(app.Form.PingToolStripMenuItem));
            // A mistyped address that can't be resolved (no name lookup leaves the machine).
            string old = app.Ui(() => app.Form.ComboBox_IpAdr.Text);
            // The address is malformed on purpose and still carries the port suffix, so the ping
            // fails before any name lookup.
            app.Ui(() => app.Form.ComboBox_IpAdr.Text = "127.0.0..1:" + app.Port);
            try { Assert.Contains("Failed to Ping", Menu(app.Form.PingToolStripMenuItem)); }
            finally { app.Ui(() => app.Form.ComboBox_IpAdr.Text = old); }
        }

        [Fact]
        public void J15_Ipconfig_lists_the_IPv4_addresses_that_are_not_loopback()
        {
            string msg = Menu(app.Form.IpconfigToolStripMenuItem);
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
                foreach (var a in nic.GetIPProperties().UnicastAddresses)
                    if (a.Address.AddressFamily == AddressFamily.InterNetwork)
                        Assert.Equal(!System.Net.IPAddress.IsLoopback(a.Address), msg.Contains(a.Address + "  " + nic.Name));
        }
    }
}
