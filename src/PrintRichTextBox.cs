using System;
using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
    /// <summary>
    /// The print box. Its text is built with a lone carriage return as the line end (the terminal
    /// reader drops the line feeds), which a Windows RichTextBox shows as a line break. Mono's does
    /// not, so each lone "\r" that arrives is turned into the line break that Windows makes of it.
    /// </summary>
    public class PrintRichTextBox : RichTextBox
    {
        private bool fixing = false;

        protected override void OnTextChanged(EventArgs e)
        {
            if (fixing)
                return;
            string text = Text;
            int i = text.IndexOf('\r');
            if (i >= 0)
            {
                fixing = true;
                int start = SelectionStart, length = SelectionLength;
                bool read_only = ReadOnly;
                ReadOnly = false;
                for (; i >= 0; i = text.IndexOf('\r', i + 1))
                {
                    if (i + 1 < text.Length && text[i + 1] == '\n')
                        continue;
                    Select(i, 1);
                    SelectedText = "\n";
                }
                Select(start, length);
                ReadOnly = read_only;
                fixing = false;
            }
            base.OnTextChanged(e);
        }
    }
}
