/*
 * Helpers for the GenericFunctions class that load service settings, build a process table, read
 * support files from the application folder, derive signature file names and write bytes or text
 * to disk. SetServiceConfigProperty copies the first row of the ServiceConfig table in
 * LogHandler.AdminDB into Configuration.Instance and creates the folders that row names. The byte
 * writers return false on failure, while the text writer and the configuration loader let
 * exceptions reach the caller. CopyFileContent writes a file in chunks: the first call passes
 * IsFirstTime true and later calls append.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Navigator.Common;
using System.IO;
using System.Security.Principal;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Management;

namespace Navigator.Common
{
	public partial class GenericFunctions
	{

		#region Public Methods

        /// <summary>
        /// Loads settings only when ServiceConfig has a row, and reads only its first row; with
        /// zero rows Configuration.Instance keeps its earlier values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetServiceConfigProperty()
        {
            // Holds the path being prepared when a step fails, so the error log names the folder
            // involved; it is still empty if the failure comes before the first path.
            string strTempValue = "";
			DataRow drBillingServices = null;

            try
            {
                if (LogHandler.AdminDB.Tables["ServiceConfig"].Rows.Count > 0)
                {
                    drBillingServices = LogHandler.AdminDB.Tables["ServiceConfig"].Rows[0];
                    Configuration.Instance.UPSWorldShip = GetNavRowValue(drBillingServices["UPSWorldShip"]);
                    Configuration.Instance.TransitTime_StfPath = GetNavRowValue(drBillingServices["TransitTime_StfPath"]);

                    strTempValue = Configuration.Instance.TransitTime_StfPath.ToString();
                    // The transit-time and history folders are created here, so code that later
                    // writes into them does not first have to check that they exist.
                    if (!Directory.Exists(Configuration.Instance.TransitTime_StfPath))
                        Directory.CreateDirectory(Configuration.Instance.TransitTime_StfPath);

                    Configuration.Instance.HistoryFilesPath = GetNavRowValue(drBillingServices["Common_HistoryFilePath"]);

                    strTempValue = Configuration.Instance.HistoryFilesPath.ToString();
                    if (!Directory.Exists(Configuration.Instance.HistoryFilesPath))
                        Directory.CreateDirectory(Configuration.Instance.HistoryFilesPath);

                    Configuration.Instance.UPSShipmentReportMode = GetNavRowValue(drBillingServices["UPSShipmentReportMode"]);
                    Configuration.Instance.BillingAlertText = GetNavRowValue(drBillingServices["BillingAlertText"]);
                    Configuration.Instance.BillingSeviceEnabled = OptReqType(drBillingServices["Billing_Service_Enabled"]);
                }
            }
            catch (Exception ex)
            {
                // The error is logged and then thrown again, so callers still see the failure.
                LogHandler.LogError(ex, strTempValue);
                throw ex;
            }

        }

        /// <summary>
        /// Adds five typed columns to the caller's table; adding them twice to the same table
        /// throws, because a DataTable rejects duplicate column names. SELECT, ORDER_NO and
        /// SHIPPING_DATE hold strings, and FILEIMAGE and TRACKING_NO_IMAGE hold raw bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddColumnsToProcessTable(ref DataTable dtProcess)
        {
            DataColumn dcSelect = new DataColumn("SELECT");
            dcSelect.DataType = Type.GetType("System.String");
            dtProcess.Columns.Add(dcSelect);

            DataColumn dcOrderNo = new DataColumn("ORDER_NO");
            dcOrderNo.DataType = Type.GetType("System.String");
            dtProcess.Columns.Add(dcOrderNo);

            DataColumn dcFileImage = new DataColumn("FILEIMAGE");
            dcFileImage.DataType = Type.GetType("System.Byte[]");
            dtProcess.Columns.Add(dcFileImage);

            DataColumn dcShippingDate = new DataColumn("SHIPPING_DATE");
            dcShippingDate.DataType = Type.GetType("System.String");
            dtProcess.Columns.Add(dcShippingDate);

            DataColumn dcTrackingNumberImage = new DataColumn("TRACKING_NO_IMAGE");
            dcTrackingNumberImage.DataType = Type.GetType("System.Byte[]");
            dtProcess.Columns.Add(dcTrackingNumberImage);
        }
        /// <summary>
        /// Reads Rejections_Codes.txt from the startup folder and returns the text before the first
        /// hyphen on each line. A missing file throws, because nothing here catches the exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<string> GetAllRejectionCodes()
        {
            string strRejectionCodeMapFile = null;
            List<string> lstErrorCodes = new List<string>();
            // Lines are split on carriage return only; the line feed left at the start of each
            // following piece is stripped below.
            char[] CRChar = new char[] { Convert.ToChar(13) };
            char[] Delimiter = new char[] { '-' };

            strRejectionCodeMapFile = File.ReadAllText(Application.StartupPath + "\\Rejections_Codes.txt");

            foreach (string str in strRejectionCodeMapFile.Split(CRChar))
            {
                var RejectionCodeMap = str.Split(Delimiter);
                // Split always returns at least one element, so every line adds an entry, and an
                // empty line adds an empty string.
                if (RejectionCodeMap.Length > 0)
                {
                    // For "E01 - Bad address\r\nE02 - Late" the pieces are "E01 " and "\nE02 ",
                    // which become "E01" and "E02".
                    lstErrorCodes.Add(RejectionCodeMap[0].Trim().Replace("\n", ""));
                }
            }

            return lstErrorCodes;

        }

        /// <summary>
        /// Builds a name from the file name alone, not its folder. It joins the part before the
        /// first dot, "_Files" and the part after it with no separator, so "C:\x\abc.txt" gives
        /// "abc_Filestxt".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetSignatureFilePath(string FilePath)
        {
            string strValue = "";
            string strSignPath = string.Empty;

            try
            {
                // Any text after a second dot is ignored, and a name without a dot returns an
                // empty string.
                String[] strGetSignImageName = Path.GetFileName(FilePath).Split('.');

                if (strGetSignImageName.Length > 1)
                {
                    strSignPath = strGetSignImageName[0] + "_Files" + strGetSignImageName[1];
                }
                else
                {
                    strSignPath = string.Empty;
                }

                strValue = strSignPath;
                return strValue;
            }
            catch (Exception)
            {

                // Any exception here also gives an empty string rather than an error.
                strSignPath = string.Empty;
                strValue = strSignPath;
            }

            return strValue;
        }

        /// <summary>
        /// Unlike GetSignatureFilePath, this keeps the folder and puts a dot back before the
        /// extension.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetDownloadSignatureFilePath(string FilePath)
        {
            string strValue = "";
            string[] array = null;
            string strSignPath = string.Empty;

            try
            {
                String[] strGetSignImageName = Path.GetFileName(FilePath).Split('.');

                // Removing the file name leaves the folder with its trailing separator, so the
                // parts can be joined with no extra separator.
                FilePath = FilePath.Replace(Path.GetFileName(FilePath), "");

                if (strGetSignImageName.Length > 1)
                {
                    array = new string[5];
                    array[0] = FilePath;
                    // The signature sits beside the data file: "C:\x\abc.txt" gives
                    // "C:\x\abc_Signature.txt", the name the forms skip and clean up.
                    array[1] = "";
                    array[2] = strGetSignImageName[0];
                    array[3] = "_Signature.";
                    array[4] = strGetSignImageName[1];
                    strSignPath = string.Concat(array);
                }
                else
                {
                    strSignPath = string.Empty;
                }

                strValue = strSignPath;
                return strValue;
            }
            catch (Exception)
            {

                strSignPath = string.Empty;
                strValue = strSignPath;
            }

            return strValue;
        }

        /// <summary>
        /// Returns a DataSet that has only the tables and columns defined in 548ISOSchema.xsd from
        /// the startup folder, with no rows; a missing or invalid schema file throws to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataSet Get548ISOSchema()
        {
            DataSet dsISOSchema = null;
            string strXMLFile = null;

            dsISOSchema = new DataSet();
            strXMLFile = Application.StartupPath + "\\548ISOSchema.xsd";
            dsISOSchema.ReadXmlSchema(strXMLFile);

            return dsISOSchema;
        }

        /// <summary>
        /// Tells whether another set of 50 records is still needed: the set count is RecordCount
        /// divided by 50, rounded up, and it is compared with the current set number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CreateNewFileSet(int RecordCount, int CurrentFileSetNo)
        {
            bool strValue;

            int intRemainder;

            strValue = false;

            // For 120 records DivRem gives 2 with remainder 20, so the set count becomes 3.
            long LoopCount = Math.DivRem(RecordCount, 50, out intRemainder);

            if (intRemainder > 0)
            {
                LoopCount++;
            }

            // With 3 sets, a current set number of 2 returns true and 3 returns false; zero
            // records give 0 sets, so any set number of 0 or more returns false.
            if (LoopCount > CurrentFileSetNo)
            {
                strValue = true;
            }

            return strValue;
        }

        /// <summary>
        /// Creates or truncates the file and writes one slice of the buffer, returning false
        /// instead of throwing on any failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WriteFileContent(string strFilePath, byte[] strWriteBytes,
            int iStartCounter, int iEndCounter)
        {
            FileStream _destimgFileStream;

            bool strValue;

            _destimgFileStream = null;
            strValue = true;

            try
            {
                _destimgFileStream = new FileStream(strFilePath, FileMode.Create);
                // The last argument is taken as a byte count starting at iStartCounter, not as an
                // end index.
                _destimgFileStream.Write(strWriteBytes, iStartCounter, iEndCounter);
            }
            catch (Exception)
            {
                // The stream is set to null after closing, so the finally block does not close it
                // a second time.
                if (_destimgFileStream != null)
                {
                    _destimgFileStream.Flush();
                    _destimgFileStream.Close();
                    _destimgFileStream.Dispose();
                    _destimgFileStream = null;
                }
                return strValue = false;
            }
            finally
            {
                if (_destimgFileStream != null)
                {
                    _destimgFileStream.Flush();
                    _destimgFileStream.Close();
                    _destimgFileStream.Dispose();
                }

            }

            return strValue;

        }

        /// <summary>
        /// Writes a file in chunks: IsFirstTime true creates or truncates it, and later calls
        /// append; any failure returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool CopyFileContent(string strFilePath, byte[] strWriteBytes,
        int iStartCounter, int iEndCounter, bool IsFirstTime)
        {
            FileStream _destimgFileStream;

            bool strValue;

            _destimgFileStream = null;
            strValue = true;

            try
            {
                if (IsFirstTime)
                {
                    _destimgFileStream = new FileStream(strFilePath, FileMode.Create);

                    _destimgFileStream.Write(strWriteBytes, iStartCounter, iEndCounter);
                }
                else
                {
                    // If the file has disappeared between chunks, it is created again, so this
                    // chunk starts a new file instead of failing.
                    if (File.Exists(strFilePath))
                    {
                        _destimgFileStream = new FileStream(strFilePath, FileMode.Append);
                        _destimgFileStream.Write(strWriteBytes, iStartCounter, iEndCounter);

                    }
                    else
                    {
                        _destimgFileStream = new FileStream(strFilePath, FileMode.Create);
                        _destimgFileStream.Write(strWriteBytes, iStartCounter, iEndCounter);
                    }
                }
            }
            catch (Exception)
            {
                if (_destimgFileStream != null)
                {
                    _destimgFileStream.Flush();
                    _destimgFileStream.Close();
                    _destimgFileStream.Dispose();
                    _destimgFileStream = null;
                }
                return strValue = false;
            }
            finally
            {
                if (_destimgFileStream != null)
                {
                    _destimgFileStream.Flush();
                    _destimgFileStream.Close();
                    _destimgFileStream.Dispose();
                }

            }

            return strValue;

        }

        /// <summary>
        /// Writes the whole string to the file, replacing earlier content, and creates the folder
        /// first. It returns true on success; all errors are thrown again to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool STPFileWrite(string strFilePath, string strWriteData, String compareStrKey)
        {
            FileStream _destimgFileStream;

            StreamWriter _objStreamWriter;

            bool strValue;

            _destimgFileStream = null;

            _objStreamWriter = null;

            strValue = true;

			try
			{

				FileInfo fileInfo = new FileInfo(strFilePath);

				if (!fileInfo.Directory.Exists)
					fileInfo.Directory.Create();

				// FileShare.ReadWrite lets other processes open the file while it is being
				// written.
				_destimgFileStream = new FileStream(strFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

				// StreamWriter with no encoding argument writes UTF-8 with no byte order mark.
				_objStreamWriter = new StreamWriter(_destimgFileStream);

				_objStreamWriter.Write(strWriteData);

				_objStreamWriter.Flush();

			}
			catch (FileNotFoundException ex)
			{
				throw ex;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{

				// The writer is closed before the stream, so its buffered text is written out
				// before the file handle is released.
				if (_objStreamWriter != null)
				{
					_objStreamWriter.Close();
					_objStreamWriter = null;
				}

				if (_destimgFileStream != null)
				{
					_destimgFileStream.Close();
					_destimgFileStream = null;
				}
			}


			return strValue;


        }

        #endregion
    }

}
