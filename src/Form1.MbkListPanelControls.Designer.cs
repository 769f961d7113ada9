using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : Form
    {
        internal virtual Label Label80 { get => _Label80; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label80 = value; }

        internal virtual GroupBox GroupBox2 { get => _GroupBox2; [MethodImpl(MethodImplOptions.Synchronized)] set => _GroupBox2 = value; }

        internal virtual RadioButton RadioButton_mbkdt_Dec { get => _RadioButton_mbkdt_Dec; [MethodImpl(MethodImplOptions.Synchronized)] set => _RadioButton_mbkdt_Dec = value; }

        internal virtual RadioButton RadioButton_mbkdt_Hex { get => _RadioButton_mbkdt_Hex; [MethodImpl(MethodImplOptions.Synchronized)] set => _RadioButton_mbkdt_Hex = value; }

        internal virtual ListView ListView_mbk
        {
            get => _ListView_mbk;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ColumnWidthChangingEventHandler __ColumnWidthChangingEventHandler = ListView_mbk_ColumnWidthChanging;
                MouseEventHandler __MouseEventHandler = ListView_mbk_MouseUp;
                if (_ListView_mbk != null)
                {
                    _ListView_mbk.ColumnWidthChanging -= __ColumnWidthChangingEventHandler;
                    _ListView_mbk.MouseUp -= __MouseEventHandler;
                }

                _ListView_mbk = value;
                if (_ListView_mbk != null)
                {
                    _ListView_mbk.ColumnWidthChanging += __ColumnWidthChangingEventHandler;
                    _ListView_mbk.MouseUp += __MouseEventHandler;
                }
            }
        }

        internal virtual ColumnHeader ColumnHeader14 { get => _ColumnHeader14; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnHeader14 = value; }

        internal virtual ColumnHeader ColumnHeader15 { get => _ColumnHeader15; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnHeader15 = value; }

        internal virtual ColumnHeader ColumnHeader16 { get => _ColumnHeader16; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnHeader16 = value; }

        internal virtual TextBox TextBox_mbk_dt_adr { get => _TextBox_mbk_dt_adr; [MethodImpl(MethodImplOptions.Synchronized)] set => _TextBox_mbk_dt_adr = value; }

        internal virtual Label Label82 { get => _Label82; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label82 = value; }

        internal virtual Label Label81 { get => _Label81; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label81 = value; }

        internal virtual CheckBox CheckBox_TopMost
        {
            get => _CheckBox_TopMost;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __CheckBox_TopMost_CheckedChanged = CheckBox_TopMost_CheckedChanged;
                if (_CheckBox_TopMost != null)
                {
                    _CheckBox_TopMost.CheckedChanged -= __CheckBox_TopMost_CheckedChanged;
                }

                _CheckBox_TopMost = value;
                if (_CheckBox_TopMost != null)
                {
                    _CheckBox_TopMost.CheckedChanged += __CheckBox_TopMost_CheckedChanged;
                }
            }
        }

        internal virtual RadioButton RadioButton_mio_bank
        {
            get => _RadioButton_mio_bank;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_mio_bit_Click = RadioButton_mio_bit_Click;
                if (_RadioButton_mio_bank != null)
                {
                    _RadioButton_mio_bank.Click -= __RadioButton_mio_bit_Click;
                }

                _RadioButton_mio_bank = value;
                if (_RadioButton_mio_bank != null)
                {
                    _RadioButton_mio_bank.Click += __RadioButton_mio_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_mio_bit
        {
            get => _RadioButton_mio_bit;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_mio_bit_Click = RadioButton_mio_bit_Click;
                if (_RadioButton_mio_bit != null)
                {
                    _RadioButton_mio_bit.Click -= __RadioButton_mio_bit_Click;
                }

                _RadioButton_mio_bit = value;
                if (_RadioButton_mio_bit != null)
                {
                    _RadioButton_mio_bit.Click += __RadioButton_mio_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_ip_bank
        {
            get => _RadioButton_ip_bank;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_ip_bit_Click = RadioButton_ip_bit_Click;
                if (_RadioButton_ip_bank != null)
                {
                    _RadioButton_ip_bank.Click -= __RadioButton_ip_bit_Click;
                }

                _RadioButton_ip_bank = value;
                if (_RadioButton_ip_bank != null)
                {
                    _RadioButton_ip_bank.Click += __RadioButton_ip_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_ip_bit
        {
            get => _RadioButton_ip_bit;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_ip_bit_Click = RadioButton_ip_bit_Click;
                if (_RadioButton_ip_bit != null)
                {
                    _RadioButton_ip_bit.Click -= __RadioButton_ip_bit_Click;
                }

                _RadioButton_ip_bit = value;
                if (_RadioButton_ip_bit != null)
                {
                    _RadioButton_ip_bit.Click += __RadioButton_ip_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_op_bank
        {
            get => _RadioButton_op_bank;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_op_bit_Click = RadioButton_op_bit_Click;
                if (_RadioButton_op_bank != null)
                {
                    _RadioButton_op_bank.Click -= __RadioButton_op_bit_Click;
                }

                _RadioButton_op_bank = value;
                if (_RadioButton_op_bank != null)
                {
                    _RadioButton_op_bank.Click += __RadioButton_op_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_op_bit
        {
            get => _RadioButton_op_bit;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_op_bit_Click = RadioButton_op_bit_Click;
                if (_RadioButton_op_bit != null)
                {
                    _RadioButton_op_bit.Click -= __RadioButton_op_bit_Click;
                }

                _RadioButton_op_bit = value;
                if (_RadioButton_op_bit != null)
                {
                    _RadioButton_op_bit.Click += __RadioButton_op_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_cuop_bank
        {
            get => _RadioButton_cuop_bank;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_cuop_bit_Click = RadioButton_cuop_bit_Click;
                if (_RadioButton_cuop_bank != null)
                {
                    _RadioButton_cuop_bank.Click -= __RadioButton_cuop_bit_Click;
                }

                _RadioButton_cuop_bank = value;
                if (_RadioButton_cuop_bank != null)
                {
                    _RadioButton_cuop_bank.Click += __RadioButton_cuop_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_cuop_bit
        {
            get => _RadioButton_cuop_bit;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_cuop_bit_Click = RadioButton_cuop_bit_Click;
                if (_RadioButton_cuop_bit != null)
                {
                    _RadioButton_cuop_bit.Click -= __RadioButton_cuop_bit_Click;
                }

                _RadioButton_cuop_bit = value;
                if (_RadioButton_cuop_bit != null)
                {
                    _RadioButton_cuop_bit.Click += __RadioButton_cuop_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_cuip_bank
        {
            get => _RadioButton_cuip_bank;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_cuip_bit_Click = RadioButton_cuip_bit_Click;
                if (_RadioButton_cuip_bank != null)
                {
                    _RadioButton_cuip_bank.Click -= __RadioButton_cuip_bit_Click;
                }

                _RadioButton_cuip_bank = value;
                if (_RadioButton_cuip_bank != null)
                {
                    _RadioButton_cuip_bank.Click += __RadioButton_cuip_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_cuip_bit
        {
            get => _RadioButton_cuip_bit;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RadioButton_cuip_bit_Click = RadioButton_cuip_bit_Click;
                if (_RadioButton_cuip_bit != null)
                {
                    _RadioButton_cuip_bit.Click -= __RadioButton_cuip_bit_Click;
                }

                _RadioButton_cuip_bit = value;
                if (_RadioButton_cuip_bit != null)
                {
                    _RadioButton_cuip_bit.Click += __RadioButton_cuip_bit_Click;
                }
            }
        }

        internal virtual RadioButton RadioButton_pnt_hex { get => _RadioButton_pnt_hex; [MethodImpl(MethodImplOptions.Synchronized)] set => _RadioButton_pnt_hex = value; }

        internal virtual RadioButton RadioButton_pnt_dec { get => _RadioButton_pnt_dec; [MethodImpl(MethodImplOptions.Synchronized)] set => _RadioButton_pnt_dec = value; }

        internal virtual GroupBox GroupBox3 { get => _GroupBox3; [MethodImpl(MethodImplOptions.Synchronized)] set => _GroupBox3 = value; }

        internal virtual Button Button_file_list
        {
            get => _Button_file_list;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_file_list_Click = Button_file_list_Click;
                if (_Button_file_list != null)
                {
                    _Button_file_list.Click -= __Button_file_list_Click;
                }

                _Button_file_list = value;
                if (_Button_file_list != null)
                {
                    _Button_file_list.Click += __Button_file_list_Click;
                }
            }
        }

        internal virtual ComboBox ComboBox_file_beginstep
        {
            get => _ComboBox_file_beginstep;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler __ComboBox_file_beginstep_KeyDown = ComboBox_file_beginstep_KeyDown;
                EventHandler __ComboBox_file_beginstep_SelectedIndexChanged = ComboBox_file_beginstep_SelectedIndexChanged;
                EventHandler __ComboBox_file_beginstep_Enter = ComboBox_file_beginstep_Enter;
                EventHandler __ComboBox_file_beginstep_Leave = ComboBox_file_beginstep_Leave;
                if (_ComboBox_file_beginstep != null)
                {
                    _ComboBox_file_beginstep.KeyDown -= __ComboBox_file_beginstep_KeyDown;
                    _ComboBox_file_beginstep.SelectedIndexChanged -= __ComboBox_file_beginstep_SelectedIndexChanged;
                    _ComboBox_file_beginstep.Enter -= __ComboBox_file_beginstep_Enter;
                    _ComboBox_file_beginstep.Leave -= __ComboBox_file_beginstep_Leave;
                }

                _ComboBox_file_beginstep = value;
                if (_ComboBox_file_beginstep != null)
                {
                    _ComboBox_file_beginstep.KeyDown += __ComboBox_file_beginstep_KeyDown;
                    _ComboBox_file_beginstep.SelectedIndexChanged += __ComboBox_file_beginstep_SelectedIndexChanged;
                    _ComboBox_file_beginstep.Enter += __ComboBox_file_beginstep_Enter;
                    _ComboBox_file_beginstep.Leave += __ComboBox_file_beginstep_Leave;
                }
            }
        }

        internal virtual Button Button_file_next
        {
            get => _Button_file_next;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_file_next_Click = Button_file_next_Click;
                PreviewKeyDownEventHandler __Button_file_next_PreviewKeyDown = Button_file_next_PreviewKeyDown;
                if (_Button_file_next != null)
                {
                    _Button_file_next.Click -= __Button_file_next_Click;
                    _Button_file_next.PreviewKeyDown -= __Button_file_next_PreviewKeyDown;
                }

                _Button_file_next = value;
                if (_Button_file_next != null)
                {
                    _Button_file_next.Click += __Button_file_next_Click;
                    _Button_file_next.PreviewKeyDown += __Button_file_next_PreviewKeyDown;
                }
            }
        }

        internal virtual Button Button_file_edit
        {
            get => _Button_file_edit;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_file_edit_Click = Button_file_edit_Click;
                if (_Button_file_edit != null)
                {
                    _Button_file_edit.Click -= __Button_file_edit_Click;
                }

                _Button_file_edit = value;
                if (_Button_file_edit != null)
                {
                    _Button_file_edit.Click += __Button_file_edit_Click;
                }
            }
        }

        internal virtual Button Button_file_enter
        {
            get => _Button_file_enter;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_file_enter_Click = Button_file_enter_Click;
                if (_Button_file_enter != null)
                {
                    _Button_file_enter.Click -= __Button_file_enter_Click;
                }

                _Button_file_enter = value;
                if (_Button_file_enter != null)
                {
                    _Button_file_enter.Click += __Button_file_enter_Click;
                }
            }
        }

        internal virtual RichTextBox RichTextBox_list
        {
            get => _RichTextBox_list;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __RichTextBox_list_VScroll = RichTextBox_list_VScroll;
                EventHandler __RichTextBox_list_HScroll = RichTextBox_list_HScroll;
                EventHandler __RichTextBox_list_TextChanged = RichTextBox_list_TextChanged;
                if (_RichTextBox_list != null)
                {
                    _RichTextBox_list.VScroll -= __RichTextBox_list_VScroll;
                    _RichTextBox_list.HScroll -= __RichTextBox_list_HScroll;
                    _RichTextBox_list.TextChanged -= __RichTextBox_list_TextChanged;
                }

                _RichTextBox_list = value;
                if (_RichTextBox_list != null)
                {
                    _RichTextBox_list.VScroll += __RichTextBox_list_VScroll;
                    _RichTextBox_list.HScroll += __RichTextBox_list_HScroll;
                    _RichTextBox_list.TextChanged += __RichTextBox_list_TextChanged;
                }
            }
        }

        internal virtual ToolStripMenuItem MPCED2KToolStripMenuItem
        {
            get => _MPCED2KToolStripMenuItem;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __MPCED2KToolStripMenuItem_Click = MPCED2KToolStripMenuItem_Click;
                if (_MPCED2KToolStripMenuItem != null)
                {
                    _MPCED2KToolStripMenuItem.Click -= __MPCED2KToolStripMenuItem_Click;
                }

                _MPCED2KToolStripMenuItem = value;
                if (_MPCED2KToolStripMenuItem != null)
                {
                    _MPCED2KToolStripMenuItem.Click += __MPCED2KToolStripMenuItem_Click;
                }
            }
        }

        internal virtual Button Button_file_label
        {
            get => _Button_file_label;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_file_label_Click = Button_file_label_Click;
                if (_Button_file_label != null)
                {
                    _Button_file_label.Click -= __Button_file_label_Click;
                }

                _Button_file_label = value;
                if (_Button_file_label != null)
                {
                    _Button_file_label.Click += __Button_file_label_Click;
                }
            }
        }

        internal virtual Button Button_task_LabelList
        {
            get => _Button_task_LabelList;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_task_LabelList_Click = Button_task_LabelList_Click;
                if (_Button_task_LabelList != null)
                {
                    _Button_task_LabelList.Click -= __Button_task_LabelList_Click;
                }

                _Button_task_LabelList = value;
                if (_Button_task_LabelList != null)
                {
                    _Button_task_LabelList.Click += __Button_task_LabelList_Click;
                }
            }
        }

        internal virtual Button Button_prg_edit
        {
            get => _Button_prg_edit;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_prg_edit_Click = Button_prg_edit_Click;
                if (_Button_prg_edit != null)
                {
                    _Button_prg_edit.Click -= __Button_prg_edit_Click;
                }

                _Button_prg_edit = value;
                if (_Button_prg_edit != null)
                {
                    _Button_prg_edit.Click += __Button_prg_edit_Click;
                }
            }
        }

        internal virtual GroupBox GroupBox_MPC_RunQuit { get => _GroupBox_MPC_RunQuit; [MethodImpl(MethodImplOptions.Synchronized)] set => _GroupBox_MPC_RunQuit = value; }

        internal virtual Button Button_PrintMon
        {
            get => _Button_PrintMon;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_PrintMon_Click = Button_PrintMon_Click;
                if (_Button_PrintMon != null)
                {
                    _Button_PrintMon.Click -= __Button_PrintMon_Click;
                }

                _Button_PrintMon = value;
                if (_Button_PrintMon != null)
                {
                    _Button_PrintMon.Click += __Button_PrintMon_Click;
                }
            }
        }

        internal virtual Panel Panel_Start { get => _Panel_Start; [MethodImpl(MethodImplOptions.Synchronized)] set => _Panel_Start = value; }

        internal virtual Panel Panel_Tabcontrol { get => _Panel_Tabcontrol; [MethodImpl(MethodImplOptions.Synchronized)] set => _Panel_Tabcontrol = value; }

        internal virtual Panel Panel_Richtextbox { get => _Panel_Richtextbox; [MethodImpl(MethodImplOptions.Synchronized)] set => _Panel_Richtextbox = value; }

        internal virtual Panel Panel_file_upper { get => _Panel_file_upper; [MethodImpl(MethodImplOptions.Synchronized)] set => _Panel_file_upper = value; }

        internal virtual Button Button_Vari_ListClear
        {
            get => _Button_Vari_ListClear;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_Vari_ListClear_Click = Button_Vari_ListClear_Click;
                if (_Button_Vari_ListClear != null)
                {
                    _Button_Vari_ListClear.Click -= __Button_Vari_ListClear_Click;
                }

                _Button_Vari_ListClear = value;
                if (_Button_Vari_ListClear != null)
                {
                    _Button_Vari_ListClear.Click += __Button_Vari_ListClear_Click;
                }
            }
        }

        internal virtual ComboBox ComboBox_file_edit
        {
            get => _ComboBox_file_edit;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                KeyEventHandler __ComboBox_file_edit_KeyDown = ComboBox_file_edit_KeyDown;
                EventHandler __ComboBox_file_edit_Enter = ComboBox_file_edit_Enter;
                EventHandler __ComboBox_file_edit_Leave = ComboBox_file_edit_Leave;
                EventHandler __ComboBox_file_edit_TextChanged = ComboBox_file_edit_TextChanged;
                KeyPressEventHandler __ComboBox_file_edit_KeyPress = ComboBox_file_edit_KeyPress;
                if (_ComboBox_file_edit != null)
                {
                    _ComboBox_file_edit.KeyDown -= __ComboBox_file_edit_KeyDown;
                    _ComboBox_file_edit.Enter -= __ComboBox_file_edit_Enter;
                    _ComboBox_file_edit.Leave -= __ComboBox_file_edit_Leave;
                    _ComboBox_file_edit.TextChanged -= __ComboBox_file_edit_TextChanged;
                    _ComboBox_file_edit.KeyPress -= __ComboBox_file_edit_KeyPress;
                }

                _ComboBox_file_edit = value;
                if (_ComboBox_file_edit != null)
                {
                    _ComboBox_file_edit.KeyDown += __ComboBox_file_edit_KeyDown;
                    _ComboBox_file_edit.Enter += __ComboBox_file_edit_Enter;
                    _ComboBox_file_edit.Leave += __ComboBox_file_edit_Leave;
                    _ComboBox_file_edit.TextChanged += __ComboBox_file_edit_TextChanged;
                    _ComboBox_file_edit.KeyPress += __ComboBox_file_edit_KeyPress;
                }
            }
        }

        private VScrollBar VScrollBar_pnt
        {
            get => _VScrollBar_pnt;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ScrollEventHandler __VScrollBar_pnt_Scroll = VScrollBar_pnt_Scroll;
                if (_VScrollBar_pnt != null)
                {
                    _VScrollBar_pnt.Scroll -= __VScrollBar_pnt_Scroll;
                }

                _VScrollBar_pnt = value;
                if (_VScrollBar_pnt != null)
                {
                    _VScrollBar_pnt.Scroll += __VScrollBar_pnt_Scroll;
                }
            }
        }

        internal virtual VScrollBar VScrollBar_task
        {
            get => _VScrollBar_task;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ScrollEventHandler __VScrollBar_task_Scroll = VScrollBar_task_Scroll;
                if (_VScrollBar_task != null)
                {
                    _VScrollBar_task.Scroll -= __VScrollBar_task_Scroll;
                }

                _VScrollBar_task = value;
                if (_VScrollBar_task != null)
                {
                    _VScrollBar_task.Scroll += __VScrollBar_task_Scroll;
                }
            }
        }

        internal virtual Button Button_cmd_TextClear
        {
            get => _Button_cmd_TextClear;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_cmd_TextClear_Click = Button_cmd_TextClear_Click;
                if (_Button_cmd_TextClear != null)
                {
                    _Button_cmd_TextClear.Click -= __Button_cmd_TextClear_Click;
                }

                _Button_cmd_TextClear = value;
                if (_Button_cmd_TextClear != null)
                {
                    _Button_cmd_TextClear.Click += __Button_cmd_TextClear_Click;
                }
            }
        }

        internal virtual SerialPort SerialPort1
        {
            get => _SerialPort1;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                SerialDataReceivedEventHandler __SerialPort1_DataReceived = SerialPort1_DataReceived;
                if (_SerialPort1 != null)
                {
                    _SerialPort1.DataReceived -= __SerialPort1_DataReceived;
                }

                _SerialPort1 = value;
                if (_SerialPort1 != null)
                {
                    _SerialPort1.DataReceived += __SerialPort1_DataReceived;
                }
            }
        }

        internal virtual ImageList ImageList1 { get => _ImageList1; [MethodImpl(MethodImplOptions.Synchronized)] set => _ImageList1 = value; }

        internal virtual Button Button_file_command_exec
        {
            get => _Button_file_command_exec;

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler __Button_file_command_exec_Click = Button_file_command_exec_Click;
                if (_Button_file_command_exec != null)
                {
                    _Button_file_command_exec.Click -= __Button_file_command_exec_Click;
                }

                _Button_file_command_exec = value;
                if (_Button_file_command_exec != null)
                {
                    _Button_file_command_exec.Click += __Button_file_command_exec_Click;
                }
            }
        }

        internal virtual Label Label53 { get => _Label53; [MethodImpl(MethodImplOptions.Synchronized)] set => _Label53 = value; }
    }
}
