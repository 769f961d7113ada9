/*
 * A ListView whose DoubleBuffered property is always true.
 */
using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
    public class BufferedListView : ListView
    {
        public BufferedListView()
        {
        }

        protected override bool DoubleBuffered
        {
            get { return true; }
            // Assignments are ignored, so double buffering cannot be switched off.
            set { }
        }
    }
}
