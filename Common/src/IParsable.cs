namespace Common
{
    /// <summary>A value that can be read back from its text form.</summary>
    public interface IParsable<T>
    {
        T Parse(string parseString, string formatString);
    }
}
