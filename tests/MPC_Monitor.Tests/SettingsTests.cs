/*
 * Checks how Form1 reads its settings and command line at start-up and writes the settings at
 * exit. Each test opens a second Form1 and runs inside Keep. Keep snapshots the settings file and
 * the hwd file as bytes before the test. Afterwards it writes them back, or deletes a file that
 * was absent. This lets a test write its own settings and let Exit overwrite them without
 * affecting other tests. Options are read and set on the form under test through
 * MenuTests.Options.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using VB2010_MPC_Monitor;
using Xunit;
using My = VB2010_MPC_Monitor.My.MyProject;

namespace MPC_Monitor.Tests
{
    /// <summary>
    /// Start-up and exit run in a second Form1 made on the UI thread beside the shared one: Dispose
    /// ends it without FormClosing (nothing saved); Exit closes it the user's way, which saves the
    /// settings and, in Stop_Proc, deletes the hwd file, so both files are put back afterwards.
    /// </summary>
    [Collection("app")]
    public class SettingsTests
    {
        private readonly App app;
        public SettingsTests(App app) { this.app = app; }

        /// <summary>
        /// Both files are read and written as Shift_JIS.
        /// </summary>
        private static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
        /// <summary>
        /// The settings live in the machine-wide common data folder, the same file the shared form
        /// uses.
        /// </summary>
        private static string SettingsFile => Application.CommonAppDataPath + "/MPC_Monitor_Settings.txt";
        private string HwdFile => app.Form.AppDataPath.Replace("_Telnet", "") + "/MPC_Monitor_hwd.txt";

        /// <summary>
        /// The form is created and shown on the UI thread, so its Load runs there before Open
        /// returns.
        /// </summary>
        private Form1 Open() => app.Ui(() => { var f = new Form1(); f.Show(); return f; });

        private void Keep(Action a)
        {
            var files = new[] { SettingsFile, HwdFile };
            // A null entry marks a file that did not exist, so finally deletes that file instead
            // of writing it back.
            var saved = files.Select(p => File.Exists(p) ? File.ReadAllBytes(p) : null).ToArray();
            try { a(); }
            finally
            {
                for (int i = 0; i < files.Length; i++)
                    if (saved[i] != null) File.WriteAllBytes(files[i], saved[i]); else File.Delete(files[i]);
            }
        }

        [Fact]
        public void J7_Command_line_sets_the_port_and_the_mode_over_the_settings()
        {
            Keep(() =>
            {
                // The settings choose mode 0, so the mode 1 passed on the command line has to win.
                File.WriteAllText(SettingsFile, "MPCCOM:=0\r\n", Sjis);
                App.SetCommandLine("5", "1");
                Form1 f = null;
                try
                {
                    f = Open();
                    Assert.Equal("5", app.Ui(() => f.ComboBox_PortNumber.Text));
                    Assert.Equal(1, app.Ui(() => f.ComboBox_mpccom.SelectedIndex));
                    // The Start tooltip mentions FTMW2K in both runs.
                    Assert.Contains("FTMW2K", app.Ui(() => f.ToolTip1.GetToolTip(f.Button_Start)));
                }
                finally
                {
                    // The arguments are cleared before the next Open so that later forms do not
                    // see them.
                    App.SetCommandLine();
                    // Dispose closes the form without FormClosing, so nothing is saved over the
                    // test's settings file.
                    app.Ui(() => f?.Dispose());
                    f = null;
                }
                // The port alone: the mode stays as the settings have it.
                App.SetCommandLine("6");
                try
                {
                    f = Open();
                    // Port 6 comes from the command line and mode 0 from the settings.
                    Assert.Equal(new object[] { "6", 0, true }, app.Ui(() => new object[] { f.ComboBox_PortNumber.Text, f.ComboBox_mpccom.SelectedIndex, f.ToolTip1.GetToolTip(f.Button_Start).Contains("FTMW2K") }));
                }
                finally
                {
                    App.SetCommandLine();
                    app.Ui(() => f?.Dispose());
                }
            });
        }

        [Fact]
        public void J16_J18_Exit_saves_the_settings_and_the_next_start_reads_them_back()
        {
            Keep(() =>
            {
                var b = Open();
                try
                {
                    MenuTests.Options(app, b, d =>
                    {
                        d.TextBox_serialtimeout.Text = "2500"; d.TextBox_PingInterval.Text = "1500"; d.TextBox_PingTimeout.Text = "900";
                        d.TextBox_Serialdelay.Text = "2800"; d.TextBox_SendWait.Text = "8"; d.TextBox_MmcLoadTmout.Text = "250";
                        d.ComboBox_FontSize.Text = "14"; d.CheckBox_HoldScreenSize.Checked = d.CheckBox_PingEnable.Checked = true;
                        d.CheckBox_OldTypeLoadSave.Checked = d.CheckBox_InvalidDataCheck.Checked = true;
                    });
                    app.Ui(() =>
                    {
                        b.ListView_vari.Items[2].Text = "V2"; b.TextBox_ID.Text = "id"; b.TextBox_PW.Text = "pw";
                        b.ComboBox_IpAdr.Items.Clear();
                        // There are 22 addresses, more than are kept: the file stops at IPADR19,
                        // and only 20 come back.
                        for (int i = 0; i < 22; i++) b.ComboBox_IpAdr.Items.Add("127.0.0." + i);
                        b.CheckBox_TopMost.Checked = true; b.ComboBox_mpccom.SelectedIndex = 1; b.RadioButton_tasksize_wrd.Checked = true;
                        b.TabControl1.SelectedIndex = 3; b.Width = 900;
                        // Exit closes the form the user's way, which writes the settings file
                        // before the form is disposed.
                        b.ExitToolStripMenuItem4.PerformClick();
                    });
                    Assert.True(app.Ui(() => b.IsDisposed));
                }
                finally { app.Ui(() => b.Dispose()); }
                string text = File.ReadAllText(SettingsFile, Sjis);
                // Each setting is a KEY:=value line ending in CRLF.
                foreach (var line in new[] { "COM:=23", "PRGSIZE:=WRD", "VARIABLE02:=V2", "IPADR19:=127.0.0.19", "LOGINID:=id", "FORM1WIDTH:=900", "HOLDSCREENSIZE:=1", "TABINDEX:=3" })
                    Assert.Contains(line + "\r\n", text);
                Assert.DoesNotContain("IPADR20", text);
                // The password is not in the file as it was typed.
                Assert.Contains("LOGINPW:=", text);
                // The password key is written, but not as the plain text typed. The next start
                // still shows "pw".
                Assert.DoesNotContain("LOGINPW:=pw\r\n", text);

                var c = Open();
                try
                {
                    app.Ui(() =>
                    {
                        Assert.Equal("V2", c.ListView_vari.Items[2].Text);
                        // After loading, the text is the first saved address.
                        Assert.Equal(new[] { "id", "pw", "127.0.0.0" }, new[] { c.TextBox_ID.Text, c.TextBox_PW.Text, c.ComboBox_IpAdr.Text });
                        Assert.Equal(20, c.ComboBox_IpAdr.Items.Count);
                        Assert.True(c.CheckBox_TopMost.Checked && c.RadioButton_tasksize_wrd.Checked);
                        Assert.Equal(new[] { 1, 3, 900 }, new[] { c.ComboBox_mpccom.SelectedIndex, c.TabControl1.SelectedIndex, c.Width });
                    });
                    MenuTests.Options(app, c, d =>
                    {
                        Assert.Equal(new[] { "2500", "1500", "900", "2800", "8", "250", "14" }, new[] { d.TextBox_serialtimeout.Text, d.TextBox_PingInterval.Text,
                            d.TextBox_PingTimeout.Text, d.TextBox_Serialdelay.Text, d.TextBox_SendWait.Text, d.TextBox_MmcLoadTmout.Text, d.ComboBox_FontSize.Text });
                        Assert.True(d.CheckBox_HoldScreenSize.Checked && d.CheckBox_PingEnable.Checked && d.CheckBox_OldTypeLoadSave.Checked && d.CheckBox_InvalidDataCheck.Checked);
                    }, "Cancel");
                }
                finally { app.Ui(() => c.Dispose()); }
            });
        }

        [Fact]
        public void J17_Settings_are_read_by_key_parts_and_the_first_bad_value_ends_the_read()
        {
            Keep(() =>
            {
                // OLD_LOGINID:=bob must still fill the ID, and TOPMOST_X:=0 must leave TOPMOST
                // checked. SERIALTMOUT:=abc ends the read, so LOGINPW:=never is not reached and
                // the password stays empty.
                File.WriteAllText(SettingsFile, "COM:=7\r\nPNTMAX:=1234\r\nOLD_LOGINID:=bob\r\nTOPMOST:=1\r\nTOPMOST_X:=0\r\nIPADR00:=127.1.1.1\r\n"
                    + "SERIALTMOUT:=abc\r\nLOGINPW:=never\r\n", Sjis);
                var f = Open();
                try
                {
                    app.Ui(() =>
                    {
                        Assert.Equal(new[] { "23", "1234", "bob", "" }, new[] { f.ComboBox_PortNumber.Text, f.TextBox_pntmax.Text, f.TextBox_ID.Text, f.TextBox_PW.Text });
                        Assert.True(f.CheckBox_TopMost.Checked);
                        // IPADR00 was listed, but the read ended before the first address became the text.
                        Assert.Equal(new object[] { "127.1.1.1" }, f.ComboBox_IpAdr.Items.Cast<object>().ToArray());
                        Assert.Equal("", f.ComboBox_IpAdr.Text);
                    });
                }
                finally { app.Ui(() => f.Dispose()); }
            });
        }

        /// <summary>
        /// "__Internal" resolves the call in the running Mono process. It replaces the arguments
        /// the runtime reports as the command line.
        /// </summary>
        [DllImport("__Internal")]
        private static extern int mono_runtime_set_main_args(int argc, string[] argv);

        /// <summary>
        /// The language follows Application.ExecutablePath, which Mono takes from the process's
        /// argv[0]; the test sets argv[0] to a file named mpc_monitorE.exe for the time a second
        /// Form1 loads, and then puts back argv and the texts Change_Text set on the shared forms.
        /// </summary>
        [Fact]
        public void J19_The_exe_name_MPC_MonitorE_switches_to_English()
        {
            // The text of every control on the shared forms is recorded, so the English texts that
            // loading sets on them can be undone.
            var shared = app.Ui(() => new Form[] { My.Forms.Dialog2, My.Forms.Dialog3, My.Forms.Form2, My.Forms.Form3, My.Forms.FormVlist, My.Forms.Dialog_Vlist }
                .SelectMany(App.All).ToDictionary(c => c, c => c.Text));
            string[] args = Environment.GetCommandLineArgs();
            var english = (string[])args.Clone();
            // Same folder as the running executable, with only the file name changed.
            english[0] = Path.Combine(Path.GetDirectoryName(args[0]), "mpc_monitorE.exe");
            Form1 f = null;
            mono_runtime_set_main_args(english.Length, english);
            try
            {
                f = Open();
                // argv is restored as soon as the form has loaded, so only that load sees the
                // English name. finally restores it again in case Open throws.
                mono_runtime_set_main_args(args.Length, args);
                app.Ui(() =>
                {
                    Assert.Equal("FTMW2KE", f.FTM2KToolStripMenuItem.Text);
                    Assert.Equal("Edit caret row", f.ContextMenuStrip1.Items[0].Text);
                    Assert.StartsWith("<Input/Edit>", f.Label51.Text);
                    Assert.Equal("List (Ctrl+F4)", f.ToolTip1.GetToolTip(f.Button_file_list));
                    // The shared Dialog3 also switched to English, which is why the shared texts
                    // are put back.
                    Assert.Equal("Abort", My.Forms.Dialog3.OK_Button.Text);
                });
                // The number of FTMW2KE.exe starts is taken before the click. The menu item must
                // add one more.
                int n = MenuTests.Started("FTMW2KE.exe");
                app.Ui(() => f.FTM2KToolStripMenuItem.PerformClick());
                Assert.True(app.WaitUntil(() => MenuTests.Started("FTMW2KE.exe") > n));
            }
            finally
            {
                mono_runtime_set_main_args(args.Length, args);
                app.Ui(() =>
                {
                    f?.Dispose();
                    foreach (var kv in shared) kv.Key.Text = kv.Value;
                });
            }
        }
    }
}
