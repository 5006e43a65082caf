namespace ControlLibrary
{
    /// <summary>Which way a field hands on the focus (CedeFocusEventArgs).</summary>
    public enum Direction
    {
        Forward,
        Backward
    }

    /// <summary>What of the next field's text is selected when it takes the focus.</summary>
    public enum Selection
    {
        None,
        All
    }
}
