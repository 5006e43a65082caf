namespace Common
{
    /// <summary>The outcome of an operation, handed back to its caller.</summary>
    public interface IOperationResult
    {
        bool Success { get; set; }
        string Message { get; set; }
        string ErrorMsg { get; set; }
        object Obj { get; set; }
        OperationState OperationalState { get; set; }
    }
}
