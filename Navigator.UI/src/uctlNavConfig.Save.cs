/*
 * Saves the configuration tab. After a Yes/No confirmation, Save makes sure each folder typed into
 * the path boxes exists. It then copies the controls' values into two places: the first row of the
 * NavigatorConfig table, and the Configuration or LicenseConstants singletons. It also edits the
 * proxy and gate elements of m_LicenseXml. Finally it writes the whole config DataSet to
 * STPConfig.xml and the license XML to license.lic through EncryptedXMLWriter, and calls
 * UpdateServiceConfig when the Windows service is enabled. IsValidFormData checks the certificate,
 * proxy, time-window and delay inputs and focuses a failing control. The remaining handlers toggle
 * dependent controls, filter proxy IP keystrokes and fill the certificate number from a signing
 * dialog.
 */
#region USING DIRECTIVES

using System;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Common;
using DataTypes;
using Navigator.Common;
using PelteVex;
using System.Text.RegularExpressions;
using System.IO;
using System.ServiceProcess;
using System.Resources;
using System.Drawing;
using System.Runtime.CompilerServices;
using LogMessageType = Navigator.Common.STPConstants.LogMessageType;

#endregion

namespace Navigator.UI
{
    #region USER CONTROL UCTLConfig CLASS

    public partial class uctlNavConfig : UserControl
    {
        #region METHODS

        // For Saving the Configurations

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Save()
        {
            LogsMessage m_Message = new LogsMessage();
            // Nothing is read, created or written unless the user answers Yes; answering No leaves
            // the row, the singletons and both files untouched.
            if (GenericMethods.GetMessageBox("Are you sure you want to continue?", m_Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string m_ErrorLogPath = string.Empty;
                string m_DownloadLogPath = string.Empty;
                string m_SplitPathFile = string.Empty;
                string m_UploadPath = String.Empty;
                string m_DownloadPath = String.Empty;
                try
                {
                    // The row is fetched only after this call, so whatever StartUpforSave prepares
                    // is in place before the first value is copied.
                    StartUpforSave();
                    // Row 0 is the single settings row; it is edited in place, and later the whole
                    // DataSet it belongs to is serialized.
                    DataRow m_ConfigUpdate = GenericFunctions.NavigatorConfiguration.Tables["NavigatorConfig"].Rows[0];
                    string m_IsProxyType = string.Empty;
                    string m_IsProxyCreden = string.Empty;

                    // Each of the five folder checks below follows the same pattern. The folder is
                    // created only if it is missing. Any failure is re-thrown with Source set to
                    // the offending path, so the outer catch can show "Invalid Path" followed by
                    // that folder.
                    m_SplitPathFile = txtSpiltPath.Text;
                    try
                    {
                        // Directory.Exists returns false for an empty or malformed path, so
                        // CreateDirectory then gets the bad text and throws into the catch.
                        if (!Directory.Exists(m_SplitPathFile))
                        {
                            Directory.CreateDirectory(m_SplitPathFile);
                        }
                    }
                    catch (Exception exc)
                    {
                        exc.Source = m_SplitPathFile;
                        throw exc;
                    }
                    // The upload folder is checked straight from the text box; no local copy is
                    // kept for it.
                    try
                    {
                        if (!Directory.Exists(txtUploadPath.Text))
                        {
                            Directory.CreateDirectory(txtUploadPath.Text);
                        }
                    }
                    catch (Exception exc)
                    {
                        exc.Source = txtUploadPath.Text;
                        throw exc;
                    }

                    m_DownloadPath = txtDownloadPath.Text;
                    try
                    {
                        if (!Directory.Exists(m_DownloadPath))
                        {
                            Directory.CreateDirectory(m_DownloadPath);
                        }
                    }
                    catch (Exception exc)
                    {
                        exc.Source = m_DownloadPath;
                        throw exc;
                    }
                    // The error-log and upload-history folders are created before any value is
                    // copied. A bad path therefore aborts the save before the row or the
                    // singletons are changed.
                    m_ErrorLogPath = txtErrorPath.Text;
                    try
                    {
                        if (!Directory.Exists(m_ErrorLogPath))
                        {
                            Directory.CreateDirectory(m_ErrorLogPath);
                        }
                    }
                    catch (Exception exc)
                    {
                        exc.Source = m_ErrorLogPath;
                        throw exc;
                    }
                    m_DownloadLogPath = txtUploadHistoryPath.Text;
                    try
                    {
                        if (!Directory.Exists(m_DownloadLogPath))
                        {
                            Directory.CreateDirectory(m_DownloadLogPath);
                        }
                    }
                    catch (Exception exc)
                    {
                        exc.Source = m_DownloadLogPath;
                        throw exc;
                    }

                    // Each setting is written twice, once to the DataRow that becomes
                    // STPConfig.xml and once to Configuration.Instance for the running
                    // application. Keeping the two in step avoids a restart showing different
                    // values from the current session.
                    m_ConfigUpdate["SplitPath"] = txtSpiltPath.Text;
                    Configuration.Instance.SplitFolder = txtSpiltPath.Text;
                    m_ConfigUpdate["UploadPath"] = txtUploadPath.Text;
                    Configuration.Instance.UploadFolder = txtUploadPath.Text;
                    m_ConfigUpdate["DownloadPath"] = txtDownloadPath.Text;
                    Configuration.Instance.DownloadFolder = txtDownloadPath.Text;
                    m_ConfigUpdate["UploadHistoryPath"] = txtUploadHistoryPath.Text;
                    Configuration.Instance.UploadHistoryFolder = txtUploadHistoryPath.Text;
                    m_ConfigUpdate["ErrorLogPath"] = txtErrorPath.Text;
                    Configuration.Instance.ErrorLogFolder = txtErrorPath.Text;

                    // The time values are stored as strings produced by Convert.ToString on the
                    // picker's Value, so the saved format is whatever that conversion yields.
                    m_ConfigUpdate["DownloadStartTime"] = Convert.ToString(txtStartTime.Value);
                    Configuration.Instance.DownloadStartTime = Convert.ToString(txtStartTime.Value);
                    m_ConfigUpdate["DownloadEndTime"] = Convert.ToString(txtEndTime.Value);
                    Configuration.Instance.DownloadEndTime = Convert.ToString(txtEndTime.Value);
                    // The auto message-type and auto DIPDIS settings are saved only when the
                    // license enables SIConversion. Otherwise their row columns and singleton
                    // values keep what they held before.
                    if (LicenseConstants.Instance.SIConversion)
                    {
                        Configuration.Instance.AutoMsgType = chkAutoMsgType.Checked;
                        // The row stores "Y"/"N" while the singleton holds a bool. The BUY and
                        // SELL message types are saved only when the box is ticked, so unticking
                        // keeps the last chosen types.
                        if (chkAutoMsgType.Checked)
                        {
                            m_ConfigUpdate["AutoMsgType"] = "Y";
                            // SelectedItem.ToString() needs an item to be selected in each combo;
                            // with none selected this throws and the outer catch reports it.
                            m_ConfigUpdate["BUYMsgType"] = cmbAutoBUY.SelectedItem.ToString();
                            Configuration.Instance.BUYMsgType = cmbAutoBUY.SelectedItem.ToString();
                            m_ConfigUpdate["SELLMsgType"] = cmbAutoSELL.SelectedItem.ToString();
                            Configuration.Instance.SELLMsgType = cmbAutoSELL.SelectedItem.ToString();
                        }
                        else
                        {
                            m_ConfigUpdate["AutoMsgType"] = "N";
                        }
                        Configuration.Instance.AutoDIPDIS = chkAutoDIPDIS.Checked;
                        if (chkAutoDIPDIS.Checked)
                        {
                            m_ConfigUpdate["AutoDIPDIS"] = "Y";
                            // The DIPDIS counter restarts only when the character actually
                            // changes. Example: stored "A" and the user picks "B", so DIPDISChar
                            // becomes "B" and DIPDISCounter becomes "0". Re-saving with "A" keeps
                            // the existing counter.
                            if (Configuration.Instance.DIPDISChar != cmbAutoCHAR.SelectedItem.ToString())
                            {
                                m_ConfigUpdate["DIPDISChar"] = cmbAutoCHAR.SelectedItem.ToString();
                                Configuration.Instance.DIPDISChar = cmbAutoCHAR.SelectedItem.ToString();
                                m_ConfigUpdate["DIPDISCounter"] = "0";
                                Configuration.Instance.DIPDISCounter = 0;
                            }
                        }
                        else
                        {
                            m_ConfigUpdate["AutoDIPDIS"] = "N";
                        }
                    }

                    // The certificate number is trimmed before it is stored in both places.
                    m_ConfigUpdate["SerialNo"] = txtCertificateNo.Text.Trim();
                    Configuration.Instance.SerialNo = txtCertificateNo.Text.Trim();

                    // The credential flag is written to the license XML as "1" or "0". Each
                    // GetElementsByTagName(...)[0] assumes the element already exists in
                    // m_LicenseXml; a missing element makes the indexer return null and the
                    // assignment throw.
                    if (chkBxProxyCred.Checked)
                    {
                        m_IsProxyCreden = "1";
                        m_LicenseXml.GetElementsByTagName("ProxyCredentials")[0].InnerText = m_IsProxyCreden;
                        LicenseConstants.Instance.ProxyUserName = txtProxyUserName.Text;
                        m_LicenseXml.GetElementsByTagName("ProxyUserName")[0].InnerText = txtProxyUserName.Text.Trim(); ;
                        LicenseConstants.Instance.ProxyPassword = txtProxyPassword.Text;
                        m_LicenseXml.GetElementsByTagName("ProxyPassword")[0].InnerText = txtProxyPassword.Text.Trim();
                    }
                    else
                    {
                        m_IsProxyCreden = "0";
                        m_LicenseXml.GetElementsByTagName("ProxyCredentials")[0].InnerText = m_IsProxyCreden;
                        LicenseConstants.Instance.ProxyUserName = "";
                        m_LicenseXml.GetElementsByTagName("ProxyUserName")[0].InnerText = LicenseConstants.Instance.ProxyUserName;
                        txtProxyUserName.Text = LicenseConstants.Instance.ProxyUserName;
                        LicenseConstants.Instance.ProxyPassword = "";
                        m_LicenseXml.GetElementsByTagName("ProxyPassword")[0].InnerText = LicenseConstants.Instance.ProxyPassword;
                        txtProxyPassword.Text = LicenseConstants.Instance.ProxyPassword;
                    }
                    // The bool is derived from the same "1"/"0" string that was written to the
                    // XML, so the two cannot disagree.
                    LicenseConstants.Instance.ProxyCredentials = Convert.ToBoolean(m_IsProxyCreden == "1");

                    // Proxy type codes are "1" for manual, "2" for no proxy and "3" for direct
                    // internet. Only manual mode stores an address and port and sets
                    // IsProxyEnabled to true.
                    if (optProxyManual.Checked)
                    {
                        m_IsProxyType = "1";
                        m_LicenseXml.GetElementsByTagName("ProxyType")[0].InnerText = m_IsProxyType;
                        LicenseConstants.Instance.ProxyName = txtProxyIP.Text;
                        m_LicenseXml.GetElementsByTagName("ProxyIPAddress")[0].InnerText = txtProxyIP.Text.Trim();
                        // Convert.ToInt32 throws on a non-numeric or empty port. That exception is
                        // caught by the outer handler.
                        LicenseConstants.Instance.Port = Convert.ToInt32(txtProxyPort.Text);
                        m_LicenseXml.GetElementsByTagName("ProxyPort")[0].InnerText = txtProxyPort.Text.Trim();
                        LicenseConstants.Instance.IsProxyEnabled = true;
                    }
                    else if (optProxyNoProxy.Checked)
                    {
                        m_IsProxyType = "2";
                        LicenseConstants.Instance.IsProxyEnabled = false;
                        m_LicenseXml.GetElementsByTagName("ProxyType")[0].InnerText = m_IsProxyType;
                    }
                    else if (optProxyInternet.Checked)
                    {
                        m_IsProxyType = "3";
                        LicenseConstants.Instance.IsProxyEnabled = false;
                        m_LicenseXml.GetElementsByTagName("ProxyType")[0].InnerText = m_IsProxyType;
                    }
                    // If none of the three options is checked, m_IsProxyType stays empty.
                    // ProxyType then becomes an empty string while the XML ProxyType element keeps
                    // its old value.
                    LicenseConstants.Instance.ProxyType = m_IsProxyType;

                    // These paths come from Configuration.Instance rather than from controls, so
                    // the row mirrors the in-memory values when the DataSet is serialized.
                    m_ConfigUpdate["ConversionPath"] = Configuration.Instance.ConversionPath;
                    m_ConfigUpdate["SignPath"] = Configuration.Instance.SignPath;
                    m_ConfigUpdate["SigAndDatpath"] = Configuration.Instance.SigAndDataPath;
                    m_ConfigUpdate["AllFilesPath"] = Configuration.Instance.AllFilesInOnePath;
                    m_ConfigUpdate["STPFileConvpath"] = Configuration.Instance.STPFileConvpath;
                    m_ConfigUpdate["DealXLSFileConvpath"] = Configuration.Instance.DealXLSFileConvpath;
                    // Unlike the "Y"/"N" columns, SaveLoginDetails and ReadWithRemarks are stored
                    // as the strings "true"/"false".
                    if (chkSaveLoginDetails.Checked)
                    {
                        m_ConfigUpdate["SaveLoginDetails"] = "true";
                    }
                    else
                    {
                        m_ConfigUpdate["SaveLoginDetails"] = "false";
                    }
                    // Any state other than FundHouse checked is saved as CUSTODIAN.
                    if (rdbtnFundHouse.Checked)
                    {
                        m_ConfigUpdate["ReceiverType"] = DataTypes.RECIEVERTYPE.FUNDHOUSE;
                        Configuration.Instance.RecieverType = DataTypes.RECIEVERTYPE.FUNDHOUSE;
                    }
                    else
                    {
                        m_ConfigUpdate["ReceiverType"] = DataTypes.RECIEVERTYPE.CUSTODIAN;
                        Configuration.Instance.RecieverType = DataTypes.RECIEVERTYPE.CUSTODIAN;
                    }
                    if (chkRemarks.Checked)
                    {
                        m_ConfigUpdate["ReadWithRemarks"] = "true";
                    }
                    else
                    {
                        m_ConfigUpdate["ReadWithRemarks"] = "false";
                    }

                    // The gate code and password are copied from LicenseConstants into the license
                    // XML so the rewritten license.lic carries the current values.
                    m_LicenseXml.GetElementsByTagName("STPGateCode")[0].InnerText = LicenseConstants.Instance.STPGateCode;
                    m_LicenseXml.GetElementsByTagName("STPPassword")[0].InnerText = LicenseConstants.Instance.STPPassword;

                    // These four flags are written to the row here, but DownloadInbox is the only
                    // one also pushed to Configuration.Instance at this point. The other three are
                    // pushed after the entity-specific blocks.
                    if (chk59854xDownload.Checked)
                    {
                        m_ConfigUpdate["Download59854X"] = "Y";
                    }
                    else
                    {
                        m_ConfigUpdate["Download59854X"] = "N";
                    }
                    if (checkBoxZip.Checked)
                    {
                        m_ConfigUpdate["ZipDownload"] = "Y";
                    }
                    else
                    {
                        m_ConfigUpdate["ZipDownload"] = "N";
                    }
                    if (chkZipUpload.Checked)
                    {
                        m_ConfigUpdate["ZipUpload"] = "Y";
                    }
                    else
                    {
                        m_ConfigUpdate["ZipUpload"] = "N";
                    }
                    if (chkInboxDownload.Checked)
                    {
                        m_ConfigUpdate["DownloadInbox"] = "Y";
                    }
                    else
                    {
                        m_ConfigUpdate["DownloadInbox"] = "N";
                    }
                    Configuration.Instance.DownloadInbox = chkInboxDownload.Checked;
                    // The three entity-type blocks are independent ifs, and each fills Download
                    // flags from its own checked list. Columns a block does not touch keep their
                    // previous values; for example the broker block never writes Download540. If
                    // the entity type matches none of the three, none of the per-message flags
                    // change.
                    if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.MSG_BROKER)
                    {

                        // The broker list maps items by position: index 0 to 515, 1 to 598 and 2
                        // to 548. Reordering the list items would silently swap the saved flags.
                        if (chkMsgBroker.GetItemChecked(0))
                        {
                            m_ConfigUpdate["Download515"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download515"] = "N";
                        }
                        if (chkMsgBroker.GetItemChecked(1))
                        {
                            m_ConfigUpdate["Download598"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download598"] = "N";
                        }
                        if (chkMsgBroker.GetItemChecked(2))
                        {
                            m_ConfigUpdate["Download548"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download548"] = "N";
                        }
                        Configuration.Instance.Download515 = chkMsgBroker.GetItemChecked(0);
                        Configuration.Instance.Download598 = chkMsgBroker.GetItemChecked(1);
                        Configuration.Instance.Download548 = chkMsgBroker.GetItemChecked(2);
                       
                    }
                    
                    // The fund-house list has eleven items. Index 0 maps to 515, index 1 to 598,
                    // and indexes 2 through 10 map to 540 through 548 in order. For example, index
                    // 5 becomes Download543.
                    if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.OUTPUTLICENSE_FH)
                    {

                         if (chkMsgFundhouse.GetItemChecked(0))
                        {
                            m_ConfigUpdate["Download515"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download515"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(1))
                        {
                            m_ConfigUpdate["Download598"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download598"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(2))
                        {
                            m_ConfigUpdate["Download540"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download540"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(3))
                        {
                            m_ConfigUpdate["Download541"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download541"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(4))
                        {
                            m_ConfigUpdate["Download542"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download542"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(5))
                        {
                            m_ConfigUpdate["Download543"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download543"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(6))
                        {
                            m_ConfigUpdate["Download544"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download544"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(7))
                        {
                            m_ConfigUpdate["Download545"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download545"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(8))
                        {
                            m_ConfigUpdate["Download546"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download546"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(9))
                        {
                            m_ConfigUpdate["Download547"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download547"] = "N";
                        }
                        if (chkMsgFundhouse.GetItemChecked(10))
                        {
                            m_ConfigUpdate["Download548"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download548"] = "N";
                        }

                        // The singleton reads the same indexes again instead of reusing the row
                        // values, so both follow the same position mapping.
                        Configuration.Instance.Download515 = chkMsgFundhouse.GetItemChecked(0);
                        Configuration.Instance.Download598 = chkMsgFundhouse.GetItemChecked(1);
                        Configuration.Instance.Download540 = chkMsgFundhouse.GetItemChecked(2);
                        Configuration.Instance.Download541 = chkMsgFundhouse.GetItemChecked(3);
                        Configuration.Instance.Download542 = chkMsgFundhouse.GetItemChecked(4);
                        Configuration.Instance.Download543 = chkMsgFundhouse.GetItemChecked(5);
                        Configuration.Instance.Download544 = chkMsgFundhouse.GetItemChecked(6);
                        Configuration.Instance.Download545 = chkMsgFundhouse.GetItemChecked(7);
                        Configuration.Instance.Download546 = chkMsgFundhouse.GetItemChecked(8);
                        Configuration.Instance.Download547 = chkMsgFundhouse.GetItemChecked(9);
                        Configuration.Instance.Download548 = chkMsgFundhouse.GetItemChecked(10);
                       
                    }
                    // The custodian list has ten items and no 598 entry. Index 0 maps to 515, and
                    // indexes 1 through 9 map to 540 through 548, so index 5 becomes Download544.
                    if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.OUTPUTLICENSE)
                    {

                        if (chkMsgCustodian.GetItemChecked(0))
                        {
                            m_ConfigUpdate["Download515"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download515"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(1) == true)
                        {
                            m_ConfigUpdate["Download540"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download540"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(2) == true)
                        {
                            m_ConfigUpdate["Download541"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download541"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(3) == true)
                        {
                            m_ConfigUpdate["Download542"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download542"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(4) == true)
                        {
                            m_ConfigUpdate["Download543"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download543"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(5) == true)
                        {
                            m_ConfigUpdate["Download544"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download544"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(6) == true)
                        {
                            m_ConfigUpdate["Download545"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download545"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(7) == true)
                        {
                            m_ConfigUpdate["Download546"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download546"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(8) == true)
                        {
                            m_ConfigUpdate["Download547"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download547"] = "N";
                        }
                        if (chkMsgCustodian.GetItemChecked(9) == true)
                        {
                            m_ConfigUpdate["Download548"] = "Y";
                        }
                        else
                        {
                            m_ConfigUpdate["Download548"] = "N";
                        }
                        Configuration.Instance.Download515 = chkMsgCustodian.GetItemChecked(0);
                        Configuration.Instance.Download540 = chkMsgCustodian.GetItemChecked(1);
                        Configuration.Instance.Download541 = chkMsgCustodian.GetItemChecked(2);
                        Configuration.Instance.Download542 = chkMsgCustodian.GetItemChecked(3);
                        Configuration.Instance.Download543 = chkMsgCustodian.GetItemChecked(4);
                        Configuration.Instance.Download544 = chkMsgCustodian.GetItemChecked(5);
                        Configuration.Instance.Download545 = chkMsgCustodian.GetItemChecked(6);
                        Configuration.Instance.Download546 = chkMsgCustodian.GetItemChecked(7);
                        Configuration.Instance.Download547 = chkMsgCustodian.GetItemChecked(8);
                        Configuration.Instance.Download548 = chkMsgCustodian.GetItemChecked(9);
                    }
                       

                    // Download59854X in the row corresponds to the singleton's DownloadCSV flag.
                    Configuration.Instance.ZipDownload = checkBoxZip.Checked;
                    Configuration.Instance.DownloadCSV = chk59854xDownload.Checked;
                    Configuration.Instance.ZipUpload = chkZipUpload.Checked;

                    m_ConfigUpdate["StartTimeDownload"] = Convert.ToString(txtDownStart.Value);
                    Configuration.Instance.StartTimeDownload = Convert.ToString(txtDownStart.Value);
                    m_ConfigUpdate["EndTimeDownload"] = Convert.ToString(txtDownEnd.Value);
                    Configuration.Instance.EndTimeDownload = Convert.ToString(txtDownEnd.Value);
                    // The delay is stored as an int. Convert.ToInt32 throws on empty or
                    // non-numeric text, which lands in the outer catch with "Invalid Path" and the
                    // exception's own Source.
                    m_ConfigUpdate["DelayDownload"] = Convert.ToInt32(txtDownDelay.Text);
                    Configuration.Instance.DelayDownload = Convert.ToInt32(txtDownDelay.Text);
                    Configuration.Instance.AutoConsolidation = chkConsolidation.Checked;
                    // As with the message types, the consolidation type and file type are saved
                    // only while consolidation is on; turning it off keeps the last choices.
                    if (chkConsolidation.Checked)
                    {
                        m_ConfigUpdate["AutoConsolidation"] = "Y";
                        m_ConfigUpdate["AutoConsolidationType"] = cmbConType.SelectedItem.ToString();
                        Configuration.Instance.AutoConsolidationType = cmbConType.SelectedItem.ToString();
                        m_ConfigUpdate["AutoConsolidationFileType"] = cmbConFileType.SelectedItem.ToString();
                        Configuration.Instance.AutoConsolidationFileType = cmbConFileType.SelectedItem.ToString();
                    }
                    else
                    {
                        m_ConfigUpdate["AutoConsolidation"] = "N";
                    }
                    Configuration.Instance.IsReadWithRemarks = chkRemarks.Checked;
                    Configuration.Instance.IsLoginDetailsSaved = chkSaveLoginDetails.Checked;

                    try
                    {
                        // GetXml serializes the entire DataSet that owns the row, all of its
                        // tables, so any other table edited elsewhere is written out with it.
                        m_ConfigXml = new System.Xml.XmlDocument();
                        m_ConfigXml.InnerXml = m_ConfigUpdate.Table.DataSet.GetXml();
                        // STPConfig.xml and license.lic live in the application folder, and each
                        // writer is closed straight after its single Write call. The config file
                        // is written first, so a failure while writing the license leaves a new
                        // config beside the old license.
                        EncryptedXMLWriter m_ConfigWriter = new EncryptedXMLWriter(GenericFunctions.ApplicationPath + "\\STPConfig.xml");
                        m_ConfigWriter.Write(m_ConfigXml);
                        m_ConfigWriter.Close();
                        EncryptedXMLWriter m_LicenseWriter = new EncryptedXMLWriter(GenericFunctions.ApplicationPath + "\\license.lic");
                        m_LicenseWriter.Write(m_LicenseXml);
                        m_LicenseWriter.Close();

                        // The service configuration is refreshed only after both files have been
                        // written.
                        if (Configuration.Instance.WindowsServiceEnabled)
                        {
                            try
                            {
                                GenericFunctions.UpdateServiceConfig("Configuration");
                            }
                            catch (Exception exception)
                            {
                                // On a service-config failure the user is told and the error is
                                // logged. The method then returns, so the "Configuration Saved
                                // Successfully." message is not shown.
                                GenericMethods.GetMessageBox("Error while updating ServiceConfig File : " + exception.Message.ToString(), "Navigator Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                LogsMessage Message = new LogsMessage();
                                Message.DisplayMessage = "Please check your ServiceConfig file. Module : Configuration, Error : " + exception.Message;
                                Message.LogMessageType = LogMessageType.ERROR_LOG;
                                GenericFunctions.WriteLog(Message.Exception, Message.ExceptionTime, Message.ModuleName, Message.ClassName, Message.MethodName, Message.DisplayMessage);
                                return;
                            }
                        }
                    }
                    catch (System.Exception exc)
                    {
                        // A failure while writing either file is reported and logged here rather
                        // than reaching the outer catch.
                        GenericMethods.GetMessageBox("Error while writing data in XML File : " + exc.Message.ToString(), "Navigator Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        WriteLog("Please check your License.", LogMessageType.ERROR_LOG);
                    }
                    GenericMethods.GetMessageBox("Configuration Saved Successfully.", m_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    WriteLog("Configuration Saved Successfully.", LogMessageType.GENERIC);
                }
                catch (Exception exc)
                {
                    // For folder failures, Source was set to the path, so the message names the
                    // folder. For other exceptions, such as a failed number conversion or a
                    // missing combo selection, Source keeps whatever the exception carried.
                    GenericMethods.GetMessageBox("Invalid Path " + exc.Source, m_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WriteLog("Please check your configuration.", LogMessageType.ERROR_LOG);
                }
            }
        }

   /// <summary>
   /// Filters keystrokes in the proxy address box, but only when LicenseConstants.IsNumericProxy is
   /// set. Digits, '.' (0x2E) and backspace (8) pass; any other character is swallowed by setting
   /// Handled. With IsNumericProxy off, every key is accepted, for example a host name.
   /// </summary>
   [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtProxyIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyinput = e.KeyChar;
            if (((keyinput < '0') || (keyinput > '9')) && (keyinput != (char)0x2E) && (keyinput != (char)8) && LicenseConstants.Instance.IsNumericProxy)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates the form and returns true only if every check passes. Failures are gathered
        /// into one message box, and focus moves to the control set by the last failing check,
        /// since IControl is overwritten by each check. The control is never null when isValidEntry
        /// is false, because every failing branch assigns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsValidFormData()
        {
            bool isValidEntry = true; //flag variable to track if entry is valid

            string errorMessage = string.Empty;
            Control IControl = null;

            if (txtCertificateNo.Text.Trim() == string.Empty)
            {
                errorMessage = "Please enter Certificate Number.\n";
                isValidEntry = false;
                IControl = txtCertificateNo;
            }

            // The address, port and credential checks run only for manual proxy mode.
            if (optProxyManual.Checked)
            {
                if (txtProxyIP.Text == string.Empty)
                {
                    errorMessage = "Please enter Proxy IP Address.\n";
                    isValidEntry = false;
                    IControl = txtProxyIP;
                }
                else if (LicenseConstants.Instance.IsNumericProxy)
                {
                    string m_IPRegex = @"\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";
                    if (!Regex.IsMatch(txtProxyIP.Text, m_IPRegex)) 
                    {
                        errorMessage = "Please enter Valid Proxy IP Address.\n";
                        isValidEntry = false;
                        IControl = txtProxyIP;
                    }
                }
               
                if (txtProxyPort.Text == string.Empty)
                {
                    errorMessage += "Please enter Proxy Port Number.\n";
                    isValidEntry = false;
                    IControl = txtProxyPort;
                }
                int m_ProxyPort = -1;

                // The TryParse check runs even after the empty check. An empty port therefore adds
                // both the "enter" and the "numeric" messages.
                if (!int.TryParse(txtProxyPort.Text, out m_ProxyPort))
                {
                    errorMessage += "Please enter Numeric value for Proxy Port Number.\n";
                    isValidEntry = false;
                    IControl = txtProxyPort;
                }
                if (chkBxProxyCred.Checked && txtProxyUserName.Text == string.Empty)
                {
                    errorMessage += "Please enter Proxy User Name.\n";
                    isValidEntry = false;
                    IControl = txtProxyUserName;
                }

            }

            // Direct internet mode with credentials ticked also needs a user name. The manual-mode
            // branch above covers the manual case.
            if (chkBxProxyCred.Checked && optProxyInternet.Checked && txtProxyUserName.Text == string.Empty)
            {
                errorMessage += "Please enter Proxy User Name.\n";
                isValidEntry = false;
                IControl = txtProxyUserName;
            }

            var m_UpdatedStartTime = txtStartTime.Value;
            var m_UpdatedStopTime = txtEndTime.Value;
            // Both times are put on the same fixed date, so only hours and minutes are compared.
            // For example, 09:30 to 09:30 is equal and fails, and 18:00 to 09:00 also fails; a
            // window crossing midnight cannot be saved.
            DateTime winStartTime = new DateTime(1990, 1, 1, txtStartTime.Hours, txtStartTime.Minutes, 0);
            DateTime winEndTime = new DateTime(1990, 1, 1, txtEndTime.Hours, txtEndTime.Minutes, 0);
            if (winStartTime >= winEndTime)
            {
                errorMessage += "Download End Time cannot be less than or equal to Start Time.\n";
                isValidEntry = false;
                IControl = txtEndTime;
            }

            if (txtDownDelay.Text.ToString().Trim() == string.Empty)
            {
                errorMessage += "Download Delay cannot be blank.\n";
                isValidEntry = false;
                IControl = txtDownDelay;
            }
            // The delay must be between 5 and 60 minutes inclusive. For example, 4 and 61 each add
            // a message, while 5 and 60 pass.
            if (txtDownDelay.Text.ToString().Trim() != string.Empty)
            {
                if (Convert.ToInt16(txtDownDelay.Text) < 5)
                {
                    errorMessage += "Download delay cannot be less than 5 minutes.\n";
                    isValidEntry = false;
                    IControl = txtDownDelay;
                }
                if (Convert.ToInt16(txtDownDelay.Text) > 60)
                {
                    errorMessage += "Download delay cannot be greater than 60 minutes.\n";
                    isValidEntry = false;
                    IControl = txtDownDelay;
                }
            }

            var m_DownloadStartTime = txtDownStart.Value;
            var m_DownloadEndTime = txtDownEnd.Value;
            // The download-service window uses the same hours-and-minutes comparison as the window
            // above, but focus goes to the start picker instead of the end picker.
            DateTime winDownloadStartTime = new DateTime(1990, 1, 1, txtDownStart.Hours, txtDownStart.Minutes, 0);
            DateTime winDownloadEndTime = new DateTime(1990, 1, 1, txtDownEnd.Hours, txtDownEnd.Minutes, 0);
            if (winDownloadStartTime >= winDownloadEndTime)
            {
                errorMessage += "Download Start Time cannot be greater than or equal to Download End Time.\n";
                isValidEntry = false;
                IControl = txtDownStart;
            }


            if (!isValidEntry)
            {
                GenericMethods.GetMessageBox("Could not save because of following reason(s):\n" + errorMessage, m_Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                IControl.Focus();
            }

            return isValidEntry;
        }
        /// <summary>
        /// Uses the text of the sender raised with CertificateSelected as the certificate number.
        /// The value is not trimmed here, but Save trims it when storing.
        /// </summary>
        private void signatureForm_CertificateSelected(object sender, EventArgs e)
        {
            txtCertificateNo.Text = sender.ToString();
            return;
        }

        /// <summary>
        /// Opens the signing dialog modally with all functions enabled, and subscribes to
        /// CertificateSelected so a chosen certificate fills txtCertificateNo. The icon is copied
        /// from the direct parent, which must be a Form; otherwise the as-cast yields null and
        /// reading Icon throws.
        /// </summary>
        private void buttonSelectCertificate_Click(object sender, EventArgs e)
        {
            frmSigning signatureForm = new frmSigning();

            signatureForm.Functionality = DataTypes.CapicomFunction.ALL;
            signatureForm.CertificateSelected += new EventHandler(signatureForm_CertificateSelected);
            signatureForm.StartPosition = FormStartPosition.CenterScreen;

            signatureForm.Icon = (this.Parent as Form).Icon;
            // ShowDialog blocks until the dialog is dismissed, and the form is closed afterwards.
            // The handler is not detached, but the form is not reused.
            signatureForm.ShowDialog();
            signatureForm.Close();
        }

        private void chkInboxDownload_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void txtCertificateNo_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxSRN_TextChanged(object sender, EventArgs e)
        {

        }


        #endregion
        #region PROPERTIES

        /// <summary>
        /// Caption used for this control's message boxes, such as the save confirmation and the
        /// validation summary; it reads and writes m_Title directly.
        /// </summary>
        public string Title
        {
            get 
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }
        }

        #endregion

        /// <summary>
        /// Keeps the custodian button opposite to the fund-house button, so exactly one receiver
        /// type ends up selected. Save then reads only rdbtnFundHouse.
        /// </summary>
        private void rdbtnCustodian_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnFundHouse.Checked)
            {
                rdbtnCustodian.Checked = false;
            }
            else
            {
                rdbtnCustodian.Checked = true;
            }
        }
        /// <summary>
        /// The user name and password boxes are editable only while credentials are ticked. Save
        /// also clears both values when the box is unticked.
        /// </summary>
        private void chkBxProxyCred_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBxProxyCred.Checked == true)
            {
                this.txtProxyUserName.Enabled = true;
                this.txtProxyPassword.Enabled = true;
            }
            else
            {
                this.txtProxyUserName.Enabled = false;
                this.txtProxyPassword.Enabled = false;
            }
        }
        /// <summary>
        /// The auto message-type panel is shown only while its box is ticked; Save likewise reads
        /// the BUY and SELL combos only in that state.
        /// </summary>
        private void chkAutoMsgType_CheckedChanged(object sender, EventArgs e)
        {
            pnlAutoMsgType.Visible = chkAutoMsgType.Checked;
        }
       
    }

    #endregion
}
