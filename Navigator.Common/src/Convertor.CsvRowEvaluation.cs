/*
 * Checks one CSV row, passed as an object array, against a chain of field rules and reports
 * whether the row must be rejected. The rules are tested in a fixed order, and only the first one
 * that fails produces a message, which carries the row number incr. That message is appended to
 * the caller's shared OperationResult, so calls made row after row build up one line per rejected
 * row. A blank DIPDIS number can instead be filled through SaveDIPDIS when the configuration
 * allows it.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Returns true when the row fails a check and false when it passes them all. param must be
        /// an object[] indexed by enumColCSV, or the cast below throws.
        /// </summary>
        private static bool ValidateAndEvaluateCSV(object param, int incr, bool isNKill, ref global::Common.OperationResult oResult)
        {
            object[] row = (object[])param;
            bool result = false;
            string value = string.Empty;
            List<string> validMessageTypes = new List<string>();
            // The accepted message types are the strings "540" through "543". The upper bound is
            // exclusive, so "544" is rejected.
            for (int i = 540; i < 544; i++)
            {
                validMessageTypes.Add(i.ToString());
            }

            string messageType = Convert.ToString(row[(int)enumColCSV.MessageType]);
            string dipDisNo = Convert.ToString(row[(int)enumColCSV.DIPDISNo]);
            string buySell = Convert.ToString(row[(int)enumColCSV.BuySell]);

            // A blank message type passes only when the configuration allows blanks and isNKill is
            // true. If either one is false, the row is rejected.
            if (messageType == "" && (!Configuration.Instance.AllowBlankMessageType || !isNKill))
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45312), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45318), incr, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45342));
            }
            else if (!validMessageTypes.Contains(messageType) && messageType != "")
            {
                // This branch is reached only for a non-blank type that is not in the accepted
                // list, for example "545".
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45392), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45398), incr, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45422));
            }
            else if (dipDisNo == "" && (!Configuration.Instance.AllowBlankDIPDISNo || !isNKill))
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45538), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45544), incr, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45568));
            }
            else if (dipDisNo == "")
            {
                // When blank DIPDIS numbers are allowed, SaveDIPDIS is asked to produce one from
                // the configured character and counter. The row is rejected only if that call
                // reports failure through dipDisFailed.
                string dipDisMessage = string.Empty;
                bool dipDisFailed;
                SaveDIPDIS(ref dipDisMessage, false, Configuration.Instance.DIPDISChar, Configuration.Instance.DIPDISCounter, out dipDisFailed);
                if (dipDisFailed)
                {
                    result = true;
                    value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45612), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45618), incr, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45642));
                }
            }
            else if (buySell == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45796) && (messageType == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45802) || messageType == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45812)))
            {
                // This rejects one particular pairing of the direction value with two message
                // types. The next branch rejects a second pairing.
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45822), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45828), incr, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45852));
            }
            else if (buySell == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45932) && (messageType == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45938) || messageType == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45948)))
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45958), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45964), incr, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(45988));
            }
            else if (Convert.ToString(row[(int)enumColCSV.BrokerSebiNo]) == "" && Convert.ToString(row[(int)enumColCSV.CustMapInId]) == "")
            {
                // The row is rejected only when both the broker SEBI number and the customer
                // mapping id are blank. Having either one is enough to pass.
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(46068), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(46074), incr, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(46098));
            }

            if (result)
            {
                StringBuilder sb = new StringBuilder();
                // Existing text is kept and followed by a line break, so each rejected row adds
                // its own line. An empty Message gets no leading break.
                if (!string.IsNullOrEmpty(oResult.Message))
                {
                    sb.Append(oResult.Message);
                    sb.AppendLine();
                }
                sb.Append(value);
                oResult.Message = sb.ToString();
            }
            return result;
        }
    }
}
