/*
 * Holds the fixed element names used to find settings in the XML configuration, plus four short
 * STP type values. Every member is a compile-time const. Each value is therefore copied into every
 * assembly that reads it, and a changed text reaches that assembly only after it is rebuilt. The
 * path names come in pairs: a network name, and the same name with LOCAL appended.
 */
namespace Navigator.Common
{
    /// <summary>
    /// Element names of the settings file ReadNavConfig loads (STPConfig.xml): the tables
    /// DEFAULTVALUES and NETWORKPATH and their columns; each name is the constant without NODE_.
    /// </summary>
    public static class Constants
    {
        public const string NODE_BROKERID = "BROKERID";
        /// <summary>
        /// Each path name ending in PATH, except the NETWORKPATH table name, has a twin whose text
        /// is the same name plus LOCAL, as BSEARCHIVEPATH has BSEARCHIVEPATHLOCAL. Add both
        /// constants whenever a new path is added, so every pair stays complete.
        /// </summary>
        public const string NODE_BSEARCHIVEPATH = "BSEARCHIVEPATH";
        public const string NODE_BSEARCHIVEPATHLOCAL = "BSEARCHIVEPATHLOCAL";
        public const string NODE_BSELOGPATH = "BSELOGPATH";
        public const string NODE_BSELOGPATHLOCAL = "BSELOGPATHLOCAL";
        public const string NODE_BSESHARINGPATH = "BSESHARINGPATH";
        public const string NODE_BSESHARINGPATHLOCAL = "BSESHARINGPATHLOCAL";
        public const string NODE_BSE_CDSL_SHARINGPATH = "BSE_CDSL_SHARINGPATH";
        public const string NODE_BSE_CDSL_SHARINGPATHLOCAL = "BSE_CDSL_SHARINGPATHLOCAL";
        public const string NODE_BSE_NSDL_SHARINGPATH = "BSE_NSDL_SHARINGPATH";
        public const string NODE_BSE_NSDL_SHARINGPATHLOCAL = "BSE_NSDL_SHARINGPATHLOCAL";
        public const string NODE_CAMSLOGPATH = "CAMSLOGPATH";
        public const string NODE_CAMSLOGPATHLOCAL = "CAMSLOGPATHLOCAL";
        /// <summary>
        /// ARN column names here end in _ARN_NO, while the matching LicenseConstants nodes end in
        /// ARN with no separator. The texts differ, so the two sets of constants cannot be swapped
        /// for each other.
        /// </summary>
        public const string NODE_CAMS_ARN_NO = "CAMS_ARN_NO";
        public const string NODE_CAMS_SHARING63PATH = "CAMS_SHARING63PATH";
        public const string NODE_CAMS_SHARING63PATHLOCAL = "CAMS_SHARING63PATHLOCAL";
        public const string NODE_CAMS_SHARINGPATH = "CAMS_SHARINGPATH";
        public const string NODE_CAMS_SHARINGPATHLOCAL = "CAMS_SHARINGPATHLOCAL";
        public const string NODE_CANARA_ARN_NO = "CANARA_ARN_NO";
        public const string NODE_CUTODIANCODE = "CUTODIANCODE";
        public const string NODE_DEFAULTVALUES = "DEFAULTVALUES";
        public const string NODE_FRANKLIN_ARN_NO = "FRANKLIN_ARN_NO";
        public const string NODE_FRANKLIN_CASA_ACCNO = "FRANKLIN_CASA_ACCNO";
        public const string NODE_FUNDHOUSEID = "FUNDHOUSEID";
        /// <summary>
        /// Account column names read prefix, then CASA or RECPAY, then ACCNO. LicenseConstants puts
        /// CASA_ACC or RECPAY_ACC first and the prefix last, so the two sets do not line up by
        /// text.
        /// </summary>
        public const string NODE_ICICI_CASA_ACCNO = "ICICI_CASA_ACCNO";
        public const string NODE_ICICI_RECPAY_ACCNO = "ICICI_RECPAY_ACCNO";
        public const string NODE_KARVYLOGPATH = "KARVYLOGPATH";
        public const string NODE_KARVYLOGPATHLOCAL = "KARVYLOGPATHLOCAL";
        public const string NODE_KARVY_ARN_NO = "KARVY_ARN_NO";
        public const string NODE_KARVY_SHARINGPATH = "KARVY_SHARINGPATH";
        public const string NODE_KARVY_SHARINGPATHLOCAL = "KARVY_SHARINGPATHLOCAL";
        /// <summary>
        /// NETWORKPATH names a table, not a path column, which is why it has no LOCAL twin.
        /// </summary>
        public const string NODE_NETWORKPATH = "NETWORKPATH";
        public const string NODE_NSECDARCHIVEPATH = "NSECDARCHIVEPATH";
        public const string NODE_NSECDARCHIVEPATHLOCAL = "NSECDARCHIVEPATHLOCAL";
        /// <summary>
        /// These two _PATH names add _LOCAL with an underscore, giving NSECD_ACK_PATH_LOCAL rather
        /// than NSECD_ACK_PATHLOCAL. A lookup must use the exact text.
        /// </summary>
        public const string NODE_NSECD_ACK_PATH = "NSECD_ACK_PATH";
        public const string NODE_NSECD_ACK_PATH_LOCAL = "NSECD_ACK_PATH_LOCAL";
        public const string NODE_NSECD_REJECT_PATH = "NSECD_REJECT_PATH";
        public const string NODE_NSECD_REJECT_PATH_LOCAL = "NSECD_REJECT_PATH_LOCAL";
        public const string NODE_NSECMARCHIVEPATH = "NSECMARCHIVEPATH";
        public const string NODE_NSECMARCHIVEPATHLOCAL = "NSECMARCHIVEPATHLOCAL";
        public const string NODE_NSECMLOGPATH = "NSECMLOGPATH";
        public const string NODE_NSECMLOGPATHLOCAL = "NSECMLOGPATHLOCAL";
        public const string NODE_NSE_CDSL_SHARINGPATH = "NSE_CDSL_SHARINGPATH";
        public const string NODE_NSE_CDSL_SHARINGPATHLOCAL = "NSE_CDSL_SHARINGPATHLOCAL";
        public const string NODE_NSE_NSDL_SHARINGPATH = "NSE_NSDL_SHARINGPATH";
        public const string NODE_NSE_NSDL_SHARINGPATHLOCAL = "NSE_NSDL_SHARINGPATHLOCAL";
        public const string NODE_ORDERFILEDESTINATIONPATH = "ORDERFILEDESTINATIONPATH";
        public const string NODE_ORDERFILEDESTINATIONPATHLOCAL = "ORDERFILEDESTINATIONPATHLOCAL";
        public const string NODE_ORDERPATH = "ORDERPATH";
        public const string NODE_ORDERPATHLOCAL = "ORDERPATHLOCAL";
        public const string NODE_PSEAAUTODESTINATIONPATH = "PSEAAUTODESTINATIONPATH";
        public const string NODE_PSEAAUTODESTINATIONPATHLOCAL = "PSEAAUTODESTINATIONPATHLOCAL";
        public const string NODE_PSEADESTINATIONPATH = "PSEADESTINATIONPATH";
        public const string NODE_PSEADESTINATIONPATHLOCAL = "PSEADESTINATIONPATHLOCAL";
        public const string NODE_SBI_CASA_ACCNO = "SBI_CASA_ACCNO";
        public const string NODE_SBI_RECPAY_ACCNO = "SBI_RECPAY_ACCNO";
        public const string NODE_SENDERBIC = "SENDERBIC";
        public const string NODE_SENDERCITY = "SENDERCITY";
        public const string NODE_SENDERCOUNTRY = "SENDERCOUNTRY";
        public const string NODE_SENDERNAME = "SENDERNAME";
        public const string NODE_SENDERUCC = "SENDERUCC";
        public const string NODE_SMBBSEPATH = "SMBBSEPATH";
        public const string NODE_SMBBSEPATHLOCAL = "SMBBSEPATHLOCAL";
        public const string NODE_UBI_CASA_ACCNO = "UBI_CASA_ACCNO";
        public const string NODE_UBI_RECPAY_ACCNO = "UBI_RECPAY_ACCNO";
        /// <summary>
        /// The STP_TYPE_ values are data, not element names. Each one, placed after
        /// LicenseConstants.STR_NODE_STP, gives a licence node text: STP plus FT is STPFT, the
        /// value of STR_NODE_STPFT.
        /// </summary>
        public const string STP_TYPE_CAMS = "CAMS";
        public const string STP_TYPE_EDA = "EDA";
        public const string STP_TYPE_FT = "FT";
        public const string STP_TYPE_KARVY = "KARVY";
    }
}
