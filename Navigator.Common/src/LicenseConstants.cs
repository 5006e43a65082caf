/*
 * Keeps one process-wide set of session and license values in a single instance reached through
 * the static Instance field, so every caller that reads or writes these properties shares the same
 * state. Nearly every property is a plain pass-through to a private field with no checks, so a
 * value written by one caller is seen unchanged by all later readers. Of these properties, only
 * IssueDate and ExpiryDate do more than store: each keeps the raw string and also parses it into a
 * day-only DateTime exposed through the read-only IssueDateTime and ExpiryDateTime. Those two
 * DateTime values therefore hold their defaults until the matching string setter has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Navigator.Common
{   
    public partial class LicenseConstants
    {
        /// <summary>
        /// Created once when the type is first initialized; because the constructor is private,
        /// this field is the only way to reach an instance, and all readers share it.
        /// </summary>
        public static LicenseConstants Instance = new LicenseConstants();

        /// <summary>
        /// Fields the constructor does not set start at the type defaults: zero for the numeric
        /// fields and the four functionality enums, false for the flags, DateTime.MinValue for the
        /// two DateTime fields, and null for _issueDate, _expiryDate, _password, _loginId,
        /// _stpPassword and _messageTypes.
        /// </summary>
        private string _segmentType;
        private string _passwordComplexityCheck;
        private string _changePasswordURL;
        private long _maxFileSize;
        private string _stpGateCode;
        private string _entityCode;
        private int _entityId;
        private int _userId;
        private string _loginPortalURL;
        private DataTypes.ENTITYTYPE _entityType;
        private string _uploadPortalURL;
        private string _zipUploadPortalURL;
        private string _downloadPortalURL;
        private string _loginURL;
        private string _displayTitle;
        private string _inboxDownloadPortalURL;
        private string _inboxFilterURL;
        private string _uploadStatusFilterURL;
        private string _chFileStatusFilterURL;
        private string _csvDownloadPortalURL;
        private string _tickerInfoURL;
        private string _uploadStatusURL;
        private double _uploadTimer;
        private double _downloadTimer;
        private string _issueDate;
        private string _expiryDate;
        /// <summary>
        /// Written only by the IssueDate and ExpiryDate setters, so each holds a date with no time
        /// part once set, or DateTime.MinValue before that.
        /// </summary>
        private DateTime _issueDateTime;
        private DateTime _expiryDateTime;
        private string _password;
        private string _loginId;
        private short _noOfSender;
        private DataTypes.NavigatorFunctionality _subscribedFunctionality;
        private DataTypes.BrokerFunctionality _brokerSubscribedFunctionality;
        private DataTypes.FundHouseFunctionality _fundHouseSubscribedFunctionality;
        private DataTypes.CustodianFunctionality _custodianSubscribedFunctionality;
        /// <summary>
        /// Starts as an empty list from the constructor, unlike _messageTypes, which stays null
        /// until MessageTypes is assigned.
        /// </summary>
        private List<string> _senderInfo;
        private short _parentCaller;
        private List<string> _messageTypes;
        private bool _isProxyEnabled;
        private string _proxyName;
        private int _port;
        private string _proxyUserName;
        private string _proxyPassword;
        private string _proxyType;
        private bool _proxyCredentials;
        private string _stpPassword;
        private bool _isSubUser;
        private bool _isCALLARIABank;
        private bool _isTORRELIACust;
        private bool _siConversion;
        private bool _isNumericProxy;
        private short _isNavigatorDownload;

        /// <summary>
        /// Private so that Instance is the only object created here; it sets the listed string
        /// fields to string.Empty so their getters return an empty string rather than null before
        /// any value is assigned.
        /// </summary>
        private LicenseConstants()
        {
            _uploadPortalURL = string.Empty;
            _changePasswordURL = string.Empty;
            _loginURL = string.Empty;
            // Entity type starts as OTHER until a caller sets EntityType.
            _entityType = DataTypes.ENTITYTYPE.OTHER;
            _loginPortalURL = string.Empty;
            _zipUploadPortalURL = string.Empty;
            _entityCode = string.Empty;
            _stpGateCode = string.Empty;
            _downloadPortalURL = string.Empty;
            _passwordComplexityCheck = string.Empty;
            _segmentType = string.Empty;
            _inboxDownloadPortalURL = string.Empty;
            _inboxFilterURL = string.Empty;
            _displayTitle = string.Empty;
            _uploadStatusFilterURL = string.Empty;
            _chFileStatusFilterURL = string.Empty;
            _csvDownloadPortalURL = string.Empty;
            _tickerInfoURL = string.Empty;
            _uploadStatusURL = string.Empty;
            _proxyName = string.Empty;

            _proxyUserName= string.Empty;
            _proxyPassword = string.Empty;
            _proxyType = string.Empty;

            // The list is created here so SenderInfo can be read and added to without a null
            // check, unless a caller later assigns null through its setter.
            _senderInfo = new List<string>();

        }
        public string SegmentType
        {
            get
            {
                return _segmentType;
            }
            set
            {
                _segmentType = value;
            }
        }
        public string PasswordComplexityCheck
        {
            get
            {
                return _passwordComplexityCheck;
            }
            set { _passwordComplexityCheck = value; }
        }

        public string ChangePasswordURL
        {
            get
            {
                return _changePasswordURL;
            }
            set { _changePasswordURL = value; }
        }

        /// <summary>
        /// Starts at zero until assigned; the setter accepts any long, including negative values,
        /// without checking.
        /// </summary>
        public long MaxFileSize
        {
            get
            {
                return _maxFileSize;
            }
            set
            {
                _maxFileSize = value;
            }
        }



        public string STPGateCode
        {
            get
            {
                return _stpGateCode;
            }
            set { _stpGateCode = value; }
        }
        public string EntityCode
        {
            get
            {
                return _entityCode;
            }
            set { _entityCode = value; }
        }

        public int EntityId
        {
            get { return _entityId; }
            set { _entityId = value; }
        }

        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public string LoginPortalURL
        {
            get
            {
                return _loginPortalURL;
            }
            set { _loginPortalURL = value; }
        }


        public DataTypes.ENTITYTYPE EntityType
        {
            get
            {
                return _entityType;
            }
            set { _entityType = value; }
        }
        public string UploadPortalURL
        {
            get
            {
                return _uploadPortalURL;
            }
            set { _uploadPortalURL = value; }
        }
        public string ZipUploadPortalURL
        {
            get
            {
                return _zipUploadPortalURL;
            }
            set { _zipUploadPortalURL = value; }
        }
        public string DownloadPortalURL
        {
            get
            {
                return _downloadPortalURL;
            }
            set { _downloadPortalURL = value; }
        }

        public string LoginURL
        {
            get
            {
                return _loginURL;
            }
            set { _loginURL = value; }
        }

        public string DisplayTitle
        {
            get
            {
                return _displayTitle;
            }
            set
            {
                _displayTitle = value;
            }
        }

        public string InboxDownloadPortalURL
        {
            get
            {
                return _inboxDownloadPortalURL;
            }
            set
            {
                _inboxDownloadPortalURL = value;
            }
        }
        public string InboxFilterURL
        {
            get
            {
                return _inboxFilterURL;
            }
            set
            {
                _inboxFilterURL = value;
            }
        }
        public string UploadStatusFilterURL
        {
            get
            {
                return _uploadStatusFilterURL;
            }
            set
            {
                _uploadStatusFilterURL = value;
            }
        }
        public string CHFileStatusFilterURL
        {
            get
            {
                return _chFileStatusFilterURL;
            }
            set
            {
                _chFileStatusFilterURL = value;
            }
        }

        public string CSVDownloadPortalURL
        {
            get
            {
                return _csvDownloadPortalURL;
            }
            set
            {
                _csvDownloadPortalURL = value;
            }
        }

        public string TickerInfoURL
        {
            get
            {
                return _tickerInfoURL;
            }
            set
            {
                _tickerInfoURL = value;
            }
        }
        public string UploadStatusURL
        {
            get
            {
                return _uploadStatusURL;
            }
            set
            {
                _uploadStatusURL = value;
            }
        }


        /// <summary>
        /// UploadTimer and DownloadTimer are stored as given and start at zero; nothing here checks
        /// their range or units.
        /// </summary>
        public double UploadTimer
        {
            get { return _uploadTimer; }
            set { _uploadTimer = value; }
        }

        public double DownloadTimer
        {
            get { return _downloadTimer; }
            set { _downloadTimer = value; }
        }

        /// <summary>
        /// The setter stores the text first and then parses it, so the order matters: if parsing
        /// throws, _issueDate already holds the new text while IssueDateTime keeps its earlier
        /// value. A null value is stored and then makes DateTime.Parse throw ArgumentNullException.
        /// </summary>
        public string IssueDate
        {
            get
            {
                return _issueDate;
            }
            set
            {
                _issueDate = value;

                // The en-GB culture reads numeric dates day first, so text whose first two fields
                // are 05 and 06 gives the fifth day of the sixth month; the true argument lets
                // user overrides apply when en-GB is the current user culture.
                System.IFormatProvider format = new System.Globalization.CultureInfo("en-GB", true);

                // Throws FormatException when the text is not a date this culture can read, and
                // nothing in the setter catches it.
                DateTime date = DateTime.Parse(value, format);

                // Taking .Date drops any time part, so text that includes 14:30 yields midnight of
                // that same day.
                _issueDateTime = date.Date;
            }
        }

        /// <summary>
        /// Works like IssueDate: the raw text is kept even when parsing then fails, and only a
        /// successful parse updates ExpiryDateTime.
        /// </summary>
        public string ExpiryDate
        {
            get
            {
                return _expiryDate;
            }
            set
            {
                _expiryDate = value;

                // Same day-first en-GB reading as IssueDate, so both dates are interpreted the
                // same way.
                System.IFormatProvider format = new System.Globalization.CultureInfo("en-GB", true);

                DateTime date = DateTime.Parse(value, format);

                // The time of day is dropped here as well, so the issue and expiry values compare
                // as whole days.
                _expiryDateTime = date.Date;
            }
        }

        /// <summary>
        /// Read-only; returns DateTime.MinValue until IssueDate has been parsed successfully at
        /// least once.
        /// </summary>
        public DateTime IssueDateTime
        {
            get
            {
                return _issueDateTime;
            }
        }

        /// <summary>
        /// Read-only; returns DateTime.MinValue until ExpiryDate has been parsed successfully, so
        /// any comparison against it only makes sense after ExpiryDate is set.
        /// </summary>
        public DateTime ExpiryDateTime
        {
            get
            {
                return _expiryDateTime;
            }
        }

        /// <summary>
        /// Returns null until assigned, since the constructor leaves _password unset; LoginId
        /// behaves the same way.
        /// </summary>
        public string Password
        {
            get
            {
                return _password; 
            }
            set
            {
                _password = value;
            }
        }

        public string LoginId
        {
            get
            {
                return _loginId;
            }
            set
            {
                _loginId = value;
            }
        }
        public short NoOfSender
        {
            get
            {
                return _noOfSender;
            }
            set
            {
                _noOfSender = value;
            }
        }

        /// <summary>
        /// Each of the four functionality properties holds one enum value as given, starting at the
        /// enum's zero value; nothing here ties them to EntityType or to each other.
        /// </summary>
        public DataTypes.NavigatorFunctionality SubscribedFunctionality
        {
            get
            {
                return _subscribedFunctionality;
            }
            set
            {
                _subscribedFunctionality = value;
            }
        }

        public DataTypes.BrokerFunctionality BrokerSubscribedFunctionality
        {
            get
            {
                return _brokerSubscribedFunctionality;
            }
            set
            {
                _brokerSubscribedFunctionality = value;
            }
        }

        public DataTypes.FundHouseFunctionality FundHouseSubscribedFunctionality
        {
            get
            {
                return _fundHouseSubscribedFunctionality;
            }
            set 
            { 
                _fundHouseSubscribedFunctionality = value; 
            }
        }

        public DataTypes.CustodianFunctionality CustodianSubscribedFunctionality
        {
            get
            {
                return _custodianSubscribedFunctionality;
            }
            set
            {
                _custodianSubscribedFunctionality = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself, so items a caller adds or removes change the list that
        /// every other caller sees through Instance.
        /// </summary>
        public List<string> SenderInfo
        {
            get
            {
                return _senderInfo;
            }
            // Replaces the whole list and may set it to null, after which readers get null instead
            // of the empty list the constructor made.
            set
            {
                _senderInfo = value;
            }
        }

        public short ParentCaller
        {
            get
            {
                return _parentCaller;
            }
            set
            {
                _parentCaller = value;
            }
        }

        /// <summary>
        /// Null until first assigned, because the constructor does not create this list.
        /// </summary>
        public List<string> MessageTypes
        {
            get
            {
                return _messageTypes;
            }
            set
            {
                _messageTypes = value;
            }
        }

        /// <summary>
        /// The proxy values are stored independently: setting IsProxyEnabled neither clears nor
        /// checks ProxyName, Port, ProxyUserName, ProxyPassword, ProxyType or ProxyCredentials.
        /// </summary>
        public bool IsProxyEnabled
        {
            get
            {
                return _isProxyEnabled;
            }
            set { _isProxyEnabled = value; }
        }

        public string ProxyName
        {
            get
            {
                return _proxyName;
            }
            set { _proxyName = value; }
        }

        /// <summary>
        /// Starts at zero and accepts any int without a range check.
        /// </summary>
        public int Port
        {
            get
            {
                return _port;
            }
            set { _port = value; }
        }

        public string ProxyUserName
        {
            get { return _proxyUserName ; }
            set { _proxyUserName = value; }
        }

        public string ProxyPassword
        {
            get { return _proxyPassword; }
            set { _proxyPassword = value; }
        }

        public string ProxyType
        {
            get { return _proxyType; }
            set { _proxyType = value; }
        }
        public bool ProxyCredentials
        {
            get { return _proxyCredentials; }
            set { _proxyCredentials = value; }
        }

        /// <summary>
        /// Null until assigned, because the constructor leaves _stpPassword unset.
        /// </summary>
        public string STPPassword
        {
            get { return _stpPassword; }
            set { _stpPassword = value; }
        }

        public bool IsSubUser
        {
            get { return _isSubUser; }
            set { _isSubUser = value; }
        }
        public bool IsCALLARIABank 
        {
            get { return _isCALLARIABank; }
            set { _isCALLARIABank = value; }
        }

        public bool IsTORRELIACust
        {
            get { return _isTORRELIACust; }
            set { _isTORRELIACust = value; }
        }

        /// <summary>
        /// To identify whether service instruction conversion is required or not
        /// </summary>
        public bool SIConversion
        {
            get { return _siConversion; }
            set { _siConversion = value; }
        }

        /// <summary>
        /// Indicates IP or Proxy Name or Url will be entered in numerics only, in case of GUI 
        /// for new proxy/ip entries
        /// </summary>
       
        public bool IsNumericProxy
        {
            get { return _isNumericProxy; }
            set { _isNumericProxy = value; }
        }
        /// <summary>
        /// Held as a short rather than a bool, so it can carry values other than zero and one; it
        /// starts at zero.
        /// </summary>
        public short IsNavigatorDownload
        {
             get
            {
                return _isNavigatorDownload;
            }
            set
            {
                _isNavigatorDownload = value;
            }
        }
        
    }
}
