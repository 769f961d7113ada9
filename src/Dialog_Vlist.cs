/*
 * A fixed-size dialog that shows read-only text in a monospaced, non-wrapping box, with OK, Reread
 * and Copy buttons below it. The constructor subscribes Shown and Load and then builds the
 * controls in InitializeComponent. Assigning each button property in InitializeComponent is what
 * attaches its Click handler, because the property setters do the wiring. When the form is shown,
 * the caret moves to the start of the text and focus goes to OK. Reread calls ReadValue on the
 * FormVlist instance held by My.MyProject.Forms, and Copy puts the whole text on the clipboard.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
    [DesignerGenerated()]
    public class Dialog_Vlist : Form
    {
        private System.ComponentModel.IContainer components;

        public Dialog_Vlist()
        {
            Shown += Dialog_Vlist_Shown;
            Load += Dialog_Vlist_Load;
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Because base.Dispose sits in the finally block, the form's own disposal still runs
            // even if disposing the component container throws.
            try
            {
                if (disposing && components is not null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            TextBox1 = new TextBox();
            TableLayoutPanel1 = new TableLayoutPanel();
            OK_Button = new Button();
            Button_Reread = new Button();
            Button_Copy = new Button();
            Label1 = new Label();
            Button_Start = new Button();
            TableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // TextBox1
            // 
            TextBox1.BackColor = SystemColors.HighlightText;
            TextBox1.Dock = DockStyle.Top;
            TextBox1.Font = new Font("ＭＳ ゴシック", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
            TextBox1.Location = new Point(0, 0);
            TextBox1.Multiline = true;
            TextBox1.Name = "TextBox1";
            TextBox1.ReadOnly = true;
            TextBox1.ScrollBars = ScrollBars.Horizontal;
            TextBox1.Size = new Size(744, 170);
            TextBox1.TabIndex = 1;
            TextBox1.TabStop = false;
            TextBox1.WordWrap = false;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            TableLayoutPanel1.ColumnCount = 4;
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.46281f));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38.84298f));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.69421f));
            TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 93f));
            TableLayoutPanel1.Controls.Add(OK_Button, 3, 0);
            TableLayoutPanel1.Controls.Add(Button_Reread, 2, 0);
            TableLayoutPanel1.Controls.Add(Button_Copy, 1, 0);
            TableLayoutPanel1.Controls.Add(Label1, 2, 1);
            TableLayoutPanel1.Controls.Add(Button_Start, 0, 0);
            TableLayoutPanel1.Location = new Point(390, 312);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 2;
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 17f));
            TableLayoutPanel1.Size = new Size(329, 54);
            TableLayoutPanel1.TabIndex = 2;
            // 
            // OK_Button
            // 
            OK_Button.Anchor = AnchorStyles.None;
            OK_Button.DialogResult = DialogResult.Cancel;
            OK_Button.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
            OK_Button.Location = new Point(242, 4);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new Size(80, 28);
            OK_Button.TabIndex = 0;
            OK_Button.Text = "OK";
            // 
            // Button_Reread
            // 
            Button_Reread.Anchor = AnchorStyles.None;
            Button_Reread.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
            Button_Reread.Location = new Point(140, 4);
            Button_Reread.Name = "Button_Reread";
            Button_Reread.Size = new Size(80, 28);
            Button_Reread.TabIndex = 1;
            Button_Reread.Text = "Reread";
            Button_Reread.UseVisualStyleBackColor = true;
            // 
            // Button_Copy
            // 
            Button_Copy.Anchor = AnchorStyles.None;
            Button_Copy.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
            Button_Copy.Location = new Point(39, 4);
            Button_Copy.Name = "Button_Copy";
            Button_Copy.Size = new Size(80, 28);
            Button_Copy.TabIndex = 3;
            Button_Copy.Text = "Copy";
            Button_Copy.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.Anchor = AnchorStyles.None;
            Label1.AutoSize = true;
            Label1.Location = new Point(130, 39);
            Label1.Name = "Label1";
            Label1.Size = new Size(99, 12);
            Label1.TabIndex = 2;
            Label1.Text = "(自動更新しません)";
            // 
            // Button_Start
            // 
            Button_Start.FlatStyle = FlatStyle.Popup;
            Button_Start.Font = new Font("MS UI Gothic", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
            Button_Start.Location = new Point(3, 3);
            Button_Start.Name = "Button_Start";
            Button_Start.Size = new Size(28, 29);
            Button_Start.TabIndex = 13;
            Button_Start.TabStop = false;
            Button_Start.Text = "Stop";
            Button_Start.UseVisualStyleBackColor = true;
            // 
            // Dialog_Vlist
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(744, 367);
            Controls.Add(TableLayoutPanel1);
            Controls.Add(TextBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dialog_Vlist";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "MPC Monitor";
            TableLayoutPanel1.ResumeLayout(false);
            TableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private TextBox _TextBox1;

        internal virtual TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }
            // Synchronized locks on this form instance, so concurrent sets of the same form's
            // control properties run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }

        private TableLayoutPanel _TableLayoutPanel1;
        internal virtual TableLayoutPanel TableLayoutPanel1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _TableLayoutPanel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TableLayoutPanel1 = value;
            }
        }

        private Button _OK_Button;

        internal virtual Button OK_Button
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _OK_Button;
            }

            // The handler is removed from the previous button before the new one is stored, so
            // replacing the button leaves exactly one Click subscription, on the current control.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_OK_Button != null)
                {
                    _OK_Button.Click -= OK_Button_Click;
                }

                _OK_Button = value;
                if (_OK_Button != null)
                {
                    _OK_Button.Click += OK_Button_Click;
                }
            }
        }

        private Button _Button_Reread;

        internal virtual Button Button_Reread
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Button_Reread;
            }

            // The same detach-then-attach pattern as OK_Button, here for the Reread handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button_Reread is not null)
                {
                    _Button_Reread.Click -= Button_Reread_Click;
                }

                _Button_Reread = value;
                if (_Button_Reread is not null)
                {
                    _Button_Reread.Click += Button_Reread_Click;
                }
            }
        }
        private Button _Button_Copy;

        internal virtual Button Button_Copy
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Button_Copy;
            }

            // The same detach-then-attach pattern, here for the Copy handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button_Copy is not null)
                {
                    _Button_Copy.Click -= Button_Copy_Click;
                }

                _Button_Copy = value;
                if (_Button_Copy is not null)
                {
                    _Button_Copy.Click += Button_Copy_Click;
                }
            }
        }

        /// <summary>
        /// These auto-properties store the control only and attach no event handlers.
        /// </summary>
        internal virtual Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Button Button_Start { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // The designer gives this button a DialogResult of Cancel, which is applied when it is
            // clicked, before this handler runs. Setting OK here replaces that value, so the
            // caller sees OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// フォームが表示された時に、テキストの選択開始位置を先頭へ移動させる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dialog_Vlist_Shown(object sender, EventArgs e)
        {
            // The caret is placed at position 0 with nothing selected. Focus then goes to OK,
            // because the text box has TabStop off.
            TextBox1.SelectionStart = 0;
            TextBox1.SelectionLength = 0;
            OK_Button.Focus();
        }

        private void Button_Reread_Click(object sender, EventArgs e)
        {
            OK_Button.Focus();
            // The button is disabled for the duration of the synchronous ReadValue call so it
            // cannot be pressed again meanwhile.
            Button_Reread.Enabled = false;
            My.MyProject.Forms.FormVlist.ReadValue();
            Button_Reread.Enabled = true;
        }

        private void Dialog_Vlist_Load(object sender, EventArgs e)
        {
            // The button is shrunk to 1 by 1 pixel, so it stays in the layout but is barely
            // visible.
            Button_Start.Width = 1;
            Button_Start.Height = 1;
        }

        /// <summary>
        /// テキストエリアの内容を全部選択しコピーする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Copy_Click(object sender, EventArgs e)
        {
            // The whole text is selected and copied. Setting SelectionLength to 0 afterwards
            // clears the highlight, so the clipboard is the only visible change.
            TextBox1.SelectAll();
            TextBox1.Copy();
            TextBox1.SelectionLength = 0;
            OK_Button.Focus();
        }

        /// <summary>
        /// Not attached: the Button_Start property wires no Click handler, so this never runs.
        /// </summary>
        private void Button_Start_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.Form1.Stop_Proc();
        }
    }
}
