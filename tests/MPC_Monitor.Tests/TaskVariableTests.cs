/*
 * Drives the monitor form's task and variable tabs against the controller object and checks what
 * the form shows and what it writes back. Each test first puts state into the controller through
 * Mpc, then works the form's controls, then waits on or asserts the result. At the end it puts
 * back the values it changed, because the tests share one running app through the "app" collection
 * and run one after another. Row and Cells read list view rows, Step writes a task's LNG word, and
 * Watch fills the variable rows and ticks them.
 */
using System.Linq;
using System.Windows.Forms;
using MpcController;
using Xunit;

namespace MPC_Monitor.Tests
{
    [Collection("app")]
    public class TaskTabTests : TabTest
    {
        public TaskTabTests(App app) : base(app, 1) { }

        ListViewItem Row(int i) => F.ListView_task.Items[i];
        /// <summary>
        /// Joins the texts of the first three cells with spaces, so task 33 at step 120 with status
        /// 1 reads "33 120 1".
        /// </summary>
        string Cells(int i) => string.Join(" ", Row(i).SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
        void Step(int task, int step) => Mpc(m => m.SetMbk(Controller.TaskAddr(task), "LNG", step));

        [Fact]
        public void J27_Task_rows_show_step_and_status_from_both_MBK_blocks()
        {
            Step(30, 70000); Step(33, 120);
            Mpc(m => m.TaskStatus[33] = 1);
            Scroll(F.VScrollBar_task, 30);   // task 30 reads MBK(7896), task 33 MBK(7774)
            // With the scroll bar at 30, the first row is task 30, so row 3 is task 33. Task 30
            // was never given a status and is expected to read 255.
            Wait(() => Cells(0) == "30 70000 255" && Cells(3) == "33 120 1");
            // Steps go back to 0 and the status back to 255, so later tests start from the same
            // rows.
            Step(30, 0); Step(33, 0);
            Mpc(m => m.TaskStatus[33] = 255);
            Scroll(F.VScrollBar_task, 0);
        }

        [Fact]
        public void J28_Row_button_lists_the_task_step_with_breakpoint_mark()
        {
            Mpc(m => { m.Program[120] = "PRINT 1"; m.Breakpoints.Add(120); });
            Step(2, 120);
            Scroll(F.VScrollBar_task, 0);
            // Waits until the form's refresh shows the new step before the row's button is
            // clicked.
            Wait(() => Row(2).SubItems[1].Text == "120");
            Click(RowButton(F.ListView_task, 2));
            // The label and the list box read as one line: the task number, then the step with its
            // breakpoint mark and the program text.
            Assert.Equal("(TASK 2) [BKP]120 PRINT 1", T(F.Label_task_num) + " " + T(F.TextBox_task_list));
            Mpc(m => { m.Program.Remove(120); m.Breakpoints.Remove(120); });
            Step(2, 0);
        }

        [Fact]
        public void J29_Clear_task_step_area_fills_128_words_at_once()
        {
            // Words 7772 and 7899 are the first and last of a 128-word block (7899 - 7772 + 1 =
            // 128). Word 7900 lies just past the block.
            Mpc(m => { m.Mbk[7772] = 1; m.Mbk[7899] = 2; m.Mbk[7900] = 3; });
            Click(F.Button_task_AreaClr);
            // Only the two words inside the block are cleared; 7900 keeps its 3 and is reset to 0
            // by the next line.
            Assert.Equal("0 0 3", Mpc(m => m.Mbk[7772] + " " + m.Mbk[7899] + " " + m.Mbk[7900]));
            Mpc(m => m.Mbk[7900] = 0);
        }

        void Program(int lines) => Mpc(m =>
        {
            m.Program.Clear(); m.Breakpoints.Clear();
            for (int i = 1; i <= lines; i++) m.Program[i * 10] = i == 3 ? "*LOOP" : "PRINT " + i;
            m.Breakpoints.Add(40);
        });
        string Listing => T(F.RichTextBox_list);

        [Fact]
        public void J30_List_next_and_clear_the_program_listing()
        {
            Program(25);
            Type(F.ComboBox_beginstep, "LOOP: ' start");   // Enter lists 10 lines from *LOOP
            Assert.StartsWith("30 *LOOP", Listing);
            Assert.Contains("[BKP]40 PRINT 4", Listing);
            Assert.Contains("120 PRINT 12", Listing);
            Assert.DoesNotContain("130 ", Listing);
            Assert.Equal("*LOOP", app.Ui(() => F.ComboBox_beginstep.Items[0]));
            Click(F.Button_next);   // 10 more
            // Next continues at 130 for ten more lines, ending at 220.
            Assert.Contains("220 PRINT 22", Listing);
            Assert.DoesNotContain("230 ", Listing);
            Click(F.Button_listclr);
            Assert.Equal("", Listing);
            Mpc(m => m.Program.Clear());
        }

        [Fact]
        public void J30_List_start_point_is_normalised()
        {
            Program(3);
            Type(F.ComboBox_beginstep, "20");   // a number gets no '*'
            Assert.StartsWith("20 PRINT 2", Listing);
            Type(F.ComboBox_beginstep, "*LOOP /* here");
            Assert.StartsWith("30 *LOOP", Listing);
            // Select(3, 4) picks "LOOP" out of "go LOOP now".
            app.Ui(() => { F.RichTextBox_list.Text = "go LOOP now"; F.RichTextBox_list.Select(3, 4); });
            Click(F.Button_list);   // the selected text is the start point
            Assert.StartsWith("30 *LOOP", Listing);
            // The three start points were 20, *LOOP and *LOOP. The history holds *LOOP only once,
            // most recent first, followed by 20.
            Assert.Equal("*LOOP 20", app.Ui(() => F.ComboBox_beginstep.Items[0] + " " + F.ComboBox_beginstep.Items[1]));
            // A blank start point is refused with a message box.
            Assert.Contains("開始行番号またはラベルを指定してください", Dialog(Key(F.ComboBox_beginstep, " ")));
            Mpc(m => m.Program.Clear());
        }
    }

    [Collection("app")]
    public class VariableTabTests : TabTest
    {
        public VariableTabTests(App app) : base(app, 2) { }

        ListViewItem Row(int i) => F.ListView_vari.Items[i];
        string Value(int i) => Row(i).SubItems[1].Text;
        CheckBox TickAll => F.ListView_vari.Controls.OfType<CheckBox>().First();
        RadioButton Digits(string s) => F.ListView_vari.Controls.OfType<RadioButton>().First(r => r.Text == s);

        // Names in the rows, then the header box ticks every named row.
        void Watch(params string[] names) => app.Ui(() =>
        {
            // Rows 0 to 7 take the given names in order and the remaining rows are blanked, so
            // Watch() with no names empties the list.
            for (int i = 0; i < 8; i++) Row(i).Text = i < names.Length ? names[i] : "";
            // Unticking first makes the next line a real change, so the header box ticks the rows
            // even when it was already ticked.
            TickAll.Checked = false;
            TickAll.Checked = true;
        });

        [Fact]
        public void J31_Ticked_rows_show_numbers_strings_and_locals()
        {
            // S$ holds an ESC character (0x1B) between A and B. A_ is a 64-element local array
            // with 7 in element 3.
            Mpc(m => { m.Vars["CNT"] = 42; m.Strs["S$"] = "A\u001bB"; m.Locals["A_"] = new int[64]; m.Locals["A_"][3] = 7; });
            Watch("CNT", "S$", "A_#3");
            Assert.True(app.Ui(() => Row(2).Checked && !Row(3).Checked));   // blank rows stay unticked
            // The ESC is expected as its hex code in braces, "A{1B}B", and A_#3 reads element 3 of
            // A_.
            Wait(() => Value(0) == "42" && Value(1) == "A{1B}B" && Value(2) == "7");
            app.Ui(() => Digits("Hex").Checked = true);
            // Hex shows &H followed by eight digits, so 42 becomes &H0000002A.
            Wait(() => Value(0) == "&H0000002A" && Value(2) == "&H00000007");
            app.Ui(() => { Digits("Dec").Checked = true; Row(0).Selected = true; });
            Type(F.ListView_vari, null, Keys.F2);   // F2 unticks the row, then opens its name for editing
            Assert.False(app.Ui(() => Row(0).Checked));
            Type(app.Ui(() => F.ActiveControl), "CNT2");
            Assert.Equal("CNT2", app.Ui(() => Row(0).Text));
            Watch();
        }

        [Fact]
        public void J31_Bad_names_are_reported_and_unticked()
        {
            // Each bad name brings a message box, answered OK, and the row is expected to end up
            // unticked.
            Watch("A B");
            Assert.Contains("不正なキャラクタがあります \"A B\"", app.Answer("OK"));
            Wait(() => !Row(0).Checked);
            Watch("PR X");   // a split name starting with PR gets the PR message
            Assert.Contains("PRINT, PR, PRX, PRA は不要です", app.Answer("OK"));
            Watch("B#3");
            Assert.Contains("ローカル変数ではないと思われます", app.Answer("OK"));
            Wait(() => !Row(0).Checked);
            Watch();
        }

        [Fact]
        public void J32_Set_a_variable_from_its_row()
        {
            Mpc(m => { m.Vars["CNT"] = 42; m.Locals["A_"] = new int[64]; });
            Watch("CNT");
            Wait(() => Value(0) == "42");
            // The row button copies the row's name and value into the two set boxes.
            Click(RowButton(F.ListView_vari, 0));
            Assert.Equal("CNT 42", T(F.TextBox_variset_name) + " " + T(F.TextBox_variset_value));
            Type(F.TextBox_variset_value, "5");   // Enter sets it
            Wait(() => Mpc(m => m.Vars["CNT"]) == 5 && Value(0) == "5");
            // The name#index form sets one element of a local array, here A_[3].
            app.Ui(() => { F.TextBox_variset_name.Text = "A_#3"; F.TextBox_variset_value.Text = "9"; });
            Click(F.Button_variset);
            Assert.Equal(9, Mpc(m => m.Locals["A_"][3]));
            app.Ui(() => F.TextBox_variset_name.Text = "S$");
            // A string variable is refused with a message box instead of being set.
            Assert.Contains("文字列変数は参照のみ", Dialog(F.Button_variset.PerformClick));
            Watch();
        }

        [Fact]
        public void J33_Clear_the_watch_list_asks_first()
        {
            Mpc(m => m.Vars["CNT"] = 1);
            // The same name twice still fills two rows. Clearing is confirmed with Yes, and then
            // all eight rows and the header box are blank and unticked.
            Watch("CNT", "CNT");
            Assert.Contains("リストをクリアします", Dialog(F.Button_Vari_ListClear.PerformClick, "Yes"));
            Wait(() => !TickAll.Checked && Enumerable.Range(0, 8).All(i => Row(i).Text == "" && !Row(i).Checked));
        }
    }
}
