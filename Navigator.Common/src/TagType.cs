namespace Navigator.Common
{
    /// <summary>How a message tag takes its value; read by name from the message-format XML.</summary>
    public enum TagType
    {
        Content,
        ContentOptional,
        HeaderFooter,
        Static,
        Mandatory,
        OptionalDependingOnOther,
        ValueBased
    }
}
