/*
 * Unit checks of turning a session header line and a grid row into record fields, each given the
 * same moment both day-first and year-first. Reader_Header keeps the time as yyMMddHHmmss, while
 * Tag_Row gives a four-digit year.
 */
using System.Windows.Forms;
using Xunit;

namespace NorlaTro.Tests
{
    public class RecordTests
    {
        [Theory]
        [InlineData("3,1,2,Yards,0,05/03/2024 10:20:30,A,B,C,D", "240305102030")]
        [InlineData("3,1,2,Yards,0,2024/03/05 10:20:30,A,B,C,D", "240305102030")]
        [InlineData("3,1,2,Yards,0,240305102030,A,B,C,D", "240305102030")]
        public void a_session_header_keeps_its_time_as_yyMMddHHmmss(string line, string time)
        {
            Reader_Header header = new Reader_Header(line);
            Assert.Equal(time, header.Session_Time);
            // Session_Records comes from the third comma field, 2, and Session_UF4 from the last
            // field, "D".
            Assert.Equal(2, header.Session_Records);
            Assert.Equal("D", header.Session_UF4);
        }

        [Theory]
        [InlineData("05/03/2024 10:20:30")]
        [InlineData("2024/03/05 10:20:30")]
        public void a_tag_row_takes_either_date_order_from_the_grid(string date)
        {
            DataGridViewRow row = new DataGridViewRow();
            for (int i = 0; i < 10; i++)
            {
                row.Cells.Add(new DataGridViewTextBoxCell { Value = "uf" + i });
            }
            // Cell 4 holds the date and cell 9 the tag number. UF1 and UF4 come from cells 5 and
            // 8, and Session_ID from the constructor's "7".
            row.Cells[4].Value = date;
            row.Cells[9].Value = "982000123456781";

            Tag_Row tag = new Tag_Row(row, "7");
            Assert.Equal("20240305102030", tag.Date_Time);
            Assert.Equal(new[] { "7", "982000123456781", "uf5", "uf8" }, new[] { tag.Session_ID, tag.Tag_NO, tag.UF1, tag.UF4 });
        }
    }
}
