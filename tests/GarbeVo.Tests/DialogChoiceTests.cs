/*
 * Tests the Bluetooth and Update buttons of the SP_Conn dialog. In the Bluetooth test the reader
 * is set up as "bt", so the cable scan first reports no readers. The update tests either serve a
 * website or point the update URL at a port with nothing started on it, then check whether the
 * program ends.
 */
using System.IO;
using Xunit;
using static NorlaTro.Tests.App;

namespace NorlaTro.Tests
{
    public class DialogChoiceTests
    {
        [Fact]
        public void bluetooth_connects_through_the_readers_bluetooth_link_after_the_cable_scan_found_nothing()
        {
            // With "bt" in place of the default used by the other tests, the cable scan comes up
            // empty, which is why the test waits for "No Readers found" before clicking Bluetooth.
            using (App app = new App().with_reader(9600, "bt"))
            {
                app.start();
                SP_Conn conn = form<SP_Conn>();
                wait_until(() => text(conn, "RTB_TIP").Contains("No Readers found"));
                click(conn, "BTN_BLUETOOTH");

                wait_until(() => text(Program.mainform, "LB_CONN") == "Connected (Bluetooth)");
                Assert.Equal(CONN_TYPE.BT, Program.conn_type);
                Assert.Equal("G100_R00A09V05", Program.software_version);
                Assert.Equal("V0201", Program.bt_software_version);
                Assert.Equal("100200300", Program.serial_number);
            }
        }

        [Fact]
        public void update_downloads_the_driver_installer_starts_it_and_closes_the_program()
        {
            using (App app = new App().with_website())
            {
                app.start();
                SP_Conn conn = form<SP_Conn>();
                click(conn, "BTN_UPDATE");

                // The 30000 limit leaves time for the download and the start of the installer.
                Assert.True(app.ended(30000));
                Assert.True(File.Exists(Path.Combine(app.Dir, "GarbeVo_Setup.exe")));
                wait_until(() => File.Exists(Path.Combine(app.Dir, "GarbeVo_Setup.log")));
            }
        }

        [Fact]
        public void update_without_the_website_says_so_and_the_program_goes_on()
        {
            // No website is started on the port from free_port, so the download there cannot
            // succeed.
            using (App app = new App().with_update_url("http://127.0.0.1:" + free_port()))
            {
                app.start();
                SP_Conn conn = form<SP_Conn>();
                click(conn, "BTN_UPDATE");

                answer("Failed to download the driver update");
                click(conn, "BTN_OFFLINE");
                wait_until(() => !conn.Visible);
                // A short 500 limit is enough here, because the assertion only needs the program
                // to still be running.
                Assert.False(app.ended(500));
            }
        }
    }
}
