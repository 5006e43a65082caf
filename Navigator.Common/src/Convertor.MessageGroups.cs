/*
 * Turns CSV text into grouped output text: each row is rewritten, grouped by a key built from
 * columns 3, 4 and 7, and converted through invalidMsg, and the group texts are joined at the end.
 * Both CreateFile overloads first load up to ten code=value pairs from the bank code mapping file.
 * They then run ValidateCsvRow over every row and return an empty string if oResult.Result is
 * false afterwards. Only then do they map column 3, zero-pad the sender column, and use
 * TransactionDCColumns and the existing group state to decide whether the previous row is attached
 * and which stamp duty flag invalidMsg receives. Failed rows are reported through oResult, and any
 * unexpected exception yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Common;
using DataTypes;
using Navigator.Common;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Returns the joined output of all groups. It returns an empty string when the mapping
        /// file can't be read, when validation leaves oResult.Result false, or when a later
        /// exception is thrown. Rows that invalidMsg rejects are left out and reported, while the
        /// other rows still produce output.
        /// </summary>
        public static string CreateFile(string csvFile, string messageType, ref global::Common.OperationResult oResult)
        {
            try
            {
                var sbDC = new StringBuilder();
                // Empty lines are dropped here, so the 1-based row numbers used in messages below
                // count only non-empty rows.
                string[] csvFileRows = csvFile.Split(new string[] { CSVCommon.NEWLINE }, StringSplitOptions.RemoveEmptyEntries);
                string[] csvFileColumns = null, preRow = null;
                var allRowsBySender = new Dictionary<CSVRowKey, List<string[]>>();
                var allRowsDCs = new Dictionary<CSVRowKey, StringBuilder>();
                FileStream objFileStream = null;
                StreamReader objStreamReader = null;
                // Holds at most ten mapping pairs: column 0 is the code compared with CSV column
                // 3, and column 1 is its replacement. cnt counts the filled slots.
                string[,] arrBankCd = new string[10, 2];
                string[] readDatas = null;
                int cnt = 0;
                bool isExistsInvalidRecrod = false;
                string strLogMsg = string.Empty;
                string[] splittedbankData = null;
                string readData = string.Empty;

                try
                {
                    objFileStream = new FileStream(GetBankcodeMappingFolder() + GlobalConstants.BankcodeMappingFileName,
                     FileMode.Open, FileAccess.Read, FileShare.Read);
                    objStreamReader = new StreamReader(objFileStream);
                    // Each ReadLine overwrites readData, so when the loop ends only the text of
                    // the file's final line is kept. An empty file leaves readData as
                    // string.Empty.
                    while (!objStreamReader.EndOfStream)
                    {
                        //Read the Bankcode file
                        readData = objStreamReader.ReadLine().ToString();
                    }
                    // The formatted mapping text is split on NEWLINE into entries, each expected
                    // in the form code=value.
                    readDatas = FormatBankcodeData(readData, false).Split(new string[] { CSVCommon.NEWLINE },
                                StringSplitOptions.RemoveEmptyEntries);
                    if (readDatas.Length > 0)
                    {
                        for (int i1 = 0; i1 < readDatas.Length; i1++)
                        {
                            // An entry without '=' gives a one-element array, and reading index 1
                            // then throws, which the general catch below turns into a failed
                            // result.
                            splittedbankData = readDatas[i1].ToString().Split(new string[] { ("=") },
                            StringSplitOptions.RemoveEmptyEntries);
                            // Entries after the tenth are read but skipped, so only the first ten
                            // pairs take part in the mapping.
                            if (cnt < arrBankCd.GetLength(0))
                            {
                                arrBankCd[cnt, 0] = splittedbankData[0];
                                arrBankCd[cnt, 1] = splittedbankData[1];
                                cnt++;
                            }
                        }
                    }
                }
                catch (FileNotFoundException ex)
                {
                    // Both catches report the exception text through oResult, mark it failed and
                    // return empty, so no CSV row is processed without the mapping.
                    oResult.AddInformation((string)GetExceptionMessage(ex));
                    oResult.Result = false;
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    oResult.AddInformation((string)GetExceptionMessage(ex));
                    oResult.Result = false;
                    return string.Empty;
                }
                finally
                {
                    // The reader is disposed before the stream is closed. Both checks are
                    // null-guarded, so the finally block works whichever step failed.
                    if (objStreamReader != null)
                    {
                        objStreamReader.Dispose();
                        objStreamReader = null;
                    }

                    if (objFileStream != null)
                    {
                        objFileStream.Close();
                        objFileStream = null;
                    }
                }

                // Every row is validated before any is converted, so one bad row anywhere stops
                // the whole file. Row numbers passed on are 1-based.
                for (int iRow = 0; iRow < csvFileRows.Length; iRow++)
                {
                    csvFileColumns = csvFileRows[iRow].Split(new string[] { CSVCommon.COMMON_SEPERATEOR }, StringSplitOptions.None);
                    ValidateCsvRow(csvFileColumns, iRow + 1, ref oResult);
                }
                // oResult is checked only after all rows, so messages for every invalid row are
                // collected first. A result that is already false on entry also stops here.
                if (!oResult.Result)
                {
                    return string.Empty;
                }

                // sbInvalidLog is never cleared, so each failure adds the full log gathered so far
                // to oResult, not just the latest message.
                var sbInvalidLog = new StringBuilder();
                for (int i = 0; i < csvFileRows.Length; i++)
                {
                    bool isaddHeader = false;
                    var sFileLine = csvFileRows[i];
                    csvFileColumns = sFileLine.Split(new string[] { CSVCommon.COMMON_SEPERATEOR }, StringSplitOptions.None);

                    // Linear search over the loaded pairs, with both sides trimmed. The first
                    // matching code wins, and column 3 takes its mapped value as stored. For
                    // example, a pair X=Y turns a column 3 of ' X ' into 'Y'.
                    for (int j = 0; j < cnt; j++)
                    {
                        if (arrBankCd[j, 0].Trim().Equals(csvFileColumns[3].Trim().ToString()))
                        {
                            csvFileColumns[3] = arrBankCd[j, 1];
                            break;
                        }
                    }

                    // The sender column is 3 by default and 14 for IFN598. Rows of that type need
                    // at least 15 columns, or the index throws and the outer catch returns empty.
                    int idxSender = 3;
                    //if Message_Type is IFN598 get the swift_property[14].
                    if (messageType == STPConstants.STR_IFN598)
                    {
                        idxSender = 14; //MT598Property
                    }

                    // A sender value of zero or one character gets CSVCommon.ZERO prepended, and
                    // longer values are left as they are. Only one prefix is added, so an empty
                    // value becomes just ZERO.
                    if (csvFileColumns[idxSender].Length < 2)
                        csvFileColumns[idxSender] = CSVCommon.ZERO + csvFileColumns[idxSender];

                    // The first row has no predecessor. Each later row asks TransactionDCColumns
                    // whether the previous, already rewritten row belongs in front of it.
                    if (preRow != null)
                        isaddHeader = TransactionDCColumns(preRow, csvFileColumns);

                    List<string[]> rows = null;
                    // Rows are grouped by columns 3, 4 and 7 after mapping and padding, so two
                    // rows whose raw codes map to the same value join one group. For IFN598 the
                    // padding touches column 14, which is not part of the key.
                    allRowsBySender.TryGetValue(new CSVRowKey(csvFileColumns[3], csvFileColumns[4], csvFileColumns[7]), out rows);
                    if (rows == null)
                    {
                        rows = new List<string[]>();
                        // The previous row is inserted only when a new group starts, ahead of the
                        // row that opened it.
                        if (isaddHeader)
                        {
                            rows.Add(preRow);
                        }

                        rows.Add(csvFileColumns);
                        allRowsBySender.Add(new CSVRowKey(csvFileColumns[3], csvFileColumns[4],
                            csvFileColumns[7]), rows);
                    }
                    else
                    {
                        rows.Add(csvFileColumns);
                    }

                    // For an existing group, IsStampDuty ends up true when the group's text is
                    // still empty, or for Liquidity4 in any case. Other types get false once text
                    // is present, and a new group always gets false.
                    bool IsStampDuty = false;
                    StringBuilder sbRows = null;
                    allRowsDCs.TryGetValue(new CSVRowKey(csvFileColumns[3], csvFileColumns[4], csvFileColumns[7]), out sbRows);
                    if (sbRows != null)
                    {
                        //Checking whether the trnsaction have header record or not
                        IsStampDuty = true;
                        if (sbRows.Length > 0)
                        {
                            // For Liquidity4, every DCMessageGroup.Header occurrence is removed
                            // from the group's text before the next row is appended.
                            if (messageType == MessageType.Liquidity4.ToString())
                                sbRows = sbRows.Replace(DCMessageGroup.Header, string.Empty);
                            else
                                IsStampDuty = false;
                        }

                        // invalidMsg signals a rejected row by returning GlobalConstants.FAIL.
                        // Such a row adds nothing to the group and is logged with its 1-based
                        // number.
                        string newRow = invalidMsg(csvFileColumns, messageType, IsStampDuty, false);
                        if (newRow == GlobalConstants.FAIL)
                        {
                            strLogMsg = GlobalConstants.MsgInvalidCSVRowInFileCount + (i + 1) + GlobalConstants.MsgTransactionIsInvalid;
                            isExistsInvalidRecrod = true;
                        }
                        else
                            WriteString(sbRows, newRow);
                    }
                    else
                    {
                        sbRows = new StringBuilder();

                        string newRow = invalidMsg(csvFileColumns, messageType, IsStampDuty, false);
                        if (newRow == GlobalConstants.FAIL)
                        {
                            strLogMsg = GlobalConstants.MsgInvalidCSVRowInFileCount + (i + 1) + GlobalConstants.MsgTransactionIsInvalid;
                            isExistsInvalidRecrod = true;
                        }
                        else
                            WriteString(sbRows, newRow);

                        // The group is registered even if its first row failed, which leaves an
                        // empty builder. A later row with the same key then finds an existing but
                        // empty group and gets IsStampDuty true.
                        allRowsDCs.Add(new CSVRowKey(csvFileColumns[3], csvFileColumns[4], csvFileColumns[7]), sbRows);

                        IsStampDuty = false;
                    }

                    // preRow keeps the rewritten columns, so the next comparison sees the mapped
                    // and padded values.
                    preRow = csvFileColumns;

                    //Added for DC creation failed
                    if (isExistsInvalidRecrod)
                    {
                        WriteString(sbInvalidLog, strLogMsg);

                        RemoveLastSeperator(sbInvalidLog);
                        oResult.AddInformation(sbInvalidLog.ToString());

                        // The flag is reset so that each row is judged on its own.
                        isExistsInvalidRecrod = false;
                    }
                }

                // Group texts are joined in the order the Dictionary enumerates them, each
                // appended to sbDC through WriteString.
                foreach (var item in allRowsDCs.Values)
                {
                    WriteString(sbDC, item.ToString());
                }
                return sbDC.ToString();
            }
            catch (Exception)
            {
                // Any exception here returns an empty string without adding a message or setting
                // oResult.Result to false.
                return string.Empty;
            }
        }

        /// <summary>
        /// Works like the overload above, with three differences. It trims every column first,
        /// passes withoutStampDuty to invalidMsg, and appends the raw text of each failed row to
        /// strInvalidCSVContent.
        /// </summary>
        public static string CreateFile(string csvFile, string messageType, ref global::Common.OperationResult oResult, ref StringBuilder strInvalidCSVContent, bool withoutStampDuty)
        {
            try
            {
                var sbDC = new StringBuilder();
                string[] csvFileRows = csvFile.Split(new string[] { CSVCommon.NEWLINE }, StringSplitOptions.RemoveEmptyEntries);
                string[] csvFileColumns = null, preRow = null;
                var allRowsBySender = new Dictionary<CSVRowKey, List<string[]>>();
                var allRowsDCs = new Dictionary<CSVRowKey, StringBuilder>();
                FileStream objFileStream = null;
                StreamReader objStreamReader = null;
                string[,] arrBankCd = new string[10, 2];
                string[] readDatas = null;
                int cnt = 0;
                bool isExistsInvalidRecrod = false;
                string strLogMsg = string.Empty;
                string[] splittedbankData = null;
                string readData = string.Empty;

                try
                {
                    // The mapping load is the same as in the first overload: only the final line's
                    // text is kept, and at most ten pairs are used.
                    objFileStream = new FileStream(GetBankcodeMappingFolder() + GlobalConstants.BankcodeMappingFileName,
                     FileMode.Open, FileAccess.Read, FileShare.Read);
                    objStreamReader = new StreamReader(objFileStream);
                    while (!objStreamReader.EndOfStream)
                    {
                        //Read the Bankcode file
                        readData = objStreamReader.ReadLine().ToString();
                    }
                    readDatas = FormatBankcodeData(readData, false).Split(new string[] { CSVCommon.NEWLINE },
                                StringSplitOptions.RemoveEmptyEntries);
                    if (readDatas.Length > 0)
                    {
                        for (int i1 = 0; i1 < readDatas.Length; i1++)
                        {
                            splittedbankData = readDatas[i1].ToString().Split(new string[] { ("=") },
                            StringSplitOptions.RemoveEmptyEntries);
                            if (cnt < arrBankCd.GetLength(0))
                            {
                                arrBankCd[cnt, 0] = splittedbankData[0];
                                arrBankCd[cnt, 1] = splittedbankData[1];
                                cnt++;
                            }
                        }
                    }
                }
                catch (FileNotFoundException ex)
                {
                    oResult.AddInformation((string)GetExceptionMessage(ex));
                    oResult.Result = false;
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    oResult.AddInformation((string)GetExceptionMessage(ex));
                    oResult.Result = false;
                    return string.Empty;
                }
                finally
                {
                    if (objStreamReader != null)
                    {
                        objStreamReader.Dispose();
                        objStreamReader = null;
                    }

                    if (objFileStream != null)
                    {
                        objFileStream.Close();
                        objFileStream = null;
                    }
                }

                // Validation runs on the untrimmed columns, before the trimming done in the main
                // loop.
                for (int iRow = 0; iRow < csvFileRows.Length; iRow++)
                {
                    csvFileColumns = csvFileRows[iRow].Split(new string[] { CSVCommon.COMMON_SEPERATEOR }, StringSplitOptions.None);
                    ValidateCsvRow(csvFileColumns, iRow + 1, ref oResult);
                }
                if (!oResult.Result)
                {
                    return string.Empty;
                }

                var sbInvalidLog = new StringBuilder();
                for (int i = 0; i < csvFileRows.Length; i++)
                {
                    bool isaddHeader = false;
                    var sFileLine = csvFileRows[i];
                    csvFileColumns = sFileLine.Split(new string[] { CSVCommon.COMMON_SEPERATEOR }, StringSplitOptions.None);

                    // Trimming happens before mapping, padding and key building, so keys and the
                    // length check use trimmed values. The untrimmed line stays in csvFileRows for
                    // the invalid-content output.
                    for (int i1 = 0; i1 < csvFileColumns.Length; i1++)
                    {
                        csvFileColumns[i1] = csvFileColumns[i1].Trim();
                    }

                    for (int j = 0; j < cnt; j++)
                    {
                        if (arrBankCd[j, 0].Trim().Equals(csvFileColumns[3].Trim().ToString()))
                        {
                            csvFileColumns[3] = arrBankCd[j, 1];
                            break;
                        }
                    }

                    int idxSender = 3;
                    //if Message_Type is IFN598 get the swift_property[14].
                    if (messageType == STPConstants.STR_IFN598)
                    {
                        idxSender = 14; //MT598Property
                    }

                    // Because columns are trimmed first, a value of only spaces counts as empty
                    // here and becomes ZERO alone.
                    if (csvFileColumns[idxSender].Length < 2)
                        csvFileColumns[idxSender] = CSVCommon.ZERO + csvFileColumns[idxSender];

                    if (preRow != null)
                        isaddHeader = TransactionDCColumns(preRow, csvFileColumns);

                    List<string[]> rows = null;
                    allRowsBySender.TryGetValue(new CSVRowKey(csvFileColumns[3], csvFileColumns[4], csvFileColumns[7]),
                        out rows);

                    if (rows == null)
                    {
                        rows = new List<string[]>();
                        if (isaddHeader)
                        {
                            rows.Add(preRow);
                        }

                        rows.Add(csvFileColumns);
                        allRowsBySender.Add(new CSVRowKey(csvFileColumns[3], csvFileColumns[4], csvFileColumns[7])
                            , rows);
                    }
                    else
                    {
                        rows.Add(csvFileColumns);
                    }

                    bool IsStampDuty = false;
                    StringBuilder sbRows = null;
                    allRowsDCs.TryGetValue(new CSVRowKey(csvFileColumns[3], csvFileColumns[4], csvFileColumns[7]), out sbRows);
                    if (sbRows != null)
                    {
                        //Checking whether the trnsaction have header record or not
                        IsStampDuty = true;
                        if (sbRows.Length > 0)
                        {
                            if (messageType == MessageType.Liquidity4.ToString())
                                sbRows = sbRows.Replace(DCMessageGroup.Header, string.Empty);
                            else
                                IsStampDuty = false;
                        }

                        // withoutStampDuty is passed unchanged for every row, while IsStampDuty is
                        // still derived from the group state as in the first overload.
                        string newRow = invalidMsg(csvFileColumns, messageType, IsStampDuty, withoutStampDuty);
                        if (newRow == GlobalConstants.FAIL)
                        {
                            strLogMsg = GlobalConstants.MsgInvalidCSVRowInFileCount + (i + 1) + GlobalConstants.MsgTransactionIsInvalid;
                            isExistsInvalidRecrod = true;
                        }
                        else
                            WriteString(sbRows, newRow);
                    }
                    else
                    {
                        sbRows = new StringBuilder();

                        string newRow = invalidMsg(csvFileColumns, messageType, IsStampDuty, withoutStampDuty);
                        if (newRow == GlobalConstants.FAIL)
                        {
                            strLogMsg = GlobalConstants.MsgInvalidCSVRowInFileCount + (i + 1) + GlobalConstants.MsgTransactionIsInvalid;
                            isExistsInvalidRecrod = true;
                        }
                        else
                            WriteString(sbRows, newRow);

                        allRowsDCs.Add(new CSVRowKey(csvFileColumns[3],
                            csvFileColumns[4], csvFileColumns[7]), sbRows);

                        IsStampDuty = false;
                    }

                    preRow = csvFileColumns;

                    //Added for DC creation failed
                    if (isExistsInvalidRecrod)
                    {
                        // The raw, untrimmed CSV line of each failed row is appended to the
                        // caller's builder. Whatever the caller already put there is kept.
                        WriteString(strInvalidCSVContent, csvFileRows[i].ToString()); //csv content
                        RemoveLastSeperator(strInvalidCSVContent); //csv content

                        WriteString(sbInvalidLog, strLogMsg); //log content
                        RemoveLastSeperator(sbInvalidLog);
                        // As in the first overload, the whole accumulated log is handed to oResult
                        // on each failure.
                        oResult.AddInformation(sbInvalidLog.ToString());

                        isExistsInvalidRecrod = false;
                    }
                }

                // Groups are joined in dictionary enumeration order, the same as in the first
                // overload.
                foreach (var item in allRowsDCs.Values)
                {
                    WriteString(sbDC, item.ToString());
                }
                return sbDC.ToString();
            }
            catch (Exception)
            {
                // As in the first overload, an unexpected exception leaves oResult untouched and
                // yields an empty string.
                return string.Empty;
            }
        }
    }
}
