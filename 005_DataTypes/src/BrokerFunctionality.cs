using System;

namespace DataTypes
{
    /// <summary>
    /// Bit flags combine into one short. Keep each new value a distinct power of two.
    /// </summary>
    [Flags]
    public enum BrokerFunctionality : short
    {
        None = 0,
        Signing = 0x01,
        Dimex = 0x02,
        Navigator = 0x04,
        iNavigator = 0x08,
        Login = 0x10,
        Ticker = 0x20,
        UploadAndDownloadAsZip = 0x40,
        Download = 0x80,
        CHFileDownloadByPass = 0x100,
        ConvertCSVToISO = 0x200,
        // A broker licence without the DP bit: every feature cleared.
        NODP = None
    }
}
