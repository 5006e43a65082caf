/*
 * Gives the configuration panel per-feature names for licence bits by aliasing members of the
 * broker, fund-house and custodian functionality enums, so testing one of these names tests that
 * enum bit.
 */
namespace DataTypes
{
    // The licence features the configuration panel tests against
    // LicenseConstants.*SubscribedFunctionality. Downloading trade messages, whatever their source,
    // is the entity's Download bit; saving the login and PGP encryption are the members of their
    // functionality enum after its module bit.

    public static class BrokerSubscribedFunctionalityFlags
    {
        /// <summary>
        /// Both broker download names are the same Download value, so they cannot be granted
        /// separately.
        /// </summary>
        public const BrokerFunctionality FeatureDownloadTradeMsgBFM = BrokerFunctionality.Download;
        public const BrokerFunctionality FeatureDownloadTradeMsgBP = BrokerFunctionality.Download;
        public const BrokerFunctionality FeatureDownloadConfigSaveLogin = BrokerFunctionality.FeatureDownloadConfigSaveLogin;
        public const BrokerFunctionality FeatureDownloadConfigPGPEncryption = BrokerFunctionality.FeatureDownloadConfigPGPEncryption;
    }

    public static class FundhouseSubscribedFunctionalityFlags
    {
        /// <summary>
        /// All five download names equal FundHouseFunctionality.Download (0x02), so one licence bit
        /// turns every source on or off together, and a switch could not have separate cases for
        /// them.
        /// </summary>
        public const FundHouseFunctionality FeatureDownloadTradeMsgFundHouse = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadTradeMsgFP2 = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadTradeMsgUPF = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadTradeMsgFEL = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadTradeMsgIRDA = FundHouseFunctionality.Download;
        /// <summary>
        /// These two resolve to 0x2000 and 0x4000, above the 0x1000 sub-user bit.
        /// </summary>
        public const FundHouseFunctionality FeatureDownloadConfigSaveLogin = FundHouseFunctionality.FeatureDownloadConfigSaveLogin;
        public const FundHouseFunctionality FeatureDownloadConfigPGPEncryption = FundHouseFunctionality.FeatureDownloadConfigPGPEncryption;
    }

    public static class CustodianSubscribedFunctionalityFlags
    {
        /// <summary>
        /// The custodian side has a single download name, also its Download bit.
        /// </summary>
        public const CustodianFunctionality FeatureDownloadTradeMsgCustodian = CustodianFunctionality.Download;
        public const CustodianFunctionality FeatureDownloadConfigSaveLogin = CustodianFunctionality.FeatureDownloadConfigSaveLogin;
        public const CustodianFunctionality FeatureDownloadConfigPGPEncryption = CustodianFunctionality.FeatureDownloadConfigPGPEncryption;
    }
}
