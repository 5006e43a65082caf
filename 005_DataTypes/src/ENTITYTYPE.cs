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
    }
}
