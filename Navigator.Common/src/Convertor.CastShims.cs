/*
 * Each method wraps one operation behind a signature that takes and returns object or a primitive,
 * so a caller can work with values whose static type is lost. A method casts its arguments to the
 * concrete type it needs, makes exactly one member access or call, and hands the result straight
 * back, keeping no state of its own. A wrong runtime type throws InvalidCastException at the cast;
 * a null reference argument passes a reference cast and then throws NullReferenceException on the
 * member access. NoInlining keeps every method a separate call frame that the JIT will not fold
 * into its caller. Some effects need calls in order: a new row counts only after it is added to
 * its table's rows, and an append writer must be closed to flush what was written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using Common;
using Interfaces;

namespace Navigator.Common
{
    public partial class Convertor
    {
        /// <summary>
        /// Reads TagType through a hard cast, so the argument must be a ValueTag or a subclass; any
        /// other object throws instead of yielding a default tag type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TagType GetTagTypeV0(object valueTag)
        {
            return ((ValueTag)valueTag).TagType;
        }

        /// <summary>
        /// Despite the method name, the value returned is the tag's Qualifier member, boxed as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueV0(object valueTag)
        {
            return ((ValueTag)valueTag).Qualifier;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValueTypeV0(object valueTag)
        {
            return ((ValueTag)valueTag).ValueType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNestedTagV0(object valueTag)
        {
            return ((ValueTag)valueTag).NestedTag;
        }

        /// <summary>
        /// The cast is to List&lt;ValueTag&gt; exactly, so an array or another IList implementation
        /// of tags throws InvalidCastException rather than being counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetValueTagListCount(object list)
        {
            return ((List<ValueTag>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object list)
        {
            return ((List<int>)list).Count;
        }

        /// <summary>
        /// Takes no input and always returns true; its partner below always returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetBooleanV0()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetBooleanV1()
        {
            return false;
        }

        /// <summary>
        /// Both the input and the separators must be a string and a string[]; for example, "a,,b"
        /// split on {","} yields three parts "a", "", "b" with None, and two parts "a", "b" with
        /// RemoveEmptyEntries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DataSplit(object dataValue, object seperator, StringSplitOptions options)
        {
            return ((string)dataValue).Split((string[])seperator, options);
        }

        /// <summary>
        /// Returns the directory of the running executable as reported by Windows Forms, boxed as
        /// object; the project must reference System.Windows.Forms for this to compile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object getAPPPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// Returns null once the reader has no more input, which callers can use as the end-of-data
        /// signal instead of EndOfStream.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadTextReaderLine(object reader)
        {
            return ((TextReader)reader).ReadLine();
        }

        /// <summary>
        /// Unlike the line reader above, this needs a StreamReader specifically, because
        /// EndOfStream is not a TextReader member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadStreamReaderEndofStream(object reader)
        {
            return ((StreamReader)reader).EndOfStream;
        }

        /// <summary>
        /// The bool is passed unchanged to AESEncryptDecrypt.Cryptic, which decides the direction
        /// of the transform; nothing is checked or caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Decrypt(object strValue, bool mode)
        {
            return global::Common.AESEncryptDecrypt.Cryptic((string)strValue, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object ex)
        {
            return ((Exception)ex).Message;
        }

        /// <summary>
        /// The value must be a string or null; any other type throws at the cast instead of being
        /// converted to text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMessageproperty(object opResult, object value)
        {
            ((global::Common.OperationResult)opResult).Message = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSuccessproperty(object opResult, bool success)
        {
            ((global::Common.OperationResult)opResult).Success = success;
        }

        /// <summary>
        /// Closes the reader and releases its underlying stream; further reads on the same object
        /// throw ObjectDisposedException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReaderClose(object reader)
        {
            ((TextReader)reader).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FileStreamClose(object fileStream)
        {
            ((Stream)fileStream).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetOperationResultsuccess(object opResult)
        {
            return ((global::Common.OperationResult)opResult).Success;
        }

        /// <summary>
        /// ToUpper uses the current culture, so results vary by machine; under a Turkish culture
        /// "i" becomes a dotted capital letter instead of "I".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUpperStr(object sValue)
        {
            return ((string)sValue).ToUpper();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDataLength(object strData)
        {
            return ((string)strData).Length;
        }

        /// <summary>
        /// Returns whatever ValuesEqual of this class decides, without casting or checking either
        /// argument here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool Compare(object data1, object data2)
        {
            return ValuesEqual(data1, data2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringBuilderLength(object strValue)
        {
            return ((StringBuilder)strValue).Length;
        }

        /// <summary>
        /// StringBuilder.Replace edits the builder in place and returns the same instance, so the
        /// returned object is the argument itself; an empty oldValue throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceInStringBuilder(object sb, object oldValue, object newValue)
        {
            return ((StringBuilder)sb).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeReplaceText(object source, object value, bool first, bool second)
        {
            return ReplaceText(source, value, first, second);
        }

        /// <summary>
        /// Uses the object overload of Concat, so arguments need not be strings: each is turned
        /// into text and nulls add nothing, e.g. ("A", 5, null) gives "A5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }

        /// <summary>
        /// Appends Environment.NewLine to the builder and returns that same builder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendNewLine(object sb)
        {
            return ((StringBuilder)sb).AppendLine();
        }

        /// <summary>
        /// Convert.ToString on a string returns it unchanged, so a null input stays null here,
        /// unlike ObjectToString below, which returns an empty string for null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertStringToString(object value)
        {
            return System.Convert.ToString((string)value);
        }

        /// <summary>
        /// Convert.ToInt32 on an object gives 0 for null, parses strings such as "42" to 42, throws
        /// FormatException for "abc", throws OverflowException past Int32 range, and rounds doubles
        /// to even, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertToInt32(object value)
        {
            return System.Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigUploadHistoryFolder(object configuration)
        {
            return ((Configuration)configuration).UploadHistoryFolder;
        }

        /// <summary>
        /// Local wall-clock time, not UTC, so values depend on the machine's time zone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// All four arguments must be strings or null; nulls count as empty, e.g. ("a", null, "b",
        /// "c") gives "abc".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// Creates every missing directory on the path and does nothing if it already exists; the
        /// DirectoryInfo is returned as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectoryInfo(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOperationResultMessage(object opResult)
        {
            return ((global::Common.OperationResult)opResult).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetConfigAutoMsgType(object configuration)
        {
            return ((Configuration)configuration).AutoMsgType;
        }

        /// <summary>
        /// A non-string argument throws InvalidCastException rather than returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        /// <summary>
        /// The argument must be an object[] (a string[] also passes through array covariance); null
        /// elements add nothing to the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            return string.Concat((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetConfigAutoDIPDIS(object configuration)
        {
            return ((Configuration)configuration).AutoDIPDIS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigDIPDISChar(object configuration)
        {
            return ((Configuration)configuration).DIPDISChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetConfigDIPDISCounter(object configuration)
        {
            return ((Configuration)configuration).DIPDISCounter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeConvertObject(object value)
        {
            return ConvertObject(value);
        }

        /// <summary>
        /// Returns the CsvIso table of the typed dataset; the row shims below cast to
        /// CsvIsoDS.CsvIsoRow, so they work only on rows created from this table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCsvIsoTable(object dataSet)
        {
            return ((CsvIsoDS)dataSet).CsvIso;
        }

        /// <summary>
        /// NewRow builds a row with the table's columns but does not attach it; it is not part of
        /// the table until passed to AddDataRow with the table's Rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewDataRow(object table)
        {
            return ((DataTable)table).NewRow();
        }

        /// <summary>
        /// Content, like the other string setters here, accepts only a string or null and throws on
        /// any other type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCsvIsoContent(object row, object content)
        {
            ((CsvIsoDS.CsvIsoRow)row).Content = (string)content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreate54X(object row, bool value)
        {
            ((CsvIsoDS.CsvIsoRow)row).Create54X = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCreate598(object row, bool value)
        {
            ((CsvIsoDS.CsvIsoRow)row).Create598 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileName598(object row, object fileName)
        {
            ((CsvIsoDS.CsvIsoRow)row).FileName598 = (string)fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileName54X(object row, object fileName)
        {
            ((CsvIsoDS.CsvIsoRow)row).FileName54X = (string)fileName;
        }

        /// <summary>
        /// The int is stored as given; nothing here checks it against existing rows or for a
        /// negative value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRecordNo(object row, int value)
        {
            ((CsvIsoDS.CsvIsoRow)row).RecordNo = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// Adding a row that belongs to another table, or adding the same row twice, throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object rows, object row)
        {
            ((DataRowCollection)rows).Add((DataRow)row);
        }

        /// <summary>
        /// InternalDataCollectionBase is the base of DataRowCollection, DataTableCollection and
        /// DataColumnCollection, so this one method counts any of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Reads the whole file into memory at once and returns a string[] of its lines; a missing
        /// file throws FileNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadAllFileLines(object path)
        {
            return File.ReadAllLines((string)path);
        }

        /// <summary>
        /// Returns -1 when value is absent, e.g. "AB|CD" searched for "|" from 0 gives 2 and from 3
        /// gives -1; a startIndex past the string length throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIndexOf(object input, object value, int startIndex)
        {
            return ((string)input).IndexOf((string)value, startIndex);
        }

        /// <summary>
        /// Takes length characters from startIndex, e.g. ("ABCDEF", 2, 3) gives "CDE"; a range past
        /// the end throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object input, int startIndex, int length)
        {
            return ((string)input).Substring(startIndex, length);
        }

        /// <summary>
        /// Takes everything from startIndex to the end, e.g. ("ABCDEF", 2) gives "CDEF"; startIndex
        /// equal to the length gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object input, int startIndex)
        {
            return ((string)input).Substring(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeGetClearingHouseCode(object fileName)
        {
            return GetClearingHouseCode((string)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigUploadFolder(object configuration)
        {
            return ((Configuration)configuration).UploadFolder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigOutputFolderPath(object configuration)
        {
            return ((Configuration)configuration).OutputFolderPath;
        }

        /// <summary>
        /// Drops both the directory and the last extension, e.g. "dir\batch.2.csv" gives "batch.2".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileNameWithoutExtension(object path)
        {
            return Path.GetFileNameWithoutExtension((string)path);
        }

        /// <summary>
        /// Returns the DataRow at that position; an index outside 0 to Count - 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCreate598(object row)
        {
            return ((CsvIsoDS.CsvIsoRow)row).Create598;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCreate54X(object row)
        {
            return ((CsvIsoDS.CsvIsoRow)row).Create54X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRecordNo(object row)
        {
            return ((CsvIsoDS.CsvIsoRow)row).RecordNo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName598(object row)
        {
            return ((CsvIsoDS.CsvIsoRow)row).FileName598;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName54X(object row)
        {
            return ((CsvIsoDS.CsvIsoRow)row).FileName54X;
        }

        /// <summary>
        /// Hashtable.Contains checks keys only, the same as ContainsKey; a null key throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HashtableContains(object hashTable, object key)
        {
            return ((Hashtable)hashTable).Contains(key);
        }

        /// <summary>
        /// A missing key returns null instead of throwing, so a stored null and an absent key look
        /// the same here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object HashtableGet(object hashTable, object key)
        {
            return ((Hashtable)hashTable)[key];
        }

        /// <summary>
        /// The indexer adds the key if new and overwrites the value if present, so repeated keys
        /// never throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HashtableSet(object hashTable, object key, object value)
        {
            ((Hashtable)hashTable)[key] = value;
        }

        /// <summary>
        /// Unlike HashtableSet, Add throws ArgumentException when the key already exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HashtableAdd(object hashTable, object key, object value)
        {
            ((Hashtable)hashTable).Add(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetSIConversion(object licenseConstants)
        {
            return ((LicenseConstants)licenseConstants).SIConversion;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCsvIsoContent(object row)
        {
            return ((CsvIsoDS.CsvIsoRow)row).Content;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeSetDIPDIS(object value)
        {
            return SetDIPDIS((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGenericFileName(object path)
        {
            return GenericFunctions.GetFileName((string)path);
        }

        /// <summary>
        /// Calls the static three-argument MoveFile of GenericFunctions; the two-argument MoveFile
        /// further down needs a GenericFunctions instance instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFileStatic(object first, object second, object third)
        {
            GenericFunctions.MoveFile((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ObjectToString(object value)
        {
            return System.Convert.ToString(value);
        }

        /// <summary>
        /// Private, so only code inside Convertor can reach it; the context is returned typed, not
        /// as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Convertor.EntryContext InvokeCreateEntryContext(object value)
        {
            return CreateEntryContext(value);
        }

        /// <summary>
        /// Passes all five arguments to FillEntryRow in the same order, with no casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InvokeFillEntryRow(Convertor.EntryContext context, int index, object value, bool flag, int count)
        {
            FillEntryRow(context, index, value, flag, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCSVDetailsHash(object detailHash)
        {
            return ((CSVDetailHash)detailHash).CSVDetailsHash;
        }

        /// <summary>
        /// Goes through the IStoreDict interface, so any implementation of it is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StoreDictAdd(object store, object key, object value)
        {
            ((global::Common.IStoreDict)store).Add(key, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InvokeStoreEntry(Convertor.EntryContext context, int index, object value, bool flag)
        {
            StoreEntry(context, index, value, flag);
        }

        /// <summary>
        /// The result includes the dot, e.g. "a.csv" gives ".csv"; a path without an extension
        /// gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileExtention(object filePath)
        {
            return Path.GetExtension((string)filePath);
        }

        /// <summary>
        /// Returns full paths of files in that directory only, not subdirectories, as a string[]
        /// whose order is not guaranteed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryFiles(object folderPath)
        {
            return Directory.GetFiles((string)folderPath);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigSplitFolder(object configuration)
        {
            return ((Configuration)configuration).SplitFolder;
        }

        /// <summary>
        /// The first argument must be a GenericFunctions instance; the two names are passed in the
        /// order toFileName, fileName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object genericFunctions, object toFileName, object fileName)
        {
            ((GenericFunctions)genericFunctions).MoveFile((string)toFileName, (string)fileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool WriteFileData(object filePath, object fileData)
        {
            return GenericFunctions.WriteFileData((string)filePath, (string)fileData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigBUYMsgType(object configuration)
        {
            return ((Configuration)configuration).BUYMsgType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigSELLMsgType(object configuration)
        {
            return ((Configuration)configuration).SELLMsgType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadNavigatorConfiguration()
        {
            return GenericFunctions.NavigatorConfiguration;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }

        /// <summary>
        /// The string indexer returns null when no table has that name instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableByName(object tables, object name)
        {
            return ((DataTableCollection)tables)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigDIPDISUpdateDate(object configuration)
        {
            return ((Configuration)configuration).DIPDISUpdateDate;
        }

        /// <summary>
        /// An unknown column name throws ArgumentException; the value is assigned as given, with
        /// the column's own type rules deciding whether it is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConfigDIPDISUpdateDate(object configuration, object value)
        {
            ((Configuration)configuration).DIPDISUpdateDate = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConfigDIPDISCounter(object configuration, int value)
        {
            ((Configuration)configuration).DIPDISCounter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConfigCurrentDIPDIS(object configuration, object value)
        {
            ((Configuration)configuration).CurrentDIPDIS = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTable(object row)
        {
            return ((DataRow)row).Table;
        }

        /// <summary>
        /// DataSet is null when the table has not been added to one, so GetDataSetXml would then
        /// fail on the null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDataSet(object table)
        {
            return ((DataTable)table).DataSet;
        }

        /// <summary>
        /// GetXml gives the data as an XML string without the schema.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataSetXml(object dataSet)
        {
            return ((DataSet)dataSet).GetXml();
        }

        /// <summary>
        /// Replaces all children of the node with the parsed string; malformed markup throws
        /// XmlException and leaves the node unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetInnerXml(object node, object xml)
        {
            ((XmlNode)node).InnerXml = (string)xml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetApplicationPath()
        {
            return GenericFunctions.ApplicationPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteEncryptedXml(object xmlWriter, object doc)
        {
            ((global::Common.EncryptedXMLWriter)xmlWriter).Write((XmlDocument)doc);
        }

        /// <summary>
        /// Closes the writer; no further Write calls on it should follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseEncryptedXmlWriter(object xmlWriter)
        {
            ((global::Common.EncryptedXMLWriter)xmlWriter).Close();
        }

        /// <summary>
        /// All six arguments must be strings or null; they are passed in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLog(object first, object second, object third, object fourth, object fifth, object sixth)
        {
            GenericFunctions.WriteLog((string)first, (string)second, (string)third, (string)fourth, (string)fifth, (string)sixth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeCreateNewFileSet(int RecordCount, int CurrentFileSetNo)
        {
            return CreateNewFileSet(RecordCount, CurrentFileSetNo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCSV59854XHash(object hash)
        {
            return ((CSV59854xHash)hash).CSV59854xHashTable;
        }

        /// <summary>
        /// Contains and Get come from IStoreDict, so how a missing key is handled depends on the
        /// store passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StoreDictContains(object store, object key)
        {
            return ((global::Common.IStoreDict)store).Contains(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StoreDictGet(object store, object key)
        {
            return ((global::Common.IStoreDict)store).Get(key);
        }

        /// <summary>
        /// Keeps the extension and drops only the directory, e.g. "dir\a.csv" gives "a.csv".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object path)
        {
            return Path.GetFileName((string)path);
        }

        /// <summary>
        /// The pattern is matched against file names in that directory only, e.g. "*.csv"; results
        /// are full paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryFilesByPattern(object folderPath, object searchPattern)
        {
            return Directory.GetFiles((string)folderPath, (string)searchPattern);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeGetLogFileName()
        {
            return GetLogFileName();
        }

        /// <summary>
        /// Returns false instead of throwing for a null, empty or malformed path and for a file the
        /// process cannot see.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Opens the file for appending as UTF-8, creating it if absent; the writer holds the file
        /// open until CloseTextWriter runs, and text may stay buffered until then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendTextFile(object path)
        {
            return File.AppendText((string)path);
        }

        /// <summary>
        /// The line is written followed by the writer's newline; a null line writes just the
        /// newline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteTextLine(object writer, object line)
        {
            ((TextWriter)writer).WriteLine((string)line);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseTextWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }

        /// <summary>
        /// Private like the other context helpers; it returns the FileSetContext from
        /// CreateFileSetContext without changing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Convertor.FileSetContext InvokeCreateFileSetContext(object value)
        {
            return CreateFileSetContext(value);
        }
    }
}
