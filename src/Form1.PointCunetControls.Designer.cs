using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : Form
    {
        internal virtual ColumnHeader ColumnHeader3
        {
            get { return _ColumnHeader3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader3 = value; }
        }

        internal virtual ColumnHeader ColumnHeader4
        {
            get { return _ColumnHeader4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader4 = value; }
        }

        internal virtual GroupBox GroupBox_varimon
        {
            get { return _GroupBox_varimon; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox_varimon = value; }
        }

        internal virtual GroupBox GroupBox_variset
        {
            get { return _GroupBox_variset; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox_variset = value; }
        }

        internal virtual TextBox TextBox_variset_value
        {
            get { return _TextBox_variset_value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler handler0 = TextBox_variset_value_KeyDown;
                if (_TextBox_variset_value != null)
                {
                    _TextBox_variset_value.KeyDown -= handler0;
                }
                _TextBox_variset_value = value;
                if (_TextBox_variset_value != null)
                {
                    _TextBox_variset_value.KeyDown += handler0;
                }
            }
        }

        internal virtual TextBox TextBox_variset_name
        {
            get { return _TextBox_variset_name; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TextBox_variset_name = value; }
        }

        internal virtual Label Label12
        {
            get { return _Label12; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label12 = value; }
        }

        internal virtual Label Label11
        {
            get { return _Label11; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label11 = value; }
        }

        internal virtual ColumnHeader ColumnHeader5
        {
            get { return _ColumnHeader5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader5 = value; }
        }

        internal virtual ColumnHeader ColumnHeader6
        {
            get { return _ColumnHeader6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader6 = value; }
        }

        internal virtual ListView ListView_pnt
        {
            get { return _ListView_pnt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ColumnWidthChangingEventHandler handler0 = ListView_pnt_ColumnWidthChanging;
                MouseEventHandler handler1 = ListView_pnt_MouseUp;
                if (_ListView_pnt != null)
                {
                    _ListView_pnt.ColumnWidthChanging -= handler0;
                    _ListView_pnt.MouseUp -= handler1;
                }
                _ListView_pnt = value;
                if (_ListView_pnt != null)
                {
                    _ListView_pnt.ColumnWidthChanging += handler0;
                    _ListView_pnt.MouseUp += handler1;
                }
            }
        }

        internal virtual ColumnHeader ColumnHeader7
        {
            get { return _ColumnHeader7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader7 = value; }
        }

        internal virtual ColumnHeader ColumnHeader8
        {
            get { return _ColumnHeader8; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader8 = value; }
        }

        internal virtual ColumnHeader ColumnHeader9
        {
            get { return _ColumnHeader9; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader9 = value; }
        }

        internal virtual ColumnHeader ColumnHeader10
        {
            get { return _ColumnHeader10; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader10 = value; }
        }

        internal virtual ColumnHeader ColumnHeader11
        {
            get { return _ColumnHeader11; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader11 = value; }
        }

        internal virtual ColumnHeader ColumnHeader12
        {
            get { return _ColumnHeader12; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _ColumnHeader12 = value; }
        }

        internal virtual TextBox TextBox_setp_num
        {
            get { return _TextBox_setp_num; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TextBox_setp_num = value; }
        }

        internal virtual Label Label15
        {
            get { return _Label15; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label15 = value; }
        }

        internal virtual ComboBox ComboBox_pgsel
        {
            get { return _ComboBox_pgsel; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = ComboBox_pgsel_SelectedIndexChanged;
                if (_ComboBox_pgsel != null)
                {
                    _ComboBox_pgsel.SelectedIndexChanged -= handler0;
                }
                _ComboBox_pgsel = value;
                if (_ComboBox_pgsel != null)
                {
                    _ComboBox_pgsel.SelectedIndexChanged += handler0;
                }
            }
        }

        internal virtual Label Label_task_num
        {
            get { return _Label_task_num; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_task_num = value; }
        }

        internal virtual TextBox TextBox_pntmove
        {
            get { return _TextBox_pntmove; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = TextBox_pntmove_Enter;
                EventHandler handler1 = TextBox_pntmove_Leave;
                KeyEventHandler handler2 = TextBox_pntmove_KeyDown;
                if (_TextBox_pntmove != null)
                {
                    _TextBox_pntmove.Enter -= handler0;
                    _TextBox_pntmove.Leave -= handler1;
                    _TextBox_pntmove.KeyDown -= handler2;
                }
                _TextBox_pntmove = value;
                if (_TextBox_pntmove != null)
                {
                    _TextBox_pntmove.Enter += handler0;
                    _TextBox_pntmove.Leave += handler1;
                    _TextBox_pntmove.KeyDown += handler2;
                }
            }
        }

        internal virtual Button Button_pnt_itemmove
        {
            get { return _Button_pnt_itemmove; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_pntmove_Click;
                if (_Button_pnt_itemmove != null)
                {
                    _Button_pnt_itemmove.Click -= handler0;
                }
                _Button_pnt_itemmove = value;
                if (_Button_pnt_itemmove != null)
                {
                    _Button_pnt_itemmove.Click += handler0;
                }
            }
        }

        internal virtual Label Label1
        {
            get { return _Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        internal virtual GroupBox GroupBox_pg_io
        {
            get { return _GroupBox_pg_io; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox_pg_io = value; }
        }

        internal virtual Label Label_pg_zin3
        {
            get { return _Label_pg_zin3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_zin3 = value; }
        }

        internal virtual Label Label_pg_zin1
        {
            get { return _Label_pg_zin1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_zin1 = value; }
        }

        internal virtual Label Label_pg_zin0
        {
            get { return _Label_pg_zin0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_zin0 = value; }
        }

        internal virtual Label Label_pg_zinp
        {
            get { return _Label_pg_zinp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_zinp = value; }
        }

        internal virtual Label Label_pg_zalm
        {
            get { return _Label_pg_zalm; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_zalm = value; }
        }

        internal virtual Label Label_pg_zmlmt
        {
            get { return _Label_pg_zmlmt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_zmlmt = value; }
        }

        internal virtual Label Label_pg_zplmt
        {
            get { return _Label_pg_zplmt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_zplmt = value; }
        }

        internal virtual Label Label_pg_uin3
        {
            get { return _Label_pg_uin3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_uin3 = value; }
        }

        internal virtual Label Label_pg_uin1
        {
            get { return _Label_pg_uin1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_uin1 = value; }
        }

        internal virtual Label Label_pg_uin0
        {
            get { return _Label_pg_uin0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_uin0 = value; }
        }

        internal virtual Label Label_pg_uinp
        {
            get { return _Label_pg_uinp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_uinp = value; }
        }

        internal virtual Label Label_pg_ualm
        {
            get { return _Label_pg_ualm; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_ualm = value; }
        }

        internal virtual Label Label_pg_umlmt
        {
            get { return _Label_pg_umlmt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_umlmt = value; }
        }

        internal virtual Label Label_pg_uplmt
        {
            get { return _Label_pg_uplmt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_uplmt = value; }
        }

        internal virtual Label Label_pg_yin3
        {
            get { return _Label_pg_yin3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_yin3 = value; }
        }

        internal virtual Label Label_pg_yin1
        {
            get { return _Label_pg_yin1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_yin1 = value; }
        }

        internal virtual Label Label_pg_yin0
        {
            get { return _Label_pg_yin0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_yin0 = value; }
        }

        internal virtual Label Label_pg_yinp
        {
            get { return _Label_pg_yinp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_yinp = value; }
        }

        internal virtual Label Label_pg_yalm
        {
            get { return _Label_pg_yalm; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_yalm = value; }
        }

        internal virtual Label Label_pg_ymlmt
        {
            get { return _Label_pg_ymlmt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_ymlmt = value; }
        }

        internal virtual Label Label_pg_yplmt
        {
            get { return _Label_pg_yplmt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_yplmt = value; }
        }

        internal virtual Label Label_pg_xin3
        {
            get { return _Label_pg_xin3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_xin3 = value; }
        }

        internal virtual Label Label_pg_xin1
        {
            get { return _Label_pg_xin1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_xin1 = value; }
        }

        internal virtual Label Label_pg_xin0
        {
            get { return _Label_pg_xin0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_xin0 = value; }
        }

        internal virtual Label Label_pg_xinp
        {
            get { return _Label_pg_xinp; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_xinp = value; }
        }

        internal virtual Label Label_pg_xalm
        {
            get { return _Label_pg_xalm; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_xalm = value; }
        }

        internal virtual Label Label_pg_xmlmt
        {
            get { return _Label_pg_xmlmt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_xmlmt = value; }
        }

        internal virtual Label Label_pg_xplmt
        {
            get { return _Label_pg_xplmt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_pg_xplmt = value; }
        }

        internal virtual Label Label23
        {
            get { return _Label23; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label23 = value; }
        }

        internal virtual Label Label22
        {
            get { return _Label22; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label22 = value; }
        }

        internal virtual Label Label21
        {
            get { return _Label21; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label21 = value; }
        }

        internal virtual Label Label20
        {
            get { return _Label20; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label20 = value; }
        }

        internal virtual Label Label19
        {
            get { return _Label19; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label19 = value; }
        }

        internal virtual Label Label18
        {
            get { return _Label18; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label18 = value; }
        }

        internal virtual Label Label16
        {
            get { return _Label16; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label16 = value; }
        }

        internal virtual Label Label4
        {
            get { return _Label4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label4 = value; }
        }

        internal virtual Label Label3
        {
            get { return _Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        internal virtual Label Label2
        {
            get { return _Label2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        internal virtual Label Label17
        {
            get { return _Label17; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label17 = value; }
        }

        internal virtual Label Label38
        {
            get { return _Label38; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label38 = value; }
        }

        internal virtual Label Label39
        {
            get { return _Label39; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label39 = value; }
        }

        internal virtual Label Label40
        {
            get { return _Label40; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label40 = value; }
        }

        internal virtual Label Label41
        {
            get { return _Label41; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label41 = value; }
        }

        internal virtual Label Label42
        {
            get { return _Label42; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label42 = value; }
        }

        internal virtual Label Label43
        {
            get { return _Label43; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label43 = value; }
        }

        internal virtual Label Label44
        {
            get { return _Label44; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label44 = value; }
        }

        internal virtual Label Label31
        {
            get { return _Label31; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label31 = value; }
        }

        internal virtual Label Label32
        {
            get { return _Label32; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label32 = value; }
        }

        internal virtual Label Label33
        {
            get { return _Label33; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label33 = value; }
        }

        internal virtual Label Label34
        {
            get { return _Label34; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label34 = value; }
        }

        internal virtual Label Label35
        {
            get { return _Label35; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label35 = value; }
        }

        internal virtual Label Label36
        {
            get { return _Label36; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label36 = value; }
        }

        internal virtual Label Label37
        {
            get { return _Label37; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label37 = value; }
        }

        internal virtual Label Label24
        {
            get { return _Label24; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label24 = value; }
        }

        internal virtual Label Label25
        {
            get { return _Label25; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label25 = value; }
        }

        internal virtual Label Label26
        {
            get { return _Label26; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label26 = value; }
        }

        internal virtual Label Label27
        {
            get { return _Label27; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label27 = value; }
        }

        internal virtual Label Label28
        {
            get { return _Label28; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label28 = value; }
        }

        internal virtual Label Label29
        {
            get { return _Label29; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label29 = value; }
        }

        internal virtual Label Label30
        {
            get { return _Label30; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label30 = value; }
        }

        internal virtual Button Button_h_on0
        {
            get { return _Button_h_on0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_h_on0_Click;
                if (_Button_h_on0 != null)
                {
                    _Button_h_on0.Click -= handler0;
                }
                _Button_h_on0 = value;
                if (_Button_h_on0 != null)
                {
                    _Button_h_on0.Click += handler0;
                }
            }
        }

        internal virtual GroupBox GroupBox_h_on
        {
            get { return _GroupBox_h_on; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox_h_on = value; }
        }

        internal virtual Button Button_h_off0
        {
            get { return _Button_h_off0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_h_on0_Click;
                if (_Button_h_off0 != null)
                {
                    _Button_h_off0.Click -= handler0;
                }
                _Button_h_off0 = value;
                if (_Button_h_off0 != null)
                {
                    _Button_h_off0.Click += handler0;
                }
            }
        }

        internal virtual Button Button_h_on3
        {
            get { return _Button_h_on3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_h_on0_Click;
                if (_Button_h_on3 != null)
                {
                    _Button_h_on3.Click -= handler0;
                }
                _Button_h_on3 = value;
                if (_Button_h_on3 != null)
                {
                    _Button_h_on3.Click += handler0;
                }
            }
        }

        internal virtual Button Button_h_off3
        {
            get { return _Button_h_off3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_h_on0_Click;
                if (_Button_h_off3 != null)
                {
                    _Button_h_off3.Click -= handler0;
                }
                _Button_h_off3 = value;
                if (_Button_h_off3 != null)
                {
                    _Button_h_off3.Click += handler0;
                }
            }
        }

        internal virtual Button Button_h_on2
        {
            get { return _Button_h_on2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_h_on0_Click;
                if (_Button_h_on2 != null)
                {
                    _Button_h_on2.Click -= handler0;
                }
                _Button_h_on2 = value;
                if (_Button_h_on2 != null)
                {
                    _Button_h_on2.Click += handler0;
                }
            }
        }

        internal virtual Button Button_h_off2
        {
            get { return _Button_h_off2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_h_on0_Click;
                if (_Button_h_off2 != null)
                {
                    _Button_h_off2.Click -= handler0;
                }
                _Button_h_off2 = value;
                if (_Button_h_off2 != null)
                {
                    _Button_h_off2.Click += handler0;
                }
            }
        }

        internal virtual Button Button_h_on1
        {
            get { return _Button_h_on1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_h_on0_Click;
                if (_Button_h_on1 != null)
                {
                    _Button_h_on1.Click -= handler0;
                }
                _Button_h_on1 = value;
                if (_Button_h_on1 != null)
                {
                    _Button_h_on1.Click += handler0;
                }
            }
        }

        internal virtual Button Button_h_off1
        {
            get { return _Button_h_off1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_h_on0_Click;
                if (_Button_h_off1 != null)
                {
                    _Button_h_off1.Click -= handler0;
                }
                _Button_h_off1 = value;
                if (_Button_h_off1 != null)
                {
                    _Button_h_off1.Click += handler0;
                }
            }
        }

        internal virtual Label Label45
        {
            get { return _Label45; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label45 = value; }
        }

        internal virtual Button Button_pntmax_set
        {
            get { return _Button_pntmax_set; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_pntmax_set_Click;
                if (_Button_pntmax_set != null)
                {
                    _Button_pntmax_set.Click -= handler0;
                }
                _Button_pntmax_set = value;
                if (_Button_pntmax_set != null)
                {
                    _Button_pntmax_set.Click += handler0;
                }
            }
        }

        internal virtual TextBox TextBox_pntmax
        {
            get { return _TextBox_pntmax; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler handler0 = TextBox_pntmax_KeyDown;
                if (_TextBox_pntmax != null)
                {
                    _TextBox_pntmax.KeyDown -= handler0;
                }
                _TextBox_pntmax = value;
                if (_TextBox_pntmax != null)
                {
                    _TextBox_pntmax.KeyDown += handler0;
                }
            }
        }

        internal virtual GroupBox GroupBox_maxpnt
        {
            get { return _GroupBox_maxpnt; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox_maxpnt = value; }
        }

        internal virtual GroupBox GroupBox_pmove
        {
            get { return _GroupBox_pmove; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox_pmove = value; }
        }

        internal virtual TextBox TextBox_settings
        {
            get { return _TextBox_settings; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TextBox_settings = value; }
        }

        internal virtual TabPage TabPage6
        {
            get { return _TabPage6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TabPage6 = value; }
        }

        internal virtual GroupBox GroupBox1
        {
            get { return _GroupBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox1 = value; }
        }

        internal virtual Button Button_cunet7
        {
            get { return _Button_cunet7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Button_cunet7 = value; }
        }

        internal virtual Button Button_cunet6
        {
            get { return _Button_cunet6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Button_cunet6 = value; }
        }

        internal virtual Button Button_cunet5
        {
            get { return _Button_cunet5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Button_cunet5 = value; }
        }

        internal virtual Button Button_cunet0
        {
            get { return _Button_cunet0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Button_cunet0 = value; }
        }

        internal virtual Button Button_cunet4
        {
            get { return _Button_cunet4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Button_cunet4 = value; }
        }

        internal virtual Button Button_cunet1
        {
            get { return _Button_cunet1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Button_cunet1 = value; }
        }

        internal virtual Button Button_cunet3
        {
            get { return _Button_cunet3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Button_cunet3 = value; }
        }

        internal virtual Button Button_cunet2
        {
            get { return _Button_cunet2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Button_cunet2 = value; }
        }

        internal virtual Label Label_cu_out_bank
        {
            get { return _Label_cu_out_bank; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out_bank = value; }
        }

        internal virtual Label Label_cu_out_status
        {
            get { return _Label_cu_out_status; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out_status = value; }
        }

        internal virtual VScrollBar VScrollBar_cu_out
        {
            get { return _VScrollBar_cu_out; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ScrollEventHandler handler0 = VScrollBar_cu_out_Scroll;
                if (_VScrollBar_cu_out != null)
                {
                    _VScrollBar_cu_out.Scroll -= handler0;
                }
                _VScrollBar_cu_out = value;
                if (_VScrollBar_cu_out != null)
                {
                    _VScrollBar_cu_out.Scroll += handler0;
                }
            }
        }

        internal virtual Label Label_cu_out0
        {
            get { return _Label_cu_out0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out0 = value; }
        }

        internal virtual Label Label_cu_out1
        {
            get { return _Label_cu_out1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out1 = value; }
        }

        internal virtual Label Label_cu_out2
        {
            get { return _Label_cu_out2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out2 = value; }
        }

        internal virtual Label Label_cu_out3
        {
            get { return _Label_cu_out3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out3 = value; }
        }

        internal virtual Label Label_cu_out4
        {
            get { return _Label_cu_out4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out4 = value; }
        }

        internal virtual Label Label_cu_out5
        {
            get { return _Label_cu_out5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out5 = value; }
        }

        internal virtual Label Label_cu_out6
        {
            get { return _Label_cu_out6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out6 = value; }
        }

        internal virtual Label Label_cu_out7
        {
            get { return _Label_cu_out7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_out7 = value; }
        }

        internal virtual GroupBox GroupBox_cunet
        {
            get { return _GroupBox_cunet; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _GroupBox_cunet = value; }
        }

        internal virtual Label Label_cu_in_bank
        {
            get { return _Label_cu_in_bank; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in_bank = value; }
        }

        internal virtual Label Label_cu_in_status
        {
            get { return _Label_cu_in_status; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in_status = value; }
        }

        internal virtual VScrollBar VScrollBar_cu_in
        {
            get { return _VScrollBar_cu_in; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ScrollEventHandler handler0 = VScrollBar_cu_in_Scroll;
                if (_VScrollBar_cu_in != null)
                {
                    _VScrollBar_cu_in.Scroll -= handler0;
                }
                _VScrollBar_cu_in = value;
                if (_VScrollBar_cu_in != null)
                {
                    _VScrollBar_cu_in.Scroll += handler0;
                }
            }
        }

        internal virtual Label Label_cu_in0
        {
            get { return _Label_cu_in0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in0 = value; }
        }

        internal virtual Label Label_cu_in1
        {
            get { return _Label_cu_in1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in1 = value; }
        }

        internal virtual Label Label_cu_in2
        {
            get { return _Label_cu_in2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in2 = value; }
        }

        internal virtual Label Label_cu_in3
        {
            get { return _Label_cu_in3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in3 = value; }
        }

        internal virtual Label Label_cu_in4
        {
            get { return _Label_cu_in4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in4 = value; }
        }

        internal virtual Label Label_cu_in5
        {
            get { return _Label_cu_in5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in5 = value; }
        }

        internal virtual Label Label_cu_in6
        {
            get { return _Label_cu_in6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in6 = value; }
        }

        internal virtual Label Label_cu_in7
        {
            get { return _Label_cu_in7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_in7 = value; }
        }

        internal virtual Label Label_cu_inn0
        {
            get { return _Label_cu_inn0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_inn0 = value; }
        }

        internal virtual Label Label_cu_inn1
        {
            get { return _Label_cu_inn1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_inn1 = value; }
        }

        internal virtual Label Label_cu_inn2
        {
            get { return _Label_cu_inn2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_inn2 = value; }
        }

        internal virtual Label Label_cu_inn3
        {
            get { return _Label_cu_inn3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_inn3 = value; }
        }

        internal virtual Label Label_cu_inn4
        {
            get { return _Label_cu_inn4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_inn4 = value; }
        }

        internal virtual Label Label_cu_inn5
        {
            get { return _Label_cu_inn5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_inn5 = value; }
        }

        internal virtual Label Label_cu_inn6
        {
            get { return _Label_cu_inn6; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_inn6 = value; }
        }

        internal virtual Label Label_cu_inn7
        {
            get { return _Label_cu_inn7; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label_cu_inn7 = value; }
        }

        internal virtual Button Button_clr_cu_out
        {
            get { return _Button_clr_cu_out; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler0 = Button_clr_cu_out_Click;
                if (_Button_clr_cu_out != null)
                {
                    _Button_clr_cu_out.Click -= handler0;
                }
                _Button_clr_cu_out = value;
                if (_Button_clr_cu_out != null)
                {
                    _Button_clr_cu_out.Click += handler0;
                }
            }
        }

        internal virtual Label Label48
        {
            get { return _Label48; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label48 = value; }
        }

    }
}
