/*
 * Parses one comma-separated session header line into fields. The raw line is kept in
 * Session_Info, and a session time containing slashes is normalised to twelve digits,
 * yyMMddHHmmss.
 */
using System;
using System.Globalization;
using System.Linq;

namespace NorlaTro
{
    /// <summary>
    /// A struct, so copies are independent: UpdateTime on a copy leaves the original unchanged.
    /// </summary>
    struct Reader_Header
    {
        // Session Info
        public string Session_Info;
        // 1> Session_ID
        public string Session_ID;
        // 2> Session_NO
        public string Session_NO;
        // 3> Session_Records
        public int Session_Records;
        // 4> Session_Name
        public string Session_Name;
        // 5> Session_Read
        public string Session_Read;
        // 6> Session_Time
        public string Session_Time;
        // 7> Session_UF1
        public string Session_UF1;
        // 8> Session_UF2
        public string Session_UF2;
        // 9> Session_UF3
        public string Session_UF3;
        // 10> Session_UF4
        public string Session_UF4;

        public Reader_Header(string strline)
        {
            Session_Info = strline;
            // At least ten comma fields are needed or indexing throws IndexOutOfRangeException;
            // extra fields are ignored.
            string[] tmpArr = strline.Split(',');
            this.Session_ID = tmpArr[0];
            this.Session_NO = tmpArr[1];
            // A non-numeric record count throws FormatException.
            this.Session_Records = int.Parse(tmpArr[2]);
            this.Session_Name = tmpArr[3];
            this.Session_Read = tmpArr[4];
            if (tmpArr[5].Contains("/"))
            {
                // The text before the first slash picks the layout: two characters means day
                // first, and any other length, such as four, is read as year first.
                if (tmpArr[5].Substring(0, tmpArr[5].IndexOf("/")).Length == 2)
                {
                    this.Session_Time = DateTime.ParseExact(tmpArr[5], "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                }
                else
                {
                    this.Session_Time = DateTime.ParseExact(tmpArr[5], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture).ToString("yyMMddHHmmss", CultureInfo.InvariantCulture);
                }
            }
            else
            {
                // Text without a slash is stored unchanged.
                this.Session_Time = tmpArr[5];
            }
            this.Session_UF1 = tmpArr[6];
            this.Session_UF2 = tmpArr[7];
            this.Session_UF3 = tmpArr[8];
            this.Session_UF4 = tmpArr[9];
        }

        public void UpdateTime(string time)
        {
            this.Session_Time = time;
        }
    }
}
