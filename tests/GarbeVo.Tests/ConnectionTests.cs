/*
 * Drives the running program through the App helpers to check how the SP_Conn dialog and the main
 * window report a reader. Each test builds an App inside a using block so it is disposed at the
 * end. It then starts the program either already connected or at the SP_Conn dialog, and polls
 * visible labels with wait_until before checking Program's static fields, the ini file or which
 * buttons are enabled. The cases are a reader at 115200, a reader whose data lacks its SN lines,
 * no reader until after the first scan, and choosing Offline.
 */
using System.IO;
using System.Linq;
using Xunit;
using static NorlaTro.Tests.App;

namespace NorlaTro.Tests
{
    public class ConnectionTests
    {
        [Fact]
        public void cable_scan_finds_the_reader_at_a_fallback_rate_and_keeps_that_rate()
        {
            // The reader is given 115200, the same rate the ini check below expects to find
            // written as Baudrate.
            using (App app = new App().with_reader(115200))
            {
                MainForm main = app.start_connected();

                wait_until(() => text(main, "LB_CONN") == "Connected (Serial Port)");
                Assert.Equal("G100_R00A09V05", Program.software_version);
                Assert.Equal("100200300", Program.serial_number);
                // Reading the ini file back checks that the rate in use was also stored, not only
                // used for this session.
                Assert.Contains("Baudrate=115200", File.ReadAllText(app.ini_path));
                Assert.True(enabled(main, "BTN_DOWNLOAD"));
            }
        }

        [Fact]
        public void a_reader_that_answers_the_probe_but_not_its_serial_number_is_not_reported_connected()
        {
            string data = Path.GetTempFileName();
            // The stub data is the shared reader.txt minus every line starting with "SN ", so the
            // reader still answers the probe but has nothing for the serial-number query.
            File.WriteAllLines(data, File.ReadAllLines(Path.Combine(Root, "stubs", "reader.txt")).Where(l => !l.StartsWith("SN ")));
            using (App app = new App().with_reader(115200, "cable", data))
            {
                app.start();
                SP_Conn conn = form<SP_Conn>();
                // Polled rather than asserted once, since the scan is still running while the
                // dialog is shown.
                wait_until(() => text(conn, "RTB_TIP").Contains("No Readers found"));
                Assert.Contains("get reader serial number...fail", text(conn, "RTB_LOG"));
                click(conn, "BTN_OFFLINE");
                wait_until(() => !conn.Visible);
                Assert.Equal("Offline", text(Program.mainform, "LB_CONN"));
            }
        }

        [Fact]
        public void with_no_reader_the_scan_offers_offline_and_try_again_finds_a_reader_plugged_in_later()
        {
            using (App app = new App())
            {
                app.start();
                SP_Conn conn = form<SP_Conn>();
                wait_until(() => text(conn, "RTB_TIP").Contains("No Readers found"));
                Assert.Equal("Offline", text(conn, "BTN_OFFLINE"));
                Assert.False(enabled(conn, "BTN_BLUETOOTH"));

                // The reader is added to the same App only after the first scan has failed, so
                // only the scan started by BTN_TRY can find it.
                app.with_reader(9600);
                click(conn, "BTN_TRY");
                wait_until(() => text(conn, "RTB_TIP").Contains("Connected to Reader"));
                click(conn, "BTN_OFFLINE");
                wait_until(() => text(Program.mainform, "LB_CONN") == "Connected (Serial Port)");
            }
        }

        [Fact]
        public void offline_leaves_the_main_window_usable_without_a_reader()
        {
            using (App app = new App())
            {
                app.start();
                SP_Conn conn = form<SP_Conn>();
                click(conn, "BTN_OFFLINE");
                wait_until(() => !conn.Visible);

                MainForm main = Program.mainform;
                Assert.False(Program.dev_connected);
                Assert.Equal("Offline", text(main, "LB_CONN"));
                Assert.False(enabled(main, "BTN_DOWNLOAD"));
                Assert.False(enabled(main, "BTN_UPLOAD"));
                // One assertion covers three buttons and fails if any one of them is enabled.
                Assert.False(enabled(main, "BTN_SAVE") || enabled(main, "BTN_DELETE") || enabled(main, "BTN_CLEAR"));
                Assert.True(enabled(main, "BTN_RESTORE"));
                Assert.True(enabled(main, "BTN_SETUP"));
            }
        }
    }
}
