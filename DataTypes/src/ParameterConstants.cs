using System;

namespace DataTypes
{
    /// <summary>
    /// Provides the symbol constants that are to be used in dealing with the static configuration parameters
    /// Static configuration parameters refer to those parameters that are stored in the configuration file
    /// and not in the database.
    /// Note:
    /// The valid ranges for the different groups are as follows.
    /// *********************
    /// 1000-2000    - Common parameters
    /// 2000-8000    - Feature parameters
    /// 8000-10000   - Server Parameters
    /// 10000-11000  - Backup Admin parameters
    /// 11000-12000  - Risk Processor parameters
    /// 
    /// *********************
    /// </summary>
    public class ParameterConstants
    {
        /// <summary>
        /// THS Default Component ID
        /// </summary>
        public const int DEFAULT_THS = 10201;
        /// <summary>
        /// OMX Default Component ID (Unused)
        /// </summary>
        public const int DEFAULT_OMX = 10202;
        /// <summary>
        /// RMS Default Component ID
        /// </summary>
        public const int DEFAULT_RMS = 10203;
        /// <summary>
        /// PendingSelectionCriteria Processor Default Component ID
        /// </summary>
        public const int PSC_COMP_ID = 10204;

        /// <summary>
        /// Common parameter
        /// The exchange symbol
        /// </summary>
        public const int EXCHANGESYMBOL = 1001;

        /// <summary>
        /// Common parameter
        /// The conversion factor needed to be multiplied to get the input to the SPAN calculator
        /// </summary>
        public const int PRICEMULTIPLIER = 1002;

        /// <summary>
        /// Common parameter
        /// Specifies whether SPAN is enabled or not for the current exchange.
        /// Default value is false.
        /// </summary>
        public const int SPAN_ENABLED = 1003;
        

        /// <summary>
        /// Common parameter
        /// Specifies the conversion factor of price to be input to other feature calculations.
        /// Price is the decimal (in paisa) that is stored in the database
        /// Default value is 100
        /// </summary>
        public const int PRICE_FACTOR = 1004;

       
        /// <summary>
        /// Common parameter
        /// Specifies the default amount of EntityDeposit that can be used against the limit
        /// validations. 
        /// Default value is 0
        /// </summary>
        public const int DEFAULT_ENTITY_DEPOSIT = 1005;
        /// <summary>
        /// Common parameter
        /// Specifies the three digit ISO 4217 currency code representing the national
        /// currency of the Exchange
        /// </summary>
        public const int GLOBAL_CURRENCY_PREFIX = 1006;
        /// <summary>
        /// Common parameter
        /// Specifies the surveillance mode of the exchange
        /// </summary>
        public const int SURVEILLANCE_AUTOMODE = 1007;

        /// <summary>
        /// Common parameter
        /// Specifies the mulitplier factor to be used for calculation of DPR
        /// value for Options contracts
        /// </summary>
        public const int OPTIONS_DPR_MULTIPLIERFACTOR = 1008;

        /// <summary>
        /// Common parameter
        /// Specifies the percentage of price by which price band for a contract
        /// will be extended for Options contract. 
        /// </summary>
        public const int OPTIONS_DPR_N_PERCENT = 1009;

        /// <summary>
        /// Common parameter for trade acceptance check
        /// </summary>
        public const int TRADE_ACCEPTANCE_VERIFICATION = 1010;

        /// <summary>
        /// Common parameter
        /// When true, client requests to the RMS will be validated against the 
        /// Market Instrument Level (MIL) locks. When false, the MIL lock checks will be skipped.
        /// (default)
        /// </summary>
        public const int CLIENT_MARKET_INSTRUMENT_NAME = 1011;

        /// <summary>
        /// SPAN feature parameter
        /// The SPAN calculation mode
        /// Options are A or I
        /// </summary>
        public const int SPAN_METHOD = 2002;

        /// <summary>
        /// SPAN feature parameter
        /// Indicates the physical SPAN dll to be used -- TURQ, ROT or ISE
        /// </summary>
        public const int SPAN_PBCLASS = 2003;

        /// <summary>
        /// SPAN feature parameter
        /// This filepath points to the SPAN .pa file which is provided by CME
        /// once the exchange has fully cleared with CME, SPAN Certification is complete.
        /// This is the compiled parameter file
        /// </summary>
        public const int SPAN_RISKPARAMETERFILE = 2004;

        /// <summary>
        /// SPAN feature parameter
        /// This filepath points to the SPAN .par file which is provided by CME
        /// once the exchange has fully cleared with CME, SPAN Certification is complete.
        /// This filepath contains the non-compiled SPAN parameter data
        /// </summary>
        public const int SPAN_RISKPARAMETERFILEEXT = 2005;

        /// <summary>
        /// SPAN feature parameter
        /// This is a path to a TempFolder with a preceding \ and a succeeding \
        /// Routinely the default SPAN method is to use the Windows TEMP folder
        /// However, we can use a non-default TEMP using this parameter. For instance
        /// setting this field to C:\SPANTEMP\ will use a folder called "SPANTEMP"
        /// within the C drive.
        /// </summary>
        public const int SPAN_TEMPFOLDER = 2006;

        /// <summary>
        /// SPAN feature parameter
        /// The currency that SPAN calculations will be performed in. This is a 3-letter ISO code (USD, EUR, INR, etc.)
        /// </summary>
        public const int SPAN_ACCOUNT_CURRENCY = 2007;

        /// <summary>
        /// SPAN feature parameter
        /// The Spread Account Prefix value. 
        /// </summary>
        public const int SPAN_ACCOUNT_NONSPREADPREFIX = 2008;

        /// <summary>
        /// SPAN feature parameter.
        /// The default ParentAccountCode for SPAN calculations. This value can be used to report calculations for a reporting buyer, however
        /// the final closearray we use for *calculations* are taken with a blank ParentAccountCode.
        /// </summary>
        public const int SPAN_ACCOUNT_PARENTCODE = 2009;

        /// <summary>
        /// Daily Limits feature parameter
        /// Specifies the client transaction has to be cancelled whenever the
        /// limit validation Daily Limits Validation fails.
        /// Default value is false 
        /// </summary>
        public const int DAILYLIMITS_ENABLED = 2101;

        /// <summary>
        /// Margin feature parameter
        /// Used to denote the flag to enable Margin validation
        /// Default value is false.
        /// </summary>
        public const int MARGIN_ENABLED = 2201;


        /// <summary>
        /// Margin feature parameter
        /// Indicates whether Premium should be included in Margin Computation
        /// Default value is false
        /// </summary>
        public const int MARGIN_INCLUDEPREMIUM = 2202;
        /// <summary>
        /// Margin feature parameter
        /// Indicates whether Sell Premium should be included in Margin Computation
        /// Default value is false
        /// </summary>
        public const int MARGIN_INCLUDESELLPREMIUM = 2203;
        /// <summary>
        /// Margin feature parameter
        /// Indicates whether MTM should be included in Margin Computation
        /// Default value is false
        /// </summary>
        public const int MARGIN_INCLUDEMTM = 2204;

        /// <summary>
        /// Margin feature parameter
        /// Whether MTM Profit should be used in Margin Calculation
        /// Default value is false
        /// </summary>
        public const int MARGIN_INCLUDEMTMPROFIT = 2207;

        /// <summary>
        /// Margin feature parameter
        /// Whether Profit in Excess of MTM Limit should be used in Margin Calculation
        /// Default value is false
        /// </summary>
        public const int MARGIN_INCLUDEEXCESSMTMPROFIT = 2208;

        /// <summary>
        /// Margin feature parameter
        /// Whether Sell Premium in excess of premium limit should be used in Margin 
        /// Calculation.
        /// Default value is false
        /// </summary>
        public const int MARGIN_INCLUDEEXCESSSELLPREMIUM = 2210;

        /// <summary>
        /// Margin feature parameter
        /// Whether TFT MTM Profit should be used in Margin Calculation
        /// Default value is false
        /// </summary>
        public const int MARGIN_INCLUDETFTMTMPROFIT = 2230;

        /// <summary>
        /// Margin feature parameter
        /// Whether Inter-Client MTM Profit should be used in Margin Calculation
        /// Default value is false
        /// </summary>
        public const int MARGIN_INCLUDEINTERCLIENTMTMPROFIT = 2232;

        /// <summary>
        /// MTM feature parameter
        /// Used to denote the flag to enable MTM processing
        /// Default value is false.
        /// At MIS level this value can be set to any value to any one of the levels (Contract to MIS Levels)
        /// irrespective of the fact that whether the same is set in lower levels. In this case system will use
        /// this parameter value which was set by broadcast at exchange level.
        /// User, Trading member and MIS level values will have no significance even if they are enabled.
        /// </summary>
        public const int MTM_ENABLED = 2301;

        /// <summary>
        /// MTM Profit to be included during margining
        /// </summary>
        public const int MTM_INCLUDEMTMPROFIT = 2303;
        /// <summary>
        /// TFT MTM Profit to be included during margining
        /// </summary>
        public const int MTM_INCLUDETFTMTMPROFIT = 2305;
        /// <summary>
        /// Inter-Client MTM Profit to be included during margining
        /// </summary>
        public const int MTM_INCLUDEINTERCLIENTMTMPROFIT = 2307;

        /// <summary>
        /// Margin feature parameter
        /// Used to denote the flag to enable Margin validation for ITCM Client type
        /// Default value is false.
        /// </summary>
        public const int ITCM_MARGIN_ENABLED = 2401;
        /// <summary>
        /// Margin feature parameter
        /// Used to denote the flag to enable MTM validation for ITCM Client type
        /// Default value is false.
        /// </summary>
        public const int ITCM_MTM_ENABLED = 2403;

        /// <summary>
        /// Margin feature parameter
        /// Used to denote the flag to enable Margin validation for PCM Client type
        /// Default value is false.
        /// </summary>
        public const int PCM_MARGIN_ENABLED = 2501;
        /// <summary>
        /// Margin feature parameter
        /// Used to denote the flag to enable MTM validation for PCM Client type
        /// Default value is false.
        /// </summary>
        public const int PCM_MTM_ENABLED = 2503;

        /// <summary>
        /// Margin feature parameter
        /// Used to denote the flag to enable Margin validation for TCM Client type
        /// Default value is false.
        /// </summary>
        public const int TCM_MARGIN_ENABLED = 2601;

        /// <summary>
        /// Daily Limits feature parameter
        /// Used to denote the flag to enable DailyLimits validation for TCM Client type
        /// Default value is false.
        /// </summary>
        public const int TCM_DAILYLIMITS_ENABLED = 2602;

        /// <summary>
        /// MTM feature parameter
        /// Used to denote the flag to enable MTM processing for TCM Client type
        /// Default value is false.
        /// </summary>
        public const int TCM_MTM_ENABLED = 2603;
        ///// <summary>
        ///// Margin feature parameter
        ///// Indicates whether Margin Grossing should be done across T1 and T2 for TCM Client types
        ///// Default value is false
        ///// </summary>
        public const int TCM_MARGINGROSSING = 2604;

        ///// <summary>
        ///// MTM feature parameter
        ///// Used to denote the flag to enable grossing of MTM across T1 and T2 for TCM Client types
        ///// Default value is false.
        ///// </summary>
        public const int TCM_MTMGROSSING = 2605;

        ///// <summary>
        ///// Normal Margin Model feature parameter
        ///// Used to denote the flag to enable normal margin model validation for TCM Client type
        ///// Default value is false.
        ///// </summary>
        public const int TCM_NORMALMARGIN_ENABLED = 2610;
        
        ///// <summary>
        ///// SPAN feature parameter
        ///// Used to denote the flag to enable SPAN validation for TCM Client type
        ///// Default value is false.
        ///// </summary>
        public const int TCM_SPANMARGIN_ENABLED = 2615;
		
		/// <summary>
        /// Margin feature parameter
        /// Used to denote the flag to enable Margin validation for TM Client type
        /// Default value is false.
        /// </summary>
        public const int TM_MARGIN_ENABLED = 2701;

        /// <summary>
        /// DailyLimits feature parameter
        /// Used to denote the flag to enable DailyLimits validation for TM Client type
        /// Default value is false.
        /// </summary>
        public const int TM_DAILYLIMITS_ENABLED = 2702;

        /// <summary>
        /// MTM feature parameter
        /// Used to denote the flag to enable MTM processing for TM Client type
        /// Default value is false.
        /// </summary>
        public const int TM_MTM_ENABLED = 2703;

        ///// <summary>
        ///// Margin feature parameter
        ///// Indicates whether Margin Grossing should be done across T1 and T2 for TM Client types
        ///// Default value is false
        ///// </summary>
        public const int TM_MARGINGROSSING = 2704;

        ///// <summary>
        ///// MTM feature parameter
        ///// Used to denote the flag to enable grossing of MTM across T1 and T2 for TM Client types
        ///// Default value is false.
        ///// </summary>
        public const int TM_MTMGROSSING = 2705;

        ///// <summary>
        ///// Normal Margin Model feature parameter
        ///// Used to denote the flag to enable normal margin model validation for TM Client type
        ///// Default value is false.
        ///// </summary>
        public const int TM_NORMALMARGIN_ENABLED = 2710;

        ///// <summary>
        ///// SPAN feature parameter
        ///// Used to denote the flag to enable SPAN validation for TM Client type
        ///// Default value is false.
        ///// </summary>
        public const int TM_SPANMARGIN_ENABLED = 2715;
		
        /// <summary>
        /// Margin Override feature parameter at User level
        /// Used to denote the flag to enable Margin validation for User
        /// Default value is None.
        /// </summary>
        public const int USER_MARGIN_ENABLED = 2801;

        /// <summary>
        /// Daily Limit Override feature parameter at User level
        /// Used to denote the flag to enable Daily Limit validation for User
        /// Default value is None.
        /// </summary>
        public const int USER_DAILYLIMITS_ENABLED = 2802;
	
        /// <summary>
        /// MTM Override feature parameter at User level
        /// Used to denote the flag to enable MTM validation for User
        /// Default value is None.
        /// </summary>
        public const int USER_MTM_ENABLED = 2803;

        /// <summary>
        /// Margin Grossing Override feature parameter at User level
        /// Used to denote the flag to enable Margin Grossing for User
        /// Default value is None.
        /// </summary>
        public const int USER_MARGINGROSSING = 2804;

        /// <summary>
        /// MTM Grossing Override feature parameter at User level
        /// Used to denote the flag to enable MTM Grossing for User
        /// Default value is None.
        /// </summary>
        public const int USER_MTMGROSSING = 2805;

        /// <summary>
        /// Normal Margin Override feature parameter at User level
        /// Used to denote the flag to enable normal margin model for User
        /// Default value is None.
        /// </summary>
        public const int USER_NORMALMARGIN_ENABLED = 2810;

        /// <summary>
        /// SPAN Override feature parameter at ParticipantCode level
        /// Used to denote the flag to enable SPAN validation for User
        /// Default value is None.
        /// </summary>
        public const int USER_SPANMARGIN_ENABLED = 2815;

        /// <summary>
        /// Create Position Checks feature at the User level
        /// Used to denote the flag to enable Create Position Checks for validating the requests at the User level
        /// Default value is None
        /// </summary>
        public const int USER_OVERRIDE_CREATEPOSITION_CHECKS = 2820;

        /// <summary>
        /// Margin feature parameter
        /// Used to denote the flag to enable Margin validation for Trading Member Level
        /// Default value is false.
        /// </summary>
        public const int PARTICIPANT_MARGIN_ENABLED = 2901;

        /// <summary>
        /// MTM feature parameter
        /// Used to denote the flag to enable MTM processing for Trading Member Level
        /// Default value is false.
        /// </summary>
        public const int PARTICIPANT_MTM_ENABLED = 2903;

        /// <summary>
        /// Margin feature parameter
        /// Indicates whether Margin Grossing should be done across T1 and T2 for Trading Member Level
        /// Default value is false
        /// </summary>
        public const int PARTICIPANT_MARGINGROSSING = 2905;

        /// <summary>
        /// MTM feature parameter
        /// Used to denote the flag to enable grossing of MTM across T1 and T2 for Trading Member Level
        /// Default value is false.
        /// </summary>
        public const int PARTICIPANT_MTMGROSSING = 2907;

        /// <summary>
        /// Normal Margin Model feature parameter
        /// Used to denote the flag to enable normal margin model validation for Trading Member Level
        /// Default value is false.
        /// </summary>
        public const int PARTICIPANT_NORMALMARGIN_ENABLED = 2909;

        /// <summary>
        /// SPAN feature parameter
        /// Used to denote the flag to enable SPAN validation for Trading Member Level
        /// Default value is false.
        /// </summary>
        public const int PARTICIPANT_SPANMARGIN_ENABLED = 2913;

        /// <summary>
        /// Ignore Surveillance status feature parameter
        /// Used to denote the flag to enable margin/mtm/limit calculation on order even if market is under
        /// surveillance
        /// Default value is true.
        /// </summary>
        public const int PARTICIPANT_IGNORESURVEILLANCESTATUS_ENABLED = 2917;

        /// <summary>
        /// Common parameter
        /// The maximum GTC validity period in number of days
        /// </summary>
        public const int MAXGTCDAYS = 8001;

        /// <summary>
        /// Common parameter
        /// The percentage by which every user's customer account should be mapped to the same id
        /// in the Back-Up site after DR processes has been completed.
        /// </summary>
        public const int MINDQPERCENT = 8002;
        /// <summary>
        /// Subscription parameter - To subscribe for Contract Master recovery version numbers
        /// </summary>
        public const int CONTRACTMASTERVERSION = 8003;

        /// <summary>
        /// Subscription parameter - To subscribe for full download version numbers
        /// </summary>
        public const int FULL_DOWNLOAD = 8004;

        /// <summary>
        /// The weight mode for OMX populate of admin contract which is a concatenation
        /// of weightage matrix, OA Multipositions and IO Multipositions
        /// </summary>
        public const int WEIGHT_MODE = 8005;

        /// <summary>
        /// Subscription parameter - To maintain version of Multi Admin feature
        /// </summary>
        public const int MULTI_ADMIN_VERSION = 8006;

        /// <summary>
        /// Subscription parameter - To maintain version of Multiple and Default IO feature
        /// </summary>
        public const int BSE_MULTI_IO_VERSION = 8007;

        /// <summary>
        /// Subscription parameter - To maintain version of Group / Non-Group account features
        /// and checks providing.
        /// </summary>
        public const int GROUP_NONGROUP_VERSION = 8008;

        //Subscription parameters for Database and DBConfiguration columns in the Exchange Table configuration
        //related to RMAPI initialization.
        /// <summary>
        /// The DATABASE_SERVER_IP_ADDRESS
        /// </summary>
        public const int DATABASE_SERVER_IP_ADDRESS = 8009;
        /// <summary>
        /// The DATABASE_PASSWORD
        /// </summary>
        public const int DATABASE_PASSWORD = 8010;
        /// <summary>
        /// The DATABASE_USER
        /// </summary>
        public const int DATABASE_USER = 8011;
        /// <summary>
        /// The DATABASE_NAME
        /// </summary>
        public const int DATABASE_NAME = 8012;

        /// <summary>
        /// Common parameter
        /// The exchange segments supported by the RMS
        /// </summary>
        public const int EXCHANGE_SEGMENT_ALLOWED = 8013;

        /// <summary>
        /// the feature set allowed for the Exchange
        /// </summary>
        public const int FEATURES_ALLOWED = 8014;

        /// <summary>
        /// Common parameter
        /// The compression technique to be employed on the wire.
        /// </summary>
        public const int COMPRESSION_TECHNIQUE = 8015;

        /// <summary>
        /// Common parameter
        /// The filename for all Event logging.
        /// </summary>
        public const int EVENTLOG_FILENAME = 8016;

        /// <summary>
        /// Common parameter
        /// The filename for the input LicenseKey file.
        /// </summary>
        public const int INPUT_LICENSEKEY = 8017;

        /// <summary>
        /// Common paramter
        /// The filename for the output license key file.
        /// </summary>
        public const int OUTPUT_LICENSEKEY = 8018;

        /// <summary>
        /// Subscription parameter - To suscribe for license key info parameters
        /// </summary>
        public const int LICENSE_INFO_CONFIG = 8019;

        /// <summary>
        /// Common parameter
        /// The logfile split size in bytes.
        /// </summary>
        public const int LOGFILE_SPLITSIZE_BYTES = 8020;

        /// <summary>
        /// Common static parameter for Performance Counters Configuration.
        /// </summary>
        public const int PERFORMANCE_COUNTER_CONFIG = 8021;


        /// <summary>
        /// Subscription parameter - To subscribe for the Version No parameters.
        /// </summary>
        public const int VERSION_NO = 8022;

        /// <summary>
        /// Subscription parameter - To subscribe for the Handshake time limit.
        /// </summary>
        public const int HANDSHAKE_TIME_SECONDS = 8023;

        /// <summary>
        /// Subscription parameter - To turn logging on-off. (Used only in THS)
        /// </summary>
        public const int DATA_LOGGING_ON = 8024;

        /// <summary>
        /// Subscription parameter - To subscribe for the Bandwidth time limit.
        /// </summary>
        public const int BANDWIDTH_BYTES_COUNT_THROTTLER = 8025;

        /// <summary>
        /// Subscription parameter - To subscribe for the time intervals for which bandwidth
        /// calculation is required.
        /// </summary>
        public const int BANDWIDTH_TIME_INTERVAL_SECONDS = 8026;

        /// <summary>
        /// Subscription parameter - To subscribe for the parameter TolerableAttemptBeforeDisconnect
        /// </summary>
        public const int TOLERABLE_ATTEMPT_BEFORE_DISCONNECT = 8027;

        /// <summary>
        /// Subscription parameter - To fetch the logon challenge key verification time.
        /// </summary>
        public const int VERFICATION_TIME = 8028;

        /// <summary>
        /// Static parameter - To subscribe for the listener port over which logon requests will be
        /// received.
        /// </summary>
        public const int LISTENER_PORT = 8029;

        /// <summary>
        /// Static parameter - To subscribe host address over which logon requests are to be received
        /// </summary>
        public const int HOST_ADDRESS = 8030;

        /// <summary>
        /// Common parameter
        /// The name of the interface between the RSMM & MIS/MMCS.
        /// </summary>
        public const int QUEUE_COUNTER = 8031;

        /// <summary>
        /// Common parameter
        /// The queue counter divisor value.
        /// </summary>
        public const int PARALLEL_READ_COUNTER = 8032;

        /// <summary>
        /// Common parameter
        /// The pending writes counter
        /// </summary>
        public const int PENDING_WRITES_COUNTER = 8033;

        /// <summary>
        /// Common parameter
        /// The number of threads per number of CPUs
        /// </summary>
        public const int THREADS_PER_CPU = 8034;

        /// <summary>
        /// Common parameter
        /// The number of threads for write control
        /// </summary>
        public const int THREADS_FOR_WRITE_CONTROL = 8035;

        /// <summary>
        /// Common parameter
        /// The percentage of non-paged memory
        /// </summary>
        public const int PERCENT_NON_PAGED_MEMORY = 8036;

        /// <summary>
        /// Common parameter
        /// The flag to send message or not.
        /// </summary>
        public const int SEND_MESSAGE_ON_STOP = 8037;

        /// <summary>
        /// The initial socket pool count for read on THS.
        /// </summary>
        public const int THS_SOCKET_READ_POOL_COUNT = 8038;

        /// <summary>
        /// A specific description on what the read socket pool is for.
        /// </summary>
        public const int THS_SOCKET_READ_POOL_INFO = 8039;

        /// <summary>
        /// The initial socket pool count for send on THS.
        /// </summary>
        public const int THS_SOCKET_SEND_POOL_COUNT = 8040;

        /// <summary>
        /// A specific description on what the send socket pool is for.
        /// </summary>
        public const int THS_SOCKET_SEND_POOL_INFO = 8041;

        /// <summary>
        /// Common parameter
        /// The mode of underlying contract , will be point (P) in case of futures
        /// or continuous (C) in case of options
        /// </summary>
        public const int UNDERLYING_CONTRACT = 8042;

        /// <summary>
        /// Common parameter
        /// The delimiter for a combination contract
        /// </summary>
        public const int CONTRACT = 8043;

        /// <summary>
        /// Common parameter
        /// The delimiter for a combination cm - tm - user
        /// </summary>
        public const int PARTICIPANT = 8044;

        /// <summary>
        /// Subscription Parameter
        /// The map for dealer to client
        /// </summary>
        public const int DEALER_TO_CLIENT_MAP = 8045;

        /// <summary>
        /// Subscription Parameter
        /// The transaction server switch. ON/OFF?
        /// </summary>
        public const int TRANSACTION = 8046;

        /// <summary>
        /// Limits feature parameter
        /// Exposure Limit for a firm
        /// </summary>
        public const int EXPOSURE = 8047;

        /// <summary>
        /// Limits feature parameter
        /// Trade count limit for a firm
        /// </summary>
        public const int LIMITS = 8048;

        /// <summary>
        /// Subscription parameter
        /// What checks to do on a given request from a user or a dealer.
        /// </summary>
        public const int PRIVILEGES = 8049;

        /// <summary>
        /// Defines if an alert can be raised by user or not.
        /// </summary>
        public const int USER_TRIGGERED_ALERT = 8050;

        /// <summary>
        /// The history list count.
        /// </summary>
        public const int HISTORYLISTCOUNT = 8051;

        /// <summary>
        /// The state list count.
        /// </summary>
        public const int STATELISTCOUNT = 8052;

        /// <summary>
        /// The password history count.
        /// </summary>
        public const int PASSWORDHISTORYCOUNT = 8053;

        /// <summary>
        /// The client datapump version.
        /// </summary>
        public const int CLIENT_VERSION = 8054;

        /// <summary>
        /// The MEM admin datapump version.
        /// </summary>
        public const int MEM_ADMIN_VERSION = 8055;

        /// <summary>
        /// The BOARD admin datapump version.
        /// </summary>
        public const int ADMIN_VERSION = 8056;

        /// <summary>
        /// Common parameter
        /// The exchange code used in the generation of unique ids.
        /// </summary>
        public const int EXCHANGECODE = 8057;

        /// <summary>
        /// These ids carry no summary of their own. They continue the 8000-8999 server block after
        /// EXCHANGECODE, so any new id here must take a number that is not already used anywhere in
        /// this class. Nothing in the compiler stops two names from sharing one value, and a clash
        /// would make two settings read the same configuration entry.
        /// </summary>
        public const int NEW_CLIENT_VERSION = 8058;
        public const int NEW_MEM_ADMIN_VERSION = 8059;
        public const int NEW_ADMIN_VERSION = 8060;
        /// <summary>
        /// The name is spelled DEFUALT, and callers must use that spelling as it stands. The value
        /// 8061 sits next to PASSWORD_EXPIRY_DAY (8062) and must stay different from it.
        /// </summary>
        public const int DEFUALT_PASSWORD_EXPIRY_DAY = 8061;
        public const int PASSWORD_EXPIRY_DAY = 8062;
        public const int OUTOF_DAY = 8063;
        /// <summary>
        /// EXCHANGE_FE and TPS_CTCL are declared uint, while every other id in this class is int.
        /// Code that mixes them with int ids needs an explicit cast. Passing them to
        /// OMSConfigurationParameterID also needs a cast, because that struct only converts
        /// implicitly from int.
        /// </summary>
        public const uint EXCHANGE_FE = 8064;
        public const uint TPS_CTCL = 8065;
        /// <summary>
        /// MIN_PASSWORD_LENGTH and MAX_PASSWORD_LENGTH are only the keys under which the two
        /// lengths are stored. The length values themselves come from configuration and do not
        /// appear in this class.
        /// </summary>
        public const int MIN_PASSWORD_LENGTH = 8066;
        public const int MAX_PASSWORD_LENGTH = 8067;
        
        /// <summary>
        /// Common parameter
        /// MTM computation on or off. If this has already been computed off line in 
        /// the exchnage specific implementation then this parameter should be set to OFF
        /// </summary>
        public const int MTM_COMPUTATION_ON_OR_OFF = 10004; 
        /// <summary>
        /// Common parameter
        /// Specifies whether MTM grossing should be performed or not
        /// Default value is true...If this is set as true all other MTM grossing parameters (those specified lower in the
        /// feature hierarchy, can override this value)
        /// </summary>
        public const int MTM_GROSSING_ON_OR_OFF = 10001;

        /// <summary>
        /// Common parameter.
        /// The Base date in xml format
        /// </summary>
        public const int SYSTEM_BASEDATE = 10100;

        /// <summary>
        /// Common parameter.
        /// The MTM time interval.
        /// </summary>
        public const int MTM_TIME_INTERVAL = 10002;

        /// <summary>
        /// Common parameter.
        /// The SPAN filename in case of archived databases.
        /// </summary>
        public const int SPAN_FILE_NAME = 10003;

        /// <summary>
        /// Common parameter.
        /// The command timeout interval for Admin DB calls.
        /// </summary>
        public const int COMMAND_TIMEOUT_INTERVAL = 10200;
               

        /// <summary>
        /// Common parameter.
        /// The online backup folder path.
        /// </summary>
        public const int ONLINE_BACKUP_FOLDER_PATH = 10206;

        /// Subscription parameter
        /// Keep alive message send interval timeout between THS and RMS 
        public const int THSRMS_KEEPALIVE_SEND = 4001;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message receive interval timeout between THS and RMS
        /// </summary>
        public const int THSRMS_KEEPALIVE_RECV = 4002;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message send interval timeout between OMX and RMS
        /// </summary>
        public const int OMXRMS_KEEPALIVE_SEND = 4003;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message receive interval timeout between OMX and RMS
        /// </summary>
        public const int OMXRMS_KEEPALIVE_RECV = 4004;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message send interval timeout between PSC and RMS
        /// </summary>
        public const int PSCRMS_KEEPALIVE_SEND = 4005;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message receive interval timeout between PSC and RMS
        /// </summary>
        public const int PSCRMS_KEEPALIVE_RECV = 4006;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message send interval timeout between PSC and RMS
        /// </summary>
        public const int PSC_REMOTEAPP_KEEPALIVE_SEND = 4007;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message receive interval timeout between the PSC and RemoteApp
        /// </summary>
        public const int PSC_RMEOTEAPP_KEEPALIVE_RECV = 4008;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message receive interval timeout between THS and OMX 
        /// </summary>
        public const int THSOMX_KEEPALIVE_SEND = 4009;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message receive interval timeout between THS and OMX
        /// </summary>
        public const int THSOMX_KEEPALIVE_RECV = 4010;

        /// <summary>
        /// Subscription parameter
        /// Keep alive message receive interval timeout between THS and MIS
        /// </summary>
        public const int MISTHS_KEEPALIVE_SEND = 4011;
        /// <summary>
        /// Subscription parameter
        /// Keep alive message receive interval timeout between THS and MIS
        /// </summary>
        public const int MISTHS_KEEPALIVE_RECV = 4012;
        
        /// <summary>
        /// Subscription parameter
        /// Maximum number of Risk Processor threads per THS
        /// </summary>
        public const int RISKPROCESSOR_THREADSPERTHS = 5001;

        /// <summary>
        /// Pending Selection Criteria parameter
        /// Max Number of messages per Dealer to keep in memory (array)
        /// older messages (id wise) shall perpetually get moved to DB
        /// </summary>
        public const int PSC_MESSAGE_HISTORY_MAX_LENGTH = 6001;

        /// <summary>
        /// Pending Selection Criteria parameter
        /// Max Number of messages kept in the pending selection criteria queue
        /// </summary>
        public const int PSC_MESSAGE_LOG_MAX_LENGTH = 6002;

        /// <summary>
        /// Subscription parameter
        /// The number of login attempts allowed on the THS.
        /// </summary>
        public const int NUMBEROFLOGINATTEMPTSALLOWED = 9001;

        /// <summary>
        /// Subscription parameter
        /// The keep alive timeout for gRPC Clients.
        /// </summary>
        public const int DEFAULTKEEPALIVETIMEOUT = 9002;

        /// <summary>
        /// Subscription parameter
        /// The single admin request threshold, per second.
        /// </summary>
        public const int REQUESTTHRESHOLD = 9003;

        /* for TOA Clients Deafult password*/
        public const int DEFAULT_PASSWORD = 9004;
        /* For SA */
        public const int SA_PASSWORD = 9005;
        
        /// <summary>
        /// Subscription parameter
        /// The timeout that the THS should wait while flushing the data on RemoteApp error.
        /// </summary>
        public const int THS_REMOTE_FLUSH_TIMEOUT = 9006;

        /// <summary>
        /// Subscription parameter
        /// Specifies whether data should be sent to remote app or not in case of RemoteApp Error.
        /// </summary>
        public const int THS_SENDDATA_ON_REMOTEAPP_ERROROCCURED = 9007;

        /// <summary>
        /// Subscription parameter
        /// For each of these wherever the server is defaulted with a value of "*" then the IP of the
        /// client requesting them should be used as the server
        /// </summary>
        public const int BROADCAST_SERVER_MIS_DEFAULTS = 9008;

        /// <summary>
        /// Subscription parameter
        /// For each of these wherever the server is defaulted with a value of "*" then the IP of the
        /// client requesting them should be used as the server
        /// </summary>
        public const int BROADCAST_SERVER_SBS_DEFAULTS = 9009;

        /// <summary>
        /// Subscription parameter
        /// For each of these wherever the server is defaulted with a value of "*" then the IP of the
        /// client requesting them should be used as the server
        /// </summary>
        public const int BROADCAST_SERVER_SBS_VSAT_DEFAULTS = 9010;

        /// <summary>
        /// The constructor is internal, so code outside this assembly cannot create an instance.
        /// The class is only a holder for its const ids. Because the ids are const, their values
        /// are compiled into every assembly that reads them. Changing a value here means rebuilding
        /// those callers, or they keep using the old number.
        /// </summary>
        internal ParameterConstants()
        {
        }
    }
}
