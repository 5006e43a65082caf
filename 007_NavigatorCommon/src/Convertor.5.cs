using System;
using System.Text;
using System.Collections.Generic;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Returns true when the row fails a check; the message for the first failing check is
        /// appended to oResult.Message, which is never cleared.
        /// </summary>
        private static bool ValidateAndEvaluateCSV(object param, int incr, bool isNKill, ref global::Common.OperationResult oResult)
        {
            object[] row = (object[])param;
            bool result = false;
            string value = string.Empty;
            List<string> validMessageTypes = new List<string>();
            // Accepted message types are the four codes 540 through 543, compared as strings.
            for (int i = 540; i < 544; i++)
            {
                validMessageTypes.Add(i.ToString());
            }

            string messageType = Convert.ToString(row[(int)enumColCSV.MessageType]);
            string dipDisNo = Convert.ToString(row[(int)enumColCSV.DIPDISNo]);
            string buySell = Convert.ToString(row[(int)enumColCSV.BuySell]);

            // A blank message type is accepted only when the setting allows it and isNKill is
            // true; otherwise the row fails.
            if (messageType == "" && (!Configuration.Instance.AllowBlankMessageType || !isNKill))
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : StringTable.Get(45312), StringTable.Get(45318), incr, StringTable.Get(45342));
            }
            else if (!validMessageTypes.Contains(messageType) && messageType != "")
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : StringTable.Get(45392), StringTable.Get(45398), incr, StringTable.Get(45422));
            }
            else if (dipDisNo == "" && (!Configuration.Instance.AllowBlankDIPDISNo || !isNKill))
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : StringTable.Get(45538), StringTable.Get(45544), incr, StringTable.Get(45568));
            }
            else if (dipDisNo == "")
            {
                string dipDisMessage = string.Empty;
                bool dipDisFailed;
                SaveDIPDIS(out dipDisMessage, false, (string)Configuration.Instance.DIPDISFormat, Configuration.Instance.DIPDISStart, out dipDisFailed);
                if (dipDisFailed)
                {
                    result = true;
                    value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : StringTable.Get(45612), StringTable.Get(45618), incr, StringTable.Get(45642));
                }
            }
            else if (buySell == StringTable.Get(45796) && (messageType == StringTable.Get(45802) || messageType == StringTable.Get(45812)))
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : StringTable.Get(45822), StringTable.Get(45828), incr, StringTable.Get(45852));
            }
            else if (buySell == StringTable.Get(45932) && (messageType == StringTable.Get(45938) || messageType == StringTable.Get(45948)))
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : StringTable.Get(45958), StringTable.Get(45964), incr, StringTable.Get(45988));
            }
            else if (Convert.ToString(row[(int)enumColCSV.BrokerSebiNo]) == "" && Convert.ToString(row[(int)enumColCSV.CustMapInId]) == "")
            {
                result = true;
                value = string.Concat(value, string.IsNullOrEmpty(value) ? "" : StringTable.Get(46068), StringTable.Get(46074), incr, StringTable.Get(46098));
            }

            if (result)
            {
                StringBuilder sb = new StringBuilder();
                // Messages from earlier rows are kept, one per line.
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
