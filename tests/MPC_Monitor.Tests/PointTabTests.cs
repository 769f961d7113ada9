/*
 * Exercises the point tab of the shared Form1 against the controller object reached through Mpc.
 * Each test first seeds positions, counters, limits or points under Mpc. It then acts through the
 * UI thread with app.Ui, Type, Click and Dialog, and waits for the poll to show the result or send
 * the command. Pg, Plist and Counters put the tab into the state a test needs. Dispose undoes them
 * after every test, so the next test starts with no PG and no move delay.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VB2010_MPC_Monitor;
using Xunit;

namespace MPC_Monitor.Tests
{
    /// <summary>
    /// Every class in the "app" collection shares one App, so these tests run one at a time against
    /// the same connected form.
    /// </summary>
    [Collection("app")]
    public class PointTabTests : TabTest, IDisposable
    {
        public PointTabTests(App app) : base(app, 3) { }

        // Selects a PG ("none" or 0-17) and waits until the poll has taken it.
        void Pg(string pg)
        {
            // IndexOf returns -1 for a text that is not listed, and setting SelectedIndex to -1
            // clears the selection instead of throwing.
            app.Ui(() => F.ComboBox_pgsel.SelectedIndex = F.ComboBox_pgsel.Items.IndexOf(pg));
            // For a number, both the enabled P0 group box and the controller's Pg must match
            // before a test acts. For "none", only the disabled group box is checked.
            Wait(() => F.GroupBox_pntP0.Enabled == (pg != "none") && (pg == "none" || Mpc(m => m.Pg) == int.Parse(pg)), "PG " + pg);
        }
        void Plist(bool on) => app.Ui(() => F.CheckBox_PlistEnable.Checked = on);
        void Counters() => app.Ui(() => F.CheckBox_CounterEnable.Checked = true);
        VScrollBar Bar => Find<VScrollBar>("VScrollBar_pnt");
        /// <summary>
        /// Cells gives the row's texts in column order, for example "101 1 -2 3 4" for point 101
        /// holding {1,-2,3,4}.
        /// </summary>
        string Cells(int row) => string.Join(" ", F.ListView_pnt.Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
        /// <summary>
        /// SetFields gives the number, X, Y, U and Z from the set-point boxes, joined by spaces.
        /// </summary>
        string SetFields => T(F.TextBox_setp_num) + " " + T(F.TextBox_setp_x) + " " + T(F.TextBox_setp_y) + " " + T(F.TextBox_setp_u) + " " + T(F.TextBox_setp_z);

        /// <summary>
        /// xUnit calls Dispose after every test, even one that failed halfway, so no test inherits
        /// a move delay, the point list, the counters or a PG.
        /// </summary>
        public void Dispose()
        {
            Mpc(m => m.MoveMs = 0);
            Plist(false);
            app.Ui(() => F.CheckBox_CounterEnable.Checked = false);
            Pg("none");
        }

        [Fact]
        public void J34_PG_choice_rebuilds_the_status_items()
        {
            Pg("2");
            // PG 2 lists 22 status items, and the last one, at index 21, is RR3(Z_A,1).
            Assert.Equal("22 RR3(Z_A,1)", app.Ui(() => F.ComboBox_RR.Items.Count + " " + F.ComboBox_RR.Items[21]));
            Pg("12");   // PGs above 9: the five RR items only, no I/O group
            Assert.Equal(5, app.Ui(() => F.ComboBox_RR.Items.Count));
            Wait(() => !F.GroupBox_pg_io.Enabled && !F.GroupBox_Counter.Enabled);
        }

        [Fact]
        public void J35_PG_status_shows_position_flags_and_counters()
        {
            // With Lmt bits 2 and 27 set, the wait expects Label_pg_xplmt, Label_pg_umlmt and
            // Label_pg_xinp lime, and Label_pg_xmlmt black.
            Mpc(m => { m.Pos[1] = new[] { 10, -20, 30, 40 }; m.Counter[1] = new[] { 5, 6, 7, 8 }; m.Lmt[1] = 1 << 2 | 1 << 27; });
            Pg("1");
            Counters();
            Wait(() => F.Label_pnt0X.Text == "10" && F.Label_pnt0Y.Text == "-20" && F.Label_pnt0Z.Text == "40" && F.Label_RR.Text == "00000000"
                && F.Label_pg_xplmt.ForeColor == Color.Lime && F.Label_pg_umlmt.ForeColor == Color.Lime && F.Label_pg_xmlmt.ForeColor == Color.Black
                && F.Label_pg_xinp.ForeColor == Color.Lime && F.Label_CounterX.Text == "5" && F.Label_CounterZ.Text == "8");
            // Dispose leaves Lmt alone, so the bits are cleared here.
            Mpc(m => m.Lmt[1] = 0);
        }

        [Fact]
        public void J36_Point_rows_move_by_box_and_scroll_bar()
        {
            Mpc(m => m.Points[101] = new[] { 1, -2, 3, 4 });
            Plist(true);
            Type(F.TextBox_pntmove, "100");
            // Moving to 100 puts point 100 in row 0, which leaves the seeded point 101 in row 1.
            Wait(() => F.ListView_pnt.Items[0].Text == "100" && Cells(1) == "101 1 -2 3 4");
            app.Ui(() => F.RadioButton_PlistHex.Checked = true);
            // In hex mode, Y = -2 shows as its 32-bit two's complement behind the &H prefix.
            Wait(() => F.ListView_pnt.Items[1].SubItems[2].Text == "&HFFFFFFFE");
            app.Ui(() => F.RadioButton_PlistDec.Checked = true);
            // Scrolling to 7 makes row 0 point 7, so row 4 shows point 11.
            Scroll(Bar, 7);
            Assert.Equal("11", app.Ui(() => F.ListView_pnt.Items[4].Text));
            Type(F.TextBox_pntmax, "500");
            Assert.Equal(502, app.Ui(() => Bar.Maximum));
            Type(F.TextBox_pntmove, "499");   // a full page must fit below the maximum
            Assert.Equal(498, app.Ui(() => Bar.Value));
            // 501 is past the maximum of 500, so the box refuses it with a dialog.
            Assert.Contains("Out of Point Number", Dialog(Key(F.TextBox_pntmove, "501")));
            // The maximum is set back for the other tests, and point 101 is removed for the same
            // reason.
            Type(F.TextBox_pntmax, "32000");
            Mpc(m => m.Points.Remove(101));
        }

        [Fact]
        public void J37_Set_a_point_from_its_row_position_or_counters()
        {
            Mpc(m => { m.Points[101] = new[] { 1, 2, 3, 4 }; m.Pos[1] = new[] { 9, 8, 7, 6 }; m.Counter[1] = new[] { 5, 5, 5, 5 }; });
            Pg("1");
            Plist(true);
            Counters();
            Type(F.TextBox_pntmove, "100");
            Wait(() => Cells(1) == "101 1 2 3 4" && F.Label_pnt0X.Text == "9" && F.Label_CounterX.Text == "5");
            Click(RowButton(F.ListView_pnt, 1));
            Assert.Equal("101 1 2 3 4", SetFields);
            app.Ui(() => F.TextBox_setp_x.Text = "11");
            // Set asks for confirmation naming P(101). Answering Yes writes the edited X to the
            // controller.
            Assert.Contains("P(101) を", Dialog(F.Button_setp.PerformClick, "Yes"));
            Wait(() => Mpc(m => m.Points[101].SequenceEqual(new[] { 11, 2, 3, 4 })));
            Click(F.Button_pnt0Set);
            // Button_pnt0Set fills the boxes with the PG position under number 0.
            Assert.Equal("0 9 8 7 6", SetFields);
            Click(F.Button_CounterSet);
            // Button_CounterSet fills the boxes with the counters under number -1.
            Assert.Equal("-1 5 5 5 5", SetFields);
            Mpc(m => m.Points.Remove(101));
        }

        [Fact]
        public void J37_Set_point_guards_PG_and_point_list()
        {
            Pg("none");
            Plist(false);
            app.Ui(() => F.TextBox_setp_num.Text = "0");   // P(0) needs a PG
            Assert.Contains("PGが指定されていません", Dialog(F.Button_setp.PerformClick));
            app.Ui(() => F.TextBox_setp_num.Text = "5");   // other points need the point list on
            Assert.Contains("ただいま変更不可", Dialog(F.Button_setp.PerformClick));
            // Neither refused click reached the controller, so point 5 was never created.
            Assert.False(Mpc(m => m.Points.ContainsKey(5)));
        }

        [Fact]
        public void J38_Clear_counters_asks_first()
        {
            Mpc(m => m.Counter[1] = new[] { 5, 6, 7, 8 });
            Pg("1");
            Counters();
            Assert.Contains("Clear all counters.", Dialog(F.Button_CounerClr.PerformClick, "Yes"));
            Wait(() => Mpc(m => m.Counter[1].All(v => v == 0)) && F.Label_CounterY.Text == "0");
        }

        [Fact]
        public void J39_Teach_stores_the_position_under_the_asked_number()
        {
            Mpc(m => { m.Pos[1] = new[] { 1, 2, 3, 4 }; m.Points.Remove(7); });
            Pg("1");
            // Post is used rather than Ui because Teach opens the modal Dialog2, which would block
            // a synchronous UI call.
            app.Post(F.Button_JogTeach.PerformClick);
            var d = (Dialog2)app.WaitForm(f => f is Dialog2);
            app.Ui(() => d.TextBox1.Text = "7");
            app.Answer("OK");
            Wait(() => Mpc(m => m.Points.TryGetValue(7, out var p) && p.SequenceEqual(new[] { 1, 2, 3, 4 })));
            Mpc(m => m.Points.Remove(7));
        }

        [Fact]
        public void J40_Jog_moves_the_axis_by_the_distance()
        {
            Mpc(m => m.Pos[1] = new int[4]);
            Pg("1");
            Click(F.Button_JogXCW);
            Click(F.Button_JogUCCW);
            // One jog moves 100 at feed 1000. XCW adds 100 to X and UCCW takes 100 from U.
            Assert.Equal("100 0 -100 0 feed 1000", Mpc(m => string.Join(" ", m.Pos[1]) + " feed " + m.Feed[1][0]));
        }

        [Fact]
        public void J41_Stop_frees_a_busy_axis_and_a_busy_axis_does_not_jog()
        {
            // A MoveMs of 60000 keeps the X axis busy after the first jog.
            Mpc(m => { m.Pos[1] = new int[4]; m.MoveMs = 60000; });
            Pg("1");
            Click(F.Button_JogXCW);
            Click(F.Button_JogXCW);   // still moving: RR(X_A) is not 0, nothing is sent
            Assert.Equal(100, Mpc(m => m.Pos[1][0]));
            Click(F.Button_JogXSTP);
            Mpc(m => m.MoveMs = 0);
            Click(F.Button_JogXCW);
            // After the stop and a MoveMs of 0, the next jog adds 100 to the 100 already reached.
            Assert.Equal(200, Mpc(m => m.Pos[1][0]));
        }

        [Fact]
        public void J41_Stop_is_refused_without_a_PG()
        {
            Pg("1");
            // The list is cleared so that only a STOP sent by this test would be found.
            Mpc(m => m.LastCommands.Clear());
            // The buttons stay enabled until the next poll sees the PG is gone.
            Assert.Contains("PGが指定されていません", Dialog(() =>
            {
                // All three steps run in one UI call, before any poll can disable the buttons.
                F.ComboBox_pgsel.SelectedIndex = 0;
                F.TextBox_setp_num.Text = "0";
                F.Button_JogXSTP.PerformClick();
            }));
            Assert.DoesNotContain(Mpc(m => m.LastCommands.ToArray()), c => c.StartsWith("STOP"));
        }

        [Fact]
        public void J42_Erase_all_points_asks_first()
        {
            Mpc(m => m.Points[5] = new[] { 1, 1, 1, 1 });
            Plist(true);
            Assert.Contains("全ての点データを消去します", Dialog(F.Button_newp.PerformClick, "Yes"));
            Wait(() => Mpc(m => m.Points.Count == 0));
        }

        [Fact]
        public void J43_H_buttons_send_their_caption()
        {
            Pg("1");
            Click(F.Button_h_on2);
            // Button_h_on2 and Button_h_off2 switch HOn[1][2], entry 2 for PG 1.
            Assert.True(Mpc(m => m.HOn[1][2]));
            Click(F.Button_h_off2);
            Assert.False(Mpc(m => m.HOn[1][2]));
        }
    }
}
