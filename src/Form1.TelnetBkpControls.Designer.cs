using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : Form
    {
        internal virtual RadioButton RadioButton_PlistDec
        {
            [CompilerGenerated]
            get
            {
                return _RadioButton_PlistDec;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton_PlistDec = value;
            }
        }

        internal virtual Panel Panel_PlistDigit
        {
            [CompilerGenerated]
            get
            {
                return _Panel_PlistDigit;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel_PlistDigit = value;
            }
        }

        internal virtual ToolStripStatusLabel ToolStripStatusLabel6
        {
            [CompilerGenerated]
            get
            {
                return _ToolStripStatusLabel6;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripStatusLabel6 = value;
            }
        }

        internal virtual ContextMenuStrip ContextMenuStrip2
        {
            [CompilerGenerated]
            get
            {
                return _ContextMenuStrip2;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ContextMenuStrip2 = value;
            }
        }

        internal virtual Timer Timer_Telnet
        {
            [CompilerGenerated]
            get
            {
                return _Timer_Telnet;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Timer_Telnet_Tick;
                Timer timer_Telnet = _Timer_Telnet;
                if ((timer_Telnet != null))
                {
                    timer_Telnet.Tick -= value2;
                }
                _Timer_Telnet = value;
                timer_Telnet = _Timer_Telnet;
                if ((timer_Telnet != null))
                {
                    timer_Telnet.Tick += value2;
                }
            }
        }

        internal virtual ToolStripStatusLabel ToolStripStatusLabel7
        {
            [CompilerGenerated]
            get
            {
                return _ToolStripStatusLabel7;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripStatusLabel7 = value;
            }
        }

        internal virtual ComboBox ComboBox_IpAdr
        {
            [CompilerGenerated]
            get
            {
                return _ComboBox_IpAdr;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBox_IpAdr = value;
            }
        }

        internal virtual TextBox TextBox_PW
        {
            [CompilerGenerated]
            get
            {
                return _TextBox_PW;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_PW = value;
            }
        }

        internal virtual TextBox TextBox_ID
        {
            [CompilerGenerated]
            get
            {
                return _TextBox_ID;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_ID = value;
            }
        }

        internal virtual Label Label_PW
        {
            [CompilerGenerated]
            get
            {
                return _Label_PW;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_PW = value;
            }
        }

        internal virtual Label Label_ID
        {
            [CompilerGenerated]
            get
            {
                return _Label_ID;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_ID = value;
            }
        }

        internal virtual Label Label_Port
        {
            [CompilerGenerated]
            get
            {
                return _Label_Port;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label_Port = value;
            }
        }

        internal virtual Timer Timer_StarFlick
        {
            [CompilerGenerated]
            get
            {
                return _Timer_StarFlick;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Timer_StartFlick_Tick;
                Timer timer_StarFlick = _Timer_StarFlick;
                if ((timer_StarFlick != null))
                {
                    timer_StarFlick.Tick -= value2;
                }
                _Timer_StarFlick = value;
                timer_StarFlick = _Timer_StarFlick;
                if ((timer_StarFlick != null))
                {
                    timer_StarFlick.Tick += value2;
                }
            }
        }

        internal virtual ToolStripMenuItem PingToolStripMenuItem
        {
            [CompilerGenerated]
            get
            {
                return _PingToolStripMenuItem;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = PingToolStripMenuItem_Click;
                ToolStripMenuItem pingToolStripMenuItem = _PingToolStripMenuItem;
                if ((pingToolStripMenuItem != null))
                {
                    pingToolStripMenuItem.Click -= value2;
                }
                _PingToolStripMenuItem = value;
                pingToolStripMenuItem = _PingToolStripMenuItem;
                if ((pingToolStripMenuItem != null))
                {
                    pingToolStripMenuItem.Click += value2;
                }
            }
        }

        internal virtual ToolStripSeparator ToolStripSeparator1
        {
            [CompilerGenerated]
            get
            {
                return _ToolStripSeparator1;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripSeparator1 = value;
            }
        }

        internal virtual CheckBox CheckBox_BKP
        {
            [CompilerGenerated]
            get
            {
                return _CheckBox_BKP;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = CheckBox_BKP_CheckedChanged;
                CheckBox checkBox_BKP = _CheckBox_BKP;
                if ((checkBox_BKP != null))
                {
                    checkBox_BKP.CheckedChanged -= value2;
                }
                _CheckBox_BKP = value;
                checkBox_BKP = _CheckBox_BKP;
                if ((checkBox_BKP != null))
                {
                    checkBox_BKP.CheckedChanged += value2;
                }
            }
        }

        internal virtual GroupBox GroupBox_BKP
        {
            [CompilerGenerated]
            get
            {
                return _GroupBox_BKP;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox_BKP = value;
            }
        }

        internal virtual Button Button_BKP_Clr
        {
            [CompilerGenerated]
            get
            {
                return _Button_BKP_Clr;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Button_BKP_Clr_Click;
                Button button_BKP_Clr = _Button_BKP_Clr;
                if ((button_BKP_Clr != null))
                {
                    button_BKP_Clr.Click -= value2;
                }
                _Button_BKP_Clr = value;
                button_BKP_Clr = _Button_BKP_Clr;
                if ((button_BKP_Clr != null))
                {
                    button_BKP_Clr.Click += value2;
                }
            }
        }

        internal virtual TextBox TextBox_BKP_P
        {
            [CompilerGenerated]
            get
            {
                return _TextBox_BKP_P;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_BKP_P = value;
            }
        }

        internal virtual Button Button_BKP_BKP
        {
            [CompilerGenerated]
            get
            {
                return _Button_BKP_BKP;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Button_BKP_BKP_Click;
                Button button_BKP_BKP = _Button_BKP_BKP;
                if ((button_BKP_BKP != null))
                {
                    button_BKP_BKP.Click -= value2;
                }
                _Button_BKP_BKP = value;
                button_BKP_BKP = _Button_BKP_BKP;
                if ((button_BKP_BKP != null))
                {
                    button_BKP_BKP.Click += value2;
                }
            }
        }

        internal virtual Button Button_BKP_P
        {
            [CompilerGenerated]
            get
            {
                return _Button_BKP_P;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Button_BKP_P_Click;
                Button button_BKP_P = _Button_BKP_P;
                if ((button_BKP_P != null))
                {
                    button_BKP_P.Click -= value2;
                }
                _Button_BKP_P = value;
                button_BKP_P = _Button_BKP_P;
                if ((button_BKP_P != null))
                {
                    button_BKP_P.Click += value2;
                }
            }
        }

        internal virtual Button Button_BKP_U
        {
            [CompilerGenerated]
            get
            {
                return _Button_BKP_U;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Button_BKP_U_Click;
                Button button_BKP_U = _Button_BKP_U;
                if ((button_BKP_U != null))
                {
                    button_BKP_U.Click -= value2;
                }
                _Button_BKP_U = value;
                button_BKP_U = _Button_BKP_U;
                if ((button_BKP_U != null))
                {
                    button_BKP_U.Click += value2;
                }
            }
        }

        internal virtual Button Button_BKP_T
        {
            [CompilerGenerated]
            get
            {
                return _Button_BKP_T;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Button_BKP_T_Click;
                Button button_BKP_T = _Button_BKP_T;
                if ((button_BKP_T != null))
                {
                    button_BKP_T.Click -= value2;
                }
                _Button_BKP_T = value;
                button_BKP_T = _Button_BKP_T;
                if ((button_BKP_T != null))
                {
                    button_BKP_T.Click += value2;
                }
            }
        }

        internal virtual Button Button_BKP_B
        {
            [CompilerGenerated]
            get
            {
                return _Button_BKP_B;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Button_BKP_B_Click;
                Button button_BKP_B = _Button_BKP_B;
                if ((button_BKP_B != null))
                {
                    button_BKP_B.Click -= value2;
                }
                _Button_BKP_B = value;
                button_BKP_B = _Button_BKP_B;
                if ((button_BKP_B != null))
                {
                    button_BKP_B.Click += value2;
                }
            }
        }

        internal virtual TextBox TextBox_BKP_B
        {
            [CompilerGenerated]
            get
            {
                return _TextBox_BKP_B;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_BKP_B = value;
            }
        }

        internal virtual Button Button_BKP_N
        {
            [CompilerGenerated]
            get
            {
                return _Button_BKP_N;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = Button_BKP_N_Click;
                Button button_BKP_N = _Button_BKP_N;
                if ((button_BKP_N != null))
                {
                    button_BKP_N.Click -= value2;
                }
                _Button_BKP_N = value;
                button_BKP_N = _Button_BKP_N;
                if ((button_BKP_N != null))
                {
                    button_BKP_N.Click += value2;
                }
            }
        }

        internal virtual ToolStripStatusLabel ToolStripStatusLabel8
        {
            [CompilerGenerated]
            get
            {
                return _ToolStripStatusLabel8;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripStatusLabel8 = value;
            }
        }

        internal virtual ToolStripStatusLabel ToolStripStatusLabel9
        {
            [CompilerGenerated]
            get
            {
                return _ToolStripStatusLabel9;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripStatusLabel9 = value;
            }
        }

        internal virtual ToolStripMenuItem IpconfigToolStripMenuItem
        {
            [CompilerGenerated]
            get
            {
                return _IpconfigToolStripMenuItem;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value2 = IpconfigToolStripMenuItem_Click;
                ToolStripMenuItem ipconfigToolStripMenuItem = _IpconfigToolStripMenuItem;
                if ((ipconfigToolStripMenuItem != null))
                {
                    ipconfigToolStripMenuItem.Click -= value2;
                }
                _IpconfigToolStripMenuItem = value;
                ipconfigToolStripMenuItem = _IpconfigToolStripMenuItem;
                if ((ipconfigToolStripMenuItem != null))
                {
                    ipconfigToolStripMenuItem.Click += value2;
                }
            }
        }

        internal virtual ComboBox ComboBox_file_command
        {
            [CompilerGenerated]
            get
            {
                return _ComboBox_file_command;
            }
            [CompilerGenerated]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler value2 = ComboBox_file_command_KeyDown;
                ComboBox comboBox_file_command = _ComboBox_file_command;
                if ((comboBox_file_command != null))
                {
                    comboBox_file_command.KeyDown -= value2;
                }
                _ComboBox_file_command = value;
                comboBox_file_command = _ComboBox_file_command;
                if ((comboBox_file_command != null))
                {
                    comboBox_file_command.KeyDown += value2;
                }
            }
        }

        private delegate void RichDispDelegate(string str);

        public struct POINTAPI
        {
            public int x;
            public int y;
        }

        public struct clientSocketParameters
        {
            public string addrs;
            public int prt;
        }
    }
}
