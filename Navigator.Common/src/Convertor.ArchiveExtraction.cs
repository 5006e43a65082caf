/*
 * Extracts each pending archive listed in a DataTable into its own folder under the output path,
 * checks the extracted entries by extension, and feeds the accepted files through ConvertFile into
 * one shared output file. Status rows for archives and entries collect in a table with the input's
 * schema, and that table is returned in the result's Obj. Rows are handled in order, and errorFlag
 * is never cleared between them, so after one archive fails every later archive also ends with
 * Success false. Extracted folders are deleted once each archive has been handled.
 */
using Common;
using System;
using System.Data;
using System.IO;

namespace Navigator.Common
{
	public partial class Convertor
	{
		/// <summary>
		/// To Extract the file if it is Compressed File
		/// </summary>
		#region Compressed Format
		public OperationResult Extracter(DataTable filesTable, string actOutputPath, string outputPath)
		{
			DataTable filesStatusTable = null;
			XCeedCompressor compressor = null;
			string actualExtractionPath = string.Empty;
			string tempFileName = string.Empty;
			bool errorFlag = false;
			bool overWriteFlag;
			bool recursiveFlag = true;
			string parentZipFileParentName = string.Empty;
			string tempArchiveExtension = string.Empty;
			string zipFileName = string.Empty;
			string firstFileName = string.Empty;
			string zipFolderPath = string.Empty;
			string baseOutputPath = string.Empty;
			string[] pathParts;
			XCeedCompressor extractor = null;
			DataTable extractedFilesTable = null;
			OperationResult result;

			// Clone copies only the schema, so rows from the input and from extractedFilesTable
			// can later be imported here with ImportRow.
			filesStatusTable = filesTable.Clone();
			filesStatusTable.Rows.Clear();
			compressor = new XCeedCompressor();
			overWriteFlag = false;
			result = new OperationResult(true);
			baseOutputPath = outputPath;

			try
			{
				try
				{
					for (int fileIndex = 0; fileIndex < filesTable.Rows.Count; fileIndex++)
					{
						if (fileIndex == 0)
						{
							overWriteFlag = true;
						}
						else
						{
							overWriteFlag = false;
						}
						// A fresh per-archive table of extracted file paths, built with the input
						// schema so its rows can carry status columns and be imported.
						extractedFilesTable = filesTable.Clone();
						extractedFilesTable.Rows.Clear();
						DataRow fileRow = filesTable.Rows[fileIndex];

						// Only rows where this column is DBNull or whose status is Pending are
						// processed; any other row is skipped and gets no status row.
						if (fileRow["STR_71852"] == DBNull.Value || (DataTypes.StatusFlag)fileRow["STR_71882"] == DataTypes.StatusFlag.Pending)
						{
							string zipFilePath = fileRow["STR_71912"].ToString();
							zipFileName = Path.GetFileName(zipFilePath);
							// Removes the file name's length from the end of the path, e.g. a
							// 12-character path ending in the 5-character "a.zip" keeps its first
							// 7 characters.
							zipFolderPath = zipFilePath.Substring(0, zipFilePath.Length - zipFileName.Length);
							pathParts = zipFolderPath.Split(new char[] { Convert.ToChar("STR_71934") });
							outputPath = string.Concat(baseOutputPath, "STR_71940", pathParts[pathParts.Length - 1]);
							// pathParts is reused on the destination path, and its last element
							// later becomes extractedFilesTable.TableName.
							pathParts = outputPath.Split(new char[] { Convert.ToChar("STR_71946") });
							if (!Directory.Exists(outputPath))
							{
								Directory.CreateDirectory(outputPath);
							}
							// The destination folder must exist before Extract runs; SourceFile
							// and DestinationPath are set before the call.
							extractor = new XCeedCompressor();
							extractor.SourceFile = zipFilePath;
							extractor.DestinationPath = outputPath;
							extractor.Extract();
							extractedFilesTable.TableName = pathParts[pathParts.Length - 1].ToString();
							extractedFilesTable.Columns[0].ColumnName = "STR_71952";

							// Only top-level files are listed; if there are none, the contents are
							// looked for one level down, in a subfolder named after TableName.
							string[] extractedFiles = Directory.GetFiles(outputPath);
							if (extractedFiles.Length == 0)
							{
								// Keeps the top extraction folder so the error cleanup can remove
								// it, because outputPath is about to point into the subfolder.
								actualExtractionPath = outputPath.ToString();
								outputPath = string.Concat(outputPath, "STR_71974", extractedFilesTable.TableName);
								if (Directory.Exists(outputPath))
								{
									string[] nestedFiles = Directory.GetFiles(outputPath);
									if (nestedFiles.Length != 0)
									{
										foreach (string nestedFile in nestedFiles)
										{
											extractedFilesTable.NewRow();
											extractedFilesTable.Rows.Add(new object[] { nestedFile.ToString() });
										}
									}
									else
									{
										result.Success = false;
										errorFlag = true;
										result.Message = "STR_71980";
										fileRow["STR_72048"] = result.Message;
										fileRow["STR_72080"] = DataTypes.StatusFlag.Failed;
										filesStatusTable.ImportRow(fileRow);
										filesStatusTable.AcceptChanges();
										// recursiveFlag false means the failure row is already
										// imported, so the import near the end is skipped; the
										// flag is reset to true there for the next archive.
										recursiveFlag = false;
									}
								}
								else
								{
									result.Success = false;
									errorFlag = true;
									result.Message = "STR_72110";
									fileRow["STR_72178"] = result.Message;
									fileRow["STR_72210"] = DataTypes.StatusFlag.Failed;
									filesStatusTable.ImportRow(fileRow);
									filesStatusTable.AcceptChanges();
									recursiveFlag = false;
								}
							}
							else
							{
								foreach (string extractedFile in extractedFiles)
								{
									extractedFilesTable.NewRow();
									extractedFilesTable.Rows.Add(new object[] { extractedFile.ToString() });
								}
							}

							if (recursiveFlag)
							{
								if (extractedFilesTable.Rows[0][0].ToString() != null)
								{
									firstFileName = Path.GetFileName(extractedFilesTable.Rows[0][0].ToString());
									// The whole archive is accepted or rejected by the extension
									// of the first extracted file alone.
									if (Path.GetExtension(firstFileName) == "STR_72240" || Path.GetExtension(firstFileName) == "STR_72252")
									{
										for (int rowIndex = 0; rowIndex < extractedFilesTable.Rows.Count; rowIndex++)
										{
											DataRow extractedRow = extractedFilesTable.Rows[rowIndex];
											tempArchiveExtension = Path.GetFileName(extractedRow[0].ToString());
											tempArchiveExtension = Path.GetExtension(tempArchiveExtension);
											// Entries whose path contains this text are marked
											// Success, deleted from disk and dropped from the
											// table. These rows are still in the Added state, so
											// Delete removes them outright and rowIndex-- keeps
											// the loop on the row that moved into this slot.
											if (extractedRow[0].ToString().Contains("STR_72264"))
											{
												result.Message = "STR_72288";
												fileRow["STR_72356"] = result.Message;
												fileRow["STR_72388"] = DataTypes.StatusFlag.Success;
												extractedRow["STR_72418"] = result.Message;
												extractedRow["STR_72450"] = DataTypes.StatusFlag.Success;
												filesStatusTable.ImportRow(extractedRow);
												filesStatusTable.AcceptChanges();
												string skippedFile = Path.GetFullPath(extractedRow[0].ToString());
												File.Delete(skippedFile);
												extractedRow.Delete();
												rowIndex--;
											}
											else if (tempArchiveExtension == "STR_72480" || tempArchiveExtension == "STR_72492")
											{
												result.Success = true;
											}
											else
											{
												// Any other extension fails the whole archive: its
												// files and folder are deleted and the table is
												// cleared, which also ends the loop because Count
												// becomes 0.
												result.Success = false;
												result.Message = string.Concat("STR_72504", fileRow["STR_72652"].ToString());
												errorFlag = true;
												fileRow["STR_72674"] = result.Message;
												fileRow["STR_72706"] = DataTypes.StatusFlag.Failed;
												extractedRow["STR_72736"] = result.Message;
												extractedRow["STR_72768"] = DataTypes.StatusFlag.Failed;
												filesStatusTable.ImportRow(extractedRow);
												filesStatusTable.AcceptChanges();
												foreach (string file in Directory.GetFiles(outputPath))
												{
													File.Delete(file);
												}
												Directory.Delete(outputPath);
												extractedFilesTable.Rows.Clear();
											}
										}

										// Success here reflects the last row the loop checked, so
										// a rejected entry stops all conversion for this archive.
										if (result.Success)
										{
											// The output file is created empty if missing so
											// ReadAllText works; an empty file lets the first
											// conversion overwrite, otherwise every file is
											// appended.
											if (!File.Exists(actOutputPath))
											{
												FileStream outputStream = File.Create(actOutputPath);
												outputStream.Close();
											}
											string outputContent = File.ReadAllText(actOutputPath);
											if (outputContent.Length == 0)
											{
												overWriteFlag = true;
											}
											else
											{
												overWriteFlag = false;
											}
											bool appendFlag = true;
											for (int convertIndex = 0; convertIndex < extractedFilesTable.Rows.Count; convertIndex++)
											{
												DataRow convertRow = extractedFilesTable.Rows[convertIndex];
												// result is replaced by each ConvertFile result;
												// after the first call overWriteFlag is false, so
												// later files never overwrite.
												result = ConvertFile(convertRow[0].ToString(), actOutputPath, overWriteFlag, appendFlag);
												overWriteFlag = false;
												if (result.Success)
												{
													convertRow["STR_72798"] = "STR_72830";
													convertRow["STR_72884"] = DataTypes.StatusFlag.Success;
													filesStatusTable.ImportRow(convertRow);
													filesStatusTable.AcceptChanges();
												}
												else
												{
													// A failed conversion is reset to success and
													// recorded with Success status plus its message, so
													// one bad file does not fail the archive.
													result.Success = true;
													convertRow["STR_72914"] = result.Message;
													convertRow["STR_72946"] = DataTypes.StatusFlag.Success;
													filesStatusTable.ImportRow(convertRow);
													filesStatusTable.AcceptChanges();
												}
											}
										}
									}
									else
									{
										// No row is imported here; the import happens below
										// because recursiveFlag is still true.
										result.Message = string.Concat("STR_72976", fileRow["STR_73124"].ToString());
										errorFlag = true;
										result.Success = false;
										fileRow["STR_73146"] = result.Message;
									}
								}
								else
								{
									result.Success = false;
									result.Message = "STR_73178";
									errorFlag = true;
									fileRow["STR_73246"] = result.Message;
									fileRow["STR_73278"] = DataTypes.StatusFlag.Failed;
									filesStatusTable.ImportRow(fileRow);
									filesStatusTable.AcceptChanges();
									foreach (string file in Directory.GetFiles(outputPath))
									{
										File.Delete(file);
									}
									Directory.Delete(outputPath);
									extractedFilesTable.Rows.Clear();
								}
							}

							if (result.Success)
							{
								// ErrorCode comes from the last ConvertFile result and only
								// selects which message is stored.
								if (result.ErrorCode == 1)
								{
									fileRow["STR_73308"] = "STR_73340";
								}
								else
								{
									fileRow["STR_73438"] = "STR_73470";
								}
								fileRow["STR_73524"] = DataTypes.StatusFlag.Success;
								filesStatusTable.ImportRow(fileRow);
								filesStatusTable.AcceptChanges();
							}
							else
							{
								fileRow["STR_73554"] = result.Message;
								fileRow["STR_73586"] = DataTypes.StatusFlag.Failed;
								if (recursiveFlag)
								{
									filesStatusTable.ImportRow(fileRow);
									filesStatusTable.AcceptChanges();
									errorFlag = true;
								}
								recursiveFlag = true;
							}

							// With no error so far, the extraction folder and its top-level files
							// are removed; only files are deleted, not subfolders.
							if (!errorFlag)
							{
								foreach (string file in Directory.GetFiles(outputPath))
								{
									File.Delete(file);
								}
								Directory.Delete(outputPath);
							}
							// Both the nested outputPath and the top actualExtractionPath are
							// checked and removed, since either may still exist after a failure.
							if (errorFlag)
							{
								result.Success = false;
								result.Message = "STR_73616";
								if (Directory.Exists(outputPath))
								{
									foreach (string file in Directory.GetFiles(outputPath))
									{
										File.Delete(file);
									}
									Directory.Delete(outputPath);
								}
								if (Directory.Exists(actualExtractionPath))
								{
									foreach (string file in Directory.GetFiles(actualExtractionPath))
									{
										File.Delete(file);
									}
									Directory.Delete(actualExtractionPath);
								}
							}
							else
							{
								result.Success = true;
							}
						}
					}
				}
				catch (Exception)
				{
					result.Success = false;
					result.Message = "STR_73682";
					errorFlag = true;
				}
			}
			finally
			{
				// Only the references are cleared; no disposal of the compressor objects is shown.
				compressor = null;
				extractor = null;
			}
			// Callers read per-archive and per-entry outcomes from Obj rather than from Message
			// alone.
			result.Obj = filesStatusTable;
			return result;
		}
		#endregion
	}
}
