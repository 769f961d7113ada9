namespace VB2010_MPC_Monitor
{
    public partial class Form1 : global::System.Windows.Forms.Form
    {
        internal virtual global::VB2010_MPC_Monitor.PrintRichTextBox RichTextBox_print { get { return this._RichTextBox_print; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.Windows.Forms.KeyEventHandler  value2 = new global::System.Windows.Forms.KeyEventHandler(RichTextBox_print_KeyDown);
            global::System.Windows.Forms.KeyPressEventHandler  value3 = new global::System.Windows.Forms.KeyPressEventHandler(RichTextBox_print_KeyPress);
            global::System.Windows.Forms.MouseEventHandler  value4 = new global::System.Windows.Forms.MouseEventHandler(RichTextBox_print_MouseDown);
            global::System.Windows.Forms.PreviewKeyDownEventHandler  value5 = new global::System.Windows.Forms.PreviewKeyDownEventHandler(RichTextBox_print_PreviewKeyDown);
            global::System.EventHandler  value6 = new global::System.EventHandler(RichTextBox_print_TextChanged);
            global::System.Windows.Forms.RichTextBox RichTextBox_print__1 = this._RichTextBox_print;
            if (RichTextBox_print__1 != null)
            {
                RichTextBox_print__1.KeyDown -= value2;
                RichTextBox_print__1.KeyPress -= value3;
                RichTextBox_print__1.MouseDown -= value4;
                RichTextBox_print__1.PreviewKeyDown -= value5;
                RichTextBox_print__1.TextChanged -= value6;
            }
            this._RichTextBox_print = value;
            RichTextBox_print__1 = this._RichTextBox_print;
            if (RichTextBox_print__1 != null)
            {
                RichTextBox_print__1.KeyDown += value2;
                RichTextBox_print__1.KeyPress += value3;
                RichTextBox_print__1.MouseDown += value4;
                RichTextBox_print__1.PreviewKeyDown += value5;
                RichTextBox_print__1.TextChanged += value6;
            }
        }
    }

        internal virtual global::System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel4 { get { return this._ToolStripStatusLabel4; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._ToolStripStatusLabel4 = value;
        }
    }

        internal virtual global::System.Windows.Forms.CheckBox CheckBox_print { get { return this._CheckBox_print; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(CheckBox_print_Click);
            global::System.Windows.Forms.CheckBox CheckBox_print__1 = this._CheckBox_print;
            if (CheckBox_print__1 != null)
            {
                CheckBox_print__1.Click -= value2;
            }
            this._CheckBox_print = value;
            CheckBox_print__1 = this._CheckBox_print;
            if (CheckBox_print__1 != null)
            {
                CheckBox_print__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_printclear { get { return this._Button_printclear; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_printclear_Click);
            global::System.Windows.Forms.Button Button_printclear__1 = this._Button_printclear;
            if (Button_printclear__1 != null)
            {
                Button_printclear__1.Click -= value2;
            }
            this._Button_printclear = value;
            Button_printclear__1 = this._Button_printclear;
            if (Button_printclear__1 != null)
            {
                Button_printclear__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.ToolStripMenuItem OptionToolStripMenuItem { get { return this._OptionToolStripMenuItem; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(OptionToolStripMenuItem_Click);
            global::System.Windows.Forms.ToolStripMenuItem OptionToolStripMenuItem__1 = this._OptionToolStripMenuItem;
            if (OptionToolStripMenuItem__1 != null)
            {
                OptionToolStripMenuItem__1.Click -= value2;
            }
            this._OptionToolStripMenuItem = value;
            OptionToolStripMenuItem__1 = this._OptionToolStripMenuItem;
            if (OptionToolStripMenuItem__1 != null)
            {
                OptionToolStripMenuItem__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.OpenFileDialog OpenFileDialog1 { get { return this._OpenFileDialog1; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._OpenFileDialog1 = value;
        }
    }

        internal virtual global::System.Windows.Forms.SaveFileDialog SaveFileDialog1 { get { return this._SaveFileDialog1; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._SaveFileDialog1 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_prg_load { get { return this._Button_prg_load; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_prg_load_Click);
            global::System.Windows.Forms.Button Button_prg_load__1 = this._Button_prg_load;
            if (Button_prg_load__1 != null)
            {
                Button_prg_load__1.Click -= value2;
            }
            this._Button_prg_load = value;
            Button_prg_load__1 = this._Button_prg_load;
            if (Button_prg_load__1 != null)
            {
                Button_prg_load__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_prg_save { get { return this._Button_prg_save; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_prg_save_Click);
            global::System.Windows.Forms.Button Button_prg_save__1 = this._Button_prg_save;
            if (Button_prg_save__1 != null)
            {
                Button_prg_save__1.Click -= value2;
            }
            this._Button_prg_save = value;
            Button_prg_save__1 = this._Button_prg_save;
            if (Button_prg_save__1 != null)
            {
                Button_prg_save__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_prg_run { get { return this._Button_prg_run; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_prg_run_Click);
            global::System.Windows.Forms.Button Button_prg_run__1 = this._Button_prg_run;
            if (Button_prg_run__1 != null)
            {
                Button_prg_run__1.Click -= value2;
            }
            this._Button_prg_run = value;
            Button_prg_run__1 = this._Button_prg_run;
            if (Button_prg_run__1 != null)
            {
                Button_prg_run__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_prg_quit { get { return this._Button_prg_quit; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_prg_quit_Click);
            global::System.Windows.Forms.Button Button_prg_quit__1 = this._Button_prg_quit;
            if (Button_prg_quit__1 != null)
            {
                Button_prg_quit__1.Click -= value2;
            }
            this._Button_prg_quit = value;
            Button_prg_quit__1 = this._Button_prg_quit;
            if (Button_prg_quit__1 != null)
            {
                Button_prg_quit__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Label Label_proc { get { return this._Label_proc; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label_proc = value;
        }
    }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox_MPC_Program { get { return this._GroupBox_MPC_Program; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._GroupBox_MPC_Program = value;
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_file_abort { get { return this._Button_file_abort; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_abort_Click);
            global::System.Windows.Forms.Button Button_file_abort__1 = this._Button_file_abort;
            if (Button_file_abort__1 != null)
            {
                Button_file_abort__1.Click -= value2;
            }
            this._Button_file_abort = value;
            Button_file_abort__1 = this._Button_file_abort;
            if (Button_file_abort__1 != null)
            {
                Button_file_abort__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox_MPC_Point { get { return this._GroupBox_MPC_Point; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._GroupBox_MPC_Point = value;
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_pnt_save { get { return this._Button_pnt_save; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_pnt_save_Click);
            global::System.Windows.Forms.Button Button_pnt_save__1 = this._Button_pnt_save;
            if (Button_pnt_save__1 != null)
            {
                Button_pnt_save__1.Click -= value2;
            }
            this._Button_pnt_save = value;
            Button_pnt_save__1 = this._Button_pnt_save;
            if (Button_pnt_save__1 != null)
            {
                Button_pnt_save__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_pnt_load { get { return this._Button_pnt_load; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_pnt_load_Click);
            global::System.Windows.Forms.Button Button_pnt_load__1 = this._Button_pnt_load;
            if (Button_pnt_load__1 != null)
            {
                Button_pnt_load__1.Click -= value2;
            }
            this._Button_pnt_load = value;
            Button_pnt_load__1 = this._Button_pnt_load;
            if (Button_pnt_load__1 != null)
            {
                Button_pnt_load__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Panel Panel_file { get { return this._Panel_file; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Panel_file = value;
        }
    }

        internal virtual global::System.Windows.Forms.GroupBox GroupBox_MPC_mbk { get { return this._GroupBox_MPC_mbk; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._GroupBox_MPC_mbk = value;
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_mbk_save { get { return this._Button_mbk_save; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_mbk_save_Click);
            global::System.Windows.Forms.Button Button_mbk_save__1 = this._Button_mbk_save;
            if (Button_mbk_save__1 != null)
            {
                Button_mbk_save__1.Click -= value2;
            }
            this._Button_mbk_save = value;
            Button_mbk_save__1 = this._Button_mbk_save;
            if (Button_mbk_save__1 != null)
            {
                Button_mbk_save__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Button Button_mbk_load { get { return this._Button_mbk_load; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(Button_mbk_load_Click);
            global::System.Windows.Forms.Button Button_mbk_load__1 = this._Button_mbk_load;
            if (Button_mbk_load__1 != null)
            {
                Button_mbk_load__1.Click -= value2;
            }
            this._Button_mbk_load = value;
            Button_mbk_load__1 = this._Button_mbk_load;
            if (Button_mbk_load__1 != null)
            {
                Button_mbk_load__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.ToolStripMenuItem ErorrToolStripMenuItem { get { return this._ErorrToolStripMenuItem; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.EventHandler  value2 = new global::System.EventHandler(ErorrToolStripMenuItem_Click);
            global::System.Windows.Forms.ToolStripMenuItem ErorrToolStripMenuItem__1 = this._ErorrToolStripMenuItem;
            if (ErorrToolStripMenuItem__1 != null)
            {
                ErorrToolStripMenuItem__1.Click -= value2;
            }
            this._ErorrToolStripMenuItem = value;
            ErorrToolStripMenuItem__1 = this._ErorrToolStripMenuItem;
            if (ErorrToolStripMenuItem__1 != null)
            {
                ErorrToolStripMenuItem__1.Click += value2;
            }
        }
    }

        internal virtual global::System.Windows.Forms.RadioButton RadioButton_mbkdt_Int { get { return this._RadioButton_mbkdt_Int; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._RadioButton_mbkdt_Int = value;
        }
    }

        internal virtual global::System.Windows.Forms.TextBox TextBox_mio_bank { get { return this._TextBox_mio_bank; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.Windows.Forms.KeyEventHandler  value2 = new global::System.Windows.Forms.KeyEventHandler(TextBox_mio_bank_KeyDown);
            global::System.EventHandler  value3 = new global::System.EventHandler(TextBox_mio_bank_Enter);
            global::System.EventHandler  value4 = new global::System.EventHandler(TextBox_mio_bank_Leave);
            global::System.Windows.Forms.TextBox TextBox_mio_bank__1 = this._TextBox_mio_bank;
            if (TextBox_mio_bank__1 != null)
            {
                TextBox_mio_bank__1.KeyDown -= value2;
                TextBox_mio_bank__1.Enter -= value3;
                TextBox_mio_bank__1.Leave -= value4;
            }
            this._TextBox_mio_bank = value;
            TextBox_mio_bank__1 = this._TextBox_mio_bank;
            if (TextBox_mio_bank__1 != null)
            {
                TextBox_mio_bank__1.KeyDown += value2;
                TextBox_mio_bank__1.Enter += value3;
                TextBox_mio_bank__1.Leave += value4;
            }
        }
    }

        internal virtual global::System.Windows.Forms.TextBox TextBox_ip_bank { get { return this._TextBox_ip_bank; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.Windows.Forms.KeyEventHandler  value2 = new global::System.Windows.Forms.KeyEventHandler(TextBox_ip_bank_KeyDown);
            global::System.EventHandler  value3 = new global::System.EventHandler(TextBox_ip_bank_Enter);
            global::System.EventHandler  value4 = new global::System.EventHandler(TextBox_ip_bank_Leave);
            global::System.Windows.Forms.TextBox TextBox_ip_bank__1 = this._TextBox_ip_bank;
            if (TextBox_ip_bank__1 != null)
            {
                TextBox_ip_bank__1.KeyDown -= value2;
                TextBox_ip_bank__1.Enter -= value3;
                TextBox_ip_bank__1.Leave -= value4;
            }
            this._TextBox_ip_bank = value;
            TextBox_ip_bank__1 = this._TextBox_ip_bank;
            if (TextBox_ip_bank__1 != null)
            {
                TextBox_ip_bank__1.KeyDown += value2;
                TextBox_ip_bank__1.Enter += value3;
                TextBox_ip_bank__1.Leave += value4;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Label Label_ip_bank { get { return this._Label_ip_bank; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label_ip_bank = value;
        }
    }

        internal virtual global::System.Windows.Forms.TextBox TextBox_op_bank { get { return this._TextBox_op_bank; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.Windows.Forms.KeyEventHandler  value2 = new global::System.Windows.Forms.KeyEventHandler(TextBox_op_bank_KeyDown);
            global::System.EventHandler  value3 = new global::System.EventHandler(TextBox_op_bank_Enter);
            global::System.EventHandler  value4 = new global::System.EventHandler(TextBox_op_bank_Leave);
            global::System.Windows.Forms.TextBox TextBox_op_bank__1 = this._TextBox_op_bank;
            if (TextBox_op_bank__1 != null)
            {
                TextBox_op_bank__1.KeyDown -= value2;
                TextBox_op_bank__1.Enter -= value3;
                TextBox_op_bank__1.Leave -= value4;
            }
            this._TextBox_op_bank = value;
            TextBox_op_bank__1 = this._TextBox_op_bank;
            if (TextBox_op_bank__1 != null)
            {
                TextBox_op_bank__1.KeyDown += value2;
                TextBox_op_bank__1.Enter += value3;
                TextBox_op_bank__1.Leave += value4;
            }
        }
    }

        internal virtual global::System.Windows.Forms.TextBox TextBox_mbkio_bank { get { return this._TextBox_mbkio_bank; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.Windows.Forms.KeyEventHandler  value2 = new global::System.Windows.Forms.KeyEventHandler(TextBox_mbkio_bank_KeyDown);
            global::System.EventHandler  value3 = new global::System.EventHandler(TextBox_mbkio_bank_Enter);
            global::System.EventHandler  value4 = new global::System.EventHandler(TextBox_mbkio_bank_Leave);
            global::System.Windows.Forms.TextBox TextBox_mbkio_bank__1 = this._TextBox_mbkio_bank;
            if (TextBox_mbkio_bank__1 != null)
            {
                TextBox_mbkio_bank__1.KeyDown -= value2;
                TextBox_mbkio_bank__1.Enter -= value3;
                TextBox_mbkio_bank__1.Leave -= value4;
            }
            this._TextBox_mbkio_bank = value;
            TextBox_mbkio_bank__1 = this._TextBox_mbkio_bank;
            if (TextBox_mbkio_bank__1 != null)
            {
                TextBox_mbkio_bank__1.KeyDown += value2;
                TextBox_mbkio_bank__1.Enter += value3;
                TextBox_mbkio_bank__1.Leave += value4;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Label Label57 { get { return this._Label57; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label57 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label58 { get { return this._Label58; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label58 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label60 { get { return this._Label60; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label60 = value;
        }
    }

        internal virtual global::System.Windows.Forms.TextBox TextBox_cu_out_bank { get { return this._TextBox_cu_out_bank; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.Windows.Forms.KeyEventHandler  value2 = new global::System.Windows.Forms.KeyEventHandler(TextBox_cu_out_bank_KeyDown);
            global::System.EventHandler  value3 = new global::System.EventHandler(TextBox_cu_out_bank_Enter);
            global::System.EventHandler  value4 = new global::System.EventHandler(TextBox_cu_out_bank_Leave);
            global::System.Windows.Forms.TextBox TextBox_cu_out_bank__1 = this._TextBox_cu_out_bank;
            if (TextBox_cu_out_bank__1 != null)
            {
                TextBox_cu_out_bank__1.KeyDown -= value2;
                TextBox_cu_out_bank__1.Enter -= value3;
                TextBox_cu_out_bank__1.Leave -= value4;
            }
            this._TextBox_cu_out_bank = value;
            TextBox_cu_out_bank__1 = this._TextBox_cu_out_bank;
            if (TextBox_cu_out_bank__1 != null)
            {
                TextBox_cu_out_bank__1.KeyDown += value2;
                TextBox_cu_out_bank__1.Enter += value3;
                TextBox_cu_out_bank__1.Leave += value4;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Label Label61 { get { return this._Label61; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label61 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label62 { get { return this._Label62; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label62 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label64 { get { return this._Label64; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label64 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label63 { get { return this._Label63; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label63 = value;
        }
    }

        internal virtual global::System.Windows.Forms.TextBox TextBox_cu_in_bank { get { return this._TextBox_cu_in_bank; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.Windows.Forms.KeyEventHandler  value2 = new global::System.Windows.Forms.KeyEventHandler(TextBox_cu_in_bank_KeyDown);
            global::System.EventHandler  value3 = new global::System.EventHandler(TextBox_cu_in_bank_Enter);
            global::System.EventHandler  value4 = new global::System.EventHandler(TextBox_cu_in_bank_Leave);
            global::System.Windows.Forms.TextBox TextBox_cu_in_bank__1 = this._TextBox_cu_in_bank;
            if (TextBox_cu_in_bank__1 != null)
            {
                TextBox_cu_in_bank__1.KeyDown -= value2;
                TextBox_cu_in_bank__1.Enter -= value3;
                TextBox_cu_in_bank__1.Leave -= value4;
            }
            this._TextBox_cu_in_bank = value;
            TextBox_cu_in_bank__1 = this._TextBox_cu_in_bank;
            if (TextBox_cu_in_bank__1 != null)
            {
                TextBox_cu_in_bank__1.KeyDown += value2;
                TextBox_cu_in_bank__1.Enter += value3;
                TextBox_cu_in_bank__1.Leave += value4;
            }
        }
    }

        internal virtual global::System.Windows.Forms.TextBox TextBox_mbkdt_adr_move { get { return this._TextBox_mbkdt_adr_move; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            global::System.Windows.Forms.KeyEventHandler  value2 = new global::System.Windows.Forms.KeyEventHandler(TextBox_mbkdt_adr_KeyDown);
            global::System.EventHandler  value3 = new global::System.EventHandler(TextBox_mbkdt_adr_Enter);
            global::System.EventHandler  value4 = new global::System.EventHandler(TextBox_mbkdt_adr_Leave);
            global::System.Windows.Forms.TextBox TextBox_mbkdt_adr_move__1 = this._TextBox_mbkdt_adr_move;
            if (TextBox_mbkdt_adr_move__1 != null)
            {
                TextBox_mbkdt_adr_move__1.KeyDown -= value2;
                TextBox_mbkdt_adr_move__1.Enter -= value3;
                TextBox_mbkdt_adr_move__1.Leave -= value4;
            }
            this._TextBox_mbkdt_adr_move = value;
            TextBox_mbkdt_adr_move__1 = this._TextBox_mbkdt_adr_move;
            if (TextBox_mbkdt_adr_move__1 != null)
            {
                TextBox_mbkdt_adr_move__1.KeyDown += value2;
                TextBox_mbkdt_adr_move__1.Enter += value3;
                TextBox_mbkdt_adr_move__1.Leave += value4;
            }
        }
    }

        internal virtual global::System.Windows.Forms.Label Label65 { get { return this._Label65; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label65 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label68 { get { return this._Label68; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label68 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label67 { get { return this._Label67; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label67 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label66 { get { return this._Label66; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label66 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label69 { get { return this._Label69; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label69 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label_pntmax { get { return this._Label_pntmax; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label_pntmax = value;
        }
    }

        internal virtual global::System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel5 { get { return this._ToolStripStatusLabel5; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._ToolStripStatusLabel5 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label70 { get { return this._Label70; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label70 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label71 { get { return this._Label71; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label71 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label72 { get { return this._Label72; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label72 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label73 { get { return this._Label73; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label73 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label_mbkdt_adr { get { return this._Label_mbkdt_adr; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label_mbkdt_adr = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label76 { get { return this._Label76; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label76 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label75 { get { return this._Label75; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label75 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label74 { get { return this._Label74; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label74 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label77 { get { return this._Label77; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label77 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label79 { get { return this._Label79; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label79 = value;
        }
    }

        internal virtual global::System.Windows.Forms.Label Label78 { get { return this._Label78; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set
        {
            this._Label78 = value;
        }
    }

    }
}
