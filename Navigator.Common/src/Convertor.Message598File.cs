/*
 * Converts a CSV of records into .598 files: it reads every line, and when the header length is 29
 * it inserts one more column after the 26th comma, then validates the lines with ValidateCsvIso
 * and writes each valid row through IsoRecord. In upload mode rows are grouped into one file per
 * claim, rows without a claim go to a rejected file, and the source CSV is moved to a dated Failed
 * or Processed history folder. Otherwise all valid rows go to one file named after the source.
 * Validation errors are saved under the header in a dated Errors folder.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;
using System.Collections;

namespace Navigator.Common
{
	public partial class Convertor
	{
		/// <summary>
		/// Converts a csv to a 598 file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Create598File(string csvFile, ref global::Common.OperationResult oResult, bool bUpload, int headerLength)
		{
			// Any exception marks oResult as failed and replaces its LogString with the exception
			// text; nothing is rethrown.
			try
			{
				#region csv to 598
				CsvIsoDS dsCsvFile = new CsvIsoDS();

				//step #1 read from file.
				string[] arLines = File.ReadAllLines(csvFile);

				//step #2 the long format gets an extra column after the 26th separator.
				if (headerLength == 29)
				{
					string separator = @",";
					int columnCount = 26;

					for (int i = 0; i < arLines.Length; i++)
					{
						string line = arLines[i];
						// Starting at -1 makes the first IndexOf search from index 0; each later
						// search starts just past the previous comma.
						int position = -1;

						for (int column = 1; column <= columnCount; column++)
						{
							position = line.IndexOf(separator, position + 1);
							if (position == -1)
								break;

							// After the 26th comma, position moves one past it, so the new value
							// is inserted right after that comma; with fewer than 26 commas,
							// position stays -1 and the Substring call below throws into the outer
							// catch.
							if (column == columnCount)
							{
								position++;
								break;
							}
						}

						// Only the first line is treated as the header; every other line, blank
						// ones included, goes through GetFields and tokens[17].
						if (i == 0)
						{
							//header line gets the name of the new column.
							arLines[i] = line.Substring(0, position) + "Column27," + line.Substring(position);
						}
						else
						{
							// Fields come from the line before insertion, so index 17 is the 18th
							// original field; a data line with fewer fields throws here.
							string[] tokens = GetFields(arLines[i]);
							arLines[i] = line.Substring(0, position) + GetClearingHouseCode(tokens[17]) + "," + line.Substring(position);
						}
					}
				}

				//step #3 set the output folder.
				string outputFolder = string.Empty;
				// Non-upload output goes to a subfolder named by today's date as yyyyMMdd.
				if (bUpload)
					outputFolder = Configuration.Instance.UploadFolder;
				else
					outputFolder = Configuration.Instance.OutputFolderPath + "\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";

				if (!Directory.Exists(outputFolder))
					Directory.CreateDirectory(outputFolder);

				//step #4 convert lines into rows.
				StringBuilder sbErrors = new StringBuilder();
				string fileName = Path.GetFileNameWithoutExtension(csvFile);
				// Validation sees the lines with the inserted column and reports through oResult
				// and sbErrors.
				dsCsvFile = ValidateCsvIso(arLines, ref oResult, ref sbErrors, true, fileName);

				// Returning here skips step 6, so errors from a failed validation are not written
				// to the Errors folder.
				if (!oResult.Success)
				{
					//keep a copy of the failed file.
					if (bUpload)
					{
						string failedFolder = Configuration.Instance.UploadHistoryFolder + "\\Failed\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";
						if (!Directory.Exists(failedFolder))
							Directory.CreateDirectory(failedFolder);

						string failedFile = Path.GetFileNameWithoutExtension(csvFile) + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmss") + Path.GetExtension(csvFile);
						GenericFunctions.MoveXLFile(failedFolder, csvFile, failedFile);

						// The check keeps repeated calls from logging the same folder twice.
						if (!oResult.LogString.Contains(failedFolder))
						{
							oResult.LogString = oResult.LogString + "\r\nFile " + csvFile + " moved to " + failedFolder;
							oResult.LogString = oResult.LogString + "\r\nSaved as " + failedFolder + failedFile;
						}
					}
					return;
				}

				//step #5 create 598 files.
				if (dsCsvFile.CsvIso.Rows.Count > 0)
				{
					Hashtable htLinesPerClaim = new Hashtable();
					// The first row of a claim fixes its file name and timestamp, so later rows of
					// that claim append to the same file even if the clock moves on.
					Hashtable htFilePerClaim = new Hashtable();

					for (int i = 0; i < dsCsvFile.CsvIso.Rows.Count; i++)
					{
						CsvIsoDS.CsvIsoRow row = (CsvIsoDS.CsvIsoRow)dsCsvFile.CsvIso.Rows[i];
						bool isValid = row.IsValid;
						int recordType = row.RecordType;

						//rows without a claim are set aside.
						if (row.Claim == "")
						{
							if (bUpload)
							{
								string rejectedFile = GetRejectedFolder() + "\\" + Path.GetFileName(csvFile);
								bool isNewFile = !File.Exists(rejectedFile);

								// Opening in Append mode creates the file if it is missing; it is
								// closed before AppendText reopens it.
								FileStream stream = new FileStream(rejectedFile, FileMode.Append, FileAccess.Write, FileShare.None);
								stream.Close();
								stream = null;

								StreamWriter writer = File.AppendText(rejectedFile);
								// The header goes in only when this call created the file, so a
								// rejected file gets one header line at the top.
								if (isNewFile)
									writer.WriteLine(arLines[0]);
								writer.WriteLine(row.Line);
								writer.Close();
							}
							continue;
						}

						//keep track of the total lines and the file for this claim.
						if (htLinesPerClaim.ContainsKey(row.Claim))
						{
							htLinesPerClaim[row.Claim] = (int)htLinesPerClaim[row.Claim] + 1;
						}
						else
						{
							htLinesPerClaim.Add(row.Claim, 1);
							htFilePerClaim.Add(row.Claim, row.Claim + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".598");
						}

						string claimFile = htFilePerClaim[row.Claim].ToString();
						IsoRecord record = new IsoRecord(GetFields(row.Line));

						if (bUpload)
						{
							if (isValid)
							{
								record.WriteToFile(recordType, outputFolder + "\\" + claimFile, false);
								// Records in a shared singleton which source CSV produced this
								// claim file.
								CSVDetailHash.Instance.CSVDetailsHash[claimFile] = csvFile;

								if (!oResult.LogString.Contains(claimFile))
									oResult.LogString = oResult.LogString + "\r\n" + claimFile;
							}
						}
						else if (isValid)
						{
							// In this mode rows of every claim share one file, and invalid rows
							// are skipped as in upload mode.
							record.WriteToFile(recordType, outputFolder + "\\" + Path.GetFileNameWithoutExtension(csvFile) + ".598", false);
						}
					}

					//keep a copy of the processed file.
					if (bUpload)
					{
						// The processed copy is made only when validation produced at least one
						// row.
						string processedFolder = Configuration.Instance.UploadHistoryFolder + "\\Processed\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";
						if (!Directory.Exists(processedFolder))
							Directory.CreateDirectory(processedFolder);

						string processedFile = Path.GetFileNameWithoutExtension(csvFile) + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmss") + Path.GetExtension(csvFile);
						GenericFunctions.MoveXLFile(processedFolder, csvFile, processedFile);

						if (!oResult.LogString.Contains(processedFolder))
							oResult.LogString = oResult.LogString + "\r\nFile " + processedFile + " backed up to " + processedFolder;
					}
				}

				//step #6 save the errors.
				if (sbErrors.ToString() != string.Empty)
				{
					// The error file is the header line followed by the collected errors, saved
					// with the source file's extension.
					StringBuilder sbNAK = new StringBuilder();
					sbNAK.Append(arLines[0].ToString());
					sbNAK.AppendLine();
					sbNAK.Append(sbErrors.ToString());
					sbNAK.AppendLine();

					string errorFolder = Configuration.Instance.UploadHistoryFolder + "\\Errors\\" + DateTime.Now.ToString("yyyyMMdd") + "\\";
					if (!Directory.Exists(errorFolder))
						Directory.CreateDirectory(errorFolder);

					string errorFile = Path.GetFileNameWithoutExtension(csvFile) + "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + DateTime.Now.ToString("HHmmss") + Path.GetExtension(csvFile);
					File.WriteAllText(errorFolder + "\\" + errorFile, sbNAK.ToString());
					sbErrors = null;

					oResult.LogString = oResult.LogString + "\r\nErrors saved to " + errorFolder + "\\" + errorFile;
				}
				#endregion
			}
			catch (Exception ex)
			{
				// LogString is overwritten here, so earlier log lines from this run are lost.
				oResult.Success = false;
				oResult.LogString = ex.ToString();
			}
		}
	}
}
