/*
 * BaseFormInteractive lays out a content panel above a status strip and adds a context menu and
 * ErrorProvider helpers. It also runs a refresh cycle and an update cycle. Refresh: SetObject
 * stores the object, InitiateRefresh passes it in UsableEventArgs to the Refreshed override, then
 * PostRefreshed fixes focus. Update: InitiateUpdate validates, asks for confirmation, locks
 * controls and calls UpdateInfo. Completion arrives when someone invokes OnUpdatedEventHandler
 * with an IOperationResult. That runs Updated on success, then PostUpdated, which unlocks, shows
 * the result message and can refresh again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace BaseForms
{
    public class BaseFormInteractive : BaseForm
    {
        ErrorProvider m_ErrorProvider = new ErrorProvider();
        protected ContextMenuStrip ContextmenuInteractive;
        private System.ComponentModel.IContainer components;
        protected ToolStripMenuItem customizeToolStripMenuItem;
        protected ToolStripMenuItem titleBarToolStripMenuItem;
        /// <summary>
        /// PostUpdated clears this during its own refresh, so PostRefreshed is skipped and focus is
        /// handled by the update path instead; it is set back to true right after.
        /// </summary>
        protected bool m_DoPostRefresh = true;
        /// <summary>
        /// Focused by SetFoucusAfterFailedValidation when validation fails without naming an error
        /// control.
        /// </summary>
        protected Control m_FoucusedControlAfterNo;
        /// <summary>
        /// When true, PostUpdated reloads m_RefreshedObject after each update result.
        /// </summary>
        protected bool m_RefreshAfterUpdate;
        private string m_TempCaption = string.Empty;
        #region load related

        #endregion

        /// <summary>
        /// The base constructor has already run its hooks and designer setup; this then replaces
        /// BaseForm's CenterParent start position with CenterScreen.
        /// </summary>
        public BaseFormInteractive()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        #region Constructor

        #endregion

        #region Private methods


        #endregion

        #region Control handling

        #region Error providing

        /// <summary>
        /// Shows the error icon at the top-left with a negative padding that pulls it toward the
        /// control, then focuses the control. The handlers clear the error on the first Validated,
        /// Click or KeyDown.
        /// </summary>
        protected void SetError(Control errorControl, string resultText)
        {
            m_ErrorProvider.SetIconAlignment(errorControl, ErrorIconAlignment.TopLeft);
            m_ErrorProvider.SetIconPadding(errorControl, -20);
            m_ErrorProvider.SetError(errorControl, resultText);
            errorControl.Focus();
            EventHandler lostfocus = new EventHandler(OnErroneousControlLostFocus);
            errorControl.Validated += lostfocus;
            errorControl.Click += lostfocus;
            KeyEventHandler keypressed = new KeyEventHandler(OnErroneousControlKeyDown);
            errorControl.KeyDown += keypressed;
        }

        /// <summary>
        /// Clears the error and unsubscribes all three handlers; new delegates with the same target
        /// and method remove the existing subscriptions. It also re-enables Escape closing.
        /// </summary>
        protected void OnErroneousControlLostFocus(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            m_ErrorProvider.SetError(control, string.Empty);
            control.Validated -= new EventHandler(OnErroneousControlLostFocus);
            control.Click -= new EventHandler(OnErroneousControlLostFocus);
            control.KeyDown -= new KeyEventHandler(OnErroneousControlKeyDown);
            this.m_CloseOnEsc = true;
        }

        protected void OnErroneousControlKeyDown(object sender, KeyEventArgs e)
        {
            Control control = (Control)sender;
            m_ErrorProvider.SetError(control, string.Empty);
            control.Validated -= new EventHandler(OnErroneousControlLostFocus);
            control.Click -= new EventHandler(OnErroneousControlLostFocus);
            control.KeyDown -= new KeyEventHandler(OnErroneousControlKeyDown);
            this.m_CloseOnEsc = true;
        }


        #endregion

        #region ValidateOnSave
        /// <summary>
        /// The default accepts everything. An override returns false, optionally naming the
        /// offending control and a message, which StartValidation handles.
        /// </summary>
        protected virtual bool ValidateOnSubmit(out Control errorCtrl, out string errrorString)
        {
            // check inputs
            errorCtrl = null;
            errrorString = string.Empty;
            return true;
        }
        #endregion

        #region refresh related



        /// <summary>
        /// Does nothing while no object has been set. The status shows "Refreshing..." during
        /// Refreshed, then becomes just a timestamp, for example "[14:05:09] - ".
        /// </summary>
        public void InitiateRefresh()
        {
            object cast;
            Common.UsableEventArgs arg = new Common.UsableEventArgs(m_RefreshedObject);

            if (m_RefreshedObject != null)
            {
                cast = m_RefreshedObject;
                arg.Args = cast;        //caching

                this.ShowStatusMessage("Refreshing...");
                this.RefreshData(this, arg);
                this.ShowStatusMessage("");
            }
        }


        public virtual void SetFocusAfterRefresh()
        {

        }

        protected object m_RefreshedObject;

        //This is the only method that a layer above will call to set all objectives, call for refresh and set the view
        public void SetObject(object initialObject)
        {
            m_RefreshedObject = initialObject;
            InitiateRefresh();
        }

        private void RefreshData(object sender, EventArgs e)
        {
            Refreshed(sender, e);
            if (m_DoPostRefresh)
                PostRefreshed();
        }

        /// <summary>
        /// After the SetFocusAfterRefresh override runs, a disabled active control makes this step
        /// through GetNextControl until an enabled control or null is found; focus moves only if
        /// one is found.
        /// </summary>
        private void PostRefreshed()
        {
            SetFocusAfterRefresh();
            if (ActiveControl != null && !ActiveControl.Enabled)
            {
                Control ctrl = ActiveControl.GetNextControl(this.ActiveControl, true);
                while (ctrl != null && !ctrl.Enabled)
                    ctrl = ActiveControl.GetNextControl(ctrl, true);
                if (ctrl != null)
                    ctrl.Focus();
            }
        }

        //form level update methods and events
        public EventHandler OnUpdatedEventHandler;

        protected virtual void Refreshed(object sender, EventArgs e)
        {
        }

        #endregion

        #region Update related       

        /// <summary>
        /// Marshals onto the UI thread first. It requires e to be UsableEventArgs whose Args is an
        /// IOperationResult; other arguments make the cast or the Success access throw.
        /// </summary>
        protected virtual void UpdatedEventHandler(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(UpdatedEventHandler), sender, e);
                return;
            }

            Common.UsableEventArgs arg = e as Common.UsableEventArgs;
            Common.IOperationResult result = (Common.IOperationResult)arg.Args;
            if (result.Success)
                Updated(sender, e);

            PostUpdated(result);
        }

        /// <summary>
        /// Unlocks before showing the result message. The optional refresh runs Refreshed without
        /// PostRefreshed, then SetFocusAfterUpdate and the disabled-control walk set focus instead.
        /// </summary>
        private void PostUpdated(Common.IOperationResult result)
        {
            UnLockControls();
            ShowStatusMessage(result.Message);
            if (m_RefreshAfterUpdate)
            {
                m_DoPostRefresh = false;
                SetObject(m_RefreshedObject);
            }
            m_DoPostRefresh = true;
            SetFocusAfterUpdate();
            if (ActiveControl != null && !ActiveControl.Enabled)
            {
                Control ctrl = ActiveControl.GetNextControl(this.ActiveControl, true);
                while (ctrl != null && !ctrl.Enabled)
                    ctrl = ActiveControl.GetNextControl(ctrl, true);
                if (ctrl != null)
                    ctrl.Focus();
            }
        }

        /// <summary>
        /// By default focus goes to the form itself after an update.
        /// </summary>
        protected virtual void SetFocusAfterUpdate()
        {
            this.Focus();
        }

        protected virtual void UpdateInfo(object sender, EventArgs e)
        {
        }
        
        protected virtual void Updated(object sender, EventArgs e)
        {
        }

        protected virtual void SetFoucusAfterFailedValidation()
        {
            if (m_FoucusedControlAfterNo != null)
                m_FoucusedControlAfterNo.Focus();
        }

        /// <summary>
        /// Validation must pass and the user must answer Yes before controls lock. UnLockControls
        /// runs only from PostUpdated, which is reached only through OnUpdatedEventHandler.
        /// </summary>
        protected virtual void InitiateUpdate()
        {
            //all the save related
            if (StartValidation())
            {
                if (StartValidation())
                {
                    if (DialogResult.No == Common.GenericMethods.GetMessageBox("Do you want to Submit?",
                                               ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        return;
                    }
                    
                    LockControls();
                    this.ShowStatusMessage("Updating...");
                    UpdateInfo(null, null);
                }
            }
        }
        
        /// <summary>
        /// With an error control, the message appears in an OK box titled "Alert"; without one,
        /// focus goes to m_FoucusedControlAfterNo. Either way the result is false.
        /// </summary>
        protected virtual bool StartValidation()
        {
            Control ctr = null;
            string errorString = string.Empty;
            if (!ValidateOnSubmit(out ctr, out errorString))
            {
                if (ctr != null)
                {
                    Common.GenericMethods.GetMessageBox(errorString, "Alert", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return false;
                }
                else
                {
                    SetFoucusAfterFailedValidation();
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Lock/UnLock Related

        protected virtual void LockControls()
        {
        }

        protected virtual void UnLockControls()
        {
        }

        #endregion

        #region Message Helper Function
        protected void ShowStatusMessage(ToolStripItem item, string message)        //you can specify your item to show message
        {
            item.Text = message;
            item.ToolTipText = message;
        }

        /// <summary>
        /// Prefixes a 24-hour timestamp to the text and tooltip, so "Saved" at 14:05:09 becomes
        /// "[14:05:09] - Saved".
        /// </summary>
        protected void ShowStatusMessage(string message)
        {
            this.tlStripMessageLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.tlStripMessageLabel.Text = "[" + DateTime.Now.ToString("HH:mm:ss") + "]" + " - " + message;
            this.tlStripMessageLabel.ToolTipText = "[" + DateTime.Now.ToString("HH:mm:ss") + "] - " + message;
        }

       

        //adds a new tool strip label item for cummulative messages like success and failure
        protected void AddStatusLabelItem(string itemText, string name, bool spring)
        {
            ToolStripStatusLabel labelItem1 = new ToolStripStatusLabel(itemText);
            labelItem1.Text = itemText;
            labelItem1.Name = name;
            labelItem1.TextAlign = ContentAlignment.MiddleLeft;
            labelItem1.Spring = false;
            labelItem1.BorderStyle = Border3DStyle.SunkenInner;
            this.statusStrip.Items.Add(labelItem1);
        }

        protected void AddStatusLabelItem(ToolStripStatusLabel label)
        {
            this.statusStrip.Items.Add(label);
        }
        #endregion

        #endregion
        #region controls

        public Panel basePanel;
        public Panel panelControls;
        public Panel statusPanel;
        public StatusStrip statusStrip;
        public ToolStripStatusLabel tlStripMessageLabel;

        #endregion

        #region controls
        #endregion

        #region contextmenu handler

        protected virtual void customizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Flips the title bar and makes the checkmark match the new state; the designer also binds
        /// this item to Ctrl+Shift+T.
        /// </summary>
        protected virtual void titleBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            item.Checked = !HasTitleBar;
            this.ToggleTitleBar(!HasTitleBar);
        }

        #endregion

        private void panelControls_ImeModeChanged(object sender, EventArgs e)
        {

        }

        #region Designer related

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// basePanel fills the form and holds panelControls for content plus statusPanel docked at
        /// the bottom with the status strip. KeyPreview lets BaseForm's Escape handling see keys
        /// before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ContextmenuInteractive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basePanel = new System.Windows.Forms.Panel();
            this.panelControls = new System.Windows.Forms.Panel();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tlStripMessageLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ContextmenuInteractive.SuspendLayout();
            this.basePanel.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContextmenuInteractive
            // 
            this.ContextmenuInteractive.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customizeToolStripMenuItem,
            this.titleBarToolStripMenuItem});
            this.ContextmenuInteractive.Name = "ContextmenuInteractive";
            this.ContextmenuInteractive.Size = new System.Drawing.Size(193, 48);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.customizeToolStripMenuItem.Text = "C&ustomize";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // titleBarToolStripMenuItem
            // 
            this.titleBarToolStripMenuItem.Checked = true;
            this.titleBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.titleBarToolStripMenuItem.Name = "titleBarToolStripMenuItem";
            this.titleBarToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
            this.titleBarToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.titleBarToolStripMenuItem.Text = "&Title Bar";
            this.titleBarToolStripMenuItem.Click += new System.EventHandler(this.titleBarToolStripMenuItem_Click);
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.panelControls);
            this.basePanel.Controls.Add(this.statusPanel);
            this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basePanel.Location = new System.Drawing.Point(0, 0);
            this.basePanel.Name = "basePanel";
            this.basePanel.Size = new System.Drawing.Size(283, 266);
            this.basePanel.TabIndex = 0;
            // 
            // panelControls
            // 
            this.panelControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControls.Location = new System.Drawing.Point(0, 0);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(283, 240);
            this.panelControls.TabIndex = 1;
            this.panelControls.ImeModeChanged += new System.EventHandler(this.panelControls_ImeModeChanged);
            // 
            // statusPanel
            // 
            this.statusPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.statusPanel.Controls.Add(this.statusStrip);
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusPanel.Location = new System.Drawing.Point(0, 240);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new System.Drawing.Size(283, 26);
            this.statusPanel.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlStripMessageLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new System.Drawing.Size(279, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tlStripMessageLabel
            // 
            this.tlStripMessageLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tlStripMessageLabel.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.tlStripMessageLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tlStripMessageLabel.Name = "tlStripMessageLabel";
            this.tlStripMessageLabel.Size = new System.Drawing.Size(264, 17);
            this.tlStripMessageLabel.Spring = true;
            // 
            // BaseFormInteractive
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(283, 266);
            this.ContextMenuStrip = this.ContextmenuInteractive;
            this.Controls.Add(this.basePanel);
            this.KeyPreview = true;
            this.Name = "BaseFormInteractive";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Base Form Interactive";
            this.Load += new System.EventHandler(this.BaseFormInteractive_Load);
            this.ContextmenuInteractive.ResumeLayout(false);
            this.basePanel.ResumeLayout(false);
            this.statusPanel.ResumeLayout(false);
            this.statusPanel.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Hooks update completion to UpdatedEventHandler and keeps the message label springing to
        /// fill the strip.
        /// </summary>
        private void BaseFormInteractive_Load(object sender, EventArgs e)
        {
            OnUpdatedEventHandler += new EventHandler(UpdatedEventHandler);
            this.tlStripMessageLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.tlStripMessageLabel.Spring = true;
        }
    }
}
