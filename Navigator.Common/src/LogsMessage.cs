namespace Navigator.Common
{
    /// <summary>
    /// One line of the activity log: the text shown, its type and, for errors, where and when the
    /// exception happened.
    /// </summary>
    public class LogsMessage
    {
        public string DisplayMessage = string.Empty;
        public STPConstants.LogMessageType LogMessageType;
        public string Exception = string.Empty;
        public string ExceptionTime = string.Empty;
        public string ModuleName = string.Empty;
        public string ClassName = string.Empty;
        public string MethodName = string.Empty;
    }
}
