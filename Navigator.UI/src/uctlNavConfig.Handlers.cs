/*
 * Sets up and handles a configuration screen whose tabs and controls are shaped by the license
 * held in LicenseConstants.Instance and the stored values in Configuration.Instance. On load,
 * optional tabs are removed, stored settings are read, StartUp runs, and then a chain of license
 * checks shows, hides, enables or disables controls; where several checks touch one control, the
 * last one to run decides its state. Saving is refused while the Windows service is running, and
 * then goes through IsValidFormData before Save. The folder buttons share the fbdlg dialog through
 * ShowFolderDialog, and Cancel is passed to whoever subscribed to the OnCancel event.
 */
using System;
using System.Windows.Forms;
using ControlLibrary;
using DataTypes;
using Navigator.Common;

namespace Navigator.UI
{
	public partial class uctlNavConfig : UserControl
	{

		/// <summary>
		/// Same parameter shape as EventHandler; the OnCancel event and the m_CancelClick field it
		/// wraps use this type.
		/// </summary>
		public delegate void OnCancelClick(object sender, EventArgs e);
        #region Constructors
		public uctlNavConfig()
		{
			// m_LicenseString is set to a non-null empty string before the designer code in
			// InitializeComponent runs.
			m_LicenseString = string.Empty;
			InitializeComponent();
		}
		#endregion
		
		#region Private Methods
		/// <summary>
		/// Only turns Enabled back on; Checked values that DisableOnlineFunctionality cleared stay
		/// false, and the radio buttons, proxy options and checkBoxZip it disabled are not
		/// re-enabled here.
		/// </summary>
		private void EnableOnlineFunctionality()
		{
			txtDownloadPath.Enabled = true;
			txtErrorPath.Enabled = true;
			txtInvalidFilePath.Enabled = true;
			txtProxyIP.Enabled = true;
			txtProxyPassword.Enabled = true;
			txtProxyPort.Enabled = true;
			txtProxyUserName.Enabled = true;
			txtSpiltPath.Enabled = true;
			txtUploadHistoryPath.Enabled = true;
			txtUploadPath.Enabled = true;
			btnCancel.Enabled = true;
			btnDownloadPath.Enabled = true;
			btnErrorPath.Enabled = true;
			btnInvalidFilePath.Enabled = true;
			btnSave.Enabled = true;
			btnSplitPath.Enabled = true;
			btnUploadHistoryPath.Enabled = true;
			btnUploadPath.Enabled = true;
			chk59854xDownload.Enabled = true;
			chkBxProxyCred.Enabled = true;
			chkInboxDownload.Enabled = true;
			chkSaveLoginDetails.Enabled = true;   
			txtStartTime.Enabled = true;
			txtEndTime.Enabled = true;
			txtDownStart.Enabled = true;
			txtDownEnd.Enabled = true;
			txtDownDelay.Enabled = true;


		}
		/// <summary>
		/// Clears Checked as well as Enabled on the download, proxy-credential, inbox, save-login
		/// and zip checkboxes, so they read false afterwards. txtErrorPath, btnErrorPath, btnSave
		/// and btnCancel are left as they were.
		/// </summary>
		private void DisableOnlineFunctionality()
		{
			txtDownloadPath.Enabled = false;
			txtInvalidFilePath.Enabled = false;
			txtProxyIP.Enabled = false;
			txtProxyPassword.Enabled = false;
			txtProxyPort.Enabled = false;
			txtProxyUserName.Enabled = false;
			txtSpiltPath.Enabled = false;
			txtUploadHistoryPath.Enabled = false;
			txtUploadPath.Enabled = false;
			btnDownloadPath.Enabled = false;
			btnInvalidFilePath.Enabled = false;
			btnSplitPath.Enabled = false;
			btnUploadHistoryPath.Enabled = false;
			btnUploadPath.Enabled = false;
			chk59854xDownload.Checked = false;
			chk59854xDownload.Enabled = false;
			chkBxProxyCred.Checked = false;
			chkBxProxyCred.Enabled = false;
			chkInboxDownload.Checked = false;
			chkInboxDownload.Enabled = false;
			chkSaveLoginDetails.Checked = false;
			chkSaveLoginDetails.Enabled = false;
			rdbtnCustodian.Enabled = false;
			rdbtnFundHouse.Enabled = false;
			optProxyManual.Enabled = false;
			optProxyNoProxy.Enabled = false;
			optProxyInternet.Enabled = false;
			optAuto.Enabled = false;
			optCustodian.Enabled = false;
			optFundHouse.Enabled = false;
			checkBoxZip.Checked = false;
			checkBoxZip.Enabled = false;
			txtStartTime.Enabled = false;
			txtEndTime.Enabled = false;
			txtDownStart.Enabled = false;
			txtDownEnd.Enabled = false;
			txtDownDelay.Enabled = false;
		}
		#endregion
		
		#region Event Handlers
		/// <summary>
		/// The order matters: the tabs are reset first, StartUp runs next, and the license checks
		/// follow in sequence, each able to override the ones before it. For example, the last
		/// IsTORRELIACust block re-enables txtStartTime and txtEndTime even after
		/// DisableOnlineFunctionality has disabled them.
		/// </summary>
		private void uctlNavConfig_Load(object sender, EventArgs e)
		{
			// Removing the three optional tabs first gives the later Insert calls a known starting
			// set. The IndexOf guards keep Remove from being called for a page that is not in the
			// collection.
			if (tabControl1.TabPages.IndexOf(tabBrokOther) > -1)
			{
				tabControl1.TabPages.Remove(tabBrokOther);
			}
			if (tabControl1.TabPages.IndexOf(tabSIConversion) > -1)
			{
				tabControl1.TabPages.Remove(tabSIConversion);
			}
			if (tabControl1.TabPages.IndexOf(tabCustOther) > -1)
			{
				tabControl1.TabPages.Remove(tabCustOther);
			}

			// The checkbox and its detail panel follow the same stored flag, so the panel is shown
			// exactly when consolidation is on.
			chkConsolidation.Checked = Configuration.Instance.AutoConsolidation;
			pnlConsolidation.Visible = Configuration.Instance.AutoConsolidation;

			cmbConType.Text = Configuration.Instance.AutoConsolidationType;
			cmbConFileType.Text = Configuration.Instance.AutoConsolidationFileType;


			WriteLog("Retrieving configuration settings...", Common.STPConstants.LogMessageType.Standard);
			// The license checks below run after StartUp, so for every control they touch, their
			// values are the ones that stay.
			StartUp();
			WriteLog("Configuration settings retrieved successfully...", Common.STPConstants.LogMessageType.Standard);
			// The flag tests in this method use (mask & flag) == flag, which is true only when all
			// bits of the flag are set in the subscribed mask.
			if (LicenseConstants.Instance.EntityType != ENTITYTYPE.ENTITYTYPE_FUNDHOUSE)
			{
				this.chk59854xDownload.Visible = false;
				this.chk59854xDownload.Enabled = false;
			}
			// Fund houses holding FeatureDownloadTradeMsgFundHouse get the checkbox hidden here.
			// The next check can show it again: with FundHouse and FP2 both set, it is hidden here
			// and then made visible and enabled at the following block.
			if (((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFundHouse) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFundHouse) && (LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_FUNDHOUSE))
			{
				this.chk59854xDownload.Visible = false;
				this.chk59854xDownload.Enabled = false;
			}
			if ((((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFP2) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFP2) && (LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_FUNDHOUSE)) || (((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgUPF) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgUPF) && (LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_FUNDHOUSE)) || (((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFEL) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFEL) && (LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_FUNDHOUSE)) || (((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgIRDA) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgIRDA) && (LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_FUNDHOUSE)))
			{
				this.chk59854xDownload.Visible = true;
				this.chk59854xDownload.Enabled = true;
			}
			// Every non-broker entity gets the fund-house radio forced on and locked, and loses
			// the two group boxes and remarks. The SI conversion extras apply only when the entity
			// is a fund house and its license has SIConversion.
			if (LicenseConstants.Instance.EntityType != ENTITYTYPE.ENTITYTYPE_BROKER)
			{
				this.rdbtnFundHouse.Checked = true;
				this.rdbtnFundHouse.Enabled = false;
				this.rdbtnCustodian.Enabled = false;
				groupBox1.Visible = false;
				groupBox2.Visible = false;
				chkRemarks.Enabled = false;
				if ((LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_FUNDHOUSE) && LicenseConstants.Instance.SIConversion)
				{
					// Insert(2, …) places the tab third among the pages that remain after the
					// removals at the top; Insert throws if fewer than two pages are present.
					if (tabControl1.TabPages.IndexOf(tabSIConversion) < 0)
					{
						tabControl1.TabPages.Insert(2, tabSIConversion);
					}
					grpBoxAutoFHService.Visible = true;
					chkAutoMsgType.Checked = Configuration.Instance.AutoMsgType;
					chkAutoDIPDIS.Checked = Configuration.Instance.AutoDIPDIS;
					pnlAutoMsgType.Visible = Configuration.Instance.AutoMsgType;
					pnlAutoDIPDIS.Visible = Configuration.Instance.AutoDIPDIS;

					cmbAutoBUY.Text = Configuration.Instance.BUYMsgType;
					cmbAutoSELL.Text = Configuration.Instance.SELLMsgType;
					cmbAutoCHAR.Text = Configuration.Instance.DIPDISChar;

					// These auto-conversion controls are editable only when the user is not a
					// sub-user and IsLogged is true; otherwise they show the stored values
					// read-only.
					chkAutoMsgType.Enabled = !LicenseConstants.Instance.IsSubUser && Configuration.Instance.IsLogged;
					chkAutoDIPDIS.Enabled = !LicenseConstants.Instance.IsSubUser && Configuration.Instance.IsLogged;
					cmbAutoBUY.Enabled = !LicenseConstants.Instance.IsSubUser && Configuration.Instance.IsLogged;
					cmbAutoSELL.Enabled = !LicenseConstants.Instance.IsSubUser && Configuration.Instance.IsLogged;
					cmbAutoCHAR.Enabled = !LicenseConstants.Instance.IsSubUser && Configuration.Instance.IsLogged;

				}
			}
			else
			{
				// Brokers get both radio buttons enabled, the broker tab at position 2, and the
				// group boxes and remarks turned back on.
				this.rdbtnFundHouse.Enabled = true;
				this.rdbtnCustodian.Enabled = true;
				if (tabControl1.TabPages.IndexOf(tabBrokOther) < 0)
				{
					tabControl1.TabPages.Insert(2, tabBrokOther);
				}
				groupBox1.Visible = true;
				groupBox2.Visible = true;
				chkRemarks.Enabled = true;
			}
			// The credential text boxes follow the license flag here. The chkBxProxyCred Checked
			// value set here can still be cleared below by DisableOnlineFunctionality.
			if (LicenseConstants.Instance.ProxyCredentials == true)
			{
				this.chkBxProxyCred.Checked = true;
				txtProxyUserName.Enabled = true;
				txtProxyPassword.Enabled = true;
			}
			else
			{
				this.chkBxProxyCred.Checked = false;
				txtProxyUserName.Enabled = false;
				txtProxyPassword.Enabled = false;
			}
			buttonSelectCertificate.Focus();
			// This check covers all eight download flags across the broker, fund-house and
			// custodian masks, whatever the entity type. Online functionality is disabled only
			// when none of them is set.
			if (((LicenseConstants.Instance.BrokerSubscribedFunctionality & BrokerSubscribedFunctionalityFlags.FeatureDownloadTradeMsgBFM) != BrokerSubscribedFunctionalityFlags.FeatureDownloadTradeMsgBFM) && ((LicenseConstants.Instance.BrokerSubscribedFunctionality & BrokerSubscribedFunctionalityFlags.FeatureDownloadTradeMsgBP) != BrokerSubscribedFunctionalityFlags.FeatureDownloadTradeMsgBP) && ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFundHouse) != FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFundHouse) && ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFP2) != FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFP2) && ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgUPF) != FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgUPF) && ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFEL) != FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFEL) && ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgIRDA) != FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgIRDA) && ((LicenseConstants.Instance.CustodianSubscribedFunctionality & CustodianSubscribedFunctionalityFlags.FeatureDownloadTradeMsgCustodian) != CustodianSubscribedFunctionalityFlags.FeatureDownloadTradeMsgCustodian))
			{
				DisableOnlineFunctionality();
			}

			// A missing SaveLogin or PGPEncryption flag hides and unchecks the matching checkboxes
			// but leaves their Enabled state as it is. The same pattern repeats for fund houses
			// and custodians.
			if (LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_BROKER)
			{
				//SaveLoginDetails
                if (!((LicenseConstants.Instance.BrokerSubscribedFunctionality & BrokerSubscribedFunctionalityFlags.FeatureDownloadConfigSaveLogin) == BrokerSubscribedFunctionalityFlags.FeatureDownloadConfigSaveLogin))
				{
					this.chkSaveLoginDetails.Visible = false;
					this.chkSaveLoginDetails.Checked = false;
				}
                if (!((LicenseConstants.Instance.BrokerSubscribedFunctionality & BrokerSubscribedFunctionalityFlags.FeatureDownloadConfigPGPEncryption) == BrokerSubscribedFunctionalityFlags.FeatureDownloadConfigPGPEncryption))
				{
					this.checkBoxZip.Visible = false;
					this.chkZipUpload.Visible = false;
					this.checkBoxZip.Checked = false;
					this.chkZipUpload.Checked = false;
				}
				//ShowingDownloadMessages
                if ((((LicenseConstants.Instance.BrokerSubscribedFunctionality & BrokerSubscribedFunctionalityFlags.FeatureDownloadTradeMsgBFM) == BrokerSubscribedFunctionalityFlags.FeatureDownloadTradeMsgBFM) || ((LicenseConstants.Instance.BrokerSubscribedFunctionality & BrokerSubscribedFunctionalityFlags.FeatureDownloadTradeMsgBP) == BrokerSubscribedFunctionalityFlags.FeatureDownloadTradeMsgBP)))
				{
					// Reached when the broker holds BFM or BP. Only the broker message checkbox is
					// shown inside the group; the other two stay hidden and disabled.
					this.grpDownloadMsgType.Enabled = true;
					this.grpDownloadMsgType.Visible = true;
					this.chkMsgBroker.Enabled = true;
					this.chkMsgBroker.Visible = true;

					this.chkMsgFundhouse.Enabled = false;
					this.chkMsgFundhouse.Visible = false;
					this.chkMsgCustodian.Enabled = false;
					this.chkMsgCustodian.Visible = false;
				}
				else
				{
					this.grpDownloadMsgType.Enabled = false;
					this.grpDownloadMsgType.Visible = false;

					this.chkMsgBroker.Enabled = false;
					this.chkMsgBroker.Visible = false;
					this.chkMsgFundhouse.Enabled = false;
					this.chkMsgFundhouse.Visible = false;
					this.chkMsgCustodian.Enabled = false;
					this.chkMsgCustodian.Visible = false;
				}
			}

			// For fund houses, any one of the five FundHouse/FP2/UPF/FEL/IRDA flags is enough to
			// show the group with only the fund-house checkbox.
			if (LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_FUNDHOUSE)
			{
                if (!((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadConfigSaveLogin) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadConfigSaveLogin))
				{
					this.chkSaveLoginDetails.Visible = false;
					this.chkSaveLoginDetails.Checked = false;
				}
                if (!((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadConfigPGPEncryption) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadConfigPGPEncryption))
				{
					this.checkBoxZip.Visible = false;
					this.chkZipUpload.Visible = false;
					this.checkBoxZip.Checked = false;
					this.chkZipUpload.Checked = false;
				}
				//ShowingDownloadMessages
                if ((((((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFundHouse) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFundHouse) || ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFP2) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFP2)) || ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgUPF) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgUPF)) || ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFEL) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgFEL)) || ((LicenseConstants.Instance.FundHouseSubscribedFunctionality & FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgIRDA) == FundhouseSubscribedFunctionalityFlags.FeatureDownloadTradeMsgIRDA))
				{
					// The group is shown with just chkMsgFundhouse, mirroring the broker block.
					this.grpDownloadMsgType.Enabled = true;
					this.grpDownloadMsgType.Visible = true;

					this.chkMsgBroker.Enabled = false;
					this.chkMsgBroker.Visible = false;
					this.chkMsgFundhouse.Enabled = true;
					this.chkMsgFundhouse.Visible = true;
					this.chkMsgCustodian.Enabled = false;
					this.chkMsgCustodian.Visible = false;
				}
				else
				{
					this.grpDownloadMsgType.Enabled = false;
					this.grpDownloadMsgType.Visible = false;

					this.chkMsgBroker.Enabled = false;
					this.chkMsgBroker.Visible = false;
					this.chkMsgFundhouse.Enabled = false;
					this.chkMsgFundhouse.Visible = false;
					this.chkMsgCustodian.Enabled = false;
					this.chkMsgCustodian.Visible = false;
				}
			}
			// Custodians follow the same scheme, with a single download flag deciding whether the
			// message group is shown.
			if (LicenseConstants.Instance.EntityType == ENTITYTYPE.ENTITYTYPE_CUSTODIAN)
			{
                if (!((LicenseConstants.Instance.CustodianSubscribedFunctionality & CustodianSubscribedFunctionalityFlags.FeatureDownloadConfigSaveLogin) == CustodianSubscribedFunctionalityFlags.FeatureDownloadConfigSaveLogin))
				{
					this.chkSaveLoginDetails.Visible = false;
					this.chkSaveLoginDetails.Checked = false;
				}
                if (!((LicenseConstants.Instance.CustodianSubscribedFunctionality & CustodianSubscribedFunctionalityFlags.FeatureDownloadConfigPGPEncryption) == CustodianSubscribedFunctionalityFlags.FeatureDownloadConfigPGPEncryption))
				{
					this.checkBoxZip.Visible = false;
					this.chkZipUpload.Visible = false;
					this.checkBoxZip.Checked = false;
					this.chkZipUpload.Checked = false;
				}
				//ShowingDownloadMessages
                if ((LicenseConstants.Instance.CustodianSubscribedFunctionality & CustodianSubscribedFunctionalityFlags.FeatureDownloadTradeMsgCustodian) == CustodianSubscribedFunctionalityFlags.FeatureDownloadTradeMsgCustodian)
				{
					// The custodian license holds FeatureDownloadTradeMsgCustodian, so only
					// chkMsgCustodian is shown and enabled in the group.
					this.grpDownloadMsgType.Enabled = true;
					this.grpDownloadMsgType.Visible = true;

					this.chkMsgBroker.Enabled = false;
					this.chkMsgBroker.Visible = false;
					this.chkMsgFundhouse.Enabled = false;
					this.chkMsgFundhouse.Visible = false;
					this.chkMsgCustodian.Enabled = true;
					this.chkMsgCustodian.Visible = true;
				}
				else
				{
					this.grpDownloadMsgType.Enabled = false;
					this.grpDownloadMsgType.Visible = false;

					this.chkMsgBroker.Enabled = false;
					this.chkMsgBroker.Visible = false;
					this.chkMsgFundhouse.Enabled = false;
					this.chkMsgFundhouse.Visible = false;
					this.chkMsgCustodian.Enabled = false;
					this.chkMsgCustodian.Visible = false;
				}
			}

			// This runs last, so it overrides the earlier entity and flag settings. It swaps the
			// download settings tab for the custodian tab at position 1, shows the time window,
			// and clears and locks the inbox, zip and save-login options along with the split,
			// upload, upload-history and invalid-file buttons.
			if (LicenseConstants.Instance.IsTORRELIACust)
			{
				if (tabControl1.TabPages.IndexOf(tabDownloadSetting) > -1)
				{
					tabControl1.TabPages.Remove(tabDownloadSetting);
				}

				if (tabControl1.TabPages.IndexOf(tabCustOther) < 0)
				{
					tabControl1.TabPages.Insert(1, tabCustOther);
				}
				this.txtStartTime.Enabled = true;
				this.txtEndTime.Enabled = true;
				grpDownloadTime.Visible = true;
				this.chkInboxDownload.Checked = false;
				this.chkInboxDownload.Enabled = false;
				this.checkBoxZip.Checked = false;
				this.checkBoxZip.Enabled = false;
				this.chkZipUpload.Checked = false;
				this.chkZipUpload.Enabled = false;
				btnSplitPath.Enabled = false;
				btnUploadPath.Enabled = false;
				btnUploadHistoryPath.Enabled = false;
				btnInvalidFilePath.Enabled = false;
				this.chkSaveLoginDetails.Checked = false;
				this.chkSaveLoginDetails.Enabled = false;
				// Both branches enable certificate selection and the proxy box. Only a logged-in
				// user who is not a sub-user can change the download and error folders.
				if (LicenseConstants.Instance.IsSubUser || !Configuration.Instance.IsLogged)
				{
					this.buttonSelectCertificate.Enabled = true;
					this.btnDownloadPath.Enabled = false;
					this.btnErrorPath.Enabled = false;
					this.grbxProxy.Enabled = true;
				}
				else
				{
					this.buttonSelectCertificate.Enabled = true;
					this.btnDownloadPath.Enabled = true;
					this.btnErrorPath.Enabled = true;
					this.grbxProxy.Enabled = true;
				}

			}
			else
			{
				// Outside the IsTORRELIACust case, the download time window is hidden and its
				// start and end boxes are disabled.
				this.txtStartTime.Enabled = false;
				this.txtEndTime.Enabled = false;
				grpDownloadTime.Visible = false;
			}
		}
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The && short-circuits, so the service state is queried only when
            // WindowsServiceEnabled is true. If the service is running, the method shows a message
            // and returns before any validation or saving.
            if (Configuration.Instance.WindowsServiceEnabled && GenericFunctions.IsServiceRunning("STPGate Navigator"))
            {
                global::Common.GenericMethods.GetMessageBox("STPGate Navigator Service is currently running. Kindly stop the service before proceeding further.", Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }


            // Save runs only when IsValidFormData returns true; on false, this handler does
            // nothing further.
            if (IsValidFormData())
            {
                Save();
            }
        }
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Requires at least one OnCancel subscriber, because invoking the delegate when
			// m_CancelClick is null throws NullReferenceException.
			m_CancelClick(sender, e);
		}
		private void optProxyManual_CheckedChanged(object sender, EventArgs e)
		{
			// Manual proxy shows both the address panel and the credential panel. Because
			// RadioButton raises CheckedChanged on the button being cleared too, unchecking this
			// option hides both panels again.
			pnlManualProxy.Visible = optProxyManual.Checked;
			pnlCredential.Visible = optProxyManual.Checked;
			txtProxyIP.Focus();
		}
		private void optProxyInternet_CheckedChanged(object sender, EventArgs e)
		{
			// Internet proxy shows only the credential panel. pnlCredential is also set by the
			// manual-proxy handler, so the handler that fires last decides its visibility.
			pnlCredential.Visible = optProxyInternet.Checked;
			chkBxProxyCred.Focus();
		}
		private void btnSplitPath_Click(object sender, EventArgs e)
		{
			// ShowFolderDialog is given the current text. A message is shown only when both the
			// dialog's selection (after trimming) and the text box are empty. Otherwise the box
			// takes whatever SelectedPath holds after the dialog, untrimmed.
			ShowFolderDialog(txtSpiltPath.Text);
			if (fbdlg.SelectedPath.Trim() == string.Empty && txtSpiltPath.Text == string.Empty)
			{
				MessageBox.Show("Please select the SplitFile directory.");
				return;
			}
			txtSpiltPath.Text = fbdlg.SelectedPath;
		}
		private void btnUploadPath_Click(object sender, EventArgs e)
		{
			// Same dialog pattern as btnSplitPath_Click, applied to the upload folder box.
			ShowFolderDialog(txtUploadPath.Text);
			if (fbdlg.SelectedPath.Trim() == string.Empty && txtUploadPath.Text == string.Empty)
			{
				MessageBox.Show("Please select the Upload directory.");
				return;
			}
			txtUploadPath.Text = fbdlg.SelectedPath;
		}
		private void btnDownloadPath_Click(object sender, EventArgs e)
		{
			// Same dialog pattern, applied to the download folder. This button can be disabled by
			// the license checks in the load handler.
			ShowFolderDialog(txtDownloadPath.Text);
			if (fbdlg.SelectedPath.Trim() == string.Empty && txtDownloadPath.Text == string.Empty)
			{
				MessageBox.Show("Please select the Download directory.");
				return;
			}
			txtDownloadPath.Text = fbdlg.SelectedPath;
		}
		private void btnErrorPath_Click(object sender, EventArgs e)
		{
			// Same dialog pattern, applied to the error log folder.
			ShowFolderDialog(txtErrorPath.Text);
			if (fbdlg.SelectedPath.Trim() == string.Empty && txtErrorPath.Text == string.Empty)
			{
				MessageBox.Show("Please select the Error log Path directory.");
				return;
			}
			txtErrorPath.Text = fbdlg.SelectedPath;
		}
		private void btnUploadHistoryPath_Click(object sender, EventArgs e)
		{
			// Same dialog pattern, applied to the upload history folder.
			ShowFolderDialog(txtUploadHistoryPath.Text);
			if (fbdlg.SelectedPath.Trim() == string.Empty && txtUploadHistoryPath.Text == string.Empty)
			{
				MessageBox.Show("Please select the Upload History directory.");
				return;
			}
			txtUploadHistoryPath.Text = fbdlg.SelectedPath;
		}
		private void btnInvalidFilePath_Click(object sender, EventArgs e)
		{
			// Same dialog pattern, applied to the invalid file folder.
			ShowFolderDialog(txtInvalidFilePath.Text);
			if (fbdlg.SelectedPath.Trim() == string.Empty && txtInvalidFilePath.Text == string.Empty)
			{
				MessageBox.Show("Please select the Invalid File directory.");
				return;
			}
			txtInvalidFilePath.Text = fbdlg.SelectedPath;
		}
		#endregion
		
		#region Private Utility Methods
		private void WriteLog(string Content, Common.STPConstants.LogMessageType MType)
		{
			// Forwards to the embedded log control, so the load messages appear in uctlLog1.
			uctlLog1.WriteLog(Content, MType);
		}
		#endregion

        #region Events

        /// <summary>
        /// Subscribers are stored in m_CancelClick, which the Cancel button invokes with its own sender and
        /// arguments.
        /// </summary>
        public event OnCancelClick OnCancel
        {
            // += combines delegates, so adding the same handler twice makes it run twice on
            // Cancel. Each -= removes one occurrence.
            add { m_CancelClick += value; }
            remove { m_CancelClick -= value; }
        }

        #endregion  
	}
}
