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
        // The module and configuration bits of the same licence value (ModuleFunctionality.cs,
        // SubscribedFunctionalityFlags.cs): named here, or ToString gives a number and the menus,
        // which read the flags back by name, find none.
        ALLOW_SUB_USERS_BROKER = 0x400,
        FeatureDownloadConfigSaveLogin = 0x800,
        FeatureDownloadConfigPGPEncryption = 0x1000,
        // A broker licence without the DP bit: every feature cleared.
        NODP = None
    }
}
