/*
 * Shows a one-line prompt that frames TextBox1 between the labels "Set current pos as P(" and ")",
 * with OK and Cancel, and reports the choice through DialogResult. The OK_Button and Cancel_Button
 * setters attach the Click handlers while InitializeComponent assigns the buttons.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
    /// <summary>
    /// Asks for the point number under which the jog teach stores the current position
    /// (Button_JogTeach_Click sends "SETP n P(0)" with TextBox1's text).
    /// </summary>
    [DesignerGenerated()]
    public class Dialog2 : Form
    {
        private System.ComponentModel.IContainer components;

        public Dialog2()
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
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// AcceptButton makes Enter click OK and CancelButton makes Esc click Cancel. Labels cannot
        /// take focus, so TextBox1 (TabIndex 1) is the first stop.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new Label();
            TextBox1 = new TextBox();
            Label2 = new Label();
            OK_Button = new Button();
            Cancel_Button = new Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(12, 20);
            Label1.Name = "Label1";
            Label1.TabIndex = 0;
            Label1.Text = "Set current pos as P(";
            // 
            // TextBox1
            // 
            TextBox1.Location = new Point(150, 16);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(60, 19);
            TextBox1.TabIndex = 1;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(214, 20);
            Label2.Name = "Label2";
            Label2.TabIndex = 2;
            Label2.Text = ")";
            // 
            // OK_Button
            // 
            OK_Button.Location = new Point(76, 52);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new Size(75, 25);
            OK_Button.TabIndex = 3;
            OK_Button.Text = "OK";
            // 
            // Cancel_Button
            // 
            Cancel_Button.DialogResult = DialogResult.Cancel;
            Cancel_Button.Location = new Point(160, 52);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new Size(75, 25);
            Cancel_Button.TabIndex = 4;
            Cancel_Button.Text = "Cancel";
            // 
            // Dialog2
            // 
            AcceptButton = OK_Button;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Cancel_Button;
            ClientSize = new Size(250, 90);
            Controls.Add(Label1);
            Controls.Add(TextBox1);
            Controls.Add(Label2);
            Controls.Add(OK_Button);
            Controls.Add(Cancel_Button);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dialog2";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "MPC Monitor";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// Holds the number exactly as typed: nothing here checks it, so an empty or non-numeric
        /// entry still comes back with OK.
        /// </summary>
        internal virtual TextBox TextBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        internal virtual Label Label2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        private Button _OK_Button;

        internal virtual Button OK_Button
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _OK_Button;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Unsubscribing the old button before storing the new one keeps OK_Button_Click
                // attached exactly once.
                if (_OK_Button is not null)
                {
                    _OK_Button.Click -= OK_Button_Click;
                }

                _OK_Button = value;
                if (_OK_Button is not null)
                {
                    _OK_Button.Click += OK_Button_Click;
                }
            }
        }

        private Button _Cancel_Button;

        internal virtual Button Cancel_Button
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Cancel_Button;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Cancel_Button is not null)
                {
                    _Cancel_Button.Click -= Cancel_Button_Click;
                }

                _Cancel_Button = value;
                if (_Cancel_Button is not null)
                {
                    _Cancel_Button.Click += Cancel_Button_Click;
                }
            }
        }

        /// <summary>
        /// Close does not dispose a modal form, so TextBox1 is still readable once ShowDialog has
        /// returned OK.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Gives the same result as Esc or the title-bar close box, which also yield Cancel.
        /// </summary>
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
