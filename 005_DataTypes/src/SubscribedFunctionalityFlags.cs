namespace DataTypes
{
    // The licence features the configuration panel tests against
    // LicenseConstants.*SubscribedFunctionality. Downloading trade messages, whatever their source,
    // is the entity's Download bit; saving the login and PGP encryption take the first bits their
    // functionality enum leaves free after its module bit.

    public static class BrokerSubscribedFunctionalityFlags
    {
        public const BrokerFunctionality FeatureDownloadTradeMsgBFM = BrokerFunctionality.Download;
        public const BrokerFunctionality FeatureDownloadTradeMsgBP = BrokerFunctionality.Download;
        public const BrokerFunctionality FeatureDownloadConfigSaveLogin = (BrokerFunctionality)0x800;
        public const BrokerFunctionality FeatureDownloadConfigPGPEncryption = (BrokerFunctionality)0x1000;
    }

    public static class FundhouseSubscribedFunctionalityFlags
    {
        public const FundHouseFunctionality FeatureDownloadTradeMsgFundHouse = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadTradeMsgFP2 = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadTradeMsgUPF = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadTradeMsgFEL = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadTradeMsgIRDA = FundHouseFunctionality.Download;
        public const FundHouseFunctionality FeatureDownloadConfigSaveLogin = (FundHouseFunctionality)0x2000;
        public const FundHouseFunctionality FeatureDownloadConfigPGPEncryption = (FundHouseFunctionality)0x4000;
    }

    public static class CustodianSubscribedFunctionalityFlags
    {
        public const CustodianFunctionality FeatureDownloadTradeMsgCustodian = CustodianFunctionality.Download;
        public const CustodianFunctionality FeatureDownloadConfigSaveLogin = (CustodianFunctionality)0x100;
        public const CustodianFunctionality FeatureDownloadConfigPGPEncryption = (CustodianFunctionality)0x200;
    }
}
