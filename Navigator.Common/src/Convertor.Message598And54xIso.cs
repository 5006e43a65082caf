/*
 * Splits a CSV input into member and detail output files, one row at a time, through
 * CCustomerSerialized. When headerLength is 34, every line first gets an extra column after its
 * 29th comma: the header gets ACTX_ID_NBR, and each data line gets its own trimmed field 16.
 * GetCsvIsoDS then parses the lines into a dataset and collects rejected lines in sbError. In
 * upload mode rows go to per-key files under an Output folder, the names are recorded in the
 * CSVDetailHash and CSV59854xHash singletons, the input is archived and the folder's files are
 * uploaded; otherwise rows are appended to OutputFile. A failed parse moves the input to Rejected
 * in upload mode, and in both branches any collected errors are written with the header to a dated
 * Error folder.
 */
using System;
using System.Collections;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.ServiceProcess;
using System.Collections.Generic;
using System.Windows.Forms;
using DataTypes;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Results are reported only through oResult: its Remark gathers semicolon-separated notes
        /// about the files produced, archived or rejected. OutputFile is used only when bUpload is
        /// false, and headerLength both enables the column insertion and is passed through to
        /// WriteDetailFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Create59854xFileISO(string csvFile, string OutputFile, ref global::Common.OperationResult oResult, bool bUpload, int headerLength)
        {
            // Any exception from reading, parsing, writing or moving files ends in the catch
            // below, which replaces whatever Remark had built up so far.
            try
            {
                int i = 0, occurrence = 0, position = 0;
                string delimiter = ",";
                // The inserted column goes just after the 29th comma, so it becomes field index 29
                // and every later field moves one place right.
                int delimiterCount = 29;
                string line = null;
                string[] userData = null;
                List<string> fileList = null;
                string outputPath = string.Empty;
                StringBuilder sbError = null;
                // This instance is replaced by the dataset that GetCsvIsoDS returns.
                CsvIsoDS dsData = new CsvIsoDS();
                Hashtable htrecord = null;
                Hashtable htMemberFile = null;
                Hashtable htMemberBatch = null;
                Hashtable htDetailFile = null;
                Hashtable htDetailBatch = null;
                CsvIsoDS.CsvIsoRow csvRow = null;
                int rowindex;
                bool writeMember = false;
                bool writeDetail = false;
                int recordType;
                string memberFile = string.Empty;
                string detailFile = string.Empty;
                int count;
                CCustomerSerialized cCustomer = null;
                string archivePath = null;
                string[] files = null;
                int fileIndex;
                StringBuilder sbErrorOutput = null;
                StringBuilder sbRejectOutput = null;
                string errorPath = null;
                string errorFile = null;
                string rejectPath = null;
                string rejectErrorPath = null;
                string rejectErrorFile = null;
                string[] errorFileName = null;
                string[] rejectFileName = null;

                // The whole file is held in memory, and csvRows is edited in place, so the header
                // reused in the error output further down already has ACTX_ID_NBR when the column
                // was inserted.
                string[] csvRows = File.ReadAllLines(csvFile);

                #region Read Input

                // For any other header length the lines are parsed exactly as read.
                if (headerLength == 34)
                {
                    for (i = 0; i < csvRows.Length; i++)
                    {
                        line = csvRows[i];
                        position = -1;
                        // Walks forward to the 29th comma in the line. The first search starts at
                        // index 0, so a comma there is counted.
                        for (occurrence = 1; occurrence <= delimiterCount; occurrence++)
                        {
                            position = line.IndexOf(delimiter, position + 1);
                            // If the line has fewer than 29 commas, position stays at -1. A
                            // data line is then left as it is, for parsing to pass over; on the
                            // header the Substring calls below throw, and the catch turns this
                            // into a failed oResult.
                            if (position == -1)
                                break;
                            if (occurrence == delimiterCount)
                            {
                                // This moves position from the 29th comma to the first character
                                // of the next field. With a comma at index p, the text is split at
                                // p + 1, so inserting "X," gives ",X,rest" and the old field
                                // follows the new one.
                                position++;
                                break;
                            }
                        }
                        // A data line with too few commas is left unchanged, but the header always
                        // goes on to the Substring calls.
                        if (position == -1 && i > 0)
                            continue;

                        if (i == 0)
                        {
                            csvRows[i] = csvRows[i].Substring(0, position) + "ACTX_ID_NBR," + csvRows[i].Substring(position);
                        }
                        else
                        {
                            // GetFields splits the line before the insertion, so userData[16] is
                            // the 17th field of the original line. A line with fewer fields makes
                            // the index throw, and the catch then fails the whole call.
                            userData = GetFields(csvRows[i]);
                            csvRows[i] = csvRows[i].Substring(0, position) + userData[16].Trim() + "," + csvRows[i].Substring(position);
                        }
                    }
                }

                fileList = null;
                outputPath = string.Empty;
                // In non-upload mode the dated Output folder is still created, although rows are
                // written to OutputFile.
                if (bUpload)
                    outputPath = Path.Combine(Configuration.Instance.UploadFolder, "Output");
                else
                    outputPath = Configuration.Instance.OutputFolderPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\Output";

                if (!Directory.Exists(outputPath))
                    Directory.CreateDirectory(outputPath);

                sbError = new StringBuilder();
                // Every line, header included, is split into fields before parsing. sbError
                // receives the rejected lines, and oResult.Success, checked next, chooses between
                // writing output and rejecting the file.
                dsData = GetCsvIsoDS(Array.ConvertAll(csvRows, GetFields), ref oResult, ref sbError, false, null);
                #endregion

                #region Output Generation
                // Success does not mean the file had no bad lines: the good rows are written, and
                // any errors are still written out after the loop.
                if (oResult.Success)
                {
                    if (dsData.CsvIso.Rows.Count > 0)
                    {
                        // htrecord counts rows for member keys and detail keys in one table, so a
                        // member key equal to a detail key shares one count. htMemberFile and
                        // htDetailFile hold the current file name for each key, and the two batch
                        // tables hold its current batch number.
                        htrecord = new Hashtable();
                        htMemberFile = new Hashtable();
                        htDetailFile = new Hashtable();
                        htMemberBatch = new Hashtable();
                        htDetailBatch = new Hashtable();

                        for (rowindex = 0; rowindex < dsData.CsvIso.Rows.Count; rowindex++)
                        {
                            csvRow = (CsvIsoDS.CsvIsoRow)dsData.CsvIso.Rows[rowindex];
                            writeMember = csvRow.HasMember;
                            writeDetail = csvRow.HasDetail;
                            recordType = csvRow.RecordType;
                            memberFile = string.Empty;
                            detailFile = string.Empty;

                            if (htrecord.ContainsKey(csvRow.MemberKey))
                            {
                                htrecord[csvRow.MemberKey] = (int)htrecord[csvRow.MemberKey] + 1;
                                count = (int)htrecord[csvRow.MemberKey];
                                // CreateNewFileSet receives the running row count and the current
                                // batch number, and it alone decides when a key rolls over to a
                                // new file.
                                if (CreateNewFileSet(count, (int)htMemberBatch[csvRow.MemberKey]))
                                {
                                    // The file name uses 12-hour "hh" time to the second, so the
                                    // same clock time in the morning and the evening gives the
                                    // same name. A new batch adds its number, so a rollover within
                                    // the same second still gets a file of its own.
                                    htMemberBatch[csvRow.MemberKey] = (int)htMemberBatch[csvRow.MemberKey] + 1;
                                    htMemberFile[csvRow.MemberKey] = csvRow.MemberKey + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + "_" + htMemberBatch[csvRow.MemberKey] + ".csv";
                                }
                            }
                            else
                            {
                                // The first file for a key has no batch suffix. Later batches get
                                // one, for example K_<timestamp>.csv, then K_<timestamp>_2.csv,
                                // then K_<timestamp>_3.csv.
                                htrecord.Add(csvRow.MemberKey, 1);
                                htMemberFile.Add(csvRow.MemberKey, csvRow.MemberKey + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".csv");
                                htMemberBatch.Add(csvRow.MemberKey, 1);
                            }
                            // The member file name is worked out even when writeMember is false,
                            // because the detail mapping below uses it as its key.
                            memberFile = htMemberFile[csvRow.MemberKey].ToString();

                            if (writeDetail)
                            {
                                if (htrecord.ContainsKey(csvRow.DetailKey))
                                {
                                    htrecord[csvRow.DetailKey] = (int)htrecord[csvRow.DetailKey] + 1;
                                    count = (int)htrecord[csvRow.DetailKey];
                                    if (CreateNewFileSet(count, (int)htDetailBatch[csvRow.DetailKey]))
                                    {
                                        htDetailBatch[csvRow.DetailKey] = (int)htDetailBatch[csvRow.DetailKey] + 1;
                                        htDetailFile[csvRow.DetailKey] = csvRow.DetailKey + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + "_" + htDetailBatch[csvRow.DetailKey] + ".csv";
                                    }
                                }
                                else
                                {
                                    htrecord.Add(csvRow.DetailKey, 1);
                                    htDetailFile.Add(csvRow.DetailKey, csvRow.DetailKey + "_" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".csv");
                                    htDetailBatch.Add(csvRow.DetailKey, 1);
                                }
                                detailFile = htDetailFile[csvRow.DetailKey].ToString();
                            }

                            // Each row's RawData is split again, so the customer object is built
                            // from that row's own fields.
                            cCustomer = new CCustomerSerialized(GetFields(csvRow.RawData));

                            if (bUpload)
                            {
                                if (writeMember)
                                {
                                    cCustomer.WriteMemberFile(recordType, outputPath + "\\" + memberFile, false);
                                    // CSVDetailsHash maps each output file name back to the input
                                    // path it came from.
                                    CSVDetailHash.Instance.CSVDetailsHash[memberFile] = csvFile;
                                    // Each name is added to Remark only once, however many rows go
                                    // into that file.
                                    if (!oResult.Remark.Contains(memberFile))
                                        oResult.Remark = oResult.Remark + ";" + memberFile;
                                }
                                if (writeDetail)
                                {
                                    cCustomer.WriteDetailFile(recordType, outputPath + "\\" + detailFile, false, headerLength);
                                    if (!oResult.Remark.Contains(detailFile))
                                        oResult.Remark = oResult.Remark + ";" + detailFile;
                                    CSVDetailHash.Instance.CSVDetailsHash[detailFile] = csvFile;
                                    // CSV59854xHashTable maps a member file name to a list of
                                    // detail file names. One entry is added per row, so the same
                                    // detail name can appear in the list more than once.
                                    if (CSV59854xHash.Instance.CSV59854xHashTable.ContainsKey(memberFile))
                                    {
                                        fileList = (List<string>)CSV59854xHash.Instance.CSV59854xHashTable[memberFile];
                                        fileList.Add(detailFile);
                                    }
                                    else
                                    {
                                        fileList = new List<string>();
                                        fileList.Add(detailFile);
                                        CSV59854xHash.Instance.CSV59854xHashTable[memberFile] = fileList;
                                    }
                                }
                            }
                            else
                            {
                                // Without upload, member and detail records for all keys go to the
                                // single OutputFile.
                                if (writeMember)
                                    cCustomer.WriteMemberFile(recordType, OutputFile, false);
                                if (writeDetail)
                                    cCustomer.WriteDetailFile(recordType, OutputFile, false, headerLength);
                            }
                        }

                        // Archiving and uploading start only after every row has been written, so
                        // the input stays where it is until all output files exist.
                        if (bUpload)
                        {
                            archivePath = Configuration.Instance.UploadHistoryFolder + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\Processed";
                            if (!Directory.Exists(archivePath))
                                Directory.CreateDirectory(archivePath);
                            GenericFunctions.MoveXLFile(archivePath, csvFile, Path.GetFileName(csvFile));
                            if (!oResult.Remark.Contains(archivePath))
                            {
                                string[] archiveRemark = new string[5];
                                archiveRemark[0] = oResult.Remark;
                                archiveRemark[1] = "; Archived ";
                                archiveRemark[2] = csvFile;
                                archiveRemark[3] = " to ";
                                archiveRemark[4] = archivePath;
                                oResult.Remark = string.Concat(archiveRemark);
                            }

                            // Every file in the Output folder is uploaded, not only those made by
                            // this call, in reverse of the order GetFiles returns.
                            files = Directory.GetFiles(outputPath, "*.*");
                            for (fileIndex = files.Length - 1; fileIndex >= 0; fileIndex--)
                            {
                                GenericFunctions.Instance.UploadFile(Configuration.Instance.UploadFolder, files[fileIndex]);
                            }
                        }
                    }

                    // This runs on both the upload and non-upload paths. The error file always
                    // goes under OutputFolderPath, even in upload mode.
                    if (sbError.ToString() != string.Empty)
                    {
                        sbErrorOutput = new StringBuilder();
                        // The header comes first, so the error file can be read with the same
                        // columns as the input.
                        sbErrorOutput.Append(csvRows[0]);
                        sbErrorOutput.AppendLine();
                        sbErrorOutput.Append(sbError.ToString());
                        sbErrorOutput.AppendLine();

                        errorPath = Configuration.Instance.OutputFolderPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\Error";
                        if (!Directory.Exists(errorPath))
                            Directory.CreateDirectory(errorPath);

                        errorFileName = new string[6];
                        errorFileName[0] = Path.GetFileNameWithoutExtension(csvFile);
                        errorFileName[1] = "_";
                        errorFileName[2] = DateTime.Now.ToString("yyyyMMdd");
                        errorFileName[3] = "_";
                        // The error file name has only a second-level 12-hour time and no batch
                        // number, so two runs on the same input in the same second share a name,
                        // and File.WriteAllText replaces the earlier file.
                        errorFileName[4] = DateTime.Now.ToString("hhmmss");
                        errorFileName[5] = Path.GetExtension(csvFile);
                        errorFile = string.Concat(errorFileName);

                        File.WriteAllText(errorPath + "\\" + errorFile, sbErrorOutput.ToString());
                        // sbError is cleared after its text has been written and reported.
                        sbError = null;

                        string[] errorRemark = new string[5];
                        errorRemark[0] = oResult.Remark;
                        errorRemark[1] = "; Errors written to ";
                        errorRemark[2] = errorPath;
                        errorRemark[3] = "\\";
                        errorRemark[4] = errorFile;
                        oResult.Remark = string.Concat(errorRemark);
                    }
                }
                else
                {
                    // On a failed parse no output files are written. Only upload mode moves the
                    // input, here into a dated Rejected folder instead of Processed.
                    if (bUpload)
                    {
                        rejectPath = Configuration.Instance.UploadHistoryFolder + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\Rejected";
                        if (!Directory.Exists(rejectPath))
                            Directory.CreateDirectory(rejectPath);
                        GenericFunctions.MoveXLFile(rejectPath, csvFile, Path.GetFileName(csvFile));
                        if (!oResult.Remark.Contains(rejectPath))
                        {
                            string[] rejectRemark = new string[5];
                            rejectRemark[0] = oResult.Remark;
                            rejectRemark[1] = "; Rejected ";
                            rejectRemark[2] = csvFile;
                            rejectRemark[3] = " to ";
                            rejectRemark[4] = rejectPath;
                            oResult.Remark = string.Concat(rejectRemark);
                        }
                    }

                    // The rejected lines are written in the same form and to the same Error folder
                    // as in the success branch.
                    if (sbError.ToString() != string.Empty)
                    {
                        sbRejectOutput = new StringBuilder();
                        sbRejectOutput.Append(csvRows[0]);
                        sbRejectOutput.AppendLine();
                        sbRejectOutput.Append(sbError.ToString());
                        sbRejectOutput.AppendLine();

                        rejectErrorPath = Configuration.Instance.OutputFolderPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\Error";
                        if (!Directory.Exists(rejectErrorPath))
                            Directory.CreateDirectory(rejectErrorPath);

                        rejectFileName = new string[6];
                        rejectFileName[0] = Path.GetFileNameWithoutExtension(csvFile);
                        rejectFileName[1] = "_";
                        rejectFileName[2] = DateTime.Now.ToString("yyyyMMdd");
                        rejectFileName[3] = "_";
                        rejectFileName[4] = DateTime.Now.ToString("hhmmss");
                        rejectFileName[5] = Path.GetExtension(csvFile);
                        rejectErrorFile = string.Concat(rejectFileName);

                        File.WriteAllText(rejectErrorPath + "\\" + rejectErrorFile, sbRejectOutput.ToString());
                        sbError = null;

                        string[] errorRemark = new string[5];
                        errorRemark[0] = oResult.Remark;
                        errorRemark[1] = "; Errors written to ";
                        errorRemark[2] = rejectErrorPath;
                        errorRemark[3] = "\\";
                        errorRemark[4] = rejectErrorFile;
                        oResult.Remark = string.Concat(errorRemark);
                    }
                }
                #endregion
            }
            catch (Exception error)
            {
                // Success is set to false even if rows were already written or files moved, and
                // Remark then holds only the exception message.
                oResult.Success = false;
                oResult.Remark = (string)GetExceptionMessage(error);
            }
        }
    }
}
