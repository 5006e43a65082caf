namespace DataTypes
{
    // The module bits of a licence, kept in the same subscription value as the functionality
    // flags (frmLogin tests them against LicenseConstants.*SubscribedFunctionality): each is a
    // member of its functionality enum, after its feature bits. Set, the licence lets sub-users
    // (STP-Gate codes other than the entity code) log in.

    public static class BrokerModuleFunctionality
    {
        public const BrokerFunctionality ALLOW_SUB_USERS_BROKER = BrokerFunctionality.ALLOW_SUB_USERS_BROKER;
    }

    public static class FundHouseModuleFunctionality
    {
        public const FundHouseFunctionality ALLOW_SUB_USERS_UTIAMC = FundHouseFunctionality.ALLOW_SUB_USERS_UTIAMC;
    }

    public static class CustodianModuleFunctionality
    {
        public const CustodianFunctionality ALLOW_SUB_USERS_CUSTODIAN = CustodianFunctionality.ALLOW_SUB_USERS_CUSTODIAN;
    }
}
