/*
 * Writes a startup snapshot of the navigator settings to the log, and loads the license and
 * configuration data the control needs. StartUp reads flags and paths from Configuration.Instance
 * and license values from LicenseConstants.Instance, and logs each one as a labelled line. Along
 * the way it decrypts license.lic into the m_LicenseXml field and checks the expiry date. It then
 * reads STPConfig.xml through GenericFunctions and fills the form controls when the
 * NavigatorConfig table has rows. The proxy section reads the credential controls after that fill
 * step, and later sections branch on EntityType, so each entity type logs a different set of
 * download flags.
 */
using System;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Data;
using System.ServiceProcess;

using Common;
using Navigator.Common;
using ControlLibrary;
using DataTypes;

namespace Navigator.UI
{
    public partial class uctlNavConfig : UserControl
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding StartUp into its caller, so it stays a separate
        /// frame in stack traces. The method takes no arguments and returns nothing. Its effects
        /// are log lines, at most one message box, the m_LicenseXml field, the configuration that
        /// GenericFunctions reads, and whatever FillControls changes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartUp()
        {
            // The serial number is joined as it is. A null value gives just the label, because
            // string concatenation treats null as empty.
            WriteLog("Certificate Serial Number : " + Configuration.Instance.SerialNo, STPConstants.LogMessageType.Information);

            // Every boolean setting below follows one pattern: one log line ending in Y when the
            // flag is true and N when it is false. Each flag that is checked therefore leaves
            // exactly one line in the log.
            if (Configuration.Instance.DownloadInbox)
            {
                WriteLog("Download Inbox File : Y", STPConstants.LogMessageType.Information);
            }
            else
            {
                WriteLog("Download Inbox File : N", STPConstants.LogMessageType.Information);
            }

            if (Configuration.Instance.ZipDownload)
            {
                WriteLog("Download Files as Zip : Y", STPConstants.LogMessageType.Information);
            }
            else
            {
                WriteLog("Download Files as Zip : N", STPConstants.LogMessageType.Information);
            }

            // This flag is logged only for the SELF_CLEARING entity type. For every other type no
            // line about it is written at all, not even an N line.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.SELF_CLEARING)
            {
                if (Configuration.Instance.DownloadCSV)
                {
                    WriteLog("Download 598N54X Link : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 598N54X Link : N", STPConstants.LogMessageType.Information);
                }
            }

            if (Configuration.Instance.ZipUpload)
            {
                WriteLog("Upload Files as Zip : Y", STPConstants.LogMessageType.Information);
            }
            else
            {
                WriteLog("Upload Files as Zip : N", STPConstants.LogMessageType.Information);
            }

            // Folder paths are logged exactly as stored, with no check that they exist or are
            // non-empty. An empty path gives a line with nothing after the colon.
            WriteLog("Split File Folder Path : " + Configuration.Instance.SplitFolder, STPConstants.LogMessageType.Information);
            WriteLog("Upload Folder Path : " + Configuration.Instance.UploadFolder, STPConstants.LogMessageType.Information);
            WriteLog("Download Folder Path : " + Configuration.Instance.DownloadFolder, STPConstants.LogMessageType.Information);
            WriteLog("Log Folder Path : " + Configuration.Instance.ErrorLogFolder, STPConstants.LogMessageType.Information);
            WriteLog("Upload History Folder Path : " + Configuration.Instance.UploadHistoryFolder, STPConstants.LogMessageType.Information);

            // licenseXml holds the decrypted license text, and i is the index for the sender loop
            // further down.
            string licenseXml;
            int i;

            WriteLog("Checking License file...", STPConstants.LogMessageType.Information);
            // The license path is built from GenericFunctions.ApplicationPath with a backslash
            // separator. STPConfig.xml below uses Application.StartupPath instead.
            EncryptedXMLReader objReadEncryptedSetting = new EncryptedXMLReader(GenericFunctions.ApplicationPath + "\\license.lic");
            // Read returns an object that is cast to object[], and its first element is cast to
            // byte[] and decoded as ASCII. A result of another shape throws InvalidCastException,
            // and an empty array throws IndexOutOfRangeException. ASCII decoding turns any byte
            // above 127 into '?', so the license text must be plain ASCII XML.
            licenseXml = Encoding.ASCII.GetString((Byte[])((object[])(objReadEncryptedSetting.Read()))[0]);
            // The reader is closed right after the single read, before the XML is parsed.
            objReadEncryptedSetting.Close();

            m_LicenseXml = new XmlDocument();
            // With XmlResolver set to null before InnerXml is assigned, the parser does not
            // resolve external resources such as DTDs or external entities while it loads the
            // license text.
            m_LicenseXml.XmlResolver = null;
            // Assigning InnerXml parses the whole string. Malformed text throws XmlException, and
            // nothing after this line runs. Because m_LicenseXml is a field, the parsed license
            // stays available to other members of the control.
            m_LicenseXml.InnerXml = licenseXml;

            // The issue and expiry dates come from LicenseConstants.Instance, not from
            // m_LicenseXml, which this method does not read after loading it.
            WriteLog("License Issue Date : " + LicenseConstants.Instance.IssueDate, STPConstants.LogMessageType.Information);
            WriteLog("License Expires On : " + LicenseConstants.Instance.ExpiryDate, STPConstants.LogMessageType.Information);

            // Each sender entry is logged on its own line in index order. For example, with two
            // entries i takes 0 and then 1, and two lines are written. With no entries the block
            // is skipped and nothing is logged.
            if (LicenseConstants.Instance.SenderInfo.Count >= 1)
            {
                for (i = 0; i < LicenseConstants.Instance.SenderInfo.Count; i++)
                {
                    WriteLog("Sender SEBI Reg. No. : " + LicenseConstants.Instance.SenderInfo[i], STPConstants.LogMessageType.Information);
                }
            }

            WriteLog("Checking License validity...", STPConstants.LogMessageType.Information);
            // Validity is judged from ExpiryDate alone. Whether or not the check passes, execution
            // goes on past this block. An expired license therefore still leads to the
            // configuration being read and the remaining settings being logged.
            if (!GenericFunctions.IsLicenseValid(LicenseConstants.Instance.ExpiryDate))
            {
                WriteLog("License has Expired", STPConstants.LogMessageType.Error);
                // The message box is modal, so StartUp pauses here until the user clicks OK.
                GenericMethods.GetMessageBox("License has Expired", Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                WriteLog("License is Valid", STPConstants.LogMessageType.Information);
            }

            // ReadNavConfig loads STPConfig.xml from the startup folder into
            // GenericFunctions.NavigatorConfiguration, which the next line reads.
            GenericFunctions.ReadNavConfig(Application.StartupPath + "\\STPConfig.xml");

            // The table indexer returns null when no table named NavigatorConfig exists, and the
            // Rows access would then throw NullReferenceException. With zero rows FillControls is
            // skipped and the controls keep their current values.
            if (GenericFunctions.NavigatorConfiguration.Tables["NavigatorConfig"].Rows.Count > 0)
            {
                FillControls(GenericFunctions.NavigatorConfiguration);
            }

            #region Proxy Setting

            // ProxyType is compared as a string against "1", "2" and "3". Any other value,
            // including null or empty, matches no branch and writes no proxy lines.
            if (LicenseConstants.Instance.ProxyType == "1")
            {
                WriteLog("Proxy Setting : Manual Proxy.", STPConstants.LogMessageType.Information);
                // Name and port are joined with a colon. For example, a name of proxy and a port
                // of 8080 give "Proxy : proxy:8080".
                WriteLog("Proxy : " + LicenseConstants.Instance.ProxyName + ":" + LicenseConstants.Instance.Port, STPConstants.LogMessageType.Information);

                // The credential state comes from the check box and the user name box as they
                // stand now, after the FillControls step above when it ran. Only the user name
                // text is logged.
                if (chkBxProxyCred.Checked)
                {
                    WriteLog("Check to enter proxy credentials : Y", STPConstants.LogMessageType.Information);
                    WriteLog("User Name : " + txtProxyUserName.Text, STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Check to enter proxy credentials : N", STPConstants.LogMessageType.Information);
                }
            }
            else if (LicenseConstants.Instance.ProxyType == "2")
            {
                WriteLog("Proxy Setting : No Proxy", STPConstants.LogMessageType.Information);
            }
            else if (LicenseConstants.Instance.ProxyType == "3")
            {
                // The browser-settings branch logs the same credential lines as the manual branch,
                // but no proxy name or port.
                WriteLog("Proxy Setting : Browser Settings", STPConstants.LogMessageType.Information);

                if (chkBxProxyCred.Checked)
                {
                    WriteLog("Check to enter proxy credentials : Y", STPConstants.LogMessageType.Information);
                    WriteLog("User Name : " + txtProxyUserName.Text, STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Check to enter proxy credentials : N", STPConstants.LogMessageType.Information);
                }
            }

            #endregion

            // These two times are logged only when this license flag is set. They come from
            // DownloadStartTime and DownloadEndTime, which are separate properties from the
            // StartTimeDownload and EndTimeDownload pair logged for every entity near the end.
            if (LicenseConstants.Instance.IsTORRELIACust)
            {
                WriteLog("Download Start Time : " + Configuration.Instance.DownloadStartTime, STPConstants.LogMessageType.Information);
                WriteLog("Download End Time : " + Configuration.Instance.DownloadEndTime, STPConstants.LogMessageType.Information);
            }

            #region Broker Constants

            // The receiver type and the remarks flag are logged only for the BROKER entity type.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER)
            {
                WriteLog("Receiver Type : " + Configuration.Instance.RecieverType, STPConstants.LogMessageType.Information);

                if (Configuration.Instance.IsReadWithRemarks)
                {
                    WriteLog("Read with Remarks : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Read with Remarks : N", STPConstants.LogMessageType.Information);
                }
            }

            #endregion

            #region SI Conversion Constants

            // Both conditions must hold: the entity must be SELF_CLEARING and the license must
            // enable SIConversion. Otherwise none of the SI lines are written.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.SELF_CLEARING && LicenseConstants.Instance.SIConversion)
            {
                string nextNo = System.String.Empty;
                bool refreshMemory = false;

                WriteLog("SI Conversion Settings", STPConstants.LogMessageType.Information);

                if (Configuration.Instance.AutoMsgType)
                {
                    WriteLog("Message Type : Y", STPConstants.LogMessageType.Information);
                    WriteLog("BUY : " + Configuration.Instance.BUYMsgType, STPConstants.LogMessageType.Information);
                    WriteLog("SELL : " + Configuration.Instance.SELLMsgType, STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Message Type : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.AutoDIPDIS)
                {
                    WriteLog("DIPDIS : Y", STPConstants.LogMessageType.Information);
                    WriteLog("Series : " + Configuration.Instance.DIPDISChar, STPConstants.LogMessageType.Information);

                    // nextNo is reset to empty right before the call. The logged value is
                    // therefore whatever SaveDIPDIS writes through its ref parameter, using the
                    // configured series character and counter.
                    nextNo = string.Empty;
                    // refreshMemory is an out argument that is not read again in this method.
                    Convertor.SaveDIPDIS(ref nextNo, false, Configuration.Instance.DIPDISChar, Configuration.Instance.DIPDISCounter, out refreshMemory);

                    // If SaveDIPDIS leaves nextNo unchanged, this line ends with nothing after the
                    // colon.
                    WriteLog("Next DIPDIS No. : " + nextNo, STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("DIPDIS : N", STPConstants.LogMessageType.Information);
                }
            }

            #endregion

            #region Broker DP Constants

            // The entity-type regions are separate if statements on the same value, so at most one
            // of the BROKER, SELF_CLEARING and CLEARING_BROKER blocks runs. The broker set covers
            // 515, 598 and 548.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.BROKER)
            {
                if (Configuration.Instance.Download515)
                {
                    WriteLog("Download 515 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 515 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download598)
                {
                    WriteLog("Download 598 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 598 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download548)
                {
                    WriteLog("Download 548 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 548 File : N", STPConstants.LogMessageType.Information);
                }
            }

            #endregion

            #region Self-Clearing Constants

            // The self-clearing set covers 515, 598 and every number from 540 to 548, which makes
            // eleven flags in all.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.SELF_CLEARING)
            {
                if (Configuration.Instance.Download515)
                {
                    WriteLog("Download 515 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 515 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download598)
                {
                    WriteLog("Download 598 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 598 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download540)
                {
                    WriteLog("Download 540 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 540 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download541)
                {
                    WriteLog("Download 541 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 541 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download542)
                {
                    WriteLog("Download 542 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 542 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download543)
                {
                    WriteLog("Download 543 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 543 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download544)
                {
                    WriteLog("Download 544 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 544 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download545)
                {
                    WriteLog("Download 545 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 545 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download546)
                {
                    WriteLog("Download 546 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 546 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download547)
                {
                    WriteLog("Download 547 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 547 File : N", STPConstants.LogMessageType.Information);
                }
                
                // 548 is checked last here, as it is in the other two entity regions.
                if (Configuration.Instance.Download548)
                {
                    WriteLog("Download 548 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 548 File : N", STPConstants.LogMessageType.Information);
                }
            }

            #endregion

            #region Clearing Constants

            // The clearing-broker set matches the self-clearing set except that it has no 598
            // line. That gives ten flags: 515 and 540 through 548.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.CLEARING_BROKER)
            {
                if (Configuration.Instance.Download515)
                {
                    WriteLog("Download 515 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 515 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download540)
                {
                    WriteLog("Download 540 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 540 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download541)
                {
                    WriteLog("Download 541 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 541 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download542)
                {
                    WriteLog("Download 542 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 542 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download543)
                {
                    WriteLog("Download 543 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 543 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download544)
                {
                    WriteLog("Download 544 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 544 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download545)
                {
                    WriteLog("Download 545 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 545 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download546)
                {
                    WriteLog("Download 546 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 546 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download547)
                {
                    WriteLog("Download 547 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 547 File : N", STPConstants.LogMessageType.Information);
                }

                if (Configuration.Instance.Download548)
                {
                    WriteLog("Download 548 File : Y", STPConstants.LogMessageType.Information);
                }
                else
                {
                    WriteLog("Download 548 File : N", STPConstants.LogMessageType.Information);
                }
            }

            #endregion

            // These three lines are written for every entity type, and each value is logged as the
            // property returns it, with no formatting applied.
            WriteLog("Download Start Time : " + Configuration.Instance.StartTimeDownload, STPConstants.LogMessageType.Information);
            WriteLog("Download End Time : " + Configuration.Instance.EndTimeDownload, STPConstants.LogMessageType.Information);
            WriteLog("Download Delay : " + Configuration.Instance.DelayDownload, STPConstants.LogMessageType.Information);

            // The consolidation type and file type are logged only when consolidation is on. When
            // it is off, a single N line is written.
            if (Configuration.Instance.AutoConsolidation)
            {
                WriteLog("Consolidation : Y", STPConstants.LogMessageType.Information);
                WriteLog("Consolidation Type : " + Configuration.Instance.AutoConsolidationType, STPConstants.LogMessageType.Information);
                WriteLog("Consolidation File Type : " + Configuration.Instance.AutoConsolidationFileType, STPConstants.LogMessageType.Information);
            }
            else
            {
                WriteLog("Consolidation : N", STPConstants.LogMessageType.Information);
            }

            // This is the last step. It reports only whether login details are saved and does not
            // log the details themselves.
            if (Configuration.Instance.IsLoginDetailsSaved)
            {
                WriteLog("Save Login Details : Y", STPConstants.LogMessageType.Information);
            }
            else
            {
                WriteLog("Save Login Details : N", STPConstants.LogMessageType.Information);
            }
        }
    }
}
