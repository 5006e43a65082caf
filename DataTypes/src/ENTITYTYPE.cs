namespace DataTypes
{
    public enum ENTITYTYPE : byte
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid entity type.
        /// </summary>
        Broker = 0x01,
        FundHouse = 0x02,
        Custodian = 0x03,
        Admin = 0x04,
        // The names the other parts use for the same three entity types.
        BROKER = Broker, ENTITYTYPE_BROKER = Broker, MSG_BROKER = Broker, TA = Broker, Bank = Broker, GATE_FT = Broker,
        FUNDHOUSE = FundHouse, Fundhouse = FundHouse, FH = FundHouse, ENTITYTYPE_FUNDHOUSE = FundHouse, UTIAMC = FundHouse,
        SELF_CLEARING = FundHouse, Distributor = FundHouse, OUTPUTLICENSE_FH = FundHouse, EXCHANGE = FundHouse,
        CUSTODIAN = Custodian, ENTITYTYPE_CUSTODIAN = Custodian, CLEARING_BROKER = Custodian, OUTPUTLICENSE = Custodian,
        // No entity type read yet.
        OTHER = 0x00,
        ENTTYPEMELDERIO = 0x05,
        ENTTYPEQUARIVAN = 0x06,
        ENTTYPESOLNOVIK = 0x07,
        ENTTYPEELIGIBILITY = 0x08,
    }
}
