namespace NorlaTro
{
    public enum CONN_TYPE { SP, BT }

    public enum DEVICE_TYPE { NONE, G100, G80 }

    public enum PORT_STATUS { NOFOUND, BUSY, FOUND }

    public enum UPDATE_TYPE { MAINBOARD, RF, BT }

    public enum UPGRADE_RESULT { NONE = 0, SUCCESS, FAIL }

    /// <summary>
    /// One NLIS request file type per NLIS_Xml method.
    /// </summary>
    public enum NLIS_TYPE { P2P, THIRDPARTY, BUCKET, BEAST, REPLACE }
}
