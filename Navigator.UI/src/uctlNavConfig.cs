/*
 * Declares the fields behind a navigator configuration user control, and releases its resources
 * when it is disposed. Most fields are the WinForms controls for settings such as proxy, storage
 * paths, certificates, download options, message types and schedules. A few fields hold state:
 * license text and XML, configuration XML, a folder browser dialog, a cancel-click callback and a
 * title. Dispose first releases the designer component container and then hands off to the base
 * UserControl.
 */
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using DataTypes;
using Common;
using PelteVex;
using Navigator.Common;
using BaseForms;
using ControlLibrary;

namespace Navigator.UI
{
    /// <summary>
    /// Summary description for uctlNavConfig.
    /// </summary>
    /// 

    public partial class uctlNavConfig : System.Windows.Forms.UserControl
    {
        #region Public Method
        #region GUI Elements Declarations
        /// <summary>
        /// Container for designer-created components, such as dialogs, that are not child controls;
        /// Dispose releases whatever was registered in it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnDownloadPath;
        private System.Windows.Forms.Button btnUploadPath;
        private RENBEMEXTextBox txtErrorPath;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Button btnErrorPath;
        private System.Windows.Forms.Label lblErrorPath;
        private System.Windows.Forms.Label lblDownloadPath;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblUploadPath;
        private System.Windows.Forms.RadioButton optAuto;
        private System.Windows.Forms.Label lblSplitPath;
        private System.Windows.Forms.RadioButton optManual;
        /// <summary>
        /// One of two FolderBrowserDialog fields; fbdlg is a separate instance, so code that
        /// changes one dialog's settings does not affect the other.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog fldrBrDialog;
        private RENBEMEXTextBox txtDownloadPath;
        private RENBEMEXTextBox txtUploadPath;
        private System.Windows.Forms.GroupBox grbxProxy;
        private System.Windows.Forms.GroupBox grpPath;
        private RENBEMEXTextBox txtSpiltPath;
        private System.Windows.Forms.Button btnSplitPath;
        private System.Windows.Forms.GroupBox grbExecutionMode;
        private System.Windows.Forms.GroupBox grbxReceiver;
        private System.Windows.Forms.RadioButton optFundHouse;
        private System.Windows.Forms.RadioButton optCustodian;
        private System.Windows.Forms.CheckBox chkInboxDownload;
        private System.Windows.Forms.CheckBox chk59854xDownload;
        private System.Windows.Forms.RadioButton optProxyNoProxy;
        private System.Windows.Forms.RadioButton optProxyManual;
        private System.Windows.Forms.Panel pnlManualProxy;
        private System.Windows.Forms.GroupBox grbxDownloadOption;
        private RENBEMEXTextBox txtCertificateNo;
        private System.Windows.Forms.GroupBox grbxCertNo;
        private System.Windows.Forms.Label lblUploadHistory;
        private System.Windows.Forms.Button btnUploadHistoryPath;
        private RENBEMEXTextBox txtUploadHistoryPath;
        private System.Windows.Forms.Button btnInvalidFilePath;
        private RENBEMEXTextBox txtInvalidFilePath;
        private System.Windows.Forms.Label lblInvalidFilePath;
        /// <summary>
        /// The only public field among the controls, so code outside this control can reach the log
        /// control directly.
        /// </summary>
        public uctlLog uctlLog1;
        private System.Windows.Forms.Button buttonSelectCertificate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private CheckBox checkBoxZip;
        private CheckBox chkSaveLoginDetails;
        private Label textBoxIssue;
        private Label textBoxExpiry;
        private Label textBoxSRN;
        private GroupBox groupBox1;
        private RadioButton rdbtnCustodian;
        private RadioButton rdbtnFundHouse;

        private Panel panel1;
        private GroupBox groupBox2;
        private CheckBox chkRemarks;
        private CheckBox chkZipUpload;
        private RadioButton optProxyInternet;
        private Panel pnlCredential;
        private CheckBox chkBxProxyCred;
        private Label lblProxyPassword;
        private Label lblProxyUsername;
        private RENBEMEXTextBox txtProxyPassword;
        private RENBEMEXTextBox txtProxyUserName;
        private GroupBox grpDownloadTime;
        private Label lblEndTime;
        private Label lblStartTime;
        /// <summary>
        /// Start and end times use TimePicker rather than text boxes, so values come back through
        /// that control and not through free text.
        /// </summary>
        private TimePicker txtEndTime;
        private TimePicker txtStartTime;
        /// <summary>
        /// Port input uses PortTextBox, unlike the IP field beside it, which is a RENBEMEXTextBox.
        /// </summary>
        private PortTextBox txtProxyPort;
        private RENBEMEXTextBox txtProxyIP;
        private CheckBox chkAutoMsgType;
        private GroupBox grpBoxAutoFHService;
        private CheckBox chkAutoDIPDIS;
        private Panel pnlAutoDIPDIS;
        private Label lblAutoMachineChar;
        private Panel pnlAutoMsgType;
        private Label lblBUY;
        private Label lblSELL;
        private ComboBox cmbAutoCHAR;
        private ComboBox cmbAutoSELL;
        private ComboBox cmbAutoBUY;
        private System.Windows.Forms.Label lblNextDIPDIS;
        private Label lblDIPDIS;
        private Panel pnlLog;
        private GroupBox grpDownloadMsgType;
        private CheckedListBox chkMsgBroker;
        private CheckedListBox chkMsgFundhouse;
        private CheckedListBox chkMsgCustodian;
        private GroupBox grpDownloadScheduler;
        private Label lblDownStartTime;
        private TimePicker txtDownStart;
        private Label lblDownEndTime;
        private Label lblDownDelay;
        private TimePicker txtDownEnd;
        private RENBEMEXTextBox txtDownDelay;
        private TabControl tabControl1;
        private TabPage tabProxy;
        private TabPage tabDownloadSetting;
        private TabPage tabBrokOther;
        private TabPage tabSIConversion;
        private TabPage tabCustOther;
        private GroupBox grpConsolidation;
        private Panel pnlConsolidation;
        private Label lblConFileType;
        private Label lblConType;
        private CheckBox chkConsolidation;
        private ComboBox cmbConFileType;
        private ComboBox cmbConType;
        #endregion

        #region Class Members
        /// <summary>
        /// Starts as an empty string rather than null, so string operations on it are valid before
        /// any license is loaded.
        /// </summary>
        private string m_LicenseString = string.Empty;
        /// <summary>
        /// Starts null; any code that reads the license XML must handle null until a document has
        /// been assigned.
        /// </summary>
        private XmlDocument m_LicenseXml = null;
        /// <summary>
        /// Also starts null, for the same reason as the license XML: readers must expect it
        /// unloaded.
        /// </summary>
        private XmlDocument m_ConfigXml = null;
        private FolderBrowserDialog fbdlg;
        /// <summary>
        /// Standard Dispose(bool) override: disposing is true for an explicit Dispose call and
        /// false when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on an explicit dispose; during finalization they
            // may already have been collected and must not be touched.
            if (disposing)
            {
                // The container is created only when components are registered with it, so it can
                // be null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called in every case, after this class's own cleanup, so the base control still
            // releases its handle and child controls even when disposing is false.
            base.Dispose(disposing);
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Holds the callback of the nested OnCancelClick type; it stays at its default until a
        /// caller assigns it, so it must be checked before it is invoked.
        /// </summary>
        private uctlNavConfig.OnCancelClick m_CancelClick;
        #endregion

        #region Class Methods
        /// <summary>
        /// Initialized to empty rather than null, so the title can be read or concatenated before
        /// it is set.
        /// </summary>
        string m_Title = string.Empty;
        #endregion
        #endregion

    }
}
