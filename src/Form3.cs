/*
 * Shows a fixed dialog that lists COM ports and passes the COM number of the chosen entry to
 * Form1's port box. InitializeComponent builds the controls, and the Label2 and Button1 setters
 * attach their Click handlers as those controls are assigned. Label2_Click switches the outer
 * height between two sizes, so the read-only TextBox1 comes into view or is cut off. Button1_Click
 * reads the selected entry and then always closes the dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
    /// <summary>
    /// The COM port chooser that Com_Search fills and shows. Com_Search sizes the form to end
    /// just below Button1, which leaves TextBox1 (the details) outside the client area; Label2
    /// grows or shrinks the form to show or hide it. Button1 copies the COM number of the chosen
    /// port into Form1.ComboBox_PortNumber.
    /// </summary>
    [DesignerGenerated()]
    public class Form3 : Form
    {
        private System.ComponentModel.IContainer components;

        public Form3()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                    components.Dispose();
            }
            finally
            {
                // base.Dispose sits in finally, so the form's own handle is released even if
                // components.Dispose throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// TextBox1 starts at y=200, below Button1's bottom edge at 161, so a form sized to Button1
        /// cuts it off; AcceptButton lets Enter trigger Set.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new Label();
            ListBox1 = new ListBox();
            Label2 = new Label();
            Label3 = new Label();
            Button1 = new Button();
            TextBox1 = new TextBox();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(12, 9);
            Label1.Name = "Label1";
            Label1.Text = "Select a COM port and press the Set button.";
            // 
            // ListBox1
            // 
            ListBox1.ItemHeight = 12;
            ListBox1.Location = new Point(12, 28);
            ListBox1.Name = "ListBox1";
            ListBox1.Size = new Size(400, 100);
            ListBox1.TabIndex = 0;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Cursor = Cursors.Hand;
            Label2.ForeColor = SystemColors.HotTrack;
            Label2.Location = new Point(12, 142);
            Label2.Name = "Label2";
            Label2.Text = "Details>>";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(90, 142);
            Label3.Name = "Label3";
            Label3.Text = "";
            // 
            // Button1
            // 
            Button1.Location = new Point(337, 136);
            Button1.Name = "Button1";
            Button1.Size = new Size(75, 25);
            Button1.TabIndex = 1;
            Button1.Text = "Set";
            // 
            // TextBox1
            // 
            TextBox1.Location = new Point(12, 200);
            TextBox1.Multiline = true;
            TextBox1.Name = "TextBox1";
            TextBox1.ReadOnly = true;
            TextBox1.ScrollBars = ScrollBars.Both;
            TextBox1.Size = new Size(400, 150);
            TextBox1.TabIndex = 2;
            TextBox1.WordWrap = false;
            // 
            // Form3
            // 
            AcceptButton = Button1;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(424, 362);
            Controls.Add(Label1);
            Controls.Add(ListBox1);
            Controls.Add(Label2);
            Controls.Add(Label3);
            Controls.Add(Button1);
            Controls.Add(TextBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form3";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "COM Port";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual ListBox ListBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private Label _Label2;

        internal virtual Label Label2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The old label is detached before the new one is attached, so swapping the
                // control never leaves Label2_Click wired twice or on a discarded label.
                if (_Label2 is not null)
                {
                    _Label2.Click -= Label2_Click;
                }

                _Label2 = value;
                if (_Label2 is not null)
                {
                    _Label2.Click += Label2_Click;
                }
            }
        }

        internal virtual Label Label3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private Button _Button1;

        internal virtual Button Button1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same detach-then-attach order as Label2, for Button1_Click.
                if (_Button1 is not null)
                {
                    _Button1.Click -= Button1_Click;
                }

                _Button1 = value;
                if (_Button1 is not null)
                {
                    _Button1.Click += Button1_Click;
                }
            }
        }

        internal virtual TextBox TextBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// With the designer layout, expanding gives 200+150+50=400 and collapsing gives
        /// 136+25+50=211; Height includes the title bar and borders, while the test uses
        /// ClientSize.
        /// </summary>
        private void Label2_Click(object sender, EventArgs e)
        {
            // The details show when the client area reaches past TextBox1; otherwise the form
            // goes back to the height Com_Search gives it.
            if (ClientSize.Height < TextBox1.Bottom)
                Height = TextBox1.Top + TextBox1.Height + 50;
            else
                Height = Button1.Top + Button1.Height + 50;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // An item reads like "USB Serial Port (COM5)"; its COM number goes to the port box.
            if (ListBox1.SelectedIndex >= 0)
            {
                // "Bluetooth Link (COM12)" yields "12"; an entry with no "(COMn)" fails the match
                // and leaves the port box unchanged.
                Match m = Regex.Match(ListBox1.Text, @"\(COM(\d+)\)");
                if (m.Success)
                    My.MyProject.Forms.Form1.ComboBox_PortNumber.Text = m.Groups[1].Value;
            }
            // This runs even with nothing selected, so pressing Set without a choice just
            // dismisses the dialog.
            Close();
        }
    }
}
