/*
 * Exercises the terminal tab of the monitor form: the print box, the command box, program listing
 * and editing, MON and M List, the clock buttons, the breakpoint panel and the label list. The
 * Term helpers read and clear the controller's LastCommands log under its Sync lock. They also
 * wait for text in the print box after turning lone carriage returns into line feeds, and they
 * start or break programs by writing to the Telnet stream. A test usually calls Mark, acts through
 * a control or Telnet.StreamWrite, then checks the commands with Sent and the output with Shows.
 * The constructor puts every test on tab 6. Dispose breaks any running program and resets the
 * breakpoint panel, the clock offset and the label form.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VB2010_MPC_Monitor;
using Xunit;

namespace MPC_Monitor.Tests
{
    // Shared steps of the terminal and VLIST tests.
    internal static class Term
    {
        /// <summary>
        /// Copies the log to an array inside the lock, so callers can read it while the controller
        /// keeps appending.
        /// </summary>
        public static string[] Cmds(this App a) { lock (a.Mpc.Sync) return a.Mpc.LastCommands.ToArray(); }
        public static void Mark(this App a) { lock (a.Mpc.Sync) a.Mpc.LastCommands.Clear(); }
        /// <summary>
        /// Passes once every given command appears somewhere in the log, in any order and with
        /// other commands between them. On failure the message lists what was sent.
        /// </summary>
        public static void Sent(this App a, params string[] c) =>
            Assert.True(a.WaitUntil(() => c.All(a.Cmds().Contains)), "sent " + string.Join("|", a.Cmds()));
        public static string Print(this App a) => a.Ui(() => a.Form.RichTextBox_print.Text);
        /// <summary>
        /// The expected text goes through Lf first: "\r42\r#" becomes "\n42\n#", while a "\r\n"
        /// pair is left as it is.
        /// </summary>
        public static void Shows(this App a, string s) =>
            Assert.True(a.WaitUntil(() => a.Form.RichTextBox_print.Text.Contains(Lf(s))), "print: " + a.Print());
        // The print box breaks lines at a lone "\r", and its text reads "\n" there.
        public static string Lf(string s) => Regex.Replace(s, "\r(?!\n)", "\n");
        // Raises a control's own event path (OnXxx), for events that have no PerformClick.
        public static void Raise(this Control c, string on, EventArgs e) =>
            c.GetType().GetMethod(on, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
        // Lets the click guard (IsEventProcessing) clear: it is reset only when the UI goes idle.
        public static void Idle() => System.Threading.Thread.Sleep(100);
        // Types a command and presses Exec.
        public static void Exec(this App a, string cmd, bool post = false)
        {
            Idle();
            // Sets the command box text and clicks Exec in one UI call, so the click sees the new
            // text.
            Action act = () => { var c = a.Form.ComboBox_file_command; c.Text = cmd; a.Form.Button_file_command_exec.PerformClick(); };
            // With post set, the action is queued without waiting, for commands whose message box
            // the test then answers with app.Answer. Otherwise the action has run before Exec
            // returns.
            if (post) a.Post(act); else a.Ui(act);
        }
        public static ToolStripItem Item(this ContextMenuStrip m, string text) => m.Items.Cast<ToolStripItem>().First(i => i.Text == text);
        // Selects a tab and waits until its tick has switched the controller's mode and read what came.
        public static void Tab(this App a, int n)
        {
            a.Ui(() => { a.Form.TabControl1.SelectedIndex = n; a.Form.CheckBox_print.Checked = true; });
            // The form's CMD field is expected to read 0 on tab 6 and 1 on every other tab.
            Assert.True(a.WaitUntil(() => a.Form.CMD == (n == 6 ? 0 : 1)));
            System.Threading.Thread.Sleep(200);
        }
        // The stand-in's program: line 10, 20, ... in order; no breakpoints.
        public static void Prog(this App a, params string[] lines)
        {
            lock (a.Mpc.Sync)
            {
                a.Mpc.Program.Clear(); a.Mpc.Breakpoints.Clear();
                for (int i = 0; i < lines.Length; i++) a.Mpc.Program[10 * i + 10] = lines[i];
            }
        }
        public static bool Running(this App a) { lock (a.Mpc.Sync) return a.Mpc.Running; }
        public static void Run(this App a)
        {
            // RUN is written straight to the controller stream instead of going through the form's
            // Run button.
            a.Ui(() => Telnet.StreamWrite("RUN\r"));
            Assert.True(a.WaitUntil(() => a.Running()));
        }
        public static void Break(this App a)
        {
            if (a.Running()) a.Ui(() => Telnet.StreamWrite("\u0001"));
            Assert.True(a.WaitUntil(() => !a.Running()));
        }
    }

    [Collection("app")]
    public class TerminalTests : IDisposable
    {
        private readonly App app;
        private readonly Form1 f;
        /// <summary>
        /// Tab(6) also waits for the mode switch, so every test starts in terminal mode.
        /// </summary>
        public TerminalTests(App app) { this.app = app; f = app.Form; app.Tab(6); }

        public void Dispose()
        {
            // Leaves the controller stopped and the panel and Form2 closed, so the next test in
            // the shared app starts from the same state.
            app.Break();
            app.Ui(() => f.CheckBox_BKP.Checked = false);
            lock (app.Mpc.Sync) app.Mpc.ClockOffset = TimeSpan.Zero;
            app.Ui(() => { if (F2.Visible) F2.Close(); });
        }

        [Fact]
        public void J53_Terminal_prints_output_stamps_the_tab_and_keeps_200_lines()
        {
            app.Tab(0);
            app.Mark();
            app.Ui(() => f.RichTextBox_print.Clear());
            app.Tab(6);
            // Entering tab 6 from tab 0 sends "CMD$ 0" and an empty line, and puts a "// hh:mm:ss
            // //" stamp in the print box.
            app.Sent("CMD$ 0", "");
            Assert.True(app.WaitUntil(() => Regex.IsMatch(f.RichTextBox_print.Text, @"// \d\d:\d\d:\d\d //")));
            // Print off: the reply is read and dropped.
            app.Ui(() => { f.CheckBox_print.Checked = false; Telnet.StreamWrite("PR 6*7\r"); });
            // The command still reaches the controller. The half-second pause gives the reply time
            // to arrive before the test checks that 42 is absent.
            app.Sent("PR 6*7");
            System.Threading.Thread.Sleep(500);
            Assert.DoesNotContain("\n42\n", app.Print());
            app.Ui(() => { f.CheckBox_print.Checked = true; Telnet.StreamWrite("PR 6*7\r"); });
            app.Shows("\r42\r#");
            // A Japanese string makes the round trip to the print box unchanged.
            app.Ui(() => Telnet.StreamWrite("PR \"日本語テスト\"\r"));
            app.Shows("\r日本語テスト\r#");
            // A program that prints with no pause: the window stays usable and the output flows.
            app.Prog("N=0", "*L", "N=N+1", "PR N", "GOTO *L");
            // The loop prints a growing counter with no wait between lines.
            app.Run();
            System.Threading.Thread.Sleep(1000);
            // An empty BeginInvoke must complete within one second while output pours in, which
            // shows the UI thread still handles messages.
            Assert.True(f.BeginInvoke(new Action(() => { })).AsyncWaitHandle.WaitOne(1000), "the window froze");
            // A line of four digits shows that the counter reached at least 1000.
            Assert.True(app.WaitUntil(() => Regex.IsMatch(f.RichTextBox_print.Text, @"\n\d{4}\n")));
            app.Break();
            Assert.True(app.WaitUntil(() => f.RichTextBox_print.Text.EndsWith("\n#")));
            // 300 lines "0" to "299" and one more prompt go in. The box keeps about the last 200
            // lines, so its text is expected to start at "100".
            app.Ui(() => { f.RichTextBox_print.Text = string.Join("\n", Enumerable.Range(0, 300)); Telnet.StreamWrite("\r"); });
            Assert.True(app.WaitUntil(() => f.RichTextBox_print.Lines.Length <= 202 && f.RichTextBox_print.Text.EndsWith("#")));
            Assert.StartsWith("100\n", app.Print());
        }

        [Fact]
        public void J53_Terminal_timeout_ends_the_session_when_nothing_comes()
        {
            // The controller is busy for longer than the terminal timeout (3 s) after a command.
            var t = System.Diagnostics.Stopwatch.StartNew();
            // WAIT 4000 keeps the controller silent for 4 s, longer than the 3 s timeout, so the
            // session should end between 3.0 and 3.9 s.
            app.Exec("WAIT 4000");
            Assert.True(app.WaitUntil(() => f.Button_Start.Text == "Start", 6000));
            Assert.InRange(t.ElapsedMilliseconds, 3000, 3900);
            Assert.Equal("Timeout (Terminal)", app.Ui(() => f.ToolStripStatusLabel3.Text));
            app.Sent("WAIT 4000");
            // The 1.5 s pause lets the 4 s wait run out before reconnecting, and Tab(6) restores
            // terminal mode for Dispose.
            System.Threading.Thread.Sleep(1500);
            app.Connect();
            app.Tab(6);
        }

        [Fact]
        public void J54_Clear_button_F5_and_context_item_clear_the_print_box()
        {
            // The clear button, F5 on the form and the context item each empty the box on their
            // own.
            app.Ui(() => { f.RichTextBox_print.Text = "abc"; f.Button_printclear.PerformClick(); });
            Assert.Equal("", app.Print());
            app.Ui(() => { f.RichTextBox_print.Text = "abc"; f.Raise("OnKeyDown", new KeyEventArgs(Keys.F5)); });
            Assert.Equal("", app.Print());
            app.Ui(() => { f.RichTextBox_print.Text = "abc"; f.ContextMenuStrip1.Item("クリア").PerformClick(); });
            Assert.Equal("", app.Print());
        }

        [Fact]
        public void J55_Context_items_copy_the_selection_or_all_and_Apps_opens_the_menu()
        {
            // Select(6, 4) picks "beta" from "alpha beta". The copy also leaves the selection
            // empty, which the following assertion checks.
            app.Ui(() => { f.RichTextBox_print.Text = "alpha beta"; f.RichTextBox_print.Select(6, 4); f.ContextMenuStrip1.Item("選択範囲コピー").PerformClick(); });
            Assert.Equal("beta", app.Ui(() => Clipboard.GetText()));
            Assert.Equal(0, app.Ui(() => f.RichTextBox_print.SelectionLength));
            app.Ui(() => f.ContextMenuStrip1.Item("全コピー").PerformClick());
            Assert.Equal("alpha beta", app.Ui(() => Clipboard.GetText()));
            // A typed key (WM_CHAR) changes nothing.
            app.Ui(() => typeof(RichTextBox).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(f.RichTextBox_print, new object[] { Message.Create(f.RichTextBox_print.Handle, 0x0102, (IntPtr)'x', IntPtr.Zero) }));
            Assert.Equal("alpha beta", app.Print());
            // Apps reaches the box's key path through Raise, since no PerformClick exists for it.
            app.Ui(() => f.RichTextBox_print.Raise("OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Apps)));
            Assert.True(app.Ui(() => f.ContextMenuStrip1.Visible));
            app.Ui(() => f.ContextMenuStrip1.Close());
        }

        [Fact]
        public void J56_Command_box_sends_the_command_and_keeps_a_history()
        {
            app.Mark();
            // The text after the apostrophe is a comment, so only "PR 6*7" is sent and stored at
            // the top of the history.
            app.Exec("PR 6*7 'six");
            app.Sent("PR 6*7");
            // The print box shows the echoed command, then the result, then the prompt.
            app.Shows("PR 6*7\r42\r#");
            Assert.Equal("PR 6*7", app.Ui(() => f.ComboBox_file_command.Items[0]));
        }

        [Fact]
        public void J56_Command_box_cuts_comments_and_colon_refuses_digits_and_asks_for_PLS()
        {
            app.Mark();
            app.Exec("PR 5 /* five");
            app.Exec("PR 4:");
            app.Sent("PR 5", "PR 4");
            // A command that starts with a digit is refused with a message box.
            app.Exec("10 PR 1", true);
            Assert.Contains("先頭が数字", app.Answer("OK"));
            // PLS draws a warning, answered No, and nothing is sent.
            app.Exec("pls -1", true);
            Assert.Contains("非推奨", app.Answer("No"));
            // A harmless mistake: an empty command.
            app.Exec("  ", true);
            Assert.Contains("コマンドを入力してください", app.Answer("OK"));
            System.Threading.Thread.Sleep(300);
            // After the 300 ms pause the log must hold only the two accepted commands, which shows
            // that none of the refused ones went out late.
            Assert.Equal(new[] { "PR 5", "PR 4" }, app.Cmds());
        }

        [Fact]
        public void J57_PRINT_item_prints_the_selection_in_decimal_and_hex()
        {
            lock (app.Mpc.Sync) app.Mpc.Vars["PV"] = 26;
            app.Mark();
            app.Exec("PR 0");
            Term.Idle();
            // The history entry that Exec left selected is not what is sent.
            app.Ui(() => { f.RichTextBox_print.Text = "PV"; f.RichTextBox_print.SelectAll(); f.ContextMenuStrip1.Item("PRINT").PerformClick(); });
            // The PRINT item uses the print box selection, not the combo text left by Exec, and
            // prints it twice: PR for decimal and PRX for hex. So 26 shows as 26 and 1A.
            app.Sent("PR  PV : PRX PV");
            app.Shows("\r26\r1A\r#");
        }

        [Fact]
        public void J58_CR_button_sends_an_empty_line()
        {
            app.Mark();
            app.Ui(() => f.Button_0x0D.PerformClick());
            app.Sent("");
        }

        [Fact]
        public void J59_Q_button_sends_Q()
        {
            app.Mark();
            app.Ui(() => f.Button_Q.PerformClick());
            app.Sent("Q");
        }

        [Fact]
        public void J60_List_lists_ten_lines_from_the_start_point_and_Next_one_more()
        {
            // Thirteen lines, 10 to 130, holding A=0 to A=12.
            app.Prog(Enumerable.Range(0, 13).Select(i => "A=" + i).ToArray());
            app.Mark();
            app.Ui(() => { f.ComboBox_file_beginstep.Text = "20"; f.Button_file_list.PerformClick(); });
            // From step 20, ten lines run to 110.
            app.Sent("LIST 20 10");
            app.Shows("20\tA=1\r");
            app.Shows("110\tA=10\r#");
            Assert.Equal("20", app.Ui(() => f.ComboBox_file_beginstep.Items[0]));
            Term.Idle();
            // Next sends a bare LIST, which adds the next line, 120.
            app.Ui(() => f.Button_file_next.PerformClick());
            app.Sent("LIST");
            // The lone "#" prompt before it is removed, also after a line that wraps.
            Assert.EndsWith("\tA=10\n120\tA=11\n#", app.Print());
            app.Mark();
            Term.Idle();
            app.Ui(() => { f.RichTextBox_print.Text = Wrapped + "\n#"; f.Button_file_next.PerformClick(); });
            app.Sent("LIST");
            Assert.Equal(Wrapped + "\n130\tA=12\n#", app.Print());
        }

        [Fact]
        public void J60_List_start_point_is_normalised_and_a_bad_selection_refused()
        {
            app.Prog("*TOP", "A=1", "A=2", "A=3");
            // Each case gives the combo text or the selection, plus the LIST command it must
            // produce. The colon and comment are cut, a name gets '*', and with an empty combo the
            // selected "40" in "x 40" is used.
            foreach (var (text, sel, sent) in new[] { ("30: 'x", false, "LIST 30 10"), ("TOP /* c", false, "LIST *TOP 10"), ("40", true, "LIST 40 10") })
            {
                app.Mark();
                Term.Idle();
                app.Ui(() =>
                {
                    f.ComboBox_file_beginstep.Text = sel ? "" : text;
                    f.RichTextBox_print.Text = sel ? "x " + text : "";
                    f.RichTextBox_print.Select(sel ? 2 : 0, sel ? text.Length : 0);
                    f.Button_file_list.PerformClick();
                });
                app.Sent(sent);
            }
            Term.Idle();
            // A selection that spans two lines is refused with a message box.
            app.Post(() => { f.RichTextBox_print.Text = "10\n20"; f.RichTextBox_print.SelectAll(); f.Button_file_list.PerformClick(); });
            Assert.Contains("選択範囲が正しくありません", app.Answer("OK"));
            // Nothing left after normalising: the error is reported and the box cleared.
            Term.Idle();
            // A lone colon leaves nothing after normalising.
            app.Post(() => { f.RichTextBox_print.Text = ""; f.ComboBox_file_beginstep.Text = ":"; f.Button_file_list.PerformClick(); });
            app.Answer("OK");
            Assert.Equal("", app.Ui(() => f.ComboBox_file_beginstep.Text));
        }

        [Fact]
        public void J61_Copy_and_Enter_edit_one_program_line()
        {
            app.Prog("A=1", "A=2");
            // The caret line "20\tA=2" is copied with its tab turned into a space.
            app.Ui(() => { f.RichTextBox_print.Text = "20\tA=2"; f.RichTextBox_print.Select(0, 0); f.Button_file_edit.PerformClick(); });
            Assert.Equal("20 A=2", app.Ui(() => f.ComboBox_file_edit.Text));
            app.Ui(() => { f.ComboBox_file_edit.Text = "20 A=5"; f.Button_file_enter.PerformClick(); });
            lock (app.Mpc.Sync) Assert.Equal("A=5", app.Mpc.Program[20]);
            Assert.Equal("20 A=5", app.Ui(() => f.ComboBox_file_edit.Items[0]));
            // The context item copies the caret line as it stands, even without a step number.
            app.Ui(() => { f.RichTextBox_print.Text = "hello"; f.ContextMenuStrip1.Item("キャレット行を編集").PerformClick(); });
            Assert.Equal("hello", app.Ui(() => f.ComboBox_file_edit.Text));
            // The Edit button refuses the same "hello" line with an Invalid Statement box.
            app.Post(() => f.Button_file_edit.PerformClick());
            Assert.Contains("Invalid Statement", app.Answer("OK"));
            // A long line before it wraps in the box: the caret's own line is still the one copied.
            app.Ui(() => { f.RichTextBox_print.Text = Wrapped + "\n20\tA=2"; f.RichTextBox_print.Select(f.RichTextBox_print.TextLength, 0); f.ContextMenuStrip1.Item("キャレット行を編集").PerformClick(); });
            Assert.Equal("20 A=2", app.Ui(() => f.ComboBox_file_edit.Text));
            // With an empty edit box and the caret after a wrapped line, the button also copies
            // the caret's own line.
            app.Ui(() => { f.ComboBox_file_edit.Text = ""; f.RichTextBox_print.Select(f.RichTextBox_print.TextLength, 0); f.Button_file_edit.PerformClick(); });
            Assert.Equal("20 A=2", app.Ui(() => f.ComboBox_file_edit.Text));
        }

        // A line that wraps to several rows in the print box.
        private static readonly string Wrapped = string.Concat(Enumerable.Repeat("PR 12345 ", 40));

        private void Loop()
        {
            // WAIT 50 keeps the program looping, so MON finds task 0 running.
            app.Prog("PR 1", "*L", "WAIT 50", "GOTO *L");
            app.Run();
        }

        [Fact]
        public void J62_MON_prints_the_task_lines()
        {
            Loop();
            app.Mark();
            app.Ui(() => f.Button_PrintMon.PerformClick());
            // MON is wrapped between CMD$ and CMD$ 0, and nothing else is sent.
            Assert.Equal(new[] { "CMD$", "MON", "CMD$ 0" }, app.Cmds());
            // MON's answer is printed as a tab, T0 and a step in brackets, then the prompt.
            Assert.Matches(@"\n\tT0\[\d+\]\n#", app.Print());
        }

        [Fact]
        public void J62_MON_timeout_goes_to_the_status_bar()
        {
            // The controller answers nothing within the 3 read timeouts of StreamWriteRead.
            app.Mark();
            // WAIT 3600 keeps the controller busy, so CMD$ gets no answer. The button reports the
            // timeout and never sends MON.
            app.Ui(() => { Telnet.StreamWrite("WAIT 3600\r"); f.Button_PrintMon.PerformClick(); });
            Assert.Equal("Timeout (CMD$ @ MON)", app.Ui(() => f.ToolStripStatusLabel3.Text));
            app.Sent("CMD$");
            Assert.DoesNotContain("MON", app.Cmds());
            string d = "";
            // CMD$ 0 is written through StreamWriteRead1, and the test expects 1 back before going
            // on.
            Assert.Equal(1, app.Ui(() => Telnet.StreamWriteRead1("CMD$ 0\r", ref d)));
            // MON unanswered after CMD$ was accepted: CMD$ 0 still ends the CMD$ mode.
            lock (app.Mpc.Sync) app.Mpc.Mute = "MON";
            // Mute leaves MON unanswered while CMD$ is still answered, so the timeout comes from
            // the second step.
            try
            {
                app.Mark();
                app.Ui(() => f.Button_PrintMon.PerformClick());
                Assert.Equal("Timeout (MON @ MON)", app.Ui(() => f.ToolStripStatusLabel3.Text));
                Assert.Equal(new[] { "CMD$", "MON", "CMD$ 0" }, app.Cmds());
                // TerminalMode still being set shows that CMD$ 0 went out after the MON timeout.
                lock (app.Mpc.Sync) Assert.True(app.Mpc.TerminalMode);
            }
            finally { lock (app.Mpc.Sync) app.Mpc.Mute = null; }
            // Clears the timeout text so later checks of the status bar start from empty.
            app.Ui(() => f.ToolStripStatusLabel3.Text = "");
        }

        [Fact]
        public void J63_M_List_lists_the_monitored_statements()
        {
            Loop();
            app.Mark();
            app.Ui(() => f.Button_MonList.PerformClick());
            // The second command is MON, and the third lists exactly one line, the step that MON
            // reported.
            Assert.Equal("MON", app.Cmds()[1]);
            Assert.Matches(@"^LIST \d+ 1$", app.Cmds()[2]);
            // The printed line joins T0, the step and its statement with tabs. With WAIT 50 the
            // task can be at any of the three loop lines.
            Assert.Matches(@"\nT0\t\d+\t(WAIT 50|GOTO \*L|\*L)\n#", app.Print());
            Assert.Equal("CMD$ 0", app.Cmds().Last());
        }

        [Fact]
        public void J63_M_List_LIST_timeout_still_ends_the_CMD_mode()
        {
            Loop();
            // LIST is left unanswered to take the timeout path after MON.
            lock (app.Mpc.Sync) app.Mpc.Mute = "LIST";
            try
            {
                app.Mark();
                app.Ui(() => f.Button_MonList.PerformClick());
                Assert.StartsWith("Timeout (LIST ", app.Ui(() => f.ToolStripStatusLabel3.Text));
                // CMD$ 0 is still the last command sent, and the controller is back in terminal
                // mode.
                Assert.Equal("CMD$ 0", app.Cmds().Last());
                lock (app.Mpc.Sync) Assert.True(app.Mpc.TerminalMode);
            }
            finally
            {
                lock (app.Mpc.Sync) app.Mpc.Mute = null;
                app.Ui(() => f.ToolStripStatusLabel3.Text = "");
            }
        }

        [Fact]
        public void J64_Time_button_shows_the_controller_clock()
        {
            app.Mark();
            app.Ui(() => f.Button_file_rtc_disp.PerformClick());
            app.Sent("PR DATE$(0) TIME$(0)");
            // The printed clock must carry today's date in yyyy/MM/dd form.
            app.Shows(DateTime.Now.ToString("yyyy'/'MM'/'dd"));
        }

        [Fact]
        public void J65_Set_time_sets_the_controller_clock_from_the_PC()
        {
            // The controller clock is set three days ahead so the adjustment is visible.
            lock (app.Mpc.Sync) app.Mpc.ClockOffset = TimeSpan.FromDays(3);
            app.Mark();
            app.Post(() => f.Button_file_rtc_adj.PerformClick());
            app.Answer("Yes");
            // SET_RTC gets the PC's date as yyyyMMdd digits after &H, and then the clock is read
            // back with PR.
            app.Sent("SET_RTC &H" + DateTime.Now.ToString("yyyyMMdd"), "PR DATE$(0) TIME$(0)");
            // Afterwards the controller clock must be within 3 s of the PC clock.
            lock (app.Mpc.Sync) Assert.True(Math.Abs(app.Mpc.ClockOffset.TotalSeconds) < 3);
            app.Shows(DateTime.Now.ToString("yyyy'/'MM'/'dd"));
        }

        [Fact]
        public void J76_BKP_panel_sets_lists_and_clears_breakpoints()
        {
            app.Prog("A=1", "A=2", "A=3");
            app.Mark();
            // Ticking BKP shows the panel and sends an empty line.
            app.Ui(() => f.CheckBox_BKP.Checked = true);
            Assert.True(app.Ui(() => f.GroupBox_BKP.Visible));
            app.Sent("");
            app.Ui(() => { f.TextBox_BKP_B.Text = "20"; f.Button_BKP_B.PerformClick(); });
            app.Ui(() => f.Button_BKP_BKP.PerformClick());
            app.Shows("Current BKP ");
            app.Shows("[BKP]20\tA=2");
            // The caret line gives the step (context menu 2).
            app.Ui(() => { f.RichTextBox_print.Text = "30\tA=3"; f.ContextMenuStrip2.Item("BKP Set").PerformClick(); });
            // The caret line "30\tA=3" adds BKP 30, so breakpoints 20 and 30 are set, in step
            // order.
            app.Sent("BKP 20", "BKP 30", "BKP");
            lock (app.Mpc.Sync) Assert.Equal(new[] { 20, 30 }, app.Mpc.Breakpoints);
            // Also after a line that wraps: BKP Set and B both take the caret's own line.
            app.Mark();
            app.Ui(() => { f.RichTextBox_print.Text = Wrapped + "\n10\tA=1"; f.RichTextBox_print.Select(f.RichTextBox_print.TextLength, 0); f.ContextMenuStrip2.Item("BKP Set").PerformClick(); });
            app.Ui(() => { f.RichTextBox_print.Text = Wrapped + "\n[BKP]30\tA=3"; f.RichTextBox_print.Select(f.RichTextBox_print.TextLength, 0); f.Button_BKP_B.PerformClick(); });
            app.Sent("BKP 10", "BKP 30");
            Assert.True(app.WaitUntil(() => { lock (app.Mpc.Sync) return app.Mpc.Breakpoints.SequenceEqual(new[] { 10, 20 }); }));
            // Clr removes every breakpoint.
            app.Ui(() => f.Button_BKP_Clr.PerformClick());
            Assert.True(app.WaitUntil(() => { lock (app.Mpc.Sync) return app.Mpc.Breakpoints.Count == 0; }));
        }

        private void StopAt20()
        {
            app.Prog("A=1", "A=2", "A=3", "PR A");
            lock (app.Mpc.Sync) app.Mpc.Breakpoints.Add(20);
            app.Ui(() => f.CheckBox_BKP.Checked = true);
            app.Run();
            Assert.True(app.WaitUntil(() => f.Button_BKP_N.Enabled && f.ToolStripStatusLabel6.Text == "BKP"));
        }

        /// <summary>
        /// Reads task 0's LNG word while the program is stopped; otherwise the result is 0.
        /// </summary>
        private int Line() { lock (app.Mpc.Sync) return app.Mpc.Stopped ? app.Mpc.GetMbk(MpcController.Controller.TaskAddr(0), "LNG") : 0; }

        [Fact]
        public void J77_N_T_and_U_step_trace_and_continue_at_a_breakpoint()
        {
            StopAt20();
            app.Ui(() => f.Button_BKP_N.PerformClick());
            // N executes one line and stops at 30.
            Assert.True(app.WaitUntil(() => Line() == 30 && f.Button_BKP_T.Enabled));
            app.Shows("N\r\n#\r30\tA=3\r#?");
            app.Ui(() => f.Button_BKP_T.PerformClick());
            Assert.True(app.WaitUntil(() => Line() == 40 && f.Button_BKP_U.Enabled));
            app.Shows("T\r\n#\r30\tA=3\r40\tPR A\r#?");
            app.Ui(() => f.Button_BKP_U.PerformClick());
            // U runs to the end: PR A prints 3, the program stops and N is disabled.
            app.Shows("\r3\r#");
            Assert.True(app.WaitUntil(() => !f.Button_BKP_N.Enabled && !app.Running()));
        }

        [Fact]
        public void J78_P_prints_a_value_at_a_breakpoint()
        {
            StopAt20();
            app.Mark();
            app.Ui(() => { f.TextBox_BKP_P.Text = "A+100"; f.Button_BKP_P.PerformClick(); });
            app.Sent("P A+100");
            app.Shows("\r101\r#?");
        }

        private static Form2 F2 => VB2010_MPC_Monitor.My.MyProject.Forms.Form2;
        // The list is filled after the file dialog closes (a DoEvents lies between), so this waits.
        private void Labels(params string[] want) => Assert.True(app.WaitUntil(() =>
            F2.ListView_label_list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t, StringComparer.Ordinal).SequenceEqual(want)));

        [Fact]
        public void J79_Label_list_is_read_from_the_F2K_file_and_lists_from_a_label()
        {
            // Both files are written in Shift-JIS. File a has a label padded with spaces, a
            // Japanese label, and *AFTER past END_OF_LOAD.
            string a = Path.Combine(Path.GetTempPath(), "j79a.F2K"), b = Path.Combine(Path.GetTempPath(), "j79b.F2K");
            File.WriteAllText(a, "  *START  \r\nPR 1\r\n*ラベル\r\nEND_OF_LOAD\r\n*AFTER\r\n", Encoding.GetEncoding("shift_jis"));
            File.WriteAllText(b, "*OTHER\r\n", Encoding.GetEncoding("shift_jis"));
            app.Prog("*START", "PR 5");
            app.Ui(() => F2.ListView_label_list.Items.Clear());
            // With the list empty, the label button first asks for a file.
            app.Post(() => f.Button_file_label.PerformClick());
            app.AnswerFile(b);
            app.WaitForm(x => x is Form2);
            Labels("OTHER");
            // Refresh reads another file and replaces the list: START comes back trimmed, the
            // Japanese label is added, and nothing past END_OF_LOAD is taken.
            app.Post(() => F2.Button_label_refresh.PerformClick());
            app.AnswerFile(a);
            Labels("START", "ラベル");
            app.Mark();
            // OK lists ten lines from the selected label.
            app.Ui(() => { F2.ListView_label_list.Items.Cast<ListViewItem>().First(i => i.Text == "START").Selected = true; F2.OK_Button.PerformClick(); });
            app.Sent("LIST *START 10");
            app.Shows("10\t*START\r20\tPR 5\r#");
            app.Ui(() => F2.ListView_label_list.Items.Clear());
        }

        [Fact]
        public void J80_Run_in_the_label_list_runs_the_program_from_the_label()
        {
            // Quiet for longer than the terminal timeout (3 s) before its output.
            app.Prog("PR 1", "*GO", "WAIT 3500", "PR 77");
            // The list already holds GO, selected, and this test answers no file dialog before the
            // label form appears.
            app.Ui(() => { F2.ListView_label_list.Items.Clear(); F2.ListView_label_list.Items.Add("GO").Selected = true; });
            app.Mark();
            app.Post(() => f.Button_file_label.PerformClick());
            app.WaitForm(x => x is Form2);
            app.Ui(() => F2.Button_Label_Run.PerformClick());
            app.Sent("RUN *GO");
            // The output after WAIT 3500 still arrives, so Run keeps reading past the 3 s terminal
            // timeout.
            app.Shows("\r77\r#");
            app.Ui(() => F2.ListView_label_list.Items.Clear());
        }
    }
}
