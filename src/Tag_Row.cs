/*
 * Builds one tag record from a grid row. Cells 9, 4 and 5 to 8 are copied as text, and the date
 * cell is turned into fourteen digits, yyyyMMddHHmmss.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace NorlaTro
{
    class Tag_Row
    {
        // 1) Session_ID
        public string Session_ID { get; set; }
        // 2) Tag_NO
        public string Tag_NO { get; set; }
        // 3) Date_Time
        public string Date_Time { get; set; }
        // 4) 5)  5) PIC
        public string UF1 { get; set; }
        // 6) NLIS
        public string UF2 { get; set; }
        // 7) ISO 
        public string UF3 { get; set; }
        // 8) RWD
        public string UF4 { get; set; }

        public Tag_Row(DataGridViewRow dgvr, string id)
        {
            this.Session_ID = id;
            // A cell whose Value is null throws NullReferenceException here or at any later
            // ToString.
            this.Tag_NO = dgvr.Cells[9].Value.ToString();

            string date_time = dgvr.Cells[4].Value.ToString();
            // There is no slash check: a date without '/' makes IndexOf return -1, and Substring
            // throws ArgumentOutOfRangeException. A two-character prefix selects day-first
            // parsing; any other length selects year-first.
            if (date_time.Substring(0, date_time.IndexOf("/")).Length == 2)
            {
                this.Date_Time = DateTime.ParseExact(dgvr.Cells[4].Value.ToString(), "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            }
            else
            {
                this.Date_Time = DateTime.ParseExact(dgvr.Cells[4].Value.ToString(), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            }
            this.UF1 = dgvr.Cells[5].Value.ToString();
            this.UF2 = dgvr.Cells[6].Value.ToString();
            this.UF3 = dgvr.Cells[7].Value.ToString();
            this.UF4 = dgvr.Cells[8].Value.ToString();
        }
    }
}
