/*
 * Main window of a desktop tool that talks to a tag reader over a serial or Bluetooth serial port,
 * keeps the reader's tags in a grid, and writes them out as CSV files or as NLIS request XML. The
 * constructor reads the baud rate, update address and last folder from the ini file. When the
 * window is first shown, the connection dialog runs; its events come back here to reconnect over
 * Bluetooth or to fetch a driver. Every reader exchange goes through the one shared SerialPort as
 * CR LF text lines: send_cmd sends a command and reads one answer, and read_list keeps reading
 * until an END line. After each change to the rows, refresh_grid renumbers them and decides which
 * toolbar buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace NorlaTro
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The single port every reader command uses. bt_connect changes PortName and BaudRate on
        /// it, and SerialPort does not allow a new port name while the port is open, so bt_connect
        /// closes it first.
        /// </summary>
        public SerialPort sp = new SerialPort();

        /// <summary>
        /// Set by SessionSelect to the id of the chosen session.
        /// </summary>
        public string selected_map_sessionid = string.Empty;

        /// <summary>
        /// NONE from upgrade_prepare until BTN_UPDATE_READER has sent the prepared file.
        /// </summary>
        public UPGRADE_RESULT upgrade_result = UPGRADE_RESULT.NONE;

        /// <summary>
        /// Path of the file that the next BTN_UPDATE_READER click sends. While it is empty, the
        /// click opens the update dialog instead.
        /// </summary>
        private string upgrade_file = string.Empty;

        private string update_url = string.Empty;

        /// <summary>
        /// The ini file lives in the working folder. It is read once in the constructor, and
        /// Record_Last_Path writes to it.
        /// </summary>
        private Ini ini = new Ini(Environment.CurrentDirectory + "/QM100_Config.ini");

        /// <summary>
        /// A BindingList, so entries added in BTN_CREATE_Click appear in DGV_TRANSACTIONS without
        /// rebinding the grid.
        /// </summary>
        private BindingList<Transaction> transactions = new BindingList<Transaction>();

        public MainForm()
        {
            InitializeComponent();

            this.Text = Program.tool_name + Program.tool_version;

            int baud_rate;
            // A missing or non-numeric Baudrate entry leaves Program.baud_rate at whatever value
            // it already holds.
            if (int.TryParse(ini.ReadValue("Settings", "Baudrate"), out baud_rate))
            {
                Program.baud_rate = baud_rate;
            }
            update_url = ini.ReadValue("Settings", "UpdateUrl").TrimEnd('/');
            // These settings are read only here; Record_Last_Path keeps LastPath current in both
            // the ini file and Program.
            Program.readerupdate_savepath = ini.ReadValue("Settings", "LastPath");

            // Replaces column 0's header with a check-box header; clicking it sets every row's
            // check box through check_all_rows.
            DataGridViewCheckBoxHeaderCell header = new DataGridViewCheckBoxHeaderCell();
            header.OnCheckBoxClicked += check_all_rows;
            DGV_TAGS.Columns[0].HeaderCell = header;

            // The combo box holds the NLIS_TYPE values themselves, so BTN_CREATE_Click can cast
            // SelectedItem straight back to the enum.
            CB_NLIS_TYPE.DataSource = Enum.GetValues(typeof(NLIS_TYPE));
            TB_EMAIL.Text = Program.email;
            DGV_TRANSACTIONS.DataSource = transactions;

            // Shows the state before the connection dialog has run; MainForm_Shown calls this
            // again once the dialog closes.
            show_conn_state();
        }

        /// <summary>
        /// The reader is looked for once, when the window is first shown. The scan's worker raises
        /// sp_connected_event when a reader answers; the Bluetooth and Update choices come back
        /// here.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            SP_Conn conn = new SP_Conn(null);
            // A successful scan only sets the flag here; the labels and buttons are refreshed
            // after the dialog returns.
            conn.sp_connected_event += (s, args) => Program.dev_connected = true;
            conn.bt_click_event += bt_connect;
            conn.update_click_event += update_driver;
            // Abort, which update_driver sets once the installer has started, closes the main
            // window instead of showing the connection state.
            if (conn.ShowDialog(this) == DialogResult.Abort)
            {
                Close();
                return;
            }
            show_conn_state();
        }

        private void show_conn_state()
        {
            if (Program.dev_connected)
            {
                // Any connection type other than BT is shown as "Serial Port".
                LB_CONN.Text = string.Format("Connected ({0})", Program.conn_type == CONN_TYPE.BT ? "Bluetooth" : "Serial Port");
                LB_VERSION.Text = "Version: " + Program.software_version;
                LB_SN.Text = "Serial Number: " + Program.serial_number;
            }
            else
            {
                LB_CONN.Text = "Offline";
                LB_VERSION.Text = LB_SN.Text = string.Empty;
            }
            refresh_grid();
        }

        #region reader protocol
        /// <summary>
        /// Opens the port only when it is closed, so a second call on an open port just empties the
        /// input buffer. Open can fail, for example on a missing or busy port, and that failure
        /// becomes false.
        /// </summary>
        public bool sp_open()
        {
            try
            {
                if (!sp.IsOpen)
                {
                    // NewLine applies to both WriteLine and ReadLine: commands go out ending in CR
                    // LF, and answers are split at CR LF. The 2000 ms ReadTimeout limits every
                    // ReadLine in the protocol methods.
                    sp.NewLine = "\r\n";
                    sp.ReadTimeout = 2000;
                    sp.Open();
                }
                // Answers to the scan's extra AUTH probes may still wait in the buffer.
                sp.DiscardInBuffer();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void sp_close()
        {
            try
            {
                // Any exception from Close is swallowed, so callers can close without first
                // checking whether the port is open.
                sp.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends one command line and reads one answer line; false when the port is closed or the
        /// reader does not answer in time.
        /// </summary>
        private bool send_cmd(string cmd, ref string answer)
        {
            try
            {
                // A closed port, a write error or the 2 s read timeout all land in the catch and
                // return false, leaving answer unchanged.
                sp.WriteLine(cmd);
                answer = sp.ReadLine().Trim();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the lines the reader answers to cmd up to its END line.
        /// </summary>
        private bool read_list(string cmd, List<string> lines)
        {
            string line = string.Empty;
            if (!send_cmd(cmd, ref line))
            {
                return false;
            }
            // The first answer line is already the first item, so an immediate END gives an empty
            // list and true. A timeout partway through returns false but leaves the lines read so
            // far in lines.
            while (line != "END")
            {
                lines.Add(line);
                try
                {
                    line = sp.ReadLine().Trim();
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// These wrappers pass back the trimmed answer text as it is. Only a transport failure
        /// makes them return false; the content of the answer never does.
        /// </summary>
        public bool get_sw(ref string version)
        {
            return send_cmd("VER", ref version);
        }

        public bool get_rfsw(ref string version)
        {
            return send_cmd("RFVER", ref version);
        }

        public bool get_btsw(ref string version)
        {
            return send_cmd("BTVER", ref version);
        }

        public bool get_sn(ref string serial_number)
        {
            return send_cmd("SN", ref serial_number);
        }

        public bool get_displayformat(ref int display_format)
        {
            string answer = string.Empty;
            // Also returns false when the answer is not an integer; in that case TryParse sets
            // display_format to 0.
            return send_cmd("DISPFMT", ref answer) && int.TryParse(answer, out display_format);
        }

        public bool set_date()
        {
            string answer = string.Empty;
            // The invariant culture keeps '/' and ':' literal, so a PC whose culture uses '.' as
            // the date separator still sends slashes. Only an exact OK answer counts as success.
            return send_cmd("DATE " + DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), ref answer) && answer == "OK";
        }

        public bool set_time()
        {
            string answer = string.Empty;
            return send_cmd("TIME " + DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture), ref answer) && answer == "OK";
        }

        /// <summary>
        /// Returns whether the command went through; test_state tells whether the reader
        /// answered OK.
        /// </summary>
        public bool auth_test(ref bool test_state)
        {
            string answer = string.Empty;
            bool ret = send_cmd("AUTH", ref answer);
            // A transport failure gives false for both results. Any answer other than OK returns
            // true with test_state false, so callers must check both values, as bt_connect does.
            test_state = ret && answer == "OK";
            return ret;
        }
        #endregion

        #region Bluetooth and driver update
        /// <summary>
        /// The Bluetooth serial link named in the Windows serial map, or null.
        /// </summary>
        private string get_bt_port()
        {
            // The values under this key map device names to COM port names. The first value name
            // containing BthModem wins, and its data is the port name.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
            {
                if (key != null)
                {
                    foreach (string name in key.GetValueNames())
                    {
                        if (name.Contains("BthModem"))
                        {
                            return key.GetValue(name).ToString();
                        }
                    }
                }
            }
            return null;
        }

        public bool check_bt_supported()
        {
            return get_bt_port() != null;
        }

        private void bt_connect(object sender, EventArgs e)
        {
            sp_close();
            sp.PortName = get_bt_port();
            sp.BaudRate = Program.baud_rate;
            bool test_state = false;
            // The calls run in order and stop at the first failure: open, AUTH answered OK, then
            // the versions and serial number are read straight into Program's fields. The fields
            // after the failing call keep their old values.
            Program.dev_connected = sp_open() && auth_test(ref test_state) && test_state
                && get_sw(ref Program.software_version) && get_rfsw(ref Program.rf_software_version)
                && get_btsw(ref Program.bt_software_version) && get_sn(ref Program.serial_number);
            if (Program.dev_connected)
            {
                Program.conn_type = CONN_TYPE.BT;
            }
            else
            {
                // On failure the port is closed, so it is not left open on a link that did not
                // authenticate.
                sp_close();
                new NewMessageBox("Failed to connect to the Reader via Bluetooth", "Warning", false).ShowDialog();
            }
        }

        /// <summary>
        /// Downloads the driver installer into the current directory, starts it and closes the
        /// program, since the PC needs a restart; SP_Conn deletes the file on the next start. The
        /// dialog closes with Abort and the main window then closes, so the program ends from its
        /// own message loop.
        /// </summary>
        private void update_driver(object sender, EventArgs e)
        {
            // The installer is saved in the working folder, next to the ini file; an existing file
            // of that name is overwritten.
            string setup_path = Path.Combine(Environment.CurrentDirectory, "GarbeVo_Setup.exe");
            try
            {
                using (NewWebClient client = new NewWebClient())
                {
                    client.Timeout = 10000;
                    client.DownloadFile(update_url + "/GarbeVo_Setup.exe", setup_path);
                }
                Process.Start(setup_path);
            }
            catch
            {
                // Returning here leaves the connection dialog open, because only a successful
                // download and start sets its DialogResult below.
                new NewMessageBox("Failed to download the driver update", "Warning", false).ShowDialog();
                return;
            }
            ((Form)sender).DialogResult = DialogResult.Abort;
        }
        #endregion

        #region firmware update
        /// <summary>
        /// Lists the files of the update website's folder for the reader's model and the type.
        /// </summary>
        public bool get_website_filenames(string software_version, UPDATE_TYPE type, ref List<string> file_names)
        {
            try
            {
                // The model is the version text before its first underscore, so "M1_2.0" gives
                // "M1". A version without '_' makes IndexOf return -1, Substring throws, and the
                // method returns false.
                string model = software_version.Substring(0, software_version.IndexOf("_"));
                string page;
                using (NewWebClient client = new NewWebClient())
                {
                    client.Timeout = 10000;
                    // The trailing slash requests the folder itself, whose listing page is then
                    // searched for links.
                    page = client.DownloadString(string.Format("{0}/{1}/{2}/", update_url, model, type));
                }
                // file_names is only replaced after the page has downloaded, so on failure the
                // caller's list stays as it was.
                file_names = new List<string>();
                // Only href values without a quote, '/' or '?' are kept, which drops subfolders,
                // absolute paths and links with a query. The name is then unescaped, so
                // href="fw%201.bin" yields "fw 1.bin".
                foreach (Match match in Regex.Matches(page, "href=\"([^\"/?]+)\""))
                {
                    file_names.Add(Uri.UnescapeDataString(match.Groups[1].Value));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool get_website_file(UPDATE_TYPE type, string file_name, string save_path)
        {
            try
            {
                // The model always comes from the connected reader's version, not from a parameter
                // as in get_website_filenames.
                string model = Program.software_version.Substring(0, Program.software_version.IndexOf("_"));
                using (NewWebClient client = new NewWebClient())
                {
                    client.Timeout = 30000;
                    // The file keeps its server name inside save_path. The timeout here is 30 s,
                    // against 10 s for the listing.
                    client.DownloadFile(string.Format("{0}/{1}/{2}/{3}", update_url, model, type, file_name), Path.Combine(save_path, file_name));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Record_Last_Path(string path)
        {
            Program.readerupdate_savepath = path;
            // Also written to the ini file, so the next start opens file dialogs in this folder.
            ini.WriteValue("Settings", "LastPath", path);
        }

        public void upgrade_prepare(string file)
        {
            upgrade_file = file;
            // Reset so that a caller waiting on upgrade_result does not see the previous install's
            // outcome.
            upgrade_result = UPGRADE_RESULT.NONE;
        }

        /// <summary>
        /// Opens the update dialog, or, after upgrade_prepare, sends the prepared file to the
        /// reader. ReaderUpdate clicks it from its worker thread and waits for upgrade_result.
        /// </summary>
        private void BTN_UPDATE_READER_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(upgrade_file))
            {
                // Shown without blocking: Mono disables the owner of a modal dialog, and the
                // dialog could then not click this button to install.
                if (!Application.OpenForms.OfType<ReaderUpdate>().Any())
                {
                    new ReaderUpdate().Show(this);
                }
                return;
            }

            string file = upgrade_file;
            // Cleared before sending, so each prepared file is sent once and the next click opens
            // the dialog again, even if this send fails.
            upgrade_file = string.Empty;
            string answer = string.Empty;
            try
            {
                byte[] data = File.ReadAllBytes(file);
                // A header line carries the bare file name and the byte count: "C:\fw\a.bin" of
                // 1024 bytes sends "UPGRADE a.bin 1024". The raw bytes follow, then one answer
                // line is awaited within ReadTimeout.
                sp.WriteLine(string.Format("UPGRADE {0} {1}", file.Substring(file.LastIndexOfAny(new char[] { '\\', '/' }) + 1), data.Length));
                sp.Write(data, 0, data.Length);
                answer = sp.ReadLine().Trim();
            }
            catch
            {
            }
            // An exception leaves answer empty, so read, write and timeout errors all report FAIL.
            upgrade_result = answer == "OK" ? UPGRADE_RESULT.SUCCESS : UPGRADE_RESULT.FAIL;
        }
        #endregion

        #region tag sessions
        /// <summary>
        /// Renumbers the rows and enables the toolbar from one Button_State.
        /// </summary>
        private void refresh_grid()
        {
            foreach (DataGridViewRow row in DGV_TAGS.Rows)
            {
                // Column 1 holds the 1-based row number: add_row puts 0 there, and this loop fills
                // in the real number.
                row.Cells[1].Value = row.Index + 1;
            }

            Button_State state = new Button_State();
            state.download = state.upload = Program.dev_connected;
            // Save, delete and clear need at least one row; restore and setup are always enabled;
            // download and upload follow the connection flag.
            state.save = state.delete = state.clear = DGV_TAGS.Rows.Count > 0;
            state.restore = state.setup = true;

            BTN_SAVE.Enabled = state.save;
            BTN_DOWNLOAD.Enabled = state.download;
            BTN_CLEAR.Enabled = state.clear;
            BTN_DELETE.Enabled = state.delete;
            BTN_RESTORE.Enabled = state.restore;
            BTN_UPLOAD.Enabled = state.upload;
            BTN_SETUP.Enabled = state.setup;
        }

        private void add_row(string session_id, string session_name, DateTime date_time, string uf1, string uf2, string uf3, string uf4, string tag_no)
        {
            // Column layout: 0 check box, 1 row number, 2 session id, 3 session name, 4 time as
            // text in Program.time_format, 5 to 8 UF1 to UF4, 9 tag number.
            DGV_TAGS.Rows.Add(false, 0, session_id, session_name, date_time.ToString(Program.time_format, CultureInfo.InvariantCulture), uf1, uf2, uf3, uf4, tag_no);
        }

        private void check_all_rows(object sender, DataGridViewCheckBoxHeaderCellEventArgs e)
        {
            // Ends the current edit first, so the values written below are not replaced when a
            // pending edit commits.
            DGV_TAGS.EndEdit();
            foreach (DataGridViewRow row in DGV_TAGS.Rows)
            {
                row.Cells[0].Value = e.Checked;
            }
        }

        private void DGV_TAGS_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box click counts at once, not only when the cell is left.
            DGV_TAGS.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Reads the reader's session list and lets the user pick one into selected_map_sessionid.
        /// </summary>
        private bool select_session(ref Reader_Header header)
        {
            List<string> lines = new List<string>();
            if (!read_list("SESSIONS", lines))
            {
                new NewMessageBox("Failed to read the sessions from the Reader", "Warning", false).ShowDialog();
                return false;
            }
            if (lines.Count == 0)
            {
                new NewMessageBox("There is no session on the Reader", "Warning", false).ShowDialog();
                return false;
            }

            // Each line the reader lists becomes one Reader_Header, and SessionSelect shows them
            // as "Session <id>".
            List<Reader_Header> headers = lines.ConvertAll(line => new Reader_Header(line));
            new SessionSelect(headers.ConvertAll(h => "Session " + h.Session_ID).ToArray(), this).ShowDialog(this);
            // The chosen header is matched by exact Session_ID text against the id that
            // SessionSelect stored.
            header = headers.Find(h => h.Session_ID == selected_map_sessionid);
            return true;
        }

        private void BTN_DOWNLOAD_Click(object sender, EventArgs e)
        {
            Reader_Header header = new Reader_Header();
            if (!select_session(ref header))
            {
                return;
            }

            List<string> lines = new List<string>();
            if (!read_list("TAGS " + header.Session_ID, lines))
            {
                new NewMessageBox("Failed to download the session", "Warning", false).ShowDialog();
                return;
            }

            // The headers of columns 5 to 8 take the session's user-field names. The new rows are
            // added after any rows already in the grid.
            DGV_TAGS.Columns[5].HeaderText = header.Session_UF1;
            DGV_TAGS.Columns[6].HeaderText = header.Session_UF2;
            DGV_TAGS.Columns[7].HeaderText = header.Session_UF3;
            DGV_TAGS.Columns[8].HeaderText = header.Session_UF4;
            foreach (string line in lines)
            {
                string[] fields = line.Split(',');
                // Field 0 is the tag, 1 the time as yyyy/MM/dd HH:mm:ss, and 2 to 5 are UF1 to
                // UF4. A line with fewer than six fields or another time layout throws here.
                add_row(header.Session_ID, header.Session_Name, DateTime.ParseExact(fields[1], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture), fields[2], fields[3], fields[4], fields[5], fields[0]);
            }
            refresh_grid();
        }

        private void BTN_UPLOAD_Click(object sender, EventArgs e)
        {
            Reader_Header header = new Reader_Header();
            if (!select_session(ref header))
            {
                return;
            }

            string answer = string.Empty;
            try
            {
                // A header line with the row count, then one line for every grid row (not only the
                // checked ones). A single answer line after the last row decides success.
                sp.WriteLine(string.Format("UPLOAD {0} {1}", header.Session_ID, DGV_TAGS.Rows.Count));
                foreach (DataGridViewRow row in DGV_TAGS.Rows)
                {
                    // Every row is sent under the chosen session's id, which is passed to Tag_Row
                    // in place of the row's own.
                    Tag_Row tag = new Tag_Row(row, header.Session_ID);
                    sp.WriteLine(string.Join(",", tag.Tag_NO, tag.Date_Time, tag.UF1, tag.UF2, tag.UF3, tag.UF4));
                }
                answer = sp.ReadLine().Trim();
            }
            catch
            {
            }

            if (answer == "OK")
            {
                new NewMessageBox(string.Format("{0} tags uploaded to Session {1}", DGV_TAGS.Rows.Count, header.Session_ID), "Message", true).ShowDialog();
            }
            else
            {
                new NewMessageBox("Failed to upload the tags", "Warning", false).ShowDialog();
            }
        }

        /// <summary>
        /// One line per row of Tag_Row's fields: session, tag, yyyyMMddHHmmss, UF1 to UF4.
        /// </summary>
        private void BTN_SAVE_Click(object sender, EventArgs e)
        {
            string file = ask_file(new SaveFileDialog(), "CSV files (*.csv)|*.csv", string.Empty);
            if (file == null)
            {
                return;
            }

            using (StreamWriter sw = new StreamWriter(file))
            {
                foreach (DataGridViewRow row in DGV_TAGS.Rows)
                {
                    // Saving keeps each row's own session id from column 2.
                    Tag_Row tag = new Tag_Row(row, row.Cells[2].Value.ToString());
                    sw.WriteLine(string.Join(",", tag.Session_ID, tag.Tag_NO, tag.Date_Time, tag.UF1, tag.UF2, tag.UF3, tag.UF4));
                }
            }
        }

        private void BTN_RESTORE_Click(object sender, EventArgs e)
        {
            string file = ask_file(new OpenFileDialog(), "CSV files (*.csv)|*.csv", string.Empty);
            if (file == null)
            {
                return;
            }

            foreach (string line in File.ReadAllLines(file))
            {
                string[] fields = line.Split(',');
                // Reads the layout BTN_SAVE_Click writes: 0 session, 1 tag, 2 a 14-digit
                // yyyyMMddHHmmss time, 3 to 6 UF1 to UF4. The session name is not saved, so it
                // comes back empty. Restored rows are added to the existing ones.
                add_row(fields[0], string.Empty, DateTime.ParseExact(fields[2], "yyyyMMddHHmmss", CultureInfo.InvariantCulture), fields[3], fields[4], fields[5], fields[6], fields[1]);
            }
            refresh_grid();
        }

        private void BTN_DELETE_Click(object sender, EventArgs e)
        {
            if (new NewMessageBox("Delete the checked rows?").ShowDialog() != DialogResult.Yes)
            {
                return;
            }
            // Ends the edit so a check box just clicked counts. checked_rows copies the rows into
            // a list first, because removing rows while enumerating DGV_TAGS.Rows itself would
            // change that collection.
            DGV_TAGS.EndEdit();
            foreach (DataGridViewRow row in checked_rows())
            {
                DGV_TAGS.Rows.Remove(row);
            }
            refresh_grid();
        }

        private void BTN_CLEAR_Click(object sender, EventArgs e)
        {
            if (new NewMessageBox("Clear all rows?").ShowDialog() != DialogResult.Yes)
            {
                return;
            }
            DGV_TAGS.Rows.Clear();
            refresh_grid();
        }

        private void BTN_SETUP_Click(object sender, EventArgs e)
        {
            // The old format is kept so column 4 can be reparsed after SelectCountry may change
            // Program.time_format. Each cell's text is converted from the old layout to the new
            // one, for example swapping day and month.
            string old_format = Program.time_format;
            new SelectCountry().ShowDialog(this);
            foreach (DataGridViewRow row in DGV_TAGS.Rows)
            {
                row.Cells[4].Value = DateTime.ParseExact(row.Cells[4].Value.ToString(), old_format, CultureInfo.InvariantCulture).ToString(Program.time_format, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Asks for a file, opening at the last path and keeping the chosen folder as the last
        /// path; null when the user cancels.
        /// </summary>
        private string ask_file(FileDialog dialog, string filter, string file_name)
        {
            dialog.Filter = filter;
            dialog.InitialDirectory = Program.readerupdate_savepath;
            dialog.FileName = file_name;
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return null;
            }
            // The folder of the chosen file becomes the last path for every later file dialog.
            Record_Last_Path(Path.GetDirectoryName(dialog.FileName));
            return dialog.FileName;
        }

        private List<DataGridViewRow> checked_rows()
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in DGV_TAGS.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false.
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    rows.Add(row);
                }
            }
            return rows;
        }
        #endregion

        #region NLIS request files
        /// <summary>
        /// Writes the chosen request type from the checked rows' tags; REPLACE takes them in
        /// pairs, old tag then new tag.
        /// </summary>
        private void BTN_CREATE_Click(object sender, EventArgs e)
        {
            DGV_TAGS.EndEdit();
            NLIS_TYPE type = (NLIS_TYPE)CB_NLIS_TYPE.SelectedItem;
            // Column 9 holds the tag number; tags keep grid order, which the REPLACE pairing
            // depends on.
            List<string> tags = checked_rows().ConvertAll(row => row.Cells[9].Value.ToString());
            // With REPLACE, four checked rows A, B, C, D become A→B and C→D. An odd count stops
            // here, before the file dialog opens.
            if (type == NLIS_TYPE.REPLACE && tags.Count % 2 != 0)
            {
                new NewMessageBox("Check the tags in pairs, each old tag followed by its new tag", "Warning", false).ShowDialog();
                return;
            }

            string file = ask_file(new SaveFileDialog(), "XML files (*.xml)|*.xml", type + ".xml");
            if (file == null)
            {
                return;
            }

            // TB_EMAIL starts from Program.email in the constructor; the entered values are stored
            // back into Program here.
            Program.user_name = TB_USER.Text;
            Program.password = TB_PASSWORD.Text;
            Program.email = TB_EMAIL.Text;
            Program.pic_code = TB_PIC.Text;
            switch (type)
            {
                case NLIS_TYPE.P2P:
                    NLIS_Xml.NLIS_Xml_Transfer(Program.user_name, Program.password, Program.email, file, Program.pic_code, TB_BUYER_PIC.Text, DTP_TRANSFER.Value, tags);
                    break;
                case NLIS_TYPE.THIRDPARTY:
                    NLIS_Xml.NLIS_Xml_Thirdparty(Program.user_name, Program.password, Program.email, file, Program.pic_code, TB_BUYER_PIC.Text, DTP_TRANSFER.Value, tags, TB_LEVEL.Text, TB_FIRSTNAME.Text, TB_LASTNAME.Text);
                    break;
                case NLIS_TYPE.BUCKET:
                    NLIS_Xml.NLIS_Xml_Bucket(Program.user_name, Program.password, Program.email, file, Program.pic_code);
                    break;
                case NLIS_TYPE.BEAST:
                    NLIS_Xml.NLIS_Xml_Beast(Program.user_name, Program.password, Program.email, file, tags);
                    break;
                case NLIS_TYPE.REPLACE:
                    Dictionary<string, string> pairs = new Dictionary<string, string>();
                    for (int i = 0; i < tags.Count; i += 2)
                    {
                        // A repeated old tag keeps only its last new tag, because the indexer
                        // overwrites the earlier entry.
                        pairs[tags[i]] = tags[i + 1];
                    }
                    NLIS_Xml.NLIS_Xml_Replace(Program.user_name, Program.password, Program.email, file, DTP_TRANSFER.Value, pairs);
                    break;
            }
            // The log entry is added only after the writer returns, so an exception from NLIS_Xml
            // leaves no entry.
            transactions.Add(new Transaction(DateTime.Now.ToString(Program.time_format, CultureInfo.InvariantCulture), file, type));
        }
        #endregion
    }
}
