/*
 * Converts a CSV file into record files through WriteIsoRecord. Create54xFileISO reads all lines,
 * splices in an extra column when headerLength is 31, and passes the split lines to
 * ConvertCsvToArrayMCXNew, which returns rows carrying validity, record type and group key, plus
 * any error text. When uploading, valid rows are parsed and written to per-group batch files;
 * otherwise they go into the single OutputFile. Afterwards it moves the source CSV into a dated
 * history folder when uploading, writes an error report if errors were collected, and appends each
 * outcome to oResult.Message.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Common;

namespace Navigator.Common
{
	public partial class Convertor
	{
		/// <summary>
		/// oResult is both input and output. ConvertCsvToArrayMCXNew or the catch block sets
		/// Success, and Message grows with each produced file, moved file and report. bUpload
		/// chooses between per-group batch files with the source moved away, and a single
		/// OutputFile.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Create54xFileISO(string csvFile, string OutputFile, ref OperationResult oResult, bool bUpload, int headerLength)
		{
			try
			{
				CsvIsoDS dataSet = new CsvIsoDS();
				string[] lines = File.ReadAllLines(csvFile);

				if (headerLength == 31)
				{
					// For a header length of 31, a new column is spliced in right after the 29th
					// delimiter of every line before any parsing. Every later field position
					// therefore shifts by one.
					string delimiter = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57254);
					int insertAfter = 29;
					for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
					{
						int occurrence = 1;
						int position = -1;
						string line = lines[lineIndex];
						// The loop stops at the 29th match, where position is moved one character
						// past it, or when IndexOf returns -1. A line with fewer than 29
						// delimiters keeps position at -1, so the Substring calls below throw and
						// the catch reports failure.
						while (occurrence <= insertAfter)
						{
							position = line.IndexOf(delimiter, position + 1);
							if (position == -1)
							{
								break;
							}
							if (occurrence == insertAfter)
							{
								position++;
								break;
							}
							occurrence++;
						}

						if (lineIndex == 0)
						{
							// The header line gets a fixed column title instead of a computed
							// value.
							lines[lineIndex] = lines[lineIndex].Substring(0, position) + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57260) + lines[lineIndex].Substring(position);
						}
						else
						{
							// fields is split from the line before the insertion, so fields[16] is
							// the 17th original column. Its clearing house code followed by a
							// separator string becomes the new column.
							string[] fields = GetFields(lines[lineIndex]);
							lines[lineIndex] = string.Concat(lines[lineIndex].Substring(0, position), GetClearingHouseCode(fields[16]), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57300), lines[lineIndex].Substring(position));
						}
					}
				}

				string outputFolder;
				if (bUpload)
				{
					outputFolder = Configuration.Instance.UploadFolder;
				}
				else
				{
					// Outside upload mode, the folder is a date-named subfolder of
					// OutputFolderPath.
					outputFolder = string.Concat(Configuration.Instance.OutputFolderPath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57306), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57312)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57332));
				}
				if (!string.IsNullOrEmpty(outputFolder))
				{
					Directory.CreateDirectory(outputFolder);
				}

				StringBuilder errors = new StringBuilder();
				// The header line is included in the array passed in. The call sets
				// oResult.Success and fills errors, and the data set it returns replaces the empty
				// one created above.
				dataSet = ConvertCsvToArrayMCXNew(Array.ConvertAll(lines, GetFields), ref oResult, ref errors, false, null);

				if (oResult.Success)
				{
					if (dataSet.CsvIso.Rows.Count > 0)
					{
						Hashtable rowCounts = new Hashtable();
						Hashtable fileNames = new Hashtable();
						Hashtable fileCounts = new Hashtable();

						for (int rowIndex = 0; rowIndex < dataSet.CsvIso.Rows.Count; rowIndex++)
						{
							CsvIsoDS.CsvIsoRow row = (CsvIsoDS.CsvIsoRow)dataSet.CsvIso.Rows[rowIndex];
							bool isValid = row.IsValid;
							int recordType = row.RecordType;
							object groupKey = row.GroupKey;

							// Rows without a group key are never written as records. When
							// uploading, they are appended to a file named like the source in the
							// queue folder, and the header line is written only when that file
							// does not exist yet.
							if (object.Equals(groupKey, ""))
							{
								if (bUpload)
								{
									string queueFile = string.Concat(GetQueueFolder(), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57356), Path.GetFileName(csvFile));
									bool writeHeader = !File.Exists(queueFile);
									// The stream is closed before AppendText reopens the same
									// file, because FileShare.None would otherwise block the
									// second open.
									FileStream stream = new FileStream(queueFile, FileMode.Append, FileAccess.Write, FileShare.None);
									stream.Close();
									StreamWriter writer = File.AppendText(queueFile);
									if (writeHeader)
									{
										writer.WriteLine(lines[0]);
									}
									writer.WriteLine(row.Line);
									writer.Close();
								}
								continue;
							}

							// The first row of a group starts its batch file and sets both
							// counters to 1. Later rows increase the row count, and
							// CreateNewFileSet decides from the row and file counts when to roll
							// over to a new file.
							if (!rowCounts.ContainsKey(groupKey))
							{
								rowCounts.Add(groupKey, 1);
								fileNames.Add(groupKey, string.Concat(groupKey, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57402), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57408)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57430)));
								fileCounts.Add(groupKey, 1);
							}
							else
							{
								// Counts advance before the validity check below, so invalid rows
								// still count toward a group's rollover. For example, a group's
								// third row makes rowCount 3, and CreateNewFileSet(3, 1) decides
								// whether a fresh timestamped name replaces the current one.
								rowCounts[groupKey] = Convert.ToInt32(rowCounts[groupKey]) + 1;
								int rowCount = Convert.ToInt32(rowCounts[groupKey]);
								if (CreateNewFileSet(rowCount, Convert.ToInt32(fileCounts[groupKey])))
								{
									fileNames[groupKey] = string.Concat(groupKey, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57362), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57368)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57390));
									fileCounts[groupKey] = Convert.ToInt32(fileCounts[groupKey]) + 1;
								}
							}

							string fileName = Convert.ToString(fileNames[groupKey]);
							// Every grouped row is parsed, valid or not; validity only decides
							// below whether it is written.
							RecordFields record = ParseRecord(GetFields(row.Line));

							if (bUpload)
							{
								if (isValid)
								{
									// Each batch file name is added to the message once, and
									// CSVDetailHash maps that name back to the source CSV.
									WriteIsoRecord(record, recordType, string.Concat(outputFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57442), fileName), false, headerLength);
									if (!oResult.Message.Contains(fileName))
									{
										oResult.Message = string.Concat(oResult.Message, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57448), fileName);
									}
									CSVDetailHash.Instance.CSVDetailsHash[fileName] = csvFile;
								}
							}
							else if (isValid)
							{
								// Outside upload mode, all valid rows, whatever their group, go to
								// the one OutputFile. Invalid rows are dropped in both modes.
								WriteIsoRecord(record, recordType, OutputFile, false, headerLength);
							}
						}

						// This runs only when at least one row came back, so with zero rows the
						// source stays where it is. The backup name combines the source base name,
						// two timestamp formats and the original extension.
						if (bUpload)
						{
							string backupFolder = string.Concat(Configuration.Instance.UploadHistoryFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57454), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57460)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57480));
							if (!string.IsNullOrEmpty(backupFolder))
							{
								Directory.CreateDirectory(backupFolder);
							}
							string[] nameParts = new string[6];
							nameParts[0] = Path.GetFileNameWithoutExtension(csvFile);
							nameParts[1] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57504);
							nameParts[2] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57510));
							nameParts[3] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57530);
							nameParts[4] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57536));
							nameParts[5] = Path.GetExtension(csvFile);
							string backupName = string.Concat(nameParts);
							GenericFunctions.MoveXLFile(backupFolder, csvFile, backupName);
							if (!oResult.Message.Contains(backupFolder))
							{
								oResult.Message = string.Concat(new string[]
								{
									oResult.Message,
									ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57558),
									backupName,
									ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57584),
									backupFolder
								});
							}
						}
					}

					// The report repeats the header line, including any inserted column, followed
					// by the collected error text. Unlike the other messages, its note is appended
					// without a Contains check.
					if (errors.ToString() != string.Empty)
					{
						StringBuilder report = new StringBuilder();
						report.Append(lines[0].ToString());
						report.AppendLine();
						report.Append(errors.ToString());
						report.AppendLine();
						string reportFolder = string.Concat(Configuration.Instance.OutputFolderPath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57622), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57628)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57648));
						if (!string.IsNullOrEmpty(reportFolder))
						{
							Directory.CreateDirectory(reportFolder);
						}
						string[] reportParts = new string[6];
						reportParts[0] = Path.GetFileNameWithoutExtension(csvFile.ToString());
						reportParts[1] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57678);
						reportParts[2] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57684));
						reportParts[3] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57704);
						reportParts[4] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57710));
						reportParts[5] = Path.GetExtension(csvFile.ToString());
						string reportName = string.Concat(reportParts);
						File.WriteAllText(string.Concat(reportFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57732), reportName), report.ToString());
						oResult.Message = string.Concat(new string[]
						{
							oResult.Message,
							ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57738),
							reportFolder,
							ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57840),
							reportName
						});
					}
				}
				else
				{
					// When conversion fails in upload mode, the source keeps its own name and is
					// moved into a dated history folder, and no record files are written.
					if (bUpload)
					{
						string failedFolder = string.Concat(Configuration.Instance.UploadHistoryFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57846), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57852)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57872));
						if (!string.IsNullOrEmpty(failedFolder))
						{
							Directory.CreateDirectory(failedFolder);
						}
						GenericFunctions.MoveXLFile(failedFolder, csvFile, Path.GetFileName(csvFile));
						if (!oResult.Message.Contains(failedFolder))
						{
							oResult.Message = string.Concat(new string[]
							{
								oResult.Message,
								ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57904),
								csvFile,
								ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57930),
								failedFolder
							});
						}
					}

					// This builds the same report as the success path, using its own folder and
					// name strings.
					if (errors.ToString() != string.Empty)
					{
						StringBuilder report = new StringBuilder();
						report.Append(lines[0].ToString());
						report.AppendLine();
						report.Append(errors.ToString());
						report.AppendLine();
						string reportFolder = string.Concat(Configuration.Instance.OutputFolderPath, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57968), DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57974)), ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(57994));
						if (!string.IsNullOrEmpty(reportFolder))
						{
							Directory.CreateDirectory(reportFolder);
						}
						string[] reportParts = new string[6];
						reportParts[0] = Path.GetFileNameWithoutExtension(csvFile.ToString());
						reportParts[1] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(58024);
						reportParts[2] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(58030));
						reportParts[3] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(58050);
						reportParts[4] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(58056));
						reportParts[5] = Path.GetExtension(csvFile.ToString());
						string reportName = string.Concat(reportParts);
						File.WriteAllText(string.Concat(reportFolder, ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(58078), reportName), report.ToString());
						oResult.Message = string.Concat(new string[]
						{
							oResult.Message,
							ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(58084),
							reportFolder,
							ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(58186),
							reportName
						});
					}
				}
			}
			catch (Exception error)
			{
				// Any exception, including those from file access or the Substring splice,
				// replaces the message accumulated so far with the exception text.
				oResult.Success = false;
				oResult.Message = error.Message;
			}
		}
	}
}
