/*
 * Static helpers for a desktop program: file reads and writes, an encrypted append-only log, path
 * and file-name handling, Base64 encoding through CAPICOM, and license and sender checks.
 * ApplicationPath must be set before WriteLog runs, because it is the root of every log path.
 * WriteLog builds a dated folder and file, then passes the line to WriteFileAppend with encryption
 * on. ReadFile reverses this by decrypting the file one line at a time. License values come from
 * LicenseConstants.Instance, which supplies the display title for log folders and the sender list
 * for IsValidSender.
 */
using System;
using System.Linq;
using CAPICOM;
using System.Data;
using System.Globalization;
using System.Management;
using System.IO;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Navigator.Common
{
    public partial class GenericFunctions
    {
        /// <summary>
        /// Each constant's value is exactly its own identifier written as text, so a key name is
        /// spelled only once.
        /// </summary>
        private const string LicenseInfo = "LicenseInfo";
        private const string SenderInfo = "SenderInfo";
        private const string MsgTypes = "MsgTypes";
        private const string SegmentType = "SegmentType";
        private const string SerialNumber = "SerialNumber";
        private const string EntityCode = "EntityCode";
        private const string STPGateCode = "STPGateCode";
        private const string EntityType = "EntityType";
        private const string LoginID = "LoginID";
        private const string Password = "Password";
        private const string NoOfSenders = "NoOfSenders";
        private const string UploadURL = "UploadURL";
        private const string UploadTimer = "UploadTimer";
        private const string DisplayTitle = "DisplayTitle";
        private const string DownloadTimer = "DownloadTimer";
        private const string ZipUploadURL = "ZipUploadURL";
        private const string LoginURL = "LoginURL";
        private const string DownloadURL = "DownloadURL";
        private const string DownloadInboxURL = "DownloadInboxURL";
        private const string Download59854XURL = "Download59854XURL";
        private const string IssueDate = "IssueDate";
        private const string ExpiryDate = "ExpiryDate";
        private const string SubscribedFuncionality = "SubscribedFuncionality";
        private const string ParentCaller = "ParentCaller";
        private const string SebiRegNo = "SebiRegNo";
        private const string UploadStatusURL = "UploadStatusURL";
        private const string MaxFileSize = "MaxFileSize";
        private const string EnableLogs = "EnableLogs";
        private const string IsObreTro = "IsObreTro";
        private const string IsTORRELIACust = "IsTORRELIACust";
        private const string IsNumericProxy = "IsNumericProxy";
        private const string CSV515 = "CSV515";
        private const string CSV598 = "CSV598";
        private const string MSG515 = "MSG515";
        private const string MSG598 = "MSG598";
        private const string OTHRPRTY = "OTHRPRTY";
       
        /// <summary>
        /// Created eagerly when the type is first used. The private constructor keeps other classes
        /// from making their own instances.
        /// </summary>
        public static GenericFunctions Instance = new GenericFunctions();

        private static string m_ApplicationPath;

        private static DataSet m_XmlDataSet;

        private static DataSet m_ConfigDataSet;

        [MethodImpl(MethodImplOptions.NoInlining)]        
        private GenericFunctions()
        {            
        }

        /// <summary>
        /// Static backing storage, shared by every caller. WriteLog puts it first in the log folder
        /// path, and string.Concat treats a null value as empty, so an unset path makes the log
        /// folder start at the next piece.
        /// </summary>
        public static string ApplicationPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return m_ApplicationPath; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { m_ApplicationPath = value; }
        }

        /// <summary>
        /// Returns the text before the first closing brace, upper-cased, or an empty string when
        /// there is no brace. With "ab}cd}" the split gives "ab" and "cd", so the result is "AB".
        /// Because empty entries are removed, "}}x}" also yields "X". A null header throws before
        /// the check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static string GetMessageType(string HeaderText)
        {
            string MessageType;
            string[] Elements;
            char[] Separator;

            MessageType = string.Empty;
            if (HeaderText.Contains("}"))
            {
                Separator = new char[] { '}' };
                Elements = HeaderText.Split(Separator, StringSplitOptions.RemoveEmptyEntries);
                MessageType = Elements[0].ToUpper();
            }
            return MessageType;         
        }
        
        /// <summary>
        /// Reads a whole file as one string. FileShare.Read lets other readers open the file
        /// meanwhile but refuses writers. Any failure is rethrown to the caller, so the empty
        /// initial value is never returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        #region Member Functions
        public static string ReadFileData(string strFilePath)
        {
            FileStream ojFileStream = null;
            StreamReader ojStreamReader;
            string strData = "";

            ojStreamReader = null;
            
            try
            {
                ojStreamReader = null;
                ojFileStream = new FileStream(strFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                ojStreamReader = new StreamReader(ojFileStream);
                strData = ojStreamReader.ReadToEnd();
            }
            catch (FileNotFoundException fnfex)
            {
                throw fnfex;
            }
            catch (Exception ex)
            {
                throw ex;
            }            
            finally
            {
                // Closing the reader also closes its stream, so the following Close on the stream
                // has no further effect. It still matters when the reader was never created.
                if (ojStreamReader != null)
                {
                    ojStreamReader.Close();
                    ojStreamReader = null;
                }

                if (ojFileStream != null)
                {
                    ojFileStream.Close();
                    ojFileStream = null;
                }
            }
            return strData;
        }

        /// <summary>
        /// Overwrites or creates the file, first creating a missing parent directory. The result is
        /// true on success; failures arrive as exceptions, never as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteFileData(string strFilePath, string strWriteData)
        {
            FileStream ojFileStream;
            StreamWriter ojStreamWriter;
            bool retValue;

            ojStreamWriter = null;
            ojFileStream = null;

            try
            {
                FileInfo objFileInfo = new FileInfo(strFilePath);
                if (!Directory.Exists(objFileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(objFileInfo.DirectoryName);
                }                
                // FileMode.Create truncates an existing file. FileShare.ReadWrite lets other
                // handles read or write it while this one is open.
                ojFileStream = new FileStream(strFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                ojStreamWriter = new StreamWriter(ojFileStream);
                ojStreamWriter.Write(strWriteData);
                ojStreamWriter.Flush();
                retValue = true;
                return retValue;
            }
            catch (FileNotFoundException fnfex)
            {
                throw fnfex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                if (ojStreamWriter != null)
                {
                    ojStreamWriter.Close();
                    ojStreamWriter = null;
                }

                if (ojFileStream != null)
                {
                    ojFileStream.Close();
                    ojFileStream = null;
                }
            }
        }

        /// <summary>
        /// Appends one encrypted line to the current log file. Null module, class or method names
        /// add nothing to the line, because C# concatenation treats null as empty. The separators
        /// after them are appended only when the name is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLog(
            string strExceptionType,
            string strExceptionTime,
            string strModuleName,
            string strClassName,
            string strMethodName,
            string strMessage)
        {
            string strLogFolderPath;
            string strLogFilePath;
            string strDisplayTitle;
            FileStream ojFileStream;
            string[] strLogFolderParts;

            // The display title is stripped by RemoveSpecialChar before use as a folder segment,
            // so a null title throws there.
            strDisplayTitle = LicenseConstants.Instance.DisplayTitle;

            // The folder path joins six pieces in order: ApplicationPath, fixed text, the cleaned
            // title, fixed text, the current time in a fixed format, and fixed text. The format
            // string makes the folder change with the date.
            strLogFolderParts = new string[6];
            strLogFolderParts[0] = ApplicationPath;
            strLogFolderParts[1] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(752);
            strLogFolderParts[2] = RemoveSpecialChar(strDisplayTitle).ToString();
            strLogFolderParts[3] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(758);
            strLogFolderParts[4] = DateTime.Now.ToString(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(764));
            strLogFolderParts[5] = ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(784);
            strLogFolderPath = string.Concat(strLogFolderParts);

            // The file name puts the number from GetLogFileIndex between two fixed texts, so that
            // number picks which file in the folder receives this entry.
            strLogFilePath = strLogFolderPath + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(790) +
                GetLogFileIndex().ToString() + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(812);

            if (!Directory.Exists(strLogFolderPath))
            {
                Directory.CreateDirectory(strLogFolderPath);
            }

            // Creating and immediately closing the file leaves an empty file. The later append
            // then opens an existing file.
            if (!File.Exists(strLogFilePath))
            {
                ojFileStream = File.Create(strLogFilePath);
                ojFileStream.Close();
            }

            // A missing time is replaced by today's date in month-day-year order, with no time of
            // day.
            if (strExceptionTime == null)
            {
                strExceptionTime = DateTime.Now.ToString("MM-dd-yyyy");
            }

            if (strModuleName != null)
            {
                strModuleName = strModuleName + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(870);
            }

            if (strClassName != null)
            {
                strClassName = strClassName + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(880);
            }

            if (strMethodName != null)
            {
                strMethodName = strMethodName + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(890);
            }
            
            // Passing true makes WriteFileAppend encrypt the whole assembled line and add a
            // newline, giving one encrypted record per line.
            WriteFileAppend(strLogFilePath,
                strExceptionTime + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(900) +
                strExceptionType + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(910) +
                strModuleName +
                strClassName +
                strMethodName +
                strMessage + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(920),
                true);
        }

        /// <summary>
        /// Reverses the encrypted log format: each line is decrypted on its own and the results are
        /// joined with no separator, so line breaks between records do not appear in the returned
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadFile(string strFilePath)
        {
            string strRequestFile = string.Empty;
            string strLine;
            StreamReader objStream;

            objStream = new StreamReader(strFilePath);
            
            while ((strLine = objStream.ReadLine()) != null)
            {
                strRequestFile = strRequestFile + EncryptDecrypt(strLine, false);
            }
            objStream.Close();
            return strRequestFile;
        }

        /// <summary>
        /// Appends text, creating the file if it does not exist. With Encrypt true, the text is
        /// encrypted and then a newline is added. With false, it is written as given, so the caller
        /// supplies any line break.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static bool WriteFileAppend(string strFilePath, string strWriteData, bool Encrypt)
        {
            FileStream ojFileStream = null;
            StreamWriter ojStreamWriter = null;
            bool retValue = false;
            
            try
            {
                if (Encrypt)
                {
                    strWriteData = EncryptDecrypt(strWriteData, true);
                    strWriteData = strWriteData + Environment.NewLine;
                }
                // Open the file 
                ojFileStream = new FileStream(strFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                ojStreamWriter = new StreamWriter(ojFileStream);
                // writing data on the file
                ojStreamWriter.Write(strWriteData);
                ojStreamWriter.Flush();
                retValue = true;
                return retValue;


            }
            catch (FileNotFoundException fnfex)
            {
                throw fnfex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                //release the unmanaged resources of ojStreamWriter & ojFileStream objects
                if (ojStreamWriter != null)
                {
                    ojStreamWriter.Close();
                    ojStreamWriter = null;
                }

                if (ojFileStream != null)
                {
                    ojFileStream.Close();
                    ojFileStream = null;
                }
            }
        }
        
        /// <summary>
        /// File.WriteAllText creates the file on the first call and File.AppendAllText adds to it
        /// afterwards. The result is always true; failures surface as exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static bool WriteDealXLStoCSVLogFile(string strFilePath, string strWriteData)
        {
            bool retValue = true;

            if (!File.Exists(strFilePath))
            {
                File.WriteAllText(strFilePath, strWriteData);
            }
            else
            {
                File.AppendAllText(strFilePath, strWriteData);
            }

            return retValue;
        }

        /// <summary>
        /// Returns the last path segment, so "C:\\in\\a.txt" gives "a.txt". A path ending in a
        /// separator gives an empty name. Any exception, such as a null or malformed path, also
        /// yields an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static string GetFileName(string strFolderpath)
        {
            FileInfo fileInfo;
            string retValue = string.Empty;
            try
            {
                fileInfo = new FileInfo(strFolderpath);
                retValue = fileInfo.Name;
                return retValue;

            }
            catch (Exception)
            {
                retValue = string.Empty;
                return retValue;

            }
            finally
            {
                fileInfo = null;
            }
        }

        /// <summary>
        /// Keeps everything up to and including the last occurrence of the fixed text. If it does
        /// not occur, LastIndexOf gives -1, plus one is 0, and the result is an empty string. A
        /// null path throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static string GetFolderName(string folderPath)
        {
            return folderPath.Substring(0, folderPath.LastIndexOf(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(928)) + 1);
        }

        /// <summary>
        /// Drops the extension and appends an underscore, the month, day and four-digit year,
        /// another underscore, and 24-hour hours, minutes and seconds. The directory and a fixed
        /// text are joined in front, so "C:\\out\\deal.csv" becomes "C:\\out", that text, then
        /// "deal_" plus the stamp, with no extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static string GetFileNameWithTimeStamp(string fileName)
        {
            string strTemp;
            strTemp = Path.GetFileNameWithoutExtension(fileName);
            strTemp = strTemp + "_" + DateTime.Now.ToString("MMddyyyy_HHmmss");
            return Path.GetDirectoryName(fileName) + ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(980) + strTemp;
        }

        /// <summary>
        /// Failures are rethrown, including FileInfo.Length throwing FileNotFoundException when the
        /// file does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static long GetFileSize(string strFolderpath)
        {
            FileInfo fileInfo;
            long retValue = 0;
            try
            {
                fileInfo = new FileInfo(strFolderpath);
                retValue = fileInfo.Length;
                return retValue;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                fileInfo = null;
            }
        }

        /// <summary>
        /// Ensures the folder exists and returns the same path. CreateDirectory also creates any
        /// missing parent folders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static string GetFolderPath(string strFolderPath)
        {
            if (Directory.Exists(strFolderPath))
            {
                return strFolderPath;
            }

            Directory.CreateDirectory(strFolderPath);
            return strFolderPath;
        }

        /// <summary>
        /// Upper-cases the input and then Base64-encodes it with CAPICOM. Decrypt therefore returns
        /// the upper-cased text, and the original letter case cannot be recovered. A null input
        /// throws at ToUpper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static string Encrypt(string Content)
        {
            string CryptedText;
            CAPICOM.UtilitiesClass objUtil;

            CryptedText = string.Empty;
            objUtil  = new CAPICOM.UtilitiesClass();
            Content = Content.ToUpper();
            CryptedText = objUtil.Base64Encode(Content);

            return CryptedText;
        }

        /// <summary>
        /// Removes every occurrence of three fixed texts, one after another. A null input throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static string RemoveSpecialChar(string Content)
        {
            Content = Content.Replace(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(986), "");
            Content = Content.Replace(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(994), "");
            Content = Content.Replace(ljd9ccZiPPtE95WMvZ.iYNmGyfCCcb1HjSuuc.vEYNgLkMPu(1000), "");

            return Content;            
        }

        /// <summary>
        /// Plain Base64 decoding through CAPICOM, the inverse of the encoding step in Encrypt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static string Decrypt(string Content)
        {
            string PlainText;
            CAPICOM.UtilitiesClass objUtil = new CAPICOM.UtilitiesClass();
            PlainText = objUtil.Base64Decode(Content);            
            return PlainText;
        }

        /// <summary>
        /// Returns false only when today's date is after the expiry date. Time of day is ignored on
        /// both sides, so a license stays valid through its whole expiry day.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLicenseValid(string ExpiryDate)
        {
            bool bRetValue;
            IFormatProvider culture;
            DateTime expiryDateinDT;
            DateTime systemTime;

            string strExpiryDate;
            DateTime strDtSystemDate;

            // The en-GB culture reads numeric dates day first, so the day comes before the month
            // in ExpiryDate.
            culture = new System.Globalization.CultureInfo("en-GB");
            expiryDateinDT = Convert.ToDateTime(ExpiryDate, culture);

            // The parsed value is turned back into text and reparsed with the current culture,
            // then cut to its date part for comparison.
            strExpiryDate = expiryDateinDT.ToString();
            strDtSystemDate = DateTime.Now;
            expiryDateinDT = Convert.ToDateTime(strExpiryDate).Date;
            systemTime = strDtSystemDate.Date;                

            if (systemTime > expiryDateinDT)
            {
                bRetValue = false;
            }
            else
            {
                bRetValue = true;
            }

            return bRetValue;
        }

        /// <summary>
        /// An empty sender is rejected at once, and a null sender throws at ToString. Otherwise the
        /// result is whatever the Contains check on LicenseConstants.Instance.SenderInfo reports
        /// for the sender text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        public static bool IsValidSender(string Sender)
        {
            bool bSender;

            bSender = false;
            
            if (string.Equals(Sender.ToString(), string.Empty))
                return bSender;

            if (LicenseConstants.Instance.SenderInfo.Contains(Sender.ToString()))
                bSender = true;            

            return bSender;
        }
        #endregion
    }
}
