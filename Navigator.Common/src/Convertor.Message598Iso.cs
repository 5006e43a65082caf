/*
 * Converts a CSV file into ISO records, and does nothing unless the guard call at the top returns
 * true. All lines are read into memory. When headerLength is 29, a column is inserted after the
 * 26th delimiter of each line: fixed text on the header, and on data lines a code that
 * GetClearingHouseCode derives from field 17. ValidateCsvIso then turns the lines into rows, sets
 * oResult and collects rejected lines in correctedData. Valid rows that have a key are written
 * either to one history file per key and batch (upload) or to OutputFile. Rejected lines are saved
 * with the header in a dated bad-data folder, and in upload mode the source file is moved to a
 * processed or failed folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using Common;
using System.Runtime.CompilerServices;

namespace Navigator.Common
{

    public partial class Convertor
    {
        /// <summary>
        /// bUpload selects the destinations: the upload folder, history ids and moving the source
        /// file, or else the single OutputFile. oResult is filled by validation and then extended
        /// with the paths that were written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Create598FileISO(string csvFile, string OutputFile, ref OperationResult oResult, bool bUpload, int headerLength)
        {
            // Everything below runs only when this call returns true; otherwise the method returns
            // and leaves oResult untouched.
            if (ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.zWhNugpynK(152))
            {
                try
                {
                    CsvIsoDS csvIso598DS = new CsvIsoDS();

                    // The array is edited in place, so every later use of rawInputLines[0],
                    // including the header written to the unmapped and bad-data files, sees the
                    // header with the inserted column.
                    string[] rawInputLines = File.ReadAllLines(csvFile);

                    // Any other header length skips the insertion, and the lines go to validation
                    // exactly as read.
                    if (headerLength == 29)
                    {
                        string delimiter = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59036);
                        // After 26 delimiters the scan sits at the start of zero-based field 26.
                        // For a line with 30 delimiters, the loop stops at the 26th, and the new
                        // text goes in front of that field, pushing it and every later field one
                        // place to the right.
                        int maxNonSepColumn = 26;
                        for (int index = 0; index < rawInputLines.Length; index++)
                        {
                            string rawInputData = rawInputLines[index];
                            int position = -1;
                            int column = 1;

                            // Locate the position right after the 26th delimiter.
                            while (column <= maxNonSepColumn)
                            {
                                // Each search starts one character past the previous hit, so the
                                // first search begins at index 0.
                                position = rawInputData.IndexOf(delimiter, position + 1);
                                // With fewer than 26 delimiters, position stays at -1. A data
                                // line is then left as it is, for the validation below to pass
                                // over; on the header the Substring call below throws, which the
                                // catch turns into a failed result.
                                if (position == -1)
                                    break;
                                if (column == maxNonSepColumn)
                                {
                                    // Moves one past the 26th match so that the two Substring
                                    // calls split the line right after it.
                                    position++;
                                    break;
                                }
                                column++;
                            }
                            if (position == -1 && index > 0)
                                continue;

                            if (index == 0)
                            {
                                rawInputLines[index] = string.Concat(rawInputLines[index].Substring(0, position), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59042), rawInputLines[index].Substring(position));
                            }
                            else
                            {
                                // GetFields is used for field 17, while the insert position
                                // comes from plain delimiter counting. The two can disagree on
                                // quoted fields that contain the delimiter.
                                string[] splittedString = GetFields(rawInputLines[index]);
                                // Inserts the clearing-house code and fixed text. Reading field 17
                                // only works if GetFields returns at least 18 fields; otherwise
                                // the index throws and the catch reports failure.
                                rawInputLines[index] = string.Concat(rawInputLines[index].Substring(0, position), GetClearingHouseCode(splittedString[17]), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59082), rawInputLines[index].Substring(position));
                            }
                        }
                    }

                    string uploadFolder;
                    // Uploads go straight into the configured upload folder. Otherwise a subfolder
                    // of the output path, named from the current time, is used.
                    if (bUpload)
                    {
                        uploadFolder = Configuration.Instance.UploadFolder;
                    }
                    else
                    {
                        uploadFolder = string.Concat(Configuration.Instance.OutputFolderPath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59088), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59094)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59114));
                    }
                    // Directory.CreateDirectory also creates any missing parent folders.
                    if (!Directory.Exists(uploadFolder))
                        Directory.CreateDirectory(uploadFolder);

                    StringBuilder correctedData = new StringBuilder();
                    // Validation receives the lines as edited above. The dataset it returns
                    // replaces the empty one created at the start, and correctedData ends up
                    // holding the lines it put aside.
                    csvIso598DS = ValidateCsvIso(rawInputLines, ref oResult, ref correctedData, false, null);

                    if (oResult.Success)
                    {
                        // With no rows, nothing is written and the source file is not moved to the
                        // processed folder, although the bad-data file below is still produced.
                        if (csvIso598DS.CsvIso.Rows.Count > 0)
                        {
                            // All three tables are keyed by the row key and receive each new key
                            // together, so a key present in one is present in all.
                            Hashtable rowCounts = new Hashtable();
                            Hashtable historyIds = new Hashtable();
                            Hashtable batchCounts = new Hashtable();

                            for (int rowIndex = 0; rowIndex < csvIso598DS.CsvIso.Rows.Count; rowIndex++)
                            {
                                CsvIsoDS.CsvIsoRow currentRow = (CsvIsoDS.CsvIsoRow)csvIso598DS.CsvIso.Rows[rowIndex];
                                // Invalid rows are not written, but they are still counted in
                                // rowCounts below, so they can still trigger a new file set.
                                bool isValid = currentRow.IsValid;
                                int recordLength = currentRow.RecordLength;
                                string key = currentRow.Key;

                                // An empty key sends the row to the unmapped branch, which acts
                                // only in upload mode. Outside upload such rows are dropped.
                                if (key != "")
                                {
                                    if (rowCounts.ContainsKey(key))
                                    {
                                        // Hashtable stores boxed values, so the count is
                                        // converted, incremented and stored back before it is read
                                        // again.
                                        rowCounts[key] = Convert.ToInt32(rowCounts[key]) + 1;
                                        int rowCount = Convert.ToInt32(rowCounts[key]);
                                        // When CreateNewFileSet reports a boundary, a new history id is
                                        // stamped from the current time. Rows that follow go to
                                        // that new file, and batchCounts records how many batches
                                        // the key has had.
                                        if (CreateNewFileSet(rowCount, Convert.ToInt32(batchCounts[key])))
                                        {
                                            // The new id is built the same way as the first one,
                                            // from the key, fixed text and the current time. Rows
                                            // that follow for this key are written under it.
                                            historyIds[key] = string.Concat(key, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59186), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59192)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59214));
                                            batchCounts[key] = Convert.ToInt32(batchCounts[key]) + 1;
                                        }
                                    }
                                    else
                                    {
                                        // The first row of a key starts its count at 1 and its
                                        // batch count at 1, and stamps its first history id.
                                        rowCounts.Add(key, 1);
                                        historyIds.Add(key, string.Concat(key, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59226), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59232)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59254)));
                                        batchCounts.Add(key, 1);
                                    }

                                    string historyId = Convert.ToString(historyIds[key]);
                                    // The row is re-split from its raw text rather than taken from
                                    // dataset columns.
                                    IsoRecord isoRecord = CreateIsoRecord(GetFields(currentRow.RawData));

                                    if (bUpload)
                                    {
                                        if (isValid)
                                        {
                                            // The file path ends in the history id, so all rows of
                                            // one key and batch share a file. recordLength comes
                                            // from the validated row.
                                            WriteIsoRecord(isoRecord, recordLength, string.Concat(uploadFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59266), historyId), false);
                                            // The indexer overwrites any earlier entry, so each
                                            // history id maps to the source CSV path.
                                            CSVDetailHash.Instance.CSVDetailsHash[historyId] = csvFile;
                                            // The Contains check adds each history id to the
                                            // message once. Three rows of one key add it a single
                                            // time.
                                            if (!oResult.Message.Contains(historyId))
                                                oResult.Message = string.Concat(oResult.Message, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59272), historyId);
                                        }
                                    }
                                    else if (isValid)
                                    {
                                        // Outside upload, every valid keyed row goes to the one
                                        // OutputFile whatever its key. The history ids are
                                        // computed but play no part here.
                                        WriteIsoRecord(isoRecord, recordLength, OutputFile, false);
                                    }
                                }
                                else if (bUpload)
                                {
                                    // Rows without a key are collected in a separate file.
                                    string unmappedFolder = GetUnmappedDataFolder();
                                    // The header is written only when the file is created in this
                                    // call, so a file that several runs append to carries the
                                    // header once, at its top.
                                    bool writeHeader = false;
                                    string fileName = string.Concat(unmappedFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59180), Path.GetFileName(csvFile));
                                    if (!File.Exists(fileName))
                                        writeHeader = true;
                                    // FileMode.Append creates the file if it is missing. The
                                    // stream is closed at once, before the StreamWriter opens the
                                    // file for appending.
                                    FileStream stream = new FileStream(fileName, FileMode.Append, FileAccess.Write, FileShare.None);
                                    stream.Close();
                                    StreamWriter unmappedWriter = new StreamWriter(fileName, true);
                                    if (writeHeader)
                                        unmappedWriter.WriteLine(rawInputLines[0]);
                                    unmappedWriter.WriteLine(currentRow.RawData);
                                    unmappedWriter.Close();
                                }
                            }

                            // The source is moved only in upload mode, after every row has been
                            // processed from the lines already held in memory.
                            if (bUpload)
                            {
                                string processedFolder = string.Concat(Configuration.Instance.UploadHistoryFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59278), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59284)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59304));
                                if (!Directory.Exists(processedFolder))
                                    Directory.CreateDirectory(processedFolder);

                                // The new name joins the source's base name, fixed text, two time
                                // stamps with fixed text between them, and the original extension.
                                // The source's name then stays recognisable in the history folder.
                                string[] nameParts = new string[6];
                                nameParts[0] = Path.GetFileNameWithoutExtension(csvFile);
                                nameParts[1] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59328);
                                nameParts[2] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59334));
                                nameParts[3] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59354);
                                nameParts[4] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59360));
                                nameParts[5] = Path.GetExtension(csvFile);
                                string processedFileName = string.Concat(nameParts);

                                GenericFunctions.MoveXLFile(processedFolder, csvFile, processedFileName);
                                // The folder is added to the message only if the message does not
                                // already contain it.
                                if (!oResult.Message.Contains(processedFolder))
                                    oResult.Message = string.Concat(new string[] { oResult.Message, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59382), processedFileName, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59408), processedFolder });
                            }
                        }

                        //writing the bad data to a bad data site
                        if (correctedData.ToString() != string.Empty)
                        {
                            // The bad-data file holds the (possibly edited) header, a line break,
                            // the rejected lines and a final line break.
                            StringBuilder badDataBuilder = new StringBuilder();
                            badDataBuilder.Append(rawInputLines[0].ToString());
                            badDataBuilder.AppendLine();
                            badDataBuilder.Append(correctedData.ToString());
                            badDataBuilder.AppendLine();

                            // The bad-data file goes under the output path, in a subfolder named
                            // from the current time, whatever the upload mode.
                            string badDataFolder = string.Concat(Configuration.Instance.OutputFolderPath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59446), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59452)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59472));
                            if (!Directory.Exists(badDataFolder))
                                Directory.CreateDirectory(badDataFolder);

                            string[] nameParts = new string[6];
                            nameParts[0] = Path.GetFileNameWithoutExtension(csvFile.ToString());
                            nameParts[1] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59502);
                            nameParts[2] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59508));
                            nameParts[3] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59528);
                            nameParts[4] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59534));
                            nameParts[5] = Path.GetExtension(csvFile.ToString());
                            string badDataFileName = string.Concat(nameParts);

                            // File.WriteAllText replaces any existing file with the same name.
                            File.WriteAllText(string.Concat(badDataFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59556), badDataFileName), badDataBuilder.ToString());
                            // Unlike the history ids, this note is appended with no Contains
                            // check.
                            oResult.Message = string.Concat(new string[] { oResult.Message, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59562), badDataFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59664), badDataFileName });
                        }
                    }
                    else
                    {
                        // On failed validation nothing is converted. In upload mode the source is
                        // moved under its own name to a time-named failed folder in the upload
                        // history.
                        if (bUpload)
                        {
                            string failedFolder = string.Concat(Configuration.Instance.UploadHistoryFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59670), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59676)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59696));
                            if (!Directory.Exists(failedFolder))
                                Directory.CreateDirectory(failedFolder);
                            GenericFunctions.MoveXLFile(failedFolder, csvFile, Path.GetFileName(csvFile));
                            if (!oResult.Message.Contains(failedFolder))
                                oResult.Message = string.Concat(new string[] { oResult.Message, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59728), csvFile, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59754), failedFolder });
                        }

                        //writing the bad data to a bad data site
                        if (correctedData.ToString() != string.Empty)
                        {
                            // Bad lines are saved on this path too, built the same way as after a
                            // successful validation.
                            StringBuilder badDataBuilder = new StringBuilder();
                            badDataBuilder.Append(rawInputLines[0].ToString());
                            badDataBuilder.AppendLine();
                            badDataBuilder.Append(correctedData.ToString());
                            badDataBuilder.AppendLine();

                            string badDataFolder = string.Concat(Configuration.Instance.OutputFolderPath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59792), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59798)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59818));
                            if (!Directory.Exists(badDataFolder))
                                Directory.CreateDirectory(badDataFolder);

                            string[] nameParts = new string[6];
                            nameParts[0] = Path.GetFileNameWithoutExtension(csvFile.ToString());
                            nameParts[1] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59848);
                            nameParts[2] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59854));
                            nameParts[3] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59874);
                            nameParts[4] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59880));
                            nameParts[5] = Path.GetExtension(csvFile.ToString());
                            string badDataFileName = string.Concat(nameParts);

                            File.WriteAllText(string.Concat(badDataFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59902), badDataFileName), badDataBuilder.ToString());
                            oResult.Message = string.Concat(new string[] { oResult.Message, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(59908), badDataFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(60010), badDataFileName });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the steps above ends the method here. Files already written
                    // or moved stay in place, and the message built so far is replaced by the
                    // exception text.
                    oResult.Success = false;
                    oResult.Message = ex.Message;
                }

            }
        }
    }
}
