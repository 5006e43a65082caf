using System;
using System.Data;
using System.IO;
using System.Text;

namespace Navigator.Common
{
    /// <summary>The GenericFunctions members the pieces call and none of them holds.</summary>
    public partial class GenericFunctions
    {
        /// <summary>Log lines are written and read back through Encrypt and Decrypt (Base64).</summary>
        public static string EncryptDecrypt(string Content, bool bEncrypt)
        {
            return bEncrypt ? Encrypt(Content) : Decrypt(Content);
        }

        /// <summary>The number in the log file name: one log file for each hour of the day.</summary>
        public static int GetLogFileIndex()
        {
            return DateTime.Now.Hour;
        }

        /// <summary>
        /// Moves the file, replacing a file of that name at the destination. A failure throws;
        /// strErrorMessage is the text the callers keep for it.
        /// </summary>
        private static void Move(string strSource, string strDestination, string strErrorMessage)
        {
            if (File.Exists(strDestination))
                File.Delete(strDestination);
            File.Move(strSource, strDestination);
        }

        /// <summary>A cell of a settings row as text; an empty cell gives "".</summary>
        public static string GetNavRowValue(object value)
        {
            return value == null || value == DBNull.Value ? string.Empty : value.ToString().Trim();
        }

        /// <summary>Whether a Y/N (or true/false, 1/0) settings cell is switched on.</summary>
        public static bool OptReqType(object value)
        {
            string text = GetNavRowValue(value).ToUpper();
            return text == "Y" || text == "YES" || text == "TRUE" || text == "1";
        }

        /// <summary>Writes one message to the log file.</summary>
        public static void WriteLog(string strMessage)
        {
            WriteLog(STPConstants.LogMessageType.Service.ToString(), null, null, null, null, strMessage);
        }

        public string GetAreaString(byte[] data)
        {
            return Encoding.ASCII.GetString(data);
        }

        public byte[] GetByteData(string data)
        {
            return Encoding.ASCII.GetBytes(data);
        }

        /// <summary>Puts the file in the upload folder, from which the Navigator uploads it.</summary>
        public void UploadFile(string strUploadFolder, string strFilePath)
        {
            GetFolderPath(strUploadFolder);
            File.Copy(strFilePath, Path.Combine(strUploadFolder, Path.GetFileName(strFilePath)), true);
        }
    }
}
