using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace VB2010_MPC_Monitor{
	public partial class Form1 : System.Windows.Forms.Form
	{
		internal virtual System.Windows.Forms.TabPage TabPage7 {
			get { return _TabPage7; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TabPage7 = value; }
		}

		internal virtual System.Windows.Forms.GroupBox GroupBox_rtc {
			get { return _GroupBox_rtc; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox_rtc = value; }
		}

		internal virtual System.Windows.Forms.Label Label46 {
			get { return _Label46; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label46 = value; }
		}

		internal virtual System.Windows.Forms.Label Label_mpvver {
			get { return _Label_mpvver; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label_mpvver = value; }
		}

		internal virtual System.Windows.Forms.Button Button_rtc_adj {
			get { return _Button_rtc_adj; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_rtc_adj_Click;
				if (_Button_rtc_adj != null) {
					_Button_rtc_adj.Click -= value_Click;
				}

				_Button_rtc_adj = value;
				if (_Button_rtc_adj != null) {
					_Button_rtc_adj.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.Label Label_rtc {
			get { return _Label_rtc; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label_rtc = value; }
		}

		internal virtual System.Windows.Forms.Label Label13 {
			get { return _Label13; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label13 = value; }
		}

		internal virtual System.Windows.Forms.GroupBox GroupBox_cmd {
			get { return _GroupBox_cmd; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox_cmd = value; }
		}

		internal virtual System.Windows.Forms.Label Label47 {
			get { return _Label47; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label47 = value; }
		}

		internal virtual System.Windows.Forms.Button Button_cmd {
			get { return _Button_cmd; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_cmd_Click;
				if (_Button_cmd != null) {
					_Button_cmd.Click -= value_Click;
				}

				_Button_cmd = value;
				if (_Button_cmd != null) {
					_Button_cmd.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.ComboBox ComboBox_cmd {
			get { return _ComboBox_cmd; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.Windows.Forms.KeyEventHandler value_KeyDown = ComboBox_cmd_KeyDown;
				System.EventHandler value_SelectedIndexChanged = ComboBox_cmd_SelectedIndexChanged;
				if (_ComboBox_cmd != null) {
					_ComboBox_cmd.KeyDown -= value_KeyDown;
					_ComboBox_cmd.SelectedIndexChanged -= value_SelectedIndexChanged;
				}

				_ComboBox_cmd = value;
				if (_ComboBox_cmd != null) {
					_ComboBox_cmd.KeyDown += value_KeyDown;
					_ComboBox_cmd.SelectedIndexChanged += value_SelectedIndexChanged;
				}
			}
		}

		internal virtual System.Windows.Forms.Label Label50 {
			get { return _Label50; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label50 = value; }
		}

		internal virtual System.Windows.Forms.TextBox TextBox_cmd_res {
			get { return _TextBox_cmd_res; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TextBox_cmd_res = value; }
		}

		internal virtual System.Windows.Forms.TextBox TextBox_task_list {
			get { return _TextBox_task_list; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_TextChanged = TextBox_task_list_TextChanged;
				if (_TextBox_task_list != null) {
					_TextBox_task_list.TextChanged -= value_TextChanged;
				}

				_TextBox_task_list = value;
				if (_TextBox_task_list != null) {
					_TextBox_task_list.TextChanged += value_TextChanged;
				}
			}
		}

		internal virtual System.Windows.Forms.Label Label_cmd_exec {
			get { return _Label_cmd_exec; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label_cmd_exec = value; }
		}

		internal virtual System.Windows.Forms.Label Label51 {
			get { return _Label51; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label51 = value; }
		}

		internal virtual System.Windows.Forms.Button Button_list {
			get { return _Button_list; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_list_Click;
				if (_Button_list != null) {
					_Button_list.Click -= value_Click;
				}

				_Button_list = value;
				if (_Button_list != null) {
					_Button_list.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.GroupBox GroupBox_prg {
			get { return _GroupBox_prg; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox_prg = value; }
		}

		internal virtual System.Windows.Forms.Label Label52 {
			get { return _Label52; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label52 = value; }
		}

		internal virtual System.Windows.Forms.Button Button_next {
			get { return _Button_next; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_next_Click;
				if (_Button_next != null) {
					_Button_next.Click -= value_Click;
				}

				_Button_next = value;
				if (_Button_next != null) {
					_Button_next.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.Button Button_listclr {
			get { return _Button_listclr; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_listclr_Click;
				if (_Button_listclr != null) {
					_Button_listclr.Click -= value_Click;
				}

				_Button_listclr = value;
				if (_Button_listclr != null) {
					_Button_listclr.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.GroupBox GroupBox_tasklist {
			get { return _GroupBox_tasklist; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox_tasklist = value; }
		}

		internal virtual System.Windows.Forms.ColumnHeader ColumnHeader13 {
			get { return _ColumnHeader13; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ColumnHeader13 = value; }
		}

		internal virtual System.Windows.Forms.Label Label54 {
			get { return _Label54; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label54 = value; }
		}

		internal virtual System.Windows.Forms.ComboBox ComboBox_beginstep {
			get { return _ComboBox_beginstep; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.Windows.Forms.KeyEventHandler value_KeyDown = ComboBox_beginstep_KeyDown;
				System.EventHandler value_SelectedIndexChanged = ComboBox_beginstep_SelectedIndexChanged;
				if (_ComboBox_beginstep != null) {
					_ComboBox_beginstep.KeyDown -= value_KeyDown;
					_ComboBox_beginstep.SelectedIndexChanged -= value_SelectedIndexChanged;
				}

				_ComboBox_beginstep = value;
				if (_ComboBox_beginstep != null) {
					_ComboBox_beginstep.KeyDown += value_KeyDown;
					_ComboBox_beginstep.SelectedIndexChanged += value_SelectedIndexChanged;
				}
			}
		}

		internal virtual System.Windows.Forms.Label Label55 {
			get { return _Label55; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label55 = value; }
		}

		internal virtual System.Windows.Forms.TrackBar TrackBar_interval {
			get { return _TrackBar_interval; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TrackBar_interval = value; }
		}

		internal virtual System.Windows.Forms.GroupBox GroupBox_log {
			get { return _GroupBox_log; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _GroupBox_log = value; }
		}

		internal virtual System.Windows.Forms.TextBox TextBox_log {
			get { return _TextBox_log; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TextBox_log = value; }
		}

		internal virtual System.Windows.Forms.Button Button_log_top {
			get { return _Button_log_top; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_log_top_Click;
				if (_Button_log_top != null) {
					_Button_log_top.Click -= value_Click;
				}

				_Button_log_top = value;
				if (_Button_log_top != null) {
					_Button_log_top.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.Button Button_log_restart {
			get { return _Button_log_restart; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_log_restart_Click;
				if (_Button_log_restart != null) {
					_Button_log_restart.Click -= value_Click;
				}

				_Button_log_restart = value;
				if (_Button_log_restart != null) {
					_Button_log_restart.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.Button Button_log_clear {
			get { return _Button_log_clear; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_log_clear_Click;
				if (_Button_log_clear != null) {
					_Button_log_clear.Click -= value_Click;
				}

				_Button_log_clear = value;
				if (_Button_log_clear != null) {
					_Button_log_clear.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.Button Button_log_textclear {
			get { return _Button_log_textclear; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = Button_log_textclear_Click;
				if (_Button_log_textclear != null) {
					_Button_log_textclear.Click -= value_Click;
				}

				_Button_log_textclear = value;
				if (_Button_log_textclear != null) {
					_Button_log_textclear.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.Label Label_log_notice {
			get { return _Label_log_notice; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label_log_notice = value; }
		}

		internal virtual System.Windows.Forms.Label Label56 {
			get { return _Label56; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label56 = value; }
		}

		internal virtual System.Windows.Forms.Label Label49 {
			get { return _Label49; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label49 = value; }
		}

		internal virtual System.Windows.Forms.Label Label14 {
			get { return _Label14; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label14 = value; }
		}

		internal virtual System.Windows.Forms.ComboBox ComboBox_PortNumber {
			get { return _ComboBox_PortNumber; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ComboBox_PortNumber = value; }
		}

		internal virtual System.Windows.Forms.Panel Panel_ComPort {
			get { return _Panel_ComPort; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Panel_ComPort = value; }
		}

		internal virtual System.Windows.Forms.ComboBox ComboBox_mpccom {
			get { return _ComboBox_mpccom; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ComboBox_mpccom = value; }
		}

		internal virtual System.Windows.Forms.Label Label59 {
			get { return _Label59; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label59 = value; }
		}

		internal virtual System.Windows.Forms.ToolTip ToolTip1 {
			get { return _ToolTip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolTip1 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem {
			get { return _FileToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FileToolStripMenuItem = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem {
			get { return _ExitToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ExitToolStripMenuItem = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem1 {
			get { return _FileToolStripMenuItem1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FileToolStripMenuItem1 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem1 {
			get { return _ExitToolStripMenuItem1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ExitToolStripMenuItem1 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem2 {
			get { return _FileToolStripMenuItem2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FileToolStripMenuItem2 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem2 {
			get { return _ExitToolStripMenuItem2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ExitToolStripMenuItem2 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem3 {
			get { return _FileToolStripMenuItem3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FileToolStripMenuItem3 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem3 {
			get { return _ExitToolStripMenuItem3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ExitToolStripMenuItem3 = value; }
		}

		internal virtual System.Windows.Forms.MenuStrip MenuStrip1 {
			get { return _MenuStrip1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_MenuActivate = MenuStrip1_MenuActivate;
				System.EventHandler value_MenuDeactivate = MenuStrip1_MenuDeactivate;
				if (_MenuStrip1 != null) {
					_MenuStrip1.MenuActivate -= value_MenuActivate;
					_MenuStrip1.MenuDeactivate -= value_MenuDeactivate;
				}

				_MenuStrip1 = value;
				if (_MenuStrip1 != null) {
					_MenuStrip1.MenuActivate += value_MenuActivate;
					_MenuStrip1.MenuDeactivate += value_MenuDeactivate;
				}
			}
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem4 {
			get { return _FileToolStripMenuItem4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _FileToolStripMenuItem4 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem4 {
			get { return _ExitToolStripMenuItem4; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = ExitToolStripMenuItem4_Click;
				if (_ExitToolStripMenuItem4 != null) {
					_ExitToolStripMenuItem4.Click -= value_Click;
				}

				_ExitToolStripMenuItem4 = value;
				if (_ExitToolStripMenuItem4 != null) {
					_ExitToolStripMenuItem4.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem OthersToolStripMenuItem {
			get { return _OthersToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _OthersToolStripMenuItem = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem VersionToolStripMenuItem {
			get { return _VersionToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = VersionToolStripMenuItem_Click;
				if (_VersionToolStripMenuItem != null) {
					_VersionToolStripMenuItem.Click -= value_Click;
				}

				_VersionToolStripMenuItem = value;
				if (_VersionToolStripMenuItem != null) {
					_VersionToolStripMenuItem.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.StatusStrip StatusStrip1 {
			get { return _StatusStrip1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _StatusStrip1 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel2 {
			get { return _ToolStripStatusLabel2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripStatusLabel2 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel3 {
			get { return _ToolStripStatusLabel3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripStatusLabel3 = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem ToolToolStripMenuItem {
			get { return _ToolToolStripMenuItem; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolToolStripMenuItem = value; }
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem DeviceManagerToolStripMenuItem {
			get { return _DeviceManagerToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = DeviceManagerToolStripMenuItem_Click;
				if (_DeviceManagerToolStripMenuItem != null) {
					_DeviceManagerToolStripMenuItem.Click -= value_Click;
				}

				_DeviceManagerToolStripMenuItem = value;
				if (_DeviceManagerToolStripMenuItem != null) {
					_DeviceManagerToolStripMenuItem.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.ToolStripMenuItem FTM2KToolStripMenuItem {
			get { return _FTM2KToolStripMenuItem; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler value_Click = FTM2KToolStripMenuItem_Click;
				if (_FTM2KToolStripMenuItem != null) {
					_FTM2KToolStripMenuItem.Click -= value_Click;
				}

				_FTM2KToolStripMenuItem = value;
				if (_FTM2KToolStripMenuItem != null) {
					_FTM2KToolStripMenuItem.Click += value_Click;
				}
			}
		}

		internal virtual System.Windows.Forms.Label Label_flick {
			get { return _Label_flick; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label_flick = value; }
		}

		internal virtual System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1 {
			get { return _ToolStripStatusLabel1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _ToolStripStatusLabel1 = value; }
		}

		internal virtual System.Windows.Forms.TabPage TabPage8 {
			get { return _TabPage8; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _TabPage8 = value; }
		}
	}
}
