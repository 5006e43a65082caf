/*
 * Turns one raw CSV row into a CsvRecord54x and looks up the default broker code in the database.
 * ParseCsvRow reads each cell by the column position given in enumColCSV54x, then trims it and
 * passes it through CleanField. GetDefaultBrokerCode queries the participant master and calls
 * StoreBrokerCode with any non-empty result before returning it.
 */
using System;
using Common;

namespace Navigator.Common
{
    public partial class Convertor
    {

        /// <summary>
        /// Every property of the record is filled as text, so the numeric and date columns come out
        /// as strings. Converting them to numbers or dates is left to the caller.
        /// </summary>
        private static Convertor.CsvRecord54x ParseCsvRow(object row)
        {
            // The row must be an object array, or the cast throws InvalidCastException. It also
            // needs at least as many cells as the largest enumColCSV54x index plus one, or the
            // indexing throws IndexOutOfRangeException.
            object[] values = (object[])row;
            Convertor.CsvRecord54x record = new Convertor.CsvRecord54x();
            // Each cell is converted with ToString before trimming, so a null cell throws
            // NullReferenceException here. Whitespace is trimmed before CleanField runs, so
            // CleanField always receives text with no surrounding spaces.
            record.Status = CleanField(values[(int)Convertor.enumColCSV54x.Status].ToString().Trim());
            record.LastModifiedDate = CleanField(values[(int)Convertor.enumColCSV54x.LastModifiedDate].ToString().Trim());
            record.Broker = CleanField(values[(int)Convertor.enumColCSV54x.Broker].ToString().Trim());
            record.ContractNo = CleanField(values[(int)Convertor.enumColCSV54x.ContractNo].ToString().Trim());
            record.SettNo = CleanField(values[(int)Convertor.enumColCSV54x.SettNo].ToString().Trim());
            record.Scrip = CleanField(values[(int)Convertor.enumColCSV54x.Scrip].ToString().Trim());
            record.ISINNo = CleanField(values[(int)Convertor.enumColCSV54x.ISINNo].ToString().Trim());
            record.Qty = CleanField(values[(int)Convertor.enumColCSV54x.Qty].ToString().Trim());
            record.MarketPrice = CleanField(values[(int)Convertor.enumColCSV54x.MarketPrice].ToString().Trim());
            record.BrokeragePerShare = CleanField(values[(int)Convertor.enumColCSV54x.BrokeragePerShare].ToString().Trim());
            record.BrokerageAmount = CleanField(values[(int)Convertor.enumColCSV54x.BrokerageAmount].ToString().Trim());
            record.STTAmount = CleanField(values[(int)Convertor.enumColCSV54x.STTAmount].ToString().Trim());
            record.StampDuty = CleanField(values[(int)Convertor.enumColCSV54x.StampDuty].ToString().Trim());
            record.NetRate = CleanField(values[(int)Convertor.enumColCSV54x.NetRate].ToString().Trim());
            record.NetAmount = CleanField(values[(int)Convertor.enumColCSV54x.NetAmount].ToString().Trim());
            record.SettlementDate = CleanField(values[(int)Convertor.enumColCSV54x.SettlementDate].ToString().Trim());
            record.Exchange = CleanField(values[(int)Convertor.enumColCSV54x.Exchange].ToString().Trim());
            record.Scheme = CleanField(values[(int)Convertor.enumColCSV54x.Scheme].ToString().Trim());
            record.Custodian = CleanField(values[(int)Convertor.enumColCSV54x.Custodian].ToString().Trim());
            record.BrokerSebiNo = CleanField(values[(int)Convertor.enumColCSV54x.BrokerSebiNo].ToString().Trim());
            record.FHSebiNo = CleanField(values[(int)Convertor.enumColCSV54x.FHSebiNo].ToString().Trim());
            record.CustSebiNo = CleanField(values[(int)Convertor.enumColCSV54x.CustSebiNo].ToString().Trim());
            record.CustMapInId = CleanField(values[(int)Convertor.enumColCSV54x.CustMapInId].ToString().Trim());
            record.FormType = CleanField(values[(int)Convertor.enumColCSV54x.FormType].ToString().Trim());
            record.SchemeUCCMapInId = CleanField(values[(int)Convertor.enumColCSV54x.SchemeUCCMapInId].ToString().Trim());
            record.TradeDate = CleanField(values[(int)Convertor.enumColCSV54x.TradeDate].ToString().Trim());
            record.SegmentType = CleanField(values[(int)Convertor.enumColCSV54x.SegmentType].ToString().Trim());
            record.BuySell = CleanField(values[(int)Convertor.enumColCSV54x.BuySell].ToString().Trim());
            record.SettlementType = CleanField(values[(int)Convertor.enumColCSV54x.SettlementType].ToString().Trim());
            record.ClearingHouseCode = CleanField(values[(int)Convertor.enumColCSV54x.ClearingHouseCode].ToString().Trim());
            record.MessageType = CleanField(values[(int)Convertor.enumColCSV54x.MessageType].ToString().Trim());
            record.DIPDISNo = CleanField(values[(int)Convertor.enumColCSV54x.DIPDISNo].ToString().Trim());
            return record;
        }

        /// <summary>
        /// Returns the broker code of the participant flagged both default and activated. If no row
        /// matches, the result is null or empty.
        /// </summary>
        private static string GetDefaultBrokerCode()
        {
            string str;
            // The object returned by GetData2 is cast directly to string. A non-string result
            // would throw InvalidCastException instead of being converted.
            str = (string)Configuration.Instance.DataAccess.GetData2("SELECT BROKERCODE FROM EXCHANGEPARTICIPANTMASTER WHERE DEFAULTPARTICIPANT='Y' AND ACTIVATED='Y' ", DateTime.Now.ToString(""), "VarChar");
            // A null or empty code is never stored, but it is still returned to the caller
            // unchanged.
            if (!string.IsNullOrEmpty(str))
            {
                StoreBrokerCode(str);
            }
            return str;
        }

        private static bool ValidateCsvRow(object row, int rowIndex, ref OperationResult operationResult)
        {
            bool flag = false;
            return flag;
        }
    }
}
