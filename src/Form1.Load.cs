/*
 * Builds the monitor window's runtime state when the form loads. It applies the DPI factor in
 * dpi_scale to hand-built list columns, picks English mode from the executable's name, and fills
 * two context menus. It gathers numbered designer controls into indexed arrays whose buttons share
 * one click handler per group, and creates four BufferedListView tables with a button drawn inside
 * rows of each. It then clears labels, disables most panels, and fills combo boxes. Read_Settings
 * and the command-line arguments are applied last, so anything they assign replaces the defaults
 * set earlier.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds controls, menu items and event handlers rather than replacing them, so it must run
        /// once per form instance; a second run would add duplicate menu entries, row buttons and
        /// handler subscriptions, and would widen the FormVlist columns again.
        /// </summary>
        private void Form1_Load(object sender, global::System.EventArgs e)
        {
            // Both this form and FormVlist scale by DPI. Widths and positions this method builds
            // by hand are multiplied by dpi_scale explicitly, because they are set in code rather
            // than in the designer.
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            // FormVlist is reached through the VB My.Forms default instance, which creates that
            // form on first access. Its column 0 widths are scaled below even if it has not been
            // shown yet.
            VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            // Only column 0 of the three variable lists is widened by the scale factor; e.g. at
            // dpi_scale.Width 1.25 a 100-pixel column becomes 125. Running this twice would scale the
            // width again.
            VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.ListView_Constants.Columns[0].Width = checked((int)global::System.Math.Round(VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.ListView_Constants.Columns[0].Width * this.dpi_scale.Width));
            VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.ListView_Valiables.Columns[0].Width = checked((int)global::System.Math.Round(VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.ListView_Valiables.Columns[0].Width * this.dpi_scale.Width));
            VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.ListView_Array.Columns[0].Width = checked((int)global::System.Math.Round(VB2010_MPC_Monitor.My.MyProject.Forms.FormVlist.ListView_Array.Columns[0].Width * this.dpi_scale.Width));
            // The executable's file name, without folder or extension, selects the language. For
            // example, mpc_monitorE.exe gives "mpc_monitorE", upper-cased to "MPC_MONITORE", which
            // matches.
            string name = global::System.Windows.Forms.Application.ExecutablePath;
            name = global::System.IO.Path.GetFileNameWithoutExtension(name);
            // CompareString with textCompare false is a binary comparison and returns 0 on
            // equality. Because the name is upper-cased first, the file-name match ignores case.
            // Any other name leaves english at its prior value.
            if (Operators.CompareString(name.ToUpper(), "MPC_MONITORE", false) == 0)
            {
                this.english = true;
            }
            this.RichTextBox_print.Clear();
            // TabPage7 is taken off the tab strip so it does not show. The page object is still
            // held by its field.
            this.TabControl1.TabPages.Remove(this.TabPage7);
            // Application.Idle is a static event, so Application_Idle runs each time the message
            // queue empties for as long as the application runs. The subscription also keeps this
            // form referenced.
            global::System.Windows.Forms.Application.Idle += new global::System.EventHandler(this.Application_Idle);
            // The window height is the sum of the strips and panel plus the tab control's top and
            // height, plus 40 pixels of margin. For example, 24 + 22 + 40 + 70 + 500 + 40 gives
            // 696. checked makes an overflow throw instead of wrapping.
            this.Height = checked(this.MenuStrip1.Height + this.StatusStrip1.Height + this.Panel_Start.Height + this.TabControl1.Top + this.TabControl1.Height + 40);
            this.Width = checked(this.TabControl1.Width + 20);

            // Each item is added with its click handler, and the order of Add calls is the order
            // shown in the menu. The first menu holds edit caret line, copy selection, copy all,
            // clear and PRINT. The second menu holds the BKP commands.
            global::System.EventHandler value = new global::System.EventHandler(this.MethodEdit);
            this.ContextMenuStrip1.Items.Add("キャレット行を編集", null, value);
            value = new global::System.EventHandler(this.MethodCopy);
            this.ContextMenuStrip1.Items.Add("選択範囲コピー", null, value);
            value = new global::System.EventHandler(this.MethodAllCopy);
            this.ContextMenuStrip1.Items.Add("全コピー", null, value);
            value = new global::System.EventHandler(this.MethodClear);
            this.ContextMenuStrip1.Items.Add("クリア", null, value);
            value = new global::System.EventHandler(this.MethodPrint);
            this.ContextMenuStrip1.Items.Add("PRINT", null, value);
            value = new global::System.EventHandler(this.MethodBKP_List);
            this.ContextMenuStrip2.Items.Add("BKP List", null, value);
            value = new global::System.EventHandler(this.MethodBKP_Clear);
            this.ContextMenuStrip2.Items.Add("BKP Clear", null, value);
            value = new global::System.EventHandler(this.MethodBKP_Set);
            this.ContextMenuStrip2.Items.Add("BKP Set", null, value);
            value = new global::System.EventHandler(this.MethodBKP_Next);
            this.ContextMenuStrip2.Items.Add("BKP Cont", null, value);
            value = new global::System.EventHandler(this.MethodBKP_Trace);
            this.ContextMenuStrip2.Items.Add("BKP Trace", null, value);
            // Array index i holds the designer control whose name ends in i. All eight buttons get
            // the same Button_op_Click handler, which receives the clicked button as sender.
            this.Button_op = new Button[8];
            this.Button_op[0] = this.Button_op0;
            this.Button_op[1] = this.Button_op1;
            this.Button_op[2] = this.Button_op2;
            this.Button_op[3] = this.Button_op3;
            this.Button_op[4] = this.Button_op4;
            this.Button_op[5] = this.Button_op5;
            this.Button_op[6] = this.Button_op6;
            this.Button_op[7] = this.Button_op7;
            // num is Length - 1, which is 7, and the loop bound is inclusive, so indices 0 to 7
            // are wired.
            int num = this.Button_op.Length - 1;
            for (int i = 0; i <= num; i = checked(i + 1))
            {
                this.Button_op[i].Click += new global::System.EventHandler(this.Button_op_Click);
            }
            // The label arrays get no handlers. They only give indexed access to the eight labels
            // in each group.
            this.Label_op = new Label[8];
            this.Label_op[0] = this.Label_op0;
            this.Label_op[1] = this.Label_op1;
            this.Label_op[2] = this.Label_op2;
            this.Label_op[3] = this.Label_op3;
            this.Label_op[4] = this.Label_op4;
            this.Label_op[5] = this.Label_op5;
            this.Label_op[6] = this.Label_op6;
            this.Label_op[7] = this.Label_op7;
            this.Label_ip = new Label[8];
            this.Label_ip[0] = this.Label_ip0;
            this.Label_ip[1] = this.Label_ip1;
            this.Label_ip[2] = this.Label_ip2;
            this.Label_ip[3] = this.Label_ip3;
            this.Label_ip[4] = this.Label_ip4;
            this.Label_ip[5] = this.Label_ip5;
            this.Label_ip[6] = this.Label_ip6;
            this.Label_ip[7] = this.Label_ip7;
            this.Label_ipn = new Label[8];
            this.Label_ipn[0] = this.Label_ipn0;
            this.Label_ipn[1] = this.Label_ipn1;
            this.Label_ipn[2] = this.Label_ipn2;
            this.Label_ipn[3] = this.Label_ipn3;
            this.Label_ipn[4] = this.Label_ipn4;
            this.Label_ipn[5] = this.Label_ipn5;
            this.Label_ipn[6] = this.Label_ipn6;
            this.Label_ipn[7] = this.Label_ipn7;
            this.Button_mio = new Button[8];
            this.Button_mio[0] = this.Button_mio0;
            this.Button_mio[1] = this.Button_mio1;
            this.Button_mio[2] = this.Button_mio2;
            this.Button_mio[3] = this.Button_mio3;
            this.Button_mio[4] = this.Button_mio4;
            this.Button_mio[5] = this.Button_mio5;
            this.Button_mio[6] = this.Button_mio6;
            this.Button_mio[7] = this.Button_mio7;
            int num2 = this.Button_mio.Length - 1;
            for (int i = 0; i <= num2; i = checked(i + 1))
            {
                this.Button_mio[i].Click += new global::System.EventHandler(this.Button_mio_Click);
            }
            this.Label_mio = new Label[8];
            this.Label_mio[0] = this.Label_mio0;
            this.Label_mio[1] = this.Label_mio1;
            this.Label_mio[2] = this.Label_mio2;
            this.Label_mio[3] = this.Label_mio3;
            this.Label_mio[4] = this.Label_mio4;
            this.Label_mio[5] = this.Label_mio5;
            this.Label_mio[6] = this.Label_mio6;
            this.Label_mio[7] = this.Label_mio7;
            // Button_cu_out is filled from the Button_cunet controls. The array name and the
            // control names differ, and index i still matches digit i.
            this.Button_cu_out = new Button[8];
            this.Button_cu_out[0] = this.Button_cunet0;
            this.Button_cu_out[1] = this.Button_cunet1;
            this.Button_cu_out[2] = this.Button_cunet2;
            this.Button_cu_out[3] = this.Button_cunet3;
            this.Button_cu_out[4] = this.Button_cunet4;
            this.Button_cu_out[5] = this.Button_cunet5;
            this.Button_cu_out[6] = this.Button_cunet6;
            this.Button_cu_out[7] = this.Button_cunet7;
            int num3 = this.Button_cu_out.Length - 1;
            for (int i = 0; i <= num3; i = checked(i + 1))
            {
                this.Button_cu_out[i].Click += new global::System.EventHandler(this.Button_cu_out_Click);
            }
            this.Label_cu_out = new Label[8];
            this.Label_cu_out[0] = this.Label_cu_out0;
            this.Label_cu_out[1] = this.Label_cu_out1;
            this.Label_cu_out[2] = this.Label_cu_out2;
            this.Label_cu_out[3] = this.Label_cu_out3;
            this.Label_cu_out[4] = this.Label_cu_out4;
            this.Label_cu_out[5] = this.Label_cu_out5;
            this.Label_cu_out[6] = this.Label_cu_out6;
            this.Label_cu_out[7] = this.Label_cu_out7;
            this.Label_cu_in = new Label[8];
            this.Label_cu_in[0] = this.Label_cu_in0;
            this.Label_cu_in[1] = this.Label_cu_in1;
            this.Label_cu_in[2] = this.Label_cu_in2;
            this.Label_cu_in[3] = this.Label_cu_in3;
            this.Label_cu_in[4] = this.Label_cu_in4;
            this.Label_cu_in[5] = this.Label_cu_in5;
            this.Label_cu_in[6] = this.Label_cu_in6;
            this.Label_cu_in[7] = this.Label_cu_in7;
            this.Label_cu_inn = new Label[8];
            this.Label_cu_inn[0] = this.Label_cu_inn0;
            this.Label_cu_inn[1] = this.Label_cu_inn1;
            this.Label_cu_inn[2] = this.Label_cu_inn2;
            this.Label_cu_inn[3] = this.Label_cu_inn3;
            this.Label_cu_inn[4] = this.Label_cu_inn4;
            this.Label_cu_inn[5] = this.Label_cu_inn5;
            this.Label_cu_inn[6] = this.Label_cu_inn6;
            this.Label_cu_inn[7] = this.Label_cu_inn7;
            // This group has 16 buttons and 16 labels rather than 8. Its loop runs 0 to 15 because
            // num4 is 15.
            this.Button_mbkio = new Button[16];
            this.Button_mbkio[0] = this.Button_mbkio0;
            this.Button_mbkio[1] = this.Button_mbkio1;
            this.Button_mbkio[2] = this.Button_mbkio2;
            this.Button_mbkio[3] = this.Button_mbkio3;
            this.Button_mbkio[4] = this.Button_mbkio4;
            this.Button_mbkio[5] = this.Button_mbkio5;
            this.Button_mbkio[6] = this.Button_mbkio6;
            this.Button_mbkio[7] = this.Button_mbkio7;
            this.Button_mbkio[8] = this.Button_mbkio8;
            this.Button_mbkio[9] = this.Button_mbkio9;
            this.Button_mbkio[10] = this.Button_mbkio10;
            this.Button_mbkio[11] = this.Button_mbkio11;
            this.Button_mbkio[12] = this.Button_mbkio12;
            this.Button_mbkio[13] = this.Button_mbkio13;
            this.Button_mbkio[14] = this.Button_mbkio14;
            this.Button_mbkio[15] = this.Button_mbkio15;
            int num4 = this.Button_mbkio.Length - 1;
            for (int i = 0; i <= num4; i = checked(i + 1))
            {
                this.Button_mbkio[i].Click += new global::System.EventHandler(this.Button_mbkio_Click);
            }
            this.Label_mbkio = new Label[16];
            this.Label_mbkio[0] = this.Label_mbkio0;
            this.Label_mbkio[1] = this.Label_mbkio1;
            this.Label_mbkio[2] = this.Label_mbkio2;
            this.Label_mbkio[3] = this.Label_mbkio3;
            this.Label_mbkio[4] = this.Label_mbkio4;
            this.Label_mbkio[5] = this.Label_mbkio5;
            this.Label_mbkio[6] = this.Label_mbkio6;
            this.Label_mbkio[7] = this.Label_mbkio7;
            this.Label_mbkio[8] = this.Label_mbkio8;
            this.Label_mbkio[9] = this.Label_mbkio9;
            this.Label_mbkio[10] = this.Label_mbkio10;
            this.Label_mbkio[11] = this.Label_mbkio11;
            this.Label_mbkio[12] = this.Label_mbkio12;
            this.Label_mbkio[13] = this.Label_mbkio13;
            this.Label_mbkio[14] = this.Label_mbkio14;
            this.Label_mbkio[15] = this.Label_mbkio15;
            // Label_pglmt is sparse, with four blocks eight apart. X uses 2 to 4, Y uses 10 to 12,
            // Z uses 18 to 20 and U uses 26 to 28. Every other index stays null, so code that
            // walks the array must skip nulls. The length of 29 makes 28 the last valid index.
            this.Label_pglmt = new Label[29];
            this.Label_pglmt[2] = this.Label_pg_xplmt;
            this.Label_pglmt[3] = this.Label_pg_xmlmt;
            this.Label_pglmt[4] = this.Label_pg_xalm;
            this.Label_pglmt[10] = this.Label_pg_yplmt;
            this.Label_pglmt[11] = this.Label_pg_ymlmt;
            this.Label_pglmt[12] = this.Label_pg_yalm;
            this.Label_pglmt[18] = this.Label_pg_zplmt;
            this.Label_pglmt[19] = this.Label_pg_zmlmt;
            this.Label_pglmt[20] = this.Label_pg_zalm;
            this.Label_pglmt[26] = this.Label_pg_uplmt;
            this.Label_pglmt[27] = this.Label_pg_umlmt;
            this.Label_pglmt[28] = this.Label_pg_ualm;
            // Label_pghpt uses the same stride of eight with offsets 0, 1, 3 and 6, so X is
            // 0/1/3/6 and U is 24/25/27/30. Indices 2, 4, 5, 7 and the others in each block, and
            // also index 32, stay null.
            this.Label_pghpt = new Label[33];
            this.Label_pghpt[0] = this.Label_pg_xin0;
            this.Label_pghpt[1] = this.Label_pg_xin1;
            this.Label_pghpt[3] = this.Label_pg_xin3;
            this.Label_pghpt[6] = this.Label_pg_xinp;
            this.Label_pghpt[8] = this.Label_pg_yin0;
            this.Label_pghpt[9] = this.Label_pg_yin1;
            this.Label_pghpt[11] = this.Label_pg_yin3;
            this.Label_pghpt[14] = this.Label_pg_yinp;
            this.Label_pghpt[16] = this.Label_pg_zin0;
            this.Label_pghpt[17] = this.Label_pg_zin1;
            this.Label_pghpt[19] = this.Label_pg_zin3;
            this.Label_pghpt[22] = this.Label_pg_zinp;
            this.Label_pghpt[24] = this.Label_pg_uin0;
            this.Label_pghpt[25] = this.Label_pg_uin1;
            this.Label_pghpt[27] = this.Label_pg_uin3;
            this.Label_pghpt[30] = this.Label_pg_uinp;
            // The task list is built in code as a BufferedListView and added to GroupBox_tasklist.
            // Its rows and buttons are added after it is scaled.
            this.ListView_task = new BufferedListView();
            this.GroupBox_tasklist.Controls.Add(this.ListView_task);

            {
                var withBlock = this.ListView_task;
                withBlock.View = global::System.Windows.Forms.View.Details;
                withBlock.Location = new global::System.Drawing.Point(10, 24);
                withBlock.Size = new global::System.Drawing.Size(269, 193);
                withBlock.HeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
                withBlock.CheckBoxes = false;
                // Scrollable is false, so the list has no scrollbar of its own. VScrollBar_task is
                // placed beside it further down.
                withBlock.Scrollable = false;
                withBlock.AutoSize = false;
                withBlock.GridLines = true;
                withBlock.LabelEdit = false;
                withBlock.HideSelection = false;
                withBlock.Activation = ItemActivation.Standard;
                withBlock.Font = new global::System.Drawing.Font("MS UI Gothic", 12f, global::System.Drawing.FontStyle.Regular);
                withBlock.Columns.Add("Task");
                withBlock.Columns.Add("Step");
                withBlock.Columns.Add("Status");
                withBlock.Columns.Add(" Line");
                // The unscaled column widths are 50, 80, 70 and 60. The Line column therefore
                // starts at 200, which is why the row buttons placed at X 210 times the scale fall
                // inside that column.
                withBlock.Columns[0].Width = checked((int)global::System.Math.Round(50f * this.dpi_scale.Width));
                withBlock.Columns[1].Width = checked((int)global::System.Math.Round(80f * this.dpi_scale.Width));
                withBlock.Columns[2].Width = checked((int)global::System.Math.Round(70f * this.dpi_scale.Width));
                withBlock.Columns[3].Width = checked((int)global::System.Math.Round(60f * this.dpi_scale.Width));
            }

            // Column widths are already multiplied by dpi_scale above. Scale here adjusts the
            // control's location and size, not the column widths.
            this.ListView_task.Scale(this.dpi_scale);
            // Adds rows 0 to 7. Each row has its index as text plus three empty subitems, giving
            // one cell per column.
            int num5 = 0;
            global::System.Windows.Forms.Button button;
            global::System.Drawing.Point position;
            do
            {
                this.ListView_task.Items.Add(num5.ToString());
                this.ListView_task.Items[num5].SubItems.Add("");
                this.ListView_task.Items[num5].SubItems.Add("");
                this.ListView_task.Items[num5].SubItems.Add("");
                if (num5 < 8)
                {
                    button = new global::System.Windows.Forms.Button();
                    button.Click += new global::System.EventHandler(this.task_btn_Click);
                    // Both coordinates of the row's Position are replaced, so it only seeds the
                    // Point. Y is the row's top edge plus 1, and the height is the row height
                    // minus 2, so the button sits inside the grid lines. For example, a row at top
                    // 25 with height 18 gives a button at Y 26 with height 16. The width of 40 is
                    // not scaled.
                    position = this.ListView_task.Items[num5].Position;
                    position.X = checked((int)global::System.Math.Round(210f * this.dpi_scale.Width));
                    position.Y = checked(this.ListView_task.Items[num5].Bounds.Top + 1);
                    button.Location = position;
                    button.Size = new global::System.Drawing.Size(40, checked(this.ListView_task.Items[num5].Bounds.Size.Height - 2));
                    this.ListView_task.Controls.Add(button);
                    // The row index is stored as a string in Tag, so task_btn_Click can tell which
                    // row's button was pressed. All row buttons share that handler.
                    button.Tag = num5.ToString();
                    button.BackColor = global::System.Drawing.SystemColors.Control;
                }
                num5 = checked(num5 + 1);
            }
            while (num5 <= 7);
            // num5 is reused as the row pitch, row height + 4. The list is made exactly eight
            // pitches tall, which replaces the 193 height and the height Scale produced. For
            // example, an 18-pixel row gives 22 * 8 = 176.
            num5 = checked(this.ListView_task.Items[0].Bounds.Size.Height + 4);
            this.ListView_task.Height = checked(num5 * 8);
            // The scrollbar sits 2 pixels to the right of the list and takes the list's top and
            // final height, so it must be placed after the height is set.
            this.VScrollBar_task.Location = new global::System.Drawing.Point(checked(this.ListView_task.Left + this.ListView_task.Width + 2), this.ListView_task.Top);
            this.VScrollBar_task.Height = this.ListView_task.Height;
            this.ListView_pnt = new BufferedListView();
            this.TabPage2.Controls.Add(this.ListView_pnt);
            // Places the point list under CheckBox_PlistEnable. The Y value is divided by
            // dpi_scale.Height because Scale below multiplies it again; e.g. a bottom edge at 150 with
            // height factor 1.5 is stored as 100 and scaled back to 150.
            num5 = checked(this.CheckBox_PlistEnable.Top + this.CheckBox_PlistEnable.Height + 4);
            {
                var withBlock = this.ListView_pnt;
                withBlock.View = global::System.Windows.Forms.View.Details;
                withBlock.Location = new global::System.Drawing.Point(145, checked((int)global::System.Math.Round(num5 / (double)this.dpi_scale.Height)));
                // Unlike the task list, this list is Scrollable and hides its selection when it
                // loses focus.
                withBlock.Size = new global::System.Drawing.Size(529, 150);
                withBlock.HeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
                withBlock.CheckBoxes = false;
                withBlock.Scrollable = true;
                withBlock.AutoSize = false;
                withBlock.GridLines = true;
                withBlock.LabelEdit = false;
                withBlock.HideSelection = true;
                withBlock.Font = new global::System.Drawing.Font("MS Gothic", 12f, global::System.Drawing.FontStyle.Regular);
                withBlock.Columns.Add("P(n)");
                withBlock.Columns.Add("X");
                withBlock.Columns.Add("Y");
                withBlock.Columns.Add("U");
                withBlock.Columns.Add("Z");
                withBlock.Columns.Add(" SETP");
                
                // The unscaled widths are 60 + 4 * 100 = 460 before SETP. The row buttons at X 470
                // therefore land in the SETP column, and stay there at any scale because both
                // values use dpi_scale.Width.
                withBlock.Columns[0].Width = checked((int)global::System.Math.Round(60f * this.dpi_scale.Width));
                withBlock.Columns[1].Width = checked((int)global::System.Math.Round(100f * this.dpi_scale.Width));
                withBlock.Columns[2].Width = checked((int)global::System.Math.Round(100f * this.dpi_scale.Width));
                withBlock.Columns[3].Width = checked((int)global::System.Math.Round(100f * this.dpi_scale.Width));
                withBlock.Columns[4].Width = checked((int)global::System.Math.Round(100f * this.dpi_scale.Width));
                withBlock.Columns[5].Width = checked((int)global::System.Math.Round(60f * this.dpi_scale.Width));
            }            

            this.ListView_pnt.Scale(this.dpi_scale);
            // Adds five rows with four subitems each, which fills five of the six columns and
            // leaves SETP to the row button. The check num6 < 5 holds for every pass, since the
            // loop stops after 4.
            int num6 = 0;
            global::System.Windows.Forms.Button button2;
            global::System.Drawing.Point position2;
            do
            {
                this.ListView_pnt.Items.Add(num6.ToString());
                this.ListView_pnt.Items[num6].SubItems.Add("");
                this.ListView_pnt.Items[num6].SubItems.Add("");
                this.ListView_pnt.Items[num6].SubItems.Add("");
                this.ListView_pnt.Items[num6].SubItems.Add("");
                if (num6 < 5)
                {
                    button2 = new global::System.Windows.Forms.Button();
                    button2.Click += new global::System.EventHandler(this.pnt_btn_Click);
                    position2 = this.ListView_pnt.Items[num6].Position;
                    position2.X = checked((int)global::System.Math.Round(470f * this.dpi_scale.Width));
                    position2.Y = checked(this.ListView_pnt.Items[num6].Bounds.Top + 1);
                    button2.Location = position2;
                    button2.Size = new global::System.Drawing.Size(40, checked(this.ListView_pnt.Items[num6].Bounds.Size.Height - 2));
                    this.ListView_pnt.Controls.Add(button2);
                    button2.Tag = num6.ToString();
                    button2.BackColor = global::System.Drawing.SystemColors.Control;
                }
                num6 = checked(num6 + 1);
            }
            while (num6 <= 4);
            // The pitch here is row height + 6, and the list is five pitches tall. For example, an
            // 18-pixel row gives 24 * 5 = 120.
            num5 = checked(this.ListView_pnt.Items[0].Bounds.Size.Height + 6);
            this.ListView_pnt.Height = checked(num5 * 5);
            this.VScrollBar_pnt.Location = new global::System.Drawing.Point(checked(this.ListView_pnt.Left + this.ListView_pnt.Width + 2), this.ListView_pnt.Top);
            this.VScrollBar_pnt.Height = this.ListView_pnt.Height;
            // The scrollbar's Maximum follows default_pntmax, the same value shown in
            // TextBox_pntmax below, plus 2.
            this.VScrollBar_pnt.Maximum = checked(this.default_pntmax + 2);
            this.ListView_vari = new BufferedListView();
            this.GroupBox_varimon.Controls.Add(this.ListView_vari);
            {
                // The variable list has check boxes and in-place label editing, so the first cell
                // of a row can be ticked and edited directly. It has no own scrollbar.
                var withBlock = this.ListView_vari;
                withBlock.View = global::System.Windows.Forms.View.Details;
                withBlock.Location = new global::System.Drawing.Point(10, 20);
                withBlock.Size = new global::System.Drawing.Size(685, 189);
                withBlock.HeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
                withBlock.CheckBoxes = true;
                withBlock.Scrollable = false;
                withBlock.AutoSize = false;
                withBlock.GridLines = true;
                withBlock.LabelEdit = true;
                withBlock.HideSelection = true;
                withBlock.Font = new global::System.Drawing.Font("MS Gothic", 12f, global::System.Drawing.FontStyle.Regular);
                withBlock.Columns.Add("    Variable");
                withBlock.Columns.Add("Value");
                withBlock.Columns.Add(" Mod");
                // The unscaled widths 140 + 485 put the Mod column at 625. The row buttons at X
                // 631 therefore fall in that column.
                withBlock.Columns[0].Width = checked((int)global::System.Math.Round(140f * this.dpi_scale.Width));
                withBlock.Columns[1].Width = checked((int)global::System.Math.Round(485f * this.dpi_scale.Width));
                withBlock.Columns[2].Width = checked((int)global::System.Math.Round(50f * this.dpi_scale.Width));
            }

            this.ListView_vari.Scale(this.dpi_scale);
            int num7 = 0;
            global::System.Windows.Forms.Button button3;
            global::System.Drawing.Point position3;
            // Every one of the eight rows gets a button. Unlike the task and point lists, there is
            // no index condition here. Tag holds the row index for vari_btn_Click.
            do
            {
                this.ListView_vari.Items.Add("");
                this.ListView_vari.Items[num7].SubItems.Add("");
                button3 = new global::System.Windows.Forms.Button();
                button3.Click += new global::System.EventHandler(this.vari_btn_Click);
                position3 = this.ListView_vari.Items[num7].Position;
                position3.X = checked((int)global::System.Math.Round(631f * this.dpi_scale.Width));
                position3.Y = checked(this.ListView_vari.Items[num7].Bounds.Top + 1);
                button3.Location = position3;
                button3.Size = new global::System.Drawing.Size(40, checked(this.ListView_vari.Items[num7].Bounds.Size.Height - 2));
                this.ListView_vari.Controls.Add(button3);
                button3.Tag = num7.ToString();
                button3.BackColor = global::System.Drawing.SystemColors.Control;
                num7 = checked(num7 + 1);
            }
            while (num7 <= 7);
            num5 = checked(this.ListView_vari.Items[0].Bounds.Size.Height + 4);
            this.ListView_vari.Height = checked(num5 * 8);
            // vari_check is placed at the list's top-left corner, in the header area, as a child
            // of the list. It is not passed through Scale.
            this.vari_check.CheckedChanged += new global::System.EventHandler(this.vari_check_CheckedChanged);
            this.vari_check.Location = new global::System.Drawing.Point(4, 4);
            this.vari_check.Size = new global::System.Drawing.Size(14, 14);
            this.ListView_vari.Controls.Add(this.vari_check);
            this.vari_check.BackColor = global::System.Drawing.Color.Transparent;
            // The Dec and Hex controls are children of ListView_vari, so their locations are
            // relative to the list and sit in its header row.
            this.vari_digit_dec.Location = new global::System.Drawing.Point(220, 4);
            this.vari_digit_dec.Size = new global::System.Drawing.Size(50, 14);
            this.vari_digit_dec.Text = "Dec";
            this.vari_digit_dec.Font = new global::System.Drawing.Font("MS Gothic", 9f, global::System.Drawing.FontStyle.Regular);
            this.vari_digit_dec.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.ListView_vari.Controls.Add(this.vari_digit_dec);
            this.vari_digit_dec.BackColor = global::System.Drawing.Color.Transparent;
            // Decimal display is the initial mode. The dec and hex controls are placed in header
            // pixels and then scaled by dpi_scale, so their positions stay in unscaled units.
            this.vari_digit_dec.Checked = true;
            this.vari_digit_hex.Location = new global::System.Drawing.Point(270, 4);
            this.vari_digit_hex.Size = new global::System.Drawing.Size(45, 14);
            this.vari_digit_hex.Text = "Hex";
            this.vari_digit_hex.Font = new global::System.Drawing.Font("MS Gothic", 9f, global::System.Drawing.FontStyle.Regular);
            this.ListView_vari.Controls.Add(this.vari_digit_hex);
            this.vari_digit_hex.BackColor = global::System.Drawing.Color.Transparent;
            this.vari_digit_hex.Scale(this.dpi_scale);
            this.vari_digit_dec.Scale(this.dpi_scale);
            // All nine status-bar labels start empty.
            this.ToolStripStatusLabel1.Text = "";
            this.ToolStripStatusLabel2.Text = "";
            this.ToolStripStatusLabel3.Text = "";
            this.ToolStripStatusLabel4.Text = "";
            this.ToolStripStatusLabel5.Text = "";
            this.ToolStripStatusLabel6.Text = "";
            this.ToolStripStatusLabel7.Text = "";
            this.ToolStripStatusLabel8.Text = "";
            this.ToolStripStatusLabel9.Text = "";
            // The tab control, the BKP group, the pg I/O group, the P0 group and the counter group
            // start disabled or hidden, and nothing in this method enables them.
            this.TextBox_settings.Visible = false;
            this.TabControl1.Enabled = false;
            this.GroupBox_BKP.Visible = false;
            this.GroupBox_BKP.Enabled = false;
            // The point-count box and its label both show default_pntmax. For example, a value of
            // 100 gives "100" and "(Max 100)".
            this.TextBox_pntmax.Text = this.default_pntmax.ToString();
            this.Label_pntmax.Text = "(Max " + this.default_pntmax.ToString() + ")";
            this.GroupBox_pg_io.Enabled = false;
            this.GroupBox_pntP0.Enabled = false;
            this.GroupBox_Counter.Enabled = false;
            this.ComboBox_IpAdr.Text = "";
            // The port combo starts with the text "23". A first command-line argument replaces it
            // below.
            this.ComboBox_PortNumber.Text = "23";
            // The items are "none" followed by "0" through "17", 19 in all, so item k + 1 is the
            // string "k". selected_pg starts as "none" to match the combo's text.
            this.ComboBox_pgsel.Items.Add("none");
            int num8 = 0;
            do
            {
                this.ComboBox_pgsel.Items.Add(num8.ToString());
                num8 = checked(num8 + 1);
            }
            while (num8 <= 17);
            this.ComboBox_pgsel.Text = "none";
            this.selected_pg = this.ComboBox_pgsel.Text;
            // There are two communication modes, at index 0 and index 1, and index 0 is selected.
            // A second command-line argument can pick the other mode.
            this.ComboBox_mpccom.Items.Add("Program (38400)");
            this.ComboBox_mpccom.Items.Add("Program (MPC-2200 USB)");
            this.ComboBox_mpccom.SelectedIndex = 0;
            this.Label_op_status.Text = "";
            this.Label_ip_status.Text = "";
            this.Label_mio_status.Text = "";
            this.Label_cu_out_status.Text = "";
            this.Label_cu_in_status.Text = "";
            this.Label_cmd_exec.Text = "";
            this.Label_log_notice.Hide();
            this.Label_proc.Text = "";
            // These display routines run after every list and label array above has been created.
            this.task_number_disp();
            this.pnt_number_disp();
            this.op_number_disp();
            this.ip_number_disp();
            this.mio_number_disp();
            this.mbkio_number_disp();
            this.cunet_out_number_disp();
            this.cunet_in_number_disp();
            // The print box uses the full-width font name and a fixed height of 285, which is not
            // multiplied by dpi_scale.
            this.RichTextBox_print.Font = new global::System.Drawing.Font("ＭＳ ゴシック", 12, global::System.Drawing.FontStyle.Regular);
            this.RichTextBox_print.Height = 285;
            this.ListView_mbk = new BufferedListView();
            this.GroupBox_mbk_dt.Controls.Add(this.ListView_mbk);

            {
                var withBlock = this.ListView_mbk;
                withBlock.View = global::System.Windows.Forms.View.Details;
                // The MBK list uses the same pattern: fixed header, no own scroll, and eight rows
                // each with a button whose Tag is the row index.
                withBlock.Location = new global::System.Drawing.Point(190, 20);
                withBlock.Size = new global::System.Drawing.Size(260, 180);
                withBlock.HeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
                withBlock.Scrollable = false;
                withBlock.AutoSize = false;
                withBlock.GridLines = true;
                withBlock.LabelEdit = false;
                withBlock.HideSelection = true;
                withBlock.Font = new global::System.Drawing.Font("MS UI Gothic", 12, global::System.Drawing.FontStyle.Regular);
                withBlock.Columns.Add("MBK(n)");
                withBlock.Columns.Add("Value");
                withBlock.Columns.Add(" Mod");
                // The widths 70 + 135 put Mod at 205, so the buttons at X 210 land in that column.
                withBlock.Columns[0].Width = checked((int)global::System.Math.Round(70f * this.dpi_scale.Width));
                withBlock.Columns[1].Width = checked((int)global::System.Math.Round(135f * this.dpi_scale.Width));
                withBlock.Columns[2].Width = checked((int)global::System.Math.Round(50f * this.dpi_scale.Width));
            }

            this.ListView_mbk.Scale(this.dpi_scale);
            int num9 = 0;
            do
            {
                this.ListView_mbk.Items.Add("");
                this.ListView_mbk.Items[num9].SubItems.Add("");
                global::System.Windows.Forms.Button button4 = new global::System.Windows.Forms.Button();
                button4.Click += new global::System.EventHandler(this.mbk_btn_Click);
                global::System.Drawing.Point position4 = this.ListView_mbk.Items[num9].Position;
                position4.X = checked((int)global::System.Math.Round(210f * this.dpi_scale.Width));
                position4.Y = checked(this.ListView_mbk.Items[num9].Bounds.Top + 1);
                button4.Location = position4;
                button4.Size = new global::System.Drawing.Size(40, checked(this.ListView_mbk.Items[num9].Bounds.Size.Height - 2));
                this.ListView_mbk.Controls.Add(button4);
                button4.Tag = num9.ToString();
                button4.BackColor = global::System.Drawing.SystemColors.Control;
                num9 = checked(num9 + 1);
            }
            while (num9 <= 7);
            // The pitch is row height + 4, and the list is eight pitches tall.
            num5 = checked(this.ListView_mbk.Items[0].Bounds.Size.Height + 4);
            this.ListView_mbk.Height = checked(num5 * 8);
            // This scrollbar touches the list's right edge with no gap, while the task and point
            // scrollbars are offset by 2.
            this.VScrollBar_mbkdt.Location = new global::System.Drawing.Point(checked(this.ListView_mbk.Left + this.ListView_mbk.Width), this.ListView_mbk.Top);
            this.VScrollBar_mbkdt.Height = this.ListView_mbk.Height;
            // D and H are placed in the MBK header at unscaled positions, then scaled together
            // with the list. D starts selected.
            this.mbk_digit_dec.Location = new global::System.Drawing.Point(125, 3);
            this.mbk_digit_dec.Size = new global::System.Drawing.Size(35, 14);
            this.mbk_digit_dec.Text = "D";
            this.mbk_digit_dec.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular);
            this.ListView_mbk.Controls.Add(this.mbk_digit_dec);
            this.mbk_digit_dec.BackColor = global::System.Drawing.Color.Transparent;
            this.mbk_digit_dec.Checked = true;
            this.mbk_digit_hex.Location = new global::System.Drawing.Point(160, 3);
            this.mbk_digit_hex.Size = new global::System.Drawing.Size(35, 14);
            this.mbk_digit_hex.Text = "H";
            this.mbk_digit_hex.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular);
            this.ListView_mbk.Controls.Add(this.mbk_digit_hex);
            this.mbk_digit_hex.BackColor = global::System.Drawing.Color.Transparent;
            this.mbk_digit_hex.Scale(this.dpi_scale);
            this.mbk_digit_dec.Scale(this.dpi_scale);
            this.mbk_number_disp();
            this.Change_Text();
            // The window is placed at 100,100 before Read_Settings, so a position set there takes
            // precedence.
            base.Top = 100;
            base.Left = 100;
            this.Read_Settings();
            // The first argument becomes the port text and replaces both the "23" default and
            // anything Read_Settings set. Conversions.ToInteger on a second argument that is not
            // numeric throws InvalidCastException.
            if (VB2010_MPC_Monitor.My.MyProject.Application.CommandLineArgs.Count > 0)
            {
                this.ComboBox_PortNumber.Text = Conversions.ToString(VB2010_MPC_Monitor.My.MyProject.Application.CommandLineArgs[0]);
                // The mode is taken only when a second argument is given. A second argument outside
                // the combo's item range (0 or 1) throws on SelectedIndex.
                if (VB2010_MPC_Monitor.My.MyProject.Application.CommandLineArgs.Count > 1)
                    this.ComboBox_mpccom.SelectedIndex = Conversions.ToInteger(VB2010_MPC_Monitor.My.MyProject.Application.CommandLineArgs[1]);
                // When arguments are present, a Japanese tooltip is put on the Start button and
                // ftmw_start is set. Without arguments the tooltip is emptied and ftmw_start is
                // not touched here.
                this.ToolTip1.SetToolTip(this.Button_Start, "FTMW2Kに制御を移す場合は\r\nFTMW2Kの Stop MPC Monitor ボタンを押してください");
                this.ftmw_start = true;
            }
            else
            {
                this.ToolTip1.SetToolTip(this.Button_Start, "");
            }
            // The title is set last. Label_flick shows image 6 of ImageList1, so the list must
            // hold at least seven images, or an ArgumentOutOfRangeException is thrown.
            this.Text = "MPC Monitor";
            this.Label_flick.Text = "  ";
            this.Label_flick.Image = this.ImageList1.Images[6];
        }
    }
}
