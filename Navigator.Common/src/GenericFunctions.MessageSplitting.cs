/*
 * Static helpers on GenericFunctions that write DataTable rows to a CSV file, cut or repeatedly
 * replace text patterns, pull a file name out of a download string, write byte ranges to files,
 * and spread a message list over several files. Most text patterns and separators come from
 * numbered vEYNgLkMPu lookups. SplitMessages writes messages 50 to a file and records each file
 * name against the CSV name in the shared CSVDetailHash dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Interfaces;
using System.Runtime.CompilerServices;
namespace Navigator.Common
{
	public partial class GenericFunctions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool WriteDataTabletoCSV(DataTable dt, string outputfilename)
		{
			// result is only ever assigned true, so any failure surfaces as an exception rather
			// than a false return.
			bool result = true;
			StringBuilder stringBuilder = new StringBuilder();
			// The header row is written only when the file does not exist yet. Appends add rows
			// with no header, so dt's column order must match the existing file.
			if (!File.Exists(outputfilename))
			{
				foreach (DataColumn dataColumn in dt.Columns)
				{
					stringBuilder.Append(dataColumn.ColumnName + ',');
				}
				// Drops the comma after the last column name. With zero columns, this Remove call
				// gets a start of -1 and throws.
				stringBuilder.Remove(stringBuilder.Length - 1, 1);
				stringBuilder.Append(Environment.NewLine);
				foreach (DataRow dataRow in dt.Rows)
				{
					for (int columnIndex = 0; columnIndex < dt.Columns.Count; columnIndex++)
					{
						stringBuilder.Append(dataRow[columnIndex].ToString() + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30678));
					}
					// Drops the last character appended after the final value of the row.
					stringBuilder.Remove(stringBuilder.Length - 1, 1);
					stringBuilder.Append(Environment.NewLine);
				}
				File.WriteAllText(outputfilename, stringBuilder.ToString());
			}
			else
			{
				foreach (DataRow dataRow in dt.Rows)
				{
					for (int columnIndex = 0; columnIndex < dt.Columns.Count; columnIndex++)
					{
						stringBuilder.Append(dataRow[columnIndex].ToString() + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30684));
					}
					stringBuilder.Remove(stringBuilder.Length - 1, 1);
					stringBuilder.Append(Environment.NewLine);
				}
				File.AppendAllText(outputfilename, stringBuilder.ToString());
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static FileStream SignatureStripping(FileStream fs, byte[] strWriteBytes, int iStartCounter, int iEndCounter)
		{
			string areaString = GenericFunctions.Instance.GetAreaString(strWriteBytes);
			// removeCount is the distance from the looked-up position to the end of the string.
			// With a length of 100 and a match at 60, removeCount is 40, and Remove(60, 40) keeps
			// the first 60 characters.
			if (areaString.Contains(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30690)))
			{
				int removeCount = areaString.Length - areaString.IndexOf(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30760), StringComparison.CurrentCulture);
				areaString = areaString.Remove(areaString.IndexOf(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30830), StringComparison.CurrentCulture), removeCount);
			}
			strWriteBytes = GenericFunctions.Instance.GetByteData(areaString);
			// The stripped bytes are written from iStartCounter to the end of the stripped data;
			// iEndCounter is not used here.
			fs.Write(strWriteBytes, iStartCounter, strWriteBytes.Length - iStartCounter);
			return fs;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetCSVFileName(string strDownloadString)
		{
			string fileName = string.Empty;
			string result;
			try
			{
				if (strDownloadString != string.Empty)
				{
					int startIndex = strDownloadString.IndexOf(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30900), StringComparison.CurrentCulture);
					// Moves startIndex past the start marker, so the substring begins right after
					// it. A marker of length 9 at index 10 with an end marker at 30 gives
					// Substring(19, 11).
					startIndex += ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30918).Length;
					int endIndex = strDownloadString.IndexOf(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30936), StringComparison.CurrentCulture);
					if (startIndex > 0 && endIndex > 0)
					{
						fileName = strDownloadString.Substring(startIndex, endIndex - startIndex);
					}
				}
				result = fileName;
			}
			catch (Exception)
			{
				// Any exception, such as the end marker appearing before the start, gives an empty
				// name.
				fileName = string.Empty;
				result = fileName;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RemoveBlankEntries(string strSource)
		{
			if (strSource.Contains(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30956)))
			{
				// Replace runs until the pattern is gone, because a single pass can leave new
				// occurrences.
				while (strSource.Contains(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30988)))
				{
					strSource = strSource.Replace(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30968), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(30980));
				}
			}
			return strSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SplitMessages(string strFilepath, List<MessageBase> objMessage, string csvFileName)
		{
			StreamWriter streamWriter = File.CreateText(strFilepath);
			int fileCounter = 0;
			int remainder = 0;
			if (!string.IsNullOrEmpty(csvFileName))
			{
				CSVDetailHash.Instance.CSVDetailsHash.Add(Path.GetFileName(strFilepath), csvFileName);
			}
			// i is 1-based, so messages 50, 100 and so on close the current file. With 120
			// messages, the base file holds 1–50, counter 1 holds 51–100 and counter 2 holds
			// 101–120.
			for (int i = 1; i <= objMessage.Count; i++)
			{
				Math.DivRem(i, 50, out remainder);
				if (remainder == 0)
				{
					fileCounter++;
					streamWriter.Write(objMessage[i - 1].FileContent + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31000));
					streamWriter.Flush();
					streamWriter.Close();
					// When the count is an exact multiple of 50, no extra empty file is opened
					// after the last message.
					if (i != objMessage.Count)
					{
						string extension = Path.GetExtension(strFilepath);
						streamWriter = File.CreateText(string.Concat(new object[]
						{
							Path.GetDirectoryName(strFilepath),
							ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31008),
							Path.GetFileNameWithoutExtension(strFilepath),
							ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31014),
							fileCounter,
							extension
						}));
						if (!string.IsNullOrEmpty(csvFileName))
						{
							// The key rebuilds the new file name without its directory, matching
							// the key format used for the first file.
							CSVDetailHash.Instance.CSVDetailsHash.Add(Path.GetFileNameWithoutExtension(strFilepath) + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31020) + fileCounter + extension, csvFileName);
						}
					}
				}
				else
				{
					streamWriter.Write(objMessage[i - 1].FileContent + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31026));
					streamWriter.Flush();
				}
			}
			// Closes the final writer; after an exact multiple of 50 it was already closed.
			streamWriter.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RemoveEmptySequence(string strSource)
		{
			if (strSource.Contains(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31034)))
			{
				// Same repeat-until-absent replacement, followed by trimming trailing whitespace.
				while (strSource.Contains(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31162)))
				{
					strSource = strSource.Replace(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31094), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(31154));
				}
			}
			strSource = strSource.TrimEnd();
			return strSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool WriteFileData(string strFilePath, byte[] strWriteBytes, int iStartCounter, int iEndCounter)
		{
			FileStream fileStream = null;
			bool result = true;
			try
			{
				try
				{
					if (!Directory.Exists(strFilePath))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(strFilePath));
					}
					// FileMode.Create overwrites an existing file. iEndCounter is passed as the
					// byte count, not as an end index.
					fileStream = new FileStream(strFilePath, FileMode.Create);
					fileStream.Write(strWriteBytes, iStartCounter, iEndCounter);
				}
				catch (Exception)
				{
					if (fileStream != null)
					{
						fileStream.Close();
						fileStream.Dispose();
					}
					// Returns false on any failure; the finally block still runs before the method
					// exits.
					return result = false;
				}
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Close();
					fileStream.Dispose();
				}
			}
			return result;
		}
	}
}
