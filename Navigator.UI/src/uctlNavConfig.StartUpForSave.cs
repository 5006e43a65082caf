/*
 * Finds which settings on the configuration panel differ from the values currently held in
 * Configuration.Instance and LicenseConstants.Instance, and writes one application log entry per
 * difference. It also provides a helper that opens a reused folder browser and one that locks or
 * unlocks the panel for automatic mode. StartUpforSave only reads state and changes no
 * configuration. Its comparisons therefore mean something only while those singletons still hold
 * the previous values, so it must run before they are overwritten from the controls. Which groups
 * are checked depends on the licensed entity type and licence flags, and the proxy section
 * branches on the stored proxy type code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.ServiceProcess;

using ControlLibrary;

using Navigator.Common;
using DataTypes;

namespace Navigator.UI
{
    public partial class uctlNavConfig : System.Windows.Forms.UserControl
    {
        #region Functions

        /// <summary>
        /// Compares each editable setting with its stored value and logs only the differences, so a
        /// form with no edits produces no entries. The singletons are read live, so calling this
        /// after they have been updated from the controls would log nothing. The attribute stops
        /// the JIT from inlining the method, so it keeps its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartUpforSave()
        {
            // The string != operator compares ordinally and is case-sensitive. A value that
            // differs only in case or by a trailing space counts as a change, and both the old and
            // the new text are logged.
            if (Configuration.Instance.SerialNo != txtCertificateNo.Text)
            {
                WriteLog("Certificate Serial Number changed from " + Configuration.Instance.SerialNo + " to " + txtCertificateNo.Text, Navigator.Common.STPConstants.LogMessageType.Application);
            }
            // For a boolean setting the log records only the new state, as Y or N taken from the
            // checkbox, because the old state is simply its opposite.
            if (Configuration.Instance.DownloadInbox != chkInboxDownload.Checked)
            {
                if (chkInboxDownload.Checked)
                {
                    WriteLog("Download Inbox File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                }
                else
                {
                    WriteLog("Download Inbox File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                }
            }
            if (Configuration.Instance.ZipDownload != checkBoxZip.Checked)
            {
                if (checkBoxZip.Checked)
                {
                    WriteLog("Download Files as Zip changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                }
                else
                {
                    WriteLog("Download Files as Zip changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                }
            }
            // The 598N54X download option is compared only for distributor licences. For any other
            // entity type, a difference in that checkbox is never logged.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Distributor)
            {
                if (Configuration.Instance.DownloadCSV != chk59854xDownload.Checked)
                {
                    if (chk59854xDownload.Checked)
                    {
                        WriteLog("Download 598N54X Link changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 598N54X Link changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
            }
            if (Configuration.Instance.ZipUpload != chkZipUpload.Checked)
            {
                if (chkZipUpload.Checked)
                {
                    WriteLog("Upload Files as Zip changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                }
                else
                {
                    WriteLog("Upload Files as Zip changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                }
            }
            // Folder paths are compared as raw text. A stored path without a trailing separator
            // and a typed one with it are treated as different and logged, even though they name
            // the same folder.
            if (Configuration.Instance.SplitFolder != txtSpiltPath.Text)
            {
                WriteLog("Split File Folder Path changed from " + Configuration.Instance.SplitFolder + " to " + txtSpiltPath.Text, Navigator.Common.STPConstants.LogMessageType.Application);
            }
            if (Configuration.Instance.UploadFolder != txtUploadPath.Text)
            {
                WriteLog("Upload Folder Path changed from " + Configuration.Instance.UploadFolder + " to " + txtUploadPath.Text, Navigator.Common.STPConstants.LogMessageType.Application);
            }

            if (Configuration.Instance.DownloadFolder != txtDownloadPath.Text)
            {
                WriteLog("Download Folder Path changed from " + Configuration.Instance.DownloadFolder + " to " + txtDownloadPath.Text, Navigator.Common.STPConstants.LogMessageType.Application);
            }
            if (Configuration.Instance.ErrorLogFolder != txtErrorPath.Text)
            {
                WriteLog("Log Folder Path changed from " + Configuration.Instance.ErrorLogFolder + " to " + txtErrorPath.Text, Navigator.Common.STPConstants.LogMessageType.Application);
            }
            if (Configuration.Instance.UploadHistoryFolder != txtUploadHistoryPath.Text)
            {
                WriteLog("Upload History Folder Path changed from " + Configuration.Instance.UploadHistoryFolder + " to " + txtUploadHistoryPath.Text, Navigator.Common.STPConstants.LogMessageType.Application);
            }
            // Proxy handling works from the stored ProxyType code. Going by the messages each
            // branch writes, "1" is manual, "2" is no proxy and "3" is browser settings. The
            // manual radio button is tested first, and the else branch covers the other two
            // options.
            if (optProxyManual.Checked)
            {
                // A switch into manual mode from another type logs the complete new endpoint and
                // credential flag rather than field-by-field differences. There is no earlier
                // manual value to compare against.
                if (LicenseConstants.Instance.ProxyType != "1")
                {
                    // If the stored code is none of 1, 2 or 3, neither switch message is written.
                    // The endpoint and credential lines below are still logged.
                    if (LicenseConstants.Instance.ProxyType == "2")
                    {
                        WriteLog("Proxy Setting changed from No Proxy to Manual Proxy.", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    if (LicenseConstants.Instance.ProxyType == "3")
                    {
                        WriteLog("Proxy Setting changed from Browser Settings to Manual Proxy.", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    // The host text and the port text are joined with a colon and logged exactly
                    // as typed, without parsing the port.
                    WriteLog("Proxy : " + txtProxyIP.Text + ":" + txtProxyPort.Text, Navigator.Common.STPConstants.LogMessageType.Application);

                    // The credential branch logs the user name only; no other credential field is
                    // written.
                    if (chkBxProxyCred.Checked)
                    {
                        WriteLog("Check to enter proxy credentials : Y", Navigator.Common.STPConstants.LogMessageType.Application);
                        WriteLog("User Name : " + txtProxyUserName.Text, Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Check to enter proxy credentials : N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }

                }
                else
                {
                    // Already in manual mode: host, port and credential settings are compared one
                    // by one against the stored licence values.
                    if (LicenseConstants.Instance.ProxyName != txtProxyIP.Text)
                    {
                        WriteLog("For Manual Proxy, Proxy changed from " + LicenseConstants.Instance.ProxyName + " to " + txtProxyIP.Text, Navigator.Common.STPConstants.LogMessageType.Application);

                    }
                    // Convert.ToInt32 parses the port box. Empty or non-numeric text throws
                    // FormatException, and a number outside the Int32 range throws
                    // OverflowException, which skips every remaining check. The port is compared
                    // numerically but logged as typed, so the text 080 equals a stored 80 and
                    // produces no entry.
                    if (LicenseConstants.Instance.Port != Convert.ToInt32(txtProxyPort.Text))
                    {
                        WriteLog("For Manual Proxy, Port changed from " + LicenseConstants.Instance.Port + " to " + txtProxyPort.Text, Navigator.Common.STPConstants.LogMessageType.Application);

                    }
                    // When the credential flag flips, only the flag message (plus the user name on
                    // enabling) is written. A simultaneous user-name edit therefore shows up only
                    // as that new name, not as a from/to change.
                    if (LicenseConstants.Instance.ProxyCredentials != chkBxProxyCred.Checked)
                    {
                        if (chkBxProxyCred.Checked)
                        {
                            WriteLog("For Manual Proxy, Check to enter proxy credentials changed to Y.", Navigator.Common.STPConstants.LogMessageType.Application);
                            WriteLog("User Name : " + txtProxyUserName.Text, Navigator.Common.STPConstants.LogMessageType.Application);
                        }
                        else
                        {
                            WriteLog("For Manual Proxy, Check to enter proxy credentials changed to N.", Navigator.Common.STPConstants.LogMessageType.Application);
                        }
                    }
                    else
                    {
                        // With the flag unchanged, the user name is compared whether credentials
                        // are on or off. Editing the name while credentials are off still produces
                        // an entry.
                        if (LicenseConstants.Instance.ProxyUserName != txtProxyUserName.Text)
                        {
                            WriteLog("For Manual Proxy, User Name changed from " + LicenseConstants.Instance.ProxyUserName + " to " + txtProxyUserName.Text, Navigator.Common.STPConstants.LogMessageType.Application);
                        }
                    }

                }
            }
            else
            {
                // This branch fires only for a real switch into no-proxy mode. If no-proxy is
                // selected and the stored type is already "2", control falls to the else branch,
                // where nothing is logged unless optProxyInternet is checked.
                if (LicenseConstants.Instance.ProxyType != "2" && optProxyNoProxy.Checked)
                {
                    if (LicenseConstants.Instance.ProxyType == "1")
                    {
                        WriteLog("Proxy Setting changed from Manual Proxy to No Proxy.", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    if (LicenseConstants.Instance.ProxyType == "3")
                    {
                        WriteLog("Proxy Setting changed from Browser Settings to No Proxy.", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                else
                {
                    if (optProxyInternet.Checked)
                    {
                        // A switch into browser settings logs the credential flag and user name
                        // outright, mirroring the manual case.
                        if (LicenseConstants.Instance.ProxyType != "3")
                        {
                            if (LicenseConstants.Instance.ProxyType == "1")
                            {
                                WriteLog("Proxy Setting changed from Manual Proxy to Browser Settings.", Navigator.Common.STPConstants.LogMessageType.Application);
                            }
                            if (LicenseConstants.Instance.ProxyType == "2")
                            {
                                WriteLog("Proxy Setting changed from No Proxy to Browser Settings.", Navigator.Common.STPConstants.LogMessageType.Application);
                            }
                            if (chkBxProxyCred.Checked)
                            {
                                WriteLog("Check to enter proxy credentials : Y", Navigator.Common.STPConstants.LogMessageType.Application);
                                WriteLog("User Name : " + txtProxyUserName.Text, Navigator.Common.STPConstants.LogMessageType.Application);
                            }
                            else
                            {
                                WriteLog("Check to enter proxy credentials : N", Navigator.Common.STPConstants.LogMessageType.Application);
                            }
                        }
                        else
                        {
                            // Staying in browser settings: the credential flag is compared first,
                            // and the user name only if the flag is unchanged, exactly as in the
                            // manual block.
                            if (LicenseConstants.Instance.ProxyCredentials != chkBxProxyCred.Checked)
                            {
                                if (chkBxProxyCred.Checked)
                                {
                                    WriteLog("For Browser Settings, Check to enter proxy credentials changed to Y.", Navigator.Common.STPConstants.LogMessageType.Application);
                                    WriteLog("User Name : " + txtProxyUserName.Text, Navigator.Common.STPConstants.LogMessageType.Application);
                                }
                                else
                                {
                                    WriteLog("For Browser Settings, Check to enter proxy credentials changed to N.", Navigator.Common.STPConstants.LogMessageType.Application);
                                }
                            }
                            else
                            {
                                if (LicenseConstants.Instance.ProxyUserName != txtProxyUserName.Text)
                                {
                                    WriteLog("For Browser Settings, User Name changed from " + LicenseConstants.Instance.ProxyUserName + " to " + txtProxyUserName.Text, Navigator.Common.STPConstants.LogMessageType.Application);
                                }
                            }

                        }
                    }
                }
            }
            // These two time fields are compared only when the licence flag IsTORRELIACust is set.
            // Their messages share wording with the general download window checked further down,
            // so the log text alone does not tell the two apart.
            if (LicenseConstants.Instance.IsTORRELIACust)
            {
                // The control value becomes text through Convert.ToString, which formats with the
                // current culture, and is then compared with the stored string. If the stored
                // format differs from that text, the entry is written on every save even without
                // an edit.
                if (Configuration.Instance.DownloadStartTime != Convert.ToString(txtStartTime.Value))
                {
                    WriteLog("Download Start Time changed from " + Configuration.Instance.DownloadStartTime + " to " + Convert.ToString(txtStartTime.Value), Navigator.Common.STPConstants.LogMessageType.Application);
                }
                if (Configuration.Instance.DownloadEndTime != Convert.ToString(txtEndTime.Value))
                {
                    WriteLog("Download End Time changed from " + Configuration.Instance.DownloadEndTime + " to " + Convert.ToString(txtEndTime.Value), Navigator.Common.STPConstants.LogMessageType.Application);
                }
            }
            // For bank licences the new receiver type is inferred from which radio button is
            // unchecked. A stored Fundhouse with rdbtnFundHouse cleared is logged as a change to
            // Custodian, and the reverse for a stored Custodian. Any other stored receiver type is
            // not compared.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Bank)
            {
                if (Configuration.Instance.RecieverType == RECIEVERTYPE.Fundhouse)
                {
                    if (rdbtnFundHouse.Checked == false)
                    {
                        WriteLog("Receiver Type changed to Custodian", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                // The two receiver checks test different stored values, so at most one of them can
                // log per call.
                if (Configuration.Instance.RecieverType == RECIEVERTYPE.Custodian)
                {
                    if (rdbtnCustodian.Checked == false)
                    {
                        WriteLog("Receiver Type changed to Fundhouse", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                // Because the values differ here, a stored false means the checkbox is now
                // checked, so the message reports Y. The same inversion is used for the message
                // type, DIPDIS, consolidation and save-login flags below.
                if (Configuration.Instance.IsReadWithRemarks != chkRemarks.Checked)
                {
                    if (Configuration.Instance.IsReadWithRemarks == false)
                    {
                        WriteLog("Read with Remarks changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Read with Remarks changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
            }
            // Message type and DIPDIS settings are checked only for distributors whose licence has
            // SIConversion set.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Distributor && LicenseConstants.Instance.SIConversion)
            {
                if (Configuration.Instance.AutoMsgType != chkAutoMsgType.Checked)
                {
                    // On enabling, the BUY and SELL lines print the values held in Configuration
                    // rather than the combo box selections. They show whatever was stored when
                    // this runs.
                    if (Configuration.Instance.AutoMsgType == false)
                    {
                        WriteLog("Message Type changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                        WriteLog("BUY : " + Configuration.Instance.BUYMsgType, Navigator.Common.STPConstants.LogMessageType.Application);
                        WriteLog("SELL : " + Configuration.Instance.SELLMsgType, Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Message Type changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                else
                {
                    // The selected BUY and SELL items are compared only when the flag stays on.
                    // SelectedItem must be non-null here, or ToString throws
                    // NullReferenceException, so both combos need a selection whenever AutoMsgType
                    // is stored as true.
                    if (Configuration.Instance.AutoMsgType == true)
                    {
                        if (Configuration.Instance.BUYMsgType != cmbAutoBUY.SelectedItem.ToString())
                        {
                            WriteLog("BUY changed to " + cmbAutoBUY.SelectedItem.ToString(), Navigator.Common.STPConstants.LogMessageType.Application);
                        }
                        if (Configuration.Instance.SELLMsgType != cmbAutoSELL.SelectedItem.ToString())
                        {
                            WriteLog("SELL changed to " + cmbAutoSELL.SelectedItem.ToString(), Navigator.Common.STPConstants.LogMessageType.Application);
                        }
                    }
                }
                // DIPDIS follows the same flag-then-details pattern. The next number is taken from
                // lblNextDIPDIS as the label reads at this moment.
                if (Configuration.Instance.AutoDIPDIS != chkAutoDIPDIS.Checked)
                {
                    if (Configuration.Instance.AutoDIPDIS == false)
                    {
                        WriteLog("DIPDIS changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                        WriteLog("Series : " + Configuration.Instance.DIPDISChar, Navigator.Common.STPConstants.LogMessageType.Application);
                        WriteLog("Next DIPDIS No. : " + lblNextDIPDIS.Text, Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("DIPDIS changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                else
                {
                    // While the flag stays off, the series is not compared at all.
                    if (Configuration.Instance.AutoDIPDIS == true)
                    {
                        // A new series logs the series and the label's next number. A change in
                        // the number alone, with the same series, is not detected.
                        if (Configuration.Instance.DIPDISChar != cmbAutoCHAR.SelectedItem.ToString())
                        {
                            WriteLog("Series changed to " + cmbAutoCHAR.SelectedItem.ToString(), Navigator.Common.STPConstants.LogMessageType.Application);
                            WriteLog("Next DIPDIS No. : " + lblNextDIPDIS.Text, Navigator.Common.STPConstants.LogMessageType.Application);
                        }
                    }
                }
            }
            // Message-download flags are read from checked-list boxes by position, so each list's
            // item order must match these indexes. For banks, item 0 is 515, item 1 is 598 and
            // item 2 is 548. GetItemChecked throws ArgumentOutOfRangeException if a list has fewer
            // items than the index used.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Bank)
            {
                if (Configuration.Instance.Download515 != chkMsgBroker.GetItemChecked(0))
                {
                    if (chkMsgBroker.GetItemChecked(0))
                    {
                        WriteLog("Download 515 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 515 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download598 != chkMsgBroker.GetItemChecked(1))
                {
                    if (chkMsgBroker.GetItemChecked(1))
                    {
                        WriteLog("Download 598 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 598 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download548 != chkMsgBroker.GetItemChecked(2))
                {
                    if (chkMsgBroker.GetItemChecked(2))
                    {
                        WriteLog("Download 548 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 548 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
            }
            // For distributors the list needs eleven positions. Index 0 is 515, index 1 is 598,
            // and indexes 2 to 10 map in order to 540 through 548; for example, index 6 is 544.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Distributor)
            {
                if (Configuration.Instance.Download515 != chkMsgFundhouse.GetItemChecked(0))
                {
                    if (chkMsgFundhouse.GetItemChecked(0))
                    {
                        WriteLog("Download 515 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 515 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download598 != chkMsgFundhouse.GetItemChecked(1))
                {
                    if (chkMsgFundhouse.GetItemChecked(1))
                    {
                        WriteLog("Download 598 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 598 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download540 != chkMsgFundhouse.GetItemChecked(2))
                {
                    if (chkMsgFundhouse.GetItemChecked(2))
                    {
                        WriteLog("Download 540 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 540 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download541 != chkMsgFundhouse.GetItemChecked(3))
                {
                    if (chkMsgFundhouse.GetItemChecked(3))
                    {
                        WriteLog("Download 541 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 541 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download542 != chkMsgFundhouse.GetItemChecked(4))
                {
                    if (chkMsgFundhouse.GetItemChecked(4))
                    {
                        WriteLog("Download 542 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 542 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download543 != chkMsgFundhouse.GetItemChecked(5))
                {
                    if (chkMsgFundhouse.GetItemChecked(5))
                    {
                        WriteLog("Download 543 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 543 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download544 != chkMsgFundhouse.GetItemChecked(6))
                {
                    if (chkMsgFundhouse.GetItemChecked(6))
                    {
                        WriteLog("Download 544 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 544 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download545 != chkMsgFundhouse.GetItemChecked(7))
                {
                    if (chkMsgFundhouse.GetItemChecked(7))
                    {
                        WriteLog("Download 545 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 545 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download546 != chkMsgFundhouse.GetItemChecked(8))
                {
                    if (chkMsgFundhouse.GetItemChecked(8))
                    {
                        WriteLog("Download 546 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 546 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download547 != chkMsgFundhouse.GetItemChecked(9))
                {
                    if (chkMsgFundhouse.GetItemChecked(9))
                    {
                        WriteLog("Download 547 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 547 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download548 != chkMsgFundhouse.GetItemChecked(10))
                {
                    if (chkMsgFundhouse.GetItemChecked(10))
                    {
                        WriteLog("Download 548 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 548 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
            }
            // For custodians there is no 598 entry, so positions shift by one. Index 0 is 515 and
            // indexes 1 to 9 map to 540 through 548; for example, index 5 is 544 here, while in
            // the distributor list it is 543.
            if (LicenseConstants.Instance.EntityType == ENTITYTYPE.Custodian)
            {
                if (Configuration.Instance.Download515 != chkMsgCustodian.GetItemChecked(0))
                {
                    if (chkMsgCustodian.GetItemChecked(0))
                    {
                        WriteLog("Download 515 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 515 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download540 != chkMsgCustodian.GetItemChecked(1))
                {
                    if (chkMsgCustodian.GetItemChecked(1))
                    {
                        WriteLog("Download 540 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 540 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download541 != chkMsgCustodian.GetItemChecked(2))
                {
                    if (chkMsgCustodian.GetItemChecked(2))
                    {
                        WriteLog("Download 541 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 541 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download542 != chkMsgCustodian.GetItemChecked(3))
                {
                    if (chkMsgCustodian.GetItemChecked(3))
                    {
                        WriteLog("Download 542 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 542 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download543 != chkMsgCustodian.GetItemChecked(4))
                {
                    if (chkMsgCustodian.GetItemChecked(4))
                    {
                        WriteLog("Download 543 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 543 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download544 != chkMsgCustodian.GetItemChecked(5))
                {
                    if (chkMsgCustodian.GetItemChecked(5))
                    {
                        WriteLog("Download 544 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 544 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download545 != chkMsgCustodian.GetItemChecked(6))
                {
                    if (chkMsgCustodian.GetItemChecked(6))
                    {
                        WriteLog("Download 545 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 545 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download546 != chkMsgCustodian.GetItemChecked(7))
                {
                    if (chkMsgCustodian.GetItemChecked(7))
                    {
                        WriteLog("Download 546 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 546 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download547 != chkMsgCustodian.GetItemChecked(8))
                {
                    if (chkMsgCustodian.GetItemChecked(8))
                    {
                        WriteLog("Download 547 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 547 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
                if (Configuration.Instance.Download548 != chkMsgCustodian.GetItemChecked(9))
                {
                    if (chkMsgCustodian.GetItemChecked(9))
                    {
                        WriteLog("Download 548 File changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    else
                    {
                        WriteLog("Download 548 File changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
            }

            // The general download window is checked for every licence type. Its values are
            // compared as culture-formatted text, in the same way as the IsTORRELIACust times
            // above.
            if (Configuration.Instance.StartTimeDownload != Convert.ToString(txtDownStart.Value))
            {
                WriteLog("Download Start Time changed from " + Configuration.Instance.StartTimeDownload + " to " + Convert.ToString(txtDownStart.Value), Navigator.Common.STPConstants.LogMessageType.Application);
            }
            if (Configuration.Instance.EndTimeDownload != Convert.ToString(txtDownEnd.Value))
            {
                WriteLog("Download End Time changed from " + Configuration.Instance.EndTimeDownload + " to " + Convert.ToString(txtDownEnd.Value), Navigator.Common.STPConstants.LogMessageType.Application);
            }
            // Both sides are compared as strings, so formatting matters. A stored delay of 5
            // against the text 05 gives "5" versus "05" and is logged as a change.
            if (Convert.ToString(Configuration.Instance.DelayDownload) != Convert.ToString(txtDownDelay.Text))
            {
                WriteLog("Download Delay changed from " + Convert.ToString(Configuration.Instance.DelayDownload) + " to " + Convert.ToString(txtDownDelay.Text), Navigator.Common.STPConstants.LogMessageType.Application);
            }


            // A consolidation flag change logs the new state, and on enabling also the two type
            // values from Configuration. An unchanged, enabled flag compares both combo
            // selections, which must then be non-null.
            if (Configuration.Instance.AutoConsolidation != chkConsolidation.Checked)
            {
                if (Configuration.Instance.AutoConsolidation == false)
                {
                    WriteLog("Consolidation changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                    WriteLog("Consolidation Type : " + Configuration.Instance.AutoConsolidationType, Navigator.Common.STPConstants.LogMessageType.Application);
                    WriteLog("Consolidation File Type : " + Configuration.Instance.AutoConsolidationFileType, Navigator.Common.STPConstants.LogMessageType.Application);
                }
                else
                {
                    WriteLog("Consolidation changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                }
            }
            else
            {
                if (Configuration.Instance.AutoConsolidation == true)
                {
                    if (Configuration.Instance.AutoConsolidationType != cmbConType.SelectedItem.ToString())
                    {
                        WriteLog("Consolidation Type changed to " + cmbConType.SelectedItem.ToString(), Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                    if (Configuration.Instance.AutoConsolidationFileType != cmbConFileType.SelectedItem.ToString())
                    {
                        WriteLog("Consolidation File Type changed to " + cmbConFileType.SelectedItem.ToString(), Navigator.Common.STPConstants.LogMessageType.Application);
                    }
                }
            }

            // Only the flag is logged; none of the login details themselves are written to the
            // log.
            if (Configuration.Instance.IsLoginDetailsSaved != chkSaveLoginDetails.Checked)
            {
                if (Configuration.Instance.IsLoginDetailsSaved == false)
                {
                    WriteLog("Save Login Details changed to Y", Navigator.Common.STPConstants.LogMessageType.Application);
                }
                else
                {
                    WriteLog("Save Login Details changed to N", Navigator.Common.STPConstants.LogMessageType.Application);
                }
            }
        }

        /// <summary>
        /// Opens a single folder browser kept in the fbdlg field. It is created on first use and
        /// reused afterwards, so its state carries over between calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowFolderDialog(string DefaultPath)
        {
            if (fbdlg == null)
                fbdlg = new FolderBrowserDialog();
            // A default path is preselected only if the folder exists. Otherwise SelectedPath is
            // cleared so that an earlier call's choice is not carried over. Directory.Exists
            // returns false for a null or empty path, so those also land in the else branch.
            if (Directory.Exists(DefaultPath))
            {
                fbdlg.SelectedPath = DefaultPath;
            }
            else
            {
                fbdlg.SelectedPath = string.Empty;
            }
            // The DialogResult is discarded, so this method does not itself tell OK from Cancel.
            // The chosen folder is left in fbdlg.SelectedPath.
            fbdlg.ShowDialog();
        }
        #region StartUp
        /// <summary>
        /// Switches the panel between automatic and manual editing. With true, the certificate and
        /// path boxes are greyed by text colour only and stay editable, while the proxy group, the
        /// two download checkboxes and the browse buttons are disabled. With false, the text turns
        /// black and those controls are re-enabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetControls(bool IsAutoMode)
        {
            Color c;
            if (IsAutoMode == true)
            {
                c = Color.Gray;

            }
            else
            {
                c = Color.Black;
            }
            txtCertificateNo.ForeColor = c;
            txtSpiltPath.ForeColor = c;
            txtUploadPath.ForeColor = c;
            txtDownloadPath.ForeColor = c;

            txtUploadHistoryPath.ForeColor = c;
            btnInvalidFilePath.ForeColor = c;
            // Disabling the group box also disables every control inside it, so all proxy options
            // are locked in one step.
            grbxProxy.Enabled = !IsAutoMode;
            chkInboxDownload.Enabled = !IsAutoMode;
            chk59854xDownload.Enabled = !IsAutoMode;
            btnSplitPath.Enabled = !IsAutoMode;
            btnUploadPath.Enabled = !IsAutoMode;
            btnDownloadPath.Enabled = !IsAutoMode;
            btnErrorPath.Enabled = !IsAutoMode;
            btnUploadHistoryPath.Enabled = !IsAutoMode;
            btnInvalidFilePath.Enabled = !IsAutoMode;
        }
        #endregion StartUp

        #endregion Functions
    }
}
