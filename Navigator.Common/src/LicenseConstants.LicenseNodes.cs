/*
 * Declares the licence node names as static strings, and the licence and service values as
 * properties of one partial class. The node names are ordinary static fields, neither const nor
 * readonly, so code can reassign them at run time and later readers see the new text. The four
 * functionality and entity properties forward to private backing fields. The rest are
 * auto-properties that hold null, zero or false until set.
 */
using System;

namespace Navigator.Common
{
    /// <summary>
    /// The licence values ReadNavLicense reads, the node names it reads them from (each name is the
    /// constant without STR_NODE_), and the service values UpdateServiceConfig writes out.
    /// </summary>
    public partial class LicenseConstants
    {
        public static string STR_NODE_AMC = "AMC";
        public static string STR_NODE_AMC_UCC = "AMC_UCC";
        /// <summary>
        /// The path node texts match the NODE_ constants of Constants letter for letter, so the
        /// licence and the settings file name these paths the same way.
        /// </summary>
        public static string STR_NODE_BSEARCHIVEPATH = "BSEARCHIVEPATH";
        public static string STR_NODE_BSEARCHIVEPATHLOCAL = "BSEARCHIVEPATHLOCAL";
        public static string STR_NODE_BSELOGPATH = "BSELOGPATH";
        public static string STR_NODE_BSELOGPATHLOCAL = "BSELOGPATHLOCAL";
        public static string STR_NODE_BSESHARINGPATH = "BSESHARINGPATH";
        public static string STR_NODE_BSESHARINGPATHLOCAL = "BSESHARINGPATHLOCAL";
        public static string STR_NODE_BSE_CDSL_SHARINGPATH = "BSE_CDSL_SHARINGPATH";
        public static string STR_NODE_BSE_CDSL_SHARINGPATHLOCAL = "BSE_CDSL_SHARINGPATHLOCAL";
        public static string STR_NODE_BSE_NSDL_SHARINGPATH = "BSE_NSDL_SHARINGPATH";
        public static string STR_NODE_BSE_NSDL_SHARINGPATHLOCAL = "BSE_NSDL_SHARINGPATHLOCAL";
        /// <summary>
        /// Names ending in _1 are separate nodes from those without it. Case also differs between
        /// CUST and Cust_1, which matters because XML element names are case-sensitive.
        /// </summary>
        public static string STR_NODE_Broker = "Broker";
        public static string STR_NODE_Broker_1 = "Broker_1";
        /// <summary>
        /// ARN nodes have no separator before ARN, unlike the _ARN_NO columns of Constants.
        /// </summary>
        public static string STR_NODE_CAMSARN = "CAMSARN";
        public static string STR_NODE_CAMSLOGPATH = "CAMSLOGPATH";
        public static string STR_NODE_CAMSLOGPATHLOCAL = "CAMSLOGPATHLOCAL";
        public static string STR_NODE_CAMS_SHARING63PATH = "CAMS_SHARING63PATH";
        public static string STR_NODE_CAMS_SHARING63PATHLOCAL = "CAMS_SHARING63PATHLOCAL";
        public static string STR_NODE_CAMS_SHARINGPATH = "CAMS_SHARINGPATH";
        public static string STR_NODE_CAMS_SHARINGPATHLOCAL = "CAMS_SHARINGPATHLOCAL";
        public static string STR_NODE_CANARARN = "CANARARN";
        public static string STR_NODE_CASA_ACC_FRANKLIN = "CASA_ACC_FRANKLIN";
        public static string STR_NODE_CASA_ACC_ICICI = "CASA_ACC_ICICI";
        public static string STR_NODE_CASA_ACC_SBI = "CASA_ACC_SBI";
        public static string STR_NODE_CASA_ACC_UBI = "CASA_ACC_UBI";
        public static string STR_NODE_CP = "CP";
        public static string STR_NODE_CUST = "CUST";
        public static string STR_NODE_CopyBroker = "CopyBroker";
        public static string STR_NODE_CopyFH = "CopyFH";
        public static string STR_NODE_Cust_1 = "Cust_1";
        public static string STR_NODE_ENTITYID = "ENTITYID";
        public static string STR_NODE_ENTITYID_1 = "ENTITYID_1";
        public static string STR_NODE_ENTITYTYPE = "ENTITYTYPE";
        public static string STR_NODE_FRANKLINARN = "FRANKLINARN";
        public static string STR_NODE_FundHouse_1 = "FundHouse_1";
        public static string STR_NODE_KARVYARN = "KARVYARN";
        public static string STR_NODE_KARVYLOGPATH = "KARVYLOGPATH";
        public static string STR_NODE_KARVYLOGPATHLOCAL = "KARVYLOGPATHLOCAL";
        public static string STR_NODE_KARVY_SHARINGPATH = "KARVY_SHARINGPATH";
        public static string STR_NODE_KARVY_SHARINGPATHLOCAL = "KARVY_SHARINGPATHLOCAL";
        public static string STR_NODE_LOCATION = "LOCATION";
        public static string STR_NODE_NAV = "NAV";
        public static string STR_NODE_NSECDARCHIVEPATH = "NSECDARCHIVEPATH";
        public static string STR_NODE_NSECDARCHIVEPATHLOCAL = "NSECDARCHIVEPATHLOCAL";
        public static string STR_NODE_NSECD_ACK_PATH = "NSECD_ACK_PATH";
        public static string STR_NODE_NSECD_ACK_PATH_LOCAL = "NSECD_ACK_PATH_LOCAL";
        public static string STR_NODE_NSECD_REJECT_PATH = "NSECD_REJECT_PATH";
        public static string STR_NODE_NSECD_REJECT_PATH_LOCAL = "NSECD_REJECT_PATH_LOCAL";
        public static string STR_NODE_NSECMARCHIVEPATH = "NSECMARCHIVEPATH";
        public static string STR_NODE_NSECMARCHIVEPATHLOCAL = "NSECMARCHIVEPATHLOCAL";
        public static string STR_NODE_NSECMLOGPATH = "NSECMLOGPATH";
        public static string STR_NODE_NSECMLOGPATHLOCAL = "NSECMLOGPATHLOCAL";
        public static string STR_NODE_NSE_CDSL_SHARINGPATH = "NSE_CDSL_SHARINGPATH";
        public static string STR_NODE_NSE_CDSL_SHARINGPATHLOCAL = "NSE_CDSL_SHARINGPATHLOCAL";
        public static string STR_NODE_NSE_NSDL_SHARINGPATH = "NSE_NSDL_SHARINGPATH";
        public static string STR_NODE_NSE_NSDL_SHARINGPATHLOCAL = "NSE_NSDL_SHARINGPATHLOCAL";
        public static string STR_NODE_ORDERFILEDESTINATIONPATH = "ORDERFILEDESTINATIONPATH";
        public static string STR_NODE_ORDERFILEDESTINATIONPATHLOCAL = "ORDERFILEDESTINATIONPATHLOCAL";
        public static string STR_NODE_ORDERPATH = "ORDERPATH";
        public static string STR_NODE_ORDERPATHLOCAL = "ORDERPATHLOCAL";
        public static string STR_NODE_PRINTCHEQUE = "PRINTCHEQUE";
        public static string STR_NODE_PSEAAUTODESTINATIONPATH = "PSEAAUTODESTINATIONPATH";
        public static string STR_NODE_PSEAAUTODESTINATIONPATHLOCAL = "PSEAAUTODESTINATIONPATHLOCAL";
        public static string STR_NODE_PSEADESTINATIONPATH = "PSEADESTINATIONPATH";
        public static string STR_NODE_PSEADESTINATIONPATHLOCAL = "PSEADESTINATIONPATHLOCAL";
        public static string STR_NODE_RECPAY_ACC_ICICI = "RECPAY_ACC_ICICI";
        public static string STR_NODE_RECPAY_ACC_SBI = "RECPAY_ACC_SBI";
        public static string STR_NODE_RECPAY_ACC_UBI = "RECPAY_ACC_UBI";
        public static string STR_NODE_SENDERCITY = "SENDERCITY";
        public static string STR_NODE_SENDERCOUNTRY = "SENDERCOUNTRY";
        public static string STR_NODE_SENDERNAME = "SENDERNAME";
        public static string STR_NODE_SMBBSEPATH = "SMBBSEPATH";
        public static string STR_NODE_SMBBSEPATHLOCAL = "SMBBSEPATHLOCAL";
        /// <summary>
        /// Each STP node after this one is STR_NODE_STP followed by a Constants.STP_TYPE_ value, as
        /// in STP plus KARVY giving STPKARVY. Change both classes together when adding a type.
        /// </summary>
        public static string STR_NODE_STP = "STP";
        public static string STR_NODE_STPCAMS = "STPCAMS";
        public static string STR_NODE_STPEDA = "STPEDA";
        public static string STR_NODE_STPFT = "STPFT";
        public static string STR_NODE_STPKARVY = "STPKARVY";

        // The functionality the licence grants is the subscription the menus read.
        public DataTypes.BrokerFunctionality Broker
        {
            // The value is stored as given, with no check.
            get { return _brokerSubscribedFunctionality; }
            set { _brokerSubscribedFunctionality = value; }
        }
        public DataTypes.FundHouseFunctionality FundHouse
        {
            get { return _fundHouseSubscribedFunctionality; }
            set { _fundHouseSubscribedFunctionality = value; }
        }
        public DataTypes.CustodianFunctionality Custodian
        {
            get { return _custodianSubscribedFunctionality; }
            set { _custodianSubscribedFunctionality = value; }
        }
        public DataTypes.ENTITYTYPE Entity
        {
            get { return _entityType; }
            set { _entityType = value; }
        }

        /// <summary>The licence data bits; bit 2048 grants DP.</summary>
        public int Data { get; set; }
        public int SubMenu { get; set; }
        public bool NAV { get; set; }
        public bool CP { get; set; }
        public bool AMC { get; set; }
        public bool CopyBroker { get; set; }
        public bool CopyFundHouse { get; set; }
        public bool CUST { get; set; }
        public bool DP { get; set; }
        /// <summary>
        /// These text values start as null, not empty.
        /// </summary>
        public string STPReceiving { get; set; }
        public string ENTITYID { get; set; }
        public string CHEQUEPRINT { get; set; }
        public bool IsObreTro { get; set; }
        public bool IsFilterLicensed { get; set; }

        // Service settings (UpdateServiceConfig).
        public string ServerName { get; set; }
        public string ServerPort { get; set; }
        public string DatabaseName { get; set; }
        public string Purpose { get; set; }
        public string Domain { get; set; }
        public string InstanceName { get; set; }
        public string SiteCode { get; set; }
        public string DataCenter { get; set; }
        public string OperatorStation { get; set; }
        public string Region { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// No unit or range is enforced on these numbers, and each starts at 0.
        /// </summary>
        public int ConnectionTimeout { get; set; }
        public int CommandTimeout { get; set; }
        public int RetryCount { get; set; }
        public int MaxConnections { get; set; }
        public int LogLevel { get; set; }
        public int SessionTimeout { get; set; }
        /// <summary>
        /// A double, so fractional values such as 0.5 are kept.
        /// </summary>
        public double PollingInterval { get; set; }
        /// <summary>
        /// These three flags start false.
        /// </summary>
        public bool ArchiveEnabled { get; set; }
        public bool LatentEnabled { get; set; }
        public bool Simulation { get; set; }
    }
}
