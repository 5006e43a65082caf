/*
 * Validates comma-separated input lines held in an object array, one line at a time, and collects
 * the accepted lines into a CsvIsoDS table. The first line must match a thirty-column header.
 * Later lines are skipped when their status is X, rejected when their FH SEBI code is not in
 * LicenseConstants.Instance.SenderInfo, and otherwise judged by status and CheckColumns598.
 * Rejected lines are appended to the shared StringBuilder, and sender errors build up in
 * oResult.comment. Each accepted line gets an output file name, taken either from filePath plus a
 * timestamp or from fixed labels and row fields.
 */
using global::Common;
using System;
using System.Text;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Validation criteria - one row as a validation unit
        /// </summary>
        private static CsvIsoDS ValidateCsvIso(object memDataData, ref OperationResult oResult, ref StringBuilder sb, bool bSaveCSV, object filePath)
        {
            CsvIsoDS ds = new CsvIsoDS();
            // Holds the input position of the current data line and is stored with each accepted
            // row.
            int rowIndex = 0;
            // Counts only sender-code failures; it is compared with the data line count at the
            // end.
            int rowErrorCnt = 0;
            string[] headerColumns = new string[]
            {
                "COL01", "COL02", "COL03", "COL04", "COL05", "COL06", "COL07", "COL08", "COL09", "COL10",
                "COL11", "COL12", "COL13", "COL14", "COL15", "COL16", "COL17", "COL18", "COL19", "COL20",
                "COL21", "COL22", "COL23", "COL24", "COL25", "COL26", "COL27", "COL28", "COL29", "COL30"
            };
            try
            {
                // Each element of memDataData must be a string, and each string is one input line.
                for (int cnt = 0; cnt < ((Array)memDataData).Length; cnt++)
                {
                    string[] memData = ((string)((object[])memDataData)[cnt]).Split(',');
                    // A header without exactly 30 fields ends the loop, so no rows are produced. A
                    // data line without 30 fields is dropped without being written to sb or the
                    // comment.
                    if (memData.Length != 30)
                    {
                        if (cnt == 0)
                            break;
                        continue;
                    }

                    // The fields are trimmed and upper-cased, so the status and code checks ignore
                    // case and surrounding spaces.
                    string status = memData[(int)enumColCSV598.Status].ToString().Trim().ToUpper();
                    string brokerSebiCode = memData[(int)enumColCSV598.BrokerSebiNo].ToString().Trim().ToUpper();
                    string fhSEBICode = memData[(int)enumColCSV598.FHSebiNo].ToString().Trim().ToUpper();
                    string scheme = memData[(int)enumColCSV598.Scheme].ToString().Trim().ToUpper();
                    bool? bIsValid;

                    if (cnt == 0)
                    {
                        // check the header layout
                        bool headerValid = true;
                        for (int col = 0; col < headerColumns.Length; col++)
                        {
                            // Matching is also case-insensitive, so " col01" matches COL01.
                            if (memData[col].Trim().ToUpper() != headerColumns[col])
                            {
                                headerValid = false;
                                break;
                            }
                        }
                        if (!headerValid)
                        {
                            oResult.Success = false;
                            oResult.comment = "The input file header is not in the expected format";
                            // With a bad header, every input line, header included, is copied to
                            // sb before the loop stops.
                            for (int row = 0; row < ((Array)memDataData).Length; row++)
                            {
                                sb.Append(((object[])memDataData)[row].ToString());
                                sb.AppendLine();
                            }
                            break;
                        }
                        continue;
                    }

                    // X-status lines are ignored and are not counted as errors.
                    if (status == "X")
                        continue;

                    rowIndex = cnt;
                    // This runs before the status check, so an unregistered sender is reported
                    // whatever the status. The message uses the input position, so the first data
                    // line is reported as Row 1.
                    if (fhSEBICode == "" || !LicenseConstants.Instance.SenderInfo.Contains(fhSEBICode))
                    {
                        StringBuilder sbComment = new StringBuilder();
                        sbComment.Append(oResult.comment);
                        sbComment.AppendLine();
                        sbComment.Append("Row " + cnt + " : sender code is not registered");
                        oResult.comment = sbComment.ToString();
                        rowErrorCnt++;
                        sb.Append(((object[])memDataData)[cnt].ToString());
                        sb.AppendLine();
                        continue;
                    }

                    if (status == "A" || status == "P")
                    {
                        // A true result marks the line as failing, and the line is written to sb.
                        if (CheckColumns598(memData, rowIndex, ref oResult))
                        {
                            bIsValid = false;
                            sb.Append(((object[])memDataData)[cnt].ToString());
                            sb.AppendLine();
                        }
                        else
                        {
                            bIsValid = true;
                        }
                    }
                    else
                    {
                        // Any status other than A, P or X is rejected without a comment and
                        // without adding to rowErrorCnt.
                        bIsValid = false;
                        sb.Append(((object[])memDataData)[cnt].ToString());
                        sb.AppendLine();
                    }

                    if (!bIsValid.Value)
                        continue;

                    string fileName;
                    if (bSaveCSV)
                    {
                        // Appends the current time in day, month, year, hour, minute and second
                        // order to filePath.
                        fileName = string.Concat(filePath, "_", DateTime.Now.ToString("ddMMyyyyHHmmss"));
                    }
                    else
                    {
                        // Alternates fixed strings with row fields, then ends with the date in
                        // month, day, year order. The parts are joined with no separator.
                        string[] columnDataISO = new string[8];

                        columnDataISO[0] = "Location";
                        columnDataISO[1] = fhSEBICode;
                        columnDataISO[2] = "262";
                        columnDataISO[3] = brokerSebiCode;
                        columnDataISO[4] = "20";
                        columnDataISO[5] = scheme;
                        columnDataISO[6] = "22";
                        columnDataISO[7] = DateTime.Now.ToString("MMddyyyy");

                        fileName = string.Concat(columnDataISO);
                    }
                    // Spaces are removed here, including any spaces inside the field values.
                    fileName = fileName.Replace(" ", "");

                    CsvIsoDS.CsvIsoRow newRow = ds.CsvIso.NewCsvIsoRow();
                    newRow.CsvRow = (string)((object[])memDataData)[cnt];
                    newRow.isProcessed = false;
                    newRow.isValid = bIsValid.Value;
                    newRow.FileName = fileName;
                    newRow.RowIndex = rowIndex;
                    ds.CsvIso.Rows.Add(newRow);
                }
            }
            catch (Exception cx)
            {
                throw cx;
            }

            if (ds.CsvIso.Rows.Count == 0)
            {
                if (oResult.comment.Trim() == "")
                {
                    oResult.comment = "No records could be processed";
                }
                // This runs only when every data line failed the sender check and CSV mode is off.
                // For example, 5 lines with 4 sender failures gives 4 == 5 - 1. The text is added
                // without a line break.
                if (rowErrorCnt == ((Array)memDataData).Length - 1 && !bSaveCSV)
                {
                    oResult.comment += "There are no valid records found in the input file";
                }
            }
            // Success depends only on whether at least one row was accepted, even if other lines
            // failed.
            oResult.Success = ds.CsvIso.Rows.Count > 0;
            return ds;
        }
    }
}
