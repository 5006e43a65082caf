namespace DataTypes
{
    /// <summary>
    /// Who receives the converted messages. The upper-case and mixed-case names are one value each.
    /// </summary>
    public enum RECIEVERTYPE
    {
        Fundhouse = 0,
        FUNDHOUSE = Fundhouse,
        Custodian = 1,
        CUSTODIAN = Custodian,
        SWIFT = 2,
        HOST = 3
    }
}
