/*
 * Copies the settings stored in the NavConfig table into the properties of Configuration.Instance,
 * where the rest of the program reads them from one shared object. SetNavConfigProperty checks
 * Names.ProdID and then counts the NavConfig rows. Only when at least one row exists does it read
 * the first row and assign its columns one by one. DataPath, ServerName, DataLogLevel and the
 * retention settings are read from Configuration.Instance rather than from the row, so they must
 * already be set before this call. LicenseConstants.Instance decides whether the
 * attachment-conversion settings and some 270 path settings are loaded or blanked.
 */
using System;
using System.Linq;
using System.ServiceProcess;
using DataTypes;
using System.Data;
using System.Windows.Forms;


namespace Navigator.Common
{
    using DataTypes;

    /// <summary>
    /// This Class Contains all the Common Functions that are used commonly 
    /// across all the modules
    /// </summary>

    /// <summary>
    /// Class contains all the general functions obtained from the operations of Configuration
    /// </summary>
    public partial class GenericFunctions 
    {
        /// <summary>
        /// Method used to Set all the required Parameters obtained from table Configuration in the Properties of
        /// Configuration instance.
        /// </summary>


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetNavConfigProperty()
        {
            string strErr = null;
           
               
                // Nothing is loaded, and no message appears, unless the product ID has at least
                // one non-blank character; a ProdID made only of spaces is treated the same as an
                // empty one.
                if (Names.ProdID.Trim().Length > 0)
                {
                    strErr = "";

                        // The row count is fetched first so that an empty table goes to the else
                        // branch, rather than raising IndexOutOfRangeException when Rows[0] is
                        // read below. The count column is aliased Cnt so that it can be read by
                        // name.
                        DataTable objCountTable = Configuration.Instance.GetConfiguration("Count(*) as Cnt from NavConfig");
                        // Both tests are needed: the first guards the Rows[0] access and the
                        // second rejects a count of zero. Convert.ToInt32 accepts the count
                        // whichever numeric type the database returns for it.
                        if (objCountTable.Rows.Count > 0 && Convert.ToInt32(objCountTable.Rows[0]["Cnt"]) > 0)
                        {
                            // These two values come from dedicated Configuration methods, not from
                            // objDataRow, so they are set even though the row has not been fetched
                            // yet.
                            Configuration.Instance.MGovernmentApplicationFlag = Convert.ToString(Configuration.Instance.GetGovernmentFlagFromConfig());

                            Configuration.Instance.TimeZoneValue = Convert.ToString(Configuration.Instance.GetTimeZoneValueFromConfig());


                            // Only the first returned row is used, and any other NavConfig rows
                            // are ignored. Convert.ToString turns a DBNull column into an empty
                            // string. The Convert.ToBoolean and Convert.ToInt32 reads below throw
                            // InvalidCastException on DBNull, which ends the method with only the
                            // earlier properties assigned.
                            DataRow objDataRow = Configuration.Instance.GetConfiguration("* from NavConfig").Rows[0];

                            Configuration.Instance.FaxSubject = Convert.ToString(objDataRow["FaxSubject"]);
                            Configuration.Instance.FaxMessage = Convert.ToString(objDataRow["FaxMessage"]);
                            // Enum.Parse needs the stored text to be a RECIEVERTYPE member name or
                            // a numeric value. The match is case-sensitive, and an empty or
                            // unknown name throws ArgumentException.
                            Configuration.Instance.EnabledProtocol = (RECIEVERTYPE)Enum.Parse(typeof(RECIEVERTYPE), Convert.ToString(objDataRow["EnabledProtocol"]));
                            Configuration.Instance.EnabledBenefits = Convert.ToString(objDataRow["EnabledBenefits"]);
                            Configuration.Instance.Benefits = Convert.ToString(objDataRow["Benefits"]);
                            Configuration.Instance.SMTPPort = Convert.ToString(objDataRow["SMTPPort"]);
                            Configuration.Instance.InternetProxyServeName = Convert.ToString(objDataRow["InternetProxyServeName"]);
                            Configuration.Instance.InternetProxyPort = Convert.ToString(objDataRow["InternetProxyPort"]);
                            Configuration.Instance.ExpiredFileRetainCount = Convert.ToInt32(objDataRow["ExpiredFileRetainCount"]);

                            strErr = Configuration.Instance.ServerName.ToString();


                            // ServerName is not read from objDataRow; it keeps the value
                            // Configuration.Instance already holds. Only a value for which isNULL
                            // returns true is replaced, here by an empty string.
                            if (Configuration.Instance.isNULL(Configuration.Instance.ServerName) == true)
                            {
                                Configuration.Instance.ServerName = "";
                            }

                            Configuration.Instance.Logon = Convert.ToBoolean(objDataRow["Logon"]);

                            strErr = Configuration.Instance.DataLogLevel.ToString();

                            // DataLogLevel is handled the same way as ServerName: an existing
                            // value stays as it is, and one flagged by isNULL becomes an empty
                            // string.
                            if (Configuration.Instance.isNULL(Configuration.Instance.DataLogLevel) == true)
                            {
                                Configuration.Instance.DataLogLevel = "";
                            }

                            Configuration.Instance.DataLoggingDays = Convert.ToInt32(objDataRow["DataLoggingDays"]);

                           
                            strErr = Configuration.Instance.StateRetentionDays.ToString();

                            // StateRetentionDays and DocumentRetentionDays also come from
                            // Configuration.Instance rather than the row. When isNULL flags either
                            // one, it falls back to "0" with no other side effect.
                            if (Configuration.Instance.isNULL(Configuration.Instance.StateRetentionDays) == true)
                                Configuration.Instance.StateRetentionDays = "0";
                            Configuration.Instance.AlterNateSMTPCompany1 = Convert.ToString(objDataRow["AlterNateSMTPCompany1"]);
                            strErr = Configuration.Instance.DocumentRetentionDays.ToString();

                            if (Configuration.Instance.isNULL(Configuration.Instance.DocumentRetentionDays) == true)
                                Configuration.Instance.DocumentRetentionDays = "0";
                            Configuration.Instance.AlterNateSMTPCompany2 = Convert.ToString(objDataRow["AlterNateSMTPCompany2"]);
                            strErr = Configuration.Instance.DataRetentionDays.ToString();

                            // Unlike the two checks above, a flagged DataRetentionDays also sets
                            // DataRetentionFlag to "Yes" and passes the same value to
                            // SetConfiguration under the key "DataARetention". The "0" itself is
                            // assigned only to the in-memory property.
                            if (Configuration.Instance.isNULL(Configuration.Instance.DataRetentionDays) == true)
                            {
                                Configuration.Instance.DataRetentionDays = "0";
                                Configuration.Instance.DataRetentionFlag = "Yes";
                                Configuration.Instance.SetConfiguration("DataARetention", "Yes");
                            }
                            Configuration.Instance.Alert = Convert.ToBoolean(objDataRow["Alert"]);

                            strErr = Configuration.Instance.KeepSentStateCount.ToString();

                            // A flagged KeepSentStateCount behaves like DataRetentionDays, using
                            // the key "StateRetentFlag". It also passes "2" for "ALOGMINLEVEL" to
                            // OBERSetConfiguration; none of these calls happen when the count
                            // already has a value.
                            if (Configuration.Instance.isNULL(Configuration.Instance.KeepSentStateCount) == true)
                            {
                                Configuration.Instance.KeepSentStateCount = "0";
                                Configuration.Instance.StateRetentionFlag = "Yes";
                                Configuration.Instance.SetConfiguration("StateRetentFlag", "Yes");
                                Configuration.Instance.OBERSetConfiguration("ALOGMINLEVEL", "2");
                            }
                            Configuration.Instance.SMTPServer = Convert.ToString(objDataRow["SMTPServer"]);
                            Configuration.Instance.SMTPServer2 = Convert.ToString(objDataRow["SMTPServer2"]);
                            Configuration.Instance.GatewayName = Convert.ToString(objDataRow["GatewayName"]);
                            Configuration.Instance.ENV = Convert.ToString(objDataRow["ENV"]);

                            // A DATA subfolder is appended to DataPath with exactly one separator.
                            // Splitting on backslash shows whether the path already ends in one.
                            // For example, "C:\Nav\" splits into "C:", "Nav" and "", so "DATA\" is
                            // added; "C:\Nav" has no empty last part, so "\DATA\" is added. Both
                            // give "C:\Nav\DATA\".
                            char[] DELIM = { '\\' };
                            object obj = Configuration.Instance.DataPath;
                            // A null DataPath throws NullReferenceException at the cast-and-split.
                            // An empty DataPath splits into a single empty part, fails the length
                            // test, and becomes "\DATA\".
                            string[] strPath = ((string)obj).Split(DELIM);
                            if (strPath.Length > 1 && strPath[(strPath.Length - 1)] == string.Empty)
                            {
                                // The extended value is written back to the same property it was
                                // read from, so the method expects to run once per DataPath value.
                                // A second call would produce a path ending in "\DATA\DATA\".
                                Configuration.Instance.DataPath = Configuration.Instance.DataPath + "DATA\\";
                            }
                            else
                            {
                                Configuration.Instance.DataPath = Configuration.Instance.DataPath + @"\DATA\";
                            }

                            // UploadPath must be assigned before ESMDResp further down, because
                            // that value is built from it.
                            Configuration.Instance.UploadPath = Convert.ToString(objDataRow["UploadPath"]);
                            Configuration.Instance.Fbutpath = Convert.ToString(objDataRow["FbutPath"]);
                            Configuration.Instance.Rbutpath = Convert.ToString(objDataRow["RbutPath"]);
                            Configuration.Instance.Cbutpath = Convert.ToString(objDataRow["CbutPath"]);
                            Configuration.Instance.AddressCheckFormat = Convert.ToString(objDataRow["AddressCheckFormat"]);
                            Configuration.Instance.NCPDPSATInFile = Convert.ToString(objDataRow["NCPDPSATINFile"]);
                            Configuration.Instance.EmailCoverPage = Convert.ToString(objDataRow["EmailCoverPage"]);
                            Configuration.Instance.EmailOperator = Convert.ToString(objDataRow["EmailOperator"]);
                            Configuration.Instance.DMetrixName = Convert.ToString(objDataRow["DMetrixName"]);
                            Configuration.Instance.FaxThreshold = Convert.ToString(objDataRow["FaxThreshold"]);
                            Configuration.Instance.InboundRejectMessage = Convert.ToString(objDataRow["InboundRejectMessage"]);
                            Configuration.Instance.EmailTimeOut = Convert.ToString(objDataRow["EmailTimeOut"]);
                            Configuration.Instance.FaxTimeOut = Convert.ToString(objDataRow["FaxTimeOut"]);
                            Configuration.Instance.ESMDTimeOut = Convert.ToString(objDataRow["ESMDTimeOut"]);

                            // RM EXT capture start
                            if (LicenseConstants.Instance.Entity == ENTITYTYPE.ENTTYPEMELDERIO
                                 && ((LicenseConstants.Instance.SubMenu & (int)ENTMASKTYPE.ENTMASKRMEXTCAPTURE) != (int)ENTMASKTYPE.ENTMASKRMEXTCAPTURE))
                            {
                                // For ENTTYPEMELDERIO without the RM EXT capture bit, both
                                // conversion settings are forced off; every other case loads them
                                // from the row in the else branch. Each mask test (SubMenu & mask)
                                // == mask passes only when all bits of the mask are set. For
                                // example, SubMenu 6 with mask 4 gives 4 and passes, while mask 8
                                // gives 0 and fails.
                                Configuration.Instance.AttachmentConversionFlag = false;
                                Configuration.Instance.AttachmentConversionTimer = false;
                            }
                            else
                            {
                                Configuration.Instance.AttachmentConversionFlag = Convert.ToBoolean(objDataRow["AttachmentConversionFlag"]);
                                Configuration.Instance.AttachmentConversionTimer = Convert.ToBoolean(objDataRow["AttachmentConversionTimer"]);
                            }
                            // The next three blocks run after the one above and overwrite its
                            // result for their own entity. Because Entity holds a single value, at
                            // most one of them applies. For ENTTYPEQUARIVAN, the deciding bit is
                            // the CLICLM third-party connector mask.
                            if (LicenseConstants.Instance.Entity == ENTITYTYPE.ENTTYPEQUARIVAN)
                            {
                                if ((LicenseConstants.Instance.SubMenu & (int)ENTMASKTYPE.ENTMASKCLICLMTHIRDPARTYCONNECTOR) != (int)ENTMASKTYPE.ENTMASKCLICLMTHIRDPARTYCONNECTOR)
                                {
                                    Configuration.Instance.AttachmentConversionFlag = false;
                                    Configuration.Instance.AttachmentConversionTimer = false;
                                }
                                else
                                {
                                    Configuration.Instance.AttachmentConversionFlag = Convert.ToBoolean(objDataRow["AttachmentConversionFlag"]);
                                    Configuration.Instance.AttachmentConversionTimer = Convert.ToBoolean(objDataRow["AttachmentConversionTimer"]);
                                }
                            }
                            // ENTTYPESOLNOVIK follows the same rule, but uses the PSM third-party
                            // connector mask instead.
                            if (LicenseConstants.Instance.Entity == ENTITYTYPE.ENTTYPESOLNOVIK)
                            {
                                if ((LicenseConstants.Instance.SubMenu & (int)ENTMASKTYPE.ENTMASKPSMTHIRDPARTYCONNECTOR) != (int)ENTMASKTYPE.ENTMASKPSMTHIRDPARTYCONNECTOR)
                                {
                                    Configuration.Instance.AttachmentConversionFlag = false;
                                    Configuration.Instance.AttachmentConversionTimer = false;
                                }
                                else
                                {
                                    Configuration.Instance.AttachmentConversionFlag = Convert.ToBoolean(objDataRow["AttachmentConversionFlag"]);
                                    Configuration.Instance.AttachmentConversionTimer = Convert.ToBoolean(objDataRow["AttachmentConversionTimer"]);
                                }
                            }
                            if (LicenseConstants.Instance.Entity == ENTITYTYPE.ENTTYPEELIGIBILITY)
                            {
                                // This test is written the other way round from the blocks above:
                                // row values are loaded when the ELG RM EXT capture bit is set.
                                // Only this branch loads the CCDA paths, OCRValidation,
                                // EMRExtValidation and ConversionTimeout. In the else branch, and
                                // for every other entity, those properties keep their earlier
                                // values.
                                if ((LicenseConstants.Instance.SubMenu & (int)ENTMASKTYPE.ENTMASKELGRMEXTCAPTURE) == (int)ENTMASKTYPE.ENTMASKELGRMEXTCAPTURE)
                                {
                                    Configuration.Instance.AttachmentConversionFlag = Convert.ToBoolean(objDataRow["AttachmentConversionFlag"]);
                                    Configuration.Instance.AttachmentConversionTimer = Convert.ToBoolean(objDataRow["AttachmentConversionTimer"]);
                                    Configuration.Instance.CCDAMappingFilePath = Convert.ToString(objDataRow["CCDAMappingFilePath"]);
                                    Configuration.Instance.CCDAOutputNCPDPPath = Convert.ToString(objDataRow["CCDAOutputNCPDPPath"]);
                                    Configuration.Instance.OCRValidation= Convert.ToBoolean(objDataRow["OCRValidation"]);
                                    Configuration.Instance.EMRExtValidation = Convert.ToBoolean(objDataRow["EMRExtValidation"]);
                                    Configuration.Instance.ConversionTimeout= Convert.ToInt32(objDataRow["ConversionTimeout"]);
                                }
                                else
                                {
                                    Configuration.Instance.AttachmentConversionFlag = false;
                                    Configuration.Instance.AttachmentConversionTimer = false;
                                }
                            }

                            // RM EXT capture end
                            
                            Configuration.Instance.CCDTypeOfServ = Convert.ToString(objDataRow["CCDTypeOfServ"]);

                            // If the OriginationServerCode column is absent, the DataRow indexer
                            // throws, and the empty catch lets loading continue with the property
                            // unchanged. An unguarded column read that fails instead ends the
                            // method at that point.
                            try
                            {
                                Configuration.Instance.OriginationServerCode = Convert.ToString(objDataRow["OriginationServerCode"]);
                            }
                            catch (Exception)
                            {

                            }

                            Configuration.Instance.PersonLabel = Convert.ToString(objDataRow["PersonLabel"]);
                            Configuration.Instance.SenderName = Convert.ToString(objDataRow["SenderName"]);
                            Configuration.Instance.Phone = Convert.ToString(objDataRow["Phone"]);
                            Configuration.Instance.Fax = Convert.ToString(objDataRow["Fax"]);
                            Configuration.Instance.CompanyName = Convert.ToString(objDataRow["CompanyName"]);
                            Configuration.Instance.Address1 = Convert.ToString(objDataRow["Address1"]);
                            Configuration.Instance.Address2 = Convert.ToString(objDataRow["Address2"]);
                            Configuration.Instance.City = Convert.ToString(objDataRow["City"]);
                            Configuration.Instance.State = Convert.ToString(objDataRow["State"]);
                            Configuration.Instance.Zipcode = Convert.ToString(objDataRow["Zipcode"]);
                            Configuration.Instance.ESMDUsername = Convert.ToString(objDataRow["ESMDUsername"]);

                            strErr = Configuration.Instance.ESMDCycle.ToString();


                            // ESMDCycle is always set to "02"; no column in the row affects it.
                            Configuration.Instance.ESMDCycle = "02";
                            // ESMDResp uses the same trailing-backslash test as DataPath, so
                            // "D:\Up\" and "D:\Up" both give "D:\Up\ESMDResponse". An empty
                            // UploadPath splits into one empty part, which counts as a trailing
                            // separator, so the result is just "ESMDResponse".
                            Configuration.Instance.ESMDResp =
                                    Configuration.Instance.UploadPath.Split('\\')[Configuration.Instance.UploadPath.Split('\\').Length - 1] == string.Empty
                                    ? Configuration.Instance.UploadPath + "ESMDResponse"
                                    : Configuration.Instance.UploadPath + @"\ESMDResponse";

                            Configuration.Instance.Reasoncode = Convert.ToString(objDataRow["ReasonCode"]);


                            // The boolean column is stored as the string "1" or "0". A DBNull
                            // value throws instead of falling back to "0".
                            if (Convert.ToBoolean(objDataRow["ProductionFlag"]) == true)
                                Configuration.Instance.ProductionFlag = "1";
                            else
                                Configuration.Instance.ProductionFlag = "0";
                            // This read is guarded like OriginationServerCode: a missing eSMDPath
                            // column leaves ESMDPath with its earlier value and loading continues.
                            try
                            {
                                Configuration.Instance.ESMDPath = Convert.ToString(objDataRow["eSMDPath"]);
                            }
                            catch (Exception)
                            {
                            }
                            // The inbound 270-series paths down to Inproc270_ABT are read for
                            // every entity with no license check.
                            Configuration.Instance.Inproc271 = Convert.ToString(objDataRow["Inproc271"]);
                            Configuration.Instance.Inproc270 = Convert.ToString(objDataRow["Inproc270"]);
                            Configuration.Instance.Outproc270 = Convert.ToString(objDataRow["Outproc270"]);
                            Configuration.Instance.Inproc276 = Convert.ToString(objDataRow["Inproc276"]);
                            Configuration.Instance.Inproc278Request = Convert.ToString(objDataRow["Inproc278Request"]);
                            Configuration.Instance.Inproc278Response = Convert.ToString(objDataRow["Inproc278Response"]);
                            Configuration.Instance.Inproc275 = Convert.ToString(objDataRow["Inproc275"]);
                            Configuration.Instance.Inproc275Acknwlg = Convert.ToString(objDataRow["Inproc275Acknwlg"]);
                            Configuration.Instance.Inproc277 = Convert.ToString(objDataRow["Inproc277"]);
                            Configuration.Instance.Inproc277_1 = Convert.ToString(objDataRow["Inproc277_1"]);
                            Configuration.Instance.Inproc276Acknwlg = Convert.ToString(objDataRow["Inproc276Acknwlg"]);
                            Configuration.Instance.Inproc270_ABT = Convert.ToString(objDataRow["Inproc270_ABT"]);
                            // Inproc270_WSH is blanked instead of loaded for ENTTYPEQUARIVAN
                            // without the CLICLM connector bit, and for ENTTYPESOLNOVIK without
                            // the PSM connector bit. Every other entity always reads it from the
                            // row. Because each branch assigns the property, it never keeps a
                            // value from an earlier call.
                            if ((LicenseConstants.Instance.Entity == ENTITYTYPE.ENTTYPEQUARIVAN))
                            {
                                if ((LicenseConstants.Instance.SubMenu & (int)ENTMASKTYPE.ENTMASKCLICLMTHIRDPARTYCONNECTOR) != (int)ENTMASKTYPE.ENTMASKCLICLMTHIRDPARTYCONNECTOR)
                                {
                                    Configuration.Instance.Inproc270_WSH = "";
                                }
                                else
                                {
                                    Configuration.Instance.Inproc270_WSH = Convert.ToString(objDataRow["Inproc270_WSH"]);
                                }
                            }
                            else if (LicenseConstants.Instance.Entity == ENTITYTYPE.ENTTYPESOLNOVIK)
                            {
                                if ((LicenseConstants.Instance.SubMenu & (int)ENTMASKTYPE.ENTMASKPSMTHIRDPARTYCONNECTOR) != (int)ENTMASKTYPE.ENTMASKPSMTHIRDPARTYCONNECTOR)
                                {
                                    Configuration.Instance.Inproc270_WSH = "";
                                }
                                else
                                {
                                    Configuration.Instance.Inproc270_WSH = Convert.ToString(objDataRow["Inproc270_WSH"]);
                                }
                            }
                            else
                            {
                                Configuration.Instance.Inproc270_WSH = Convert.ToString(objDataRow["Inproc270_WSH"]);
                            }
                            Configuration.Instance.Inproc270_FTM = Convert.ToString(objDataRow["Inproc270_FTM"]);
                            Configuration.Instance.Inproc270_FPM = Convert.ToString(objDataRow["Inproc270_FPM"]);
                            Configuration.Instance.Inproc270_EMP = Convert.ToString(objDataRow["Inproc270_EMP"]);
                            Configuration.Instance.Inproc270_BSC = Convert.ToString(objDataRow["Inproc270_BSC"]);
                            Configuration.Instance.Inproc270_AA = Convert.ToString(objDataRow["Inproc270_AA"]);
                            Configuration.Instance.Inproc270_ECS = Convert.ToString(objDataRow["Inproc270_ECS"]);
                            Configuration.Instance.Inproc270_GF = Convert.ToString(objDataRow["Inproc270_GF"]);
                            Configuration.Instance.Inproc270_LF = Convert.ToString(objDataRow["Inproc270_LF"]);

                            // Outproc270_ATOMED is loaded only for ENTTYPEELIGIBILITY when either
                            // of the two encounter masks is fully set in SubMenu. Every other case
                            // stores an empty string, so the property never keeps an earlier
                            // value.
                            if (LicenseConstants.Instance.Entity == ENTITYTYPE.ENTTYPEELIGIBILITY)
                            {
                                if (((LicenseConstants.Instance.SubMenu & (int)ENTMASKTYPE.ENTMASKELGATOMEDANAMENCOUNTEROP) == (int)ENTMASKTYPE.ENTMASKELGATOMEDANAMENCOUNTEROP) ||
                                    ((LicenseConstants.Instance.SubMenu & (int)ENTMASKTYPE.ENTMASKELGATOMEDANAMOUTPATIENTENCOUNTER) == (int)ENTMASKTYPE.ENTMASKELGATOMEDANAMOUTPATIENTENCOUNTER))
                                {
                                    Configuration.Instance.Outproc270_ATOMED = Convert.ToString(objDataRow["Outproc270_ATOMED"]);
                                }
                                else
                                {
                                    Configuration.Instance.Outproc270_ATOMED = "";
                                }
                            }
                            else
                            {
                                Configuration.Instance.Outproc270_ATOMED = "";
                            }
                            
                            // The remaining outbound paths, including Outproc270_WSH, are read for
                            // every entity with no license check, unlike their inbound counterpart
                            // above.
                            Configuration.Instance.Outproc270_WSH = Convert.ToString(objDataRow["Outproc270_WSH"]);
                            Configuration.Instance.Outproc270_FTM = Convert.ToString(objDataRow["Outproc270_FTM"]);
                            Configuration.Instance.Outproc270_FPM = Convert.ToString(objDataRow["Outproc270_FPM"]);
                            Configuration.Instance.Outproc270_EMP = Convert.ToString(objDataRow["Outproc270_EMP"]);
                            Configuration.Instance.Outproc270_BSC = Convert.ToString(objDataRow["Outproc270_BSC"]);
                            Configuration.Instance.Outproc270_AA = Convert.ToString(objDataRow["Outproc270_AA"]);
                            Configuration.Instance.Outproc270_ECS = Convert.ToString(objDataRow["Outproc270_ECS"]);
                            Configuration.Instance.Outproc270_GF = Convert.ToString(objDataRow["Outproc270_GF"]);
                            Configuration.Instance.Outproc270_LF = Convert.ToString(objDataRow["Outproc270_LF"]);
                        }
                        else
                        {
                            // Shown when the count query returns no rows or a zero count. Nothing is loaded and no
                            // exception is raised, so all properties keep their previous values.
                            MessageBox.Show("'NavConfig' Table Does not Exists, Kindly Define your Configuration");
                        }
                }
        

        }
    }

    
}
