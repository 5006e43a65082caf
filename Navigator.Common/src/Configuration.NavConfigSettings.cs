/*
 * Holds the program's settings as plain properties, grouped by the pieces that set and read them,
 * and reads or writes the NavConfig table through Helper.Instance.DbAccessor. GetConfiguration
 * builds a SELECT from the text it is given and loads every row into a DataTable, and the two
 * config getters take the first cell of that table. SetConfiguration and OBERSetConfiguration
 * update one NavConfig column, and DataAccess returns single values from parameterised queries.
 * Every property holds its type's default (null, false or zero) until something assigns it.
 */
using System;
using System.Data;
using Interfaces;

namespace Navigator.Common
{
    /// <summary>
    /// The settings the other GenericFunctions pieces read and set: the service settings
    /// (ReadNavConfig, ReadServiceConfig, UpdateServiceConfig, UpdateConsolidationTimeinConfig) and the
    /// NavConfig table loaded through the database accessor (SetNavConfigProperty,
    /// SetServiceConfigProperty).
    /// </summary>
    public partial class Configuration
    {
        // The setting that the configuration files name UploadPath (STPConstants.g_strNavigator_Tag_UploadPath).
        public string UploadPath { get { return UploadFolder; } set { UploadFolder = value; } }

        /// <summary>The rows of "SELECT " + <paramref name="query"/>, read through Helper.DbAccessor.</summary>
        public DataTable GetConfiguration(string query)
        {
            DataTable table = new DataTable();
            // The caller supplies everything after SELECT: "TimeZoneValue from NavConfig" runs as
            // "SELECT TimeZoneValue from NavConfig". No parameters are passed, so the text must be
            // complete on its own.
            using (IDataReader reader = Helper.Instance.DbAccessor.SelectReader("SELECT " + query, null))
            {
                // Load reads the reader to its end before the using block disposes it; the table
                // takes its columns from the reader, so an empty result still has the selected
                // columns but no rows.
                table.Load(reader);
            }
            return table;
        }

        /// <summary>Writes one NavConfig column; the value goes as a parameter.</summary>
        public void SetConfiguration(string name, string value)
        {
            // Only the value is bound, as @p0; the column name goes into the statement text, so it
            // must name a NavConfig column. With no WHERE clause every NavConfig row gets the
            // value. The returned reader is closed at once, as nothing is read from it.
            Helper.Instance.DbAccessor.SelectReader("UPDATE NavConfig SET " + name + " = @p0", new object[] { value }).Close();
        }

        public void OBERSetConfiguration(string name, string value)
        {
            // Same effect as SetConfiguration, which receives both arguments unchanged.
            SetConfiguration(name, value);
        }

        public object GetGovernmentFlagFromConfig()
        {
            // Rows[0] throws IndexOutOfRangeException when NavConfig has no rows; a NULL column
            // comes back as DBNull.Value, which isNULL treats as missing.
            return GetConfiguration("MGovernmentApplicationFlag from NavConfig").Rows[0][0];
        }

        public object GetTimeZoneValueFromConfig()
        {
            // Same pattern as the government flag: the first cell, an exception on an empty table,
            // DBNull.Value for NULL.
            return GetConfiguration("TimeZoneValue from NavConfig").Rows[0][0];
        }

        /// <summary>True when the value is missing: null, DBNull or blank text.</summary>
        public bool isNULL(object value)
        {
            // The null test comes first so ToString is never called on null. Example: "  " and
            // DBNull.Value give true, while 0 gives false because "0" is not blank.
            return value == null || value == DBNull.Value || value.ToString().Trim().Length == 0;
        }

        // Read and set by GenericFunctions.ConfigLoading.cs.
        public string BrokerID { get; set; }
        /// <summary>
        /// Each HO path has a matching Local path; they are separate values, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public string BSEArchivePathHO { get; set; }
        public string BSEArchivePathLocal { get; set; }
        public string BSECDSLSharingPathHO { get; set; }
        public string BSECDSLSharingPathLocal { get; set; }
        public string BSELogPathHO { get; set; }
        public string BSELogPathLocal { get; set; }
        public string BSENSDLSharingPathHO { get; set; }
        public string BSENSDLSharingPathLocal { get; set; }
        public string BSESharingPathHO { get; set; }
        public string BSESharingPathLocal { get; set; }
        public string CAMS_ARN_NO { get; set; }
        public string CAMSCODE { get; set; }
        public string CAMSLogPathHO { get; set; }
        public string CAMSLogPathLocal { get; set; }
        public string CAMSSharing63PathHO { get; set; }
        public string CAMSSharing63PathLocal { get; set; }
        public string CAMSSharingPathHO { get; set; }
        public string CAMSSharingPathLocal { get; set; }
        public string CANARA_ARN_NO { get; set; }
        public string CustodianId { get; set; }
        public string EDAALPHA { get; set; }
        public string FRANKLIN_ARN_NO { get; set; }
        public string FRANKLINCASACC { get; set; }
        public string FTCODE { get; set; }
        public string FundHouseid { get; set; }
        public string ICICICASACC { get; set; }
        public string ICICIRECACC { get; set; }
        public string KARVY_ARN_NO { get; set; }
        public string KARVYCODE { get; set; }
        public string KarvyLogPathHO { get; set; }
        public string KarvyLogPathLocal { get; set; }
        public string KarvySharingPathHO { get; set; }
        public string KarvySharingPathLocal { get; set; }
        public string NSECDAckPathHO { get; set; }
        public string NSECDAckPathLocal { get; set; }
        public string NSECDArchivePathHO { get; set; }
        public string NSECDArchivePathLocal { get; set; }
        public string NSECDRejctPathHO { get; set; }
        public string NSECDRejctPathLocal { get; set; }
        public string NSECDSLSharingPathHO { get; set; }
        public string NSECDSLSharingPathLocal { get; set; }
        public string NSECMArchivePathHO { get; set; }
        public string NSECMArchivePathLocal { get; set; }
        public string NSECMLogPathHO { get; set; }
        public string NSECMLogPathLocal { get; set; }
        public string NSENSDLSharingPathHO { get; set; }
        public string NSENSDLSharingPathLocal { get; set; }
        public string OrderFileDestinationPathHO { get; set; }
        public string OrderFileDestinationPathLocal { get; set; }
        public string OrderPathHO { get; set; }
        public string OrderPathLocal { get; set; }
        public string PSEAAutoDestinationPathHO { get; set; }
        public string PSEAAutoDestinationPathLocal { get; set; }
        public string PSEADestinationPathHO { get; set; }
        public string PSEADestinationPathLocal { get; set; }
        public string SBICASACC { get; set; }
        public string SBIRECACC { get; set; }
        public string SenderBIC { get; set; }
        public string SenderCity { get; set; }
        public string SenderCountry { get; set; }
        public string SenderName { get; set; }
        public string SENDERUCC { get; set; }
        /// <summary>
        /// Both DataSets stay null until assigned, so readers must check them before touching their
        /// tables.
        /// </summary>
        public DataSet SERVICEDs { get; set; }
        public DataSet SettingsDS { get; set; }
        public string SMBBSEPathHO { get; set; }
        public string SMBBSEPathLocal { get; set; }
        public string UBICASACC { get; set; }
        public string UBIRECACC { get; set; }

        // Read and set by GenericFunctions.NavConfigProperties.cs.
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string AddressCheckFormat { get; set; }
        public bool Alert { get; set; }
        public string AlterNateSMTPCompany1 { get; set; }
        public string AlterNateSMTPCompany2 { get; set; }
        public bool AttachmentConversionFlag { get; set; }
        public bool AttachmentConversionTimer { get; set; }
        public string Benefits { get; set; }
        public string Cbutpath { get; set; }
        public string CCDAMappingFilePath { get; set; }
        public string CCDAOutputNCPDPPath { get; set; }
        public string CCDTypeOfServ { get; set; }
        public string City { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// Int settings such as this one read 0 until assigned.
        /// </summary>
        public int ConversionTimeout { get; set; }
        public int DataLoggingDays { get; set; }
        public string DataLogLevel { get; set; }
        public string DataPath { get; set; }
        public string DataRetentionDays { get; set; }
        public string DataRetentionFlag { get; set; }
        public string DMetrixName { get; set; }
        public string DocumentRetentionDays { get; set; }
        public string EmailCoverPage { get; set; }
        public string EmailOperator { get; set; }
        public string EmailTimeOut { get; set; }
        public bool EMRExtValidation { get; set; }
        public string EnabledBenefits { get; set; }
        /// <summary>
        /// Typed as RECIEVERTYPE, so before it is assigned it reads Fundhouse, the enum's zero
        /// value.
        /// </summary>
        public DataTypes.RECIEVERTYPE EnabledProtocol { get; set; }
        public string ENV { get; set; }
        public string ESMDCycle { get; set; }
        public string ESMDPath { get; set; }
        public string ESMDResp { get; set; }
        public string ESMDTimeOut { get; set; }
        public string ESMDUsername { get; set; }
        public int ExpiredFileRetainCount { get; set; }
        public string Fax { get; set; }
        public string FaxMessage { get; set; }
        public string FaxSubject { get; set; }
        public string FaxThreshold { get; set; }
        public string FaxTimeOut { get; set; }
        public string Fbutpath { get; set; }
        public string GatewayName { get; set; }
        public string InboundRejectMessage { get; set; }
        public string Inproc270 { get; set; }
        public string Inproc270_AA { get; set; }
        public string Inproc270_ABT { get; set; }
        public string Inproc270_BSC { get; set; }
        public string Inproc270_ECS { get; set; }
        public string Inproc270_EMP { get; set; }
        public string Inproc270_FPM { get; set; }
        public string Inproc270_FTM { get; set; }
        public string Inproc270_GF { get; set; }
        public string Inproc270_LF { get; set; }
        public string Inproc270_WSH { get; set; }
        public string Inproc271 { get; set; }
        public string Inproc275 { get; set; }
        public string Inproc275Acknwlg { get; set; }
        public string Inproc276 { get; set; }
        public string Inproc276Acknwlg { get; set; }
        public string Inproc277 { get; set; }
        public string Inproc277_1 { get; set; }
        public string Inproc278Request { get; set; }
        public string Inproc278Response { get; set; }
        public string InternetProxyPort { get; set; }
        public string InternetProxyServeName { get; set; }
        public string KeepSentStateCount { get; set; }
        public bool Logon { get; set; }
        public string MGovernmentApplicationFlag { get; set; }
        public string NCPDPSATInFile { get; set; }
        public bool OCRValidation { get; set; }
        public string OriginationServerCode { get; set; }
        public string Outproc270 { get; set; }
        public string Outproc270_AA { get; set; }
        public string Outproc270_ATOMED { get; set; }
        public string Outproc270_BSC { get; set; }
        public string Outproc270_ECS { get; set; }
        public string Outproc270_EMP { get; set; }
        public string Outproc270_FPM { get; set; }
        public string Outproc270_FTM { get; set; }
        public string Outproc270_GF { get; set; }
        public string Outproc270_LF { get; set; }
        public string Outproc270_WSH { get; set; }
        public string PersonLabel { get; set; }
        public string Phone { get; set; }
        public string ProductionFlag { get; set; }
        public string Rbutpath { get; set; }
        public string Reasoncode { get; set; }
        public string ServerName { get; set; }
        public string SMTPPort { get; set; }
        public string SMTPServer { get; set; }
        public string SMTPServer2 { get; set; }
        public string State { get; set; }
        public string StateRetentionDays { get; set; }
        public string StateRetentionFlag { get; set; }
        public string TimeZoneValue { get; set; }
        public string Zipcode { get; set; }

        // Read and set by GenericFunctions.FileWriting.cs.
        public string BillingAlertText { get; set; }
        public bool BillingSeviceEnabled { get; set; }
        public string HistoryFilesPath { get; set; }
        public string TransitTime_StfPath { get; set; }
        public string UPSShipmentReportMode { get; set; }
        public string UPSWorldShip { get; set; }

        // Read and set by GenericFunctions.ServiceConfigUpdate.cs.
        public bool EnableArchive { get; set; }
        /// <summary>
        /// Every Enable flag is false until assigned, so each of these features reads as off by
        /// default.
        /// </summary>
        public bool EnableAudit { get; set; }
        public bool EnableBackup { get; set; }
        public bool EnableCleanup { get; set; }
        public bool EnableCompression { get; set; }
        public bool EnableDemographics { get; set; }
        public bool EnableEncryption { get; set; }
        public bool EnableIdleCapture { get; set; }
        public bool EnableImageCapture { get; set; }
        public bool EnableNotifications { get; set; }
        public bool EnableQualityCheck { get; set; }
        public bool EnableRetry { get; set; }
        public bool EnableTrace { get; set; }
        public bool IdleRemoveImages { get; set; }
        public string InputDirectory { get; set; }
        public bool ManageServiceConfig { get; set; }
        public string OutputDirectory { get; set; }
        public string PermanentDirectory { get; set; }
        public int ScanInterval { get; set; }
        public string ScreenMode { get; set; }
        public string ServiceUrl { get; set; }
        public string StationName { get; set; }
        public string WorkingDirectory { get; set; }

        // Read and set by GenericFunctions.ServiceChecks.cs.
        public string ConsolidationTime { get; set; }
        /// <summary>
        /// Kept as text; nothing here parses it, so any conversion is up to whoever reads it.
        /// </summary>
        public string InactivePeriodOnWarnings { get; set; }
        public bool IsEncrptionSupported { get; set; }
        // Read by the converters (Convertor pieces).
        public bool AllowBlankMessageType { get; set; }
        public bool AllowBlankDIPDISNo { get; set; }
        public bool IsNextDayMessageTypeCheck { get; set; }
        public bool IsNextDayDipDisCheck { get; set; }
        public bool FilterRecords { get; set; }
        public bool FilterRecordsOnLoad { get; set; }
        public string ConversionLog { get; set; }
        /// <summary>
        /// The column-order and column-name settings are plain strings, null until assigned.
        /// </summary>
        public string ExcelColumnOrder { get; set; }
        public string ExcelFields_Column { get; set; }
        public string ExcelFields_ColumnBranch { get; set; }
        public string ExcelFields_ColumnPatientID { get; set; }
        public string ExcelFields_ColumnPatientName { get; set; }
        public string ExcelFields_ColumnGuardianName { get; set; }
        public string ExcelFields_ColumnAge { get; set; }
        public string ExcelFields_ColumnGender { get; set; }
        public string ExcelFields_ColumnDOB { get; set; }
        public string ExcelFields_ColumnContactNumber { get; set; }
        public string ExcelFields_ColumnEmailId { get; set; }
        public string ExcelFields_ColumnAddress { get; set; }
        public string ExcelFields_ColumnPinCode { get; set; }
        public string ExcelFields_ColumnProspectID { get; set; }
        public string ExcelFields_ColumnProspectDate { get; set; }
        public string ExcelFields_ColumnLastName { get; set; }
        public string ExcelFields_ColumnVIPIndicator { get; set; }
        public string OTRFields_ColumnPincode { get; set; }
        public string OTRFields_ColumnAge { get; set; }

        /// <summary>
        /// Created once with each Configuration and never replaced, so every caller of DataAccess
        /// gets this same accessor; it keeps no state of its own.
        /// </summary>
        private readonly DataAccessor m_DataAccess = new DataAccessor();
        public DataAccessor DataAccess { get { return m_DataAccess; } }

        /// <summary>Single values read through Helper.DbAccessor.</summary>
        public class DataAccessor
        {
            /// <summary>The first column of the first row the query returns (null when none); the value goes as a parameter.</summary>
            public object GetData2(string query, string value, string valueType)
            {
                // The single value is bound as the query's only parameter, so the query must carry
                // one placeholder for it; the reader is disposed when the method returns.
                using (IDataReader reader = Helper.Instance.DbAccessor.SelectReader(query, new object[] { value }))
                {
                    // Only the first column of the first row is read: no rows gives null, a NULL
                    // column gives DBNull.Value, and isNULL reports both as missing.
                    return reader.Read() ? reader.GetValue(0) : null;
                }
            }
        }
    }
}
