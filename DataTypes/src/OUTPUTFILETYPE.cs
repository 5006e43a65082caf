namespace DataTypes
{
    /// <summary>The kind of file a CSV conversion writes.</summary>
    public enum OUTPUTFILETYPE
    {
        ISO,
        TXT
    }
}
