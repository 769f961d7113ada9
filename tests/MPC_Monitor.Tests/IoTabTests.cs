using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VB2010_MPC_Monitor;
using Xunit;

namespace MPC_Monitor.Tests
{
    /// <summary>What a user does on a tab (selected first), and what the stand-in then holds.</summary>
    public abstract class TabTest
    {
        protected readonly App app;
        protected Form1 F => app.Form;
        /// <summary>
        /// Runs on the UI thread because a tab change raises the form's own handlers there.
        /// </summary>
        protected TabTest(App app, int tab) { this.app = app; app.Ui(() => app.Form.TabControl1.SelectedIndex = tab); }

        // Text typed into a control and a key pressed there, through the control's own KeyDown path.
        protected static Action Key(Control c, string text, Keys k = Keys.Return) => () =>
        {
            // A null text leaves the control's text alone, so only the key is sent.
            if (text != null) c.Text = text;
            // OnKeyDown is protected, so it is reached by reflection; the control's KeyDown
            // handlers then run as for a real key press.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(k) });
        };
        protected void Type(Control c, string text, Keys k = Keys.Return) { Idle(); app.Ui(Key(c, text, k)); }
        // The user's scroll: the thumb moves, then the bar raises Scroll.
        protected void Scroll(ScrollBar s, int v) => app.Ui(() =>
        {
            // Setting Value does not raise Scroll, so OnScroll is raised next with ThumbPosition
            // for the form's Scroll handler to read the new value.
            s.Value = v;
            typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, v) });
        });
        protected void Click(Button b) { Idle(); app.Ui(() => b.PerformClick()); }
        // An action that opens a message box or dialog, answered with the given button; returns its text.
        protected string Dialog(Action a, string button = "OK") { Idle(); app.Post(a); return app.Answer(button); }
        // As a user does, the next action comes when the window is idle (which also ends a click's re-entry guard).
        void Idle()
        {
            var idle = new ManualResetEventSlim();
            EventHandler h = (s, e) => idle.Set();
            // Application.Idle belongs to the thread that adds the handler, so it must be added
            // and removed on the UI thread.
            app.Ui(() => Application.Idle += h);
            // The result is ignored: after 5 s without an idle the action goes ahead anyway.
            idle.Wait(5000);
            app.Ui(() => Application.Idle -= h);
        }
        protected string T(Control c) => app.Ui(() => c.Text);
        protected T Find<T>(string name) where T : Control => app.Ui(() => (T)App.All(F).First(c => c.Name == name));
        /// <summary>
        /// Finds the button whose Tag is the row number as a string; First throws if the row has
        /// none.
        /// </summary>
        protected static Button RowButton(ListView l, int row) => l.Controls.OfType<Button>().First(b => (string)b.Tag == row.ToString());

        protected T Mpc<T>(Func<MpcController.Controller, T> f) { lock (app.Mpc.Sync) return f(app.Mpc); }
        protected void Mpc(Action<MpcController.Controller> f) { lock (app.Mpc.Sync) f(app.Mpc); }
        protected bool On(int port) => Mpc(m => m.PortsOn.Contains(port));
        protected void Ports(bool on, params int[] ports) => Mpc(m => { foreach (int p in ports) if (on) m.PortsOn.Add(p); else m.PortsOn.Remove(p); });
        /// <summary>
        /// Fails the test if cond is still false after WaitUntil's default 8000 ms.
        /// </summary>
        protected void Wait(Func<bool> cond, string what = "window and stand-in agree") => Assert.True(app.WaitUntil(cond), what);

        // A bit button after its bank was polled: sends ON, the lamp lights; sends OFF, it goes dark.
        protected void Toggle(Button b, Label lamp, int port, Color lit)
        {
            // The port is cleared first, so the poll shows the button with its port number and Tag
            // 0 before the first click turns it on.
            Ports(false, port);
            Wait(() => b.Text == port.ToString() && Equals(b.Tag, 0));
            Click(b);
            Wait(() => On(port) && lamp.ForeColor == lit);
            Click(b);
            Wait(() => !On(port) && lamp.ForeColor == Color.Black);
        }

        // A "Clear all" button: asks first, then clears its own kind of port and leaves another kind alone.
        protected void ClearAll(Button b, string ask, int other, params int[] ports)
        {
            // The other kind's port is lit alongside, so the check after Yes shows that only the
            // cleared kind went dark.
            Ports(true, ports.Concat(new[] { other }).ToArray());
            Assert.Contains(ask, Dialog(b.PerformClick, "Yes"));
            Wait(() => !ports.Any(On));
            Assert.True(On(other));
            Ports(false, other);
        }
    }

    /// <summary>
    /// Every class in this collection shares one App, and xUnit does not run them in parallel, so
    /// each test restores the state it changed.
    /// </summary>
    [Collection("app")]
    public class IoTabTests : TabTest
    {
        public IoTabTests(App app) : base(app, 0) { }

        [Fact]
        public void J20_Output_bank_follows_the_scroll_bar()
        {
            // 434 = 54 × 8 + 2, so bank 54 shows it in slot 2 with status bit &H04; 771 = 96 × 8 +
            // 3 lands in slot 0 of bank 96.
            Ports(true, 434, 771);
            Scroll(F.VScrollBar_op, 30);   // positions 24-47 are banks 48-71
            Wait(() => F.Label_op_bank.Text == "54" && F.Button_op2.Text == "434" && F.Label_op2.ForeColor == Color.Red && F.Label_op_status.Text == "&&H04");
            Scroll(F.VScrollBar_op, 48);   // bank 96 carries bits 3-6 only, shown in slots 0-3
            Wait(() => F.Label_op_bank.Text == "96" && F.Button_op0.Text == "768" && F.Label_op0.ForeColor == Color.Red && F.Label_op_status.Text == "&&H01");
            Ports(false, 434, 771);
            Scroll(F.VScrollBar_op, 0);
        }

        [Fact]
        public void J20_Output_bank_box_maps_banks_and_bits_and_refuses_others()
        {
            // Bank 50 is at position 50 − 48 + 24 = 26.
            Type(F.TextBox_op_bank, "50");
            Assert.Equal("26 50", app.Ui(() => F.VScrollBar_op.Value + " " + F.Label_op_bank.Text));
            app.Ui(() => F.RadioButton_op_bit.PerformClick());
            // 775 = 96 × 8 + 7.
            Type(F.TextBox_op_bank, "775");   // bit 775 is in bank 96
            Assert.Equal(48, app.Ui(() => F.VScrollBar_op.Value));
            app.Ui(() => F.RadioButton_op_bank.PerformClick());
            // Bank 30 is refused with a message box and the box is emptied.
            Assert.Contains("Not Output port number", Dialog(Key(F.TextBox_op_bank, "30")));
            Assert.Equal("", T(F.TextBox_op_bank));
            Type(F.TextBox_op_bank, "0");
        }

        [Fact]
        public void J21_Output_button_toggles_the_port()
        {
            Type(F.TextBox_op_bank, "0");
            Toggle(F.Button_op5, F.Label_op5, 5, Color.Red);
        }

        [Fact]
        public void J22_Clear_all_outputs_asks_first()
        {
            Ports(true, 3);
            Assert.Contains("全出力をクリアします", Dialog(F.Button_clr_op.PerformClick, "No"));
            Assert.True(On(3));
            // Clears output ports 3 and 770 and must leave port 2005 lit.
            ClearAll(F.Button_clr_op, "全出力をクリアします", 2005, 3, 770);
        }

        [Fact]
        public void J23_Input_bank_follows_scroll_bar_and_bank_box()
        {
            // 595 = 74 × 8 + 3: slot 3 lights, status &H08, first bit 592.
            Ports(true, 595);
            Scroll(F.VScrollBar_ip, 50);   // positions 48-71 are banks 72-95
            Wait(() => F.Label_ip_bank.Text == "74" && F.Label_ipn0.Text == "592" && F.Label_ip3.ForeColor == Color.Lime && F.Label_ip_status.Text == "&&H08");
            // Bank 120 sits at position 72 with first bit 960 = 120 × 8.
            Type(F.TextBox_ip_bank, "120");
            Assert.Equal("72 960", app.Ui(() => F.VScrollBar_ip.Value + " " + F.Label_ipn0.Text));
            app.Ui(() => F.RadioButton_ip_bit.PerformClick());
            // 200 / 8 = 25.
            Type(F.TextBox_ip_bank, "200");   // bit 200 is in bank 25
            Assert.Equal(25, app.Ui(() => F.VScrollBar_ip.Value));
            app.Ui(() => F.RadioButton_ip_bank.PerformClick());
            Assert.Contains("Not Input port number", Dialog(Key(F.TextBox_ip_bank, "10")));   // an output bank
            Ports(false, 595);
            Type(F.TextBox_ip_bank, "24");
        }

        [Fact]
        public void J24_Memory_io_bank_from_box_and_scroll_bar()
        {
            // -18 is the second bit of bank 3, so slot 1 lights and the status reads &H02.
            Ports(true, -18);
            Type(F.TextBox_mio_bank, "3");   // bank 3 is IN(-3): ports -17 .. -24
            Wait(() => F.VScrollBar_mio.Value == 3 && F.Label_mio_bank.Text == "-3" && F.Button_mio0.Text == "-17" && F.Button_mio1.Text == "-18"
                && F.Label_mio1.ForeColor == Color.Orange && F.Label_mio_status.Text == "&&H02");
            app.Ui(() => F.RadioButton_mio_bit.PerformClick());
            // 17 / 8 = 2.125 rounds up to 3.
            Type(F.TextBox_mio_bank, "17");   // bit numbers round up: 17 -> bank 3
            Assert.Equal(3, app.Ui(() => F.VScrollBar_mio.Value));
            app.Ui(() => F.RadioButton_mio_bank.PerformClick());
            Assert.Contains("Not Memory I/O port number", Dialog(Key(F.TextBox_mio_bank, "0")));
            // Position 5 starts at -33 = -(4 × 8 + 1).
            Scroll(F.VScrollBar_mio, 5);
            Assert.Equal("-33", T(F.Button_mio0));
            Ports(false, -18);
            Scroll(F.VScrollBar_mio, 1);
        }

        [Fact]
        public void J25_Memory_io_button_toggles_the_bit()
        {
            // In bank 1 the button in slot 1 is port -2.
            Type(F.TextBox_mio_bank, "1");
            Toggle(F.Button_mio1, F.Label_mio1, -2, Color.Orange);
        }

        /// <summary>
        /// Clears memory I/O -1 and -800 and must leave output 7 lit.
        /// </summary>
        [Fact]
        public void J26_Clear_all_memory_io_asks_first() => ClearAll(F.Button_clr_mio, "全メモリI/Oをクリアします", 7, -1, -800);
    }
}
