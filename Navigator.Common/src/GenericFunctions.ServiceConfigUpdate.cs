/*
 * Brings an encrypted XML settings file, kept in the application's startup folder, into line with
 * the values held by the Configuration and LicenseConstants singletons. When
 * Configuration.Instance.ManageServiceConfig is set, the file is read through EncryptedXMLReader,
 * decoded as UTF-8 text and parsed into an XmlDocument. The module name picks which elements are
 * updated: "NPS", "NSC" and "NEH" share one group, while "ECAP" and "NSG" each have their own. Any
 * other name updates nothing. The document is then written back to the same path with
 * EncryptedXMLWriter, so the reader must finish and close before the writer opens the file.
 */
using Common;
using DataTypes;
using System;
using System.Data;
using System.IO;
using System.Management;
using System.Text;
using System.Xml;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;

using CAPICOM;
using Microsoft.Win32;
using System.Security.Principal;
using System.Runtime.CompilerServices;

namespace Navigator.Common
{
    public partial class GenericFunctions
    {
        /// <summary>
        /// NoInlining makes the JIT keep this method as its own call frame instead of folding it
        /// into callers. The module name is checked with case-sensitive string equality, so "nsg"
        /// matches no branch. A name that matches nothing still causes the file to be read, parsed
        /// and written back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateServiceConfig(String sModuleName)
        {
            // Holds the parsed settings from load until they are handed to the writer; every edit
            // happens on this in-memory tree, and nothing reaches disk until the write at the end.
            XmlDocument serviceSettings = null;
            // Reader and writer are both opened on the same file, one after the other, never at
            // the same time.
            EncryptedXMLReader settingsReader = null;
            EncryptedXMLWriter settingsWriter = null;
            // The flag strings are used only in the "NSG" branch, where each carries "1" or "0"
            // text for one feature switch.
            String settingsXml, auditFlag, imageCaptureFlag, idleCaptureFlag, compressionFlag, idleRemoveImagesFlag, encryptionFlag, traceFlag, notificationsFlag, archiveFlag, retryFlag, qualityCheckFlag, demographicsFlag, backupFlag, cleanupFlag;

            // A missing file, a decryption or parse failure, or an absent element sends control to
            // the catch before the writer is created. A failure partway therefore leaves the
            // settings file untouched by this method.
            try
            {
                // When this switch is off the method returns without opening, reading or writing
                // the file.
                if (Configuration.Instance.ManageServiceConfig)
                {
                    // The path is built from the executable's folder, not the current working
                    // directory, so the same file is found whichever directory the process was
                    // started from.
                    settingsReader = new EncryptedXMLReader(Path.Combine(Application.StartupPath, "ServiceSettings.xml"));
                    // Read() returns an object that is cast to an object array, and its first
                    // element is taken as the decrypted bytes. If Read() returns something other
                    // than an array, the cast throws InvalidCastException. If the first element is
                    // not a byte array, the as-cast yields null and Encoding.GetString throws
                    // ArgumentNullException.
                    settingsXml = Encoding.UTF8.GetString(((object[])settingsReader.Read())[0] as byte[]);
                    // The reader is closed here, before parsing, so the file is no longer held by
                    // it when the writer later opens the same path.
                    settingsReader.Close();

                    serviceSettings = new XmlDocument();
                    // LoadXml throws XmlException on malformed text, which reaches the catch
                    // before anything is written.
                    serviceSettings.LoadXml(settingsXml);

                    // Licence based settings
                    if (sModuleName == "NPS" || sModuleName == "NSC" || sModuleName == "NEH")
                    {
                        // Each element is found by tag name anywhere in the document, and the
                        // first match in document order is used. If the tag is missing, the
                        // XmlNodeList indexer returns null and reading InnerText throws
                        // NullReferenceException, which aborts the whole update. Every element a
                        // branch touches must therefore exist in the file. The compare-then-set
                        // only skips assigning identical text, since the document is written back
                        // in every case.
                        if (serviceSettings.GetElementsByTagName("ServerName")[0].InnerText != LicenseConstants.Instance.ServerName)
                            serviceSettings.GetElementsByTagName("ServerName")[0].InnerText = LicenseConstants.Instance.ServerName;

                        if (serviceSettings.GetElementsByTagName("ServerPort")[0].InnerText != LicenseConstants.Instance.ServerPort)
                            serviceSettings.GetElementsByTagName("ServerPort")[0].InnerText = LicenseConstants.Instance.ServerPort;

                        // ServiceUrl comes from Configuration rather than LicenseConstants, unlike
                        // the rest of this group.
                        if (serviceSettings.GetElementsByTagName("ServiceUrl")[0].InnerText != Configuration.Instance.ServiceUrl)
                        {
                            // The log line is built before the assignment below because it reads
                            // the old text from the element; once the assignment runs, the element
                            // already holds the new URL.
                            WriteLog(String.Concat("Service setting ServiceUrl changed from ", serviceSettings.GetElementsByTagName("ServiceUrl")[0].InnerText, " to ", Configuration.Instance.ServiceUrl));
                            serviceSettings.GetElementsByTagName("ServiceUrl")[0].InnerText = Configuration.Instance.ServiceUrl;
                        }

                        if (serviceSettings.GetElementsByTagName("DatabaseName")[0].InnerText != LicenseConstants.Instance.DatabaseName)
                        {
                            // Unlike ServiceUrl, only the fact of a change is logged, without the
                            // old or new database name.
                            WriteLog("Service setting DatabaseName changed");
                            serviceSettings.GetElementsByTagName("DatabaseName")[0].InnerText = LicenseConstants.Instance.DatabaseName;
                        }

                        // Numeric values are stored as their ToString() text and compared as
                        // strings. A file value of "030" therefore differs from a configured 30
                        // and is rewritten as "30".
                        if (serviceSettings.GetElementsByTagName("ConnectionTimeout")[0].InnerText != LicenseConstants.Instance.ConnectionTimeout.ToString())
                            serviceSettings.GetElementsByTagName("ConnectionTimeout")[0].InnerText = LicenseConstants.Instance.ConnectionTimeout.ToString();

                        if (serviceSettings.GetElementsByTagName("CommandTimeout")[0].InnerText != LicenseConstants.Instance.CommandTimeout.ToString())
                            serviceSettings.GetElementsByTagName("CommandTimeout")[0].InnerText = LicenseConstants.Instance.CommandTimeout.ToString();

                        if (serviceSettings.GetElementsByTagName("RetryCount")[0].InnerText != LicenseConstants.Instance.RetryCount.ToString())
                            serviceSettings.GetElementsByTagName("RetryCount")[0].InnerText = LicenseConstants.Instance.RetryCount.ToString();

                        // Convert.ToInt32 turns the polling interval into a whole number before
                        // formatting. If the source is floating-point, halves round to the even
                        // integer, so 2.5 is stored as "2" and 3.5 as "4".
                        if (serviceSettings.GetElementsByTagName("PollingInterval")[0].InnerText != Convert.ToInt32(LicenseConstants.Instance.PollingInterval).ToString())
                            serviceSettings.GetElementsByTagName("PollingInterval")[0].InnerText = Convert.ToInt32(LicenseConstants.Instance.PollingInterval).ToString();

                        if (serviceSettings.GetElementsByTagName("MaxConnections")[0].InnerText != LicenseConstants.Instance.MaxConnections.ToString())
                            serviceSettings.GetElementsByTagName("MaxConnections")[0].InnerText = LicenseConstants.Instance.MaxConnections.ToString();

                        if (serviceSettings.GetElementsByTagName("LogLevel")[0].InnerText != LicenseConstants.Instance.LogLevel.ToString())
                            serviceSettings.GetElementsByTagName("LogLevel")[0].InnerText = LicenseConstants.Instance.LogLevel.ToString();

                        if (serviceSettings.GetElementsByTagName("Purpose")[0].InnerText != LicenseConstants.Instance.Purpose)
                            serviceSettings.GetElementsByTagName("Purpose")[0].InnerText = LicenseConstants.Instance.Purpose;

                        if (serviceSettings.GetElementsByTagName("Domain")[0].InnerText != LicenseConstants.Instance.Domain)
                            serviceSettings.GetElementsByTagName("Domain")[0].InnerText = LicenseConstants.Instance.Domain;

                        if (serviceSettings.GetElementsByTagName("InstanceName")[0].InnerText != LicenseConstants.Instance.InstanceName)
                            serviceSettings.GetElementsByTagName("InstanceName")[0].InnerText = LicenseConstants.Instance.InstanceName;

                        if (serviceSettings.GetElementsByTagName("SiteCode")[0].InnerText != LicenseConstants.Instance.SiteCode)
                            serviceSettings.GetElementsByTagName("SiteCode")[0].InnerText = LicenseConstants.Instance.SiteCode;
                    }

                    // Directory and timing settings
                    if (sModuleName == "ECAP")
                    {
                        // The "ECAP" group takes its folders and scan interval from Configuration.
                        // Every change here is logged with both old and new values, and the log
                        // call always reads the element before it is overwritten.
                        if (serviceSettings.GetElementsByTagName("WorkingDirectory")[0].InnerText != Configuration.Instance.WorkingDirectory)
                        {
                            WriteLog(String.Concat("Service setting WorkingDirectory changed from ", serviceSettings.GetElementsByTagName("WorkingDirectory")[0].InnerText, " to ", Configuration.Instance.WorkingDirectory));
                            serviceSettings.GetElementsByTagName("WorkingDirectory")[0].InnerText = Configuration.Instance.WorkingDirectory;
                        }

                        if (serviceSettings.GetElementsByTagName("PermanentDirectory")[0].InnerText != Configuration.Instance.PermanentDirectory)
                        {
                            WriteLog(String.Concat("Service setting PermanentDirectory changed from ", serviceSettings.GetElementsByTagName("PermanentDirectory")[0].InnerText, " to ", Configuration.Instance.PermanentDirectory));
                            serviceSettings.GetElementsByTagName("PermanentDirectory")[0].InnerText = Configuration.Instance.PermanentDirectory;
                        }

                        if (serviceSettings.GetElementsByTagName("InputDirectory")[0].InnerText != Configuration.Instance.InputDirectory)
                        {
                            WriteLog(String.Concat("Service setting InputDirectory changed from ", serviceSettings.GetElementsByTagName("InputDirectory")[0].InnerText, " to ", Configuration.Instance.InputDirectory));
                            serviceSettings.GetElementsByTagName("InputDirectory")[0].InnerText = Configuration.Instance.InputDirectory;
                        }

                        if (serviceSettings.GetElementsByTagName("OutputDirectory")[0].InnerText != Configuration.Instance.OutputDirectory)
                        {
                            WriteLog(String.Concat("Service setting OutputDirectory changed from ", serviceSettings.GetElementsByTagName("OutputDirectory")[0].InnerText, " to ", Configuration.Instance.OutputDirectory));
                            serviceSettings.GetElementsByTagName("OutputDirectory")[0].InnerText = Configuration.Instance.OutputDirectory;
                        }

                        // The comparison is on text, so a file value "60" and a configured 60
                        // match, and nothing is logged or written for that element.
                        if (serviceSettings.GetElementsByTagName("ScanInterval")[0].InnerText != Configuration.Instance.ScanInterval.ToString())
                        {
                            WriteLog(String.Concat("Service setting ScanInterval changed from ", serviceSettings.GetElementsByTagName("ScanInterval")[0].InnerText, " to ", Configuration.Instance.ScanInterval.ToString()));
                            serviceSettings.GetElementsByTagName("ScanInterval")[0].InnerText = Configuration.Instance.ScanInterval.ToString();
                        }
                    }

                    // Feature switches and station settings
                    if (sModuleName == "NSG")
                    {
                        // These starting values are needed because C# requires locals to be
                        // definitely assigned before they are read. Each flag stays "0" unless its
                        // Configuration switch below is true.
                        auditFlag = "0";
                        imageCaptureFlag = "0";
                        idleCaptureFlag = "0";
                        compressionFlag = "0";
                        idleRemoveImagesFlag = "0";
                        encryptionFlag = "0";
                        traceFlag = "0";
                        notificationsFlag = "0";
                        archiveFlag = "0";
                        retryFlag = "0";
                        qualityCheckFlag = "0";
                        demographicsFlag = "0";
                        backupFlag = "0";
                        cleanupFlag = "0";

                        // Each boolean switch becomes "1" when true, so the file stores these
                        // flags as "1"/"0" text rather than as the default boolean string form.
                        if (Configuration.Instance.EnableAudit)
                            auditFlag = "1";
                        if (Configuration.Instance.EnableImageCapture)
                            imageCaptureFlag = "1";
                        if (Configuration.Instance.EnableIdleCapture)
                            idleCaptureFlag = "1";
                        if (Configuration.Instance.EnableCompression)
                            compressionFlag = "1";
                        if (Configuration.Instance.IdleRemoveImages)
                            idleRemoveImagesFlag = "1";
                        if (Configuration.Instance.EnableEncryption)
                            encryptionFlag = "1";
                        if (Configuration.Instance.EnableTrace)
                            traceFlag = "1";
                        if (Configuration.Instance.EnableNotifications)
                            notificationsFlag = "1";
                        if (Configuration.Instance.EnableArchive)
                            archiveFlag = "1";
                        if (Configuration.Instance.EnableRetry)
                            retryFlag = "1";
                        if (Configuration.Instance.EnableQualityCheck)
                            qualityCheckFlag = "1";
                        if (Configuration.Instance.EnableDemographics)
                            demographicsFlag = "1";
                        if (Configuration.Instance.EnableBackup)
                            backupFlag = "1";
                        if (Configuration.Instance.EnableCleanup)
                            cleanupFlag = "1";

                        // The "NSG" branch repeats ServerName, ServerPort and Purpose from the
                        // license group, but none of the database or timeout elements. None of its
                        // changes are logged.
                        if (serviceSettings.GetElementsByTagName("ServerName")[0].InnerText != LicenseConstants.Instance.ServerName)
                            serviceSettings.GetElementsByTagName("ServerName")[0].InnerText = LicenseConstants.Instance.ServerName;

                        if (serviceSettings.GetElementsByTagName("ServerPort")[0].InnerText != LicenseConstants.Instance.ServerPort)
                            serviceSettings.GetElementsByTagName("ServerPort")[0].InnerText = LicenseConstants.Instance.ServerPort;

                        if (serviceSettings.GetElementsByTagName("Purpose")[0].InnerText != LicenseConstants.Instance.Purpose)
                            serviceSettings.GetElementsByTagName("Purpose")[0].InnerText = LicenseConstants.Instance.Purpose;

                        // ScreenMode and StationName come from Configuration, while the elements
                        // around them come from LicenseConstants.
                        if (serviceSettings.GetElementsByTagName("ScreenMode")[0].InnerText != Configuration.Instance.ScreenMode.ToString())
                            serviceSettings.GetElementsByTagName("ScreenMode")[0].InnerText = Configuration.Instance.ScreenMode.ToString();

                        if (serviceSettings.GetElementsByTagName("StationName")[0].InnerText != Configuration.Instance.StationName)
                            serviceSettings.GetElementsByTagName("StationName")[0].InnerText = Configuration.Instance.StationName;

                        // This comparison is against the "1"/"0" string built above. A file value
                        // in any other form, such as "true", counts as different and is replaced
                        // with "1".
                        if (serviceSettings.GetElementsByTagName("EnableAudit")[0].InnerText != auditFlag)
                            serviceSettings.GetElementsByTagName("EnableAudit")[0].InnerText = auditFlag;

                        if (serviceSettings.GetElementsByTagName("EnableImageCapture")[0].InnerText != imageCaptureFlag)
                            serviceSettings.GetElementsByTagName("EnableImageCapture")[0].InnerText = imageCaptureFlag;

                        if (serviceSettings.GetElementsByTagName("EnableIdleCapture")[0].InnerText != idleCaptureFlag)
                            serviceSettings.GetElementsByTagName("EnableIdleCapture")[0].InnerText = idleCaptureFlag;

                        if (serviceSettings.GetElementsByTagName("EnableCompression")[0].InnerText != compressionFlag)
                            serviceSettings.GetElementsByTagName("EnableCompression")[0].InnerText = compressionFlag;

                        if (serviceSettings.GetElementsByTagName("IdleRemoveImages")[0].InnerText != idleRemoveImagesFlag)
                            serviceSettings.GetElementsByTagName("IdleRemoveImages")[0].InnerText = idleRemoveImagesFlag;

                        if (serviceSettings.GetElementsByTagName("EnableEncryption")[0].InnerText != encryptionFlag)
                            serviceSettings.GetElementsByTagName("EnableEncryption")[0].InnerText = encryptionFlag;

                        if (serviceSettings.GetElementsByTagName("EnableTrace")[0].InnerText != traceFlag)
                            serviceSettings.GetElementsByTagName("EnableTrace")[0].InnerText = traceFlag;

                        if (serviceSettings.GetElementsByTagName("EnableNotifications")[0].InnerText != notificationsFlag)
                            serviceSettings.GetElementsByTagName("EnableNotifications")[0].InnerText = notificationsFlag;

                        if (serviceSettings.GetElementsByTagName("EnableArchive")[0].InnerText != archiveFlag)
                            serviceSettings.GetElementsByTagName("EnableArchive")[0].InnerText = archiveFlag;

                        if (serviceSettings.GetElementsByTagName("EnableRetry")[0].InnerText != retryFlag)
                            serviceSettings.GetElementsByTagName("EnableRetry")[0].InnerText = retryFlag;

                        if (serviceSettings.GetElementsByTagName("EnableQualityCheck")[0].InnerText != qualityCheckFlag)
                            serviceSettings.GetElementsByTagName("EnableQualityCheck")[0].InnerText = qualityCheckFlag;

                        if (serviceSettings.GetElementsByTagName("EnableDemographics")[0].InnerText != demographicsFlag)
                            serviceSettings.GetElementsByTagName("EnableDemographics")[0].InnerText = demographicsFlag;

                        if (serviceSettings.GetElementsByTagName("EnableBackup")[0].InnerText != backupFlag)
                            serviceSettings.GetElementsByTagName("EnableBackup")[0].InnerText = backupFlag;

                        if (serviceSettings.GetElementsByTagName("EnableCleanup")[0].InnerText != cleanupFlag)
                            serviceSettings.GetElementsByTagName("EnableCleanup")[0].InnerText = cleanupFlag;

                        // These elements take the ToString() text of LicenseConstants values
                        // directly, rather than going through the "1"/"0" mapping used for the
                        // feature flags above.
                        if (serviceSettings.GetElementsByTagName("Archive")[0].InnerText != LicenseConstants.Instance.ArchiveEnabled.ToString())
                            serviceSettings.GetElementsByTagName("Archive")[0].InnerText = LicenseConstants.Instance.ArchiveEnabled.ToString();

                        if (serviceSettings.GetElementsByTagName("Latent")[0].InnerText != LicenseConstants.Instance.LatentEnabled.ToString())
                            serviceSettings.GetElementsByTagName("Latent")[0].InnerText = LicenseConstants.Instance.LatentEnabled.ToString();

                        if (serviceSettings.GetElementsByTagName("DataCenter")[0].InnerText != LicenseConstants.Instance.DataCenter)
                            serviceSettings.GetElementsByTagName("DataCenter")[0].InnerText = LicenseConstants.Instance.DataCenter;

                        if (serviceSettings.GetElementsByTagName("OperatorStation")[0].InnerText != LicenseConstants.Instance.OperatorStation)
                            serviceSettings.GetElementsByTagName("OperatorStation")[0].InnerText = LicenseConstants.Instance.OperatorStation;

                        // The session timeout is compared and stored as ToString() text, in the
                        // same way as the numeric values in the license group.
                        if (serviceSettings.GetElementsByTagName("SessionTimeout")[0].InnerText != LicenseConstants.Instance.SessionTimeout.ToString())
                            serviceSettings.GetElementsByTagName("SessionTimeout")[0].InnerText = LicenseConstants.Instance.SessionTimeout.ToString();

                        if (serviceSettings.GetElementsByTagName("Simulation")[0].InnerText != LicenseConstants.Instance.Simulation.ToString())
                            serviceSettings.GetElementsByTagName("Simulation")[0].InnerText = LicenseConstants.Instance.Simulation.ToString();

                        // Region and Country are plain strings copied from LicenseConstants, so
                        // any difference at all, including case, causes a rewrite.
                        if (serviceSettings.GetElementsByTagName("Region")[0].InnerText != LicenseConstants.Instance.Region)
                            serviceSettings.GetElementsByTagName("Region")[0].InnerText = LicenseConstants.Instance.Region;

                        if (serviceSettings.GetElementsByTagName("Country")[0].InnerText != LicenseConstants.Instance.Country)
                            serviceSettings.GetElementsByTagName("Country")[0].InnerText = LicenseConstants.Instance.Country;
                    }

                    // The writer targets the same path the reader used. This runs for every module
                    // name whenever the outer switch is on, including names that matched no
                    // branch.
                    settingsWriter = new EncryptedXMLWriter(Path.Combine(Application.StartupPath, "ServiceSettings.xml"));
                    // The whole edited document is handed over at once, so all changes for this
                    // call land together or not at all from this method's side.
                    settingsWriter.Write(serviceSettings);
                    // Close is not reached if Write throws, because the exception goes straight to
                    // the catch.
                    settingsWriter.Close();
                }
            }
            catch (System.Exception e) { throw e; }
        }
    }
}
