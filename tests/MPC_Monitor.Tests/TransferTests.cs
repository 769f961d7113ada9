/*
 * Tests the File tab's transfers between files and the controller: program load and save, point
 * and MBK load and save, run, quit, abort and the external editor. The constructor copies the
 * controller's MBK words, points and program under its Sync lock and switches to tab 6. Dispose
 * breaks any running program, waits for BKP mode to end and copies those values back, so each test
 * may overwrite them. Transfer is the common path: it clicks a button, answers the file dialog
 * with a temporary Shift-JIS file from Tmp, then waits for the closing banner and for the buttons
 * to come back. Options and Reconnect switch between the new and old load protocols.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VB2010_MPC_Monitor;
using Xunit;

namespace MPC_Monitor.Tests
{
    // J66-J75: program, point and MBK files, run, quit, abort and the external editor (File tab).
    [Collection("app")]
    public class TransferTests : IDisposable
    {
        private readonly App app;
        private readonly Form1 f;
        private readonly MpcController.Controller mpc;
        private static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
        private readonly int[] mbk;
        private readonly Dictionary<int, int[]> points;
        private readonly Dictionary<int, string> program;

        public TransferTests(App app)
        {
            this.app = app; f = app.Form; mpc = app.Mpc;
            // The values are taken under the lock before the test changes anything, for Dispose to
            // copy back.
            lock (mpc.Sync) { mbk = (int[])mpc.Mbk.Clone(); points = new Dictionary<int, int[]>(mpc.Points); program = new Dictionary<int, string>(mpc.Program); }
            app.Ui(() => { f.TabControl1.SelectedIndex = 6; f.CheckBox_print.Checked = true; });
            Assert.True(app.WaitUntil(() => f.CMD == 0));
        }

        public void Dispose()
        {
            if (Running()) app.Ui(() => Telnet.StreamWrite("\u0001"));
            // Also waits for BKP mode to end, since a breakpoint test leaves a program stopped.
            Assert.True(app.WaitUntil(() => !Running() && !f.BKP_Mode));
            lock (mpc.Sync)
            {
                Array.Copy(mbk, mpc.Mbk, mbk.Length);
                mpc.Points.Clear(); foreach (var p in points) mpc.Points[p.Key] = p.Value;
                mpc.Program.Clear(); foreach (var p in program) mpc.Program[p.Key] = p.Value;
            }
        }

        private static string Tmp(string ext, string text = null, string prefix = "t")
        {
            // Eight hex characters of a new Guid keep the names apart. The file is written only
            // when text is given, so Tmp with no text returns a path that does not exist yet.
            string p = Path.Combine(Path.GetTempPath(), prefix + Guid.NewGuid().ToString("N").Substring(0, 8) + "." + ext);
            if (text != null) File.WriteAllText(p, text, Sjis);
            return p;
        }
        private bool Running() { lock (mpc.Sync) return mpc.Running; }
        private string[] Cmds() { lock (mpc.Sync) return mpc.LastCommands.ToArray(); }
        private void Mark() { lock (mpc.Sync) mpc.LastCommands.Clear(); }
        private string Print() => app.Ui(() => f.RichTextBox_print.Text);
        private void Shows(string s, int ms = 8000) => Assert.True(app.WaitUntil(() => f.RichTextBox_print.Text.Contains(s), ms), "print: " + Print());
        private static Form2 F2 => VB2010_MPC_Monitor.My.MyProject.Forms.Form2;
        private void Prog(params string[] lines)
        {
            lock (mpc.Sync)
            {
                mpc.Program.Clear(); mpc.Breakpoints.Clear();
                for (int i = 0; i < lines.Length; i++) mpc.Program[10 * i + 10] = lines[i];
            }
        }
        private string[] Listing() { lock (mpc.Sync) return mpc.Program.Select(p => p.Key + " " + p.Value).ToArray(); }
        // Clicks a file button, answers its file dialog and waits for the job's closing banner.
        private void Transfer(Button b, string path, string banner = "Completed")
        {
            System.Threading.Thread.Sleep(100);   // the run button's click guard clears on idle
            app.Post(() => b.PerformClick());
            app.AnswerFile(path);
            Shows(banner, 15000);
            // The job counts as finished only when its button and Run are enabled again and Abort
            // is disabled.
            Assert.True(app.WaitUntil(() => b.Enabled && f.Button_prg_run.Enabled && !f.Button_file_abort.Enabled));
        }
        private void StartLoop()
        {
            Prog("*L", "PR 1", "WAIT 100", "GOTO *L");
            app.Ui(() => Telnet.StreamWrite("RUN\r"));
            Assert.True(app.WaitUntil(Running));
        }
        private void Options(bool oldLoadSave)
        {
            app.Post(() => f.OptionToolStripMenuItem.PerformClick());
            var d = app.WaitForm(x => x is Dialog1);
            // The checkbox chooses the old load and save protocol.
            app.Ui(() => ((Dialog1)d).CheckBox_OldTypeLoadSave.Checked = oldLoadSave);
            app.Answer("OK", x => x is Dialog1);
        }
        private void Reconnect(int version)
        {
            // Word 8053 holds the version the form reads on connecting, and the status bar must
            // end with " Ver" and that number.
            lock (mpc.Sync) mpc.Mbk[8053] = version;
            app.Ui(() => f.Button_Start.PerformClick());
            // Start acts as Stop here, and the tabs turn disabled once the session is closed.
            Assert.True(app.WaitUntil(() => !f.TabControl1.Enabled));
            System.Threading.Thread.Sleep(1500);   // the Stop click's connect timer runs out
            app.Connect();
            Assert.True(app.WaitUntil(() => f.CMD == 0));
            Assert.EndsWith(" Ver" + version, app.Ui(() => f.ToolStripStatusLabel2.Text));
        }

        [Fact]
        public void J66_Load_puts_the_file_in_MMC_storage_and_loads_it_with_its_labels()
        {
            string file = Tmp("F2K", "*START\r\n\tPR \"ラベル\" /* note\r\n#bad\r\n\r\nGOTO *START\r\nEND_OF_LOAD\r\n*AFTER\r\n", "ロード");
            string name = Path.GetFileName(file);
            app.Ui(() => F2.ListView_label_list.Items.Add("OLD"));
            Mark();
            // The new protocol writes the file to MMC storage under its own name and then loads it
            // with MMC_LOAD.
            Transfer(f.Button_prg_load, file, "/**** Completed (");
            Assert.Contains("MMC_WRITE \"" + name + "\"", Cmds());
            Assert.Contains("MMC_LOAD MMC_LOAD$", Cmds());
            // Stored lines are trimmed and their comments cut. The bad line, the blank line and
            // everything from END_OF_LOAD on are dropped.
            lock (mpc.Sync) Assert.Equal(new[] { "*START", "PR \"ラベル\"", "GOTO *START" }, mpc.Mmc[name]);
            Assert.Equal(new[] { "10 *START", "20 PR \"ラベル\"", "30 GOTO *START" }, Listing());
            // The bad line is printed with a Syntax Error under it.
            Assert.Contains("#bad\r\n\tSyntax Error", Print());
            Assert.Contains("MMC_LOAD " + name + "\r\n", Print());
            Assert.Contains("Load end (3 lines)", Print());
            // The label list is refilled from the file's *labels up to END_OF_LOAD.
            Assert.Equal(new[] { "START" }, app.Ui(() => F2.ListView_label_list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
            app.Ui(() => F2.ListView_label_list.Items.Clear());
        }

        [Fact]
        public void J66_J67_Old_option_or_a_controller_before_2_01_30_take_the_old_protocol()
        {
            string file = Tmp("F2K", "*TOP\r\nA=1\r\n"), saved = Tmp("F2K");
            Options(true);
            try
            {
                Mark();
                Transfer(f.Button_prg_load, file);
                // The old protocol sends NEW and ECHO 2, then each line, then an empty line, ECHO,
                // another empty line and RENUM 10.
                Assert.Equal(new[] { "NEW", "ECHO 2", "*TOP", "A=1", "", "ECHO", "", "RENUM 10" }, Cmds().SkipWhile(c => c != "NEW"));
                Assert.Equal(new[] { "10 *TOP", "20 A=1" }, Listing());
                // The old save keeps the line numbers.
                Transfer(f.Button_prg_save, saved);
                // The old save writes each line as step, tab, text.
                Assert.Equal("10\t*TOP\r\n20\tA=1\r\n", File.ReadAllText(saved, Sjis));
            }
            finally { Options(false); }
            try
            {
                // 20129 is below 2.01.30, so even with the option off the load takes the ECHO 2
                // path and sends no MMC command. Reconnecting with 20130 afterwards restores the
                // version the other tests expect.
                Reconnect(20129);
                Prog();
                Mark();
                Transfer(f.Button_prg_load, file);
                Assert.Contains("ECHO 2", Cmds());
                Assert.DoesNotContain(Cmds(), c => c.StartsWith("MMC"));
                Assert.Equal(new[] { "10 *TOP", "20 A=1" }, Listing());
            }
            finally { Reconnect(20130); }
        }

        [Fact]
        public void J67_Save_writes_the_program_without_line_numbers()
        {
            string text = "*MAIN\r\nPR \"漢字\"\r\nA=A+1\r\nEND\r\n";
            string file = Tmp("F2K", text), saved = Tmp("F2K");
            Transfer(f.Button_prg_load, file, "/**** Completed (");
            Mark();
            Transfer(f.Button_prg_save, saved);
            // Save reads the program with LIST 0 0, and the written file must equal the loaded
            // text.
            Assert.Contains("LIST 0 0", Cmds());
            Assert.Equal(text, File.ReadAllText(saved, Sjis));
        }

        [Fact]
        public void J68_Run_shows_the_output_and_is_refused_at_a_breakpoint()
        {
            Prog("PR 1", "PR \"two\"", "PR 3");
            System.Threading.Thread.Sleep(100);
            // Run is pressed with printing off; afterwards printing must be on again and Run
            // enabled.
            app.Ui(() => { f.CheckBox_print.Checked = false; f.Button_prg_run.PerformClick(); });
            Assert.EndsWith(Term.Lf("\r1\rtwo\r3\r#"), Print());
            Assert.True(app.Ui(() => f.CheckBox_print.Checked && f.Button_prg_run.Enabled));
            lock (mpc.Sync) mpc.Breakpoints.Add(20);
            System.Threading.Thread.Sleep(100);
            app.Ui(() => f.Button_prg_run.PerformClick());
            Assert.True(app.Ui(() => f.BKP_Mode));
            // The stop is shown with step 20 between ESC[7m and ESC[0m, followed by the #? prompt.
            Assert.EndsWith(Term.Lf("\r1\r\u001b[7m20\u001b[0m\tPR \"two\"\r#?"), Print());
            System.Threading.Thread.Sleep(100);
            app.Post(() => f.Button_prg_run.PerformClick());
            // A second Run while stopped is refused with a message box, and the program keeps
            // running.
            Assert.Contains("Break Point で停止中", app.Answer("OK"));
            Assert.True(Running());
        }

        [Fact]
        public void J69_Quit_stops_a_looping_program()
        {
            Prog("*L", "PR 1", "WAIT 100", "GOTO *L");
            System.Threading.Thread.Sleep(100);
            app.Post(() => f.Button_prg_run.PerformClick());
            Assert.True(app.WaitUntil(() => Running() && f.RichTextBox_print.Text.Contains("\n1\n1")));
            // While the program runs, Run is disabled and Quit enabled.
            Assert.True(app.Ui(() => !f.Button_prg_run.Enabled && f.Button_prg_quit.Enabled));
            app.Ui(() => f.Button_prg_quit.PerformClick());
            Assert.True(app.WaitUntil(() => !Running() && f.Button_prg_run.Enabled && f.RichTextBox_print.Text.EndsWith("\n#")));
            // A program started elsewhere: Quit sends the break itself.
            StartLoop();
            Mark();
            app.Ui(() => f.Button_prg_quit.PerformClick());
            Assert.True(app.WaitUntil(() => !Running()));
            Assert.Equal(new[] { "\u0001" }, Cmds());
        }

        [Fact]
        public void J70_Abort_or_cancel_ends_a_load_without_MMC_LOAD()
        {
            Prog("A=1");
            // 5000 lines give the test time to abort while the transfer is still under way.
            string file = Tmp("F2K", string.Concat(Enumerable.Repeat("A=A+1\r\n", 5000))), name = Path.GetFileName(file);
            Mark();
            app.Post(() => f.Button_prg_load.PerformClick());
            app.AnswerFile(file);
            // Aborts once Label_proc shows a count above 10.
            Assert.True(app.WaitUntil(() => int.TryParse(f.Label_proc.Text, out int n) && n > 10));
            app.Ui(() => f.Button_file_abort.PerformClick());
            Shows("/*** Aborted ***/");
            Assert.True(app.WaitUntil(() => f.Button_prg_load.Enabled));
            // The MMC copy is partial, between 10 and 4999 lines. It is closed with MMC_END but
            // never loaded, so the program keeps its one line.
            lock (mpc.Sync) Assert.InRange(mpc.Mmc[name].Count, 10, 4999);
            Assert.Contains("MMC_END", Cmds());
            Assert.DoesNotContain(Cmds(), c => c.StartsWith("MMC_LOAD"));
            Assert.Equal(new[] { "10 A=1" }, Listing());
            // A cancelled file dialog sends nothing.
            Mark();
            app.Post(() => f.Button_prg_load.PerformClick());
            // The common file dialog is found by its type name and cancelled.
            app.Answer("Cancel", x => x.GetType().FullName.Contains("CommonDialog"));
            Assert.True(app.WaitUntil(() => f.Button_prg_load.Enabled));
            Assert.Empty(Cmds());
        }

        [Fact]
        public void J71_Edit_starts_the_external_editor_with_the_file()
        {
            string file = Tmp("F2K");   // a new name is allowed
            string dir = VB2010_MPC_Monitor.My.MyProject.Application.Info.DirectoryPath;
            // The editor's file name depends on the form's english flag.
            string exe = app.Ui(() => f.english) ? "MPCED2KE.exe" : "MPCED2K.exe";
            app.Post(() => f.Button_prg_edit.PerformClick());
            app.AnswerFile(file);
            string log = Path.Combine(dir, "ExternalTool.log");
            // The launch is checked through ExternalTool.log in the app directory, which must name
            // both the exe and the file.
            Assert.True(app.WaitUntil(() => File.Exists(log) && File.ReadAllText(log).Contains(exe + " started: " + file)), "log");
            Assert.Equal(file, app.Ui(() => f.Program_Name));
            Assert.True(app.WaitUntil(() => f.Button_prg_edit.Enabled));
        }

        [Fact]
        public void J72_Point_load_clears_the_points_and_sends_each_line()
        {
            lock (mpc.Sync) mpc.Points[5] = new[] { 9, 9, 9, 9 };
            Mark();
            Transfer(f.Button_pnt_load, Tmp("P2K", "SETP 1 10 20 30 40\r\n\r\n\tSETP\t2 -1 0 0 7\t\r\n"));
            // NEWP clears the points first. Each line is then sent trimmed, with its inner tab as
            // a single space, and the blank line is skipped.
            Assert.Equal(new[] { "NEWP", "SETP 1 10 20 30 40", "SETP 2 -1 0 0 7" }, Cmds().SkipWhile(c => c != "NEWP"));
            // Point 5 from before the load is gone.
            lock (mpc.Sync) Assert.Equal(new[] { "1 10 20 30 40", "2 -1 0 0 7" }, mpc.Points.Select(p => p.Key + " " + string.Join(" ", p.Value)));
        }

        [Fact]
        public void J72_Point_load_stops_at_a_line_not_answered_in_time()
        {
            Mark();
            app.Post(() => f.Button_pnt_load.PerformClick());
            app.AnswerFile(Tmp("P2K", "SETP 1 1 1 1 1\r\nWAIT 4000\r\nSETP 2 2 2 2 2\r\n"));
            Assert.Contains("TIME OUT (Line 2)", app.Answer("OK"));
            Assert.True(app.WaitUntil(() => f.Button_pnt_load.Enabled));
            System.Threading.Thread.Sleep(1500);
            Assert.DoesNotContain("SETP 2 2 2 2 2", Cmds());
        }

        [Fact]
        public void J73_Point_save_pages_through_PLS()
        {
            string saved = Tmp("P2K");
            lock (mpc.Sync)
            {
                mpc.Points.Clear();
                // Points 1 to 25, each holding i, -i, 0 and 2i.
                for (int i = 1; i <= 25; i++) mpc.Points[i] = new[] { i, -i, 0, 2 * i };
            }
            Transfer(f.Button_pnt_save, saved);
            var want = Enumerable.Range(1, 25).Select(i => "SETP " + i + " " + i + " " + -i + " 0 " + 2 * i).ToList();
            want.Insert(20, "");   // the pager's "?" line
            Assert.Equal(string.Concat(want.Select(l => l + "\r\n")), File.ReadAllText(saved, Sjis));
        }

        [Fact]
        public void J73_Transfer_while_a_program_runs_asks_to_abort_or_stop_it()
        {
            lock (mpc.Sync) { mpc.Points.Clear(); mpc.Points[3] = new[] { 1, 2, 3, 4 }; }
            StartLoop();
            string a = Tmp("P2K"), b = Tmp("P2K");
            app.Post(() => f.Button_pnt_save.PerformClick());
            app.AnswerFile(a);
            // With a program running, the job asks through Dialog3. Abort ends the job without
            // stopping the program or creating the file.
            app.Answer("Abort", x => x is Dialog3);
            Shows("/*** Aborted ***/");
            Assert.True(Running());
            Assert.False(File.Exists(a));
            Assert.True(app.WaitUntil(() => f.Button_pnt_save.Enabled));
            app.Post(() => f.Button_pnt_save.PerformClick());
            app.AnswerFile(b);
            // This choice stops the program first and then saves point 3.
            app.Answer("Program stop and retry", x => x is Dialog3);
            Shows("Completed");
            Assert.False(Running());
            Assert.Equal("SETP 3 1 2 3 4\r\n", File.ReadAllText(b, Sjis));
        }

        [Fact]
        public void J74_MBK_load_clears_the_words_and_sets_those_in_the_file()
        {
            lock (mpc.Sync) mpc.Mbk[200] = 7;
            Mark();
            // The file sets words 100 and 101, the second with leading spaces.
            Transfer(f.Button_mbk_load, Tmp("MBK", "MBK(100~Wrd)=5\r\n  MBK(101~Wrd)=65535\r\n"));
            // The first NEW command sent is NEWM.
            Assert.Equal("NEWM", Cmds().First(c => c.StartsWith("NEW")));
            // NEWM clears word 200, words 100 and 101 take the file's values, and 8053 keeps
            // 20130.
            lock (mpc.Sync) Assert.Equal(new[] { 5, 65535, 0, 20130 }, new[] { mpc.Mbk[100], mpc.Mbk[101], mpc.Mbk[200], mpc.Mbk[8053] });
        }

        [Fact]
        public void J75_MBK_save_writes_every_non_zero_word()
        {
            string saved = Tmp("MBK");
            lock (mpc.Sync)
            {
                // Every word except 8053 and 8054 is zeroed, then words 3 and 8000 are set.
                for (int i = 0; i < 8192; i++) if (i != 8053 && i != 8054) mpc.Mbk[i] = 0;
                mpc.Mbk[3] = 1; mpc.Mbk[8000] = 65535;
            }
            Transfer(f.Button_mbk_save, saved);
            // Only words 3 and 8000 appear, in ascending order, as MBK(n~Wrd)=value lines; 8053
            // and 8054 are not in the file.
            Assert.Equal("MBK(3~Wrd)=1\r\nMBK(8000~Wrd)=65535\r\n", File.ReadAllText(saved, Sjis));
        }
    }
}
