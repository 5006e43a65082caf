using System;

namespace DataTypes
{
    /// <summary>
    /// Bit flags combine into one short. Ticker is bit 128, the bit the Navigator window tests for a
    /// fund house. The menus also read the flags back by name (ToString), so each name is its own bit.
    /// </summary>
    [Flags]
    public enum FundHouseFunctionality : short
    {
        None = 0,
        NONE = None,
        Signing = 0x01,
        Download = 0x02,
        ConvertCSVtoISO = 0x04,
        AckBackupVerification = 0x08,
        AckBackupDownload = 0x10,
        DealXLStoCSV = 0x20,
        DealXLStoCSVDownload = 0x40,
        Ticker = 0x80,
        DealConfirmationFunctionality = 0x100,
        CHFileDownloadByPass = 0x200,
        // The module and configuration bits of the same licence value (ModuleFunctionality.cs,
        // SubscribedFunctionalityFlags.cs): named here, or ToString gives a number and the menus,
        // which read the flags back by name, find none.
        ALLOW_SUB_USERS_UTIAMC = 0x1000,
        FeatureDownloadConfigSaveLogin = 0x2000,
        FeatureDownloadConfigPGPEncryption = 0x4000
    }
}
