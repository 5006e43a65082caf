using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace Common
{
    /// <summary>Outcome of an unzip.</summary>
    public enum xcdError
    {
        xcdSuccessful,
        SUCCESS = xcdSuccessful,
        xcdFileNotFound,
        xcdNotAZipFile
    }

    /// <summary>Makes and unpacks zip files. Zip() puts the files queued with AddFilesToProcess
    /// into ZipFileName; UnZip() unpacks ZipFileName into UnZipFolderName and Extract() unpacks
    /// SourceFile into DestinationPath. With PreservePath false entries go by file name only.</summary>
    public class XCeedCompressor : IDisposable
    {
        private List<string> m_FilesToProcess = new List<string>();

        public XCeedCompressor()
        {
            PreservePath = true;
        }

        public string ZipFileName { get; set; }
        public string UnZipFolderName { get; set; }
        public string SourceFile { get; set; }
        public string DestinationPath { get; set; }
        public bool PreservePath { get; set; }

        public void AddFilesToProcess(string fileName)
        {
            m_FilesToProcess.Add(fileName);
        }

        /// <summary>Adds the queued files to ZipFileName, creating it if it is not there; an entry
        /// of the same name is replaced. The queue is kept.</summary>
        public void Zip()
        {
            using (ZipArchive archive = ZipFile.Open(ZipFileName, ZipArchiveMode.Update))
            {
                foreach (string file in m_FilesToProcess)
                {
                    string entryName = PreservePath ? file.Substring(Path.GetPathRoot(file).Length) : FileName(file);
                    entryName = entryName.Replace('\\', '/');
                    ZipArchiveEntry old = archive.GetEntry(entryName);
                    if (old != null)
                        old.Delete();
                    archive.CreateEntryFromFile(file, entryName);
                }
            }
        }

        public xcdError UnZip()
        {
            return Unpack(ZipFileName, UnZipFolderName, PreservePath);
        }

        public void Extract()
        {
            xcdError error = Unpack(SourceFile, DestinationPath, true);
            if (error != xcdError.xcdSuccessful)
                throw new IOException(error + ": " + SourceFile);
        }

        public void Dispose()
        {
            m_FilesToProcess.Clear();
        }

        private static xcdError Unpack(string zipFile, string folder, bool preservePath)
        {
            if (!File.Exists(zipFile))
                return xcdError.xcdFileNotFound;
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(zipFile))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string name = preservePath ? entry.FullName.Replace('\\', '/') : FileName(entry.FullName);
                        string target = Path.Combine(folder, name);
                        if (name.EndsWith("/") || name.Length == 0)
                        {
                            Directory.CreateDirectory(target);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                    }
                }
            }
            catch (InvalidDataException)
            {
                return xcdError.xcdNotAZipFile;
            }
            return xcdError.xcdSuccessful;
        }

        // The file name after the last separator of either kind.
        private static string FileName(string path)
        {
            return path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }
    }
}
