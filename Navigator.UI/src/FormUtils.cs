/*
 * Declares a consolidation enum and a SetText delegate that takes a message string and a log
 * message type.
 */
namespace Navigator.UI
{
    public enum ConsolidationFunction
    {
        AllFilesInOneFile,
        /// <summary>
        /// This alias shares value 0 with AllFilesInOneFile, so DataAndSignatureInSingleFile is
        /// still 1.
        /// </summary>
        Equity_Consolidation = AllFilesInOneFile,
        DataAndSignatureInSingleFile,
        CSVToISO,
        STPFileToFTFormat,
        DealXLSToCSV
    }
    public delegate void SetText(string sErrorMessage, Navigator.Common.STPConstants.LogMessageType MType);
}
