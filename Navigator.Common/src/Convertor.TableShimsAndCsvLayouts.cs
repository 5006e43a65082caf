/*
 * Static wrappers put DataTable, OleDb, file, string, date, culture, compressor, OperationResult
 * and Configuration calls behind methods that mostly take and return object. Most of them cast
 * each argument to its concrete type and then forward to the framework or to other Convertor and
 * GenericFunctions members. Because the casts happen inside the wrapper, an argument of the wrong
 * type fails there with InvalidCastException rather than at compile time. The file also defines
 * the column layouts of several CSV formats as int enums numbered from 0 in declaration order,
 * plus structs of string fields whose order matches the related enum.
 */
using System;
namespace Navigator.Common
{
	public partial class Convertor
	{
		/// <summary>
		/// NoInlining stops the JIT from folding any wrapper in this file into its caller, so each
		/// one stays a real frame in stack traces. Only record and value are passed on to
		/// AppendRecordLine.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ApplyRecord54x(Convertor.CsvRecord54x record, int index, object value, bool flag, int count)
		{
			AppendRecordLine(record, value);
		}
		/// <summary>
		/// Starts from a default CsvRecord598, where every string field is null, lets FillRecord
		/// populate it from source, and casts the result back. Fields FillRecord does not set stay
		/// null, and a result of any other type throws InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static Convertor.CsvRecord598 ReadRecord598(object source)
		{
			return (Convertor.CsvRecord598)FillRecord(new Convertor.CsvRecord598(), source);
		}
		/// <summary>
		/// Does the same forwarding as ApplyRecord54x, for the 598 layout: only record and value
		/// reach AppendRecordLine.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ApplyRecord598(Convertor.CsvRecord598 record, int index, object value, bool flag)
		{
			AppendRecordLine(record, value);
		}
		/// <summary>
		/// exchange must be a string or null; any other type throws InvalidCastException before
		/// GetExchangeMapinCode runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMapinCode(object exchange)
		{
			return GetExchangeMapinCode((string)exchange);
		}
		/// <summary>
		/// value reaches CleanField uncast, and its result is returned unchanged; ConvertValueB
		/// below has the same body.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConvertValueA(object value)
		{
			return CleanField(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConvertValueB(object value)
		{
			return CleanField(value);
		}
		/// <summary>
		/// Replaces every occurrence of oldChar, not just the first, and returns a new string:
		/// "a/b/c" with '/' to '-' gives "a-b-c". A null text throws NullReferenceException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReplaceChar(object text, char oldChar, char newChar)
		{
			return ((string)text).Replace(oldChar, newChar);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSebiNo(object exchange)
		{
			return GetExchangeSebiNo((string)exchange);
		}
		/// <summary>
		/// DateTime.Parse reads text by the provider's conventions, so the same text can give
		/// different dates under different cultures. Null text throws ArgumentNullException and
		/// text it cannot read throws FormatException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime ParseDate(object text, object provider)
		{
			return DateTime.Parse((string)text, (IFormatProvider)provider);
		}
		/// <summary>
		/// Convert.ToDateTime reads the string with the current thread culture. Unlike ParseDate,
		/// it returns DateTime.MinValue for a null string instead of throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime ToDate(object text)
		{
			return System.Convert.ToDateTime((string)text);
		}
		/// <summary>
		/// separators must be a char[]. A null or empty array makes Split break on white space.
		/// Adjacent separators give empty entries, so "a,,b" split on ',' yields three items, the
		/// middle one empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}
		/// <summary>
		/// The result is exactly what IsExchangeCodeVaild returns; this wrapper adds only the
		/// string cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsExchangeValid(object exchange)
		{
			return IsExchangeCodeVaild((string)exchange);
		}
		/// <summary>
		/// DataTable.Copy duplicates both the schema and the rows, including their row states, so
		/// edits to the copy leave the source table unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CopyTable(object table)
		{
			return ((System.Data.DataTable)table).Copy();
		}
		/// <summary>
		/// Clear takes out every row and leaves the columns in place.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ClearRows(object rows)
		{
			((System.Data.DataRowCollection)rows).Clear();
		}
		/// <summary>
		/// Throws ArgumentException when the table has no column of that name. A missing value
		/// comes back as DBNull.Value, not null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowValueByName(object row, object columnName)
		{
			return ((System.Data.DataRow)row)[(string)columnName];
		}
		/// <summary>
		/// Convert.ToChar on a string needs exactly one character. "Y" gives 'Y', "" or "YN" throws
		/// FormatException, and null throws ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static char ToChar(object text)
		{
			return System.Convert.ToChar((string)text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetZipFileName(object compressor, object fileName)
		{
			((global::Common.XCeedCompressor)compressor).ZipFileName = (string)fileName;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUnZipFolderName(object compressor, object folderName)
		{
			((global::Common.XCeedCompressor)compressor).UnZipFolderName = (string)folderName;
		}
		/// <summary>
		/// The two setters above assign the compressor's ZipFileName and UnZipFolderName; this
		/// wrapper only returns the xcdError that XCeedCompressor.UnZip gives back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::Common.xcdError UnZip(object compressor)
		{
			return ((global::Common.XCeedCompressor)compressor).UnZip();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTableName(object table, object tableName)
		{
			((System.Data.DataTable)table).TableName = (string)tableName;
		}
		/// <summary>
		/// Returns the table's live DataColumnCollection, not a snapshot, so columns added or
		/// removed through it change the table itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumns(object table)
		{
			return ((System.Data.DataTable)table).Columns;
		}
		/// <summary>
		/// The index is zero-based; an index below zero or at or past Count throws
		/// IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnAt(object columns, int index)
		{
			return ((System.Data.DataColumnCollection)columns)[index];
		}
		/// <summary>
		/// Renaming to a name another column in the same table already uses throws
		/// DuplicateNameException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object column, object columnName)
		{
			((System.Data.DataColumn)column).ColumnName = (string)columnName;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTableName(object table)
		{
			return ((System.Data.DataTable)table).TableName;
		}
		/// <summary>
		/// values fill the columns by position. Fewer values than columns leave the rest at their
		/// defaults; more values than columns throw ArgumentException. The new row is returned in
		/// the Added state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AddRow(object rows, object values)
		{
			return ((System.Data.DataRowCollection)rows).Add((object[])values);
		}
		/// <summary>
		/// ImportRow copies the row's values and its RowState into table instead of adding it as a
		/// new Added row.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ImportRow(object table, object row)
		{
			((System.Data.DataTable)table).ImportRow((System.Data.DataRow)row);
		}
		/// <summary>
		/// Commits pending edits: Added and Modified rows become Unchanged, and rows marked through
		/// DeleteRow are removed from the table for good.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AcceptChanges(object table)
		{
			((System.Data.DataTable)table).AcceptChanges();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRowValueAt(object row, int index)
		{
			return ((System.Data.DataRow)row)[index];
		}
		/// <summary>
		/// A relative path resolves against the process's current directory, so the result depends
		/// on that directory at the time of the call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFullPath(object path)
		{
			return System.IO.Path.GetFullPath((string)path);
		}
		/// <summary>
		/// File.Delete does nothing when the file is absent, but it throws if the directory part is
		/// missing or the file is open elsewhere.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteFile(object path)
		{
			System.IO.File.Delete((string)path);
		}
		/// <summary>
		/// An Added row is removed at once. Any other row is only marked Deleted and stays until
		/// AcceptChanges, and its current values can no longer be read through the plain indexer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteRow(object row)
		{
			((System.Data.DataRow)row).Delete();
		}
		/// <summary>
		/// This overload deletes only an empty directory; one that still holds files or subfolders
		/// throws IOException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteDirectory(object path)
		{
			System.IO.Directory.Delete((string)path);
		}
		/// <summary>
		/// Creates the file, or truncates an existing one, and returns its open FileStream. The
		/// caller owns the stream and must dispose it; while it stays open, DeleteFile or another
		/// open of the same path can fail.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateFile(object path)
		{
			return System.IO.File.Create((string)path);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadFileData(object path)
		{
			return GenericFunctions.ReadFileData((string)path);
		}
		/// <summary>
		/// The paths and both flags go to ConsolidateDataAndSignature in the same order, and its
		/// result is returned uncast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object Consolidate(object dataFile, object signatureFile, bool IsFirstTime, bool zipFile)
		{
			return ConsolidateDataAndSignature((string)dataFile, (string)signatureFile, IsFirstTime, zipFile);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetErrorCode(object result)
		{
			return ((global::Common.OperationResult)result).ErrorCode;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DisposeCompressor(object compressor)
		{
			((global::Common.XCeedCompressor)compressor).Dispose();
		}
		/// <summary>
		/// Obj takes value as is, so whatever type the caller passes is what readers of the
		/// OperationResult get back.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResultObject(object result, object value)
		{
			((global::Common.OperationResult)result).Obj = value;
		}
		/// <summary>
		/// This LastIndexOf overload compares using the current culture and returns -1 when value
		/// is absent. For "a\b\c.txt" and "\" it returns 3.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int LastIndexOfText(object text, object value)
		{
			return ((string)text).LastIndexOf((string)value);
		}
		/// <summary>
		/// When encoding, ASCII replaces every character above 0x7F with '?', so text passed
		/// through GetBytes with it loses accented and other non-ASCII characters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAsciiEncoding()
		{
			return System.Text.Encoding.ASCII;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBytes(object encoding, object text)
		{
			return ((System.Text.Encoding)encoding).GetBytes((string)text);
		}
		/// <summary>
		/// The path is cast to string and content to byte[], and both counters and IsFirstTime go
		/// to GenericFunctions.CopyFileContent unchanged; WriteFileContent below takes the same
		/// arguments except IsFirstTime.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool CopyFileContent(object path, object content, int iStartCounter, int iEndCounter, bool IsFirstTime)
		{
			return GenericFunctions.CopyFileContent((string)path, (byte[])content, iStartCounter, iEndCounter, IsFirstTime);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetErrorCode(object result, int errorCode)
		{
			((global::Common.OperationResult)result).ErrorCode = errorCode;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetErrorMsg(object result, object message)
		{
			((global::Common.OperationResult)result).ErrorMsg = (string)message;
		}
		/// <summary>
		/// Counts dictionary keys, not messages: two keys that hold 3 and 5 messages give 2.
		/// GetMessageCount below counts the messages in a single list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetMessageGroupCount(object groups)
		{
			return ((System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<MessageBase>>)groups).Count;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileContent(object message)
		{
			return ((MessageBase)message).FileContent;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetMessageCount(object messages)
		{
			return ((System.Collections.Generic.List<MessageBase>)messages).Count;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileNameWithTimeStamp(object fileName)
		{
			return GenericFunctions.GetFileNameWithTimeStamp((string)fileName);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool WriteStpFile(object folder, object fileName, object content)
		{
			return GenericFunctions.STPFileWrite((string)folder, (string)fileName, (string)content);
		}
		/// <summary>
		/// Drops the last path segment, so "out\a.csv" gives "out"; a root path gives null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDirectoryName(object path)
		{
			return System.IO.Path.GetDirectoryName((string)path);
		}
		/// <summary>
		/// This cast uses the DbCommand base type, so it accepts any provider's command;
		/// SetCommandConnection below needs OleDb types specifically.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCommandType(object command, System.Data.CommandType commandType)
		{
			((System.Data.Common.DbCommand)command).CommandType = commandType;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCommandConnection(object command, object connection)
		{
			((System.Data.OleDb.OleDbCommand)command).Connection = (System.Data.OleDb.OleDbConnection)connection;
		}
		/// <summary>
		/// Open throws InvalidOperationException if the connection is already open, so each Open
		/// needs a matching CloseConnection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void OpenConnection(object connection)
		{
			((System.Data.Common.DbConnection)connection).Open();
		}
		/// <summary>
		/// Reads the OLE DB schema rowset that the schema GUID names, such as
		/// OleDbSchemaGuid.Tables. The connection must already be open, and a null entry in
		/// restrictions leaves that column unfiltered.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSchemaTable(object connection, System.Guid schema, object restrictions)
		{
			return ((System.Data.OleDb.OleDbConnection)connection).GetOleDbSchemaTable(schema, (object[])restrictions);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCommandText(object command, object commandText)
		{
			((System.Data.Common.DbCommand)command).CommandText = (string)commandText;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectCommand(object adapter, object command)
		{
			((System.Data.OleDb.OleDbDataAdapter)adapter).SelectCommand = (System.Data.OleDb.OleDbCommand)command;
		}
		/// <summary>
		/// Returns the number of rows added. If the select command's connection is closed, Fill
		/// opens it and closes it again afterwards; a connection that is already open stays open.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int FillTable(object adapter, object table)
		{
			return ((System.Data.Common.DbDataAdapter)adapter).Fill((System.Data.DataTable)table);
		}
		/// <summary>
		/// Closing a connection that is already closed is allowed and has no effect.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CloseConnection(object connection)
		{
			((System.Data.Common.DbConnection)connection).Close();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool WriteTableToCsv(object table, object path)
		{
			return GenericFunctions.WriteDataTabletoCSV((System.Data.DataTable)table, (string)path);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDealFormat(object configuration)
		{
			return ((Configuration)configuration).DealFormat;
		}
		/// <summary>
		/// A null string gives 0, text outside -32768 to 32767 throws OverflowException, and
		/// non-numeric text throws FormatException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static short ToInt16(object text)
		{
			return System.Convert.ToInt16((string)text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnName(object column)
		{
			return ((System.Data.DataColumn)column).ColumnName;
		}
		/// <summary>
		/// Unlike GetColumnAt, an unknown name returns null rather than throwing, so the result
		/// must be checked before it is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnByName(object columns, object columnName)
		{
			return ((System.Data.DataColumnCollection)columns)[(string)columnName];
		}
		/// <summary>
		/// Moves the column and shifts the ones in between: moving the column at 4 to 1 pushes the
		/// columns at 1 to 3 up to 2 to 4.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnOrdinal(object column, int ordinal)
		{
			((System.Data.DataColumn)column).SetOrdinal(ordinal);
		}
		/// <summary>
		/// Every later column moves down by one, so removing several columns by index from low to
		/// high skips some; going from the highest index down keeps the remaining indexes valid.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RemoveColumnAt(object columns, int index)
		{
			((System.Data.DataColumnCollection)columns).RemoveAt(index);
		}
		/// <summary>
		/// Formats with the current culture; 42 gives "42" and -5 gives "-5".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object IntToString(int value)
		{
			return System.Convert.ToString(value);
		}
		/// <summary>
		/// Returns whatever handle the callee produces for token; GetTypeFromHandle below turns
		/// such a handle into a Type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return faMwNwDgFwqWNbVbmt.DoCH9wCy480NDstlJT.LHrqa26GnlSY8(token);
		}
		/// <summary>
		/// Type.GetTypeFromHandle returns null for a default handle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return System.Type.GetTypeFromHandle(handle);
		}
		/// <summary>
		/// Appends a new column of columnType at the end and returns it; a duplicate name throws
		/// DuplicateNameException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AddColumn(object columns, object columnName, Type columnType)
		{
			return ((System.Data.DataColumnCollection)columns).Add((string)columnName, columnType);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDealTradeType(object configuration)
		{
			return ((Configuration)configuration).DealTradeType;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDealDateFormat(object configuration)
		{
			return ((Configuration)configuration).DealDateFormat;
		}
		/// <summary>
		/// GetCurrentThread, GetCurrentCulture, GetDateTimeFormat and GetShortDatePattern chain
		/// together to reach the thread culture's short date pattern, for example "M/d/yyyy" under
		/// en-US or "dd/MM/yyyy" under en-GB.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentThread()
		{
			return System.Threading.Thread.CurrentThread;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCurrentCulture(object thread)
		{
			return ((System.Threading.Thread)thread).CurrentCulture;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDateTimeFormat(object culture)
		{
			return ((System.Globalization.CultureInfo)culture).DateTimeFormat;
		}
		/// <summary>
		/// The pattern comes from the culture in effect at call time, the same culture that ToDate
		/// and ObjectToDate use to read strings.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetShortDatePattern(object format)
		{
			return ((System.Globalization.DateTimeFormatInfo)format).ShortDatePattern;
		}
		/// <summary>
		/// Setting a value on an Unchanged row marks it Modified until AcceptChanges. A value that
		/// cannot be converted to the column's type throws ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRowValueAt(object row, int index, object value)
		{
			((System.Data.DataRow)row)[index] = value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataSource(object connection)
		{
			return ((System.Data.Common.DbConnection)connection).DataSource;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteLog(object message)
		{
			WriteDealXLStoCSVLog((string)message);
		}
		/// <summary>
		/// Unlike ToDate, value is not cast first. A DateTime passes through, a string is read with
		/// the current culture, null gives DateTime.MinValue, and most other types throw
		/// InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime ObjectToDate(object value)
		{
			return System.Convert.ToDateTime(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLogStpGateCode(object configuration)
		{
			return ((Configuration)configuration).LogSTPGateCode;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetErrorLogFolder(object configuration)
		{
			return ((Configuration)configuration).ErrorLogFolder;
		}
		/// <summary>
		/// Environment.MachineName gives the local computer's NetBIOS name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMachineName()
		{
			return System.Environment.MachineName;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool WriteLogFile(object path, object message)
		{
			return GenericFunctions.WriteDealXLStoCSVLogFile((string)path, (string)message);
		}
		/// <summary>
		/// Takes the same arguments as CopyFileContent except IsFirstTime and returns
		/// GenericFunctions.WriteFileContent's result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool WriteFileContent(object path, object content, int iStartCounter, int iEndCounter)
		{
			return GenericFunctions.WriteFileContent((string)path, (byte[])content, iStartCounter, iEndCounter);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			fDd4S0xRj7NO6Wmoli.LSSoYywGEm33ojyEQc.Ogsqa2nz0ateA();
		}
		/// <summary>
		/// Its 32 string fields follow exactly the order of enumColCSV54x, so field position n
		/// matches enum value n; Qty sits at 7 in both.
		/// </summary>
		private struct CsvRecord54x
		{
			public string Status;
			public string LastModifiedDate;
			public string Broker;
			public string ContractNo;
			public string SettNo;
			public string Scrip;
			public string ISINNo;
			public string Qty;
			public string MarketPrice;
			public string BrokeragePerShare;
			public string BrokerageAmount;
			public string STTAmount;
			public string StampDuty;
			public string NetRate;
			public string NetAmount;
			public string SettlementDate;
			public string Exchange;
			public string Scheme;
			public string Custodian;
			public string BrokerSebiNo;
			public string FHSebiNo;
			public string CustSebiNo;
			public string CustMapInId;
			public string FormType;
			public string SchemeUCCMapInId;
			public string TradeDate;
			public string SegmentType;
			public string BuySell;
			public string SettlementType;
			public string ClearingHouseCode;
			public string MessageType;
			public string DIPDISNo;
		}
		/// <summary>
		/// Its 30 fields follow the order of enumColCSV598. Compared with CsvRecord54x it lacks
		/// StampDuty, TradeDate, SegmentType, MessageType and DIPDISNo, and it adds AcceptReject,
		/// ReasonCode and ReasonDescription.
		/// </summary>
		private struct CsvRecord598
		{
			public string Status;
			public string LastModifiedDate;
			public string Broker;
			public string ContractNo;
			public string SettNo;
			public string Scrip;
			public string ISINNo;
			public string Qty;
			/// <summary>
			/// BuySell sits at position 8 here, right after Qty, while the 54x layout puts it at
			/// 27, so positions cannot be shared between the two layouts.
			/// </summary>
			public string BuySell;
			public string MarketPrice;
			public string BrokeragePerShare;
			public string BrokerageAmount;
			public string STTAmount;
			public string NetRate;
			public string NetAmount;
			public string SettlementDate;
			public string SettlementType;
			public string Exchange;
			public string Scheme;
			public string Custodian;
			public string BrokerSebiNo;
			public string FHSebiNo;
			public string CustSebiNo;
			public string CustMapInId;
			public string FormType;
			public string SchemeUCCMapInId;
			public string ClearingHouseCode;
			/// <summary>
			/// This field and the two after it are the only ones here that CsvRecord54x does not
			/// have.
			/// </summary>
			public string AcceptReject;
			public string ReasonCode;
			public string ReasonDescription;
		}
		/// <summary>
		/// 35 values numbered 0 to 34. The first 32 match enumColCSV54x one for one; AcceptReject
		/// is 32, ReasonCode 33 and ReasonDescription 34. Inserting or moving a member renumbers
		/// every member after it.
		/// </summary>
		public enum enumColCSV: int
		{
			Status,
			LastModifiedDate,
			Broker,
			ContractNo,
			SettNo,
			Scrip,
			ISINNo,
			Qty,
			MarketPrice,
			BrokeragePerShare,
			BrokerageAmount,
			STTAmount,
			StampDuty,
			NetRate,
			NetAmount,
			SettlementDate,
			Exchange,
			Scheme,
			Custodian,
			BrokerSebiNo,
			FHSebiNo,
			CustSebiNo,
			CustMapInId,
			FormType,
			SchemeUCCMapInId,
			TradeDate,
			SegmentType,
			BuySell,
			SettlementType,
			ClearingHouseCode,
			MessageType,
			DIPDISNo,
			AcceptReject,
			ReasonCode,
			ReasonDescription
		}
		/// <summary>
		/// 34 values numbered 0 to 33 with their own naming and order, sharing no numbering with
		/// the other enums: Exchange is 3 here but 16 in enumColCSV.
		/// </summary>
		public enum enumColCSV515: int
		{
			BrokerSebiNumber,
			CustodianSebiNumber,
			ContractType,
			Exchange,
			ContactNumber,
			MsgPrepDate,
			SettlementDate,
			TradeDate,
			TradePrice,
			BrokerRate,
			ExchangeIdent,
			ClearingHouse,
			BuySell,
			TradePay,
			ClientName,
			ClientSebiNumber,
			ExchClientCode,
			TradeQty,
			ISIN,
			ScripDesc,
			SegmentType,
			SettlementNumber,
			BuySellBroker,
			AgentType,
			GrossSettAmt,
			BrokrageAmt,
			ServiceTaxAmt,
			NetSettAmt,
			TradeReferenceNumber,
			TradeReferenceQty,
			TradeReferencePrice,
			TradeReferenceDateTime,
			OrdNumber,
			STTAmt
		}
		/// <summary>
		/// Its values equal the first 32 of enumColCSV, so a cast between the two keeps its meaning
		/// for 0 to 31: (enumColCSV)enumColCSV54x.DIPDISNo is enumColCSV.DIPDISNo, both 31.
		/// </summary>
		public enum enumColCSV54x: int
		{
			Status,
			LastModifiedDate,
			Broker,
			ContractNo,
			SettNo,
			Scrip,
			ISINNo,
			Qty,
			MarketPrice,
			BrokeragePerShare,
			BrokerageAmount,
			STTAmount,
			StampDuty,
			NetRate,
			NetAmount,
			SettlementDate,
			Exchange,
			Scheme,
			Custodian,
			BrokerSebiNo,
			FHSebiNo,
			CustSebiNo,
			CustMapInId,
			FormType,
			SchemeUCCMapInId,
			TradeDate,
			SegmentType,
			BuySell,
			SettlementType,
			ClearingHouseCode,
			MessageType,
			DIPDISNo
		}
		/// <summary>
		/// 30 values, 0 to 29. A cast to enumColCSV does not keep its meaning: BuySell here is 8,
		/// which is MarketPrice in enumColCSV.
		/// </summary>
		public enum enumColCSV598: int
		{
			Status,
			LastModifiedDate,
			Broker,
			ContractNo,
			SettNo,
			Scrip,
			ISINNo,
			Qty,
			BuySell,
			MarketPrice,
			BrokeragePerShare,
			BrokerageAmount,
			STTAmount,
			NetRate,
			NetAmount,
			SettlementDate,
			SettlementType,
			Exchange,
			Scheme,
			Custodian,
			BrokerSebiNo,
			FHSebiNo,
			CustSebiNo,
			CustMapInId,
			FormType,
			SchemeUCCMapInId,
			ClearingHouseCode,
			AcceptReject,
			ReasonCode,
			ReasonDescription
		}
		/// <summary>
		/// Its 35 fields follow the order of enumColCSV: the CsvRecord54x fields in the same order,
		/// followed by the three trailing fields of CsvRecord598.
		/// </summary>
		private struct CsvRecord
		{
			public string Status;
			public string LastModifiedDate;
			public string Broker;
			public string ContractNo;
			public string SettNo;
			public string Scrip;
			public string ISINNo;
			public string Qty;
			public string MarketPrice;
			public string BrokeragePerShare;
			public string BrokerageAmount;
			public string STTAmount;
			public string StampDuty;
			public string NetRate;
			public string NetAmount;
			public string SettlementDate;
			public string Exchange;
			public string Scheme;
			public string Custodian;
			public string BrokerSebiNo;
			public string FHSebiNo;
			public string CustSebiNo;
			public string CustMapInId;
			public string FormType;
			public string SchemeUCCMapInId;
			public string TradeDate;
			public string SegmentType;
			public string BuySell;
			public string SettlementType;
			public string ClearingHouseCode;
			public string MessageType;
			public string DIPDISNo;
			public string AcceptReject;
			public string ReasonCode;
			public string ReasonDescription;
		}
	}
}
