namespace DataTypes
{
    /// <summary>
    /// The kind of a database query. No member is named by any caller.
    /// </summary>
    public enum SQLQueryType
    {
    }
}
