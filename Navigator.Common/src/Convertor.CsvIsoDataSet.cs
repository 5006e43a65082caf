/*
 * Turns an array of parsed CSV records into a CsvIsoDS table, one row per record that passes
 * validation. The first record must be a header whose leading cells match expected values, and
 * later records are checked for status, sender, fields and scheme in that order. Messages about
 * rejected records build up in result.ErrorMessage, and the records themselves are appended to
 * errorMessages. Each accepted row carries its validity flags, a generated file name and reply
 * file name, and its record index. The final Result depends on whether any rows were added and
 * whether an error message exists.
 */
using System;
using System.Text;
using Common;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Lookup keys passed to vEYNgLkMPu, one per header column, in column order; the 35 entries
        /// match the minimum record length checked below.
        /// </summary>
        private static readonly int[] HeaderColumnIds =
        {
            48668, 48684, 48724, 48740, 48764, 48780, 48794, 48812, 48822, 48848,
            48886, 48920, 48942, 48964, 48982, 49004, 49036, 49056, 49072, 49094,
            49122, 49142, 49166, 49192, 49212, 49252, 49274, 49300, 49320, 49352,
            49390, 49416, 49436, 49464, 49488
        };

        /// <summary>
        /// Callers read the outcome through result and errorMessages as well as the returned
        /// dataset. Rows already added stay in it even when result.Result ends up false.
        /// </summary>
        private static CsvIsoDS GetCsvIsoDS(object infoArray, ref OperationResult result, ref StringBuilder errorMessages, bool bypassValidation, object sender)
        {
            CsvIsoDS csvIsoDS = new CsvIsoDS();
            int recordIndex = 0;
            int invalidSenderCount = 0;
            // Each element must itself be a string[], because every record is cast to one below;
            // any other element type throws and is handled by the catch block.
            object[] records = (object[])infoArray;
            try
            {
                bool validateScheme = false;
                for (int inx = 0; inx < records.Length; inx++)
                {
                    string[] singleRecordArr = (string[])records[inx];
                    // Records with fewer than 35 cells are too short for the header check and the
                    // column reads below. A short first record stops the whole parse, while short
                    // later records are just skipped.
                    if (singleRecordArr.Length < 35)
                    {
                        if (inx == 0) break;
                        continue;
                    }

                    // These reads happen before the header check, so the header record is read as
                    // well, and it needs at least enough cells for the largest enumColCSV index
                    // used here.
                    string status = (string)GetValidValue(singleRecordArr[(int)enumColCSV.Status].ToString().Trim());
                    string acceptReject = (string)GetValidValue(singleRecordArr[(int)enumColCSV.AcceptReject].ToString().Trim());
                    string messageType = (string)GetValidValue(singleRecordArr[(int)enumColCSV.MessageType].ToString().Trim());
                    string brokerSEBINo = (string)GetValidValue(singleRecordArr[(int)enumColCSV.BrokerSebiNo].ToString().Trim());
                    string fhSEBINo = (string)GetValidValue(singleRecordArr[(int)enumColCSV.FHSebiNo].ToString().Trim());
                    // The result of this call is discarded; only the call itself happens.
                    GetValidValue(singleRecordArr[(int)enumColCSV.SchemeUCCMapInId].ToString().Trim());
                    string scheme = (string)GetValidValue(singleRecordArr[(int)enumColCSV.Scheme].ToString().Trim());
                    string custSEBINo = (string)GetValidValue(singleRecordArr[(int)enumColCSV.CustSebiNo].ToString().Trim());
                    // Both flags start false on each record, so any path that never assigns them
                    // leaves the record counted as invalid.
                    bool? isSchemeValid = false;
                    bool? isOtherFieldsValid = false;

                    #region Header validation
                    // Index 0 is always treated as the header; it is never added as a data row,
                    // whether it matches or not.
                    if (inx == 0)
                    {
                        bool isValidHeader = true;
                        // Stops at the first cell that differs. For example, if cell 3 fails to
                        // match, cells 4 to 34 are not compared.
                        for (int col = 0; col < HeaderColumnIds.Length; col++)
                        {
                            if (((string)GetValidValue(singleRecordArr[col])).Trim() != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(HeaderColumnIds[col]))
                            {
                                isValidHeader = false;
                                break;
                            }
                        }
                        // A matching header only moves on to the next record and leaves result
                        // untouched.
                        if (isValidHeader) continue;

                        // A bad header rejects the whole input: every record goes into
                        // errorMessages, and the loop ends without reading any data rows.
                        result.Result = false;
                        result.ErrorMessage = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(49526);
                        for (int i = 0; i < records.Length; i++)
                        {
                            errorMessages.Append(records[i].ToString());
                            errorMessages.AppendLine();
                        }
                        break;
                    }
                    #endregion

                    // Records whose status equals this lookup value are skipped silently: no
                    // message, no error line and no count.
                    if (status == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48066)) continue;

                    #region Sender validation
                    // The message uses inx, which counts the header as 0, so the first data record
                    // is reported as 1.
                    if (fhSEBINo == "")
                    {
                        string message = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48588), inx, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48618));
                        StringBuilder builder = new StringBuilder();
                        builder.Append(result.ErrorMessage);
                        builder.AppendLine();
                        builder.Append(message);
                        result.ErrorMessage = builder.ToString();
                        // invalidSenderCount is compared after the loop with the number of data
                        // records to tell when every record failed the sender check.
                        invalidSenderCount++;
                        errorMessages.Append(records[inx].ToString());
                        errorMessages.AppendLine();
                        continue;
                    }
                    // The sender must appear in LicenseConstants.Instance.SenderInfo; otherwise
                    // the record is rejected the same way as an empty sender.
                    if (!LicenseConstants.Instance.SenderInfo.Contains(fhSEBINo))
                    {
                        string message = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48514), inx, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48538));
                        StringBuilder builder = new StringBuilder();
                        builder.Append(result.ErrorMessage);
                        builder.AppendLine();
                        builder.Append(message);
                        result.ErrorMessage = builder.ToString();
                        invalidSenderCount++;
                        errorMessages.Append(records[inx].ToString());
                        errorMessages.AppendLine();
                        continue;
                    }
                    #endregion

                    // recordIndex is updated only for records that passed the sender checks, and
                    // it is passed to the validation calls and stored on the row.
                    recordIndex = inx;

                    #region Field and scheme validation
                    // For these two statuses the fields are checked first, and the scheme is
                    // checked only for one acceptReject value, and only when validateScheme is
                    // set.
                    if (status == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48082) || status == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48116))
                    {
                        // A true return from CheckColumns means the fields failed, which is why
                        // true leads to isOtherFieldsValid = false.
                        if (CheckColumns(singleRecordArr, recordIndex, bypassValidation, ref result, out validateScheme))
                        {
                            isOtherFieldsValid = false;
                            errorMessages.Append(records[inx].ToString());
                            errorMessages.AppendLine();
                        }
                        else
                        {
                            isOtherFieldsValid = true;
                        }

                        if (acceptReject == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48144))
                        {
                            // validateScheme comes out of CheckColumns, and it is declared
                            // outside the loop, so a record that skips that call keeps the
                            // previous record's value.
                            if (validateScheme)
                            {
                                // As with CheckColumns, true means the scheme failed validation.
                                if (ValidateAndEvaluateCSV(singleRecordArr, recordIndex, bypassValidation, ref result))
                                {
                                    isSchemeValid = false;
                                    // The record is appended only if the field check did not
                                    // already append it, so it is not listed twice in
                                    // errorMessages.
                                    if (isOtherFieldsValid == true)
                                    {
                                        errorMessages.Append(records[inx].ToString());
                                        errorMessages.AppendLine();
                                    }
                                }
                                else
                                {
                                    isSchemeValid = true;
                                }
                            }
                        }
                        else if (acceptReject == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48150))
                        {
                            // For the other accept or reject value, the scheme is marked invalid
                            // without being validated, while the field result stays as it was.
                            isSchemeValid = false;
                        }
                        else
                        {
                            isOtherFieldsValid = false;
                            isSchemeValid = false;
                        }
                    }
                    else if (status == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48156) || status == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48190))
                    {
                        // For these two statuses the field check is skipped, so the record can
                        // only be added through the scheme-valid branch below.
                        isOtherFieldsValid = false;
                        // Unlike the branch above, this scheme validation does not depend on
                        // validateScheme or acceptReject.
                        if (ValidateAndEvaluateCSV(singleRecordArr, recordIndex, bypassValidation, ref result))
                        {
                            isSchemeValid = false;
                            errorMessages.Append(records[inx].ToString());
                            errorMessages.AppendLine();
                        }
                        else
                        {
                            isSchemeValid = true;
                        }
                    }
                    else
                    {
                        // An unknown status leaves both flags false, so the record falls through
                        // to the final else and sets result.Result to false.
                        string message = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48218), inx, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48242));
                        StringBuilder builder = new StringBuilder();
                        builder.Append(result.ErrorMessage);
                        builder.AppendLine();
                        builder.Append(message);
                        result.ErrorMessage = builder.ToString();
                        errorMessages.Append(records[inx].ToString());
                        errorMessages.AppendLine();
                    }
                    #endregion

                    #region Adding records
                    // Both names default to empty, so a row can be stored with an empty FileName
                    // or ReplyFileName.
                    string fileName = string.Empty;
                    string replyFileName = string.Empty;
                    // Valid fields are enough to add a row, whatever the scheme result; the scheme
                    // flag only decides whether a reply file name is built.
                    if (isOtherFieldsValid.Value)
                    {
                        // Outside bypass mode, the name combines sender, broker, scheme and the
                        // current time; in bypass mode only a prefix and the time are used.
                        if (!bypassValidation)
                        {
                            fileName = string.Concat(new string[]
                            {
                                ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48320), fhSEBINo,
                                ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48338), brokerSEBINo,
                                ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48344), scheme,
                                ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48350), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48356))
                            });
                        }
                        else
                        {
                            fileName = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48282), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48300)));
                        }
                        // Removes every occurrence of a lookup substring from the generated name.
                        fileName = fileName.Replace(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48376), "");

                        if (isSchemeValid.HasValue)
                        {
                            if (isSchemeValid.Value)
                            {
                                if (!bypassValidation)
                                {
                                    replyFileName = string.Concat(new string[]
                                    {
                                        ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48418), messageType,
                                        ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48428), fhSEBINo,
                                        ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48434), custSEBINo,
                                        ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48440), scheme,
                                        ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48446), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48452))
                                    });
                                }
                                else
                                {
                                    replyFileName = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48382), messageType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48392), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48398)));
                                }
                                replyFileName = replyFileName.Replace(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48472), "");
                            }
                            else
                            {
                                // Marks the run as failed even though the row is still added
                                // below; the count check after the loop can set Result back to
                                // true.
                                result.Result = false;
                            }
                        }

                        // The row takes the raw record cells through ItemArray, and then the
                        // validation flags, names and index are set on it.
                        CsvIsoDS.CsvIsoRow isoDSRow = (CsvIsoDS.CsvIsoRow)csvIsoDS.CsvIso.NewRow();
                        // Works because string[] can be cast to object[] through array covariance.
                        isoDSRow.ItemArray = (object[])records[inx];
                        isoDSRow.IsSchemeValid = isSchemeValid.Value;
                        isoDSRow.IsOtherFieldsValid = isOtherFieldsValid.Value;
                        isoDSRow.FileName = fileName;
                        isoDSRow.ReplyFileName = replyFileName;
                        isoDSRow.RecordIndex = recordIndex;
                        csvIsoDS.CsvIso.Rows.Add(isoDSRow);
                    }
                    else if (isSchemeValid.Value)
                    {
                        // Scheme-only rows get a reply file name but keep FileName empty.
                        replyFileName = string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48478), messageType, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48488), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(48494)));

                        CsvIsoDS.CsvIsoRow isoDSRow = (CsvIsoDS.CsvIsoRow)csvIsoDS.CsvIso.NewRow();
                        isoDSRow.ItemArray = (object[])records[inx];
                        isoDSRow.IsSchemeValid = isSchemeValid.Value;
                        isoDSRow.IsOtherFieldsValid = isOtherFieldsValid.Value;
                        isoDSRow.FileName = fileName;
                        isoDSRow.ReplyFileName = replyFileName;
                        isoDSRow.RecordIndex = recordIndex;
                        csvIsoDS.CsvIso.Rows.Add(isoDSRow);
                    }
                    else
                    {
                        // Records with neither check passing add no row; result.Result is set to
                        // false here, but that can be overridden later.
                        result.Result = false;
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                // Any exception ends the loop, replaces the accumulated error message with a fixed
                // one, and keeps the rows added so far.
                result.Result = false;
                result.ErrorMessage = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(49594);
            }

            // Ensures an empty result always has some message when nothing else explained it.
            if (csvIsoDS.CsvIso.Rows.Count == 0 && result.ErrorMessage.Trim() == "")
            {
                result.Result = false;
                result.ErrorMessage = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(49656);
            }
            // For example, with 5 records, a header and 4 data rows that all fail the sender
            // check, 4 equals 5 - 1, so this extra message is appended.
            if (csvIsoDS.CsvIso.Rows.Count == 0 && invalidSenderCount == records.Length - 1 && !bypassValidation)
            {
                result.Result = false;
                result.ErrorMessage = result.ErrorMessage + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(49718);
            }
            // This overrides every earlier Result assignment: any added row makes the run succeed,
            // even if other records were rejected.
            if (csvIsoDS.CsvIso.Rows.Count > 0)
            {
                result.Result = true;
            }
            else
            {
                result.Result = false;
            }
            // An empty message forces success even when no rows were added.
            if (string.IsNullOrEmpty(result.ErrorMessage))
            {
                result.Result = true;
            }
            return csvIsoDS;
        }
    }
}
