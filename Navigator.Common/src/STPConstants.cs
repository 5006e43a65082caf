#if NSE_SPECIFIC
using System;

using Microsoft.Win32;
namespace Navigator.Common
{
    public class STPConstants
    {
        public const string STR_DERIVATIVES_SEGMENT_TYPE = "2";
        public const string STR_SEGMENT_TYPE = "SegmentType";




        public const string STR_DERIVATIVES_NAVIGATOR = "Derivatives Navigator";
        public const string STR_CONNECT_TO_SERVER = "Connect To Server";
        public const string STR_CHANGE_PASSWORD = "Change Password";
        public const string STR_SERVICE_MANAGER = "Service Manager";
        public const string STR_SERVICE_NAME = "STPGate Navigator";



        public const string STR_DISCONNECT_FROM_SERVER = "Logout";

        public const string g_strNavigator_STPConfig_File_Name = "\\STPConfig.xml";
        public const string g_strNavigator_ServiceConfig_File_Name = "\\ServiceConfig.xml";
        public const string g_strNavigator_STPLicense_File_Name = "\\license.lic";
        public const string g_strNavigator_Rejection_Code_File_Name = "\\Rejections_Codes.txt";



        public const string g_strNavigator_Config_Node = "Configuration\\NavigatorConfig";
        public const string g_strNavigator_Table_Name = "NavigatorConfig";
        public const string g_strService_Table_Name = "ServiceConfig";
        public const string g_strNavigator_Tag_UploadPath = "UploadPath";
        public const string g_strNavigator_Tag_OutputFolderPath = "OutputFolderPath";
        public const string g_strNavigator_Tag_ReplaceRecieverCSVPath = "ReplaceRecieverCSVPath";
        public const string g_strNavigator_Tag_ConnectionString = "ConnectionString";
        public const string g_strNavigator_Tag_SaveLoginDetails = "SaveLoginDetails";
        public const string g_strNavigator_Tag_ReadWithRemarks = "ReadWithRemarks";
        public const string g_strNavigator_Tag_STPPassword = "STPPassword";
        public const string g_strNavigator_Tag_STPGateCode = "STPGateCode";
        public const string g_strNavigator_Tag_SplitPath = "SplitPath";
        public const string g_strNavigator_Tag_DownloadPath = "DownloadPath";
        public const string g_strNavigator_Tag_Service_DownloadPath = "DownloadPath";
        public const string g_strNavigator_Tag_Service_LoggedInUserCode = "STPGateCode";
        public const string g_strNavigator_Tag_UploadHistoryPath = "UploadHistoryPath";
        public const string g_strNavigator_Tag_InvalidFilePath = "InValidFilePath";
        public const string g_strNavigator_Tag_ExecutionMode = "ExecutionMode";
        public const string g_strNavigator_Tag_HelpURL = "HelpURL";
        public const string g_strNavigator_Tag_UploadStatusURL = "UploadStatusURL";
        public const string g_strNavigator_Tag_ConvertCSVToISO = "ConvertCSVToISO";
        public const string g_strNavigator_Tag_Receiver = "Receiver";
        public const string g_strNavigator_Tag_ErrorLogPath = "ErrorLogPath";
        public const string g_strNavigator_Tag_Service_ErrorLogPath = "ErrorLogPath";
        public const string g_strNavigator_Tag_ProxyType = "ProxyType";
        public const string g_strNavigator_Tag_ProxyIPAddress = "ProxyIPAddress";
        public const string g_strNavigator_Tag_ProxyUserName = "ProxyUserName";
        public const string g_strNavigator_Tag_ProxyPassword = "ProxyPassword";
        public const string g_strNavigator_Tag_ProxyPort = "ProxyPort";
        public const string g_strNavigator_Tag_ProcessDelayTime = "ProcessDelay";
        public const string g_strNavigator_Tag_DownloadInbox = "DownloadInbox";
        public const string g_strNavigator_Tag_Download515 = "Download515";
        public const string g_strNavigator_Tag_Download598 = "Download598";
        public const string g_strNavigator_Tag_Download540 = "Download540";
        public const string g_strNavigator_Tag_Download541 = "Download541";
        public const string g_strNavigator_Tag_Download542 = "Download542";
        public const string g_strNavigator_Tag_Download543 = "Download543";
        public const string g_strNavigator_Tag_Download544 = "Download544";
        public const string g_strNavigator_Tag_Download545 = "Download545";
        public const string g_strNavigator_Tag_Download546 = "Download546";
        public const string g_strNavigator_Tag_Download547 = "Download547";
        public const string g_strNavigator_Tag_Download548 = "Download548";
        public const string g_strNavigator_Tag_DownloadAsZip = "ZipDownload";
        public const string g_strNavigator_Tag_UploadAsZip = "ZipUpload";
        public const string g_strNavigator_Tag_Download59854X = "Download59854X";
        public const string g_strNavigator_Tag_SerialNo = "SerialNo";
        public const string g_strNavigator_Tag_ProxyCredentials = "ProxyCredentials";
        public const string g_strNavigator_Tag_ReceiverType = "ReceiverType";
        public const string g_strNavigator_Tag_ConnectivityStatusDelay = "ConnectivityStatusDelay";
        public const string g_strNavigator_Tag_MsgDelay = "MsgDelay";
        public const string g_strNavigator_Tag_DownloadStartTime = "DownloadStartTime";
        public const string g_strNavigator_Tag_DownloadEndTime = "DownloadEndTime";
        public const string g_strNavigator_Tag_TORRELIADownloadDelay = "TORRELIADownloadDelay";
        public const string g_strNavigator_Tag_StartTimeDownload = "StartTimeDownload";
        public const string g_strNavigator_Tag_EndTimeDownload = "EndTimeDownload";
        public const string g_strNavigator_Tag_DelayDownload = "DelayDownload";
        public const string g_strNavigator_Tag_Service_DownloadStartTime = "DownloadStartTime";
        public const string g_strNavigator_Tag_Service_DownloadEndTime = "DownloadEndTime";
        public const string g_strNavigator_Tag_Service_DownloadDelay = "DownloadDelay";
        public const string g_strNavigator_Tag_Service_NormalLoginModule = "Login";
        public const string g_strNavigator_Tag_Service_AutoLoginModule = "AutoLogin";
        public const string g_strNavigator_Tag_Service_ChangePasswordModule = "ChangePassword";
        public const string g_strNavigator_Tag_Service_ServiceManagerModule = "ServiceManager";
        public const string g_strNavigator_Tag_Service_ConfigurationModule = "Configuration";


        public const string g_strNavigator_Tag_AutoMsgType = "AutoMsgType";
        public const string g_strNavigator_Tag_BUYMsgType = "BUYMsgType";
        public const string g_strNavigator_Tag_SELLMsgType = "SELLMsgType";
        public const string g_strNavigator_Tag_AutoConsolidation = "AutoConsolidation";
        public const string g_strNavigator_Tag_AutoConsolidationType = "AutoConsolidationType";
        public const string g_strNavigator_Tag_AutoConsolidationFileType = "AutoConsolidationFileType";
        public const string g_strNavigator_Tag_LastConsolidationDate = "LastConsolidationDate";
        public const string g_strNavigator_Tag_LastConsolidationTime = "LastConsolidationTime";


        public const string g_strNavigator_Tag_AutoDIPDIS = "AutoDIPDIS";
        public const string g_strNavigator_Tag_DIPDISUpdateDate = "DIPDISUpdateDate";
        public const string g_strNavigator_Tag_DIPDISChar = "DIPDISChar";
        public const string g_strNavigator_Tag_DIPDISCounter = "DIPDISCounter";
        public const string g_strNavigator_Tag_CurrentDIPDIS = "CurrentDIPDIS";
        public const string g_strNavigator_Tag_Signpath = "SignPath";
        public const string g_strNavigator_Tag_AllFilesInOnePath = "AllFilesPath";
        public const string g_strNavigator_Tag_ISOFoldersPath = "ISOFolderPath";
        public const string g_strNavigator_Tag_XLSFoldersPath = "XLSFolderPath";
        public const string g_strNavigator_Tag_SigAndDataPath = "SigAndDatpath";
        public const string g_strNavigator_Tag_Conversion = "ConversionPath";
        public const string g_Tag_STPFileConvpath = "STPFileConvpath";
        public const string g_Tag_DealXLSFileConvpath = "DealXLSFileConvpath";
        public const string g_Tag_DealFormat = "DealFormat";
        public const string g_Tag_DealDateFormat = "DealDateFormat";
        public const string g_Tag_DealTradeType = "DealTradeType";
        public const string g_Tag_EnableLogs = "EnableLogs";

        public const string g_strVELVONIXFile_Start = "---- PKCS7# Signature Starts ----";
        public const string g_strVELVONIXFile_End = "---- PKCS7# Signature Ends ----";
        public const int g_intVELVONIXFile_Start_length = 44;
        public const int g_intVELVONIXFile_End_length = 44;

        public const string STR_UPLOAD = "Upload";
        public const string STR_DOWNLOAD = "DownLoad";
        public const string STR_CSVISOPROCESS = "CSVISO";
        public const string STR_ISOCSVHEADER = "Sender SEBI Reg No,Receivers SEBI Reg No,Preparation Date,Against which Message Type,DIP DIS NO,Match/Not Match,Reason Code,Reason Des,ISIN Code,Quantity,Settlement Amount,UCC/Mappin/Scheme Code,Settlement Date,BUY/SELL,Broker SEBI Reg No";
        public const string STR_ISOFILE = "ISO";
        public const string STR_SIGNFILE = "SIGN";
        public const string STR_TICKER = "Ticker";
        public const short VAL_START_PROCESS = 1;
        public const short VAL_STOP_PROCESS = 0;
        public const short VAL_SPLIT_MSG = 51;

        public const string STR_FILE_NAME = "FileName";
        public const string STR_FILE_PATH = "FilePath";
        public const string STR_DATETIME = "DateTime";
        public const string STR_PROCESS_STATUS = "ProcessStatus";
        public const string STR_DESCRIPTION = "Desciption";
        public const int VAL_ERR_ORIG_FILE_NOT_FOUND = 1;
        public const int VAL_ERR_FINGER_FILE_NOT_FOUND = 2;
        public const int VAL_ERR_VERIFING = 3;
        public const string STR_ERR_ORIG_FILE_NOT_FOUND = "Error : Original File Not Found Or Cannot Be Accessed.";
        public const string STR_ERR_FINGER_FILE_NOT_FOUND = "Error : Digital Signature File Not Found Or Cannot Be Accessed for Original file.";
        public const string STR_ERR_VERIFING = "Error : Signature or Certificate is not valid.";
        public const string STR_SUCCESS = "Success";
        public const int VAL_ERR_SIGN_FILE_NOT_FOUND = 1;
        public const int VAL_ERR_FINGERPRINT_FILE_CANT_CREATE = 2;
        public const int VAL_ERR_SIGNING = 3;
        public const int VAL_ERR_NO_STORE_FOUND = 4;
        public const int VAL_ERR_NO_CERT_SELECTED = 5;
        public const string STR_ERR_NO_STORE_FOUND = "Error : Certificate is either damaged, uninstalled or not present.";
        public const string STR_ERR_NO_CERT_SELECTED = "Error : Certificate selection dialog was cancelled.";
        public const string STR_ERR_IN_SIGNING = "Error : Problem incurred during Signing.";
        public const string STR_UNDEFINED_SIGNATURE = "-1";

        public const string g_strExecutionMode_Manual = "0";
        public const string g_strExecutionMode_Auto = "1";

        public const string g_strProxyType_Auto_Detect = "0";
        public const string g_strProxyType_Manual = "1";
        public const string g_strProxyType_None = "2";
        public const string g_strProxyType_Internet = "3";
        public const string g_strYes = "Y";
        public const string g_strNo = "N";
        public const string g_strProxyCred_Disabled = "0";
        public const string g_strProxyCred_Enabled = "1";

        public const string g_strReceiver_Custodian = "Custodian";
        public const string g_strReceiver_FundHouse = "FundHouse";

        public const string STR_ERR_SPLIT_FILE_DIR = "Please select the SplitFile directory.";
        public const string STR_ERR_UPLOAD_DIR = "Please select the Upload directory.";
        public const string STR_ERR_DOWNLOAD_DIR = "Please select the Download directory.";
        public const string STR_ERR_ERR_LOG_DIR = "Please select the Error log Path directory.";
        public const string STR_ERR_UPLOADHISTORY_DIR = "Please select the Upload History directory.";
        public const string STR_ERR_INVALID_FILE_DIR = "Please select the Invalid File directory.";



        public const string STR_NAV_ERR_CERTIFICATE_NO_BLANK = "Please enter Certificate Number.\n";
        public const string STR_NAV_ERR_PROXY_IP_BLANK = "Please enter Proxy IP Address.\n";
        public const string STR_NAV_ERR_PROXY_IP_VALID = "Please enter Valid Proxy IP Address.\n";
        public const string STR_NAV_ERR_PROXY_PORT_BLANK = "Please enter Proxy Port Number.\n";
        public const string STR_NAV_ERR_PROXY_PORT_NON_NUMERIC = "Please enter Numeric value for Proxy Port Number.\n";
        public const string STR_NAV_ERR_PROXY_USERNAME_BLANK = "Please enter Proxy User Name.\n";
        public const string STR_NAV_ERR_HEADER = "Could not save because of following reason(s):\n";

        public const string STR_NAV_ERR_DOWNLOAD_TIME_ENDTIME_LESS = "Download End Time cannot be less than or equal to Start Time.\n";
        public const string STR_NAV_ERR_DOWNLOAD_DELAY_BLANK = "Download Delay cannot be blank.\n";
        public const string STR_NAV_ERR_DOWNLOAD_DELAY_LESSTHAN_5MIN = "Download delay cannot be less than 5 minutes.\n";
        public const string STR_NAV_ERR_DOWNLOAD_DELAY_GREATERTHAN_60MIN = "Download delay cannot be greater than 60 minutes.\n";
        public const string STR_NAV_ERR_DOWNLOAD_STARTTIME_GREATERTHAN_ENDTIME = "Download Start Time cannot be greater than or equal to Download End Time.\n";

        public const string STR_NAV_ERR_HDR = "STP-Gate Navigator";
        public const string STR_NAV_NO_LOG_FILE = "No File Selected";
        public const string STR_NAV_UPLOAD_STATUS_CONTENT_LOADING = "Retrieving Page Content ...";
        public const string STR_NAV_UPLOAD_STATUS_CONTENT_RETRIEVED = "Content Retrieved ...";

        public const string STR_INVALID_SENDER_IN_CSV_FILE = "Invalid Sender SEBI No in the CSV File: ";
        public const string STR_INVALID_RECIEVER_TYPE = "Invalid Reciever Type for 515";
        public const string STR_ERROR_CSV_CONVERSION = "Error in conversion of CSV file: ";
        public const string STR_INVALID_MESSAGE_TYPE = "Invalid MessageType provided";
        public const string STR_INVALID_ZIPFILE = "Zip File should contain either tcl or mix of txt & iso files";

        public const string STR_UPLOAD_SUCCESS = "File Uploaded Successfully.";
        public const string STR_UPLOAD_FAILURE = "File Upload Error";
        public const string STR_DOWNLOAD_SUCCESS = "File Downloaded Successfully.";
        public const string STR_DOWNLOAD_FAILURE = "Download Error";
        public const string STR_FILE_NOT_FOUND = "Could not find file: ";
        public const string STR_NO_DATA_AVAIL = "No Data Available in Your Inbox.";
        public const string STR_NOT_AUTHORISED = "Not Authorized";
        public const string STR_NOT_AUTHORISED_FOR_ISO_FILE = "You Do Not Have Access Rights to Download ISO Files";
        public const string STR_NOT_AUTHORISED_FOR_INBOX_CSV = "You Do Not Have Access Rights to Download Inbox CSV File ";
        public const string STR_NOT_AUTHORISED_FOR_59854X_CSV = "You Do Not Have Access Rights to Download 598 CSV File";
        public const string STR_NO_DATA_AVAIL_59854X_DOWNLOAD = "No Data Available for 598 CSV File Download";
        
        public const string DATE_FORMAT = "dd/MM/yyyy";
        public const string DATE_FORMAT_YYYYMMDD = "yyyyMMdd";
        public const string DATE_FORMAT_DDMMYYYY = "ddMMyyyy";
        public const string DATE_TIME = "dd-MM-yy HH:mm:ss.fff";
        public const string TIME_FORMAT_HHMMSS = "HHmmssfff";
        public const string TIME_FORMAT_HHMMSS_Consolidate_Config = "HH:mm:ss";
        public const string TIME_FORMAT_HHMMSS_Consolidate = "HHmmss";


        public const string MSG_FORMAT_ZIP = "ZIP";


        public const string STR_SEARCH_PATTERN_ISO_FILE = "*.iso";
        public const string STR_SEARCH_PATTERN_TXT_FILE = "*.txt";

        public const string STR_EXT_ISO_FILE = "iso";
        public const string STR_EXT_TXT_FILE = "txt";
        public const string STR_EXT_CSV_FILE = "csv";
        public const string STR_SEARCH_PATTERN_CSV_FILE = "*.csv";
        public const string STR_NEW_LINE_CHAR = "\r\n";
        public const string STR_ISO_TAG_END_OF_BLOCK = "-}";
        public const string STR_EMPTY_SEQUENCE = ":16R:SETPRTY\r\n:16S:SETPRTY\r\n";
        public const string STR_BLANK_ENTRY = "\r\n\r\n";
        public const string STR_SINGLE_ENTER = "\r\n";
        public const string STR_SINGLE_TAB = "\r";
        public const string STR_INBOX = "INBOX";
        public const string STR_598 = "598_54X";
        public const string STR_ISO_TAG_97A = ":97A::SAFE//";
        public const string STR_ISO_SCHEMA_FOLDER = "MsgFormat";
        public const string STR_548_SCHEMA_FILE_NAME = "548.xml";
        public const string TAG_DATA = "<Data>";
        public const string TAG_ENDDATA = "<EndData>";

        // Message splitting (Convertor.SpilFiles): the types a header may name, the scheme-code
        // tag, the tag closing each message and the key suffix of STP files.
        public const string VALID_MESSAGE_TYPES = "IFN515|IFN598|IFN540|IFN541|IFN542|IFN543|IFN544|IFN545|IFN546|IFN547|IFN548";
        public const string ADDTAG_SCHEMECDE = STR_ISO_TAG_97A;
        public const string ADDTAG_END_FILE = STR_ISO_TAG_END_OF_BLOCK;
        public const string STP_FILE_KEY_SUFFIX = "_STP";

        public const string STR_CONSOLIDATION_XLS_HEADER = "Sender Service Provider ,Receiver SEBI Reg No ,Sender Sebi No. ,Mapin No ,Contract Ref No/DIP-DIS No ,TradeDate ,Settlement Date ,TransactionType ,Mode of Settlement ,Instrument Name ,Quantity ,Exchange ,Settlement No ,Market Price ,Settlement Amt ,STT Amt ,Source File Name ,Target File Name ,Date";

        public static string STR_IFN515;
        public static string STR_IFN598; 
        public static string STR_IFN540;
        public static string STR_IFN541 ;
        public static string STR_IFN542 ;
        public static string STR_IFN543 ;
        public static string STR_IFN544 ;
        public static string STR_IFN545 ;
        public static string STR_IFN546 ;
        public static string STR_IFN547 ;
        public static string STR_IFN548 ;

        public static string STR_OTHRPRTY;

        public static string str515CSV;
        public static string str598CSV;



        static STPConstants()
        {
            STR_IFN515 = "IFN515";
            STR_IFN598 = "IFN598";
            STR_IFN540 = "IFN540";
            STR_IFN541 = "IFN541";
            STR_IFN542 = "IFN542";
            STR_IFN543 = "IFN543";
            STR_IFN544 = "IFN544";
            STR_IFN545 = "IFN545";
            STR_IFN546 = "IFN546";
            STR_IFN547 = "IFN547";
            STR_IFN548 = "IFN548";

            STR_OTHRPRTY = "11";

            str515CSV = "0";
            str598CSV = "1";
        }

        public static class Schema548
        {
            public static readonly string TABLE_NAME = "548Schema";
            public static readonly string COL_ID = "Id";
            public static readonly string COL_STATUS = "Status";
            public static readonly string COL_FIELD = "Field";
            public static readonly string COL_MAPINCOLUMNNAME = "MapinColumnName";
            public static readonly string COL_FIELDLENGTH = "FieldLength";
            public static readonly string COL_DESCRIPTIONLINES = "DescriptionLines";
        }

        public static class ISO548Tags
        {
            public  static readonly string PreparationDate = "TRAD";
            public static readonly string MessageType = "SAFE";
            public static readonly string DIPDISNO = "YOUR No.";
            public static readonly string Match = "MTCH";
            public static readonly string ReasonCode = "REAS";
            public static readonly string ReasonDes = "REAS_DES";
            public static readonly string ISINCode = "SECU";
            public static readonly string Quantity = "NEWM";
            public static readonly string SettlementAmount = "AMNT";
            public static readonly string UCCMappinSchemeCode = "OWNE";
            public static readonly string SettlementDate = "STAN";
            public static readonly string Party_BUY = "BUYR";
            public static readonly string Party_SELL = "SELL";
        }

        public static class Equity_ISOTags
        {
            public  static readonly string ContractNumber = "RELA";
            public static readonly string CN_RELA_Tag = "RELA";
            public static readonly string CN_PROC_Tag = "PROC";
            public static readonly string DIPDISNumber = "BILA";
            public static readonly string SchemeNumber = "OWNE";
            public static readonly string TradeDate = "TRAD";
            public static readonly string SettlementDate = "STAN";
            public static readonly string InstrumentName = "SECU";
            public static readonly string Exchange = "EXEC";
            public static readonly string MarketPrice = "PRIC";
            public static readonly string SettlementAmount = "AMNT";
            public static readonly string SettlementAmount_545547 = "NETT";
            public static readonly string STTAmount = "AMT_?SPRO,TAXR";
            public static readonly string TransationType = "SAFE";
            public static readonly string SettlementMode = "PTCA_?SPRT,TPRT";
            public static readonly string Quantity_CONF = "AGGR";
            public static readonly string Settlement_TPRO_DR = "DR ";
            public static readonly string Settlement_TPRO_AR = "AR ";
            public static readonly string Settlement_TPRO_DI = "DI ";
            public static readonly string Settlement_TPRO_OT = "OT ";
            public static readonly string Settlement_TPRO_TT = "TT ";
            public static readonly string Settlement_SPRO_DR = "DR ";
            public static readonly string Settlement_SPRO_AR = "AR ";
            public static readonly string Settlement_SPRO_DI = "DI ";
            public static readonly string Settlement_SPRO_OT = "OT ";
            public static readonly string Settlement_SPRO_TT = "TT ";
            public static readonly string SettlementMode_REAG = "REAG";
            public static readonly string SettlementMode_DEAG = "DEAG";
            public static readonly string Quantity_SETT = "DENO_SETT";
            public static readonly string Quantity_ESTT = "DENO_ESTT";
        }

        public struct ConslodationXLSData
        {
            public string Verified;
            public string SenderServiceProvider;
            public string SenderSebiNumber;
            public string ReceiverServiceProvider;
            public string ReceiverSebiNumber;
            public string ContractNumber;
            public string DipDisNumber;
            public string SchemeNumber;
            public string TradeDate;
            public string SettDate;
            public string TranType;
            public string SettMode;
            public string InstrumentName;
            public string Qty;
            public string Exchange;
            public string SettNo;
            public string MktPrice;
            public string SettAmt;
            public string STTAmt;
            public string SourceFileName;
            public string TargetFileName;
            public string ProcessDate;
            public string CurrentDate;
        }

        public enum LogMessageType
        {
            Exception = 0,
            Information = 1,
            Partial = 2,
            // The names the forms use: one value for one kind of entry.
            Error = Exception, ERROR = Exception, ERROR_LOG = Exception, Error_Messages = Exception,
            INFO = Information, Info = Information, Normal = Information, Standard = Information, GENERIC = Information,
            Warning = 3,
            Service = 4,
            Application = 5,
            Status_Messages = 6,
            Incoming = 7,
            Success = Incoming,
            Debug = 8
        }

        public enum enum515ColCSV
        {
            BrokerSebiNumber = 0,
            CustodianSebiNumber = 1,
            ContractType = 2,
            Exchange = 3,
            ContactNumber = 4,
            MsgPrepDate = 5,
            SettlementDate = 6,
            TradeDate = 7,
            TradePrice = 8,
            BrokerRate = 9,
            ExchangeIdent = 10,
            ClearingHouse = 11,
            BuySell = 12,
            TradePay = 13,
            ClientName = 14,
            ClientSebiNumber = 15,
            ExchClientCode = 16,
            TradeQty = 17,
            ISIN = 18,
            ContractDesc = 19,
            SegmentType = 20,
            SettlementNumber = 21,
            BuySellBroker = 22,
            AgentType = 23,
            GrossSettAmt = 24,
            BrokrageAmt = 25,
            ServiceTaxAmt = 26,
            NetSettAmt = 27,
            TradeReferenceNumber = 28,
            TradeReferenceQty = 29,
            TradeReferencePrice = 30,
            TradeReferenceDateTime = 31,
            OrdNumber = 32,
            STTAmt = 33
        }

        public enum enum598ColCSV
        {
            Status = 0,
            LastModifiedDate = 1,
            Broker = 2,
            ContractNo = 3,
            SettNo = 4,
            ContractDesc = 5,
            ISINNo = 6,
            Qty = 7,
            MarketPrice = 8,
            BrokeragePerShare = 9,
            BrokerageAmount = 10,
            STTAmount = 11,
            NetAmount = 12,
            SettlementDate = 13,
            Exchange = 14,
            Scheme = 15,
            Custodian = 16,
            BrokerSebiNo = 17,
            FHSebiNo = 18,
            CustSebiNo = 19,
            CustMapInId = 20,
            FormType = 21,
            SchemeUCCMapInId = 22,
            TradeDate = 23,
            SegmentType = 24,
            BuySell = 25,
            SettlementType = 26,
            AcceptReject = 27,
            ReasonCode = 28,
            ReasonDescription = 29
        }
    }
}
#endif
