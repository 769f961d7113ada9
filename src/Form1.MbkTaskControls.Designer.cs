namespace VB2010_MPC_Monitor {
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;
    
    
    public partial class Form1 : System.Windows.Forms.Form {
        
        internal virtual System.Windows.Forms.Label Label6 {
            get {
                return this._Label6;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label6 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label7 {
            get {
                return this._Label7;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label7 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label8 {
            get {
                return this._Label8;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label8 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label9 {
            get {
                return this._Label9;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label9 = value;
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox_pnt_setp {
            get {
                return this._GroupBox_pnt_setp;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GroupBox_pnt_setp = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage3 {
            get {
                return this._TabPage3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TabPage3 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbk_dt {
            get {
                return this._Label_mbk_dt;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbk_dt = value;
            }
        }

        internal virtual System.Windows.Forms.MaskedTextBox MaskedTextBox_mbkdt_adr {
            get {
                return this._MaskedTextBox_mbkdt_adr;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler handler = new System.EventHandler(this.MaskedTextBox_mbkdt_adr_TextChanged);
                if ((this._MaskedTextBox_mbkdt_adr != null)) {
                    this._MaskedTextBox_mbkdt_adr.TextChanged -= handler;
                }
                this._MaskedTextBox_mbkdt_adr = value;
                if ((this._MaskedTextBox_mbkdt_adr != null)) {
                    this._MaskedTextBox_mbkdt_adr.TextChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.VScrollBar VScrollBar_mbkdt {
            get {
                return this._VScrollBar_mbkdt;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.ScrollEventHandler handler = new System.Windows.Forms.ScrollEventHandler(this.VScrollBar_mbk_dt_Scroll);
                if ((this._VScrollBar_mbkdt != null)) {
                    this._VScrollBar_mbkdt.Scroll -= handler;
                }
                this._VScrollBar_mbkdt = value;
                if ((this._VScrollBar_mbkdt != null)) {
                    this._VScrollBar_mbkdt.Scroll += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button_setmbk {
            get {
                return this._Button_setmbk;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler handler = new System.EventHandler(this.Button_setmbk_Click);
                if ((this._Button_setmbk != null)) {
                    this._Button_setmbk.Click -= handler;
                }
                this._Button_setmbk = value;
                if ((this._Button_setmbk != null)) {
                    this._Button_setmbk.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox_mbk_dt {
            get {
                return this._TextBox_mbk_dt;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.KeyEventHandler handler = new System.Windows.Forms.KeyEventHandler(this.TextBox_mbk_dt_KeyDown);
                if ((this._TextBox_mbk_dt != null)) {
                    this._TextBox_mbk_dt.KeyDown -= handler;
                }
                this._TextBox_mbk_dt = value;
                if ((this._TextBox_mbk_dt != null)) {
                    this._TextBox_mbk_dt.KeyDown += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox_mbkdt_size {
            get {
                return this._GroupBox_mbkdt_size;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GroupBox_mbkdt_size = value;
            }
        }

        internal virtual System.Windows.Forms.RadioButton RadioButton_mbkdt_Lng {
            get {
                return this._RadioButton_mbkdt_Lng;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler handler = new System.EventHandler(this.RadioButton_mbkdt_Lng_CheckedChanged);
                if ((this._RadioButton_mbkdt_Lng != null)) {
                    this._RadioButton_mbkdt_Lng.CheckedChanged -= handler;
                }
                this._RadioButton_mbkdt_Lng = value;
                if ((this._RadioButton_mbkdt_Lng != null)) {
                    this._RadioButton_mbkdt_Lng.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton RadioButton_mbkdt_Wrd {
            get {
                return this._RadioButton_mbkdt_Wrd;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadioButton_mbkdt_Wrd = value;
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox_mbk_dt {
            get {
                return this._GroupBox_mbk_dt;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GroupBox_mbk_dt = value;
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox_mbk_dt_set {
            get {
                return this._GroupBox_mbk_dt_set;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GroupBox_mbk_dt_set = value;
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox_mbk_dt_value {
            get {
                return this._GroupBox_mbk_dt_value;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GroupBox_mbk_dt_value = value;
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox_mbk_dt_adr {
            get {
                return this._GroupBox_mbk_dt_adr;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GroupBox_mbk_dt_adr = value;
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox_mbk_io {
            get {
                return this._GroupBox_mbk_io;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GroupBox_mbk_io = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio7 {
            get {
                return this._Button_mbkio7;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio7 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio0 {
            get {
                return this._Label_mbkio0;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio0 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio1 {
            get {
                return this._Label_mbkio1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_clr_mbkio {
            get {
                return this._Button_clr_mbkio;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler handler = new System.EventHandler(this.Button_clr_mbkio_Click);
                if ((this._Button_clr_mbkio != null)) {
                    this._Button_clr_mbkio.Click -= handler;
                }
                this._Button_clr_mbkio = value;
                if ((this._Button_clr_mbkio != null)) {
                    this._Button_clr_mbkio.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio2 {
            get {
                return this._Label_mbkio2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio2 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio_status {
            get {
                return this._Label_mbkio_status;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio_status = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio3 {
            get {
                return this._Label_mbkio3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio3 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio_bank {
            get {
                return this._Label_mbkio_bank;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio_bank = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio4 {
            get {
                return this._Label_mbkio4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio4 = value;
            }
        }

        internal virtual System.Windows.Forms.VScrollBar VScrollBar_mbkio {
            get {
                return this._VScrollBar_mbkio;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.ScrollEventHandler handler = new System.Windows.Forms.ScrollEventHandler(this.VScrollBar_mbkio_Scroll);
                if ((this._VScrollBar_mbkio != null)) {
                    this._VScrollBar_mbkio.Scroll -= handler;
                }
                this._VScrollBar_mbkio = value;
                if ((this._VScrollBar_mbkio != null)) {
                    this._VScrollBar_mbkio.Scroll += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio5 {
            get {
                return this._Label_mbkio5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio5 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio6 {
            get {
                return this._Label_mbkio6;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio6 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio6 {
            get {
                return this._Button_mbkio6;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio6 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio7 {
            get {
                return this._Label_mbkio7;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio7 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio5 {
            get {
                return this._Button_mbkio5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio5 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio0 {
            get {
                return this._Button_mbkio0;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio0 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio4 {
            get {
                return this._Button_mbkio4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio4 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio1 {
            get {
                return this._Button_mbkio1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio3 {
            get {
                return this._Button_mbkio3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio3 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio2 {
            get {
                return this._Button_mbkio2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio2 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio15 {
            get {
                return this._Button_mbkio15;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio15 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio8 {
            get {
                return this._Label_mbkio8;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio8 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio9 {
            get {
                return this._Label_mbkio9;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio9 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio10 {
            get {
                return this._Label_mbkio10;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio10 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio11 {
            get {
                return this._Label_mbkio11;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio11 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio12 {
            get {
                return this._Label_mbkio12;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio12 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio13 {
            get {
                return this._Label_mbkio13;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio13 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio14 {
            get {
                return this._Label_mbkio14;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio14 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio14 {
            get {
                return this._Button_mbkio14;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio14 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label_mbkio15 {
            get {
                return this._Label_mbkio15;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label_mbkio15 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio13 {
            get {
                return this._Button_mbkio13;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio13 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio8 {
            get {
                return this._Button_mbkio8;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio8 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio12 {
            get {
                return this._Button_mbkio12;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio12 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio9 {
            get {
                return this._Button_mbkio9;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio9 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio11 {
            get {
                return this._Button_mbkio11;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio11 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_mbkio10 {
            get {
                return this._Button_mbkio10;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Button_mbkio10 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button_newp {
            get {
                return this._Button_newp;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler handler = new System.EventHandler(this.Button_newp_Click);
                if ((this._Button_newp != null)) {
                    this._Button_newp.Click -= handler;
                }
                this._Button_newp = value;
                if ((this._Button_newp != null)) {
                    this._Button_newp.Click += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage4 {
            get {
                return this._TabPage4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TabPage4 = value;
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader1 {
            get {
                return this._ColumnHeader1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ColumnHeader1 = value;
            }
        }

        internal virtual System.Windows.Forms.ColumnHeader ColumnHeader2 {
            get {
                return this._ColumnHeader2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._ColumnHeader2 = value;
            }
        }

        internal virtual System.Windows.Forms.ListView ListView_task {
            get {
                return this._ListView_task;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.ColumnWidthChangingEventHandler columnWidthChangingHandler = new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListView_task_ColumnWidthChanging);
                System.Windows.Forms.MouseEventHandler mouseUpHandler = new System.Windows.Forms.MouseEventHandler(this.ListView_task_MouseUp);
                if ((this._ListView_task != null)) {
                    this._ListView_task.ColumnWidthChanging -= columnWidthChangingHandler;
                    this._ListView_task.MouseUp -= mouseUpHandler;
                }
                this._ListView_task = value;
                if ((this._ListView_task != null)) {
                    this._ListView_task.ColumnWidthChanging += columnWidthChangingHandler;
                    this._ListView_task.MouseUp += mouseUpHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox_task_size {
            get {
                return this._GroupBox_task_size;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._GroupBox_task_size = value;
            }
        }

        internal virtual System.Windows.Forms.RadioButton RadioButton_tasksize_wrd {
            get {
                return this._RadioButton_tasksize_wrd;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadioButton_tasksize_wrd = value;
            }
        }

        internal virtual System.Windows.Forms.RadioButton RadioButton_tasksize_lng {
            get {
                return this._RadioButton_tasksize_lng;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._RadioButton_tasksize_lng = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label5 {
            get {
                return this._Label5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._Label5 = value;
            }
        }

        internal virtual System.Windows.Forms.TabPage TabPage5 {
            get {
                return this._TabPage5;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                this._TabPage5 = value;
            }
        }

        internal virtual System.Windows.Forms.ListView ListView_vari {
            get {
                return this._ListView_vari;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.Windows.Forms.LabelEditEventHandler beforeLabelEditHandler = new System.Windows.Forms.LabelEditEventHandler(this.ListView_vari_BeforeLabelEdit);
                System.Windows.Forms.KeyEventHandler keyDownHandler = new System.Windows.Forms.KeyEventHandler(this.ListView_vari_KeyDown);
                System.Windows.Forms.ColumnWidthChangingEventHandler columnWidthChangingHandler = new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListView_vari_ColumnWidthChanging);
                System.Windows.Forms.LabelEditEventHandler afterLabelEditHandler = new System.Windows.Forms.LabelEditEventHandler(this.ListView_vari_AfterLabelEdit);
                if ((this._ListView_vari != null)) {
                    this._ListView_vari.BeforeLabelEdit -= beforeLabelEditHandler;
                    this._ListView_vari.KeyDown -= keyDownHandler;
                    this._ListView_vari.ColumnWidthChanging -= columnWidthChangingHandler;
                    this._ListView_vari.AfterLabelEdit -= afterLabelEditHandler;
                }
                this._ListView_vari = value;
                if ((this._ListView_vari != null)) {
                    this._ListView_vari.BeforeLabelEdit += beforeLabelEditHandler;
                    this._ListView_vari.KeyDown += keyDownHandler;
                    this._ListView_vari.ColumnWidthChanging += columnWidthChangingHandler;
                    this._ListView_vari.AfterLabelEdit += afterLabelEditHandler;
                }
            }
        }
    }
}
