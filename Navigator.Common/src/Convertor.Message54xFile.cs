/*
 * Converts a delimited input file into 54x record files. When headerLength is 31, each line is
 * first widened with an inserted column, and then all lines are parsed by ConvertCsvToArrayMCXNew
 * into a CsvIsoDS table. Each keyed row, after AdjustLine when filtering is licensed and enabled,
 * becomes a Record54x. In upload mode it goes to a per-key file; otherwise it goes to one file
 * named after the input. Keyless rows, parse errors and filtered lines are saved separately under
 * the input's first line as header. Results accumulate in oResult.Message, and any exception sets
 * Success to false and replaces Message.
 */
using System;
using System.Text;
using Common;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Navigator.Common
{
	public partial class Convertor
	{
		#region Create54xFile

		#region Comentarios
		///-----------------------------------------------------------------------------
		/// <summary>
		/// Convierte un archivo C21x en 54x.
		/// </summary>
		/// <param name="csvFile">archivo original</param>
		/// <param name="oResult">Resultado de la operación</param>
		/// <param name="bUpload"></param>
		/// <param name="headerLength"></param>
		///-----------------------------------------------------------------------------
		#endregion
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Create54xFile(string csvFile, ref OperationResult oResult, bool bUpload, int headerLength)
		{
			// Every exception ends in the catch below, including the one thrown for a filtered-out
			// line, so callers learn of failure only through oResult.
			try
			{
				CsvIsoDS csv;
				StringBuilder filteredLines = new StringBuilder();
				// The lines array is reused throughout: lines[0] serves as the header for the
				// unmatched, error and filtered outputs.
				string[] lines = File.ReadAllLines(csvFile);

				// Inserta el campo adicional en la posición de la columna 29
				if (headerLength == 31)
				{
					string separator = "";
					int maxColumns = 29;
					// Scans each line for up to 29 separator matches, and on the 29th steps
					// position one past it, so the insert lands after that separator.
					for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
					{
						int column = 1;
						int position = -1;
						string line = lines[lineIndex];
						while (column <= maxColumns)
						{
							if ((position = line.IndexOf(separator, position + 1)) == -1)
								break;
							if (column == maxColumns)
							{
								position++;
								break;
							}
							column++;
						}

						// The first line is treated as the header and gets only the literal
						// insert, while data lines get their own trimmed field 16 copied into the
						// new column.
						if (lineIndex == 0)
						{
							lines[lineIndex] = lines[lineIndex].Substring(0, position) + "" + lines[lineIndex].Substring(position);
						}
						else
						{
							// GetFields splits the unmodified line, so index 16 refers to the
							// pre-insert layout. A line with fewer than 17 fields throws here,
							// which the catch turns into a failed result.
							string[] fields = GetFields(lines[lineIndex]);
							lines[lineIndex] = lines[lineIndex].Substring(0, position) + fields[16].Trim() + "" + lines[lineIndex].Substring(position);
						}
					}
				}

				string outputFolder;
				// Upload mode writes into the configured upload folder, and otherwise into a
				// time-based subfolder of the output path.
				if (bUpload)
					outputFolder = Configuration.Instance.UploadFolder;
				else
					outputFolder = Configuration.Instance.OutputFolderPath + "" + DateTime.Now.ToString("") + "";

				if (!Directory.Exists(outputFolder))
					Directory.CreateDirectory(outputFolder);

				StringBuilder errors = new StringBuilder();
				// ConvertCsvToArrayMCXNew parses the lines after the column insert, so with headerLength 31 it
				// sees the widened layout.
				csv = ConvertCsvToArrayMCXNew(Array.ConvertAll(lines, GetFields), ref oResult, ref errors, true, Path.GetFileNameWithoutExtension(csvFile));

				// On parse failure, upload mode moves the source into a timestamped history
				// location. Both modes return here, before any parse errors are saved.
				if (!oResult.Success)
				{
					if (bUpload)
					{
						string failedFolder = Configuration.Instance.UploadHistoryFolder + "" + DateTime.Now.ToString("") + "";
						if (!Directory.Exists(failedFolder))
							Directory.CreateDirectory(failedFolder);

						string failedFile = string.Concat(new string[] { Path.GetFileNameWithoutExtension(csvFile), "", DateTime.Now.ToString(""), "", DateTime.Now.ToString(""), Path.GetExtension(csvFile) });
						GenericFunctions.MoveXLFile(failedFolder, csvFile, failedFile);

						// This check keeps the folder from being appended to the message more than
						// once.
						if (!oResult.Message.Contains(failedFolder))
						{
							oResult.Message = string.Concat(new string[] { oResult.Message, "", csvFile, "", failedFolder });
							oResult.Message = oResult.Message + "" + failedFolder + failedFile;
						}
					}
					return;
				}

				if (csv.CsvIso.Rows.Count > 0)
				{
					// counters keeps a running row count per key. outputFiles fixes each key's
					// file name at its first occurrence, so all rows of that key share one file
					// even if the clock moves during the loop.
					Hashtable counters = new Hashtable();
					Hashtable outputFiles = new Hashtable();

					for (int rowIndex = 0; rowIndex < csv.CsvIso.Rows.Count; rowIndex++)
					{
						CsvIsoDS.CsvIsoRow row = (CsvIsoDS.CsvIsoRow)csv.CsvIso.Rows[rowIndex];
						bool isValid = row.IsValid;
						int recordType = row.RecordType;

						// Registros sin clave: se guardan aparte con el encabezado
						if (row.Key == "")
						{
							// Keyless rows are appended to a file beside the executable, named
							// like the input, and the header is written only when that file is
							// new. In non-upload mode these rows are dropped.
							if (bUpload)
							{
								string unmatchedFile = Application.StartupPath + "" + Path.GetFileName(csvFile);
								bool newFile = false;
								if (!File.Exists(unmatchedFile))
									newFile = true;

								// Opening in Append mode creates the file if it is missing;
								// newFile was captured before this, so the header decision is
								// unaffected.
								FileStream stream = new FileStream(unmatchedFile, FileMode.Append, FileAccess.Write, FileShare.None);
								stream.Close();

								StreamWriter writer = File.AppendText(unmatchedFile);
								if (newFile)
									writer.WriteLine(lines[0]);
								writer.WriteLine(row.Line);
								writer.Close();
							}
							continue;
						}

						if (!counters.ContainsKey(row.Key))
						{
							counters.Add(row.Key, 1);
							outputFiles.Add(row.Key, row.Key + "" + DateTime.Now.ToString("") + "");
						}
						else
						{
							counters[row.Key] = Convert.ToInt32(counters[row.Key]) + 1;
						}

						// AdjustLine rewrites the row before it becomes a record, so both the
						// written record and the filtered log use the adjusted text. An empty
						// result moves the whole source file to history and aborts the run.
						if (LicenseConstants.Instance.IsFilterLicensed && (Configuration.Instance.FilterRecords || Configuration.Instance.FilterRecordsOnLoad))
						{
							row.Line = AdjustLine(row.Line);
							if (row.Line == "")
							{
								string rejectedFolder = Configuration.Instance.UploadHistoryFolder + "" + DateTime.Now.ToString("") + "";
								GenericFunctions.MoveXLFile(rejectedFolder, csvFile, Path.GetFileName(csvFile));
								throw new Exception(string.Concat(new string[] { "", Environment.NewLine, csvFile, "", rejectedFolder, "" }));
							}

							filteredLines.Append(row.Line);
							filteredLines.AppendLine();
						}

						string outputFile = Convert.ToString(outputFiles[row.Key]);
						// The fields are re-split from row.Line, which may have been replaced by
						// AdjustLine above.
						Record54x record = new Record54x(GetFields(row.Line));

						// Only valid rows are written, although invalid ones still count toward
						// their key and the filtered log.
						if (bUpload)
						{
							if (isValid)
							{
								record.Write(recordType, outputFolder + "" + outputFile, false, headerLength);
								if (!oResult.Message.Contains(outputFile))
									oResult.Message = oResult.Message + "" + outputFile;
								// Maps each output file name back to its source path; later rows
								// of the same key store the same value.
								CSVDetailHash.Instance.CSVDetailsHash[outputFile] = csvFile;
							}
						}
						else if (isValid)
						{
							record.Write(recordType, outputFolder + Path.GetFileNameWithoutExtension(csvFile) + "", false, headerLength);
						}
					}

					// Upload mode moves the source into history only when the table had at least
					// one row.
					if (bUpload)
					{
						string processedFolder = Configuration.Instance.UploadHistoryFolder + "" + DateTime.Now.ToString("") + "";
						if (!Directory.Exists(processedFolder))
							Directory.CreateDirectory(processedFolder);

						string processedFile = string.Concat(new string[] { Path.GetFileNameWithoutExtension(csvFile), "", DateTime.Now.ToString(""), "", DateTime.Now.ToString(""), Path.GetExtension(csvFile) });
						GenericFunctions.MoveXLFile(processedFolder, csvFile, processedFile);

						if (!oResult.Message.Contains(processedFolder))
							oResult.Message = string.Concat(new string[] { oResult.Message, "", processedFile, "", processedFolder });
					}
				}

				// Errores de lectura: se guardan con el encabezado del archivo
				if (errors.ToString() != string.Empty)
				{
					// Parse errors collected by ConvertCsvToArrayMCXNew are saved with the header
					// in front, even when rows were written successfully.
					StringBuilder errorText = new StringBuilder();
					errorText.Append(lines[0]);
					errorText.AppendLine();
					errorText.Append(errors.ToString());
					errorText.AppendLine();

					string errorFolder = Configuration.Instance.UploadHistoryFolder + "" + DateTime.Now.ToString("") + "";
					if (!Directory.Exists(errorFolder))
						Directory.CreateDirectory(errorFolder);

					string errorFile = string.Concat(new string[] { Path.GetFileNameWithoutExtension(csvFile), "", DateTime.Now.ToString(""), "", DateTime.Now.ToString(""), Path.GetExtension(csvFile) });
					File.WriteAllText(errorFolder + "" + errorFile, errorText.ToString());

					oResult.Message = string.Concat(new string[] { oResult.Message, "", errorFolder, "", errorFile });
				}

				// Líneas filtradas: se guardan con el encabezado del archivo
				if (LicenseConstants.Instance.IsFilterLicensed && (Configuration.Instance.FilterRecords || Configuration.Instance.FilterRecordsOnLoad)
					&& filteredLines.ToString() != string.Empty)
				{
					// The filtered log is written only when at least one row passed through
					// AdjustLine.
					StringBuilder filteredText = new StringBuilder();
					filteredText.Append(lines[0]);
					filteredText.AppendLine();
					filteredText.Append(filteredLines.ToString());
					filteredText.AppendLine();

					string filteredFolder = Configuration.Instance.UploadHistoryFolder + "" + DateTime.Now.ToString("") + "";
					if (!Directory.Exists(filteredFolder))
						Directory.CreateDirectory(filteredFolder);

					string filteredFile = string.Concat(new string[] { Path.GetFileNameWithoutExtension(csvFile), "", DateTime.Now.ToString(""), "", DateTime.Now.ToString(""), Path.GetExtension(csvFile) });
					File.WriteAllText(filteredFolder + "" + filteredFile, filteredText.ToString());

					oResult.Message = string.Concat(new string[] { oResult.Message, "", filteredFolder, "", filteredFile });
				}
			}
			catch (Exception ex)
			{
				// Message is overwritten here, so any file names accumulated earlier are lost.
				oResult.Success = false;
				oResult.Message = ex.Message;
			}
		}
		#endregion
	}
}
