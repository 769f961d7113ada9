using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VB2010_MPC_Monitor.Properties;
using System.Diagnostics;
using System.Threading;
using Microsoft.VisualBasic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Timers;

namespace VB2010_MPC_Monitor
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public Form1() : base()
        {
            Load += Form1_Load;
            FormClosing += Form1_FormClosing;
            FormClosed += Form1_FormClosed;
            Shown += Form1_Shown;
            this.KeyDown += Form1_KeyDown;
            this.Resize += Form1_Resize;
            this.Move += Form1_Move;
            MMC_Exist = false;
            ResponseTime = 0;
            TabChangeAllow = true;
            Global_Stopwatch = new System.Diagnostics.Stopwatch();
            AppDataPath = System.Windows.Forms.Application.CommonAppDataPath;
            CMD = 0;
            Timer_Telnet_Runable = false;
            UserTimeoutTime = new System.Timers.Timer();
            BKP_Mode = false;
            english = false;
            tab_io = 0;
            tab_task = 1;
            tab_vari = 2;
            tab_pnt = 3;
            tab_mbk = 4;
            tab_cunet = 5;
            tab_file = 6;
            vari_check = new System.Windows.Forms.CheckBox();
            vari_digit_dec = new System.Windows.Forms.RadioButton();
            vari_digit_hex = new System.Windows.Forms.RadioButton();
            mbk_digit_dec = new System.Windows.Forms.RadioButton();
            mbk_digit_hex = new System.Windows.Forms.RadioButton();
            timer_runable = false;
            timer_ff = false;
            selected_pg = "";
            timeout_count = 0;
            Total_TimeOut_Count = 0;
            Serial_Readtimeout = 3000;
            Ping_Interval = 3000;
            Ping_Timeout = 5000;
            Serial_WriteReadDelay = 3000;
            Telnet_SendWait = 5;
            // Remaining values are defaults that later settings may overwrite; the serial and ping
            // times are in milliseconds.
            MmcLoad_Timeout = 300;
            default_pntmax = 7000;
            _IsEventProcessing = false;
            mpc_type = 0;
            mpc_port = 0;
            mpc_baud = 38400;
            mpc_ver = 0;
            mpc_major_ver = 0;
            mpc_minor_ver = 0;
            allow_serial_DataReceived = false;
            stop_serial_DataReceived = false;
            serial_Reading = false;
            command_ans = "";
            command_ans_notirm = "";
            send_command = "";
            command_ans_count = 0;
            command_ans_error = 0;
            process_abort = false;
            ftmw_start = false;
            startbutton_mouse_enter = false;
            Program_Name = "";
            PointData_Name = "";
            MbkData_Name = "";
            invoking = false;
            menu_active = false;
            HoldScreenSize = false;
            no_version_check = false;
            PingEnable = false;
            print_font_size = 0xC;
            old_load_save = false;
            invalid_data_check = false;
            avoid_invalid_data_check = false;
            Form1MovedTop = 0;
            Form1MovedLeft = 0;
            vari_check_cont = 0;
            // The form's graphics give the screen DPI; dividing by 96 gives the scale factor, e.g.
            // 1.25 at 120 DPI.
            form_graphics = this.CreateGraphics();
            dpi_scale = new System.Drawing.SizeF(Convert.ToSingle(form_graphics.DpiX / 96.0), Convert.ToSingle(form_graphics.DpiY / 96.0));
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Process Timeout!! 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        public void UserTimeoutTime_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Only acts while the timer is enabled, so an elapsed event that arrives after the
            // connection succeeded and stopped the timer leaves the socket alone. The lock keeps
            // ConnectionReturned out until the timer is stopped, so the callback that the close
            // fires does nothing.
            lock (UserTimeoutTime)
            if (UserTimeoutTime.Enabled)
            {
                try
                {
                    // Closing the socket ends any pending BeginConnect; errors from an already
                    // closed or half-open socket are ignored.
                    clientSocket.Close();
                }
                catch (Exception ex)
                {
                }
                // A null field tells Button_Start_Click that the connect timed out.
                clientSocket = null;
                UserTimeoutTime.Stop();
            }
        }

        /// <summary>
        /// Asynchronous callback when TcpClient connection.
        /// </summary>
        /// <param name="ar"></param>
        /// <remarks></remarks>
        public void ConnectionReturned(IAsyncResult ar)
        {
            // Runs on a thread-pool thread each time a connect attempt completes, and works only
            // while the user timeout is still running; once the timeout has fired and stopped the
            // timer, late callbacks do nothing. The lock keeps the timeout handler from closing
            // the socket while this callback uses it.
            lock (UserTimeoutTime)
            if (UserTimeoutTime.Enabled)
            {
                // A callback of an earlier attempt may come before Button_Start_Click has made
                // the new TcpClient; a fresh one is made so the retry has something to connect with.
                if (clientSocket == null)
                    clientSocket = new System.Net.Sockets.TcpClient();
                if (clientSocket.Connected)
                    UserTimeoutTime.Stop();
                else
                {
                    // AsyncState is the parameter object handed to the earlier BeginConnect, so
                    // each failed attempt retries the same address and port and passes
                    // clntSockParams on as the state for the next round.
                    var connectParams = (clientSocketParameters)ar.AsyncState;
                    clientSocket.BeginConnect(connectParams.addrs, connectParams.prt, ConnectionReturned, clntSockParams);
                }
            }
        }
    }
}
