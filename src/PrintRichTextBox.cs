using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
    /// <summary>
    /// The print box. Its text is built with a lone carriage return as the line end (the terminal
    /// reader drops the line feeds), which a Windows RichTextBox shows as a line break. Mono's does
    /// not, and lays out the unbroken line slowly, so each lone "\r" is turned into the line break
    /// that Windows makes of it before the text goes in.
    /// </summary>
    public class PrintRichTextBox : RichTextBox
    {
        private static readonly Regex LoneCR = new Regex("\r(?!\n)");

        public new void AppendText(string text)
        {
            base.AppendText(LoneCR.Replace(text, "\n"));
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = LoneCR.Replace(value, "\n"); }
        }

        public override string SelectedText
        {
            get { return base.SelectedText; }
            set { base.SelectedText = LoneCR.Replace(value, "\n"); }
        }
    }
}
