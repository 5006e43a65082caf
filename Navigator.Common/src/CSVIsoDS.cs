/*
 * Builds a typed DataSet holding one table, CsvIso, whose rows carry a CSV line with its key,
 * record number, output file names and check flags. The DataSet constructor creates the table and
 * registers it. The table's row-factory overrides make every new row a CsvIsoRow. Each typed
 * property on that row reads through one helper that turns DBNull into the type's default, so a
 * column that was never set reads as null, 0 or false.
 */
using Navigator.Common;
using Common;
using System.Data;

/// <summary>
/// The rows of a CSV file being converted, with what the checks found about each: the
/// typed DataSet the converters fill (table CsvIso, rows CsvIsoRow).
/// </summary>
public class CsvIsoDS : DataSet
{
    /// <summary>
    /// Typed handle to the same table that sits in Tables, so callers reach CsvIso without looking
    /// it up by name.
    /// </summary>
    private readonly CsvIsoDataTable m_CsvIso;

    /// <summary>
    /// Initializes a new instance of the <see cref="CsvIsoDS"/> class.
    /// </summary>
    public CsvIsoDS()
    {
        CSVDetailHash hash = CSVDetailHash.Instance;
        m_CsvIso = new CsvIsoDataTable();
        Tables.Add(m_CsvIso);
    } //CsvIsoDS

    public CsvIsoDataTable CsvIso
    {
        get { return m_CsvIso; }
    }

    public class CsvIsoDataTable : DataTable
    {
        public CsvIsoDataTable() : base("CsvIso")
        {
            // Typed object rather than string so it can hold either a whole line or a string[] of
            // fields, which the Line getter joins back together.
            Columns.Add("Line", typeof(object));
            Columns.Add("Key", typeof(string));
            Columns.Add("DetailKey", typeof(string));
            Columns.Add("RecordType", typeof(int));
            Columns.Add("RecordNo", typeof(int));
            Columns.Add("FileName", typeof(string));
            Columns.Add("ReplyFileName", typeof(string));
            Columns.Add("FileName598", typeof(string));
            Columns.Add("FileName54X", typeof(string));
            // Flags left unset stay DBNull and read back as false through Get.
            foreach (string flag in new string[] { "IsValid", "IsProcessed", "HasMember", "HasDetail", "IsSchemeValid", "IsOtherFieldsValid", "Create54X", "Create598" })
                Columns.Add(flag, typeof(bool));
        }

        /// <summary>
        /// The cast holds because NewRowFromBuilder builds a CsvIsoRow. The row is detached until
        /// added to Rows.
        /// </summary>
        public CsvIsoRow NewCsvIsoRow()
        {
            return (CsvIsoRow)NewRow();
        }

        /// <summary>
        /// Tells DataTable which row class to use when it creates typed row arrays.
        /// </summary>
        protected override System.Type GetRowType()
        {
            return typeof(CsvIsoRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new CsvIsoRow(builder);
        }
    }

    /// <summary>
    /// One row. The converters name some columns several ways (the line as Line, RawData,
    /// CsvRow, RowData or Content; its group as Key, GroupKey, MemberKey or Claim; its index as
    /// RecordNo, RowNo, RowIndex or RecordIndex): each name reads and writes the one column.
    /// </summary>
    public class CsvIsoRow : DataRow
    {
        internal CsvIsoRow(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// DBNull gives default(T): null for strings, 0 for ints, false for bools. Any other stored
        /// value is cast directly, so a value of the wrong type throws InvalidCastException.
        /// </summary>
        private T Get<T>(string column)
        {
            return IsNull(column) ? default(T) : (T)this[column];
        }

        // A row held as its fields reads back as one comma-separated line.
        public string Line
        {
            // Example: a stored {"A","12","X"} reads as "A,12,X", while a stored string is
            // returned unchanged.
            get { object value = Get<object>("Line"); string[] fields = value as string[]; return fields != null ? string.Join(",", fields) : (string)value; }
            set { this["Line"] = value; }
        }
        public string RawData { get { return Line; } set { Line = value; } }
        public string CsvRow { get { return Line; } set { Line = value; } }
        /// <summary>
        /// Unlike Line, RowData returns the stored value as is, so a field array comes back
        /// unjoined and can be stored here.
        /// </summary>
        public object RowData { get { return Get<object>("Line"); } set { this["Line"] = value; } }
        public string Content { get { return Line; } set { Line = value; } }
        /// <summary>
        /// Key and DetailKey read as an empty string when unset, whereas the file-name properties
        /// return null.
        /// </summary>
        public string Key { get { return Get<string>("Key") ?? string.Empty; } set { this["Key"] = value; } }
        public string GroupKey { get { return Key; } set { Key = value; } }
        public string MemberKey { get { return Key; } set { Key = value; } }
        public string Claim { get { return Key; } set { Key = value; } }
        public string DetailKey { get { return Get<string>("DetailKey") ?? string.Empty; } set { this["DetailKey"] = value; } }
        public int RecordType { get { return Get<int>("RecordType"); } set { this["RecordType"] = value; } }
        /// <summary>
        /// RecordLength reads and writes the RecordType column, so setting one changes the other.
        /// </summary>
        public int RecordLength { get { return RecordType; } set { RecordType = value; } }
        public int RecordNo { get { return Get<int>("RecordNo"); } set { this["RecordNo"] = value; } }
        public int RowNo { get { return RecordNo; } set { RecordNo = value; } }
        public int RowIndex { get { return RecordNo; } set { RecordNo = value; } }
        public int RecordIndex { get { return RecordNo; } set { RecordNo = value; } }
        public string FileName { get { return Get<string>("FileName"); } set { this["FileName"] = value; } }
        public string ReplyFileName { get { return Get<string>("ReplyFileName"); } set { this["ReplyFileName"] = value; } }
        public string FileName598 { get { return Get<string>("FileName598"); } set { this["FileName598"] = value; } }
        public string FileName54X { get { return Get<string>("FileName54X"); } set { this["FileName54X"] = value; } }
        public bool IsValid { get { return Get<bool>("IsValid"); } set { this["IsValid"] = value; } }
        /// <summary>
        /// The lowercase names share the columns of IsValid and IsProcessed.
        /// </summary>
        public bool isValid { get { return IsValid; } set { IsValid = value; } }
        public bool IsProcessed { get { return Get<bool>("IsProcessed"); } set { this["IsProcessed"] = value; } }
        public bool isProcessed { get { return IsProcessed; } set { IsProcessed = value; } }
        public bool HasMember { get { return Get<bool>("HasMember"); } set { this["HasMember"] = value; } }
        public bool HasDetail { get { return Get<bool>("HasDetail"); } set { this["HasDetail"] = value; } }
        public bool IsSchemeValid { get { return Get<bool>("IsSchemeValid"); } set { this["IsSchemeValid"] = value; } }
        public bool IsOtherFieldsValid { get { return Get<bool>("IsOtherFieldsValid"); } set { this["IsOtherFieldsValid"] = value; } }
        public bool Create54X { get { return Get<bool>("Create54X"); } set { this["Create54X"] = value; } }
        public bool Create598 { get { return Get<bool>("Create598"); } set { this["Create598"] = value; } }
    }
} //CsvIsoDS
