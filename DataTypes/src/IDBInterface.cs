namespace DataTypes
{
    /// <summary>
    /// A value that can be written to the database as text.
    /// </summary>
    public interface IDBInterface
    {
        string ToDBString();
    }
}
