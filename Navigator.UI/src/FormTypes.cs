/*
 * Declares an enum of fifteen values with no explicit numbers, so Login is 0 and ServiceManager is
 * 14.
 */
namespace Navigator.UI
{
    public enum FormTypes
    {
        Login,
        Signing,
        SingVerification,
        MultiConsolidation,
        SigAndDataConsolidation,
        DataConversion,
        Navigator,
        Configuration,
        ReplaceReceiver,
        CSVToISO,
        STPFileToFTFormat,
        DealXLSToCSV,
        ViewLogs,
        ChangePassword,
        ServiceManager
    }
}
