namespace Navigator.Common
{
    /// <summary>
    /// The Navigator buttons whose state Configuration.ChangeProcessMode keeps. frmNavigator names
    /// the auto-mode button AUTO.
    /// </summary>
    public enum Buttons
    {
        Download,
        Upload,
        AutoMode,
        AUTO = AutoMode
    }

    /// <summary>
    /// The state of a process or button. frmNavigator names Started and Stopped RUNNING and
    /// NOTRUNNING.
    /// </summary>
    public enum Status
    {
        Started,
        InProgress,
        Stopped,
        RUNNING = Started,
        NOTRUNNING = Stopped
    }
}
