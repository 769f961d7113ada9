/*
 * Shows a fixed message with two buttons and hands the pick back only as DialogResult, with no
 * other state. InitializeComponent assigns the buttons, and their property setters attach the
 * Click handlers at that moment.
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
    /// The question a program transfer asks when the controller is still running a program:
    /// OK_Button (Abort) returns OK, Cancel_Button (stop the program and retry) returns Cancel.
    /// Telnet's Not_Busy shows it before each program, point and MBK transfer and Run; Change_Text
    /// only sets the button texts.
    /// </summary>
    [DesignerGenerated()]
    public class Dialog3 : Form
    {
        private System.ComponentModel.IContainer components;

        public Dialog3()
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
        /// Abort is the AcceptButton, so Enter picks OK. Esc and the title-bar close box both end
        /// with Cancel, the same result as the retry button. Cancel_Button is wider to fit its
        /// longer text.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new Label();
            OK_Button = new Button();
            Cancel_Button = new Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(12, 16);
            Label1.Name = "Label1";
            Label1.TabIndex = 0;
            Label1.Text = "A program is running on the controller.";
            // 
            // OK_Button
            // 
            OK_Button.Location = new Point(12, 48);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new Size(110, 25);
            OK_Button.TabIndex = 1;
            OK_Button.Text = "Abort";
            // 
            // Cancel_Button
            // 
            Cancel_Button.DialogResult = DialogResult.Cancel;
            Cancel_Button.Location = new Point(130, 48);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new Size(170, 25);
            Cancel_Button.TabIndex = 2;
            Cancel_Button.Text = "Program stop and retry";
            // 
            // Dialog3
            // 
            AcceptButton = OK_Button;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Cancel_Button;
            ClientSize = new Size(312, 86);
            Controls.Add(Label1);
            Controls.Add(OK_Button);
            Controls.Add(Cancel_Button);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dialog3";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "MPC Monitor";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// AutoSize lets the label grow with its text, though the client area stays 312 by 86.
        /// </summary>
        internal virtual Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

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
                // The old button is detached before the new one is stored, so a reassignment never
                // doubles OK_Button_Click.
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
        /// OK here means abort. The form stays undisposed after Close, so it can be shown again.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel here means stop the program and retry; Cancel_Button's own DialogResult already
        /// gives the same value.
        /// </summary>
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
