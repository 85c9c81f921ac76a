/*
 * Exercises the ReaderUpdate window that opens from the main window. It covers which firmware
 * files are offered, downloading the checked files to a folder, and installing the first file. The
 * helpers reach controls by name and run every read and write through on(...) with the owning
 * form. open_update waits until the tip label leaves its "Checking online" text, so the list is
 * complete before it is read. Tests change the versions the reader reports, or the site that is
 * served, to change what is offered and whether installing succeeds.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static NorlaTro.Tests.App;

namespace NorlaTro.Tests
{
    public class FirmwareTests
    {
        private static ReaderUpdate open_update(MainForm main)
        {
            click(main, "BTN_UPDATE_READER");
            ReaderUpdate update = form<ReaderUpdate>();
            // The list is filled only when the online check ends, so reading it any earlier could
            // find it empty.
            wait_until(() => text(update, "LB_TIP") != "Checking online for latest updates. Please wait...");
            return update;
        }

        private static string[] offered(ReaderUpdate update)
        {
            // Items are cast to string, so each entry is expected to be plain text such as
            // "RF:RF100_R01A03.enc".
            return on(update, () => control<CheckedListBox>(update, "CHECKLB_TIPS").Items.Cast<string>().ToArray());
        }

        private static void check(ReaderUpdate update, params int[] items)
        {
            // All is used here only as a loop that returns a value for on. The lambda returns true
            // for every index, so none is skipped.
            on(update, () => items.All(i => { control<CheckedListBox>(update, "CHECKLB_TIPS").SetItemChecked(i, true); return true; }));
        }

        /// <summary>
        /// Installs the first file offered, saved to the working folder, and answers the message
        /// that ends it.
        /// </summary>
        private static MainForm install_first(App app, string message)
        {
            // Written before start_connected, so the setting is already in the ini file when the
            // program starts.
            new Ini(app.ini_path).WriteValue("Settings", "LastPath", app.Dir);
            MainForm main = app.start_connected();
            ReaderUpdate update = open_update(main);
            check(update, 0);
            click(update, "BTN_DL_INSTALL");
            choose_file(null);
            answer(message);
            wait_until(() => !update.Visible);
            return main;
        }

        [Fact]
        public void the_check_offers_only_files_newer_than_the_readers_versions()
        {
            string data = Path.GetTempFileName();
            // The reader is made to report mainboard V06 and Bluetooth V0203. Against the site in
            // the next test, which offers Mainboard V06, RF and Bluetooth V0203, only the RF file
            // is still newer.
            File.WriteAllText(data, File.ReadAllText(Path.Combine(Root, "stubs", "reader.txt")).Replace("G100_R00A09V05", "G100_R00A09V06").Replace("V0201", "V0203"));
            using (App app = new App().with_reader(115200, "cable", data).with_website())
            {
                ReaderUpdate update = open_update(app.start_connected());

                // Compared with the three items offered in the next test, the Mainboard and
                // Bluetooth entries are gone because their versions now equal the reader's.
                Assert.Equal(new[] { "RF:RF100_R01A03.enc" }, offered(update));
                click(update, "BTN_DL_LATER");
                wait_until(() => !update.Visible);
            }
        }

        [Fact]
        public void download_only_saves_the_checked_files_to_the_chosen_folder_and_remembers_it()
        {
            using (App app = new App().with_reader(115200).with_website())
            {
                // A fresh subfolder, so Directory.GetFiles later sees only the files this download
                // wrote.
                string folder = Directory.CreateDirectory(Path.Combine(app.Dir, "firmware")).FullName;
                new Ini(app.ini_path).WriteValue("Settings", "LastPath", folder);
                ReaderUpdate update = open_update(app.start_connected());
                Assert.Equal(new[] { "Mainboard:G100_R00A09V06.enc", "RF:RF100_R01A03.enc", "Bluetooth:YH_M1-V0203.bin" }, offered(update));

                // Indexes 0 and 2 are the Mainboard and Bluetooth entries, so the RF file must not
                // end up in the folder.
                check(update, 0, 2);
                // An install whose folder choice is cancelled leaves download only as it was.
                click(update, "BTN_DL_INSTALL");
                choose_file(null, true);
                answer("Select the folder to save firmwares first");
                click(update, "BTN_DL_ONLY");
                choose_file(null);
                answer("download successfully");
                wait_until(() => !update.Visible);

                // Sorted, so the order in which the files were written does not matter.
                Assert.Equal(new[] { "G100_R00A09V06.enc", "YH_M1-V0203.bin" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray());
                Assert.Contains("LastPath=" + folder, File.ReadAllText(app.ini_path));
            }
        }

        [Fact]
        public void download_and_install_leaves_the_reader_at_the_new_mainboard_version()
        {
            using (App app = new App().with_reader(115200).with_website())
            {
                MainForm main = install_first(app, "update successfully");

                Assert.Equal(UPGRADE_RESULT.SUCCESS, main.upgrade_result);
                string version = string.Empty;
                // The version is read again after the install and must equal the V06 of the
                // installed file.
                Assert.True(on(main, () => main.get_sw(ref version)));
                Assert.Equal("G100_R00A09V06", version);
            }
        }

        [Fact]
        public void a_firmware_the_reader_refuses_stops_the_install_with_a_warning()
        {
            using (App app = new App().with_reader(115200))
            {
                // The site is a local folder holding one empty mainboard file at V07, newer than
                // the reader's V05, so it is the first item offered and install_first picks it.
                string site = Path.Combine(app.Dir, "www");
                Directory.CreateDirectory(Path.Combine(site, "G100", "MAINBOARD"));
                File.WriteAllBytes(Path.Combine(site, "G100", "MAINBOARD", "G100_R00A09V07.enc"), new byte[0]);
                app.with_website(site);
                MainForm main = install_first(app, "Failed to update Mainboard firmware");

                Assert.Equal(UPGRADE_RESULT.FAIL, main.upgrade_result);
            }
        }
    }
}
