namespace DataTypes
{
    /// <summary>
    /// State of a file in a processing grid. The names the forms use for one state share its value:
    /// not yet processed (0), failed (1), done (2).
    /// </summary>
    public enum StatusFlag
    {
        None = 0,
        NONE = None,
        Pending = None,
        Waiting = None,
        Failure = 1,
        Failed = Failure,
        ERROR = Failure,
        Success = 2,
        Processed = Success,
        COMPLETE = Success,
        Partial = 3
    }
}
