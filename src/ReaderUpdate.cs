/*
 * Checks the reader's mainboard, RF and Bluetooth firmware versions against file names listed on
 * the update server, and lets the user download the newer files or download and install them. When
 * the dialog is shown, fun_check runs on a background thread, reads the versions through
 * Program.mainform, and fills the checked list with entries shaped "Mainboard:file", "RF:file" or
 * "Bluetooth:file". The download buttons collect the checked entries, ask for a folder that goes
 * into save_path, and start download_fun on another thread, which splits each entry at its first
 * colon. Worker-thread changes to controls go through the dele_ helpers, and the form closes
 * itself when a worker finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace NorlaTro
{
    public partial class ReaderUpdate : Form
    {
        // Has Auto-Install Firmware upgrade Function
        private bool auto_install = false;
 
        /// <summary>
        /// Folder chosen in BTN_DL_ONLY_Click or BTN_DL_INSTALL_Click. It is set before
        /// download_fun starts, and every download target and install path is built from it.
        /// </summary>
        private string save_path = string.Empty;
        public ReaderUpdate()
        {
            InitializeComponent();

            // With no control box the dialog closes only through BTN_DL_LATER or the dele_close()
            // calls in the worker methods.
            this.ControlBox = false;
        }

        /// <summary>
        /// Puts the dialog in a waiting state: the list and all three buttons stay hidden until
        /// fun_check reports what it found.
        /// </summary>
        private void ReaderUpdate_Load(object sender, EventArgs e)
        {
            LB_TIP.Text = "Checking online for latest updates. Please wait...";
            CHECKLB_TIPS.Visible = false;
            this.BTN_DL_LATER.Visible = this.BTN_DL_ONLY.Visible = this.BTN_DL_INSTALL.Visible = false;
 
            CHECKLB_TIPS.Items.Clear();
        }
        
        /// <summary>
        /// Starting the check here means the window handle already exists when fun_check queues its
        /// BeginInvoke calls, which need one. IsBackground keeps this thread from holding the
        /// process open.
        /// </summary>
        private void ReaderUpdate_Shown(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(this.fun_check));
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs on a worker thread. Each section that finds a newer file adds one list entry. The
        /// local dictionary only counts them, to choose between revealing the buttons and calling
        /// dele_noupdate.
        /// </summary>
        private void fun_check()
        {
            // 1. Identify if the current version need upgrade
            // 2. Sync the local file info with web server file
            bool ret = true;
            // Only get_sw's result gates the check. The RF and Bluetooth reads are not assigned to
            // ret, and an empty RF or Bluetooth version later just skips that section.
            if (ret)
                ret = Program.mainform.get_sw(ref Program.software_version);
            if (ret)
                Program.mainform.get_rfsw(ref Program.rf_software_version);
            if (ret)
                Program.mainform.get_btsw(ref Program.bt_software_version);

            // A failed mainboard read ends the dialog: the warning is dismissed first, then the
            // close is queued.
            if (!ret)
            {
                var msg = new NewMessageBox("Failed to read the reader firmware version", "Warning", false);
                msg.ShowDialog();
                dele_close();
                return;
            }
            // Mainboard versions below these floors, by string comparison, are reported as having
            // no update, and no server lookup is made. For example, "G100_R00A08V09" compares
            // lower than "G100_R00A09V04" at '8' against '9'.
            if ((Program.software_version.StartsWith("G100") && string.Compare(Program.software_version, "G100_R00A09V04") < 0) ||
               (Program.software_version.StartsWith("M150") && string.Compare(Program.software_version, "M150_R10A03V03") < 0))
            {
                dele_noupdate();

                return;
            }
            // Keyed by type, and each type is added at most once, so Add never meets a duplicate
            // key.
            Dictionary<UPDATE_TYPE, string> updates = new Dictionary<UPDATE_TYPE, string>();
            List<string> version_list = new List<string>();
            // version_list is reused for all three lookups, and each section replaces it with its
            // own filtered copy.
            ret = Program.mainform.get_website_filenames(Program.software_version, UPDATE_TYPE.MAINBOARD, ref version_list);
            if (ret)
            {
                List<string> lst = new List<string>();
                if (version_list.Count > 0)
                {
                    // The model is the text before the first underscore, e.g. "G100" from
                    // "G100_R00A09V04". Server names for other models are dropped.
                    var model = Program.software_version.Substring(0, Program.software_version.IndexOf("_"));
                    foreach (var version in version_list)
                    {
                        if (version.StartsWith(model))
                        {
                            lst.Add(version);
                        }
                    }
                }

                version_list = lst;

                if (version_list.Count > 0)
                {
                    // Sorting and then reversing puts the greatest name by string order first, and
                    // only that name is compared. For example, of "G100_R00A09V04.enc" and
                    // "G100_R00A10V01.enc", the second comes first.
                    version_list.Sort();
                    version_list.Reverse();
                    /* String comparison */
                    Trace.WriteLine("server:" + version_list[0]);
                    Trace.WriteLine("local:" + Program.software_version);
                    // The local version gets ".enc" appended, so a server file
                    // "G100_R00A09V04.enc" compares equal to the installed "G100_R00A09V04" and is
                    // not offered. Only a strictly greater name is listed.
                    if (string.Compare(version_list[0], Program.software_version + ".enc") > 0)
                    {
                        updates.Add(UPDATE_TYPE.MAINBOARD, version_list[0]);
                        // The "Mainboard:" prefix is what download_fun matches to pick the
                        // download type and to name the install step.
                        dele_additem(string.Format("Mainboard:{0}", version_list[0]));
                    }
                }
            }
            // Runs only if an RF version was read and the earlier lookups succeeded. A false ret
            // from the mainboard lookup skips both the RF and Bluetooth sections.
            if (!string.IsNullOrEmpty(Program.rf_software_version))
            {
                if (ret)
                    ret = Program.mainform.get_website_filenames(Program.software_version, UPDATE_TYPE.RF, ref version_list);
                if (ret)
                {
                    List<string> lst = new List<string>();
                    if (version_list.Count > 0)
                    {
                        // The RF model prefix is cut from the RF version, the same way as the
                        // mainboard one.
                        var model = Program.rf_software_version.Substring(0, Program.rf_software_version.IndexOf("_"));
                        foreach (var version in version_list)
                        {
                            if (version.StartsWith(model))
                            {
                                lst.Add(version);
                            }
                        }
                    }

                    version_list = lst;

                    if (version_list.Count > 0)
                    {
                        version_list.Sort();
                        version_list.Reverse();


                        /* String comparison */
                        Trace.WriteLine("server:" + version_list[0]);
                        Trace.WriteLine("local:" + Program.rf_software_version);
                        // Same rule as the mainboard: ".enc" is appended to the local RF version
                        // before the greater-than test.
                        if (string.Compare(version_list[0], Program.rf_software_version + ".enc") > 0)
                        {
                            updates.Add(UPDATE_TYPE.RF, version_list[0]);
                            dele_additem(string.Format("RF:{0}", version_list[0]));
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(Program.bt_software_version))
            {
                if (ret)
                    ret = Program.mainform.get_website_filenames(Program.software_version, UPDATE_TYPE.BT, ref version_list);
                if (ret)
                {
                    List<string> lst = new List<string>();
                    if (version_list.Count > 0)
                    {
                        foreach (var version in version_list)
                        {
                            // Bluetooth files are not filtered by model. Any name starting with
                            // "YH_" and ending with ".bin" qualifies.
                            if (version.StartsWith("YH_") && version.EndsWith(".bin"))

                            {
                                lst.Add(version);
                            }
                        }
                    }

                    version_list = lst;
                    if (version_list.Count > 0)
                    {
                        version_list.Sort();
                        version_list.Reverse();
                        /* String comparison */
                        Trace.WriteLine("server:" + version_list[0]);
                        Trace.WriteLine("local:" + Program.bt_software_version);
                        // The compared version is the text between the first '-' and ".bin". For
                        // example, "YH_x-V2.bin" gives start 5 and end 7, so "V2", which must be
                        // greater than the local Bluetooth version.
                        int version_start = version_list[0].IndexOf("-") + 1;
                        int version_end = version_list[0].IndexOf(".bin");
                        if (string.Compare(version_list[0].Substring(version_start, version_end - version_start), Program.bt_software_version) > 0)
                        {
                            updates.Add(UPDATE_TYPE.BT, version_list[0]);
                            dele_additem(string.Format("Bluetooth:{0}", version_list[0]));
                        }
                    }
                }
            }

            // Reveals the list and all three buttons. This queued change runs after the earlier
            // dele_additem calls, so the entries are already in the list.
            if (updates.Count > 0)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    LB_TIP.Text = "The following firmware update(s) are available:";
                    CHECKLB_TIPS.Visible = true;
                    this.BTN_DL_LATER.Visible = this.BTN_DL_ONLY.Visible = this.BTN_DL_INSTALL.Visible = true;
                }));
            }
            else
            {
                // When nothing newer is found, or a lookup failed, the dialog stays open showing
                // only the relabelled Exit button.
                dele_noupdate();
            }
        }

        /// <summary>
        /// Also acts as the Exit button that dele_noupdate sets up.
        /// </summary>
        private void BTN_DL_LATER_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Collects the checked entry strings unchanged, prefixes included, because download_fun
        /// reads the type from them.
        /// </summary>
        private void BTN_DL_ONLY_Click(object sender, EventArgs e)
        {
            List<string> selected_firmwares = new List<string>();

            for (int i = 0; i < CHECKLB_TIPS.Items.Count; ++i)
            {
                if (CHECKLB_TIPS.GetItemChecked(i))
                    selected_firmwares.Add(CHECKLB_TIPS.Items[i].ToString());
            }
            if (selected_firmwares.Count == 0)
            {
                var msg = new NewMessageBox("No firmware selected", "Warning", false);
                msg.ShowDialog();
                return;
            }

            // Get download path
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.Description = "Select folder to save";

            // The last saved folder in Program.readerupdate_savepath is offered first, with the
            // current directory as the fallback.
            if (!string.IsNullOrEmpty(Program.readerupdate_savepath))
                folder.SelectedPath = Program.readerupdate_savepath;
            else
                folder.SelectedPath = Environment.CurrentDirectory;

            // Cancelling the folder dialog, or getting back an empty path, shows a warning and
            // returns without starting a download.
            if (folder.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(folder.SelectedPath))
                {
                    var msg = new NewMessageBox("Select the folder to save firmwares first", "Warning", false);
                    msg.ShowDialog();

                    return;
                }
                // The folder is kept in the field for download_fun, stored in the shared Program
                // setting, and passed to Record_Last_Path.
                save_path = folder.SelectedPath;
                Program.readerupdate_savepath = save_path;


                Program.mainform.Record_Last_Path(save_path);


            }
            else
            {
                var msg = new NewMessageBox("Select the folder to save firmwares first", "Warning", false);
                msg.ShowDialog();

                return;
            }
            // The worker receives the list as its object argument. auto_install is left false
            // here, so the files are only downloaded.
            Thread thread = new Thread(new ParameterizedThreadStart(download_fun));
            thread.IsBackground = true;
            thread.Start(selected_firmwares);
        }

        /// <summary>
        /// Uses the same selection and folder steps as BTN_DL_ONLY_Click, preceded by a check that
        /// the main form's serial port is open. If the port is closed, the method warns and returns
        /// before anything else happens.
        /// </summary>
        private void BTN_DL_INSTALL_Click(object sender, EventArgs e)
        {
            // Add if the port is connected
            if (!(Program.mainform.sp.IsOpen))
            {
                var msg = new NewMessageBox("Serial port is not connected, firmware cannot be upgraded", "Warning", false);
                msg.ShowDialog();
                return;
            }

            List<string> selected_firmwares = new List<string>();

            for (int i = 0; i < CHECKLB_TIPS.Items.Count; ++i)
            {
                if (CHECKLB_TIPS.GetItemChecked(i))
                    selected_firmwares.Add(CHECKLB_TIPS.Items[i].ToString());
            }
            if (selected_firmwares.Count == 0)
            {
                var msg = new NewMessageBox("No firmware selected", "Warning", false);
                msg.ShowDialog();
                return;
            }
            // Get download path
            FolderBrowserDialog folder = new FolderBrowserDialog();
            folder.Description = "Select folder to save";

            if (!string.IsNullOrEmpty(Program.readerupdate_savepath))
                folder.SelectedPath = Program.readerupdate_savepath;
            else
                folder.SelectedPath = Environment.CurrentDirectory;

            if (folder.ShowDialog() == DialogResult.OK)
            {
                if (string.IsNullOrEmpty(folder.SelectedPath))
                {
                    var msg = new NewMessageBox("Select the folder to save firmwares first", "Warning", false);
                    msg.ShowDialog();

                    return;
                }
                save_path = folder.SelectedPath;
                Program.readerupdate_savepath = save_path;

                Program.mainform.Record_Last_Path(save_path);


            }
            else
            {
                var msg = new NewMessageBox("Select the folder to save firmwares first", "Warning", false);
                msg.ShowDialog();

                return;
            }
            // This flag tells download_fun to install once every file has downloaded. It is set
            // only once a folder is chosen, so a cancelled install leaves download only as it was.
            auto_install = true;
            Thread thread = new Thread(new ParameterizedThreadStart(download_fun));
            thread.IsBackground = true;
            thread.Start(selected_firmwares);
        }

        /// <summary>
        /// Runs on a worker thread started by either download button. The controls are disabled
        /// first, so no second worker can be started from this dialog. Every selected file is then
        /// downloaded, and installing begins only after all downloads succeed.
        /// </summary>
        private void download_fun(object obj)
        {
            List<string> firmwares = obj as List<string>;
            bool ret = false;
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.BTN_DL_LATER.Enabled = this.BTN_DL_ONLY.Enabled = this.BTN_DL_INSTALL.Enabled = false;
                CHECKLB_TIPS.Enabled = false;
            }));
            // download all firmwares first
            foreach (var firmware in firmwares)
            {
                // The file name is everything after the first colon, e.g. "RF:abc.enc" gives
                // "abc.enc".
                var file_name = firmware.Substring(firmware.IndexOf(":") + 1);
                if (firmware.StartsWith("Mainboard:"))
                {
                    dele_settip("Downloading Mainboard Firmware, please wait...");
                    ret = Program.mainform.get_website_file(UPDATE_TYPE.MAINBOARD, file_name, save_path);
                }
                else if (firmware.StartsWith("RF:"))
                {
                    dele_settip("Downloading RF Firmware, please wait...");
                    ret = Program.mainform.get_website_file(UPDATE_TYPE.RF, file_name, save_path);
                }
                else if (firmware.StartsWith("Bluetooth:"))
                {
                    dele_settip("Downloading Bluetooth Firmware, please wait...");
                    ret = Program.mainform.get_website_file(UPDATE_TYPE.BT, file_name, save_path);
                }

                // The first failed download stops the loop, so later files are not fetched and
                // nothing is installed.
                if (!ret)
                    break;
            }
            if (ret)
            {
                if (auto_install)
                {
                    // Install all firmwares only when download success
                    auto_install = false;
                    foreach (var firmware in firmwares)
                    {
                        // Installation follows the order of the checked list, which is the order
                        // fun_check added entries: mainboard, then RF, then Bluetooth.
                        var type = firmware.Substring(0, firmware.IndexOf(":"));
                        if (type.Equals("Mainboard"))
                        {
                            dele_settip("Updating Mainboard Firmware, please wait...");
                        }
                        else if (type.Equals("RF"))
                        {
                            dele_settip("Updating RF Firmware, please wait...");
                        }
                        else if (type.Equals("Bluetooth"))
                        {
                            dele_settip("Updating Bluetooth Firmware, please wait...");
                        }
                        var file_name = firmware.Substring(firmware.IndexOf(":") + 1);
                        // The main form's own update button performs the install. Its result is
                        // then polled every second until upgrade_result is no longer NONE.
                        Program.mainform.upgrade_prepare(save_path + "\\" + file_name);
                        Program.mainform.BTN_UPDATE_READER.PerformClick();
                        while (Program.mainform.upgrade_result == UPGRADE_RESULT.NONE)
                            Thread.Sleep(1000);

                        // A FAIL result stops installing the remaining files and suppresses the
                        // success message. The form still closes at the end of the method.
                        if (Program.mainform.upgrade_result == UPGRADE_RESULT.FAIL)
                        {
                            ret = false;
                            var mbox = new NewMessageBox(string.Format("Failed to update {0} firmware, the operation will be terminated", type), "Warning", false);
                            mbox.ShowDialog();
                            break;
                        }

                        /* Need to ensure auth is run again if the firmware was updated*/
                        if (type.Equals("Mainboard"))
                        {
                            // After a mainboard update, auth_test is retried until it reports
                            // success, for at most 10 attempts. The loop breaks before sleeping on
                            // the tenth, so it waits at most nine seconds in all.
                            int cnt = 0;
                            while (true)
                            {
                                bool test_state = false;
                                Program.mainform.auth_test(ref test_state);
                                if (test_state)
                                    break;
                                cnt++;
                                if (cnt >= 10)
                                    break;
                                Thread.Sleep(1000);
                            }
                        }
                        // A fixed two-second pause follows each installed file before the next one
                        // starts.
                        Thread.Sleep(2000);
                    }
                    if (ret)
                    {
                        var msg = new NewMessageBox("Selected firmware(s) update successfully", "Message", true);
                        msg.ShowDialog();
                    }
                }
                else
                {
                    // Download alone
                    var msg = new NewMessageBox("Selected firmware(s) download successfully", "Message", true);
                    msg.ShowDialog();
                }

            }
            else
            {
                var msg = new NewMessageBox("Failed to download selected firmware(s)", "Warning", false);
                msg.ShowDialog();

            }
            // Every path through this method ends by queueing the close, after any message box has
            // been dismissed.
            dele_close();
        }

        /// <summary>
        /// fun_check and download_fun run on worker threads, so their updates of labels, buttons
        /// and the list are queued on the UI thread, in the order made.
        /// </summary>
        private void dele_settip(string str)
        {
            LB_TIP.BeginInvoke(new MethodInvoker(() =>
            {
                LB_TIP.Text = str;
            }));
        }

        private void dele_additem(string str)
        {
            CHECKLB_TIPS.BeginInvoke(new MethodInvoker(() =>
            {
                CHECKLB_TIPS.Items.Add(str);
            }));
        }

        /// <summary>
        /// Turns BTN_DL_LATER into a smaller Exit button at the lower right and shows it alone. The
        /// list and the other buttons stay hidden, as Load left them.
        /// </summary>
        private void dele_noupdate()
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                LB_TIP.Text = "No update available";
                this.BTN_DL_LATER.Text = "Exit";
                this.BTN_DL_LATER.Size = new Size(80, 24);
                this.BTN_DL_LATER.Location = new Point(385, 179);
                this.BTN_DL_LATER.Visible = true;
            }));
        }

        /// <summary>
        /// Queued like the other helpers, so a close requested from a worker thread runs on the UI
        /// thread.
        /// </summary>
        private void dele_close()
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.Close();
            }));
        }
    }
}
