/*
 * Declares plain data holders with public fields and no behaviour. Any of them handed to
 * Convertor's AppendRecordLine or FillRecord is read or filled by position in the field list.
 * Reordering their fields therefore changes the column order of the CSV lines.
 */
using System;

namespace Navigator.Common
{
    /// <summary>
    /// One playlist event, written out by Convertor.WriteConvFile.
    /// </summary>
    public class ConvFile
    {
        public string Title;
        public string BlockGroup;
        public string ChannelName;
        public string AvailDate;
        public string StartTime;
        public string ServiceId;
        public string EventType;
        public string MediaFile;
        public string EventId;
        public string SourceName;
        public string Duration;
        public string ProductionDate;
        public string ServerType;
        public string MediaUri;
        public string RequestId;
        public string FilePath;
    }

    /// <summary>
    /// One duplicated event, written to the log by Convertor.WriteDuplicated.
    /// </summary>
    public class DuplicatedEventData
    {
        public string Kind;
        public string Code;
        public string Text;
        public string Number;
        public string EventTime;
        /// <summary>
        /// Flags start false and counts start at zero until set.
        /// </summary>
        public bool Duplicated;
        public bool Confirmed;
        public int Count;
        public string Address;
        public string SourceName;
        public string DestinationName;
        public string Amount;
        public string Currency;
        public string Direction;
        public string Account;
        public string Reference;
        public string Prefix;
        public string Suffix;
        /// <summary>
        /// Written through Convert.ToString, decimals take the current culture's number format.
        /// </summary>
        public decimal Total;
        public int Sent;
        public int Received;
        public int Errors;
    }

    public partial class Convertor
    {
        /// <summary>
        /// One journal entry, written by WriteJournalToFile.
        /// </summary>
        private class JournalEntry
        {
            public string Format;
            public string Version;
            public string Source;
            public string Reference;
            public string EntryType;
            public string Currency;
            public string DebitAccount;
            public string CreditAccount;
            public string Narration;
            public string BankCode;
            public string AccountNumber;
            public string AccountName;
            public string Description;
            /// <summary>
            /// A filler that stores only strings, such as FillRecord, throws on this DateTime field
            /// and on the decimal fields below.
            /// </summary>
            public DateTime TransactionDate;
            public string Amount;
            public string NetAmount;
            public decimal OpeningBalance;
            public decimal ClosingBalance;
            public decimal Quantity;
            public decimal Fee;
            public decimal Tax;
            public decimal Total;
        }

        /// <summary>
        /// One row read for writing: its trade record.
        /// </summary>
        private class EntryContext
        {
            /// <summary>
            /// Set by CreateEntryContext from ParseCsvRow. FillEntryRow and StoreEntry each append
            /// it to a file as one CSV line.
            /// </summary>
            public CsvRecord54x Record;
        }

        /// <summary>
        /// The set of output files one run writes into: the folder.
        /// </summary>
        private class FileSetContext
        {
            /// <summary>
            /// Set by CreateFileSetContext, which casts its argument to string and throws if it is
            /// another type.
            /// </summary>
            public string Folder;
        }
    }
}
