/*
 * Fills in a missing message type and a missing DIP/DIS number in one comma-separated record.
 * SetDIPDIS splits the line and, when auto message type is on, derives the type from the buy/sell
 * column. When auto numbering is on, it asks SaveDIPDIS for a new number, and it rejoins the
 * fields only if something changed. SaveDIPDIS builds the number from today's date, a per-server
 * character and a daily counter. It stores the counter in the settings DataSet, an encrypted XML
 * file and the shared Configuration, which supplies the counter for the next call.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Xml;
using Common;

namespace Navigator.Common
{
    public partial class Convertor
    {
        #region " Convert File Content "

        /// <summary>
        /// Convert and set the content for DIP/DIS file
        /// </summary>
        /// <param name="FileContent">content from source file</param>
        /// <returns>content after converted</returns>
        public static string SetDIPDIS(string FileContent)
        {
            bool bStatusChanged = false;
            bool bDIPDIS = false;
            string sDIPDISNo = string.Empty;
            bool bSeriesExpire;

            // Fields are located by position through enumColCSV, so the record must have at least
            // as many columns as the highest index used.
            string[] arrContent = FileContent.Split(',');

            if (string.IsNullOrEmpty(arrContent[(int)Convertor.enumColCSV.MessageType].ToString()))
            {
                if (Configuration.Instance.AutoMsgType)
                {
                    if (arrContent[(int)Convertor.enumColCSV.BuySell] == "buy.to.open")
                        arrContent[(int)Convertor.enumColCSV.MessageType] = Configuration.Instance.BUYMsgType.ToString();

                    if (arrContent[(int)Convertor.enumColCSV.BuySell] == "sell.to.open")
                        arrContent[(int)Convertor.enumColCSV.MessageType] = Configuration.Instance.SELLMsgType.ToString();

                    // Marked as changed once auto mode is on, even when the buy/sell value matches
                    // neither literal and the type stays empty.
                    bStatusChanged = true;
                }
                else
                {
                    bStatusChanged = false;
                }
            }

            if (string.IsNullOrEmpty(arrContent[(int)Convertor.enumColCSV.DIPDISNo].ToString()))
            {
                if (Configuration.Instance.AutoDIPDIS)
                {
                    // Passes the stored counter by value; the incremented value reaches later
                    // calls only through Configuration.DIPDISCounter, which SaveDIPDIS updates.
                    SaveDIPDIS(ref sDIPDISNo, true, Configuration.Instance.DIPDISChar, Configuration.Instance.DIPDISCounter, out bSeriesExpire);
                    arrContent[(int)Convertor.enumColCSV.DIPDISNo] = sDIPDISNo;
                    bDIPDIS = true;

                    // When the day's numbers are used up, the whole record is replaced by an empty
                    // string rather than returned without a number.
                    if (bSeriesExpire)
                        return string.Empty;
                }
                else
                {
                    bDIPDIS = false;
                }
            }

            // Without a change the original text is returned untouched, so its original spacing
            // and content are kept exactly.
            if (bStatusChanged || bDIPDIS)
            {
                for (int t = 0; t < arrContent.Length; t++)
                {
                    if (t == 0)
                        FileContent = arrContent[t].ToString();
                    else
                        FileContent += "," + arrContent[t].ToString();
                }
            }

            return FileContent;
        }

        /// <summary>
        /// Save DIPDIS
        /// </summary>
        /// <param name="sDIPDISNo">current number for DIPDIS</param>
        /// <param name="bSave">to save in DataSet (true/false)</param>
        /// <param name="DIPDISChar">character assigned to differentiate DIPDIS number for each trading server</param>
        /// <param name="Counter">current counter for DIPDIS</param>
        /// <param name="bSeriesExpire">true when no more DIPDIS number is left for the day</param>
        public static void SaveDIPDIS(ref string sDIPDISNo, bool bSave, string DIPDISChar, int Counter, out bool bSeriesExpire)
        {
            DateTime dtNow = DateTime.Now;

            string sDateNow = dtNow.ToString("ddMMyyyy");

            bSeriesExpire = false;

            // A stored date that differs from today restarts the daily sequence, so the first
            // number of a new day uses counter 1.
            if (sDateNow != Configuration.Instance.DIPDISUpdateDate.ToString())
                Counter = 0;

            Counter++;

            // The counter is formatted to seven digits, so 9999999 is the last number a day can
            // issue.
            if (Counter > 9999999)
            {
                sDIPDISNo = string.Empty;
                bSeriesExpire = true;
                return;
            }

            // Example: a stored counter of 41 on the same day becomes 42, formatted as 0000042 and
            // placed after the ddMMyyyy date and the server character.
            sDIPDISNo = sDateNow + DIPDISChar + Counter.ToString("d7");

            if (bSave)
            {
                try
                {
                    // Only the first row of the DIP/DIS table holds the state, and an empty table
                    // throws into the catch below.
                    DataRow drSave = Config.Instance.DSSettings.Tables[Config.Instance.TableDIPDIS].Select()[0];

                    drSave[Config.Instance.fieldDate] = sDateNow;
                    Configuration.Instance.DIPDISUpdateDate = sDateNow;

                    drSave[Config.Instance.fieldCounter] = Counter.ToString();
                    Configuration.Instance.DIPDISCounter = Counter;

                    drSave[Config.Instance.fieldDIPDISNo] = sDIPDISNo;
                    Configuration.Instance.CurrentDIPDIS = sDIPDISNo;

                    XmlDocument xDoc = new XmlDocument();

                    // The whole settings DataSet is serialized, not just the changed row, before
                    // it is written encrypted beside the executable.
                    xDoc.LoadXml(drSave.Table.DataSet.GetXml());

                    EncryptedXMLWriter xEW = new EncryptedXMLWriter(System.Windows.Forms.Application.StartupPath + "\\DBSettings_DIPDIS.xml");

                    xEW.Write(xDoc);
                    xEW.Close();
                }
                catch (Exception ex)
                {
                    // Even when persisting fails, the in-memory date and counter advance, so the
                    // next call in this run does not reissue the same number.
                    Configuration.Instance.DIPDISUpdateDate = sDateNow;
                    Configuration.Instance.DIPDISCounter = Counter;
                    STPException.Publish(STPException.SetMsg(ex), "Convertor::SaveDIPDIS");
                }
            }
        }
        
        #endregion
    }
}
