/*
 * Builds a fixed-size modal form and reports through DialogResult whether OK or Cancel closed it.
 * The form holds six labelled text boxes, a font-size combo box and five check boxes.
 * InitializeComponent creates and places every control. The OK_Button and Cancel_Button setters
 * attach the two Click handlers as the buttons are assigned, so construction alone leaves the form
 * ready to show. Nothing here parses or checks input: typed values stay as text in the controls
 * for the caller to read.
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
    /// The Option dialog. OptionToolStripMenuItem_Click fills the fields from Form1's settings
    /// and, when the dialog returns OK, reads them back (the text boxes through
    /// Conversions.ToInteger). Cancel leaves the settings as they were.
    /// </summary>
    [DesignerGenerated()]
    public class Dialog1 : Form
    {
        /// <summary>
        /// Dispose releases this container only on an explicit dispose and only when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Dialog1()
        {
            // Every control property is null until this runs, and the OK and Cancel Click handlers
            // are attached here through the property setters.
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
                // In finally so the base Form cleanup runs even if disposing the container throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Controls are created first and configured between SuspendLayout and ResumeLayout(false),
        /// so layout runs once, in PerformLayout. TabIndex 0 to 13 gives the tab order: the six
        /// text boxes top to bottom, the font combo box, the check boxes, OK, then Cancel.
        /// AcceptButton makes Enter click OK and CancelButton makes Esc click Cancel. The font list
        /// holds the strings "8" to "20", but the default DropDown style still accepts typed text
        /// outside the list.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new Label();
            TextBox_serialtimeout = new TextBox();
            Label2 = new Label();
            TextBox_Serialdelay = new TextBox();
            Label3 = new Label();
            TextBox_SendWait = new TextBox();
            Label4 = new Label();
            TextBox_PingInterval = new TextBox();
            Label5 = new Label();
            TextBox_PingTimeout = new TextBox();
            Label6 = new Label();
            TextBox_MmcLoadTmout = new TextBox();
            Label7 = new Label();
            ComboBox_FontSize = new ComboBox();
            CheckBox_HoldScreenSize = new CheckBox();
            CheckBox_PingEnable = new CheckBox();
            CheckBox_no_version_check = new CheckBox();
            CheckBox_OldTypeLoadSave = new CheckBox();
            CheckBox_InvalidDataCheck = new CheckBox();
            Label12 = new Label();
            OK_Button = new Button();
            Cancel_Button = new Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(12, 15);
            Label1.Name = "Label1";
            Label1.Text = "Serial read timeout (ms)";
            // 
            // TextBox_serialtimeout
            // 
            TextBox_serialtimeout.Location = new Point(210, 12);
            TextBox_serialtimeout.Name = "TextBox_serialtimeout";
            TextBox_serialtimeout.Size = new Size(80, 19);
            TextBox_serialtimeout.TabIndex = 0;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(12, 39);
            Label2.Name = "Label2";
            Label2.Text = "Serial write-read delay (ms)";
            // 
            // TextBox_Serialdelay
            // 
            TextBox_Serialdelay.Location = new Point(210, 36);
            TextBox_Serialdelay.Name = "TextBox_Serialdelay";
            TextBox_Serialdelay.Size = new Size(80, 19);
            TextBox_Serialdelay.TabIndex = 1;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(12, 63);
            Label3.Name = "Label3";
            Label3.Text = "Telnet send wait (ms)";
            // 
            // TextBox_SendWait
            // 
            TextBox_SendWait.Location = new Point(210, 60);
            TextBox_SendWait.Name = "TextBox_SendWait";
            TextBox_SendWait.Size = new Size(80, 19);
            TextBox_SendWait.TabIndex = 2;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new Point(12, 87);
            Label4.Name = "Label4";
            Label4.Text = "Ping interval (ms)";
            // 
            // TextBox_PingInterval
            // 
            TextBox_PingInterval.Location = new Point(210, 84);
            TextBox_PingInterval.Name = "TextBox_PingInterval";
            TextBox_PingInterval.Size = new Size(80, 19);
            TextBox_PingInterval.TabIndex = 3;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new Point(12, 111);
            Label5.Name = "Label5";
            Label5.Text = "Ping timeout (ms)";
            // 
            // TextBox_PingTimeout
            // 
            TextBox_PingTimeout.Location = new Point(210, 108);
            TextBox_PingTimeout.Name = "TextBox_PingTimeout";
            TextBox_PingTimeout.Size = new Size(80, 19);
            TextBox_PingTimeout.TabIndex = 4;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new Point(12, 135);
            Label6.Name = "Label6";
            Label6.Text = "MMC load timeout (s)";
            // 
            // TextBox_MmcLoadTmout
            // 
            TextBox_MmcLoadTmout.Location = new Point(210, 132);
            TextBox_MmcLoadTmout.Name = "TextBox_MmcLoadTmout";
            TextBox_MmcLoadTmout.Size = new Size(80, 19);
            TextBox_MmcLoadTmout.TabIndex = 5;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new Point(12, 159);
            Label7.Name = "Label7";
            Label7.Text = "Print box font size";
            // 
            // ComboBox_FontSize
            // 
            ComboBox_FontSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20" });
            ComboBox_FontSize.Location = new Point(210, 156);
            ComboBox_FontSize.Name = "ComboBox_FontSize";
            ComboBox_FontSize.Size = new Size(80, 20);
            ComboBox_FontSize.TabIndex = 6;
            // 
            // CheckBox_HoldScreenSize
            // 
            CheckBox_HoldScreenSize.AutoSize = true;
            CheckBox_HoldScreenSize.Location = new Point(12, 186);
            CheckBox_HoldScreenSize.Name = "CheckBox_HoldScreenSize";
            CheckBox_HoldScreenSize.TabIndex = 7;
            CheckBox_HoldScreenSize.Text = "Hold screen size";
            // 
            // CheckBox_PingEnable
            // 
            CheckBox_PingEnable.AutoSize = true;
            CheckBox_PingEnable.Location = new Point(12, 208);
            CheckBox_PingEnable.Name = "CheckBox_PingEnable";
            CheckBox_PingEnable.TabIndex = 8;
            CheckBox_PingEnable.Text = "Ping enable";
            // 
            // CheckBox_no_version_check
            // 
            CheckBox_no_version_check.AutoSize = true;
            CheckBox_no_version_check.Location = new Point(12, 230);
            CheckBox_no_version_check.Name = "CheckBox_no_version_check";
            CheckBox_no_version_check.TabIndex = 9;
            CheckBox_no_version_check.Text = "No version check";
            // 
            // CheckBox_OldTypeLoadSave
            // 
            CheckBox_OldTypeLoadSave.AutoSize = true;
            CheckBox_OldTypeLoadSave.Location = new Point(12, 252);
            CheckBox_OldTypeLoadSave.Name = "CheckBox_OldTypeLoadSave";
            CheckBox_OldTypeLoadSave.TabIndex = 10;
            CheckBox_OldTypeLoadSave.Text = "Old type load/save";
            // 
            // CheckBox_InvalidDataCheck
            // 
            CheckBox_InvalidDataCheck.AutoSize = true;
            CheckBox_InvalidDataCheck.Location = new Point(12, 274);
            CheckBox_InvalidDataCheck.Name = "CheckBox_InvalidDataCheck";
            CheckBox_InvalidDataCheck.TabIndex = 11;
            CheckBox_InvalidDataCheck.Text = "Report invalid received data";
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new Point(12, 302);
            Label12.Name = "Label12";
            Label12.Text = "Maximum Res Time";
            // 
            // OK_Button
            // 
            OK_Button.Location = new Point(134, 326);
            OK_Button.Name = "OK_Button";
            OK_Button.Size = new Size(75, 25);
            OK_Button.TabIndex = 12;
            OK_Button.Text = "OK";
            // 
            // Cancel_Button
            // 
            Cancel_Button.DialogResult = DialogResult.Cancel;
            Cancel_Button.Location = new Point(215, 326);
            Cancel_Button.Name = "Cancel_Button";
            Cancel_Button.Size = new Size(75, 25);
            Cancel_Button.TabIndex = 13;
            Cancel_Button.Text = "Cancel";
            // 
            // Dialog1
            // 
            AcceptButton = OK_Button;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Cancel_Button;
            ClientSize = new Size(304, 363);
            Controls.AddRange(new Control[] { Label1, TextBox_serialtimeout, Label2, TextBox_Serialdelay, Label3, TextBox_SendWait, Label4, TextBox_PingInterval, Label5, TextBox_PingTimeout, Label6, TextBox_MmcLoadTmout, Label7, ComboBox_FontSize, CheckBox_HoldScreenSize, CheckBox_PingEnable, CheckBox_no_version_check, CheckBox_OldTypeLoadSave, CheckBox_InvalidDataCheck, Label12, OK_Button, Cancel_Button });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dialog1";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Option";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Setters are synchronized, so each assignment locks this form instance; these controls
        /// have no handlers to rewire.
        /// </summary>
        internal virtual Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_serialtimeout { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_Serialdelay { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_SendWait { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_PingInterval { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_PingTimeout { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label6 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox_MmcLoadTmout { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label7 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual ComboBox ComboBox_FontSize { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual CheckBox CheckBox_HoldScreenSize { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual CheckBox CheckBox_PingEnable { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual CheckBox CheckBox_no_version_check { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual CheckBox CheckBox_OldTypeLoadSave { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual CheckBox CheckBox_InvalidDataCheck { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label12 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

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
                // Detaching from the old button first means that replacing it never leaves
                // OK_Button_Click subscribed twice or on a discarded button; assigning null just
                // detaches.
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
        /// Close on a modal form hides it rather than disposing it, so the caller can still read
        /// the fields after ShowDialog returns OK.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel_Button also carries DialogResult.Cancel, so Esc through CancelButton and a plain
        /// click give the same result.
        /// </summary>
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
