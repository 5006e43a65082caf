using System;
using System.Text;

namespace Common
{
    public static class ExceptionMgr
    {
        /// <summary>The message of the exception and of each inner exception, one a line.</summary>
        public static string GetExceptionMessage(Exception ex)
        {
            StringBuilder message = new StringBuilder();
            for (Exception current = ex; current != null; current = current.InnerException)
            {
                if (message.Length > 0)
                    message.Append(Environment.NewLine);
                message.Append(current.Message);
            }
            return message.ToString();
        }
    }
}
