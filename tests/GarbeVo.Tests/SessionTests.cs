/*
 * Tests the main window's tag grid: downloading and uploading sessions, saving to and restoring
 * from CSV, deleting rows, the header check box and the date format chosen in setup. The helpers
 * read the grid through on and turn every cell into text, so each row is an array from the check
 * box in cell 0 to the tag number in cell 9. download notes the row count before clicking and
 * waits for it to grow, so it also works on a grid that already has rows. Most comparisons skip
 * the first four cells and compare from the date onward.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static NorlaTro.Tests.App;

namespace NorlaTro.Tests
{
    public class SessionTests
    {
        private static DataGridView grid(MainForm main)
        {
            return control<DataGridView>(main, "DGV_TAGS");
        }

        /// <summary>
        /// Each row's cells as text, from the check box to the tag number.
        /// </summary>
        private static string[][] rows(MainForm main)
        {
            // c.Value.ToString() throws on a null cell, so every cell must hold a value; an empty
            // field shows as "".
            return on(main, () => grid(main).Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray());
        }

        private static void pick_session(string session)
        {
            SessionSelect select = form<SessionSelect>();
            on(select, () => control<ComboBox>(select, "CB_SESSIONS").SelectedItem = session);
            click(select, "BTN_OK");
        }

        private static void download(MainForm main, string session)
        {
            int before = rows(main).Length;
            click(main, "BTN_DOWNLOAD");
            pick_session(session);
            // Waits for more rows rather than a fixed count, because a download adds to the rows
            // already there.
            wait_until(() => rows(main).Length > before);
        }

        [Fact]
        public void download_fills_the_grid_with_the_chosen_session()
        {
            using (App app = new App().with_reader(115200))
            {
                MainForm main = app.start_connected();
                download(main, "Session 1");

                // Cell 1 is the row number, cell 2 the session, cell 4 the date in day-first order
                // before any setup change, and cell 9 the tag.
                Assert.Equal(new[] { "False", "1", "1", "Paddock A", "05/03/2026 10:21:00", "420", "Angus", "F", "", "982000123456781" }, rows(main)[0]);
                Assert.Equal(3, rows(main).Length);
                Assert.Equal("Weight", on(main, () => grid(main).Columns[5].HeaderText));
                Assert.True(enabled(main, "BTN_SAVE") && enabled(main, "BTN_DELETE") && enabled(main, "BTN_CLEAR"));
            }
        }

        [Fact]
        public void a_reader_without_sessions_gets_a_message()
        {
            string data = Path.GetTempFileName();
            // With every SESSION and TAG line removed, the reader has no sessions, so download
            // stops at a message and the grid stays empty.
            File.WriteAllLines(data, File.ReadAllLines(Path.Combine(Root, "stubs", "reader.txt")).Where(l => !l.StartsWith("SESSION") && !l.StartsWith("TAG")));
            using (App app = new App().with_reader(115200, "cable", data))
            {
                MainForm main = app.start_connected();
                click(main, "BTN_DOWNLOAD");
                answer("There is no session on the Reader");
                Assert.Empty(rows(main));
            }
        }

        [Fact]
        public void uploaded_tags_come_back_from_the_chosen_session()
        {
            using (App app = new App().with_reader(115200))
            {
                MainForm main = app.start_connected();
                download(main, "Session 1");
                string[][] sent = rows(main);

                click(main, "BTN_UPLOAD");
                pick_session("Session 2");
                answer("3 tags uploaded to Session 2");
                click(main, "BTN_CLEAR");
                answer("Clear all rows?");
                wait_until(() => rows(main).Length == 0);
                download(main, "Session 2");

                string[][] back = rows(main);
                // Comparing from cell 4 ignores the row number and session. Every returned row
                // must then show session 2 in cell 2.
                Assert.Equal(sent.Select(r => r.Skip(4)), back.Select(r => r.Skip(4)));
                Assert.All(back, r => Assert.Equal("2", r[2]));
            }
        }

        [Fact]
        public void saved_rows_restore_as_they_were()
        {
            using (App app = new App().with_reader(115200))
            {
                new Ini(app.ini_path).WriteValue("Settings", "LastPath", app.Dir);
                MainForm main = app.start_connected();
                download(main, "Session 1");
                string[][] saved = rows(main);

                click(main, "BTN_SAVE");
                choose_file("tags.csv");
                wait_until(() => File.Exists(Path.Combine(app.Dir, "tags.csv")));
                // The date is written as 20260305102100 rather than as the grid shows it, and the
                // fields after it follow from cell 5 on.
                Assert.Equal("1,982000123456781,20260305102100,420,Angus,F,", File.ReadAllLines(Path.Combine(app.Dir, "tags.csv"))[0]);
                click(main, "BTN_RESTORE");
                choose_file("tags.csv");
                // Restoring adds to the three downloaded rows, giving six, and rows 3 to 5 must
                // equal the saved rows from the date onward.
                wait_until(() => rows(main).Length == 6);

                Assert.Equal(saved.Select(r => r.Skip(4)), rows(main).Skip(3).Select(r => r.Skip(4)));
            }
        }

        [Fact]
        public void delete_removes_only_the_checked_rows_once_confirmed()
        {
            using (App app = new App().with_reader(115200))
            {
                MainForm main = app.start_connected();
                download(main, "Session 1");
                on(main, () => grid(main).Rows[1].Cells[0].Value = true);

                click(main, "BTN_DELETE");
                // The second argument presses the message box's No button, so all three rows stay.
                answer("Delete the checked rows?", "BTN_NO_MESSAGEBOXFORM");
                Assert.Equal(3, rows(main).Length);
                click(main, "BTN_DELETE");
                answer("Delete the checked rows?");
                wait_until(() => rows(main).Length == 2);

                Assert.Equal(new[] { "982000123456781", "982000123456783" }, rows(main).Select(r => r[9]));
                // After row 1 is deleted, cell 1 numbers the remaining rows 1 and 2, so the
                // numbering is redone rather than kept as 1 and 3.
                Assert.Equal(new[] { "1", "2" }, rows(main).Select(r => r[1]));
            }
        }

        [Fact]
        public void the_header_check_box_checks_and_unchecks_every_row()
        {
            using (App app = new App().with_reader(115200))
            {
                MainForm main = app.start_connected();
                download(main, "Session 1");
                // OnColumnHeaderMouseClick is not public, so it is called through reflection. The
                // arguments act as a left click on column 0's header, row -1.
                MethodInfo header_click = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
                object[] args = { new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) };

                on(main, () => header_click.Invoke(grid(main), args));
                Assert.All(rows(main), r => Assert.Equal("True", r[0]));
                // The same click a second time unchecks every row, so the header toggles.
                on(main, () => header_click.Invoke(grid(main), args));
                Assert.All(rows(main), r => Assert.Equal("False", r[0]));
            }
        }

        [Fact]
        public void setup_changes_the_date_format_of_the_grid()
        {
            using (App app = new App().with_reader(115200))
            {
                MainForm main = app.start_connected();
                download(main, "Session 1");

                click(main, "BTN_SETUP");
                SelectCountry country = form<SelectCountry>();
                // RB_GLOBAL must already be checked, so OK keeps that choice, which sets the
                // year-first format.
                Assert.True(on(country, () => control<RadioButton>(country, "RB_GLOBAL").Checked));
                click(country, "BTN_OK");
                wait_until(() => !country.Visible);

                Assert.Equal("yyyy/MM/dd HH:mm:ss", Program.time_format);
                // The same downloaded moment, 5 March 2026, is redrawn in the new format.
                Assert.Equal("2026/03/05 10:21:00", rows(main)[0][4]);
            }
        }
    }
}
