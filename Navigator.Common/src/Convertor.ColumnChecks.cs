/*
 * Validates one parsed CSV row for each of two file layouts and reports whether the row is wrong.
 * The row is an object array indexed by column enums. Both methods run an ordered else-if chain in
 * which only the first matching rule fires. Each appends a "Row No." message to the
 * OperationResult passed by ref, so calls over many rows build up messages line by line.
 * CheckColumns also reports through isFileCorrupt whether the row matched one of two exemptions,
 * which depend on the Configuration singleton and the next-day flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common;

namespace Navigator.Common
{
    public partial class Convertor
    {

        /// <summary>
        /// Returns true for a wrong row. Convert.ToString turns a null cell into an empty string,
        /// so a null cell counts as blank. Because the chain is ordered, the broker/customer rule
        /// is reached only when AcceptReject is not blank, not "A", and not "R" with a blank reason
        /// code. For example, "R" with reason "5" and both broker and customer blank fails at that
        /// last rule.
        /// </summary>
        private static bool CheckColumns598(object[] txData, int index, ref OperationResult operationResult)
        {
            bool isSter = false;
            string srData = string.Empty;
            // Fetched on every call, but only consulted for accepted rows whose reason code is
            // neither blank nor "1".
            List<string> ReasonCodes = GetAllRejectionCodes();
            StringBuilder srXMLBuilder = new StringBuilder();
            if (Convert.ToString(txData[(int)enumColCSV598.AcceptReject]) == string.Empty)
            {
                isSter = true;
                srData = srData + "Row No. " + index + " : Accept/Reject is blank.";
            }
            else if (Convert.ToString(txData[(int)enumColCSV598.AcceptReject]) == "R"
                && Convert.ToString(txData[(int)enumColCSV598.ReasonCode]) == string.Empty)
            {
                isSter = true;
                srData = srData + "Row No. " + index + " : Reason code is blank.";
            }
            else if (Convert.ToString(txData[(int)enumColCSV598.AcceptReject]) == "A")
            {
                // Code "1" needs a description. Any other non-blank code must be in the
                // rejection-code list, and a blank code is accepted without further checks.
                if (Convert.ToString(txData[(int)enumColCSV598.ReasonCode]) == "1"
                    && Convert.ToString(txData[(int)enumColCSV598.ReasonDescription]) == string.Empty)
                {
                    isSter = true;
                    srData = srData + "Row No. " + index + " : Reason description is blank.";
                }
                else if (Convert.ToString(txData[(int)enumColCSV598.ReasonCode]) != string.Empty
                    && Convert.ToString(txData[(int)enumColCSV598.ReasonCode]) != "1"
                    && !ReasonCodes.Contains(Convert.ToString(txData[(int)enumColCSV598.ReasonCode])))
                {
                    isSter = true;
                    srData = srData + "Row No. " + index + " : Reason code is not valid.";
                }
            }
            else if (Convert.ToString(txData[(int)enumColCSV598.BrokerSebiNo]) == string.Empty
                && Convert.ToString(txData[(int)enumColCSV598.CustMapInId]) == string.Empty)
            {
                isSter = true;
                srData = srData + "Row No. " + index + " : Broker and customer mapping are blank.";
            }
            if (isSter)
            {
                // The earlier message comes first, then a line break, then this row's text. When
                // Message was empty, the result begins with the line break.
                srXMLBuilder.Append(operationResult.Message);
                srXMLBuilder.AppendLine();
                srXMLBuilder.Append(Convert.ToString(srData));
                operationResult.Message = srXMLBuilder.ToString();
            }
            return isSter;
        }

        /// <summary>
        /// Applies the same rules as CheckColumns598 over the enumColCSV layout, but two exemptions
        /// are tested first.
        /// </summary>
        private static bool CheckColumns(object[] txData, int index, bool isNextDayProcess, ref OperationResult operationResult, out bool isFileCorrupt)
        {
            bool isSter = false; //true: represents it is wrong entry
            string srData = string.Empty;
            List<string> ReasonCodes = GetAllRejectionCodes();
            bool IsRejected = false;
            // Stays true unless one of the two exemption branches below matches. Every row that
            // reaches the validation rules therefore comes back with isFileCorrupt true, whether
            // it is valid or not.
            isFileCorrupt = true;
            StringBuilder srXMLBuilder = new StringBuilder();
            // "S" and "N" are matched case-insensitively, unlike the case-sensitive "R" and "A"
            // checks. The blank-column exemption applies unless the configuration check is on and
            // this is a next-day run. For example, with the check on and isNextDayProcess true, an
            // "S" row with a blank MessageType skips this branch. It then meets only the
            // broker/customer rule.
            if (Convert.ToString(txData[(int)enumColCSV.AcceptReject]).ToUpper() == "S"
                && Convert.ToString(txData[(int)enumColCSV.MessageType]) == string.Empty
                && (!Configuration.Instance.IsNextDayMessageTypeCheck || !isNextDayProcess))
            {
                // An exempted row is not reported as wrong, and the method returns false for it.
                isFileCorrupt = false;
            }
            else if (Convert.ToString(txData[(int)enumColCSV.AcceptReject]).ToUpper() == "N"
                && Convert.ToString(txData[(int)enumColCSV.DIPDISNo]) == string.Empty
                && (!Configuration.Instance.IsNextDayDipDisCheck || !isNextDayProcess))
            {
                isFileCorrupt = false;
            }
            else if (Convert.ToString(txData[(int)enumColCSV.AcceptReject]) == string.Empty)
            {
                isSter = true;
                srData = srData + "Row No. " + index + " : Accept/Reject is blank.";
            }
            else if (Convert.ToString(txData[(int)enumColCSV.AcceptReject]) == "R"
                && Convert.ToString(txData[(int)enumColCSV.ReasonCode]) == string.Empty)
            {
                isSter = true;
                srData = srData + "Row No. " + index + " : Reason code is blank.";
            }
            else if (Convert.ToString(txData[(int)enumColCSV.AcceptReject]) == "A")
            {
                if (Convert.ToString(txData[(int)enumColCSV.ReasonCode]) == "1"
                    && Convert.ToString(txData[(int)enumColCSV.ReasonDescription]) == string.Empty)
                {
                    isSter = true;
                    srData = srData + "Row No. " + index + " : Reason description is blank.";
                }
                else if (Convert.ToString(txData[(int)enumColCSV.ReasonCode]) != string.Empty
                    && Convert.ToString(txData[(int)enumColCSV.ReasonCode]) != "1"
                    && !ReasonCodes.Contains(Convert.ToString(txData[(int)enumColCSV.ReasonCode])))
                {
                    isSter = true;
                    srData = srData + "Row No. " + index + " : Reason code is not valid.";
                }
            }
            else if (Convert.ToString(txData[(int)enumColCSV.BrokerSebiNo]) == string.Empty
                && Convert.ToString(txData[(int)enumColCSV.CustMapInId]) == string.Empty)
            {
                isSter = true;
                srData = srData + "Row No. " + index + " : Broker and customer mapping are blank.";
            }

            if (isSter)
            {
                if (!IsRejected)
                {
                    srXMLBuilder.Append(operationResult.Message);
                    srXMLBuilder.AppendLine();
                    srXMLBuilder.Append(Convert.ToString(srData));
                    operationResult.Message = srXMLBuilder.ToString();
                }
            }
            return isSter;
        }
    }
}
