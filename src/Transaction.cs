/*
 * Holds a time text, a file path and an NLIS_TYPE, all set together by the constructor.
 */
namespace NorlaTro
{
    class Transaction
    {
        public string _Time { get; set; }
        public string _Path { get; set; }
        public NLIS_TYPE _Type { get; set; }

        public Transaction(string time, string path, NLIS_TYPE type)
        {
            this._Time = time;
            this._Path = path;
            this._Type = type;
        }
    }
}
