/*
 * Dialog that looks for a reader on a serial port and runs the connection handshake. Shown starts
 * a background thread that either tests the given port or every registry-listed port with an AUTH
 * probe at several baud rates. On a hit it opens the port through Program.mainform and runs
 * version, serial number, display format, date and time steps, stopping the chain at the first
 * failure. Results reach the controls only through BeginInvoke helpers. The outcome leaves as
 * DialogResult, Yes when connected and No otherwise, or through the three events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.IO;
using System.Linq;

namespace NorlaTro
{
    public partial class SP_Conn : Form
    {
        /// <summary>
        /// Maps the display names None, Even and Odd to their Parity values.
        /// </summary>
        Dictionary<string, Parity> dic_parity = new Dictionary<string, Parity>() { { "None", Parity.None }, { "Even", Parity.Even }, { "Odd", Parity.Odd } };
        /// <summary>
        /// These are fallback rates, tried by test_port in this order after the stored
        /// Program.baud_rate.
        /// </summary>
        private int[] baudrates = new int[] { 9600, 115200, 230400, 460800 };
        /// <summary>
        /// This is null when the parameterless constructor is used, which makes scan_fun enumerate
        /// all ports.
        /// </summary>
        private string specified_port;

        /// <summary>
        /// Raised from the scan thread, not the UI thread, once the handshake succeeds.
        /// </summary>
        public event EventHandler sp_connected_event;
        public event EventHandler bt_click_event;
        public event EventHandler update_click_event;

        public SP_Conn()
        {
            InitializeComponent();
            // Without the title-bar close box the user leaves through the buttons, each of which
            // sets DialogResult or raises an event.
            ControlBox = false;
        }

        public SP_Conn(string port)
        {
            InitializeComponent();
            ControlBox = false;

            specified_port = port;
        }

        /// <summary>
        /// All buttons stay disabled until the first scan finishes and the dele_* helpers enable
        /// them.
        /// </summary>
        private void Connection_Load(object sender, EventArgs e)
        {
            BTN_TRY.Enabled = false;
            BTN_OFFLINE.Enabled = false;
            BTN_BLUETOOTH.Enabled = false;
            BTN_UPDATE.Enabled = false;
        }

        private void Connection_Shown(object sender, EventArgs e)
        {
            // Removes this setup file from the current directory if present. Any failure to delete
            // it is ignored, so the connection attempt below still runs.
            if (File.Exists(Environment.CurrentDirectory + "\\GarbeVo_Setup.exe"))
            {
                try
                {
                    File.Delete(Environment.CurrentDirectory + "\\GarbeVo_Setup.exe");
                }
                catch
                {

                }
            }

            try_connect(specified_port);
        }

        /// <summary>
        /// Puts the form back into the scanning state before each attempt, on the UI thread.
        /// Resetting BTN_OFFLINE's BackColor matters because BTN_OFFLINE_Click treats only
        /// ActiveCaption as "connected".
        /// </summary>
        private void init_control()
        {
            BTN_OFFLINE.Enabled = false;
            BTN_OFFLINE.Text = "OK";

            BTN_BLUETOOTH.Enabled = false;

            BTN_TRY.Enabled = false;

            RTB_LOG.Clear();
            RTB_LOG.BackColor = SystemColors.Control;

            BTN_OFFLINE.BackColor = SystemColors.Control;

            RTB_TIP.Clear();
            RTB_TIP.BackColor = SystemColors.Control;

            BTN_UPDATE.Enabled = false;
        }

        /// <summary>
        /// Runs on the scan thread, so all logging goes through dele_addlog. Only a status other
        /// than BUSY or NOFOUND, which is FOUND, returns true.
        /// </summary>
        private bool test_event(string port)
        {
            bool res = false;

            dele_addlog(string.Format("Testing {0}...", port));
            PORT_STATUS status = test_port(port);
            switch (status)
            {
                case PORT_STATUS.BUSY:
                    {
                        dele_addlog("port is busy\n");
                        break;
                    }
                case PORT_STATUS.NOFOUND:
                    {
                        dele_addlog("no device found\n");
                        break;
                    }
                default:
                    {
                        dele_addlog("device found\n");
                        res = true;
                        break;
                    }
            }

            return res;
        }

        /// <summary>
        /// The scan runs on a background thread so the UI keeps pumping the BeginInvoke updates,
        /// and that thread does not keep the process alive on exit. Passing null scans every listed
        /// port.
        /// </summary>
        private void try_connect(string com)
        {
            init_control();

            Thread scan_thread = new Thread(new ParameterizedThreadStart(scan_fun));
            scan_thread.IsBackground = true;
            scan_thread.Start(com);
        }

        private void scan_fun(object com)
        {
            bool res = false;

            // The port list is searched only when no port was given. The loop stops at the first
            // port that answers, so sp keeps that port's PortName and BaudRate as set by
            // test_port.
            if (com != null)
            {
                res = test_event(com as string);
            }
            else
            {
                string[] availablePorts = SPC.GetSerialPortNames();
                if (availablePorts.Length != 0)
                {
                    foreach (string port in availablePorts)
                    {
                        if (test_event(port))
                        {
                            res = true;
                            break;
                        }
                    }
                }
                else
                {
                    dele_addlog("NO ports found");
                }
            }

            if (res)
            {
                Program.conn_type = CONN_TYPE.SP;
                // Stores the rate that worked so the next probe tries it first. For example, a
                // stored 9600 with a reply at 115200 sets Program.baud_rate to 115200 and writes
                // Settings/Baudrate to QM100_Config.ini.
                if (Program.baud_rate != Program.mainform.sp.BaudRate)
                {
                    Program.baud_rate = Program.mainform.sp.BaudRate;
                    Ini ini = new Ini(Environment.CurrentDirectory + "/QM100_Config.ini");
                    ini.WriteValue("Settings", "Baudrate", Program.baud_rate.ToString());
                }

                // test_port closed the port after probing, so it is opened again here for the
                // handshake.
                bool succeeded = Program.mainform.sp_open();
                if (!succeeded)
                {
                    dele_addlog("open com...fail\n");
                }

                if (succeeded)
                {
                    // Program.software_version decides the device type: a G100 or M100 prefix
                    // gives G100, a G80 or M80 prefix gives G80, and any other prefix leaves
                    // device_type unchanged.
                    succeeded = Program.mainform.get_sw(ref Program.software_version);
                    if (succeeded)
                    {
                        dele_addlog("get reader version...OK\n");
                    }
                    else
                    {
                        dele_addlog("get reader version...fail\n");
                    }

                    if(succeeded)
                    {
                        if (Program.software_version.StartsWith("G100") || Program.software_version.StartsWith("M100"))
                        {
                            Program.device_type = DEVICE_TYPE.G100;
                        }
                        else if (Program.software_version.StartsWith("G80") || Program.software_version.StartsWith("M80"))
                        {
                            Program.device_type = DEVICE_TYPE.G80;
                        }
                    }

                }

                // The RF version is read only when no known prefix matched. A failure here also
                // blocks every later step.
                if (succeeded && Program.device_type == DEVICE_TYPE.NONE)
                {
                    succeeded = Program.mainform.get_rfsw(ref Program.rf_software_version);
                    if (succeeded)
                    {
                        dele_addlog("get rf version...OK\n");
                    }
                    else
                    {
                        dele_addlog("get rf version...fail\n");
                    }
                }

                if (succeeded)
                {
                    succeeded = Program.mainform.get_sn(ref Program.serial_number);
                    if (succeeded)
                    {
                        dele_addlog("get reader serial number...OK\n");
                    }
                    else
                    {
                        dele_addlog("get reader serial number...fail\n");
                    }
                }

                // Without the open port, the version or the serial number the reader is not
                // reported as connected.
                res = succeeded;

                // The remaining steps no longer affect res. Each step runs only if the one before
                // succeeded, so a failed set_date skips set_time but the reader is still reported
                // as connected.
                if (succeeded)
                {
                    succeeded = Program.mainform.get_displayformat(ref Program.display_format);
                    if (succeeded)
                    {
                        dele_addlog("get ID display format...OK\n");
                    }
                    else
                    {
                        dele_addlog("get ID display format...fail\n");
                    }
                }

                if (succeeded)
                {
                    succeeded = Program.mainform.set_date();
                    if (succeeded)
                    {
                        dele_addlog("set date...OK\n");
                    }
                    else
                    {
                        dele_addlog("set date...disabled\n");
                    }
                }

                if (succeeded)
                {
                    succeeded = Program.mainform.set_time();
                    if (succeeded)
                    {
                        dele_addlog("set time...OK\n");
                    }
                    else
                    {
                        dele_addlog("set time...fail\n");
                    }
                }
            }

            // BeginInvoke calls from this thread run on the UI thread in the order they were
            // queued. That means the ActiveCaption color that BTN_OFFLINE_Click reads as Yes is
            // applied before the button is enabled as "OK".
            if (res)
            {
                dele_addtext("\n\n\n\nConnected to Reader", false, SystemColors.ActiveCaption);

                dele_setokcolor();

                if (sp_connected_event != null)
                {
                    sp_connected_event(this, null);
                }

                dele_setokenable("OK");
                dele_setupdateenable(false);

            }
            else
            {
                // The Bluetooth button is enabled only when the main form reports Bluetooth
                // support. The other three buttons are always enabled on this path.
                dele_addtext("No Readers found, please check:\n"
                    + "-Reader is powered on and\n"
                    + "-Reader is connected to the PC via the Data/Charging Cable\n\n", false, Color.Orange);

                dele_addtext("Offline         ", true, Color.Orange);
                dele_addtext("Work offline without Reader\n", false, Color.Orange);

                dele_addtext("Bluetooth     ", true, Color.Orange);
                dele_addtext("Connect Reader via Bluetooth\n", false, Color.Orange);

                dele_addtext("Update        ", true, Color.Orange);
                dele_addtext(" Update driver. PC needs to restart\n", false, Color.Orange);

                dele_addtext("Try Again     ", true, Color.Orange);
                dele_addtext("Try reconnecting again", false, Color.Orange);

                dele_settryenable();

                if (Program.mainform.check_bt_supported())
                {
                    dele_setbtenable();
                }

                dele_setokenable("Offline");
                dele_setupdateenable(true);
            }
        }

        //test comport
        private PORT_STATUS test_port(string port)
        {
            PORT_STATUS status = PORT_STATUS.NOFOUND;

            if (Program.mainform.sp.IsOpen)
            {
                Program.mainform.sp_close();
            }

            Program.mainform.sp.PortName = port;

            //"9600,115200,230400,460800; 9600
            for (int i = 0; i <= baudrates.Length; i++)
            {
                if (i == 0)
                {
                    Program.mainform.sp.BaudRate = Program.baud_rate;
                }
                else
                {
                    Program.mainform.sp.BaudRate = baudrates[i - 1];
                }
                Program.mainform.sp.NewLine = "\r\n";

                try
                {
                    Program.mainform.sp.Open();
                    for (int j = 0; j < 5; j++)
                    {
                        Program.mainform.sp.WriteLine("\r\nAUTH");
                        Thread.Sleep(20);
                        if (Program.mainform.sp.ReadExisting().Contains("OK"))
                        {
                            status = PORT_STATUS.FOUND;
                            break;
                        }
                    }
                    Program.mainform.sp.Close();
                }
                catch
                {
                    status = PORT_STATUS.BUSY;
                }

                // FOUND or BUSY ends the search. NOFOUND moves on to the next rate, which takes
                // effect because the port was closed before BaudRate is changed.
                if ((status == PORT_STATUS.FOUND) || (status == PORT_STATUS.BUSY))
                {
                    break;
                }
            }

            return status;
        }

        /// <summary>
        /// The dele_* helpers are called from the scan thread. BeginInvoke queues the change on the
        /// UI thread without waiting, so each helper returns before the change is visible.
        /// </summary>
        private void dele_addlog(string str)
        {
            RTB_LOG.BeginInvoke(new MethodInvoker(() =>
            {
                RTB_LOG.AppendText(str);
            }));
        }

        /// <summary>
        /// SelectionFont is set before appending so the new text is bold or regular. The whole
        /// box's BackColor is replaced on every call, so the last call's color wins.
        /// </summary>
        private void dele_addtext(string str, bool is_caption, Color color)
        {
            RTB_TIP.BeginInvoke(new MethodInvoker(() =>
            {
                if (is_caption)
                {
                    RTB_TIP.SelectionFont = new Font("Verdana", 9.0f, FontStyle.Bold);
                }
                else
                {
                    RTB_TIP.SelectionFont = new Font("Verdana", 9.0f, FontStyle.Regular);
                }
                RTB_TIP.AppendText(str);
                RTB_TIP.BackColor = color;
            }));
        }

        private void dele_setokenable(string text)
        {
            BTN_OFFLINE.BeginInvoke(new MethodInvoker(() =>
            {
                BTN_OFFLINE.Text = text;
                BTN_OFFLINE.Enabled = true;
            }));
        }

        private void dele_settryenable()
        {
            BTN_TRY.BeginInvoke(new MethodInvoker(() =>
            {
                BTN_TRY.Enabled = true;
            }));
        }

        private void dele_setbtenable()
        {
            BTN_BLUETOOTH.BeginInvoke(new MethodInvoker(() =>
            {
                BTN_BLUETOOTH.Enabled = true;
            }));
        }

        private void dele_setokcolor()
        {
            BTN_OFFLINE.BeginInvoke(new MethodInvoker(() =>
            {
                BTN_OFFLINE.BackColor = SystemColors.ActiveCaption;
            }));
        }

        private void dele_setupdateenable(bool is_enable)
        {
            BTN_UPDATE.BeginInvoke(new MethodInvoker(() =>
            {
                BTN_UPDATE.Enabled = is_enable;
            }));
        }

        /// <summary>
        /// The button's BackColor serves as the connected flag. Only the success path sets
        /// ActiveCaption, which gives Yes; every other state gives No, meaning offline. Setting
        /// DialogResult closes the form when it is shown modally.
        /// </summary>
        private void BTN_OFFLINE_Click(object sender, EventArgs e)
        {
            if (BTN_OFFLINE.BackColor == SystemColors.ActiveCaption)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.No;
            }
        }

        private void BTN_TRY_Click(object sender, EventArgs e)
        {
            // A retry always scans every listed port and ignores any port given to the
            // constructor.
            try_connect(null);
        }

        private void BTN_BLUETOOTH_Click(object sender, EventArgs e)
        {
            // Subscribers run before the dialog closes with No.
            if (bt_click_event != null)
            {
                bt_click_event(this, null);
            }
            DialogResult = DialogResult.No;
        }

        private void BTN_UPDATE_Click(object sender, EventArgs e)
        {
            // Unlike the other buttons, this one raises its event but leaves the form open.
            if (update_click_event != null)
            {
                update_click_event(this, null);
            }
        }
    }
}
