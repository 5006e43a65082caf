/*
 * Loads the program's encrypted settings, service and license files into the shared Configuration
 * and LicenseConstants singletons, and adds small helpers for reading one XML value and for moving
 * or copying files. The three readers share one path: EncryptedXMLReader opens the file, its first
 * Data entry is taken as a byte array, and that buffer goes with the key from
 * HelperFunctions.GetSymmetricKey() to RC.Instance.Decrypt, whose string result is parsed as XML.
 * ReadNavConfig and ReadNavLicense write many of the same Configuration properties, so whichever
 * of them runs later leaves its values in place. Every method catches any exception and throws it
 * again, so failures always reach the caller, and every method is marked NoInlining, so the JIT
 * keeps each one as a separate call.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Common;

using DataTypes;


namespace Navigator.Common
{
    public partial class GenericFunctions
    {
        /// <summary>
        /// Parses Xml into a new XmlDocument on every call and evaluates Node as an XPath
        /// expression against it. It returns the InnerText of the first match, which joins all text
        /// beneath that node, or an empty string when nothing matches. For example, Node "/r/id" on
        /// "&lt;r&gt;&lt;id&gt;7&lt;/id&gt;&lt;id&gt;8&lt;/id&gt;&lt;/r&gt;" gives "7". Malformed
        /// XML throws from LoadXml, and an invalid expression throws from SelectNodes; both reach
        /// the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetElementValueByNode(string Node, string Xml)
        {
            string oValue;
            XmlDocument xmlDocument;
            XmlNodeList xmlNodeList;

            try
            {
                xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(Xml);
                // No XmlNamespaceManager is passed, so the expression cannot use namespace
                // prefixes, and unprefixed names do not match elements that sit in a default
                // namespace.
                xmlNodeList = xmlDocument.SelectNodes(Node);

                // Count is never negative, so this branch is simply the no-match case, which gives
                // an empty string rather than null.
                if (xmlNodeList.Count <= 0)
                {
                    oValue = string.Empty;
                }
                else
                {
                    // Only the first match in document order is used; any later matches are
                    // ignored.
                    oValue = Convert.ToString(xmlNodeList[0].InnerText);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return oValue;
        }

        /// <summary>
        /// Moves strISOFilePath into strDestinationFolder under its own file name, joined with a
        /// backslash. For example, folder "D:\Out" and file "C:\In\a.iso" give "D:\Out\a.iso". The
        /// loop body runs at most once. If Move leaves the source in place, the source is deleted
        /// and the loop breaks. If the source is gone, the loop condition ends the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MoveFile(string strDestinationFolder, string strISOFilePath)
        {
            string strErrorMessage = string.Empty;

            try
            {
                while (File.Exists(strISOFilePath) == true)
                {
                    Move(strISOFilePath, strDestinationFolder + "\\" + Path.GetFileName(strISOFilePath), strErrorMessage);
                    // This is reached only when Move returned but the source still exists. The
                    // source is then deleted outright, so after a normal return the source path no
                    // longer exists, whether or not anything reached the destination.
                    if (File.Exists(strISOFilePath) == true)
                    {
                        File.Delete(strISOFilePath);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Same contract as the two-argument overload, but the target takes NewFileName instead of
        /// the source's own name. For example, "D:\Out" with "b.iso" gives "D:\Out\b.iso". This
        /// overload is static, so it can be called without a GenericFunctions instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveFile(string DestinationFolder, string SourceFile, string NewFileName)
        {
            string strErrorMessage = string.Empty;

            try
            {

                while (File.Exists(SourceFile) == true) 
                {
                    Move(SourceFile, DestinationFolder + "\\" + NewFileName, strErrorMessage);
                    // As in the other overload, a source that survives Move is deleted and the
                    // loop stops. On a normal return SourceFile therefore no longer exists.
                    if (File.Exists(SourceFile) == true)
                    {
                        File.Delete(SourceFile);
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Despite its name, this copies the file: SourceFile stays where it is. A missing source
        /// is skipped with no error. File.Copy is called without the overwrite flag, so an existing
        /// DestinationFolder\NewFileName makes it throw IOException, which reaches the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MoveXLFile(string DestinationFolder, string SourceFile, string NewFileName)
        {
            try
            {
                if (File.Exists(SourceFile) == true)
                {
                    File.Copy(SourceFile, DestinationFolder + "\\" + NewFileName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decrypts the settings file into a fresh DataSet, shares that DataSet through
        /// NavigatorConfiguration, and copies row 0 of its default-values and network-path tables
        /// into Configuration properties. The properties are assigned one by one, so a failure
        /// partway through leaves the earlier ones updated and the later ones holding their
        /// previous values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadNavConfig(string FileName)
        {
            EncryptedXMLReader EncryptedFile;
            byte[] Buffer;
            string strDecryptedData = string.Empty;
            StringReader strReader;

            try
            {
                // SettingsDS is replaced before decryption starts. If anything later fails,
                // SettingsDS is left empty or half-read, while NavigatorConfiguration still points
                // at the previous DataSet, because it is reassigned only after ReadXml succeeds.
                Configuration.Instance.SettingsDS = new DataSet();

                EncryptedFile = new EncryptedXMLReader(FileName);

                // Only the first entry of Data is used. The as cast gives null when that entry is
                // not a byte array, and that null is what gets passed on.
                Buffer = EncryptedFile.Data[0] as byte[];

                // The decrypted string must be XML that ReadXml can load; anything else throws in
                // the next steps.
                strDecryptedData = RC.Instance.Decrypt(HelperFunctions.GetSymmetricKey(), Buffer);

                strReader = new StringReader(strDecryptedData);

                // With no schema loaded first, ReadXml infers tables and columns from the XML. The
                // table and column names used below must therefore appear in the file as elements.
                Configuration.Instance.SettingsDS.ReadXml(strReader);
                // This is also the DataSet the settings screens and Configuration.Save work on (its
                // NavigatorConfig table) and write back to STPConfig.xml.
                NavigatorConfiguration = Configuration.Instance.SettingsDS;

                // Each value comes from row 0 of its table, and further rows are ignored. A
                // missing table makes Tables[...] return null, so the row access throws
                // NullReferenceException. An empty table throws IndexOutOfRangeException at
                // Rows[0], and a missing column throws ArgumentException. A null cell becomes an
                // empty string, because DBNull.ToString returns "".
                Configuration.Instance.BrokerID = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_BROKERID].ToString();
                Configuration.Instance.FundHouseid = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_FUNDHOUSEID].ToString();
                Configuration.Instance.CustodianId = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_CUTODIANCODE].ToString();
                Configuration.Instance.SenderBIC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_SENDERBIC].ToString();
                Configuration.Instance.SenderCountry = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_SENDERCOUNTRY].ToString();
                Configuration.Instance.SenderCity = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_SENDERCITY].ToString();
                Configuration.Instance.SenderName = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_SENDERNAME].ToString();
                // These four columns are named by STP_TYPE_* constants rather than NODE_*
                // constants, so the file's column names must match those constants.
                Configuration.Instance.CAMSCODE = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.STP_TYPE_CAMS].ToString();
                Configuration.Instance.KARVYCODE = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.STP_TYPE_KARVY].ToString();
                Configuration.Instance.FTCODE = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.STP_TYPE_FT].ToString();
                Configuration.Instance.EDAALPHA = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.STP_TYPE_EDA].ToString();

                // The network-path settings come in HO and Local pairs, each read from its own
                // column of row 0 of the network-path table. Adding a path means adding both the
                // property pair and the matching pair of column constants.
                Configuration.Instance.OrderPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_ORDERPATH].ToString();
                Configuration.Instance.OrderPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_ORDERPATHLOCAL].ToString();
                Configuration.Instance.OrderFileDestinationPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_ORDERFILEDESTINATIONPATH].ToString();
                Configuration.Instance.OrderFileDestinationPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_ORDERFILEDESTINATIONPATHLOCAL].ToString();
                Configuration.Instance.PSEADestinationPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_PSEADESTINATIONPATH].ToString();
                Configuration.Instance.PSEADestinationPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_PSEADESTINATIONPATHLOCAL].ToString();
                Configuration.Instance.SMBBSEPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_SMBBSEPATH].ToString();
                Configuration.Instance.SMBBSEPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_SMBBSEPATHLOCAL].ToString();
                Configuration.Instance.NSECMArchivePathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECMARCHIVEPATH].ToString();
                Configuration.Instance.NSECMArchivePathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECMARCHIVEPATHLOCAL].ToString();
                Configuration.Instance.NSECDArchivePathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECDARCHIVEPATH].ToString();
                Configuration.Instance.NSECDArchivePathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECDARCHIVEPATHLOCAL].ToString();                                                     
                Configuration.Instance.BSESharingPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSESHARINGPATH].ToString();
                Configuration.Instance.BSESharingPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSESHARINGPATHLOCAL].ToString();

                Configuration.Instance.BSECDSLSharingPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSE_CDSL_SHARINGPATH].ToString();
                Configuration.Instance.BSECDSLSharingPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSE_CDSL_SHARINGPATHLOCAL].ToString();
                Configuration.Instance.BSENSDLSharingPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSE_NSDL_SHARINGPATH].ToString();
                Configuration.Instance.BSENSDLSharingPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSE_NSDL_SHARINGPATHLOCAL].ToString();

                Configuration.Instance.NSECDSLSharingPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSE_CDSL_SHARINGPATH].ToString();
                Configuration.Instance.NSECDSLSharingPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSE_CDSL_SHARINGPATHLOCAL].ToString();
                Configuration.Instance.NSENSDLSharingPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSE_NSDL_SHARINGPATH].ToString();
                Configuration.Instance.NSENSDLSharingPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSE_NSDL_SHARINGPATHLOCAL].ToString();
                Configuration.Instance.CAMSSharingPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_CAMS_SHARINGPATH].ToString();
                Configuration.Instance.CAMSSharingPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_CAMS_SHARINGPATHLOCAL].ToString();
                Configuration.Instance.KarvySharingPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_KARVY_SHARINGPATH].ToString();
                Configuration.Instance.KarvySharingPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_KARVY_SHARINGPATHLOCAL].ToString();
                Configuration.Instance.BSEArchivePathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSEARCHIVEPATH].ToString();
                Configuration.Instance.BSEArchivePathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSEARCHIVEPATHLOCAL].ToString();
                Configuration.Instance.BSELogPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSELOGPATH].ToString();
                Configuration.Instance.BSELogPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_BSELOGPATHLOCAL].ToString();
                Configuration.Instance.NSECMLogPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECMLOGPATH].ToString();
                Configuration.Instance.NSECMLogPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECMLOGPATHLOCAL].ToString();
                Configuration.Instance.PSEAAutoDestinationPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_PSEAAUTODESTINATIONPATH].ToString();
                Configuration.Instance.PSEAAutoDestinationPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_PSEAAUTODESTINATIONPATHLOCAL].ToString();

                Configuration.Instance.NSECDAckPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECD_ACK_PATH].ToString();
                Configuration.Instance.NSECDAckPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECD_ACK_PATH_LOCAL].ToString();
                Configuration.Instance.NSECDRejctPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECD_REJECT_PATH].ToString();
                Configuration.Instance.NSECDRejctPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_NSECD_REJECT_PATH_LOCAL].ToString();

                Configuration.Instance.KarvyLogPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_KARVYLOGPATH].ToString();
                Configuration.Instance.KarvyLogPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_KARVYLOGPATHLOCAL].ToString();

                Configuration.Instance.CAMSSharing63PathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_CAMS_SHARING63PATH].ToString();
                Configuration.Instance.CAMSSharing63PathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_CAMS_SHARING63PATHLOCAL].ToString();
                Configuration.Instance.CAMSLogPathHO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_CAMSLOGPATH].ToString();
                Configuration.Instance.CAMSLogPathLocal = Configuration.Instance.SettingsDS.Tables[Constants.NODE_NETWORKPATH].Rows[0][Constants.NODE_CAMSLOGPATHLOCAL].ToString();


                // Back to row 0 of the default-values table for the sender code, the ARN numbers
                // and the two groups of account numbers.
                Configuration.Instance.SENDERUCC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_SENDERUCC].ToString();
                Configuration.Instance.CAMS_ARN_NO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_CAMS_ARN_NO].ToString();
                Configuration.Instance.KARVY_ARN_NO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_KARVY_ARN_NO].ToString();
                Configuration.Instance.FRANKLIN_ARN_NO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_FRANKLIN_ARN_NO].ToString();
                Configuration.Instance.CANARA_ARN_NO = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_CANARA_ARN_NO].ToString();

                Configuration.Instance.SBICASACC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_SBI_CASA_ACCNO].ToString();
                Configuration.Instance.UBICASACC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_UBI_CASA_ACCNO].ToString();
                Configuration.Instance.ICICICASACC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_ICICI_CASA_ACCNO].ToString();
                Configuration.Instance.FRANKLINCASACC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_FRANKLIN_CASA_ACCNO].ToString();

                Configuration.Instance.SBIRECACC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_SBI_RECPAY_ACCNO].ToString();
                Configuration.Instance.UBIRECACC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_UBI_RECPAY_ACCNO].ToString();
                Configuration.Instance.ICICIRECACC = Configuration.Instance.SettingsDS.Tables[Constants.NODE_DEFAULTVALUES].Rows[0][Constants.NODE_ICICI_RECPAY_ACCNO].ToString();

            }
            catch (Exception ex)
            {
                // The exception is thrown again, so SettingsDS and the properties stay as far as
                // the method got before the failure.
                throw ex;
            }
            finally
            {
                // Clearing these locals only drops references. SettingsDS, NavigatorConfiguration
                // and the copied properties keep their values.
                EncryptedFile = null;
                Buffer = null;
                strDecryptedData = null;
                strReader = null;
            }
        }

        /// <summary>
        /// Runs the same decryption path as ReadNavConfig, but into SERVICEDs. Nothing is copied
        /// out: the tables stay in SERVICEDs exactly as ReadXml infers them from the decrypted XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadServiceConfig(string FileName)
        {            
            EncryptedXMLReader EncryptedFile;
            byte[] Buffer;
            string strDecryptedData = null;
            StringReader strReader;

            try
            {
                // SERVICEDs is replaced first, so a failed read leaves it empty or only partly
                // filled rather than holding the previous data.
                Configuration.Instance.SERVICEDs = new DataSet();

                EncryptedFile = new EncryptedXMLReader(FileName);

                // As in ReadNavConfig, only Data[0] is used, and it is null when it is not a byte
                // array.
                Buffer = EncryptedFile.Data[0] as byte[];

                strDecryptedData = RC.Instance.Decrypt(HelperFunctions.GetSymmetricKey(), Buffer);

                strReader = new StringReader(strDecryptedData);

                // Schema is inferred from the decrypted XML, so the table layout depends entirely
                // on the file's contents.
                Configuration.Instance.SERVICEDs.ReadXml(strReader);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                EncryptedFile = null;
                Buffer = null;
                strDecryptedData = null;
                strReader = null;
            }
        }

        /// <summary>
        /// Decrypts the license file into an XmlDocument and fills LicenseConstants with the entity
        /// id, entity type and functionality flags. It then overwrites sender, path, ARN and
        /// account settings in Configuration and appends sender locations. Values are read by node
        /// with Helper.Instance.getElementValueByNode on the already parsed document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReadNavLicense(string fileName)
        {
            EncryptedXMLReader encryptedFile;
            string strDecryptedData;
            XmlDocument xmlDoc;

            string strSenderLoc;

            string[] strLocationText;

            bool bReadFunctionality = true;


            try
            {
                encryptedFile = new EncryptedXMLReader(fileName);

                Byte[] Buffer = encryptedFile.Data[0] as byte[];

                // The decrypted string is loaded straight into an XmlDocument, so malformed XML
                // throws XmlException from LoadXml.
                strDecryptedData = RC.Instance.Decrypt(HelperFunctions.GetSymmetricKey(), Buffer);

                xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(strDecryptedData);

                // This uses Helper.Instance.getElementValueByNode on the parsed document, not the
                // string-based GetElementValueByNode above, so the license XML is parsed only
                // once.
                LicenseConstants.Instance.EntityId = Convert.ToInt32(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_ENTITYID, xmlDoc));

                // EntityId is a number: an empty or non-numeric id makes Convert.ToInt32 throw
                // FormatException above, and any id read passes this test.
                if (LicenseConstants.Instance.EntityId.ToString().ToUpper() != "")
                  LicenseConstants.Instance.EntityType = (ENTITYTYPE)(Convert.ToInt32(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_ENTITYTYPE, xmlDoc)));

                // Casting an int to an enum never checks the value, so a number with no named
                // member is stored as it is.
                LicenseConstants.Instance.Broker = (BrokerFunctionality)(Convert.ToInt32(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_Broker, xmlDoc)));
                // Data is not set in this method, so this branch depends on what LicenseConstants
                // already holds. When the 2048 bit is set, DP becomes true and the flags are read
                // below. When it is clear, the flags are cleared here, and reading them is skipped
                // for BROKER and FUNDHOUSE entities.
                if ((LicenseConstants.Instance.Data & 2048) == 2048)
                {
                    LicenseConstants.Instance.DP = true;
                }
                else
                {
                    // The broker and fund-house cases are separate tests, so only the field that
                    // matches EntityType is reset.
                    if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER)
                        LicenseConstants.Instance.Broker = BrokerFunctionality.NODP;

                    if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FUNDHOUSE)
                        LicenseConstants.Instance.FundHouse = FundHouseFunctionality.NONE;

                    LicenseConstants.Instance.NAV = false;
                   
                    LicenseConstants.Instance.CP = false;

                    LicenseConstants.Instance.AMC = false;

                    LicenseConstants.Instance.CopyBroker = false;

                    LicenseConstants.Instance.CopyFundHouse = false;

                    LicenseConstants.Instance.CUST = false;
                    LicenseConstants.Instance.Custodian = 0;
                   

                    // Every other entity type keeps bReadFunctionality true, so its flags, just
                    // cleared above, are read again from the license below.
                    if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER || LicenseConstants.Instance.EntityType == ENTITYTYPE.FUNDHOUSE)
                        bReadFunctionality = false;
                }

                if (bReadFunctionality)
                {
                    // STPReceiving is stored as the raw node text, with no conversion.
                    LicenseConstants.Instance.STPReceiving = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_STP, xmlDoc);

                    if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER)
                        LicenseConstants.Instance.Broker = (BrokerFunctionality)(Convert.ToInt32(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_Broker_1, xmlDoc)));

                    if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER)
                    {
                        // BrokerID is taken from the license entity id only for BROKER entities.
                        // This replaces any value ReadNavConfig copied from the settings file.
                        Configuration.Instance.BrokerID = LicenseConstants.Instance.EntityId.ToString();
                    }

                    if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FUNDHOUSE)
                        LicenseConstants.Instance.FundHouse = (FundHouseFunctionality)(Convert.ToInt32(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_FundHouse_1, xmlDoc)));

                    Configuration.Instance.FundHouseid = LicenseConstants.Instance.EntityId.ToString();

                    // Convert.ToBoolean accepts only "True" or "False" in any case, with
                    // surrounding white space. Any other text, including an empty string, throws
                    // FormatException, and null gives false. The same holds for each flag below.
                    LicenseConstants.Instance.NAV = Convert.ToBoolean(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NAV, xmlDoc));

                    LicenseConstants.Instance.CP = Convert.ToBoolean(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CP, xmlDoc));

                    LicenseConstants.Instance.AMC = Convert.ToBoolean(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_AMC, xmlDoc));

                    LicenseConstants.Instance.CopyBroker = Convert.ToBoolean(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CopyBroker, xmlDoc));

                    LicenseConstants.Instance.CopyFundHouse = Convert.ToBoolean(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CopyFH, xmlDoc));

                    LicenseConstants.Instance.CUST = Convert.ToBoolean(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CUST, xmlDoc));

                    LicenseConstants.Instance.Custodian = (CustodianFunctionality)Convert.ToInt32(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_Cust_1, xmlDoc));

                    // ENTITYID is a separate string read from its own node, distinct from the
                    // numeric EntityId parsed at the start.
                    LicenseConstants.Instance.ENTITYID = Convert.ToString(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_ENTITYID_1, xmlDoc));

                    // CHEQUEPRINT is kept as node text, like STPReceiving.
                    LicenseConstants.Instance.CHEQUEPRINT = Convert.ToString(Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_PRINTCHEQUE, xmlDoc));


                    if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER)
                        LicenseConstants.Instance.Broker = 0;

                    if (LicenseConstants.Instance.EntityType == ENTITYTYPE.FUNDHOUSE)
                        LicenseConstants.Instance.FundHouse = 0;

                    LicenseConstants.Instance.Custodian = 0;
                }

                // From here on, assignments run whatever the license bits say. They overwrite the
                // same Configuration properties that ReadNavConfig fills, so the license values
                // win when this method runs after ReadNavConfig. SenderBIC and CustodianId are set
                // only by ReadNavConfig.
                Configuration.Instance.SenderCountry = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_SENDERCOUNTRY, xmlDoc);

                Configuration.Instance.SenderCity = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_SENDERCITY, xmlDoc);

                Configuration.Instance.SenderName = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_SENDERNAME, xmlDoc);

                // The four STP codes come from STR_NODE_STP* nodes here, where ReadNavConfig reads
                // them from STP_TYPE_* columns.
                Configuration.Instance.CAMSCODE = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_STPCAMS, xmlDoc);

                Configuration.Instance.KARVYCODE = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_STPKARVY, xmlDoc);

                Configuration.Instance.FTCODE = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_STPFT, xmlDoc);

                Configuration.Instance.EDAALPHA = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_STPEDA, xmlDoc);

                // Each path is stored as returned for its node, with no check that the folder
                // exists. Paths come in HO and Local pairs matching the ones ReadNavConfig reads.
                Configuration.Instance.OrderPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_ORDERPATH, xmlDoc);

                Configuration.Instance.OrderPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_ORDERPATHLOCAL, xmlDoc);

                Configuration.Instance.OrderFileDestinationPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_ORDERFILEDESTINATIONPATH, xmlDoc);

                Configuration.Instance.OrderFileDestinationPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_ORDERFILEDESTINATIONPATHLOCAL, xmlDoc);
                                                                                                                
                Configuration.Instance.PSEADestinationPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_PSEADESTINATIONPATH, xmlDoc);

                Configuration.Instance.PSEADestinationPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_PSEADESTINATIONPATHLOCAL, xmlDoc);

                Configuration.Instance.SMBBSEPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_SMBBSEPATH, xmlDoc);

                Configuration.Instance.SMBBSEPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_SMBBSEPATHLOCAL, xmlDoc);

                Configuration.Instance.NSECMArchivePathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECMARCHIVEPATH, xmlDoc);

                Configuration.Instance.NSECMArchivePathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECMARCHIVEPATHLOCAL, xmlDoc);

                Configuration.Instance.NSECDArchivePathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECDARCHIVEPATH, xmlDoc);

                Configuration.Instance.NSECDArchivePathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECDARCHIVEPATHLOCAL, xmlDoc);
                                                                                                                
                Configuration.Instance.BSESharingPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSESHARINGPATH, xmlDoc);

                Configuration.Instance.BSESharingPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSESHARINGPATHLOCAL, xmlDoc);

                // The depository sharing paths are read NSE first, then BSE. Order does not matter
                // here, because each assignment targets its own property.
                Configuration.Instance.NSECDSLSharingPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSE_CDSL_SHARINGPATH, xmlDoc);

                Configuration.Instance.NSECDSLSharingPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSE_CDSL_SHARINGPATHLOCAL, xmlDoc);

                Configuration.Instance.NSENSDLSharingPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSE_NSDL_SHARINGPATH, xmlDoc);

                Configuration.Instance.NSENSDLSharingPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSE_NSDL_SHARINGPATHLOCAL, xmlDoc);

                Configuration.Instance.BSECDSLSharingPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSE_CDSL_SHARINGPATH, xmlDoc);

                Configuration.Instance.BSECDSLSharingPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSE_CDSL_SHARINGPATHLOCAL, xmlDoc);

                Configuration.Instance.BSENSDLSharingPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSE_NSDL_SHARINGPATH, xmlDoc);

                Configuration.Instance.BSENSDLSharingPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSE_NSDL_SHARINGPATHLOCAL, xmlDoc);

                Configuration.Instance.CAMSSharingPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CAMS_SHARINGPATH, xmlDoc);

                Configuration.Instance.CAMSSharingPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CAMS_SHARINGPATHLOCAL, xmlDoc);

                Configuration.Instance.KarvySharingPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_KARVY_SHARINGPATH, xmlDoc);

                Configuration.Instance.KarvySharingPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_KARVY_SHARINGPATHLOCAL, xmlDoc);

                Configuration.Instance.BSEArchivePathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSEARCHIVEPATH, xmlDoc);

                Configuration.Instance.BSEArchivePathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSEARCHIVEPATHLOCAL, xmlDoc);

                Configuration.Instance.BSELogPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSELOGPATH, xmlDoc);

                Configuration.Instance.BSELogPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_BSELOGPATHLOCAL, xmlDoc);

                Configuration.Instance.NSECMLogPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECMLOGPATH, xmlDoc);

                Configuration.Instance.NSECMLogPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECMLOGPATHLOCAL, xmlDoc);

                Configuration.Instance.PSEAAutoDestinationPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_PSEAAUTODESTINATIONPATH, xmlDoc);

                Configuration.Instance.PSEAAutoDestinationPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_PSEAAUTODESTINATIONPATHLOCAL, xmlDoc);


                // The NSECD acknowledgement and reject paths are the same HO/Local pairs that
                // ReadNavConfig reads from the network-path table.
                Configuration.Instance.NSECDAckPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECD_ACK_PATH, xmlDoc);

                Configuration.Instance.NSECDAckPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECD_ACK_PATH_LOCAL, xmlDoc);

                Configuration.Instance.NSECDRejctPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECD_REJECT_PATH, xmlDoc);

                Configuration.Instance.NSECDRejctPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_NSECD_REJECT_PATH_LOCAL, xmlDoc);

                Configuration.Instance.KarvyLogPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_KARVYLOGPATH, xmlDoc);

                Configuration.Instance.KarvyLogPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_KARVYLOGPATHLOCAL, xmlDoc);

                Configuration.Instance.CAMSSharing63PathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CAMS_SHARING63PATH, xmlDoc);

                Configuration.Instance.CAMSSharing63PathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CAMS_SHARING63PATHLOCAL, xmlDoc);

                Configuration.Instance.CAMSLogPathHO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CAMSLOGPATH, xmlDoc);

                Configuration.Instance.CAMSLogPathLocal = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CAMSLOGPATHLOCAL, xmlDoc);


                // SENDERUCC is filled from the AMC UCC node of the license.
                Configuration.Instance.SENDERUCC = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_AMC_UCC, xmlDoc);

                Configuration.Instance.CAMS_ARN_NO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CAMSARN, xmlDoc);

                Configuration.Instance.KARVY_ARN_NO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_KARVYARN, xmlDoc);

                Configuration.Instance.FRANKLIN_ARN_NO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_FRANKLINARN, xmlDoc);

                Configuration.Instance.CANARA_ARN_NO = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CANARARN, xmlDoc);


                // The account numbers are copied as text, with no format check.
                Configuration.Instance.SBICASACC = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CASA_ACC_SBI, xmlDoc);

                Configuration.Instance.UBICASACC = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CASA_ACC_UBI, xmlDoc);

                Configuration.Instance.ICICICASACC = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CASA_ACC_ICICI, xmlDoc);

                Configuration.Instance.FRANKLINCASACC = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_CASA_ACC_FRANKLIN, xmlDoc);


                Configuration.Instance.SBIRECACC = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_RECPAY_ACC_SBI, xmlDoc);

                Configuration.Instance.UBIRECACC = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_RECPAY_ACC_UBI, xmlDoc);

                Configuration.Instance.ICICIRECACC = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_RECPAY_ACC_ICICI, xmlDoc);

                // The location node holds several entries separated by semicolons.
                strSenderLoc = Helper.Instance.getElementValueByNode(LicenseConstants.STR_NODE_LOCATION, xmlDoc);

                // An empty location string skips splitting, so SenderInfo is left as it was.
                if (strSenderLoc != "") 
                {
                    // RemoveEmptyEntries drops blanks made by doubled or trailing separators. For
                    // example, "A;;B;" gives ["A", "B"].
                    strLocationText = strSenderLoc.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                    for (int nLoc = 0; nLoc < strLocationText.Length; nLoc++)
                    {
                        // Nothing here clears SenderInfo first, so calling this method again
                        // appends the same locations after those already held.
                        LicenseConstants.Instance.SenderInfo.Add(strLocationText[nLoc]);
                    }
                
                }

            }
            catch (Exception ex)
            {
                // The exception is thrown again. Fields of LicenseConstants and Configuration
                // assigned before the failure keep their new values.
                throw ex;
            }
            finally
            {
                // Clearing these locals has no effect on LicenseConstants or Configuration, which
                // keep what was assigned.
                encryptedFile = null;
                strDecryptedData = null;
                xmlDoc = null;

                strSenderLoc = null;
                strLocationText = null;
            }
        }
    }

}
