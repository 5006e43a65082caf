/*
 * Validates a deal CSV held in one string: the header first, then each record line, sorting lines
 * into caller-supplied valid and invalid builders and gathering per-row error text in
 * oResult.Message. IsValidCSVHeader accepts only a header of 34, 35 or 36 comma-separated cells
 * that matches one of two stored column-name tables. For the two shorter layouts it sets
 * withoutStampDuty and rewrites every line in place before the record checks. Record checks run
 * only for the Deal message type, and RowError builds each message from two string ids around a
 * row number. The result is true only if at least one record was accepted and every record line
 * splits into the same number of columns as the last one.
 */
namespace Navigator.Common
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using global::Common;
    using DataTypes;

    public partial class Convertor
    {
        /// <summary>
        /// Holds 35 string ids, compared in order with the header cells of a 34- or 35-column file;
        /// a 34-column header is checked against the first 34 entries only.
        /// </summary>
        private static readonly int[] shortHeaderColumnIds = new int[]
        {
            66236, 66272, 66314, 66342, 66362, 66394, 66420, 66452, 66474, 66498,
            66522, 66552, 66582, 66600, 66620, 66644, 66680, 66704, 66724, 66736,
            66758, 66784, 66820, 66850, 66872, 66900, 66926, 66956, 66980, 67024,
            67062, 67104, 67152, 67174, 67190
        };

        /// <summary>
        /// Holds 36 string ids, one per header cell of the full layout, compared position by
        /// position.
        /// </summary>
        private static readonly int[] fullHeaderColumnIds = new int[]
        {
            67256, 67292, 67334, 67362, 67382, 67414, 67440, 67472, 67494, 67518,
            67542, 67572, 67602, 67620, 67640, 67664, 67700, 67724, 67744, 67756,
            67778, 67804, 67840, 67870, 67892, 67920, 67946, 67976, 68000, 68044,
            68082, 68124, 68172, 68194, 68210, 68232
        };

        /// <summary>
        /// NoInlining keeps the JIT from inlining this method. Both builders are appended to and
        /// never cleared, and oResult.Message is written only on failure, so it keeps whatever it
        /// held before when every row passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsValidCSVHeader(string csvFile, string strMessageType, bool remarks, ref StringBuilder strValidCSVContent, ref StringBuilder strInvalidCSVContent, ref OperationResult oResult, ref bool withoutStampDuty)
        {
            bool result;
            // Shared across loop iterations and cleared only after an invalid row is written out,
            // so each row starts with it false.
            bool rowInvalid = false;
            string currentLine;
            // After the record loop this holds the count of the last record line, which the final
            // consistency check compares every record against; it stays -1 when there are no
            // record lines.
            int columnCount = -1;
            string errorMsg;
            string[] fields;

            // Empty entries are dropped, so blank lines vanish and the row numbers in messages
            // count only non-empty lines.
            string[] messagerLines = csvFile.Trim().Split(new string[] { ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(66048) }, StringSplitOptions.RemoveEmptyEntries);
            result = false;
            // Reset before any early return, so a caller sees false whenever the header is
            // rejected, even for a short layout.
            withoutStampDuty = false;
            StringBuilder sbRecords = new StringBuilder();
            if (messagerLines.Length <= 0)
            {
                return false;
            }

            string[] headerFields = messagerLines[0].Split(new char[] { ',' });
            bool columnMismatch = false;
            // Every line, the header included, must split on commas into as many pieces as the
            // header. This runs before the header names are checked, so a ragged file gets the
            // message for 66054 even when its header is also wrong.
            for (int i = 0; i < messagerLines.Length; i++)
            {
                if (headerFields.Length != messagerLines[i].Split(new char[] { ',' }).Length)
                {
                    columnMismatch = true;
                }
            }
            if (columnMismatch)
            {
                oResult.Message = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(66054);
                return false;
            }

            if (headerFields.Length != 36 && headerFields.Length != 35 && headerFields.Length != 34)
            {
                oResult.Message = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(66174);
                return false;
            }

            // 36-column header cells are trimmed before comparison, but shorter headers are only
            // uppercased, so a cell with surrounding spaces passes only in the full layout.
            if (headerFields.Length == 36)
            {
                for (int i = 0; i < headerFields.Length; i++)
                {
                    if (headerFields[i].ToUpper().Trim() != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(fullHeaderColumnIds[i]))
                    {
                        oResult.Message = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(68250);
                        return false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < headerFields.Length; i++)
                {
                    if (headerFields[i].ToUpper() != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(shortHeaderColumnIds[i]))
                    {
                        oResult.Message = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(67208);
                        return false;
                    }
                }
            }

            int invalidRowCount = 0;
            // Every layout starts validation at index 1, so the header line is not checked as a
            // record.
            int firstDataRow = 1;
            if (headerFields.Length != 36)
            {
                withoutStampDuty = true;
                string separator = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(68298);
                // Lines are rewritten in place, the header included, so the record loop and the
                // final recount both see the adjusted text.
                for (int lineIndex = 0; lineIndex < messagerLines.Length; lineIndex++)
                {
                    string line = messagerLines[lineIndex];
                    int position = -1;
                    // Walks the separator occurrences; on the 34th, position is moved one past
                    // where that occurrence starts. For example, if the 34th occurrence of a
                    // one-character separator sits at index 200, position becomes 201.
                    for (int occurrence = 1; occurrence <= 34; occurrence++)
                    {
                        position = line.IndexOf(separator, position + 1);
                        if (position == -1)
                        {
                            break;
                        }
                        if (occurrence == 34)
                        {
                            position++;
                            break;
                        }
                    }

                    // A 35-column line gets the string for 68304 spliced in at that point, while a
                    // 34-column line gets the string for 68312 added at its end and position is
                    // not used.
                    if (headerFields.Length == 35)
                    {
                        messagerLines[lineIndex] = messagerLines[lineIndex].Substring(0, position) + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(68304) + messagerLines[lineIndex].Substring(position);
                    }
                    else if (headerFields.Length == 34)
                    {
                        messagerLines[lineIndex] = messagerLines[lineIndex] + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(68312);
                    }
                }
            }
            else
            {
                withoutStampDuty = false;
            }

            for (int row = firstDataRow; row < messagerLines.Length; row++)
            {
                errorMsg = string.Empty;
                currentLine = messagerLines[row];
                // fields and columnCount come from splits on the strings for two different ids, so
                // columnCount is not read from fields.Length.
                fields = messagerLines[row].Split(new string[] { ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(68320) }, StringSplitOptions.None);
                columnCount = currentLine.Split(new string[] { ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(68326) }, StringSplitOptions.None).Length;

                // Any other message type skips every check below, so all its record lines go to
                // the valid builder.
                if (strMessageType == MessageType.Deal.ToString())
                {
                    if (columnCount > 36)
                    {
                        // Only a bad record key raises invalidRowCount; other failures mark the
                        // row invalid without counting it.
                        if (!IsValidRecordKey(fields[0]))
                        {
                            errorMsg = RowError(68332, row + 1, 68362);
                            invalidRowCount++;
                            rowInvalid = true;
                        }
                        else if (remarks)
                        {
                            // With remarks, column 35 must be non-empty and every column from 36
                            // on must be empty or equal the string for 68412; the row fails at the
                            // first offending column.
                            for (int column = 36; column < columnCount; column++)
                            {
                                if (fields[35] == "" || (fields[column] != "" && fields[column] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(68412)))
                                {
                                    errorMsg = RowError(68418, row + 1, 68448);
                                    rowInvalid = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Without remarks the range starts one column earlier, so column 35
                            // itself must also be empty or equal the string for 68502.
                            for (int column = 35; column < columnCount; column++)
                            {
                                if (fields[column] != "" && fields[column] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(68502))
                                {
                                    errorMsg = RowError(68508, row + 1, 68538);
                                    rowInvalid = true;
                                    break;
                                }
                            }
                        }

                        // The field checks form an else-if chain, so only the first failure is
                        // reported: field 4 at most 13 characters, field 3 accepted by
                        // IsValidFieldValue after trimming, fields 6 and 7 exactly 8 characters,
                        // and fields 12, 13 and 23 each one of two allowed strings. A row with a
                        // 14-character field 4 and a 7-character field 6 reports only the field-4
                        // error.
                        if (!rowInvalid)
                        {
                            if (fields[4].Length > 13)
                            {
                                errorMsg = RowError(68592, row + 1, 68622);
                                rowInvalid = true;
                            }
                            else if (!IsValidFieldValue(fields[3].ToString().Trim()))
                            {
                                errorMsg = RowError(68724, row + 1, 68754);
                                rowInvalid = true;
                            }
                            else if (fields[6].Length != 8)
                            {
                                errorMsg = RowError(68836, row + 1, 68866);
                                rowInvalid = true;
                            }
                            else if (fields[7].Length != 8)
                            {
                                errorMsg = RowError(68952, row + 1, 68982);
                                rowInvalid = true;
                            }
                            else if (fields[12] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(69058) && fields[12] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(69070))
                            {
                                errorMsg = RowError(69082, row + 1, 69112);
                                rowInvalid = true;
                            }
                            else if (fields[13] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(69184) && fields[13] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(69196))
                            {
                                errorMsg = RowError(69208, row + 1, 69238);
                                rowInvalid = true;
                            }
                            else if (fields[23] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(69314) && fields[23] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(69326))
                            {
                                errorMsg = RowError(69338, row + 1, 69368);
                                rowInvalid = true;
                            }
                        }
                    }
                    else if (columnCount == 35 || columnCount == 36)
                    {
                        if (!IsValidRecordKey(fields[0]))
                        {
                            errorMsg = RowError(69446, row + 1, 69476);
                            invalidRowCount++;
                            rowInvalid = true;
                        }
                        else if (remarks)
                        {
                            // With remarks exactly 36 columns are required, and withoutStampDuty
                            // only chooses which message is shown.
                            if (columnCount != 36)
                            {
                                if (withoutStampDuty)
                                {
                                    errorMsg = RowError(69526, row + 1, 69556);
                                }
                                else
                                {
                                    errorMsg = RowError(69616, row + 1, 69646);
                                }
                                rowInvalid = true;
                            }
                        }
                        else if (withoutStampDuty)
                        {
                            // Without remarks, a short-layout file needs exactly 35 columns and a
                            // field 34 that is neither empty nor the string for 69706; a
                            // full-layout file needs exactly 36.
                            if (columnCount != 35 || fields[34] == "" || fields[34] == ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(69706))
                            {
                                errorMsg = RowError(69712, row + 1, 69742);
                                rowInvalid = true;
                            }
                        }
                        else if (columnCount != 36)
                        {
                            errorMsg = RowError(69802, row + 1, 69832);
                            rowInvalid = true;
                        }

                        if (!rowInvalid)
                        {
                            // Same chain as for wider rows, but field 23 is not checked here.
                            if (fields[4].Length > 13)
                            {
                                errorMsg = RowError(69892, row + 1, 69922);
                                rowInvalid = true;
                            }
                            else if (!IsValidFieldValue(fields[3].ToString().Trim()))
                            {
                                errorMsg = RowError(70024, row + 1, 70054);
                                rowInvalid = true;
                            }
                            else if (fields[6].Length != 8)
                            {
                                errorMsg = RowError(70136, row + 1, 70166);
                                rowInvalid = true;
                            }
                            else if (fields[7].Length != 8)
                            {
                                errorMsg = RowError(70252, row + 1, 70282);
                                rowInvalid = true;
                            }
                            else if (fields[12] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(70358) && fields[12] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(70370))
                            {
                                errorMsg = RowError(70382, row + 1, 70412);
                                rowInvalid = true;
                            }
                            else if (fields[13] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(70484) && fields[13] != ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(70496))
                            {
                                errorMsg = RowError(70508, row + 1, 70538);
                                rowInvalid = true;
                            }
                        }
                    }
                    else
                    {
                        // Any other column count fails at once, with the message chosen by
                        // remarks; the record key is not checked and invalidRowCount is not
                        // raised.
                        if (remarks)
                        {
                            errorMsg = RowError(70614, row + 1, 70644);
                        }
                        else
                        {
                            errorMsg = RowError(70704, row + 1, 70734);
                        }
                        rowInvalid = true;
                    }
                }

                if (rowInvalid)
                {
                    // Invalid lines are appended with a line break, as valid lines are.
                    // oResult.Message is rewritten with all errors gathered so far.
                    strInvalidCSVContent.Append(messagerLines[row].ToString());
                    strInvalidCSVContent.AppendLine();
                    sbRecords.Append(errorMsg);
                    sbRecords.AppendLine();
                    oResult.Message = sbRecords.ToString();
                    rowInvalid = false;
                }
                else
                {
                    // result becomes true at the first accepted row and stays true through later
                    // rejected rows until the checks after the loop.
                    strValidCSVContent.Append(messagerLines[row].ToString());
                    strValidCSVContent.AppendLine();
                    result = true;
                }
            }

            // invalidRowCount is raised only by a bad record key, so this branch needs every record
            // line to have failed that check and no line to have been accepted.
            if (strValidCSVContent.ToString() == "" && invalidRowCount == messagerLines.Length - firstDataRow)
            {
                // The test reads the whole builder, so content it held on entry keeps this branch
                // from running. A header-only file has zero record lines, so both counts are 0 and
                // the string for 70794 is appended.
                result = false;
                strValidCSVContent.Append(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(70794));
            }

            if (result)
            {
                // Each record line is split again and compared with columnCount, the count of the
                // last record line; any difference turns result false while both builders keep
                // their lines. Counts of 36, 36 and 37 leave columnCount at 37, so the first two
                // rows make result false.
                for (int i = 1; i < messagerLines.Length; i++)
                {
                    if (columnCount != messagerLines[i].Split(new string[] { ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(70842) }, StringSplitOptions.None).Length)
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        private static string RowError(int prefixId, int rowNumber, int suffixId)
        {
            // rowNumber is passed as the row index plus one, so the first record line after the
            // header is reported as 2.
            return string.Concat(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(prefixId), rowNumber, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(suffixId));
        }
    }
}
