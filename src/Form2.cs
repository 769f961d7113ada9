/*
 * Shows a fixed-size dialog with a single-column list of labels, sorted ascending. It closes with
 * DialogResult OK through the List button, the Enter key or a double-click on the list, with Retry
 * through Run, or with Cancel through the Cancel button or Esc. Reread keeps the dialog open,
 * calls Form1's get_label_from_file through the My.MyProject.Forms accessor, then puts focus back
 * on the list. Each control sits behind a property whose setter moves its event handlers from the
 * old control to the new one, so the assignments in InitializeComponent are what wire up the
 * events.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VB2010_MPC_Monitor;

namespace VB2010_MPC_Monitor {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form2 : Form {
        public Form2() {
            // Subscribing before InitializeComponent is fine because Activated only fires once the
            // form is shown, and by then the list view that the handler reads exists.
            Activated += Form2_Activated;

            //この呼び出しは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }

        // フォームは dispose をオーバーライドしてコンポーネントリストの後始末を行います。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws.
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        //Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each control assignment below goes through a property setter, and that setter attaches
        /// the control's event handlers as a side effect.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.ListView_label_list = new System.Windows.Forms.ListView();
            this.ColumnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Button_label_refresh = new System.Windows.Forms.Button();
            this.Button_Label_Run = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label_file_name = new System.Windows.Forms.Label();
            this.TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListView_label_list
            // 
            this.ListView_label_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.ColumnHeader14 });
            this.ListView_label_list.Font = new System.Drawing.Font("ＭＳ ゴシック", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ListView_label_list.GridLines = true;
            this.ListView_label_list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListView_label_list.Location = new System.Drawing.Point(3, 35);
            this.ListView_label_list.MultiSelect = false;
            this.ListView_label_list.Name = "ListView_label_list";
            this.ListView_label_list.Size = new System.Drawing.Size(665, 374);
            this.ListView_label_list.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ListView_label_list.TabIndex = 0;
            this.ListView_label_list.UseCompatibleStateImageBehavior = false;
            this.ListView_label_list.View = System.Windows.Forms.View.Details;
            // 
            // ColumnHeader14
            // 
            this.ColumnHeader14.Text = "Label";
            this.ColumnHeader14.Width = 653;
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanel1.ColumnCount = 5;
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.44898f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.44898f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.20408f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.44898f));
            this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.44898f));
            this.TableLayoutPanel1.Controls.Add(this.Cancel_Button, 4, 0);
            this.TableLayoutPanel1.Controls.Add(this.OK_Button, 3, 0);
            this.TableLayoutPanel1.Controls.Add(this.Button_label_refresh, 0, 0);
            this.TableLayoutPanel1.Controls.Add(this.Button_Label_Run, 1, 0);
            this.TableLayoutPanel1.Location = new System.Drawing.Point(272, 415);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(388, 38);
            this.TableLayoutPanel1.TabIndex = 1;
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Cancel_Button.Location = new System.Drawing.Point(310, 6);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(67, 25);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Cancel";
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OK_Button.Location = new System.Drawing.Point(223, 6);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(66, 25);
            this.OK_Button.TabIndex = 0;
            this.OK_Button.Text = "List";
            // 
            // Button_label_refresh
            // 
            this.Button_label_refresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Button_label_refresh.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_label_refresh.Location = new System.Drawing.Point(10, 6);
            this.Button_label_refresh.Name = "Button_label_refresh";
            this.Button_label_refresh.Size = new System.Drawing.Size(66, 25);
            this.Button_label_refresh.TabIndex = 2;
            this.Button_label_refresh.Text = "Reread";
            this.Button_label_refresh.UseVisualStyleBackColor = true;
            // 
            // Button_Label_Run
            // 
            this.Button_Label_Run.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Button_Label_Run.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Button_Label_Run.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Button_Label_Run.Location = new System.Drawing.Point(97, 6);
            this.Button_Label_Run.Name = "Button_Label_Run";
            this.Button_Label_Run.Size = new System.Drawing.Size(66, 25);
            this.Button_Label_Run.TabIndex = 3;
            this.Button_Label_Run.Text = "Run";
            this.Button_Label_Run.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 431);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(131, 12);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "(文頭の*は除いてあります)";
            // 
            // Label_file_name
            // 
            this.Label_file_name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Label_file_name.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_file_name.Location = new System.Drawing.Point(5, 6);
            this.Label_file_name.Name = "Label_file_name";
            this.Label_file_name.Size = new System.Drawing.Size(663, 20);
            this.Label_file_name.TabIndex = 5;
            this.Label_file_name.Text = "File name";
            this.Label_file_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form2
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(672, 458);
            this.Controls.Add(this.Label_file_name);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.ListView_label_list);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Label List";
            this.TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual ListView ListView_label_list {
            get {
                return _ListView_label_list;
            }

            // Synchronized locks on the form instance for the whole setter, so the unhook, store
            // and hook steps of one assignment do not interleave with another.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                // One delegate instance is built per handler so the same value serves both -= and
                // +=; delegates compare equal by target and method, so removal finds the earlier
                // subscription.
                KeyEventHandler eventHandler = this.ListView_label_list_KeyDown;
                EventHandler eventHandler1 = this.ListView_label_list_DoubleClick;

                // On the first assignment the backing field is null, so there is nothing to
                // unhook.
                if (_ListView_label_list != null) {
                    _ListView_label_list.KeyDown -= eventHandler;
                    _ListView_label_list.DoubleClick -= eventHandler1;
                }

                _ListView_label_list = value;

                // Assigning null leaves the field empty with no handlers attached.
                if (_ListView_label_list != null) {
                    _ListView_label_list.KeyDown += eventHandler;
                    _ListView_label_list.DoubleClick += eventHandler1;
                }
            }
        }

        internal virtual ColumnHeader ColumnHeader14 {
            get {
                return _ColumnHeader14;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _ColumnHeader14 = value;
            }
        }

        internal virtual TableLayoutPanel TableLayoutPanel1 {
            get {
                return _TableLayoutPanel1;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _TableLayoutPanel1 = value;
            }
        }

        internal virtual Button OK_Button {
            get {
                return _OK_Button;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.OK_Button_Click;

                // Same swap pattern: Click moves to the new button, or is dropped if the new value
                // is null.
                if (_OK_Button != null) {
                    _OK_Button.Click -= eventHandler;
                }

                _OK_Button = value;

                if (_OK_Button != null) {
                    _OK_Button.Click += eventHandler;
                }
            }
        }

        internal virtual Button Cancel_Button {
            get {
                return _Cancel_Button;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.Cancel_Button_Click;

                if (_Cancel_Button != null) {
                    _Cancel_Button.Click -= eventHandler;
                }

                _Cancel_Button = value;

                if (_Cancel_Button != null) {
                    _Cancel_Button.Click += eventHandler;
                }
            }
        }

        internal virtual Button Button_label_refresh {
            get {
                return _Button_label_refresh;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.Button_label_refresh_Click;

                if (_Button_label_refresh != null) {
                    _Button_label_refresh.Click -= eventHandler;
                }

                _Button_label_refresh = value;

                if (_Button_label_refresh != null) {
                    _Button_label_refresh.Click += eventHandler;
                }
            }
        }

        internal virtual Label Label1 {
            get {
                return _Label1;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _Label1 = value;
            }
        }

        internal virtual Label Label_file_name {
            get {
                return _Label_file_name;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _Label_file_name = value;
            }
        }

        internal virtual Button Button_Label_Run {
            get {
                return _Button_Label_Run;
            }

            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler eventHandler = this.Button_Label_Run_Click;

                if (_Button_Label_Run != null) {
                    _Button_Label_Run.Click -= eventHandler;
                }

                _Button_Label_Run = value;

                if (_Button_Label_Run != null) {
                    _Button_Label_Run.Click += eventHandler;
                }
            }
        }

        private ListView _ListView_label_list;

        private ColumnHeader _ColumnHeader14;

        private TableLayoutPanel _TableLayoutPanel1;

        private Button _OK_Button;

        private Button _Cancel_Button;

        private Button _Button_label_refresh;

        private Label _Label1;

        private Label _Label_file_name;

        private Button _Button_Label_Run;

        private void OK_Button_Click(object sender, EventArgs e) {
            // On a modal dialog, setting DialogResult already ends ShowDialog; Close also covers a
            // form shown without ShowDialog.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void Cancel_Button_Click(object sender, EventArgs e) {
            // Cancel is also the form's CancelButton, so Esc reaches the same result.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void ListView_label_list_KeyDown(object sender, KeyEventArgs e) {
        }

        private void Form2_Activated(object sender, EventArgs e) {
            // With MultiSelect off, at most one item is selected, so index 0 is the only one.
            if (ListView_label_list.SelectedItems.Count > 0) {
                // EnsureVisible scrolls the list until the selected row is on screen, for example
                // after the dialog is reopened with an earlier pick still selected.
                ListView_label_list.Items[ListView_label_list.SelectedItems[0].Index].EnsureVisible();
                ListView_label_list.Items[ListView_label_list.SelectedItems[0].Index].Focused = true;
            }
            // Focusing the list even with no selection lets arrow keys and Enter work at once.
            ListView_label_list.Focus();
        }

        private void Button_label_refresh_Click(object sender, EventArgs e) {
            // This button has no DialogResult of its own, so clicking it keeps the dialog open.
            My.MyProject.Forms.Form1.get_label_from_file();
            ListView_label_list.Focus();
        }

        private void ListView_label_list_DoubleClick(object sender, EventArgs e) {
            // A double-click follows the same path as the List button and closes with OK.
            OK_Button.PerformClick();
        }

        private void Button_Label_Run_Click(object sender, EventArgs e) {
            // Retry tells the Run exit apart from the List exit, which returns OK.
            DialogResult = System.Windows.Forms.DialogResult.Retry;
            Close();
        }
    }
}
