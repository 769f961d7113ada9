using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
    /// <summary>
    /// The command box. The code sets its Text and then prefers the selected history item, if
    /// any, over the Text. A Windows ComboBox drops the selection when its Text is set to one that
    /// matches no item; Mono's keeps it, so that is done here.
    /// </summary>
    public class CommandComboBox : ComboBox
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (SelectedIndex >= 0 && GetItemText(Items[SelectedIndex]) != value)
                {
                    SelectedIndex = -1;
                    base.Text = value;
                }
            }
        }
    }
}
