namespace VB2010_MPC_Monitor
{
    using System;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    
    public partial class Form1 : System.Windows.Forms.Form
    {
        
        internal virtual System.Windows.Forms.Button Button_file_rtc_adj
        {
            get
            {
                return this._Button_file_rtc_adj;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_file_rtc_adj_Click);
                if ((this._Button_file_rtc_adj != null))
                {
                    this._Button_file_rtc_adj.Click -= obj;
                }
                this._Button_file_rtc_adj = value;
                if ((this._Button_file_rtc_adj != null))
                {
                    this._Button_file_rtc_adj.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Panel Panel1
        {
            get
            {
                return this._Panel1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Panel1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.ToolStripMenuItem COMPortSearchToolStripMenuItem
        {
            get
            {
                return this._COMPortSearchToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.COMPortSearchToolStripMenuItem_Click);
                if ((this._COMPortSearchToolStripMenuItem != null))
                {
                    this._COMPortSearchToolStripMenuItem.Click -= obj;
                }
                this._COMPortSearchToolStripMenuItem = value;
                if ((this._COMPortSearchToolStripMenuItem != null))
                {
                    this._COMPortSearchToolStripMenuItem.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_file_rtc_disp
        {
            get
            {
                return this._Button_file_rtc_disp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_file_rtc_disp_Click);
                if ((this._Button_file_rtc_disp != null))
                {
                    this._Button_file_rtc_disp.Click -= obj;
                }
                this._Button_file_rtc_disp = value;
                if ((this._Button_file_rtc_disp != null))
                {
                    this._Button_file_rtc_disp.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogXCCW
        {
            get
            {
                return this._Button_JogXCCW;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogXCCW_Click);
                if ((this._Button_JogXCCW != null))
                {
                    this._Button_JogXCCW.Click -= obj;
                }
                this._Button_JogXCCW = value;
                if ((this._Button_JogXCCW != null))
                {
                    this._Button_JogXCCW.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogXCW
        {
            get
            {
                return this._Button_JogXCW;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogXCW_Click);
                if ((this._Button_JogXCW != null))
                {
                    this._Button_JogXCW.Click -= obj;
                }
                this._Button_JogXCW = value;
                if ((this._Button_JogXCW != null))
                {
                    this._Button_JogXCW.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.ComboBox ComboBox_JogDistan
        {
            get
            {
                return this._ComboBox_JogDistan;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ComboBox_JogDistan = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogZCCW
        {
            get
            {
                return this._Button_JogZCCW;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogZCCW_Click);
                if ((this._Button_JogZCCW != null))
                {
                    this._Button_JogZCCW.Click -= obj;
                }
                this._Button_JogZCCW = value;
                if ((this._Button_JogZCCW != null))
                {
                    this._Button_JogZCCW.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogZCW
        {
            get
            {
                return this._Button_JogZCW;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogZCW_Click);
                if ((this._Button_JogZCW != null))
                {
                    this._Button_JogZCW.Click -= obj;
                }
                this._Button_JogZCW = value;
                if ((this._Button_JogZCW != null))
                {
                    this._Button_JogZCW.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogUCCW
        {
            get
            {
                return this._Button_JogUCCW;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_UCCW_Click);
                if ((this._Button_JogUCCW != null))
                {
                    this._Button_JogUCCW.Click -= obj;
                }
                this._Button_JogUCCW = value;
                if ((this._Button_JogUCCW != null))
                {
                    this._Button_JogUCCW.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogUCw
        {
            get
            {
                return this._Button_JogUCw;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogUCw_Click);
                if ((this._Button_JogUCw != null))
                {
                    this._Button_JogUCw.Click -= obj;
                }
                this._Button_JogUCw = value;
                if ((this._Button_JogUCw != null))
                {
                    this._Button_JogUCw.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogYCCW
        {
            get
            {
                return this._Button_JogYCCW;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogYCCW_Click);
                if ((this._Button_JogYCCW != null))
                {
                    this._Button_JogYCCW.Click -= obj;
                }
                this._Button_JogYCCW = value;
                if ((this._Button_JogYCCW != null))
                {
                    this._Button_JogYCCW.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogYCW
        {
            get
            {
                return this._Button_JogYCW;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogYCW_Click);
                if ((this._Button_JogYCW != null))
                {
                    this._Button_JogYCW.Click -= obj;
                }
                this._Button_JogYCW = value;
                if ((this._Button_JogYCW != null))
                {
                    this._Button_JogYCW.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogTeach
        {
            get
            {
                return this._Button_JogTeach;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogTeach_Click);
                if ((this._Button_JogTeach != null))
                {
                    this._Button_JogTeach.Click -= obj;
                }
                this._Button_JogTeach = value;
                if ((this._Button_JogTeach != null))
                {
                    this._Button_JogTeach.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Label Label84
        {
            get
            {
                return this._Label84;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label84 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label83
        {
            get
            {
                return this._Label83;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label83 = value;
            }
        }
        
        internal virtual System.Windows.Forms.ComboBox ComboBox_JogFeed
        {
            get
            {
                return this._ComboBox_JogFeed;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ComboBox_JogFeed = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_pnt0Z
        {
            get
            {
                return this._Label_pnt0Z;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_pnt0Z = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_pnt0U
        {
            get
            {
                return this._Label_pnt0U;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_pnt0U = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_pnt0Y
        {
            get
            {
                return this._Label_pnt0Y;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_pnt0Y = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_pnt0X
        {
            get
            {
                return this._Label_pnt0X;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_pnt0X = value;
            }
        }
        
        internal virtual System.Windows.Forms.GroupBox GroupBox_pntP0
        {
            get
            {
                return this._GroupBox_pntP0;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox_pntP0 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label88
        {
            get
            {
                return this._Label88;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label88 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label87
        {
            get
            {
                return this._Label87;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label87 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label86
        {
            get
            {
                return this._Label86;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label86 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label85
        {
            get
            {
                return this._Label85;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label85 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_pnt0Set
        {
            get
            {
                return this._Button_pnt0Set;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_pnt0Set_Click);
                if ((this._Button_pnt0Set != null))
                {
                    this._Button_pnt0Set.Click -= obj;
                }
                this._Button_pnt0Set = value;
                if ((this._Button_pnt0Set != null))
                {
                    this._Button_pnt0Set.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return this._PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._PictureBox1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogUSTP
        {
            get
            {
                return this._Button_JogUSTP;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogUSTP_Click);
                if ((this._Button_JogUSTP != null))
                {
                    this._Button_JogUSTP.Click -= obj;
                }
                this._Button_JogUSTP = value;
                if ((this._Button_JogUSTP != null))
                {
                    this._Button_JogUSTP.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogZSTP
        {
            get
            {
                return this._Button_JogZSTP;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogZSTP_Click);
                if ((this._Button_JogZSTP != null))
                {
                    this._Button_JogZSTP.Click -= obj;
                }
                this._Button_JogZSTP = value;
                if ((this._Button_JogZSTP != null))
                {
                    this._Button_JogZSTP.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogYSTP
        {
            get
            {
                return this._Button_JogYSTP;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogYSTP_Click);
                if ((this._Button_JogYSTP != null))
                {
                    this._Button_JogYSTP.Click -= obj;
                }
                this._Button_JogYSTP = value;
                if ((this._Button_JogYSTP != null))
                {
                    this._Button_JogYSTP.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_JogXSTP
        {
            get
            {
                return this._Button_JogXSTP;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_JogXSTP_Click);
                if ((this._Button_JogXSTP != null))
                {
                    this._Button_JogXSTP.Click -= obj;
                }
                this._Button_JogXSTP = value;
                if ((this._Button_JogXSTP != null))
                {
                    this._Button_JogXSTP.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.CheckBox CheckBox_PlistEnable
        {
            get
            {
                return this._CheckBox_PlistEnable;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.CheckBox_PlistEnable_CheckedChanged);
                if ((this._CheckBox_PlistEnable != null))
                {
                    this._CheckBox_PlistEnable.CheckedChanged -= obj;
                }
                this._CheckBox_PlistEnable = value;
                if ((this._CheckBox_PlistEnable != null))
                {
                    this._CheckBox_PlistEnable.CheckedChanged += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_0x0D
        {
            get
            {
                return this._Button_0x0D;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_0x0D_Click);
                if ((this._Button_0x0D != null))
                {
                    this._Button_0x0D.Click -= obj;
                }
                this._Button_0x0D = value;
                if ((this._Button_0x0D != null))
                {
                    this._Button_0x0D.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_0x01
        {
            get
            {
                return this._Button_0x01;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_0x01_Click);
                if ((this._Button_0x01 != null))
                {
                    this._Button_0x01.Click -= obj;
                }
                this._Button_0x01 = value;
                if ((this._Button_0x01 != null))
                {
                    this._Button_0x01.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.GroupBox GroupBox4
        {
            get
            {
                return this._GroupBox4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox4 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_Q
        {
            get
            {
                return this._Button_Q;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_Q_Click);
                if ((this._Button_Q != null))
                {
                    this._Button_Q.Click -= obj;
                }
                this._Button_Q = value;
                if ((this._Button_Q != null))
                {
                    this._Button_Q.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.ContextMenuStrip ContextMenuStrip1
        {
            get
            {
                return this._ContextMenuStrip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ContextMenuStrip1 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_ComSearch
        {
            get
            {
                return this._Button_ComSearch;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_ComSearch_Click);
                if ((this._Button_ComSearch != null))
                {
                    this._Button_ComSearch.Click -= obj;
                }
                this._Button_ComSearch = value;
                if ((this._Button_ComSearch != null))
                {
                    this._Button_ComSearch.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_MonList
        {
            get
            {
                return this._Button_MonList;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_MonList_Click);
                if ((this._Button_MonList != null))
                {
                    this._Button_MonList.Click -= obj;
                }
                this._Button_MonList = value;
                if ((this._Button_MonList != null))
                {
                    this._Button_MonList.Click += obj;
                }
            }
        }
        
        internal virtual TextBox TextBox_hwd
        {
            get
            {
                return this._TextBox_hwd;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.TextBox_hwd_TextChanged);
                if ((this._TextBox_hwd != null))
                {
                    this._TextBox_hwd.TextChanged -= obj;
                }
                this._TextBox_hwd = value;
                if ((this._TextBox_hwd != null))
                {
                    this._TextBox_hwd.TextChanged += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.GroupBox GroupBox_Counter
        {
            get
            {
                return this._GroupBox_Counter;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox_Counter = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_CounerClr
        {
            get
            {
                return this._Button_CounerClr;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_CounerClr_Click);
                if ((this._Button_CounerClr != null))
                {
                    this._Button_CounerClr.Click -= obj;
                }
                this._Button_CounerClr = value;
                if ((this._Button_CounerClr != null))
                {
                    this._Button_CounerClr.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.CheckBox CheckBox_CounterEnable
        {
            get
            {
                return this._CheckBox_CounterEnable;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.CheckBox_CounterEnable_CheckedChanged);
                if ((this._CheckBox_CounterEnable != null))
                {
                    this._CheckBox_CounterEnable.CheckedChanged -= obj;
                }
                this._CheckBox_CounterEnable = value;
                if ((this._CheckBox_CounterEnable != null))
                {
                    this._CheckBox_CounterEnable.CheckedChanged += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_CounterSet
        {
            get
            {
                return this._Button_CounterSet;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_CounterSet_Click);
                if ((this._Button_CounterSet != null))
                {
                    this._Button_CounterSet.Click -= obj;
                }
                this._Button_CounterSet = value;
                if ((this._Button_CounterSet != null))
                {
                    this._Button_CounterSet.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_CounterZ
        {
            get
            {
                return this._Label_CounterZ;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_CounterZ = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_CounterU
        {
            get
            {
                return this._Label_CounterU;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_CounterU = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_CounterY
        {
            get
            {
                return this._Label_CounterY;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_CounterY = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_CounterX
        {
            get
            {
                return this._Label_CounterX;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_CounterX = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_CntZ
        {
            get
            {
                return this._Label_CntZ;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_CntZ = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_CntU
        {
            get
            {
                return this._Label_CntU;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_CntU = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_CntY
        {
            get
            {
                return this._Label_CntY;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_CntY = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_CntX
        {
            get
            {
                return this._Label_CntX;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_CntX = value;
            }
        }
        
        internal virtual System.Windows.Forms.ComboBox ComboBox_RR
        {
            get
            {
                return this._ComboBox_RR;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ComboBox_RR = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label_RR
        {
            get
            {
                return this._Label_RR;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label_RR = value;
            }
        }
        
        internal virtual System.Windows.Forms.Label Label90
        {
            get
            {
                return this._Label90;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label90 = value;
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_task_AreaClr
        {
            get
            {
                return this._Button_task_AreaClr;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_task_AreaClr_Click);
                if ((this._Button_task_AreaClr != null))
                {
                    this._Button_task_AreaClr.Click -= obj;
                }
                this._Button_task_AreaClr = value;
                if ((this._Button_task_AreaClr != null))
                {
                    this._Button_task_AreaClr.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.Button Button_Vari_Vlist
        {
            get
            {
                return this._Button_Vari_Vlist;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = new EventHandler(this.Button_Vari_Vlist_Click);
                if ((this._Button_Vari_Vlist != null))
                {
                    this._Button_Vari_Vlist.Click -= obj;
                }
                this._Button_Vari_Vlist = value;
                if ((this._Button_Vari_Vlist != null))
                {
                    this._Button_Vari_Vlist.Click += obj;
                }
            }
        }
        
        internal virtual System.Windows.Forms.RadioButton RadioButton_PlistHex
        {
            get
            {
                return this._RadioButton_PlistHex;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._RadioButton_PlistHex = value;
            }
        }
    }
}
