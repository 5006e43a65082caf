/*
 * Keeps the program's settings in one shared Configuration object, which the static constructor
 * creates and publishes as Instance; the private constructor keeps other classes from making more.
 * Most string settings start as empty strings, and most path setters ignore an empty string so an
 * earlier value survives. Save copies part of these settings into row 0 of the NavigatorConfig
 * table in GenericFunctions.NavigatorConfiguration, then writes that whole DataSet as XML through
 * EncryptedXMLWriter. ChangeProcessMode turns upload, download and auto-mode start and stop events
 * into the UploadStatus, DownloadStatus and AutoMode flags. Other code reads and writes these
 * flags on Instance.
 */
using System;
using System.Linq.Expressions;
using System.Xml;
using System.Data;
using Common;
namespace Navigator.Common
{
   public partial class Configuration
    {
       /// <summary>
       /// Filled once by the static constructor, so every reader of Configuration.Instance gets the
       /// same object, and a value set by one caller is seen by all. It is a plain public field, so
       /// assigning to it replaces the shared object for later readers.
       /// </summary>
       public static Configuration Instance;

       private DataTypes.RECIEVERTYPE _recieverType;
       /// <summary>
       /// The constructor does not set this, so it holds the enum's default value until assigned.
       /// Save does not write it, and neither does it write OutputFileType below.
       /// </summary>
       public DataTypes.RECIEVERTYPE RecieverType
       {
          get { return _recieverType; }
          set { _recieverType = value; }


       }

       private DataTypes.OUTPUTFILETYPE _outputFileType;
       public DataTypes.OUTPUTFILETYPE OutputFileType
       {
          get { return _outputFileType; }
          set { _outputFileType = value; }


       }
        
       private string _signPath;
        public string SignPath
        {
            get { return _signPath; }
            set {
                // An empty string is ignored, so SignPath = "C:\Sign" followed by SignPath = ""
                // still leaves "C:\Sign". Null is not equal to string.Empty, so null is stored.
                // Save writes this value to the SignPath column.
                if (value!=string.Empty)
                {
                    
                    _signPath = value;
                }

            }
        }


        private bool _enableLogs;
        /// <summary>
        /// Starts false and is not written by Save.
        /// </summary>
        public bool EnableLogs
        {
            get { return _enableLogs; }
            set { _enableLogs = value; }
        }
        

        private string _allFilesInOnePath;
        /// <summary>
        /// Uses the same empty-string guard as SignPath. Save writes it to the AllFilesPath column,
        /// not to a column with the property's name.
        /// </summary>
        public string AllFilesInOnePath
        {
            get { return _allFilesInOnePath; }
            set {
                if (value!=string.Empty)
                {                
                    _allFilesInOnePath = value;
                }
            
            }
            
        }
        private string _stpFileConvpath;
        /// <summary>
        /// Save writes this to a column of the same name, STPFileConvpath.
        /// </summary>
        public string STPFileConvpath
        {
            get { return _stpFileConvpath; }
            set 
            {


                if (value!=string.Empty)
                {
                    _stpFileConvpath = value;
                }


              
            }
        }

        private string _dealXLSFileConvpath;
        public string DealXLSFileConvpath
        {
            get { return _dealXLSFileConvpath; }
            set {

                if (value!=string.Empty)
                {
                    _dealXLSFileConvpath = value;
                }
              
            }
        }

        private string _dealFormat;
        /// <summary>
        /// DealFormat, DealDateFormat and DealTradeType start as empty strings and keep the
        /// empty-string guard. Save does not write any of the three.
        /// </summary>
        public string DealFormat
        {
            get { return _dealFormat; }
            set {

                if (value!=string.Empty)
                {
                    _dealFormat = value;
                } 
              
            }
        }

        private string _dealDateFormat;
        public string DealDateFormat
        {
            get { return _dealDateFormat; }
            set { 
                
                if (value!=string.Empty)
                {
                    _dealDateFormat = value;
                }
               
            }
        }

        private string _dealTradeType;
        public string DealTradeType
        {
            get { return _dealTradeType; }
            set { 
                
                if (value!=string.Empty)
                {
                    _dealTradeType = value;
                }
                
            }
        }

        private string _ISOFolderPath;
        /// <summary>
        /// Save writes ISOFolderPath and XLSFolderPath to columns of the same names.
        /// </summary>
        public string ISOFolderPath
        {
            get { return _ISOFolderPath; }
            set {

                if (value!=string.Empty)
                {
                    _ISOFolderPath = value;
                }
              
            }
        }

        private string _XLSFolderPath;
        public string XLSFolderPath
        {
            get { return _XLSFolderPath; }
            set {
                

                if (value!=string.Empty)
                {
                    _XLSFolderPath = value;
                }
                
            }
        }

        private string _outputFolderPath;
        /// <summary>
        /// Save writes this to the OutputFolderPath column.
        /// </summary>
        public string OutputFolderPath
        {
            get { return _outputFolderPath; }
            set { 
                if (value!=string.Empty)
                {
                    _outputFolderPath = value;
                }
               
            }
        }

        private bool _isLoginDetailsSaved;
        /// <summary>
        /// Save writes this to the SaveLoginDetails column, and IsReadWithRemarks to
        /// ReadWithRemarks.
        /// </summary>
        public bool IsLoginDetailsSaved
        {
            get { return _isLoginDetailsSaved; }
            set { _isLoginDetailsSaved = value; }
        }

        private bool _isReadWithRemarks;
        public bool IsReadWithRemarks
        {
            get { return _isReadWithRemarks; }
            set { _isReadWithRemarks = value; }
        }

        private string _replaceRecieverCSVPath;
        /// <summary>
        /// Guarded against empty strings like the other paths, but Save does not write it.
        /// </summary>
        public string ReplaceRecieverCSVPath
        {
            get { return _replaceRecieverCSVPath; }
            set { 
            
                if (value!=string.Empty)
                {
                    _replaceRecieverCSVPath = value; 
                }
                
            }
        }

        private string _sTPGateCode;
        /// <summary>
        /// The constructor does not set this, so it is null until assigned, and it has no
        /// empty-string guard. Save writes it to the STPGateCode column.
        /// </summary>
        public string STPGateCode
        {
            get { return _sTPGateCode; }
            set { _sTPGateCode = value; }
        }

        private string _logSTPGateCode;
        /// <summary>
        /// Starts null, has no guard, and is not written by Save.
        /// </summary>
        public string LogSTPGateCode
        {
            get { return _logSTPGateCode; }
            set { _logSTPGateCode = value; }
        }

        private string _connectionString;
        /// <summary>
        /// Because empty strings are ignored, a stored connection string cannot be set back to
        /// empty through this property; only null replaces it. Save does not write it.
        /// </summary>
        public string ConnectionString
        {
            get { return _connectionString; }
            set { 
            
                if (value!=string.Empty)
                {
                    _connectionString = value;
                }
              
            }
        }

        private int _connectivityStatusDelay;

        /// <summary>
        /// The constructor does not set this or MsgDelay, so both start at 0. The three download
        /// delays start at 1000.
        /// </summary>
        public int ConnectivityStatusDelay
        {
            get { return _connectivityStatusDelay; }
            set { _connectivityStatusDelay = value; }
        }


        private int _msgDelay;
        public int MsgDelay
        {
            get { return _msgDelay; }
            set { _msgDelay = value; }
        }

        private string _sigAndDataPath;
        /// <summary>
        /// Save writes this to the column spelled SigAndDatpath.
        /// </summary>
        public string SigAndDataPath
        {
            get { return _sigAndDataPath; }
            set { 
                
                if (value!=string.Empty)
                {
                    _sigAndDataPath = value;
                }
                
            }
        }

        private string _conversionPath;
        public string ConversionPath
        {
            get { return _conversionPath; }
            set { 
                if (value!=string.Empty)
                {
                    _conversionPath = value;
                }
                
            }
        }
       private string _inboxDateTicks;
        /// <summary>
        /// The constructor does not set this, so it starts null.
        /// </summary>
        public string InboxDateTicks
        {
            get { return _inboxDateTicks; }
            set { _inboxDateTicks = value; }
        }

        private string _serialNo;
        /// <summary>
        /// Has no empty-string guard. Save calls Trim on this value, so storing null here makes
        /// Save throw a NullReferenceException.
        /// </summary>
        public string SerialNo
        {
            get { return _serialNo; }
            set { _serialNo = value; }
        }

       /// <summary>
       /// Input File Path
       /// </summary>
        private string _uploadFolder;
        /// <summary>
        /// Has no guard. Save splits this on backslashes, so a null here makes Save throw, and an
        /// empty string sends Save down its UploadFileName branch.
        /// </summary>
        public string UploadFolder
        {
            get { return _uploadFolder; }
            set { _uploadFolder = value; }
        }
       /// <summary>
       /// Upload History Folder
       /// </summary>
        private string _uploadHistoryFolder;
        public string UploadHistoryFolder
        {
            get { return _uploadHistoryFolder; }
            set { _uploadHistoryFolder = value; }
        }

       private string _downloadFolder;
        /// <summary>
        /// Save writes this to the DownloadPath column. ServiceDownloadFolder and
        /// ServiceLoggedInUserCode below are not written by Save.
        /// </summary>
        public string DownloadFolder
        {
            get { return _downloadFolder; }
            set { _downloadFolder = value; }
        }

        private string _serviceDownloadFolder;
        public string ServiceDownloadFolder
        {
            get { return _serviceDownloadFolder; }
            set { _serviceDownloadFolder = value; }
        }


        private string _serviceLoggedInUserCode;
        public string ServiceLoggedInUserCode
        {
            get { return _serviceLoggedInUserCode; }
            set { _serviceLoggedInUserCode = value; }
        }
        /// <summary>
        /// Output folder for splitted files
        /// </summary>
        private string _splitFolder;
        /// <summary>
        /// Save writes this to the SplitPath column.
        /// </summary>
        public string SplitFolder
        {
            get { return _splitFolder; }
            set { _splitFolder = value; }
        }
        private string _invalidFileFolder;
        public string InvalidFileFolder
        {
            get { return _invalidFileFolder; }
            set { _invalidFileFolder = value; }
        }
        private string _errorLogFolder;
        /// <summary>
        /// Save writes this to the ErrorLogPath column. ServiceErrorLogFolder is not written by
        /// Save.
        /// </summary>
        public string ErrorLogFolder
        {
            get { return _errorLogFolder; }
            set { _errorLogFolder = value; }
        }
       private string _serviceErrorLogFolder;
        public string ServiceErrorLogFolder
        {
            get { return _serviceErrorLogFolder; }
            set { _serviceErrorLogFolder = value; }
        }

        private bool _autoMode;
        /// <summary>
        /// Set by ChangeProcessMode when auto mode starts, and cleared there when auto mode,
        /// downloading or uploading stops.
        /// </summary>
        public bool AutoMode
        {
            get { return _autoMode; }
            set { _autoMode = value; }
        }
        private bool _uploadStatus;
        /// <summary>
        /// Set true when an upload Started event arrives and false when it Stopped, through
        /// ChangeProcessMode. DownloadStatus below works the same way for downloads.
        /// </summary>
        public bool UploadStatus
        {
            get { return _uploadStatus; }
            set { _uploadStatus = value; }
        }
        private bool _downloadStatus;
        public bool DownloadStatus
        {
            get { return _downloadStatus; }
            set { _downloadStatus = value; }
        }
        private bool _downloadInbox;
        /// <summary>
        /// Save writes this flag and each of the Download5xx flags below to the column of the same
        /// name.
        /// </summary>
        public bool DownloadInbox
        {
            get { return _downloadInbox; }
            set { _downloadInbox = value; }
        }
        private bool _download515;
        public bool Download515
        {
            get { return _download515; }
            set { _download515 = value; }
        }
        private bool _download598;
        public bool Download598
        {
            get { return _download598; }
            set { _download598 = value; }
        }
        private bool _download540;
        public bool Download540
        {
            get { return _download540; }
            set { _download540 = value; }
        }
        private bool _download541;
        public bool Download541
        {
            get { return _download541; }
            set { _download541 = value; }
        }

       private bool _download542;
        public bool Download542
        {
            get { return _download542; }
            set { _download542 = value; }
        }

       private bool _download543;
        public bool Download543
        {
            get { return _download543; }
            set { _download543 = value; }
        }
        private bool _download544;
        public bool Download544
        {
            get { return _download544; }
            set { _download544 = value; }
        }
        private bool _download545;
        public bool Download545
        {
            get { return _download545; }
            set { _download545 = value; }
        }
        private bool _download546;
        public bool Download546
        {
            get { return _download546; }
            set { _download546 = value; }
        }
        private bool _download547;
        public bool Download547
        {
            get { return _download547; }
            set { _download547 = value; }
        }
        private bool _download548;
        public bool Download548
        {
            get { return _download548; }
            set { _download548 = value; }
        }
        private bool _downloadCSV;
        /// <summary>
        /// Save writes this flag to the Download59854X column, not to a column named after the
        /// property.
        /// </summary>
        public bool DownloadCSV
        {
            get { return _downloadCSV; }
            set { _downloadCSV = value; }
        }
        private bool _isLogged;
        /// <summary>
        /// Starts false and is not written by Save.
        /// </summary>
        public bool IsLogged
        {
            get { return _isLogged; }
            set { _isLogged = value; }
        }
        private bool _zipDownload;
        /// <summary>
        /// Save writes ZipDownload and ZipUpload as Y or N to columns of the same names.
        /// </summary>
        public bool ZipDownload
        {
            get { return _zipDownload; }
            set { _zipDownload = value; }
        }
        private bool _zipUpload;
        public bool ZipUpload
        {
            get { return _zipUpload; }
            set { _zipUpload = value; }
        }
        private string _receiver;
        /// <summary>
        /// The constructor does not set this, so it starts null. Save does not write it.
        /// </summary>
        public string Receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }
        private string _downloadStartTime;
        /// <summary>
        /// This pair, StartTimeDownload and EndTimeDownload all start as empty strings. None of
        /// them is written by Save.
        /// </summary>
        public string DownloadStartTime
        {
            get { return _downloadStartTime; }
            set { _downloadStartTime = value; }
        }
        private string _downloadEndTime;
        public string DownloadEndTime
        {
            get { return _downloadEndTime; }
            set { _downloadEndTime = value; }
        }
       private int _torreLiaDownloadDelay;
        /// <summary>
        /// Starts at 1000, as do DelayDownload and ServiceDownloadDelay. None of the three is
        /// written by Save.
        /// </summary>
        public int TORRELIADownloadDelay
        {
            get { return _torreLiaDownloadDelay; }
            set { _torreLiaDownloadDelay = value; }
        }

       private string _startTimeDownload;
        public string StartTimeDownload
        {
            get { return _startTimeDownload; }
            set { _startTimeDownload = value; }
        }

       private string _endTimeDownload;
        public string EndTimeDownload
        {
            get { return _endTimeDownload; }
            set { _endTimeDownload = value; }
        }

       private int _delayDownload;
        public int DelayDownload
        {
            get { return _delayDownload; }
            set { _delayDownload = value; }
        }

        private string _serviceDownloadStartTime;
        /// <summary>
        /// Starts as "00:00:00", like ServiceDownloadEndTime, and is not written by Save.
        /// </summary>
        public string ServiceDownloadStartTime
        {
            get { return _serviceDownloadStartTime; }
            set { _serviceDownloadStartTime = value; }
        }

        private string _serviceDownloadEndTime;
        public string ServiceDownloadEndTime
        {
            get { return _serviceDownloadEndTime; }
            set { _serviceDownloadEndTime = value; }
        }

        private int _serviceDownloadDelay;
        public int ServiceDownloadDelay
        {
            get { return _serviceDownloadDelay; }
            set { _serviceDownloadDelay = value; }
        }

        private bool _windowsServiceEnabled;
        /// <summary>
        /// Starts false and is not written by Save.
        /// </summary>
        public bool WindowsServiceEnabled
        {
            get { return _windowsServiceEnabled; }
            set { _windowsServiceEnabled = value; }
        }
        private string _dIPDISUpdateDate;
        /// <summary>
        /// The DIPDIS strings start empty and DIPDISCounter starts at 0. Save does not write any
        /// DIPDIS value.
        /// </summary>
        public string DIPDISUpdateDate
        {
            get { return _dIPDISUpdateDate; }
            set { _dIPDISUpdateDate = value; }
        }
        private string _dIPDISChar;
        public string DIPDISChar
        {
            get { return _dIPDISChar; }
            set { _dIPDISChar = value; }
        }
        private int _dIPDISCounter;
        public int DIPDISCounter
        {
            get { return _dIPDISCounter; }
            set { _dIPDISCounter = value; }
        }
        private string _currentDIPDIS;
        public string CurrentDIPDIS
        {
            get { return _currentDIPDIS; }
            set { _currentDIPDIS = value; }
        }

        private bool _autoDIPDIS;
        public bool AutoDIPDIS
        {
            get { return _autoDIPDIS; }
            set { _autoDIPDIS = value; }
        }

        private bool _autoMsgType;
        /// <summary>
        /// BUYMsgType and SELLMsgType start as empty strings. None of the message-type settings is
        /// written by Save.
        /// </summary>
        public bool AutoMsgType
        {
            get { return _autoMsgType; }
            set { _autoMsgType = value; }
        }
        private string _bUYMsgType;
        public string BUYMsgType
        {
            get { return _bUYMsgType; }
            set { _bUYMsgType = value; }
        }
       private string _sELLMsgType;
        public string SELLMsgType
        {
            get { return _sELLMsgType; }
            set { _sELLMsgType = value; }
        }
        private string _MACAddress;
        public string MACAddress
        {
          get { return _MACAddress; }
          set { _MACAddress = value; }
        }

        private Version _version;
        /// <summary>
        /// A System.Version. The constructor does not set it, so it is null until assigned.
        /// </summary>
        public Version Version
        {
        get { return _version; }
        set { _version = value; }
        }
        
        private bool _autoConsolidation;
        /// <summary>
        /// AutoConsolidation starts false, and the consolidation type, file type, date and time
        /// strings start empty. Save writes none of them.
        /// </summary>
        public bool AutoConsolidation
        {
            get { return _autoConsolidation; }
            set { _autoConsolidation = value; }
        }
        private string _autoConsolidationType;
        public string AutoConsolidationType
        {
            get { return _autoConsolidationType; }
            set { _autoConsolidationType = value; }
        }

        private string _autoConsolidationFileType;
        public string AutoConsolidationFileType
        {
            get { return _autoConsolidationFileType; }
            set { _autoConsolidationFileType = value; }
        }

        private string _lastConsolidationDate;
        public string LastConsolidationDate
        {
            get { return _lastConsolidationDate; }
            set { _lastConsolidationDate = value; }
        }

        private string _lastConsolidationTime;
        public string LastConsolidationTime
        {
            get { return _lastConsolidationTime; }
            set { _lastConsolidationTime = value; }
        }

        /// <summary>
        /// Runs once, before Instance or any other static member is first used, so Instance is
        /// already set on its first read.
        /// </summary>
        static Configuration()
        {
            Instance = new Configuration();
        }

        /// <summary>
        /// Any field this constructor leaves out keeps its type's default: null for STPGateCode,
        /// LogSTPGateCode, InboxDateTicks, Receiver and Version; 0 for ConnectivityStatusDelay,
        /// MsgDelay and DIPDISCounter; false for every bool.
        /// </summary>
        private Configuration()
        {

            // A chained assignment gives every field in the chain the same String.Empty. This
            // writes the fields directly, so the setters' empty-string guards are not involved.
            _signPath = _allFilesInOnePath = _stpFileConvpath = _dealXLSFileConvpath = _ISOFolderPath = _XLSFolderPath = _outputFolderPath =  
            _uploadFolder=_uploadHistoryFolder=_splitFolder=_invalidFileFolder=_errorLogFolder=_serviceErrorLogFolder=
            _serviceDownloadFolder = _downloadFolder =_serviceLoggedInUserCode= _replaceRecieverCSVPath= _connectionString = _sigAndDataPath = _conversionPath = String.Empty;

            // These three delays start at 1000. The other int fields start at 0.
            _torreLiaDownloadDelay = _serviceDownloadDelay = _delayDownload=1000;            
            
            // UploadFolder and SerialNo start empty here, so Save's Split and Trim work on a
            // freshly built instance.
            _startTimeDownload = _endTimeDownload = _dIPDISChar=_dealFormat=_dealDateFormat=_dealTradeType= _downloadStartTime = _downloadEndTime =
            _serialNo = String.Empty;

            // The service download window is kept as "hh:mm:ss", the form Service Manager reads back;
            // until one is saved it is the whole day from midnight.
            _serviceDownloadStartTime = _serviceDownloadEndTime = "00:00:00";

            _dIPDISUpdateDate = _bUYMsgType = _sELLMsgType = _currentDIPDIS = _MACAddress = String.Empty;

            _autoConsolidationType = _autoConsolidationFileType = _lastConsolidationDate = _lastConsolidationTime = string.Empty;

        }

        /// <summary>
        /// Copies path, flag and download settings into the shared configuration row, then writes
        /// that row's whole DataSet to disk. The row is changed in memory first, so if the file
        /// write fails, the shared DataSet still holds the new values.
        /// </summary>
        public void Save()
        {
            try
            {
                // Save needs the shared NavigatorConfiguration DataSet (STPConfig.xml) to hold its
                // NavigatorConfig table with at least one row. Only row 0 is written; if the
                // table or row is missing, the exception reaches the caller through the catch
                // below.
                DataRow dr = GenericFunctions.NavigatorConfiguration.Tables[STPConstants.g_strNavigator_Table_Name].Rows[0];

                // Each assignment overwrites what the row held before, so a value loaded from the
                // file and then changed on this object is replaced here.
                dr["SplitPath"] = SplitFolder;
                dr["UploadPath"] = UploadFolder;
                dr["DownloadPath"] = DownloadFolder;
                dr["UploadHistoryPath"] = UploadHistoryFolder;
                // The column names differ from the property names here, as the configuration
                // screen's FillControls reads them back.
                dr["InValidFilePath"] = InvalidFileFolder;
                dr["ErrorLogPath"] = ErrorLogFolder;
                dr["OutputFolderPath"] = OutputFolderPath;
                dr["STPGateCode"] = STPGateCode;

                // Splits on single backslashes: "C:\Data\Up" gives ["C:", "Data", "Up"],
                // "C:\Data\" gives ["C:", "Data", ""], and "" gives [""].
                string[] path= UploadFolder.Split('\\');

                // Taken when the folder has at least two parts and does not end with a backslash,
                // as with "C:\Data\Up". The value written comes from this row's UploadRootPath
                // column, not from UploadFolder; a DBNull there becomes an empty string, giving
                // "\UploadFolder".
                if (path.Length > 1 && path[path.Length - 1] != string.Empty)
                {
                    dr["UploadPathName"] = dr["UploadRootPath"] + "\\UploadFolder";
                }
                else if (path.Length > 0)
                {
                    // Split always returns at least one element, so every case that fails the
                    // first test comes here: "", "Data", or a path ending in a backslash. This
                    // branch writes UploadFileName from UploadRootFile instead.
                    dr["UploadFileName"] = dr["UploadRootFile"] + "\\UploadFolder";
                }

                // Only the stored column is trimmed; the SerialNo property keeps any surrounding
                // spaces.
                dr["SerialNo"] = SerialNo.Trim();

                dr["ConversionPath"] = ConversionPath;
                dr["SignPath"] = SignPath;
                dr["SigAndDatpath"] = SigAndDataPath;
                dr["AllFilesPath"] = AllFilesInOnePath;
                dr["STPFileConvpath"] = STPFileConvpath;
                dr["DealXLSFileConvpath"] = DealXLSFileConvpath;
                dr["ISOFolderPath"] = ISOFolderPath;
                dr["XLSFolderPath"] = XLSFolderPath;

                // These two flags are stored as booleans, unlike the download and zip switches
                // below, which are written as Y or N.
                dr["SaveLoginDetails"] = IsLoginDetailsSaved;
                // Booleans go in directly here, while the switches below go through Y or N
                // strings.
                dr["ReadWithRemarks"] = IsReadWithRemarks;

                // Download switches are stored as Y or N rather than true or false, the form the
                // configuration screen writes and reads back.
                if (DownloadCSV)
                {
                    // DownloadCSV is stored under Download59854X, so a reader of this column must
                    // map it back to DownloadCSV.
                    dr["Download59854X"] = "Y";
                }
                else
                {
                    dr["Download59854X"] = "N";
                }

                if (DownloadInbox)
                {
                    dr["DownloadInbox"] = "Y";
                }
                else
                {
                    dr["DownloadInbox"] = "N";
                }

                if (Download515)
                {
                    dr["Download515"] = "Y";
                }
                else
                {
                    dr["Download515"] = "N";
                }

                // Same Y or N mapping as the if and else blocks around it, written as a
                // conditional expression.
                dr["Download598"] = Download598 ? "Y" : "N";

                if (Download540)
                {
                    dr["Download540"] = "Y";
                }
                else
                {
                    dr["Download540"] = "N";
                }
                if (Download541)
                {
                    dr["Download541"] = "Y";
                }
                else
                {
                    dr["Download541"] = "N";
                }
                if (Download542)
                {
                    dr["Download542"] = "Y";
                }
                else
                {
                    dr["Download542"] = "N";
                }
                if (Download543)
                {
                    dr["Download543"] = "Y";
                }
                else
                {
                    dr["Download543"] = "N";
                }
                if (Download544)
                {
                    dr["Download544"] = "Y";
                }
                else
                {
                    dr["Download544"] = "N";
                }
                if (Download545)
                {
                    dr["Download545"] = "Y";
                }
                else
                {
                    dr["Download545"] = "N";
                }
                if (Download546)
                {
                    dr["Download546"] = "Y";
                }
                else
                {
                    dr["Download546"] = "N";
                }
                if (Download547)
                {
                    dr["Download547"] = "Y";
                }
                else
                {
                    dr["Download547"] = "N";
                }
                if (Download548)
                {
                    dr["Download548"] = "Y";
                }
                else
                {
                    dr["Download548"] = "N";
                }

                // ZipDownload and ZipUpload use the same Y or N form as the download switches.
                if (ZipDownload)
                {
                    dr["ZipDownload"] = "Y";
                }
                else
                {
                    dr["ZipDownload"] = "N";
                }

                if (ZipUpload)
                {
                    dr["ZipUpload"] = "Y";
                }
                else
                {
                    dr["ZipUpload"] = "N";
                }

                // The file is always STPConfig.xml under the application path, written through
                // the encrypted writer, so it is not readable as plain XML on disk.
                EncryptedXMLWriter writer = new EncryptedXMLWriter(GenericFunctions.ApplicationPath + STPConstants.g_strNavigator_STPConfig_File_Name);
                // DataSet.GetXml returns the data without its schema, and InnerXml parses that
                // text into this document before it is written.
                XmlDocument document = new XmlDocument();
                // The whole DataSet that owns the NavigatorConfig table is serialized, not just
                // this row, so every other table it holds is written to the file as well. Values
                // set on the row above reach the file only through this call.
                document.InnerXml = dr.Table.DataSet.GetXml();
                // The file's contents are produced only by this Write; Close then finishes the
                // writer.
                writer.Write(document);
                writer.Close();
            }
            catch (Exception ex)
            { throw ex; }

        }

         /// <summary>
         /// Applies one start, progress or stop event for the upload, download or auto-mode button
         /// to the shared flags. InProgress never changes anything, and any other button or status
         /// value leaves all flags as they are.
         /// </summary>
         public void ChangeProcessMode(Buttons button, Status status)
        {
            if (button == Buttons.Download)
            {
                if (status == Status.Started)
                {

                    // A second Started event while downloading is already on leaves the flags
                    // unchanged.
                    if (DownloadStatus)
                    {
                        return;
                    }
                    else { DownloadStatus = true; }
                }
                else if (status == Status.InProgress) { return; }
                else if (status == Status.Stopped)
                {
                    DownloadStatus = false;
                    // DownloadStatus was set false just above, so this test always passes.
                    // Stopping a download therefore always clears AutoMode, for example even while
                    // UploadStatus is still true.
                    if (!DownloadStatus || !UploadStatus)
                    {
                        AutoMode = false;
                    }
                }


            }
            else if (button == Buttons.Upload)
            {

                if (status == Status.Started)
                {

                    // A repeated upload Started event changes nothing.
                    if (UploadStatus)
                    {
                        return;
                    }
                    else
                    {
                        UploadStatus = true;
                    }

                }
                else if (status == Status.InProgress) { return; }
                else if (status == Status.Stopped)
                {
                    UploadStatus = false;
                    // UploadStatus is false at this point, so stopping an upload always clears
                    // AutoMode as well.
                    if (!DownloadStatus || !UploadStatus)
                    {
                        AutoMode = false;
                    }
                }


            }
            else if (button == Buttons.AutoMode)
            {
                // Starting auto mode sets only AutoMode; it does not change UploadStatus or
                // DownloadStatus.
                if (status == Status.Started)
                {

                    if (AutoMode)
                    {
                        return;
                    }
                    else
                    {
                        AutoMode = true;
                    }

                }
                else if (status == Status.InProgress) { return; }
                else if (status == Status.Stopped) { AutoMode = false; }


            }

        }

            

    }
}
