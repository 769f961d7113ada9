/*
 * Tests for the MBK and CUnet tabs drive the running form through helpers inherited from TabTest.
 * Each test sets controller memory or ports, types or scrolls a control, waits for the UI to show
 * the expected rows, labels and colours, and checks the error dialogs for out-of-range input.
 * Because every test shares one app, each test ends by putting back the memory, ports and scroll
 * bars it changed.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MPC_Monitor.Tests
{
    /// <summary>
    /// The xUnit collection makes these tests share the App fixture with the other "app" tests and
    /// keeps them from running in parallel with them.
    /// </summary>
    [Collection("app")]
    public class MbkTabTests : TabTest
    {
        public MbkTabTests(App app) : base(app, 4) { }

        ListViewItem Row(int i) => F.ListView_mbk.Items[i];
        string Value(int i) => Row(i).SubItems[1].Text;
        /// <summary>
        /// Finds the digit-format radio button hosted inside the ListView by its caption; First
        /// throws if no button has that text.
        /// </summary>
        RadioButton Digits(string s) => F.ListView_mbk.Controls.OfType<RadioButton>().First(r => r.Text == s);

        [Fact]
        public void J44_MBK_rows_follow_address_size_and_digits()
        {
            // Word 1000 is set to 1234 and a LNG value of 0x12345 is set at 1002, so the decimal
            // view shows 1234 and, in Lng mode, 74565.
            Mpc(m => { m.Mbk[1000] = 1234; m.SetMbk(1002, "LNG", 0x12345); });
            Type(F.TextBox_mbkdt_adr_move, "1000");
            Wait(() => Row(0).Text == "1000" && Row(7).Text == "1007" && Value(0) == "1234");
            app.Ui(() => Digits("H").Checked = true);
            // In hex, 1234 is 0x4D2, which is shown padded to four digits as &H04D2.
            Wait(() => Value(0) == "&H04D2");
            app.Ui(() => { Digits("D").Checked = true; F.RadioButton_mbkdt_Lng.Checked = true; });   // Lng uses the even rows only
            Wait(() => Row(1).Text == "" && Row(2).Text == "1002" && Value(2) == "74565");
            // Scrolling to 2000 while in Lng mode must keep the even-row layout, so the odd row
            // stays blank.
            Scroll(F.VScrollBar_mbkdt, 2000);
            Assert.Equal("2000,,2002", app.Ui(() => string.Join(",", Row(0).Text, Row(1).Text, Row(2).Text)));
            app.Ui(() => F.RadioButton_mbkdt_Int.Checked = true);
            Assert.Contains("Out of MBK DT Address", Dialog(Key(F.TextBox_mbkdt_adr_move, "8151")));
            // Zeroes both values again so later tests see clean memory.
            Mpc(m => { m.Mbk[1000] = 0; m.SetMbk(1002, "LNG", 0); });
        }

        [Fact]
        public void J45_Set_an_MBK_word_from_its_row()
        {
            Mpc(m => m.Mbk[1000] = 1234);
            Type(F.TextBox_mbkdt_adr_move, "1000");
            Wait(() => Value(0) == "1234");
            Click(RowButton(F.ListView_mbk, 0));
            Assert.Equal("1000 1234", T(F.TextBox_mbk_dt_adr) + " " + T(F.TextBox_mbk_dt));
            // -5 is stored as the 16-bit word 0xFFFB (65536 − 5 = 65531) and shown again as -5.
            Type(F.TextBox_mbk_dt, "-5");   // Enter sets it, without asking
            Wait(() => Mpc(m => m.Mbk[1000]) == 0xFFFB && Value(0) == "-5");
            Mpc(m => m.Mbk[1000] = 0);
        }

        [Fact]
        public void J46_MBK_io_bank_from_scroll_bar_and_box()
        {
            Ports(true, 70509);
            Scroll(F.VScrollBar_mbkio, 5);
            // Scroll value 5 gives bank 70500, so button 9 is port 70509; because that port is on,
            // its label is orange and the status is &H0200, that is bit 9.
            Wait(() => F.Label_mbkio_bank.Text == "70500" && F.Button_mbkio9.Text == "70509" && F.Label_mbkio9.ForeColor == Color.Orange
                && F.Label_mbkio_status.Text == "&&H0200");
            Type(F.TextBox_mbkio_bank, "99");
            // Bank 99 gives base 79900, so button 15 is port 79915.
            Assert.Equal("79915", T(F.Button_mbkio15));
            Assert.Contains("Not MBK port number", Dialog(Key(F.TextBox_mbkio_bank, "100")));
            Ports(false, 70509);
            Scroll(F.VScrollBar_mbkio, 0);
        }

        [Fact]
        public void J47_MBK_io_button_toggles_the_bit()
        {
            Type(F.TextBox_mbkio_bank, "0");
            Toggle(F.Button_mbkio9, F.Label_mbkio9, 70009, Color.Orange);
        }

        [Fact]
        public void J48_Clear_MBK_io_asks_first() => ClearAll(F.Button_clr_mbkio, "全MBK I/Oエリアをクリアします", 2005, 70000, 79999);
    }

    [Collection("app")]
    public class CunetTabTests : TabTest
    {
        public CunetTabTests(App app) : base(app, 5) { }

        [Fact]
        public void J49_CUnet_input_bank_from_box_and_scroll_bar()
        {
            Ports(true, 2010);
            Type(F.TextBox_cu_in_bank, "2001");   // IN(2001) holds ports 2008-2015
            // Port 2010 is bit 2 of bank 2001, so its label turns lime and the status reads &H04
            // (1 << 2).
            Wait(() => F.VScrollBar_cu_in.Value == 1 && F.Label_cu_in_bank.Text == "2001" && F.Label_cu_inn0.Text == "2008"
                && F.Label_cu_in2.ForeColor == Color.Lime && F.Label_cu_in_status.Text == "&&H04");
            Scroll(F.VScrollBar_cu_in, 3);
            // Scroll value 3 gives bank 2003, whose first port is 2000 + 3 × 8 = 2024.
            Assert.Equal("2003 2024", T(F.Label_cu_in_bank) + " " + T(F.Label_cu_inn0));
            app.Ui(() => F.RadioButton_cuip_bit.PerformClick());
            // In bit mode the box takes a port number, and (2100 − 2000) / 8 = 12, rounded down.
            Type(F.TextBox_cu_in_bank, "2100");   // port 2100 is in bank 12
            Assert.Equal(12, app.Ui(() => F.VScrollBar_cu_in.Value));
            Assert.Contains("Not CUnet port number", Dialog(Key(F.TextBox_cu_in_bank, "1999")));
            app.Ui(() => F.RadioButton_cuip_bank.PerformClick());
            Ports(false, 2010);
            Scroll(F.VScrollBar_cu_in, 0);
        }

        [Fact]
        public void J50_CUnet_output_bank_from_box_and_scroll_bar()
        {
            Ports(true, 2010);
            Type(F.TextBox_cu_out_bank, "2001");
            Wait(() => F.VScrollBar_cu_out.Value == 1 && F.Label_cu_out_bank.Text == "2001" && F.Button_cunet2.Text == "2010"
                && F.Label_cu_out2.ForeColor == Color.Red && F.Label_cu_out_status.Text == "&&H04");
            Scroll(F.VScrollBar_cu_out, 511);
            // The last scroll value, 511, gives bank 2511, and its button 7 is port 2000 + 511 × 8
            // + 7 = 6095.
            Assert.Equal("2511 6095", T(F.Label_cu_out_bank) + " " + T(F.Button_cunet7));
            Ports(false, 2010);
            Scroll(F.VScrollBar_cu_out, 0);
        }

        [Fact]
        public void J51_CUnet_output_button_toggles_the_port()
        {
            Type(F.TextBox_cu_out_bank, "2000");
            Toggle(F.Button_cunet2, F.Label_cu_out2, 2002, Color.Red);
        }

        [Fact]
        public void J52_Clear_CUnet_outputs_asks_first() => ClearAll(F.Button_clr_cu_out, "CUnet出力をクリアします", 3, 2000, 6095);
    }
}
