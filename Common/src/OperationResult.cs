namespace Common
{
    public enum OperationState
    {
        SUCCESS,
        ERROR
    }

    /// <summary>The outcome of an operation: Success and the text shown to the user (Message),
    /// the error detail (ErrorMsg), an error code and any object handed back (Obj).</summary>
    public class OperationResult : IOperationResult
    {
        private string m_Message = string.Empty;
        private string m_ErrorMsg = string.Empty;

        public OperationResult(bool success)
        {
            Success = success;
        }

        public bool Success { get; set; }

        public string Message
        {
            get { return m_Message; }
            set { m_Message = value ?? string.Empty; }
        }

        public string ErrorMsg
        {
            get { return m_ErrorMsg; }
            set { m_ErrorMsg = value ?? string.Empty; }
        }

        public object Obj { get; set; }

        public int ErrorCode { get; set; }

        public OperationState OperationalState { get; set; }

        // The converters of Navigator.Common name the outcome and the message thus.
        public bool Result { get { return Success; } set { Success = value; } }
        public string Remark { get { return Message; } set { Message = value; } }
        public string ErrorMessage { get { return Message; } set { Message = value; } }
        public string LogString { get { return Message; } set { Message = value; } }
        public string comment { get { return Message; } set { Message = value; } }

        public void SetResult(bool success)
        {
            Success = success;
        }

        /// <summary>Adds a line to Message.</summary>
        public void AddInformation(string text)
        {
            Message = Message.Length == 0 ? text : Message + System.Environment.NewLine + text;
        }

        /// <summary>Adds a line to ErrorMsg.</summary>
        public void AddError(string text)
        {
            ErrorMsg = ErrorMsg.Length == 0 ? text : ErrorMsg + System.Environment.NewLine + text;
        }
    }
}
