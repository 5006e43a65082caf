/*
 * Supplies the constant tables, small utility classes and record types that the Convertor helpers
 * use. CSVRowKey joins three column values into one string, so rows can be grouped in hashed
 * collections. Config and CSV59854xHash each hold one shared instance made by a static
 * initializer. IsoRecord writes its fields as one comma-joined line, and the write methods of its
 * subclasses forward to that same write.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;

namespace Navigator.Common
{
    /// <summary>Separators of the trade CSV read by Convertor.CreateFile.</summary>
    public static class CSVCommon
    {
        public const string NEWLINE = "\r\n";
        public const string COMMON_SEPERATEOR = ",";
        public const string ZERO = "0";
    }

    /// <summary>The key that groups CSV rows into one message: columns 3, 4 and 7.</summary>
    public struct CSVRowKey
    {
        private readonly string m_Key;

        public CSVRowKey(string first, string second, string third)
        {
            // A null argument concatenates as empty, so null and "" give the same key. The '|'
            // keeps ("ab","c","d") and ("a","bc","d") apart, as ab|c|d and a|bc|d.
            m_Key = first + "|" + second + "|" + third;
        }

        public override bool Equals(object obj)
        {
            // Keys compare by their joined text with ordinal equality, so matching is
            // case-sensitive.
            return obj is CSVRowKey && ((CSVRowKey)obj).m_Key == m_Key;
        }

        public override int GetHashCode()
        {
            return m_Key.GetHashCode();
        }
    }

    public static class GlobalConstants
    {
        public const string BankcodeMappingFileName = "BankcodeMapping.txt";
        public const string FAIL = "FAIL";
        /// <summary>
        /// The two message parts form one sentence when a row number goes between them: "Row 5 of
        /// the file holds an invalid transaction."
        /// </summary>
        public const string MsgInvalidCSVRowInFileCount = "Row ";
        public const string MsgTransactionIsInvalid = " of the file holds an invalid transaction.";
    }

    public static class DCMessageGroup
    {
        /// <summary>
        /// Ends with CRLF, so text appended after it starts on a new line.
        /// </summary>
        public const string Header = ":16R:DCGROUP\r\n";
    }

    public static class GeneralConstants
    {
        public const string EXCHANGEMASTER = "ExchangeMaster.csv";
        public const string CSVDELIMETER = ",";
    }

    public static class EisConstant
    {
        public static readonly string K_55556 = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(55556);
        public const string K_NO_VALID_MCX_ISO = "No valid record found in the file.";
    }

    public static class BOOKINSCOLUMNS
    {
        public const string InputFlag = "INPUTFLAG";
        public const string InboundTime = "INBOUNDTIME";
        public const string ArrivalDateAtGreenwich = "ARRIVALDATEATGREENWICH";
        public const string ArrivalDateAtTerminal = "ARRIVALDATEATTERMINAL";
        public const string ConsigneeName = "CONSIGNEENAME";
        public const string ConsignorName = "CONSIGNORNAME";
        public const string CarrierScac = "CARRIERSCAC";
    }

    public static class OMSNavConstants
    {
        public const string OMS_MSG_SEPERATOR = "$";
        public const string ADDTAG_SLASH_SEPERATOR = "/";
        /// <summary>
        /// Same CRLF text as CSVCommon.NEWLINE.
        /// </summary>
        public const string ADDTAG_NEWLINE_SEPERATOR = "\r\n";
        public const string BLANK_SPACE = " ";
        public const string BLANK_STRING = "";
        public const string MANUAL_FILE_FULFLLEMENT_PATTERN = "MANUAL";
        public const string MANUAL_FILE_FULFLLEMENT_ATTACHMENT = "@";
        public const string MANUAL_FILE_FULFLLEMENT_UNDER_SCORE = "_";
        public const string MANUAL_FILE_HEADER_SCHEME_TYPE = "SCHEME";
    }

    public static class CommonMessages
    {
        public const string SENDER_NOT_PRESENT = "Sender is not present in the message header.";
        public const string SENDER_REG_NO_NOT_VALID = "Sender registration number is not in the licence.";
        public const string MESSAGE_TYPE_NOT_EXIST = "Message type is not present in the message header.";
        public const string INVALID_HEADER = "Invalid message header.";
        public const string INVALID_MESSAGE_TYPE = "Invalid message type.";
    }

    public static class CommonConstants
    {
        public const string NAVIGATOR_PATH = "Navigator: ";
    }

    /// <summary>OLE DB connection strings and query for the first sheet of a workbook.</summary>
    public static class DataConstants
    {
        /// <summary>
        /// {0} takes the workbook path and {1} one of the property strings below:
        /// ExcelXLSConStringProperties for .xls files and ExcelXLSXConStringProperties for .xlsx
        /// files.
        /// </summary>
        public const string ExcelXLSConStringProvider = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};{1}";
        /// <summary>
        /// HDR=Yes treats the first row as column names, and IMEX=1 reads columns of mixed type as
        /// text.
        /// </summary>
        public const string ExcelXLSConStringProperties = "Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";
        public const string ExcelXLSXConStringProperties = "Extended Properties=\"Excel 12.0 Xml;HDR=Yes;IMEX=1\"";
        /// <summary>
        /// {0} takes the sheet or range name; the brackets let names with spaces through.
        /// </summary>
        public const string CommandTextforExcel = "SELECT * FROM [{0}]";
    }

    public static class StringUtility
    {
        public static bool Equals(string a, string b)
        {
            // Ordinal and case-sensitive; two nulls compare equal.
            return string.Equals(a, b, StringComparison.Ordinal);
        }

        public static string ToUpper(string value)
        {
            return value == null ? null : value.ToUpper();
        }

        public static int ToInteger(string value)
        {
            int result;
            // Text that int.TryParse rejects gives 0. That includes null, blanks, decimals such as
            // "1.5" and values outside the int range, so a returned 0 may also mean the input was
            // not a number.
            return int.TryParse(value, out result) ? result : 0;
        }
    }

    public static class STPException
    {
        public static string SetMsg(Exception ex)
        {
            return ex.Message;
        }

        public static void Publish(object message, string source)
        {
            // Trace.WriteLine writes only to the trace listeners that are set up.
            System.Diagnostics.Trace.WriteLine(source + ": " + message);
        }
    }

    /// <summary>The DIP/DIS numbering settings saved to DBSettings_DIPDIS.xml.</summary>
    public class Config
    {
        /// <summary>
        /// The constructor is private, so this static instance is the only one.
        /// </summary>
        public static readonly Config Instance = new Config();
        public readonly string TableDIPDIS = "DIPDIS";
        public readonly string fieldDate = "DIPDISDate";
        public readonly string fieldCounter = "DIPDISCounter";
        public readonly string fieldDIPDISNo = "DIPDISNo";
        /// <summary>
        /// When the set is written as XML, DBSettings is the name of the root element.
        /// </summary>
        public DataSet DSSettings = new DataSet("DBSettings");

        private Config()
        {
            DataTable table = DSSettings.Tables.Add(TableDIPDIS);
            // Columns added by name alone are of type string.
            table.Columns.Add(fieldDate);
            table.Columns.Add(fieldCounter);
            table.Columns.Add(fieldDIPDISNo);
            // One empty row is added at start, so Rows[0] of the table exists before any settings
            // are loaded.
            table.Rows.Add(table.NewRow());
        }
    }

    /// <summary>Which split files came from which 598+54x source files.</summary>
    public class CSV59854xHash
    {
        public static readonly CSV59854xHash Instance = new CSV59854xHash();
        /// <summary>
        /// Keys and values are stored as plain objects, so readers must cast them.
        /// </summary>
        public Hashtable CSV59854xHashTable = new Hashtable();
    }

    /// <summary>One CSV row written as a line of an ISO record file.</summary>
    public class IsoRecord
    {
        public string[] Fields;

        public IsoRecord(string[] fields)
        {
            Fields = fields;
        }

        public void WriteToFile(int recordType, string path, bool overwrite)
        {
            // Fields are joined with commas and no quoting. With overwrite true the file is
            // replaced by this single line; with false the line is appended, and a missing file is
            // created.
            string line = string.Join(",", Fields) + Environment.NewLine;
            if (overwrite)
                File.WriteAllText(path, line);
            else
                File.AppendAllText(path, line);
        }
    }

    public class RecordFields : IsoRecord
    {
        public RecordFields(string[] fields) : base(fields) { }
    }

    public class Record54x : IsoRecord
    {
        public Record54x(string[] fields) : base(fields) { }

        public void Write(int recordType, string path, bool overwrite, int headerLength)
        {
            WriteToFile(recordType, path, overwrite);
        }
    }

    /// <summary>A 598+54x row: the member part goes to the member file, the whole row to the detail file.</summary>
    public class CCustomerSerialized : IsoRecord
    {
        public CCustomerSerialized(string[] fields) : base(fields) { }

        public void WriteMemberFile(int recordType, string path, bool overwrite)
        {
            WriteToFile(recordType, path, overwrite);
        }

        public void WriteDetailFile(int recordType, string path, bool overwrite, int headerLength)
        {
            WriteToFile(recordType, path, overwrite);
        }
    }
}
