namespace DataTypes
{
    /// <summary>
    /// What a database request returns. No member is named by any caller.
    /// </summary>
    public enum RETURN_TYPE
    {
    }
}
