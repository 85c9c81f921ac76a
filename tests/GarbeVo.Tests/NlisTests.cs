/*
 * Builds NLIS request files from downloaded tags and checks their XML. prepare downloads session 1
 * through SessionSelect, waits for its three rows, ticks the check-box column of the chosen rows
 * and fills the user, PIC and authoriser boxes. create selects a request type, saves the file
 * under the type's name in app.Dir, and returns the single element inside the root's last child.
 * values reads the text of every descendant with that local name in the nlis namespace. The tests
 * compare these values with the tag numbers of the checked rows, the typed inputs and the
 * transaction list.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static NorlaTro.Tests.App;

namespace NorlaTro.Tests
{
    public class NlisTests
    {
        /// <summary>
        /// Every element is looked up in this namespace, so a bare name would match nothing.
        /// </summary>
        private static readonly XNamespace nlis = "http://www.nlis.com.au/soap/ver2.0/nlis-soap.xsd";

        /// <summary>
        /// A main window with session 1 downloaded, the given rows checked and the inputs filled.
        /// </summary>
        private static MainForm prepare(App app, params int[] checked_rows)
        {
            new Ini(app.ini_path).WriteValue("Settings", "LastPath", app.Dir);
            MainForm main = app.start_connected();
            click(main, "BTN_DOWNLOAD");
            SessionSelect select = form<SessionSelect>();
            click(select, "BTN_OK");
            DataGridView grid = control<DataGridView>(main, "DGV_TAGS");
            // Session 1 gives three rows; rows 0, 1 and 2 carry the tags ending 781, 782 and 783.
            wait_until(() => on(main, () => grid.Rows.Count) == 3);
            on(main, () =>
            {
                foreach (int i in checked_rows)
                {
                    // Cell 0 is the check-box column, set through on like every other access to
                    // the form.
                    grid.Rows[i].Cells[0].Value = true;
                }
                string[][] inputs = { new[] { "TB_USER", "user1" }, new[] { "TB_PASSWORD", "secret" }, new[] { "TB_PIC", "3ABCD123" }, new[] { "TB_BUYER_PIC", "3WXYZ789" }, new[] { "TB_LEVEL", "Agent" }, new[] { "TB_FIRSTNAME", "Ann" }, new[] { "TB_LASTNAME", "Lee" } };
                foreach (string[] input in inputs)
                {
                    control<TextBox>(main, input[0]).Text = input[1];
                }
                // on needs a value to return, so the block ends with true.
                return true;
            });
            return main;
        }

        private static XElement create(App app, MainForm main, NLIS_TYPE type)
        {
            on(main, () => control<ComboBox>(main, "CB_NLIS_TYPE").SelectedItem = type);
            click(main, "BTN_CREATE");
            choose_file(type + ".xml");
            string file = Path.Combine(app.Dir, type + ".xml");
            wait_until(() => File.Exists(file));
            XElement body = null;
            // The file can exist before it is fully written, so loading is retried until it
            // parses. Single() throws, and so retries, unless the root's last child holds exactly
            // one element.
            wait_until(() => { try { body = XDocument.Load(file).Root.Elements().Last().Elements().Single(); return true; } catch (System.Exception) { return false; } });
            return body;
        }

        private static string[] values(XElement body, string name)
        {
            return body.Descendants(nlis + name).Select(e => e.Value).ToArray();
        }

        [Fact]
        public void each_request_type_is_written_from_the_checked_rows_and_listed()
        {
            using (App app = new App().with_reader(115200))
            {
                MainForm main = prepare(app, 0, 2);
                // Rows 0 and 2 were checked, so these are the first and third tag numbers of
                // session 1.
                string[] tags = { "982000123456781", "982000123456783" };

                XElement p2p = create(app, main, NLIS_TYPE.P2P);
                Assert.Equal(nlis + "P2PTransfer", p2p.Name);
                Assert.Equal(tags, values(p2p, "rfid"));
                // Buyer PIC and PIC come from TB_BUYER_PIC and TB_PIC; only the first of each is
                // compared.
                Assert.Equal(new[] { "3WXYZ789", "3ABCD123" }, new[] { values(p2p, "buyer-pic")[0], values(p2p, "pic")[0] });
                Assert.Equal("user1", Program.user_name);

                XElement bucket = create(app, main, NLIS_TYPE.BUCKET);
                Assert.Equal(nlis + "Query", bucket.Name);
                Assert.Equal("3ABCD123", values(bucket, "param")[0]);

                XElement beast = create(app, main, NLIS_TYPE.BEAST);
                Assert.Equal("Beast Report", values(beast, "query-type")[0]);
                Assert.Equal(tags, values(beast, "rfid"));

                XElement replace = create(app, main, NLIS_TYPE.REPLACE);
                Assert.Equal(nlis + "ReplacedTag", replace.Name);
                // With two checked rows, REPLACE takes the first as the old tag and the second as
                // the new one, exactly one of each.
                Assert.Equal(new[] { tags[0], tags[1] }, new[] { values(replace, "old-rfid").Single(), values(replace, "new-rfid").Single() });

                BindingList<Transaction> listed = (BindingList<Transaction>)on(main, () => control<DataGridView>(main, "DGV_TRANSACTIONS").DataSource);
                // One transaction is listed for each create call, in the order they were made.
                Assert.Equal(new[] { "P2P", "BUCKET", "BEAST", "REPLACE" }, listed.Select(t => t._Type.ToString()));
                Assert.Equal(Path.Combine(app.Dir, "REPLACE.xml"), listed.Last()._Path);
            }
        }

        [Fact]
        public void the_third_party_file_puts_the_authoriser_after_the_tag_list()
        {
            using (App app = new App().with_reader(115200))
            {
                MainForm main = prepare(app, 1);
                XElement body = create(app, main, NLIS_TYPE.THIRDPARTY);

                Assert.Equal(nlis + "TPartyP2PTransfer", body.Name);
                XElement nvd = body.Element(nlis + "nvd-grp");
                // Checks the order of nvd-grp's children, with the authoriser elements following
                // tag-list-grp.
                Assert.Equal(new[] { "event-time", "nvd-serial-no", "pic", "tag-list-grp", "authorisation-level", "authoriser-firstname", "authoriser-lastname", "disclaimer-accepted" }, nvd.Elements().Select(e => e.Name.LocalName));
                // Only row 1 was checked, so its tag ending 782 is the single rfid.
                Assert.Equal(new[] { "982000123456782", "Agent", "Ann", "Lee" }, new[] { values(nvd, "rfid").Single(), values(nvd, "authorisation-level")[0], values(nvd, "authoriser-firstname")[0], values(nvd, "authoriser-lastname")[0] });
            }
        }

        [Fact]
        public void replace_asks_for_tags_in_pairs()
        {
            using (App app = new App().with_reader(115200))
            {
                // Three checked rows is an odd count, so REPLACE stops at a message and no file is
                // written.
                MainForm main = prepare(app, 0, 1, 2);
                on(main, () => control<ComboBox>(main, "CB_NLIS_TYPE").SelectedItem = NLIS_TYPE.REPLACE);
                click(main, "BTN_CREATE");

                answer("Check the tags in pairs");
                Assert.False(File.Exists(Path.Combine(app.Dir, "REPLACE.xml")));
            }
        }
    }
}
