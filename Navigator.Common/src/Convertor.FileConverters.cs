/*
 * Reads whole input files and writes derived output files, reporting every outcome through an
 * OperationResult that starts as success and is switched to failure, with information and error
 * text added, instead of throwing. ConsolidateDataAndSignature cuts a header out of a data file
 * and copies it to an output file. STPFileConverter splits a file into groups keyed by message
 * type and writes each group in chunks of at most 50 records. XLStoCSVFileConverter reads the
 * first sheet of a spreadsheet through OLE DB and saves it as a CSV file beside the source.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace Navigator.Common
{
    public partial class Convertor
    {
        #region ZipFileConvertor

        /// <summary>
        /// Keeps only the text before the " Start:" marker. The IsFirstTime flag decides whether a
        /// prefix is added and is also passed to CopyFileContent. zipFile only chooses which
        /// failure message and code are reported when the marker is absent.
        /// </summary>
        public static IOperationResult ConsolidateDataAndSignature(string dataPath, string outputPath, bool IsFirstTime, bool zipFile)
        {
            OperationResult convertOperationResult = new OperationResult(true);
            convertOperationResult.AddInformation(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(73766));

            string header = string.Empty;
            int codeLength = 0;
            bool result = false;

            try
            {
                header = GenericFunctions.ReadFileData(dataPath);

                // A marker at index 0 gives 0 and is handled the same as a missing marker (-1),
                // because the test below needs a positive index.
                codeLength = header.IndexOf(" Start:");

                if (codeLength > 0)
                {
                    // The cut keeps two characters past the index, the space and the "S": for "ABC
                    // Start:1" the index is 3 and Substring(0, 5) gives "ABC S".
                    header = header.Substring(0, codeLength + 2);

                    header = Convertor.AdjustTimeSpace(header);

                    if (!IsFirstTime)
                    {
                        header = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(73842), header);
                    }

                    // The length passed is the string length, which matches the byte count because
                    // ASCII encoding gives one byte per character.
                    result = GenericFunctions.CopyFileContent(outputPath, Encoding.ASCII.GetBytes(header), 0, header.Length, IsFirstTime);
                }
                else
                {
                    // Setting result to true here stops the block below from adding its
                    // write-failure messages; the missing marker is reported on its own.
                    result = true;

                    if (zipFile)
                    {
                        convertOperationResult.SetResult(false);
                        convertOperationResult.ErrorCode = 1;
                        convertOperationResult.AddInformation(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(73850));
                    }
                    else
                    {
                        convertOperationResult.SetResult(false);
                        convertOperationResult.AddInformation(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(73918));
                    }
                }

                if (!result)
                {
                    convertOperationResult.SetResult(false);
                    convertOperationResult.AddInformation(string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(73986), outputPath));
                    convertOperationResult.AddError(string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74070), outputPath));
                }
            }
            catch (Exception ex)
            {
                convertOperationResult.SetResult(false);

                convertOperationResult.AddInformation(ex.Message);
                convertOperationResult.AddError(ex.Message);
            }

            return convertOperationResult;
        }

        #endregion

        #region STPFileConvertor
        /// <summary>
        /// Reads and splits the data file, then writes each message-type group through
        /// STPFileWrite. Files are named from outputPath, one timestamp, the container name, the
        /// message type, iCount and the input file's extension.
        /// </summary>
        public static IOperationResult STPFileConverter(string dataPath, string outputPath, bool IsFirstTime, int iCount)
        {
            OperationResult fileOperationResult = new OperationResult(true);

            fileOperationResult.AddInformation(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74154));

            string containerName = string.Empty;
            string tmpContainerName = string.Empty;

            // The timestamp is taken once, so every file written by one call carries the same
            // stamp.
            DateTime TT = DateTime.Now;
            string datetime = TT.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74222));

            try
            {
                Dictionary<string, List<MessageBase>> dicFileSplitData = new Dictionary<string, List<MessageBase>>();

                try
                {
                    // If splitting throws, the dictionary stays empty, so the count check below
                    // records a second failure message as well.
                    dicFileSplitData = Convertor.STPFileSpilting(GenericFunctions.ReadFileData(dataPath), dataPath);
                }
                catch (Exception)
                {
                    fileOperationResult.SetResult(false);
                    fileOperationResult.AddInformation(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74246));
                }

                if (dicFileSplitData.Count <= 0)
                {
                    fileOperationResult.SetResult(false);
                    fileOperationResult.AddInformation(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74446));
                }
                else
                {
                    foreach (string msgType in dicFileSplitData.Keys)
                    {
                        // Once any failure is recorded, later message types are skipped, but the
                        // chunk loop for the current type still runs to its end.
                        if (!fileOperationResult.Result)
                            break;

                        List<MessageBase> containerList = dicFileSplitData[msgType];
                        int recCount = 1;

                        string freezeStr = string.Empty;

                        // Each pass of this loop builds one chunk. With 120 records the chunks
                        // hold records 1–50, 51–100 and 101–120, so STPFileWrite is called three
                        // times with the same file name.
                        while (recCount <= containerList.Count)
                        {
                            freezeStr = string.Empty;
                            for (; recCount <= containerList.Count; recCount++)
                            {
                                freezeStr += containerList[recCount - 1].FullData + Environment.NewLine;

                                int checkSplitting = 0;
                                Math.DivRem(recCount, 50, out checkSplitting);

                                if (checkSplitting == 0)
                                {
                                    // The break skips the for-loop increment, so recCount is
                                    // advanced here to start the next chunk on the following
                                    // record.
                                    recCount++;
                                    break;
                                }
                            }

                            string msgHeader = Path.GetExtension(dataPath);

                            if (!msgType.Equals(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74520)))
                            {
                                string[] msgArray = msgType.Split(',');

                                // The key must have at least three comma-separated parts. With
                                // fewer, the index throws and the outer catch ends the whole
                                // conversion.
                                containerName = msgArray[2].ToString();

                                tmpContainerName = string.Concat(outputPath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74550), datetime, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74556), containerName, msgType.Trim(), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74562), iCount, msgHeader);
                            }
                            else
                            {
                                // containerName here is whatever an earlier key set, or empty if
                                // no earlier key did.
                                tmpContainerName = string.Concat(outputPath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74568), datetime, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74574), containerName, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74580), msgType);
                            }

                            try
                            {
                                // A write failure is recorded in the result without an error
                                // entry, and the loop goes on to the next chunk.
                                GenericFunctions.STPFileWrite(tmpContainerName, freezeStr, msgType);
                            }
                            catch (Exception ex)
                            {
                                fileOperationResult.SetResult(false);
                                fileOperationResult.AddInformation(ex.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fileOperationResult.SetResult(false);

                fileOperationResult.AddInformation(ex.Message);
                fileOperationResult.AddError(ex.Message);
            }

            return fileOperationResult;
        }
        #endregion

        #region [XLS to CSV]

        /// <summary>
        /// strCSVFileName is set even when conversion fails, so callers should check the result
        /// before using the file.
        /// </summary>
        public static IOperationResult XLStoCSVFileConverter(string strFilePath, out string strCSVFileName)
        {
            string extension = Path.GetExtension(strFilePath);

            OperationResult operationResult = new OperationResult(true);

            strCSVFileName = string.Empty;

            string headerStr = "";

            try
            {
                // The CSV is named after the source file without its extension and placed in the
                // source file's directory.
                strCSVFileName = string.Concat(Path.GetDirectoryName(strFilePath), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74586), Path.GetFileNameWithoutExtension(strFilePath), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74592));

                // Each comparison is tried both exactly and lower-cased. If neither extension
                // matches, headerStr stays empty, and opening the connection fails into the outer
                // catch.
                if (extension.Equals(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74604)) || extension.ToLower().Equals(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74616)))
                {
                    headerStr = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74628), strFilePath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74722));
                }
                else if (extension.Equals(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74820)) || extension.ToLower().Equals(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74834)))
                {
                    headerStr = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74848), strFilePath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(74944));
                }

                OleDbConnection conn = new OleDbConnection(headerStr);

                OleDbCommand cmd = new OleDbCommand
                {
                    CommandType = System.Data.CommandType.Text
                };

                cmd.Connection = conn;

                OleDbDataAdapter xlsAdapter = new OleDbDataAdapter(cmd);
                DataTable xslData = new DataTable(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(75044));

                conn.Open();
                DataTable dbSchema = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                // Only the first table listed in the schema is read. An empty schema throws here
                // and is reported by the outer catch.
                string firstSheetName = dbSchema.Rows[0]["TABLE_NAME"].ToString();

                cmd.CommandText = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(75080), firstSheetName, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(75114));
                xlsAdapter.SelectCommand = cmd;
                xlsAdapter.Fill(xslData);

                // The connection is closed before the CSV is written, because the data is already
                // held in the DataTable.
                conn.Dispose();

                DataTableToCSV(xslData);
                try
                {
                    // A false return marks failure with no message. An exception adds its message
                    // to the information list only.
                    if (!GenericFunctions.WriteDataTabletoCSV(xslData, strCSVFileName))
                        operationResult.SetResult(false);
                }
                catch (Exception csvEx)
                {
                    operationResult.SetResult(false);
                    operationResult.AddInformation(csvEx.Message);
                }
            }
            catch (Exception ex)
            {
                operationResult.SetResult(false);
                operationResult.AddInformation(ex.Message);
                operationResult.AddError(ex.Message);
            }

            return operationResult;
        }

        #endregion

    }
}
