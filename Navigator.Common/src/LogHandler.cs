using System;
using System.Data;

namespace Navigator.Common
{
    /// <summary>The service settings loaded from ServiceConfig.xml, and the error log.</summary>
    public static class LogHandler
    {
        /// <summary>The DataSet ReadServiceConfig fills (table "ServiceConfig").</summary>
        public static DataSet AdminDB
        {
            get { return Configuration.Instance.SERVICEDs; }
        }

        public static void LogError(Exception ex, string strContext)
        {
            GenericFunctions.WriteLog(STPConstants.LogMessageType.Exception.ToString(), null, null, "LogHandler", strContext, ex.Message);
        }
    }
}
