using System;

namespace DataTypes
{
    /// <summary>
    /// Bit flags. The bit positions differ from BrokerFunctionality, so the two cannot be cast
    /// between each other.
    /// </summary>
    [Flags]
    public enum CustodianFunctionality : short
    {
        None = 0,
        Signing = 0x01,
        Navigator = 0x02,
        Consolidation = 0x04,
        Login = 0x08,
        Ticker = 0x10,
        UploadAndDownloadAsZip = 0x20,
        Download = 0x40,
        // The module and configuration bits of the same licence value (ModuleFunctionality.cs,
        // SubscribedFunctionalityFlags.cs): named here, or ToString gives a number and the menus,
        // which read the flags back by name, find none.
        ALLOW_SUB_USERS_CUSTODIAN = 0x80,
        FeatureDownloadConfigSaveLogin = 0x100,
        FeatureDownloadConfigPGPEncryption = 0x200
    }
}
