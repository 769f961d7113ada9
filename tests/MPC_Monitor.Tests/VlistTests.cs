/*
 * Drives the VLIST window (FormVlist) and its value dialog (Dialog_Vlist) through the running app,
 * against values placed in the shared Mpc state under its Sync lock. The constructor seeds test
 * names, empties the three lists and opens the window from the Variables tab, so every test starts
 * with a freshly read window. Dispose closes the dialog before the window and removes the seeded
 * names. Clicks that may open a modal form are sent with Post and then awaited with WaitForm;
 * other UI work runs through Ui.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VB2010_MPC_Monitor;
using Xunit;

namespace MPC_Monitor.Tests
{
    [Collection("app")]
    public class VlistTests : IDisposable
    {
        private readonly App app;
        private readonly Form1 f;
        /// <summary>
        /// V and D fetch the shared default instances on every access, so each test sees the same
        /// forms.
        /// </summary>
        private static FormVlist V => VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist;
        private static Dialog_Vlist D => VB2010_MPC_Monitor.My.MyProject.Forms.Dialog_Vlist;

        // Opens the VLIST window from the Variables tab, as after a program load (lists empty, so it reads).
        public VlistTests(App app)
        {
            this.app = app; f = app.Form;
            lock (app.Mpc.Sync)
            {
                // The seed covers each kind the window sorts into lists: a number, a name ending
                // in $, an array and a name ending in _ held in Locals.
                app.Mpc.Vars["QVA"] = 5; app.Mpc.Strs["QS$"] = "aア"; app.Mpc.Arrays["QARR"] = new int[10];
                app.Mpc.Locals["QL_"] = new int[64];
            }
            app.Tab(2);
            // Emptying the lists here makes the open click below read from Mpc, just as after a
            // program load.
            app.Ui(() => { V.ListView_Constants.Items.Clear(); V.ListView_Valiables.Items.Clear(); V.ListView_Array.Items.Clear(); });
            app.Mark();
            app.Post(() => f.Button_Vari_Vlist.PerformClick());
            app.WaitForm(x => x == V);
            // QVA showing up proves the read has finished; the tests rely on the lists being
            // filled.
            Assert.True(app.WaitUntil(() => Names(V.ListView_Valiables).Contains("QVA")));
        }

        public void Dispose()
        {
            // The dialog is closed first, since it was opened from the window.
            app.Ui(() => { if (D.Visible) D.OK_Button.PerformClick(); if (V.Visible) V.OK_Button.PerformClick(); });
            app.WaitUntil(() => !V.Visible);
            // QVB is added by only one test; Remove on a missing key just returns false, so
            // removing it here is harmless.
            lock (app.Mpc.Sync) { app.Mpc.Vars.Remove("QVA"); app.Mpc.Vars.Remove("QVB"); app.Mpc.Strs.Remove("QS$"); app.Mpc.Arrays.Remove("QARR"); app.Mpc.Locals.Remove("QL_"); }
        }

        [System.Runtime.InteropServices.DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [System.Runtime.InteropServices.DllImport("libX11.so.6")] private static extern int XFlush(IntPtr d);
        [System.Runtime.InteropServices.DllImport("libXtst.so.6")] private static extern int XTestFakeMotionEvent(IntPtr d, int screen, int x, int y, ulong delay);
        [System.Runtime.InteropServices.DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr d, uint button, bool press, ulong delay);
        /// <summary>
        /// Opened once for the class; a zero name makes Xlib use the display from the DISPLAY
        /// environment variable.
        /// </summary>
        private static readonly IntPtr Display = XOpenDisplay(IntPtr.Zero);
        // A real mouse click through the X server, on a list's first column header.
        private void ClickHeader(ListView l)
        {
            // (20, 8) in list coordinates sits near the top-left corner, on the first column
            // header.
            var p = app.Ui(() => l.PointToScreen(new System.Drawing.Point(20, 8)));
            IntPtr d = Display;
            // Screen -1 means the current screen, and button 1 is the left button; XFlush pushes
            // the queued events to the server at once.
            XTestFakeMotionEvent(d, -1, p.X, p.Y, 0); XTestFakeButtonEvent(d, 1, true, 0); XTestFakeButtonEvent(d, 1, false, 0); XFlush(d);
        }

        private static string[] Names(ListView l) => l.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        /// <summary>
        /// Clearing first leaves the named item as the only selection, which the window's commands
        /// act on.
        /// </summary>
        private void Pick(ListView l, string name) => app.Ui(() => { l.SelectedItems.Clear(); l.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true; });

        [Fact]
        public void J81_VLIST_window_lists_constants_variables_and_arrays_sorts_and_rereads()
        {
            app.Sent("VLIST");
            Assert.False(app.Ui(() => f.ListView_vari.Enabled));
            Assert.Contains("X_A", app.Ui(() => Names(V.ListView_Constants)));
            Assert.Superset(new[] { "QVA", "QS$", "QL_" }.ToHashSet(), app.Ui(() => Names(V.ListView_Valiables)).ToHashSet());
            Assert.Contains("QARR", app.Ui(() => Names(V.ListView_Array)));
            foreach (var l in new[] { V.ListView_Constants, V.ListView_Valiables, V.ListView_Array })
            {
                ClickHeader(l);
                // One header click switches the list to descending order and changes the header
                // suffix to (ZtoA).
                Assert.True(app.WaitUntil(() => l.Sorting == SortOrder.Descending && l.Columns[0].Text.EndsWith("(ZtoA)")));
                // The shown order must match a current-culture descending sort of the same names.
                Assert.Equal(app.Ui(() => Names(l).OrderByDescending(n => n, StringComparer.CurrentCulture).ToArray()), app.Ui(() => Names(l)));
                ClickHeader(l);
                // A second click restores ascending order and the (AtoZ) suffix.
                Assert.True(app.WaitUntil(() => l.Sorting == SortOrder.Ascending && l.Columns[0].Text.EndsWith("(AtoZ)")));
            }
            // QVB is added after the window has read its lists, so it can only appear through
            // ReRead.
            lock (app.Mpc.Sync) app.Mpc.Vars["QVB"] = 1;
            app.Ui(() => V.Button_ReRead.PerformClick());
            Assert.Contains("QVB", app.Ui(() => Names(V.ListView_Valiables)));
            app.Ui(() => V.OK_Button.PerformClick());
            Assert.True(app.WaitUntil(() => !V.Visible && f.ListView_vari.Enabled));
        }

        [Fact]
        public void J81_VLIST_window_shows_again_when_the_program_has_no_variables()
        {
            var m = app.Mpc;
            Dictionary<string, int> vars; Dictionary<string, string> strs; Dictionary<string, int[]> locals;
            lock (m.Sync)
            {
                // Arrays are left in place; only these three maps are copied and then emptied.
                vars = new Dictionary<string, int>(m.Vars); strs = new Dictionary<string, string>(m.Strs); locals = new Dictionary<string, int[]>(m.Locals);
                m.Vars.Clear(); m.Strs.Clear(); m.Locals.Clear();
            }
            try
            {
                app.Ui(() => V.Button_ReRead.PerformClick());
                Assert.Equal(0, app.Ui(() => V.ListView_Valiables.Items.Count));
                app.Ui(() => V.OK_Button.PerformClick());
                // The window must be fully closed, not just hidden, before it is opened again.
                Assert.True(app.WaitUntil(() => !V.Visible && !V.Modal));
                int errors = app.Ui(() => app.Errors.Count);
                app.Post(() => f.Button_Vari_Vlist.PerformClick());
                app.WaitForm(x => x == V);
                Term.Idle();
                // Reopening with no variables must add no errors and must still fill the constants
                // list.
                Assert.Equal(errors, app.Ui(() => app.Errors.Count));
                Assert.Contains("X_A", app.Ui(() => Names(V.ListView_Constants)));
            }
            finally
            {
                lock (m.Sync)
                {
                    // The restore writes the saved entries back by key, which rebuilds each map
                    // after the Clear.
                    foreach (var kv in vars) m.Vars[kv.Key] = kv.Value;
                    foreach (var kv in strs) m.Strs[kv.Key] = kv.Value;
                    foreach (var kv in locals) m.Locals[kv.Key] = kv.Value;
                }
            }
        }

        [Fact]
        public void J82_Double_click_shows_a_number_rereads_and_copies_it()
        {
            Pick(V.ListView_Valiables, "QVA");
            // Posted, because the double-click opens the dialog, which may block until it is
            // closed.
            app.Post(() => V.ListView_Valiables.Raise("OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
            app.WaitForm(x => x == D);
            // The text holds the command line, then the decimal value, then the &H hex form of the
            // same value.
            Assert.Equal("PRINT QVA : PRX QVA\r\n5\r\n&H5", app.Ui(() => D.TextBox1.Text));
            lock (app.Mpc.Sync) app.Mpc.Vars["QVA"] = 26;
            app.Ui(() => D.Button_Reread.PerformClick());
            // ReRead picks up the new value, 26, which shows in hex as &H1A.
            Assert.Equal("PRINT QVA : PRX QVA\r\n26\r\n&H1A", app.Ui(() => D.TextBox1.Text));
            app.Ui(() => D.Button_Copy.PerformClick());
            // Copy puts the dialog text on the clipboard exactly as it is shown.
            Assert.Equal(app.Ui(() => D.TextBox1.Text), app.Ui(() => Clipboard.GetText()));
            app.Ui(() => D.OK_Button.PerformClick());
            Assert.True(app.WaitUntil(() => !D.Visible));
        }

        [Fact]
        public void J82_Value_command_follows_the_name_suffix_string_and_local()
        {
            app.Mark();
            Pick(V.ListView_Valiables, "QS$");
            // ReadValue picks the command from the name suffix: a $ name is read with PRINT and
            // PRINT LEN.
            Assert.True(app.Ui(() => V.ReadValue()));
            app.Sent("PRINT QS$", "PRINT LEN(QS$)");
            // For a string the dialog shows the echoed command, the value, a braced code form and
            // a LEN line.
            Assert.Equal("PRINT QS$\r\naア\r\n\r\n{61}{8341}\r\n\r\nLEN=3", app.Ui(() => D.TextBox1.Text));
            Pick(V.ListView_Valiables, "QL_");
            Assert.True(app.Ui(() => V.ReadValue()));
            // A name ending in _ is read with PRA and listed per task, eight values to a line; the
            // seeded local array holds only zeros.
            Assert.StartsWith("PRA QL_\r\n    TASK 0- 7: 0 0 0 0 0 0 0 0", app.Ui(() => D.TextBox1.Text));
            // Double-clicking a constant does nothing.
            Pick(V.ListView_Constants, "X_A");
            app.Ui(() => V.ListView_Constants.Raise("OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)));
            Assert.False(app.Ui(() => D.Visible));
        }

        [Fact]
        public void J83_Add_Watch_fills_the_first_empty_slot_refuses_a_duplicate_and_a_full_list()
        {
            // The current watch texts are saved so that the finally block can put all eight slots
            // back.
            var old = app.Ui(() => f.ListView_vari.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            try
            {
                // The Add Watch button is hidden (designer), so the entry is the context item on a right-click.
                app.Ui(() => { for (int i = 0; i < 8; i++) f.ListView_vari.Items[i].Text = i == 0 ? "W0" : ""; });
                Pick(V.ListView_Valiables, "QVA");
                app.Ui(() => V.ListView_Valiables.Raise("OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                // A right-click on the variables list shows Add Watch.
                Assert.True(app.Ui(() => V.AddWatchToolStripMenuItem.Visible));
                app.Ui(() => { V.AddWatchToolStripMenuItem.PerformClick(); V.ContextMenuStrip_Valiables.Close(); });
                Assert.Equal("QVA", app.Ui(() => f.ListView_vari.Items[1].Text));
                app.Post(() => V.AddWatchToolStripMenuItem.PerformClick());
                // Adding QVA a second time brings up a message box; Answer clicks OK and the
                // message must be the duplicate notice.
                Assert.Contains("既に登録されています", app.Answer("OK"));
                // Slots 2 to 7 are now filled as well, leaving no slot for QS$, so the next add
                // must bring up the full-list notice.
                app.Ui(() => { for (int i = 2; i < 8; i++) f.ListView_vari.Items[i].Text = "W" + i; });
                Pick(V.ListView_Valiables, "QS$");
                app.Post(() => V.AddWatchToolStripMenuItem.PerformClick());
                Assert.Contains("これ以上登録できません", app.Answer("OK"));
            }
            finally { app.Ui(() => { for (int i = 0; i < 8; i++) f.ListView_vari.Items[i].Text = old[i]; }); }
        }

        [Fact]
        public void J84_Copy_copies_all_three_lists_and_Label_Copy_one_name()
        {
            // Seeding the clipboard with "x" keeps any earlier clipboard text from satisfying the
            // checks.
            app.Ui(() => { Clipboard.SetText("x"); V.Button_CopyToClipboard.PerformClick(); });
            string c = app.Ui(() => Clipboard.GetText());
            // The copy text has a header line for each list, showing its sort order, followed by
            // one name per CRLF line.
            Assert.Matches(@"^--- Constants \(AtoZ\) ---\r\n(.+\r\n)*X_A\r\n", c);
            Assert.Contains("\r\n--- Valiables (AtoZ) ---\r\n", c);
            // QARR must be the first name under the Arrays header.
            Assert.Contains("\r\n--- Arrays (AtoZ) ---\r\nQARR\r\n", c);
            Pick(V.ListView_Array, "QARR");
            app.Ui(() => V.ListView_Array.Raise("OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
            // On the arrays list the context menu hides Add Watch.
            Assert.False(app.Ui(() => V.AddWatchToolStripMenuItem.Visible));
            app.Ui(() => { Clipboard.SetText("x"); V.CopyToolStripMenuItem.PerformClick(); V.ContextMenuStrip_Valiables.Close(); });
            // The context menu Copy item copies only the selected name.
            Assert.Equal("QARR", app.Ui(() => Clipboard.GetText()));
        }
    }
}
