/*
 * Turns MCX CSV rows, each already split into a string array, into a CsvIsoDS dataset and names an
 * output file for each accepted row. Row 0 must be a 32-column header matching McxHeaderColumns.
 * Each later row is filtered by status, checked against the registered sender ids in
 * LicenseConstants, and then passed to ValidateAndEvaluateCSV. Rejected rows are echoed into
 * sbText in CSV form, and their reasons are collected in oprRes.Message. oprRes.Success finally
 * depends only on whether any row was accepted.
 */
using Common;
using System;
using System.Linq;
using System.Text;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Expected header, compared column by column in order after each cell is trimmed and
        /// upper-cased; its 32 entries match the column count the loop requires.
        /// </summary>
        private static readonly String[] McxHeaderColumns =
        {
            "COL_01", "COL_02", "COL_03", "COL_04", "COL_05", "COL_06", "COL_07", "COL_08",
            "COL_09", "COL_10", "COL_11", "COL_12", "COL_13", "COL_14", "COL_15", "COL_16",
            "COL_17", "COL_18", "COL_19", "COL_20", "COL_21", "COL_22", "COL_23", "COL_24",
            "COL_25", "COL_26", "COL_27", "COL_28", "COL_29", "COL_30", "COL_31", "COL_32"
        };

        /// <summary>
        /// Convert CSV file for MCX , includes both Copy and ISO
        /// </summary>
        /// <param name="csvArray"></param>
        /// <param name="oprRes"></param>
        /// <param name="sbText"></param>
        /// <param name="isISO"></param>
        /// <param name="traderid"></param>
        /// <returns></returns>
        private static CsvIsoDS ConvertCsvToArrayMCXNew(object[] csvArray, ref OperationResult oprRes, ref StringBuilder sbText, bool isISO, object traderid)
        {
            String message = "", FHTMID = "", status = "", messageType = "", fileName = "";
            StringBuilder sbErrorMsg;
            String CustSebiNo = "";
            int errorCount = 0;
            bool? isValid;
            CsvIsoDS dsCsvIsoDS = new CsvIsoDS();
            CsvIsoDS.CsvIsoRow dr;
            String[] split;

            try
            {
                int row = 0;
                for (int i = 0; i < csvArray.Length; i++)
                {
                    split = (String[])csvArray[i];
                    // A row of the wrong width is skipped, but if it is the header row the whole
                    // loop stops, so no rows are produced and the final check reports
                    // K_NO_VALID_MCX_ISO when no message was set.
                    if (split.Length != 32)                      ///CSV for Mcx version 54.02 has 32 columns
                    {
                        if (i != 0)
                            continue;
                        break;
                    }

                    // These fields are read for the header row too, since that row is only
                    // recognised as a header below.
                    status = split[(int)(enumColCSV54x.Status)].ToString().Trim().ToUpper();
                    messageType = split[(int)(enumColCSV54x.MessageType)].ToString().Trim().ToUpper();
                    FHTMID = split[(int)(enumColCSV54x.FHSebiNo)].ToString().Trim().ToUpper();
                    message = split[(int)(enumColCSV54x.Scheme)].ToString().Trim().ToUpper();
                    CustSebiNo = split[(int)(enumColCSV54x.CustSebiNo)].ToString().Trim().ToUpper();
                    isValid = null;

                    if (i == 0)
                    {
                        bool isHeaderValid = true;
                        for (int col = 0; col < McxHeaderColumns.Length; col++)
                        {
                            // The first mismatching column marks the header invalid; a matching
                            // header is skipped and never stored.
                            if (split[col].ToUpper().Trim() != McxHeaderColumns[col])
                            {
                                isHeaderValid = false;
                                break;
                            }
                        }
                        if (isHeaderValid)
                            continue;

                        // On a bad header every input row, header included, is copied to sbText
                        // and processing stops.
                        oprRes.Success = false;
                        oprRes.Message = "Invalid MCX CSV header.";
                        for (int k = 0; k < csvArray.Length; k++)
                        {
                            sbText.Append(String.Join(GeneralConstants.CSVDELIMETER, (String[])csvArray[k]));
                            sbText.AppendLine();
                        }
                        break;
                    }

                    // Rows with this status are dropped silently, with no error text and no echo
                    // to sbText.
                    if (status.Equals(EisConstant.K_55556))
                        continue;

                    row = i;

                    // The new reason is appended directly to any earlier text in oprRes.Message,
                    // with no separator. Only these sender failures add to errorCount.
                    if (FHTMID.Equals("") || !LicenseConstants.Instance.SenderInfo.Contains(FHTMID))            ///constants.csv has valid Sender-ids
                    {
                        sbErrorMsg = new StringBuilder();
                        sbErrorMsg.Append(oprRes.Message);
                        sbErrorMsg.Append(String.Concat("Row ", i, " : FH Sebi no is blank or not registered."));
                        oprRes.Message = sbErrorMsg.ToString();
                        errorCount++;
                        sbText.Append(String.Join(GeneralConstants.CSVDELIMETER, split));
                        sbText.AppendLine();
                        continue;
                    }

                    // ValidateAndEvaluateCSV receives oprRes by ref, so it can add its own message.
                    isValid = !ValidateAndEvaluateCSV(split, row, isISO, ref oprRes);

                    // isValid holds the negation of ValidateAndEvaluateCSV, so a true result from
                    // that call rejects the row and sets Success false, though the final
                    // assignment below can turn it back to true.
                    if (!isValid.Value)
                    {
                        oprRes.Success = false;
                        sbText.Append(String.Join(GeneralConstants.CSVDELIMETER, split));
                        sbText.AppendLine();
                        continue;
                    }

                    if (isISO)
                    {
                        // ISO names are the trader id plus a 14-digit yyyyMMddHHmmss timestamp, so
                        // trader id T1 gives T1_ followed by those digits; two rows handled in the
                        // same second get the same name.
                        fileName = String.Concat(traderid, "_", DateTime.Now.ToString("yyyyMMddHHmmss"));
                    }
                    else
                    {//copy inquiry section
                        // Copy-inquiry names join the message type, FH Sebi no, customer Sebi no
                        // and scheme, all upper-cased, between the MCX_ prefix and the timestamp.
                        fileName = String.Concat(new String[]
                        {
                            "MCX_", messageType, "_", FHTMID, "_", CustSebiNo, "_", message, "_", DateTime.Now.ToString("yyyyMMddHHmmss")
                        });
                    }
                    // Spaces inside any part are removed, so a scheme of AB CD contributes ABCD.
                    fileName = fileName.Replace(" ", "");

                    // Only accepted rows reach here, so IsValid is always true; RowData keeps the
                    // original string array and RowNo its index in csvArray.
                    dr = dsCsvIsoDS.CsvIso.NewCsvIsoRow();
                    dr.RowData = csvArray[i];
                    dr.IsValid = isValid.Value;
                    dr.IsProcessed = false;
                    dr.FileName = fileName;
                    dr.RowNo = row;
                    dsCsvIsoDS.CsvIso.Rows.Add(dr);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            if (dsCsvIsoDS.CsvIso.Rows.Count == 0)
            {
                if (oprRes.Message.Trim() == "")
                {
                    oprRes.Success = false;
                    oprRes.Message = EisConstant.K_NO_VALID_MCX_ISO;
                }

                // errorCount excludes the header, so with a header and three rows that all fail
                // the sender check, 3 equals 4 - 1 and the copy-file note is added.
                if (errorCount == csvArray.Length - 1 && !isISO)
                {
                    oprRes.Success = false;
                    oprRes.Message = oprRes.Message + " No valid rows found in the copy file.";
                }
            }

            // Overrides every earlier Success value, so one accepted row makes the call succeed
            // even when other rows were rejected.
            oprRes.Success = dsCsvIsoDS.CsvIso.Rows.Count > 0;

            return dsCsvIsoDS;
      }
    }
}
