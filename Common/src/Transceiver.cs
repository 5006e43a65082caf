using System;
using System.Net;
using System.Text;

namespace Common
{
    /// <summary>Talks to the Navigator server.</summary>
    public static class Transceiver
    {
        /// <summary>Sends the login GET and reads the reply. A reply whose first comma-separated
        /// field is SUCCESS gives Success with the whole reply as Message (the fields the login
        /// reads). Any other reply, such as "ERROR : Login Failure : Your Password is
        /// Expired.,ChangePasswordURL,ComplexityRule", fails with the text before its first comma
        /// as Message and the whole reply as ErrorMsg.</summary>
        public static OperationResult CheckLoginStatus(string url)
        {
            OperationResult result = new OperationResult(false);
            try
            {
                string reply;
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    reply = client.DownloadString(url).Trim();
                }
                if (reply.Split(',')[0].Trim().Equals("SUCCESS", StringComparison.OrdinalIgnoreCase))
                {
                    result.Success = true;
                    result.Message = reply;
                }
                else
                {
                    result.Message = reply.Split(',')[0].Trim();
                    result.ErrorMsg = reply;
                }
            }
            catch (Exception ex)
            {
                result.Message = "ERROR : Login Failure : " + ex.Message;
                result.ErrorMsg = ExceptionMgr.GetExceptionMessage(ex);
            }
            return result;
        }
    }
}
