/*
 * Splits a text block of trading messages into groups keyed by header fields, joins several
 * strings into one output file, and writes timestamped lines to a daily conversion log. SpilFiles
 * and STPFileSpilting both cut the input on OMS_MSG_SEPERATOR, take each message's first line as a
 * header of '}'-separated fields, and check the message type against the pipe-separated
 * VALID_MESSAGE_TYPES list. Each parsed message becomes a MessageBase whose FileContent is the
 * message text followed by ADDTAG_END_FILE. Messages whose keys are equal are added, in input
 * order, to the same list in the returned dictionary. ConsolidateMultipleFilesIntoSingleFile and
 * WriteDealXLStoCSVLog are independent of the splitters and of each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DataTypes;
using Interfaces;
using Common;
using System.Runtime.CompilerServices;

namespace Navigator.Common
{
    public partial class Convertor
    {
        #region Public methods

        /// <summary>
        /// Appends one line to a log file for the current day. The folder is ErrorLogFolder, then
        /// the trimmed ConversionLog value, then today's date as yyyyMMdd, joined by
        /// ADDTAG_SLASH_SEPERATOR with a trailing separator. The file inside it is named
        /// DealXLStoCSVLog_&lt;machine name&gt;_&lt;ConversionLog&gt;.log, so each machine and each
        /// day gets its own file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteDealXLStoCSVLog(string message)
        {
            string path = Convert.ToString(Configuration.Instance.ConversionLog);
            string[] strDirPath = new string[6];
            strDirPath[0] = Configuration.Instance.ErrorLogFolder;
            strDirPath[1] = OMSNavConstants.ADDTAG_SLASH_SEPERATOR;
            strDirPath[2] = path.Trim();
            strDirPath[3] = OMSNavConstants.ADDTAG_SLASH_SEPERATOR;
            strDirPath[4] = DateTime.Now.ToString("yyyyMMdd");
            strDirPath[5] = OMSNavConstants.ADDTAG_SLASH_SEPERATOR;
            string dirPath = String.Concat(strDirPath);
            string[] strFilePath = new string[6];
            strFilePath[0] = dirPath;
            strFilePath[1] = "DealXLStoCSVLog_";
            strFilePath[2] = Environment.MachineName.ToString();
            strFilePath[3] = "_";
            strFilePath[4] = path.Trim();
            strFilePath[5] = ".log";
            string fullPath = String.Empty;
            fullPath = String.Concat(strFilePath);
            DateTime logTime = DateTime.Now;
            string logTimeText = logTime.ToString("dd-MMM-yyyy HH:mm:ss.fff");
            // The folder and the file are created before the write so that
            // WriteDealXLStoCSVLogFile is always handed a path that exists.
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            if (!File.Exists(fullPath))
            {
                // The stream from File.Create is closed at once, so the file is not left open when
                // the writer opens it.
                FileStream fs = File.Create(fullPath);
                fs.Close();
            }
            string finalMessage = string.Empty;
            // Each entry has the form "dd-MMM-yyyy HH:mm:ss.fff --> message" and ends in CRLF, so
            // successive calls give one entry per line.
            finalMessage = logTimeText + " --> " + message + "\r\n";
            GenericFunctions.WriteDealXLStoCSVLogFile(fullPath, finalMessage);
        }

        /// <summary>
        /// Joins the strings in dataPath, each followed by Environment.NewLine, into a single text
        /// that starts with GetSchemeCode(). That text is written to outputPath from offset 0. The
        /// entries are taken as content as they stand, not opened as files. Any failure sets
        /// Success to false and records the message as both information and error, so callers must
        /// check the returned result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IOperationResult ConsolidateMultipleFilesIntoSingleFile(string[] dataPath, string outputPath)
        {
            OperationResult objOperationResult = new OperationResult(true);
            string finalData = string.Empty;
            try
            {
                for (int i = 0; i < dataPath.Length; i++)
                {
                    try
                    {
                        finalData = string.Concat(finalData, dataPath[i], Environment.NewLine);
                    }
                    catch (Exception ea)
                    {
                        objOperationResult.Success = false;
                        objOperationResult.AddInformation(ea.Message);
                        objOperationResult.AddError(ea.Message);
                    }
                }
                // The byte length is measured on the joined data before the write, so the writer
                // knows how much to write.
                bool iswrote = WriteDataInFile(outputPath, String.Concat(GetSchemeCode(), finalData), 0, 
                    GetDataLenInBytes(finalData));
                // When WriteDataInFile reports failure, NAVIGATOR_PATH plus the output path is
                // recorded as the error rather than an exception message.
                if (!iswrote)
                {
                    objOperationResult.Success = false;
                    objOperationResult.AddInformation(CommonConstants.NAVIGATOR_PATH + outputPath);
                    objOperationResult.AddError(CommonConstants.NAVIGATOR_PATH + outputPath);
                }
            }
            catch (Exception ex)
            {
                objOperationResult.Success = false;
                objOperationResult.AddInformation(ex.Message);
                objOperationResult.AddError(ex.Message);
            }
         return objOperationResult;
        }
        /// <summary>
        /// Splits the input into messages and groups them by a key built from the header's message
        /// type, file sequence number and receiver registration number. When bSplitSchemeWise is
        /// set, the key also includes the scheme code. It throws on a header with fewer than three
        /// fields, on an empty or unlicensed sequence number, or on an unknown message type. Any
        /// such throw stops the whole split and returns no partial dictionary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, List<MessageBase>> SpilFiles(string strFile, bool bSplitSchemeWise)
        {
            string[] validSender = (STPConstants.VALID_MESSAGE_TYPES).Split('|');
            Dictionary<string, List<MessageBase>> dictSplittedData = new Dictionary<string, List<MessageBase>>();
            using (StringReader sr = new StringReader(strFile))
            {
                // These variables sit outside the message loop, so SchemeCode and BrokerSebiNo
                // keep the value from an earlier message when a later message lacks the matching
                // tag.
                string[] headerTrailerData;
                string MessageType = string.Empty;
                string FileSeqNo = string.Empty;
                string ReceiverSebiRegNo = string.Empty;
                string Schemes = string.Empty;
                string SchemeCode = string.Empty;
                string OrgCode = string.Empty;
                string Key = String.Empty;
                bool bValidSender = true;
                string BrokerSebiNo = string.Empty;
                string TradingMessage = strFile.Trim();
                // RemoveEmptyEntries drops empty pieces, so separators that follow one another or
                // sit at the ends of the input do not produce empty messages.
                string[] arrTradingMessages = TradingMessage.Split(new string[] { OMSNavConstants.OMS_MSG_SEPERATOR }, StringSplitOptions.RemoveEmptyEntries);
                for (int iMsgIndex = 0; iMsgIndex < arrTradingMessages.Length; iMsgIndex++)
                {
                    string tradingMessageString = arrTradingMessages[iMsgIndex].ToString().Trim();
                    string[] spiltStringFile = tradingMessageString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    string headerTrailerString = spiltStringFile[0];
                    // The header line is split on '}'. Field 0 is the message type, field 1 is the
                    // file sequence number, which is checked against LicenseConstants.SenderInfo,
                    // and field 2 is the receiver registration number.
                    headerTrailerData = headerTrailerString.Split(new char[] { '}' }, StringSplitOptions.RemoveEmptyEntries);
                    if (headerTrailerData.Length >= 3)
                    {
                        MessageType = GenericFunctions.RemoveSpecialChar(headerTrailerData[0]).Trim();
                        FileSeqNo = GenericFunctions.RemoveSpecialChar(headerTrailerData[1]).Trim();
                        if (FileSeqNo == string.Empty)
                            throw new Exception(CommonMessages.SENDER_NOT_PRESENT);
                        if (!LicenseConstants.Instance.SenderInfo.Contains(FileSeqNo))
                            throw new Exception(CommonMessages.SENDER_REG_NO_NOT_VALID);

                        bool bValidMessage = true;
                        // The test is a substring match: the message type passes if it occurs
                        // anywhere inside any one entry of VALID_MESSAGE_TYPES.
                        foreach (string mesType in validSender)
                        {
                            if (mesType.Contains(MessageType))
                            {
                                bValidMessage = true;
                                break;
                            }
                            else
                            {
                                bValidMessage = false;
                            }
                        }
                        if (!bValidMessage)
                        {
                            throw new Exception(CommonMessages.MESSAGE_TYPE_NOT_EXIST);
                        }
                        ReceiverSebiRegNo = GenericFunctions.RemoveSpecialChar(headerTrailerData[2]).Trim();
                    }
                    else
                    {
                        throw new Exception(CommonMessages.INVALID_HEADER);
                    }

                    // Every line of the message, including the header, is scanned. SchemeCode
                    // takes the text after ADDTAG_SCHEMECDE from the last line that contains that
                    // tag.
                    for (int nSubIndex = 0; nSubIndex < spiltStringFile.Length; nSubIndex++)
                    {
                        if (spiltStringFile[nSubIndex].Contains(STPConstants.ADDTAG_SCHEMECDE))
                        {
                            SchemeCode = spiltStringFile[nSubIndex].Substring(STPConstants.ADDTAG_SCHEMECDE.Length, spiltStringFile[nSubIndex].Length - STPConstants.ADDTAG_SCHEMECDE.Length);
                        }
                        // For STR_IFN548 messages, the broker number is read from the buy or sell
                        // party tag. bValidSender is recomputed on every line, so it reflects how
                        // BrokerSebiNo compares with the receiver number after the last line is
                        // scanned.
                        if (MessageType == STPConstants.STR_IFN548)
                        {
                            if (spiltStringFile[nSubIndex].Contains(STPConstants.ISO548Tags.Party_BUY))
                            {
                                BrokerSebiNo = spiltStringFile[nSubIndex].Substring(STPConstants.ISO548Tags.Party_BUY.Length, spiltStringFile[nSubIndex].Length - STPConstants.ISO548Tags.Party_BUY.Length);
                            }
                            if (spiltStringFile[nSubIndex].Contains(STPConstants.ISO548Tags.Party_SELL))
                            {
                                BrokerSebiNo = spiltStringFile[nSubIndex].Substring(STPConstants.ISO548Tags.Party_SELL.Length, spiltStringFile[nSubIndex].Length - STPConstants.ISO548Tags.Party_SELL.Length);
                            }

                            if (BrokerSebiNo != ReceiverSebiRegNo)
                            {
                                bValidSender = false;
                            }
                            if (BrokerSebiNo == ReceiverSebiRegNo)
                            {
                                bValidSender = true;
                            }
                        }
                        // Any other message type always counts as a valid sender, so its broker
                        // number never goes into the key.
                        if (MessageType != STPConstants.STR_IFN548)
                        {
                            bValidSender = true;
                        }
                    }

                    string data = string.Empty;
                    MessageBase oFinalData = new MessageBase();
                    try
                    {
                        // Enum.Parse throws for a type name that is not a member of
                        // DataTypes.MessageType. The exception's Source is set to
                        // INVALID_MESSAGE_TYPE before it is thrown again.
                        oFinalData.MessageTypes = (DataTypes.MessageType)Enum.Parse(typeof(DataTypes.MessageType), MessageType);
                    }
                    catch (Exception ex)
                    {
                        ex.Source = CommonMessages.INVALID_MESSAGE_TYPE;
                        throw ex;
                    }
                    oFinalData.ReceiverInfo = (OMSSebiRegNo)ReceiverSebiRegNo;
                    oFinalData.Schemes = (OMSSchemeCode)SchemeCode;
                    // The broker number is stored only when it differed from the receiver, which
                    // matches the cases where it is added to the key below.
                    if (!bValidSender)
                    {
                        oFinalData.BrokerSebiNo = (OMSSebiRegNo)BrokerSebiNo;
                    }
                    oFinalData.FileContent = arrTradingMessages[iMsgIndex].ToString().Trim() +
                        Environment.NewLine +
                        STPConstants.ADDTAG_END_FILE;
                    // Example: with header fields T, F and R and scheme S, the key is T_F_R_S when
                    // split scheme-wise and T_F_R otherwise. A differing broker B is appended,
                    // giving T_F_R_S_B or T_F_R_B.
                    if (!bValidSender)
                    {
                        if (bSplitSchemeWise)
                        {
                            Key = MessageType + "_" + FileSeqNo + "_" + ReceiverSebiRegNo
                            + "_" + SchemeCode + "_" + BrokerSebiNo;
                        }
                        else
                        {
                            Key = MessageType + "_" + FileSeqNo + "_" + ReceiverSebiRegNo
                                + "_" + BrokerSebiNo;
                        }
                    }
                    else
                    {
                        if (bSplitSchemeWise)
                        {
                            Key = MessageType + "_" + FileSeqNo + "_" + ReceiverSebiRegNo
                            + "_" + SchemeCode;
                        }
                        else
                        {
                            Key = MessageType + "_" + FileSeqNo + "_" + ReceiverSebiRegNo;
                        }
                    }
                    // Spaces are removed from the whole key, so scheme or party values that differ
                    // only in spaces are grouped together.
                    Key = Key.Replace(" ", "");

                    // A new key starts a one-item list, and a repeated key adds the message to the
                    // existing list, keeping the input order within each group.
                    if (!dictSplittedData.ContainsKey(Key))
                    {
                        List<MessageBase> arrData = new List<MessageBase>();
                        arrData.Add(oFinalData);
                        dictSplittedData.Add(Key, arrData);
                    }
                    else
                    {
                        List<MessageBase> arrData = new List<MessageBase>();
                        dictSplittedData.TryGetValue(Key, out arrData);
                        arrData.Add(oFinalData);
                    }
                }
            }
            return dictSplittedData;
        }

        /// <summary>
        /// Splits STP input in the same way as SpilFiles but without the sequence-number licence
        /// check or any scheme or broker fields. Each key is type_sequence_receiver followed by
        /// STP_FILE_KEY_SUFFIX. A message whose header contains MANUAL_FILE_FULFLLEMENT_PATTERN is
        /// instead keyed from the file name at the end of dataPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, List<MessageBase>> STPFileSpilting(string strFile, string dataPath)
        {
            string[] validSender = (STPConstants.VALID_MESSAGE_TYPES).Split('|');
            Dictionary<string, List<MessageBase>> dictSplittedData = new Dictionary<string, List<MessageBase>>();
            using (StringReader sr = new StringReader(strFile))
            {
                string[] headerTrailerData;
                string MessageType;
                string FileSeqNo;
                string ReceiverSebiRegNo;
                string OrgCode;
                string Key = string.Empty;
                string TradingMessage = strFile.Trim();
                string[] arrTradingMessages = TradingMessage.Split(new string[] { OMSNavConstants.OMS_MSG_SEPERATOR }, StringSplitOptions.RemoveEmptyEntries);
                for (int iMsgIndex = 0; iMsgIndex < arrTradingMessages.Length; iMsgIndex++)
                {
                    string tradingMessageString = arrTradingMessages[iMsgIndex].Trim();

                    string[] spiltStringFile = tradingMessageString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                    string headerTrailerString = spiltStringFile[0];

                    // This branch and the manual-file branch below test the same condition in
                    // opposite ways, so exactly one of them handles each message.
                    if (!headerTrailerString.Contains(OMSNavConstants.MANUAL_FILE_FULFLLEMENT_PATTERN))
                    {
                        headerTrailerData = headerTrailerString.Split(new char[] { '}' }, StringSplitOptions.RemoveEmptyEntries);
                        if (headerTrailerData.Length >= 3)
                        {
                            MessageType = GenericFunctions.RemoveSpecialChar(headerTrailerData[0]).Trim();
                            FileSeqNo = GenericFunctions.RemoveSpecialChar(headerTrailerData[1]).Trim();
                            ReceiverSebiRegNo = GenericFunctions.RemoveSpecialChar(headerTrailerData[2]).Trim();
                            bool bValidMessage = true;
                            foreach (string mesType in validSender)
                            {
                                if (mesType.Contains(MessageType))
                                {
                                    bValidMessage = true;
                                    break;
                                }
                                else
                                {
                                    bValidMessage = false;
                                }
                            }
                            if (!bValidMessage)
                            {
                                throw new Exception(CommonMessages.MESSAGE_TYPE_NOT_EXIST);
                            }
                        }
                        else
                        {
                            // A header with fewer than three '}'-separated fields aborts the whole
                            // split.
                            throw new Exception(CommonMessages.INVALID_HEADER);
                        }

                        MessageBase oFinalData = new MessageBase();
                        try
                        {
                            oFinalData.MessageTypes = (DataTypes.MessageType)Enum.Parse(typeof(DataTypes.MessageType), MessageType);
                        }
                        catch (Exception ex)
                        {
                            ex.Source = CommonMessages.INVALID_MESSAGE_TYPE;
                            throw ex;
                        }
                        oFinalData.ReceiverInfo = (OMSSebiRegNo)ReceiverSebiRegNo;
                        // FileContent is the trimmed message, a newline, and ADDTAG_END_FILE, the
                        // same layout SpilFiles produces.
                        oFinalData.FileContent = tradingMessageString + Environment.NewLine + STPConstants.ADDTAG_END_FILE;

                        Key = MessageType + "_" + FileSeqNo + "_" + ReceiverSebiRegNo + STPConstants.STP_FILE_KEY_SUFFIX;

                        // Blanks are removed from the key using the constant pair, in the same way
                        // that SpilFiles strips spaces.
                        Key = Key.Replace(OMSNavConstants.BLANK_SPACE, OMSNavConstants.BLANK_STRING);

                        if (!dictSplittedData.ContainsKey(Key))
                        {
                            List<MessageBase> arrData = new List<MessageBase>();
                            arrData.Add(oFinalData);
                            dictSplittedData.Add(Key, arrData);
                        }
                        else
                        {
                            List<MessageBase> arrData = new List<MessageBase>();
                            dictSplittedData.TryGetValue(Key, out arrData);
                            arrData.Add(oFinalData);
                        }
                    }

                    if (headerTrailerString.Contains(OMSNavConstants.MANUAL_FILE_FULFLLEMENT_PATTERN))
                    {
                        // The last segment of dataPath after ADDTAG_SLASH_SEPERATOR is split on
                        // MANUAL_FILE_FULFLLEMENT_ATTACHMENT. Its first two parts, joined by
                        // MANUAL_FILE_FULFLLEMENT_UNDER_SCORE, form the key, so that segment must
                        // contain the attachment character at least once.
                        string[] loadSubString = dataPath.Split(Convert.ToChar(OMSNavConstants.ADDTAG_SLASH_SEPERATOR));
                        string[] Name = loadSubString[loadSubString.Length - 1].ToString().Split(Convert.ToChar(OMSNavConstants.MANUAL_FILE_FULFLLEMENT_ATTACHMENT));
                        Key = Name[0] + OMSNavConstants.MANUAL_FILE_FULFLLEMENT_UNDER_SCORE + Name[1];
                        MessageBase oFinalData = new MessageBase();
                        // Only a message containing MANUAL_FILE_HEADER_SCHEME_TYPE gets
                        // FileContent, with its first 44 characters removed and
                        // ADDTAG_NEWLINE_SEPERATOR stripped. Other manual messages are stored with
                        // FileContent left as it was at construction.
                        if (arrTradingMessages[iMsgIndex].ToString().Contains(OMSNavConstants.MANUAL_FILE_HEADER_SCHEME_TYPE))
                        {
                            string SchemeValue = arrTradingMessages[iMsgIndex].ToString().Remove(0, 44);
                            oFinalData.FileContent = SchemeValue.Replace(OMSNavConstants.ADDTAG_NEWLINE_SEPERATOR, OMSNavConstants.BLANK_STRING).Trim();
                        }

                        // Every manual message in one call gets the same key, since it comes from
                        // dataPath alone, so all of them end up in one list.
                        if (!dictSplittedData.ContainsKey(Key))
                        {
                            List<MessageBase> arrData = new List<MessageBase>();
                            arrData.Add(oFinalData);
                            dictSplittedData.Add(Key, arrData);
                        }
                        else
                        {
                            List<MessageBase> arrData = new List<MessageBase>();
                            dictSplittedData.TryGetValue(Key, out arrData);
                            arrData.Add(oFinalData);
                        }
                    }
                }
            }
            return dictSplittedData;
        }
        #endregion
    }
}
