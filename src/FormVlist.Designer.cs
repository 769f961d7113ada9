#pragma warning disable 1591

using System.Runtime.CompilerServices;

namespace VB2010_MPC_Monitor
{
	partial class FormVlist 
    {
        /// <summary>
        /// Handlers are hooked up before InitializeComponent runs, so Load, Shown and FormClosed
        /// are already wired when the designer code builds the controls.
        /// </summary>
        public FormVlist()
        {
            Load += new System.EventHandler(FormVlist_Load);
            Shown += new System.EventHandler(FormVlist_Shown);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormVlist_FormClosed);
            // This is only a starting value. The right-click handlers replace it with whichever
            // list was clicked, and the copy menu reads from it.
            clicked_listview = new System.Windows.Forms.ListView();

            // Assigning each designer property goes through the setters below. Those setters are
            // what attach the event handlers, so the controls must be created here and not
            // assigned to the backing fields directly.
            InitializeComponent();
        }

        //Form は Dispose をオーバーライドして、コンポーネント一覧をクリーンアップします。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block runs base.Dispose even if disposing the component container
            // throws, so the form's own handle is still released.
            try
            {
                // The container only holds components that were given this.components, such as the
                // context menu. Child controls are disposed by the base class.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //必要なデザイナ変数です。
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The Constants list gets the same four handlers as the Variables list. Its double-click
        /// handler does nothing, so reading a value is available only for variables.
        /// </summary>
        internal virtual System.Windows.Forms.ListView ListView_Constants
        {
            get
            {
                return withEventsField_ListView_Constants;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Each handler delegate is rebuilt on every set. Removing an equal delegate still
                // works, because delegate equality compares target and method, not the instance.
                System.Windows.Forms.ColumnClickEventHandler ListView_Constants_ColumnClickEventHandler = null;
                ListView_Constants_ColumnClickEventHandler = ListView_Constants_ColumnClick;
                System.Windows.Forms.ColumnWidthChangingEventHandler ListView_Constants_ColumnWidthChangingEventHandler = null;
                ListView_Constants_ColumnWidthChangingEventHandler = ListView_Constants_ColumnWidthChanging;
                System.Windows.Forms.MouseEventHandler ListView_Constants_MouseDoubleClickEventHandler = null;
                ListView_Constants_MouseDoubleClickEventHandler = ListView_Constants_MouseDoubleClick;
                System.Windows.Forms.MouseEventHandler ListView_Constants_MouseClickEventHandler = null;
                ListView_Constants_MouseClickEventHandler = ListView_Constants_MouseClick;
                // The old control's handlers are detached before the field is replaced. Without
                // this, a replaced list would keep firing into this form.
                if (withEventsField_ListView_Constants != null)
                {
                    withEventsField_ListView_Constants.ColumnClick -= ListView_Constants_ColumnClickEventHandler;
                    withEventsField_ListView_Constants.ColumnWidthChanging -= ListView_Constants_ColumnWidthChangingEventHandler;
                    withEventsField_ListView_Constants.MouseDoubleClick -= ListView_Constants_MouseDoubleClickEventHandler;
                    withEventsField_ListView_Constants.MouseClick -= ListView_Constants_MouseClickEventHandler;
                }
                // A null assignment is allowed. It leaves the property with no control and no
                // handlers.
                withEventsField_ListView_Constants = value;
                if (withEventsField_ListView_Constants != null)
                {
                    withEventsField_ListView_Constants.ColumnClick += ListView_Constants_ColumnClickEventHandler;
                    withEventsField_ListView_Constants.ColumnWidthChanging += ListView_Constants_ColumnWidthChangingEventHandler;
                    withEventsField_ListView_Constants.MouseDoubleClick += ListView_Constants_MouseDoubleClickEventHandler;
                    withEventsField_ListView_Constants.MouseClick += ListView_Constants_MouseClickEventHandler;
                }
            }
        }

        /// <summary>
        /// Column headers, labels and panels raise no events handled here, so their setters only
        /// store the value.
        /// </summary>
        internal virtual System.Windows.Forms.ColumnHeader Constants
        {
            get
            {
                return withEventsField_Constants;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Constants = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_Constants
        {
            get
            {
                return withEventsField_Label_Constants;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label_Constants = value;
            }
        }

        /// <summary>
        /// The Variables list is the only one wired for double-click. That double-click is what
        /// opens the value dialog.
        /// </summary>
        internal virtual System.Windows.Forms.ListView ListView_Valiables
        {
            get
            {
                return withEventsField_ListView_Valiables;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.ColumnClickEventHandler ListView_Valiables_ColumnClickEventHandler = null;
                ListView_Valiables_ColumnClickEventHandler = ListView_Valiables_ColumnClick;
                System.Windows.Forms.ColumnWidthChangingEventHandler ListView_Valiables_ColumnWidthChangingEventHandler = null;
                ListView_Valiables_ColumnWidthChangingEventHandler = ListView_Valiables_ColumnWidthChanging;
                System.Windows.Forms.MouseEventHandler ListView_Valiables_MouseDoubleClickEventHandler = null;
                ListView_Valiables_MouseDoubleClickEventHandler = ListView_Valiables_MouseDoubleClick;
                System.Windows.Forms.MouseEventHandler ListView_Valiables_MouseClickEventHandler = null;
                ListView_Valiables_MouseClickEventHandler = ListView_Valiables_MouseClick;
                if (withEventsField_ListView_Valiables != null)
                {
                    withEventsField_ListView_Valiables.ColumnClick -= ListView_Valiables_ColumnClickEventHandler;
                    withEventsField_ListView_Valiables.ColumnWidthChanging -= ListView_Valiables_ColumnWidthChangingEventHandler;
                    withEventsField_ListView_Valiables.MouseDoubleClick -= ListView_Valiables_MouseDoubleClickEventHandler;
                    withEventsField_ListView_Valiables.MouseClick -= ListView_Valiables_MouseClickEventHandler;
                }
                withEventsField_ListView_Valiables = value;
                if (withEventsField_ListView_Valiables != null)
                {
                    withEventsField_ListView_Valiables.ColumnClick += ListView_Valiables_ColumnClickEventHandler;
                    withEventsField_ListView_Valiables.ColumnWidthChanging += ListView_Valiables_ColumnWidthChangingEventHandler;
                    withEventsField_ListView_Valiables.MouseDoubleClick += ListView_Valiables_MouseDoubleClickEventHandler;
                    withEventsField_ListView_Valiables.MouseClick += ListView_Valiables_MouseClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader1
        {
            get
            {
                return withEventsField_ColumnHeader1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_ColumnHeader1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_Valiables
        {
            get
            {
                return withEventsField_Label_Valiables;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label_Valiables = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_Array
        {
            get
            {
                return withEventsField_Label_Array;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label_Array = value;
            }
        }

        /// <summary>
        /// The Array list has no double-click handler. Its entries can only be sorted, copied or
        /// right-clicked.
        /// </summary>
        internal virtual System.Windows.Forms.ListView ListView_Array
        {
            get
            {
                return withEventsField_ListView_Array;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.ColumnClickEventHandler ListView_Array_ColumnClickEventHandler = null;
                ListView_Array_ColumnClickEventHandler = ListView_Array_ColumnClick;
                System.Windows.Forms.ColumnWidthChangingEventHandler ListView_Array_ColumnWidthChangingEventHandler = null;
                ListView_Array_ColumnWidthChangingEventHandler = ListView_Array_ColumnWidthChanging;
                System.Windows.Forms.MouseEventHandler ListView_Array_MouseClickEventHandler = null;
                ListView_Array_MouseClickEventHandler = ListView_Array_MouseClick;
                if (withEventsField_ListView_Array != null)
                {
                    withEventsField_ListView_Array.ColumnClick -= ListView_Array_ColumnClickEventHandler;
                    withEventsField_ListView_Array.ColumnWidthChanging -= ListView_Array_ColumnWidthChangingEventHandler;
                    withEventsField_ListView_Array.MouseClick -= ListView_Array_MouseClickEventHandler;
                }
                withEventsField_ListView_Array = value;
                if (withEventsField_ListView_Array != null)
                {
                    withEventsField_ListView_Array.ColumnClick += ListView_Array_ColumnClickEventHandler;
                    withEventsField_ListView_Array.ColumnWidthChanging += ListView_Array_ColumnWidthChangingEventHandler;
                    withEventsField_ListView_Array.MouseClick += ListView_Array_MouseClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader2
        {
            get
            {
                return withEventsField_ColumnHeader2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_ColumnHeader2 = value;
            }
        }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel1
        {
            get
            {
                return withEventsField_TableLayoutPanel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_TableLayoutPanel1 = value;
            }
        }

        /// <summary>
        /// OK is also the form's Accept and Cancel button. Enter and Escape both go through
        /// OK_Button_Click, which saves the list positions before closing.
        /// </summary>
        internal virtual System.Windows.Forms.Button OK_Button
        {
            get
            {
                return withEventsField_OK_Button;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler OK_Button_ClickEventHandler = null;
                OK_Button_ClickEventHandler = OK_Button_Click;
                if (withEventsField_OK_Button != null)
                {
                    withEventsField_OK_Button.Click -= OK_Button_ClickEventHandler;
                }
                withEventsField_OK_Button = value;
                if (withEventsField_OK_Button != null)
                {
                    withEventsField_OK_Button.Click += OK_Button_ClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.ContextMenuStrip ContextMenuStrip_Valiables
        {
            get
            {
                return withEventsField_ContextMenuStrip_Valiables;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_ContextMenuStrip_Valiables = value;
            }
        }

        /// <summary>
        /// The designer sets this button to Visible = false. The context menu's Add Watch item is
        /// the visible way to add a watch.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button_AddWatch
        {
            get
            {
                return withEventsField_Button_AddWatch;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler Button_AddWatch_ClickEventHandler = null;
                Button_AddWatch_ClickEventHandler = Button_AddWatch_Click;
                if (withEventsField_Button_AddWatch != null)
                {
                    withEventsField_Button_AddWatch.Click -= Button_AddWatch_ClickEventHandler;
                }
                withEventsField_Button_AddWatch = value;
                if (withEventsField_Button_AddWatch != null)
                {
                    withEventsField_Button_AddWatch.Click += Button_AddWatch_ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// This text box sits outside the client area and is hidden before use. It serves only as a
        /// buffer for building the clipboard text.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox TextBox_Vlist
        {
            get
            {
                return withEventsField_TextBox_Vlist;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_TextBox_Vlist = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_CopyToClipboard
        {
            get
            {
                return withEventsField_Button_CopyToClipboard;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler Button_CopyToClipboard_ClickEventHandler = null;
                Button_CopyToClipboard_ClickEventHandler = Button_CopyToClipboard_Click;
                if (withEventsField_Button_CopyToClipboard != null)
                {
                    withEventsField_Button_CopyToClipboard.Click -= Button_CopyToClipboard_ClickEventHandler;
                }
                withEventsField_Button_CopyToClipboard = value;
                if (withEventsField_Button_CopyToClipboard != null)
                {
                    withEventsField_Button_CopyToClipboard.Click += Button_CopyToClipboard_ClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Panel Panel1
        {
            get
            {
                return withEventsField_Panel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Panel1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return withEventsField_Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label1 = value;
            }
        }

        /// <summary>
        /// Reread runs the full VLIST fetch again. Sort order and selection are reset to the
        /// defaults that VlistRead sets.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button_ReRead
        {
            get
            {
                return withEventsField_Button_ReRead;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler Button_ReRead_ClickEventHandler = null;
                Button_ReRead_ClickEventHandler = Button_ReRead_Click;
                if (withEventsField_Button_ReRead != null)
                {
                    withEventsField_Button_ReRead.Click -= Button_ReRead_ClickEventHandler;
                }
                withEventsField_Button_ReRead = value;
                if (withEventsField_Button_ReRead != null)
                {
                    withEventsField_Button_ReRead.Click += Button_ReRead_ClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return withEventsField_Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                withEventsField_Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem
        {
            get
            {
                return withEventsField_CopyToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler CopyToolStripMenuItem_ClickEventHandler = null;
                CopyToolStripMenuItem_ClickEventHandler = CopyToolStripMenuItem_Click;
                if (withEventsField_CopyToolStripMenuItem != null)
                {
                    withEventsField_CopyToolStripMenuItem.Click -= CopyToolStripMenuItem_ClickEventHandler;
                }
                withEventsField_CopyToolStripMenuItem = value;
                if (withEventsField_CopyToolStripMenuItem != null)
                {
                    withEventsField_CopyToolStripMenuItem.Click += CopyToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// This menu item is shown only when the right-click came from the Variables list. The
        /// other lists hide it before showing the menu.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem AddWatchToolStripMenuItem
        {
            get
            {
                return withEventsField_AddWatchToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler AddWatchToolStripMenuItem_ClickEventHandler = null;
                AddWatchToolStripMenuItem_ClickEventHandler = AddWatchToolStripMenuItem_Click;
                if (withEventsField_AddWatchToolStripMenuItem != null)
                {
                    withEventsField_AddWatchToolStripMenuItem.Click -= AddWatchToolStripMenuItem_ClickEventHandler;
                }
                withEventsField_AddWatchToolStripMenuItem = value;
                if (withEventsField_AddWatchToolStripMenuItem != null)
                {
                    withEventsField_AddWatchToolStripMenuItem.Click += AddWatchToolStripMenuItem_ClickEventHandler;
                }
            }
        }

        /// <summary>
        /// Button_Start is shrunk to 1x1 on Load, so it can barely be seen but still calls
        /// Form1.Stop_Proc when clicked.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button_Start
        {
            get
            {
                return withEventsField_Button_Start;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler Button_Start_ClickEventHandler = null;
                Button_Start_ClickEventHandler = Button_Start_Click;
                if (withEventsField_Button_Start != null)
                {
                    withEventsField_Button_Start.Click -= Button_Start_ClickEventHandler;
                }
                withEventsField_Button_Start = value;
                if (withEventsField_Button_Start != null)
                {
                    withEventsField_Button_Start.Click += Button_Start_ClickEventHandler;
                }
            }
        }

        //メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
        //変更するには、Windows フォーム デザイナを使用してください。 
        //コード エディタは使わないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ListView_Constants = new System.Windows.Forms.ListView();
            this.Constants = new System.Windows.Forms.ColumnHeader();
            this.Label_Constants = new System.Windows.Forms.Label();
            this.ListView_Valiables = new System.Windows.Forms.ListView();
            this.ColumnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ContextMenuStrip_Valiables = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddWatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Label_Valiables = new System.Windows.Forms.Label();
            this.Label_Array = new System.Windows.Forms.Label();
            this.ListView_Array = new System.Windows.Forms.ListView();
            this.ColumnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Button_CopyToClipboard = new System.Windows.Forms.Button();
            this.Button_ReRead = new System.Windows.Forms.Button();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Button_AddWatch = new System.Windows.Forms.Button();
            this.TextBox_Vlist = new System.Windows.Forms.TextBox();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.Button_Start = new System.Windows.Forms.Button();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.ContextMenuStrip_Valiables.SuspendLayout();
            this.TableLayoutPanel1.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListView_Constants
            // 
            this.ListView_Constants.BackColor = System.Drawing.SystemColors.Window;
            this.ListView_Constants.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Constants});
            this.ListView_Constants.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ListView_Constants.GridLines = true;
            this.ListView_Constants.Location = new System.Drawing.Point(18, 3);
            this.ListView_Constants.Name = "ListView_Constants";
            this.ListView_Constants.Size = new System.Drawing.Size(200, 331);
            this.ListView_Constants.TabIndex = 3;
            this.ListView_Constants.TabStop = false;
            this.ListView_Constants.UseCompatibleStateImageBehavior = false;
            this.ListView_Constants.View = System.Windows.Forms.View.Details;
            // 
            // Constants
            // 
            this.Constants.Text = "Constants";
            this.Constants.Width = 170;
            // 
            // Label_Constants
            // 
            this.Label_Constants.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Constants.Location = new System.Drawing.Point(18, 337);
            this.Label_Constants.Name = "Label_Constants";
            this.Label_Constants.Size = new System.Drawing.Size(200, 14);
            this.Label_Constants.TabIndex = 4;
            this.Label_Constants.Text = "Counts=99999";
            this.Label_Constants.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ListView_Valiables
            // 
            this.ListView_Valiables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader1});
            this.ListView_Valiables.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ListView_Valiables.GridLines = true;
            this.ListView_Valiables.Location = new System.Drawing.Point(236, 3);
            this.ListView_Valiables.Name = "ListView_Valiables";
            this.ListView_Valiables.Size = new System.Drawing.Size(200, 331);
            this.ListView_Valiables.TabIndex = 5;
            this.ListView_Valiables.TabStop = false;
            this.ListView_Valiables.UseCompatibleStateImageBehavior = false;
            this.ListView_Valiables.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader1
            // 
            this.ColumnHeader1.Text = "Valiables";
            this.ColumnHeader1.Width = 170;
            // 
            // ContextMenuStrip_Valiables
            // 
            this.ContextMenuStrip_Valiables.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyToolStripMenuItem,
            this.AddWatchToolStripMenuItem});
            this.ContextMenuStrip_Valiables.Name = "ContextMenuStrip_Valiables";
            this.ContextMenuStrip_Valiables.Size = new System.Drawing.Size(141, 48);
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.CopyToolStripMenuItem.Text = "Label Copy";
            // 
            // AddWatchToolStripMenuItem
            // 
            this.AddWatchToolStripMenuItem.Name = "AddWatchToolStripMenuItem";
            this.AddWatchToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.AddWatchToolStripMenuItem.Text = "Add Watch";
            // 
            // Label_Valiables
            // 
            this.Label_Valiables.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Valiables.Location = new System.Drawing.Point(236, 335);
            this.Label_Valiables.Name = "Label_Valiables";
            this.Label_Valiables.Size = new System.Drawing.Size(197, 16);
            this.Label_Valiables.TabIndex = 6;
            this.Label_Valiables.Text = "Counts=55555";
            this.Label_Valiables.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label_Array
            // 
            this.Label_Array.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_Array.Location = new System.Drawing.Point(453, 335);
            this.Label_Array.Name = "Label_Array";
            this.Label_Array.Size = new System.Drawing.Size(200, 16);
            this.Label_Array.TabIndex = 7;
            this.Label_Array.Text = "Counts=88888";
            this.Label_Array.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ListView_Array
            // 
            this.ListView_Array.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnHeader2});
            this.ListView_Array.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ListView_Array.GridLines = true;
            this.ListView_Array.Location = new System.Drawing.Point(453, 3);
            this.ListView_Array.Name = "ListView_Array";
            this.ListView_Array.Size = new System.Drawing.Size(200, 331);
            this.ListView_Array.TabIndex = 8;
            this.ListView_Array.TabStop = false;
            this.ListView_Array.UseCompatibleStateImageBehavior = false;
            this.ListView_Array.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader2
            // 
            this.ColumnHeader2.Text = "Arrays";
            this.ColumnHeader2.Width = 170;
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 3;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
            this.TableLayoutPanel1.Controls.Add(this.Button_CopyToClipboard, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.Button_ReRead, 1, 0);
            this.TableLayoutPanel1.Controls.Add(this.OK_Button, 2, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(332, 396);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(321, 34);
            this.TableLayoutPanel1.TabIndex = 9;
            // 
            // Button_CopyToClipboard
            // 
            this.Button_CopyToClipboard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Button_CopyToClipboard.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_CopyToClipboard.Location = new System.Drawing.Point(10, 3);
            this.Button_CopyToClipboard.Name = "Button_CopyToClipboard";
            this.Button_CopyToClipboard.Size = new System.Drawing.Size(80, 28);
            this.Button_CopyToClipboard.TabIndex = 12;
            this.Button_CopyToClipboard.Text = "Copy";
            this.Button_CopyToClipboard.UseVisualStyleBackColor = true;
            // 
            // Button_ReRead
            // 
            this.Button_ReRead.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Button_ReRead.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_ReRead.Location = new System.Drawing.Point(110, 3);
            this.Button_ReRead.Name = "Button_ReRead";
            this.Button_ReRead.Size = new System.Drawing.Size(80, 28);
            this.Button_ReRead.TabIndex = 13;
            this.Button_ReRead.Text = "Reread";
            this.Button_ReRead.UseVisualStyleBackColor = true;
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.OK_Button.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OK_Button.Location = new System.Drawing.Point(220, 3);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(80, 28);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "OK";
            // 
            // Button_AddWatch
            // 
            this.Button_AddWatch.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_AddWatch.Location = new System.Drawing.Point(162, 396);
            this.Button_AddWatch.Name = "Button_AddWatch";
            this.Button_AddWatch.Size = new System.Drawing.Size(97, 22);
            this.Button_AddWatch.TabIndex = 10;
            this.Button_AddWatch.Text = "Add Watch";
            this.Button_AddWatch.UseVisualStyleBackColor = true;
            this.Button_AddWatch.Visible = false;
            // 
            // TextBox_Vlist
            // 
            this.TextBox_Vlist.Location = new System.Drawing.Point(717, 36);
            this.TextBox_Vlist.Multiline = true;
            this.TextBox_Vlist.Name = "TextBox_Vlist";
            this.TextBox_Vlist.Size = new System.Drawing.Size(230, 326);
            this.TextBox_Vlist.TabIndex = 11;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.Button_Start);
            this.Panel1.Controls.Add(this.Label2);
            this.Panel1.Controls.Add(this.ListView_Constants);
            this.Panel1.Controls.Add(this.ListView_Valiables);
            this.Panel1.Controls.Add(this.TableLayoutPanel1);
            this.Panel1.Controls.Add(this.Button_AddWatch);
            this.Panel1.Controls.Add(this.ListView_Array);
            this.Panel1.Controls.Add(this.Label_Array);
            this.Panel1.Controls.Add(this.Label_Constants);
            this.Panel1.Controls.Add(this.Label_Valiables);
            this.Panel1.Location = new System.Drawing.Point(1, 3);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(661, 436);
            this.Panel1.TabIndex = 13;
            // 
            // Button_Start
            // 
            this.Button_Start.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Button_Start.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Start.Location = new System.Drawing.Point(3, 401);
            this.Button_Start.Name = "Button_Start";
            this.Button_Start.Size = new System.Drawing.Size(54, 32);
            this.Button_Start.TabIndex = 12;
            this.Button_Start.TabStop = false;
            this.Button_Start.Text = "Stop";
            this.Button_Start.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(242, 351);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(191, 12);
            this.Label2.TabIndex = 11;
            this.Label2.Text = "<Double Click で値参照>";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label1.Location = new System.Drawing.Point(268, 74);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(107, 16);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "Reading VLIST";
            // 
            // FormVlist
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.OK_Button;
            this.ClientSize = new System.Drawing.Size(670, 442);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.TextBox_Vlist);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVlist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MPC Monitor";
            this.ContextMenuStrip_Valiables.ResumeLayout(false);
            this.TableLayoutPanel1.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// These backing fields must only be assigned through their properties. Writing a field
        /// directly skips attaching and detaching the event handlers.
        /// </summary>
        private System.Windows.Forms.ListView withEventsField_ListView_Constants;
        private System.Windows.Forms.ColumnHeader withEventsField_Constants;
        private System.Windows.Forms.Label withEventsField_Label_Constants;
        private System.Windows.Forms.ListView withEventsField_ListView_Valiables;
        private System.Windows.Forms.ColumnHeader withEventsField_ColumnHeader1;
        private System.Windows.Forms.Label withEventsField_Label_Valiables;
        private System.Windows.Forms.Label withEventsField_Label_Array;
        private System.Windows.Forms.ListView withEventsField_ListView_Array;
        private System.Windows.Forms.ColumnHeader withEventsField_ColumnHeader2;
        private System.Windows.Forms.TableLayoutPanel withEventsField_TableLayoutPanel1;
        private System.Windows.Forms.Button withEventsField_OK_Button;
        private System.Windows.Forms.ContextMenuStrip withEventsField_ContextMenuStrip_Valiables;
        private System.Windows.Forms.Button withEventsField_Button_AddWatch;
        private System.Windows.Forms.TextBox withEventsField_TextBox_Vlist;
        private System.Windows.Forms.Button withEventsField_Button_CopyToClipboard;
        private System.Windows.Forms.Panel withEventsField_Panel1;
        private System.Windows.Forms.Label withEventsField_Label1;
        private System.Windows.Forms.Button withEventsField_Button_ReRead;
        private System.Windows.Forms.Label withEventsField_Label2;
        private System.Windows.Forms.ToolStripMenuItem withEventsField_CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem withEventsField_AddWatchToolStripMenuItem;
        private System.Windows.Forms.Button withEventsField_Button_Start;
    }
}
