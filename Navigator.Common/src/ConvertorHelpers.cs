/*
 * Gathers the small static helpers of the partial Convertor class: field cleaning, text and date
 * formatting, folder lookups, file writes, and reflection-based copying between CSV rows and
 * record objects. The field checks run through CleanField, so a value counts as present only after
 * its blanks and surrounding quotes are removed. The folder helpers read Configuration.Instance or
 * GenericFunctions.ApplicationPath on each call, so a changed setting is seen on the next call.
 * The record helpers depend on the order in which GetFields returns a type's public fields.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Navigator.Common
{
    /// <summary>
    /// The small helpers the Convertor pieces call and no piece defines.
    /// </summary>
    public partial class Convertor
    {
        /// <summary>
        /// One static value for the whole process, so each StoreBrokerCode call replaces the code
        /// stored before it.
        /// </summary>
        private static string m_DefaultBrokerCode;

        // A field as read from the file, without surrounding quotes and blanks.
        private static string CleanField(object value)
        {
            // Convert.ToString turns null into an empty string, so a null field comes out as ""
            // instead of throwing. Blanks are trimmed before quotes, so  "AB"  gives AB, but
            // blanks inside the quotes stay: " AB " gives  AB  with its spaces.
            return System.Convert.ToString(value).Trim().Trim('"');
        }

        private static object GetValidValue(string value)
        {
            return CleanField(value);
        }

        private static bool IsValidRecordKey(string value)
        {
            // A field made only of blanks and quotes, such as  ""  , counts as missing.
            return !string.IsNullOrEmpty(CleanField(value));
        }

        private static bool IsValidFieldValue(string value)
        {
            return !string.IsNullOrEmpty(CleanField(value));
        }

        private static void StoreBrokerCode(string code)
        {
            m_DefaultBrokerCode = code;
        }

        private static string AdjustLine(string line)
        {
            return line.Trim();
        }

        // Collapses runs of blanks in a header to one space.
        private static string AdjustTimeSpace(string header)
        {
            // Only spaces are collapsed, not tabs: "Trade   Date" becomes "Trade Date", while a
            // single space or a tab is left as it is.
            return Regex.Replace(header, " {2,}", " ");
        }

        private static string GetBankcodeMappingFolder()
        {
            // The trailing backslash lets a file name be appended without adding a separator.
            return GenericFunctions.ApplicationPath + "\\";
        }

        // The mapping line lists its "code=value" pairs separated by ';'; this puts each on its own line.
        private static string FormatBankcodeData(string data, bool toFile)
        {
            // With toFile true the change runs the other way and joins lines with ';' for storage,
            // so "A=1\r\nB=2" becomes "A=1;B=2". Only CRLF pairs are replaced, so a bare LF stays.
            return toFile ? data.Replace(CSVCommon.NEWLINE, ";") : data.Replace(";", CSVCommon.NEWLINE);
        }

        // A row opens its group with the row before it when both are the two legs (same contract
        // and settlement, other party) of one transaction.
        private static bool TransactionDCColumns(string[] previousRow, string[] row)
        {
            // Rows of different lengths never pair, and the length test runs first, so no index is
            // read for them. Rows of equal length need at least eight cells, or reading column 7
            // throws. Rows with C1, S1 in columns 3 and 4 and P1 versus P2 in column 7 pair; the
            // same party in column 7 does not.
            return previousRow.Length == row.Length && previousRow[3] == row[3] && previousRow[4] == row[4] && previousRow[7] != row[7];
        }

        private static void WriteString(StringBuilder sb, string text)
        {
            // Uses CSVCommon.NEWLINE (CRLF) rather than Environment.NewLine, so line ends are CRLF
            // on every platform, which is the text RemoveLastSeperator looks for.
            sb.Append(text).Append(CSVCommon.NEWLINE);
        }

        private static void RemoveLastSeperator(StringBuilder sb)
        {
            // Removes at most one trailing CRLF, so after a run of WriteString calls only the last
            // line end is dropped.
            if (sb.ToString().EndsWith(CSVCommon.NEWLINE))
                sb.Length -= CSVCommon.NEWLINE.Length;
        }

        private static string GetQueueFolder()
        {
            return Configuration.Instance.UploadFolder;
        }

        private static string GetRejectedFolder()
        {
            // Rejected and unmapped files both go to the configured InvalidFileFolder.
            return Configuration.Instance.InvalidFileFolder;
        }

        private static string GetUnmappedDataFolder()
        {
            return Configuration.Instance.InvalidFileFolder;
        }

        private static IsoRecord CreateIsoRecord(string[] fields)
        {
            return new IsoRecord(fields);
        }

        private static RecordFields ParseRecord(string[] fields)
        {
            return new RecordFields(fields);
        }

        private static void WriteIsoRecord(IsoRecord record, int recordType, string path, bool overwrite)
        {
            record.WriteToFile(recordType, path, overwrite);
        }

        private static void WriteIsoRecord(RecordFields record, int recordType, string path, bool overwrite, int headerLength)
        {
            record.WriteToFile(recordType, path, overwrite);
        }

        private static string GenerateSwiftMsgCustomerno()
        {
            // Local time as 15 digits, from the two-digit year down to milliseconds.
            return DateTime.Now.ToString("yyMMddHHmmssfff");
        }

        private static string GetSchemeCode()
        {
            return string.Empty;
        }

        private static int GetDataLenInBytes(string data)
        {
            // ASCII gives one byte for each character below 128.
            return Encoding.ASCII.GetByteCount(data);
        }

        private static bool WriteDataInFile(string path, string data, int start, int count)
        {
            // Encodes with ASCII, as GetDataLenInBytes counts, so byte counts measured there match
            // the bytes passed here. Characters outside ASCII are written as '?'.
            return GenericFunctions.WriteFileContent(path, Encoding.ASCII.GetBytes(data), start, count);
        }

        // Commas inside a cell would split it into two columns of the CSV written next.
        private static void DataTableToCSV(DataTable table)
        {
            // The table is changed in place, and only string cells are touched: "1,000" becomes "1
            // 000", while numbers and DBNull cells stay as they are.
            foreach (DataRow row in table.Rows)
                for (int i = 0; i < table.Columns.Count; i++)
                    if (row[i] is string)
                        row[i] = ((string)row[i]).Replace(",", " ");
        }

        // Copies one extracted file into the output folder.
        private static global::Common.OperationResult ConvertFile(string file, string outputPath, bool overwrite, bool append)
        {
            // The result starts as success and nothing below changes it, so failures surface only
            // as exceptions from the File calls.
            global::Common.OperationResult result = new global::Common.OperationResult(true);
            string target = Path.Combine(outputPath, Path.GetFileName(file));
            // Append adds the source text to a target that already exists. Otherwise the file is
            // copied, and File.Copy throws when the target exists and overwrite is false.
            if (append && File.Exists(target))
                File.AppendAllText(target, File.ReadAllText(file));
            else
                File.Copy(file, target, overwrite);
            return result;
        }

        private static string Concat(params string[] values)
        {
            return string.Concat(values);
        }

        private static string BuildProperty(string name, string channel, string date, string time)
        {
            // Name and channel are joined with no space, and date and time each follow one space:
            // ("Evt", "A", "D", "T") gives "EvtA D T".
            return string.Concat(name, channel, " ", date, " ", time);
        }

        private static DateTime ParseValue(string value)
        {
            // DateTime.Parse reads with the current culture and throws FormatException on text it
            // cannot read.
            return DateTime.Parse(value);
        }

        private static string FormatDate(DateTime value)
        {
            return value.ToString("yyyy-MM-dd");
        }

        private static string FormatDuration(string duration)
        {
            // The hh format shows only the hours part, so days are dropped: "1.02:00:00" gives
            // "02:00:00".
            return TimeSpan.Parse(duration).ToString(@"hh\:mm\:ss");
        }

        private static bool TextEquals(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsMatch(string text, string pattern)
        {
            // Null text is matched as empty, so a pattern that accepts an empty string, such as
            // ^$, returns true for null.
            return Regex.IsMatch(text ?? string.Empty, pattern);
        }

        private static object ReplaceText(string text, string oldValue, string newValue)
        {
            return text.Replace(oldValue, newValue);
        }

        private static object ReplaceText(object text, object oldValue, bool ignoreCase, bool all)
        {
            // oldValue is escaped, so it matches literally, and every occurrence is removed rather
            // than replaced: "a.b.c" with "." gives "abc".
            return Regex.Replace((string)text, Regex.Escape((string)oldValue), string.Empty, ignoreCase ? RegexOptions.IgnoreCase : RegexOptions.None);
        }

        private static string BuildFileName(string requestId)
        {
            return requestId + ".xml";
        }

        private static bool ValuesEqual(object a, object b)
        {
            return object.Equals(a, b);
        }

        private static object ConvertObject(object value)
        {
            return System.Convert.ToString(value);
        }

        private static string GetLogFileName()
        {
            // The name changes at local midnight, giving one log file per day.
            return "Convertor_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
        }

        private static EntryContext CreateEntryContext(object row)
        {
            EntryContext context = new EntryContext();
            context.Record = ParseCsvRow(row);
            return context;
        }

        private static void FillEntryRow(EntryContext context, int index, object path, bool flag, int count)
        {
            // Appends the entry's record as one CSV line to the file at path.
            AppendRecordLine(context.Record, path);
        }

        private static void StoreEntry(EntryContext context, int index, object path, bool flag)
        {
            AppendRecordLine(context.Record, path);
        }

        private static FileSetContext CreateFileSetContext(object folder)
        {
            FileSetContext context = new FileSetContext();
            context.Folder = (string)folder;
            return context;
        }

        // Appends a record's fields, in declaration order, as one CSV line.
        private static void AppendRecordLine(object record, object path)
        {
            // GetFields returns public fields only, so properties and private fields are left out.
            // A null field goes through Convert.ToString as an empty cell.
            FieldInfo[] fields = record.GetType().GetFields();
            string[] values = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
                values[i] = System.Convert.ToString(fields[i].GetValue(record));
            // Values are joined without quoting, and the line ends with Environment.NewLine, not
            // CSVCommon.NEWLINE.
            File.AppendAllText((string)path, string.Join(",", values) + Environment.NewLine);
        }

        // Fills a record's fields, in declaration order, from a row of cells.
        private static object FillRecord(object record, object row)
        {
            // The row must be an object[]; any other type makes this cast throw
            // InvalidCastException.
            object[] values = (object[])row;
            FieldInfo[] fields = record.GetType().GetFields();
            // Stops at the shorter of the field list and the row: extra cells are ignored, and
            // fields past the row's end keep their values. Each value is stored as a cleaned
            // string, so SetValue throws on a field whose type is not string.
            for (int i = 0; i < fields.Length && i < values.Length; i++)
                fields[i].SetValue(record, CleanField(values[i]));
            return record;
        }
    }
}
