using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Common;
using DataTypes;
using Navigator.Common;

namespace Navigator.UI
{
    /// <summary>
    /// Signs the files of the Sign File grid with the certificate whose serial number is
    /// configured. Each data file is written to the output folder under the chosen extension with
    /// its detached signature beside it (GetDownloadSignatureFilePath). A zip input is unpacked,
    /// its files signed, and the results packed into "&lt;zip name&gt;_Signed.zip". The rows of the
    /// table passed in get their Message Status and Action Status; Obj holds the table of results.
    /// </summary>
    public class Signer
    {
        private bool m_Zip;
        private bool m_Split;
        private string m_Extension;

        public Signer(bool zip, bool split, string extension)
        {
            m_Zip = zip;
            m_Split = split;
            m_Extension = extension;
        }

        public IOperationResult Sign(DataTable files, string outputPath, Manager manager)
        {
            OperationResult result = new OperationResult(true);
            // Zip rows report every file they held plus the zip itself; plain rows report in the
            // table that was passed in.
            DataTable details = files.Clone();
            details.PrimaryKey = null;
            details.Columns["Action Status"].DataType = typeof(int);
            foreach (DataRow row in files.Rows)
            {
                string fileName = row["File Name"].ToString();
                string message;
                bool signed;
                try
                {
                    if (Path.GetExtension(fileName).ToUpper() == ".ZIP")
                    {
                        signed = SignZip(fileName, outputPath, details, out message);
                    }
                    else
                    {
                        List<string> written = new List<string>();
                        signed = SignData(Path.GetFileNameWithoutExtension(fileName), GenericFunctions.ReadFileData(fileName), outputPath, written, out message);
                        if (signed && m_Zip)
                        {
                            ZipFiles(written, Path.Combine(outputPath, Path.GetFileNameWithoutExtension(fileName) + "_Signed.zip"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be read, split or written fails alone.
                    signed = false;
                    message = ex.Message;
                }
                row["Message Status"] = message;
                row["Action Status"] = signed ? StatusFlag.Processed : StatusFlag.Failed;
                if (!signed)
                {
                    result.Success = false;
                    result.Message = message;
                    LogsMessage logsMessage = new LogsMessage();
                    logsMessage.DisplayMessage = fileName + " - " + message;
                    manager.LogsAddedMethod(null, new UsableEventArgs(logsMessage));
                }
                details.Rows.Add(fileName, message, (int)(signed ? StatusFlag.Processed : StatusFlag.Failed));
            }
            result.Obj = details;
            return result;
        }

        /// <summary>
        /// Signs each .txt/.iso file of the zip (signature files are left out) and packs the signed
        /// set into &lt;output&gt;\&lt;zip name&gt;_Signed.zip. A row is added to details for each file.
        /// </summary>
        private bool SignZip(string zipFile, string outputPath, DataTable details, out string message)
        {
            string unzipFolder = Path.Combine(Path.GetTempPath(), "Signer_" + Guid.NewGuid().ToString("N"));
            string signedFolder = Path.Combine(unzipFolder, "Signed");
            Directory.CreateDirectory(signedFolder);
            try
            {
                XCeedCompressor compressor = new XCeedCompressor();
                compressor.ZipFileName = zipFile;
                compressor.UnZipFolderName = unzipFolder;
                compressor.PreservePath = false;
                compressor.UnZip();
                List<string> written = new List<string>();
                bool allSigned = true;
                foreach (string file in Directory.GetFiles(unzipFolder))
                {
                    if (file.Contains("_Signature"))
                    {
                        continue;
                    }
                    string fileMessage;
                    bool signed = SignData(Path.GetFileNameWithoutExtension(file), GenericFunctions.ReadFileData(file), signedFolder, written, out fileMessage);
                    details.Rows.Add(file, fileMessage, (int)(signed ? StatusFlag.Processed : StatusFlag.Failed));
                    allSigned &= signed;
                }
                if (written.Count == 0 || !allSigned)
                {
                    message = written.Count == 0 && allSigned ? "Zip file holds no file to sign" : "Signing failed for file(s) in the zip";
                    return false;
                }
                ZipFiles(written, Path.Combine(outputPath, Path.GetFileNameWithoutExtension(zipFile) + "_Signed.zip"));
                message = "File signed successfully";
                return true;
            }
            finally
            {
                Directory.Delete(unzipFolder, true);
            }
        }

        /// <summary>
        /// Writes the content (or, when splitting, each group of up to 50 messages of one kind) as
        /// &lt;name&gt;[_key[_n]]&lt;extension&gt; with its signature file, adding both paths to written.
        /// </summary>
        private bool SignData(string name, string content, string outputPath, List<string> written, out string message)
        {
            Dictionary<string, string> parts = new Dictionary<string, string>();
            if (m_Split)
            {
                foreach (KeyValuePair<string, List<MessageBase>> messages in Convertor.SpilFiles(content, false))
                {
                    for (int i = 0; i < messages.Value.Count; i += 50)
                    {
                        string text = string.Empty;
                        for (int j = i; j < messages.Value.Count && j < i + 50; j++)
                        {
                            text += messages.Value[j].FileContent + Environment.NewLine;
                        }
                        parts.Add(name + "_" + messages.Key + (i > 0 ? "_" + (i / 50) : string.Empty), text);
                    }
                }
            }
            else
            {
                parts.Add(name, content);
            }
            foreach (KeyValuePair<string, string> part in parts)
            {
                string signature = string.Empty;
                message = VerifySignature.SignFile(part.Value, Configuration.Instance.SerialNo, ref signature);
                if (message != "Success")
                {
                    return false;
                }
                string dataFile = Path.Combine(outputPath, part.Key + m_Extension);
                string signatureFile = GenericFunctions.GetDownloadSignatureFilePath(dataFile);
                GenericFunctions.WriteFileData(dataFile, part.Value);
                GenericFunctions.WriteFileData(signatureFile, signature);
                written.Add(dataFile);
                written.Add(signatureFile);
            }
            message = "File signed successfully";
            return true;
        }

        /// <summary>
        /// Packs the files into zipFile and removes the loose copies.
        /// </summary>
        private void ZipFiles(List<string> written, string zipFile)
        {
            XCeedCompressor compressor = new XCeedCompressor();
            compressor.ZipFileName = zipFile;
            compressor.PreservePath = false;
            foreach (string file in written)
            {
                compressor.AddFilesToProcess(file);
            }
            compressor.Zip();
            compressor.Dispose();
            foreach (string file in written)
            {
                File.Delete(file);
            }
        }
    }
}
