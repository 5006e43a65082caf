/*
 * BaseForm is a Windows Forms base that runs overridable hooks around designer setup, takes its
 * caption from ViewName, and controls how the form closes. When m_CanClose is false, every close
 * is cancelled. A user close of a non-modal form asks for confirmation while
 * ShowMessageBoxOnCLosing is set. Escape closes through ClosForm when CloseOnEsc allows it.
 * ToggleTitleBar hides or restores the caption and border, keeping the hidden state in
 * m_TempCaption and m_FormBorderStyle. Location changes outside the 16-bit range snap back to the
 * last accepted position.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ControlLibrary;
using Common;

namespace BaseForms
{
    public class BaseForm : Form, IBaseForm
    {
        private Container components;
        /// <summary>
        /// Set false on Load and true in ClosForm just before Close, so derived code can tell a
        /// ClosForm close from other closes.
        /// </summary>
        protected bool formClosing;
        private bool m_EnableCustomFormStyle = false;

        public bool ShowMessageBoxOnCLosing
        {
            get { return m_ShowMessageBoxOnCLosing; }
            set { this.m_ShowMessageBoxOnCLosing = value; }
        }

        public bool EnableCustomFormStyle
        {
            get { return m_EnableCustomFormStyle; }
            set { m_EnableCustomFormStyle = value; }
        }

        /// <summary>
        /// Holds the state ToggleTitleBar last applied; both overloads return early when asked for
        /// this same state, and the first call to show does nothing because this starts true.
        /// </summary>
        public bool HasTitleBar = true;
        protected bool m_CloseOnEsc = true;
        /// <summary>
        /// While false, BaseForm_FormClosing cancels every close, whatever the reason.
        /// </summary>
        protected bool m_CanClose = true;
        /// <summary>
        /// Last accepted coordinates, used by StandardizeLocation as the fallback; both start at 0.
        /// </summary>
        private int m_X;
        private int m_Y;
        private bool m_ShowMessageBoxOnCLosing = true;
        private string m_TempCaption = string.Empty;

        #region Load Related

        //Event handler for preload action
        public event EventHandler PreLoadEvent;
        //Event handler for preinitialize action
        public event EventHandler PreInitializeEvent;

        /// <summary>
        /// The order matters: OnPreInitialize runs before any designer setup, and the pre-load
        /// handler is attached before InitializeComponent attaches BaseForm_Load, so PreLoadEvent
        /// subscribers run first on Load. ViewName is virtual, so a derived override runs here
        /// before the derived constructor body has set its fields.
        /// </summary>
        public BaseForm()
        {
            OnPreInitialize();
            AttachPreLoadEvent();
            InitializeComponent();
            this.Text = ViewName;
            OnPostInitialize();
            this.FormClosing += new FormClosingEventHandler(BaseForm_FormClosing);
        }

        #region Public methods

        protected virtual void OnPreInitialize()
        {
        }

        protected virtual void OnPostInitialize()
        {
        }

        public virtual string ViewName
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion

        #region Private methods

        private void AttachPreLoadEvent()
        {
            this.Load += new EventHandler(RaisePreLoadEvent);
        }

        /// <summary>
        /// Marshals onto the UI thread when needed, then raises PreLoadEvent only if it has
        /// subscribers.
        /// </summary>
        private void RaisePreLoadEvent(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(RaisePreLoadEvent), sender, e);
                return;
            }
            //if some on is attach the method to event, the delegate will be not null and the method will be called
            if (PreLoadEvent != null)
            {
                PreLoadEvent(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "BaseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.LocationChanged += new System.EventHandler(this.BaseForm_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseForm_KeyDown);
            this.Load += new System.EventHandler(this.BaseForm_Load);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion

        //to enable or disable the title bar from the parent
        public void ToggleTitleBar(bool enable)
        {
            if (this.HasTitleBar == enable)
                return;
            else
                this.HasTitleBar = enable;
            this.SuspendLayout();
            if (enable)
            {
                // enable the TitleBar
                this.FormBorderStyle = m_FormBorderStyle;
                this.ControlBox = true;
                this.Text = m_TempCaption;
            }
            else
            {
                // disable the TitleBar
                m_TempCaption = this.Text;
                // Saves the current border and caption so that showing the title bar again
                // restores them.
                m_FormBorderStyle = this.FormBorderStyle;
                this.ControlBox = false;
                this.FormBorderStyle = FormBorderStyle.None;
            }
            this.ResumeLayout(true);
        }

        /// <summary>
        /// Unlike the first overload, showing applies the given style instead of the saved one, and
        /// hiding applies the given style instead of None, although the old style is still saved.
        /// </summary>
        public void ToggleTitleBar(bool enable, FormBorderStyle BorderStyle)
        {
            if (this.HasTitleBar == enable)
                return;
            else
                this.HasTitleBar = enable;
            this.SuspendLayout();
            if (enable)
            {
                // enable the TitleBar
                this.FormBorderStyle = BorderStyle;
                this.ControlBox = true;
                this.Text = m_TempCaption;
            }
            else
            {
                // disable the TitleBar
                m_TempCaption = this.Text;
                m_FormBorderStyle = this.FormBorderStyle;
                this.ControlBox = false;
                this.FormBorderStyle = BorderStyle;
            }
            this.ResumeLayout(true);
        }

        public bool CloseOnEsc
        {
            get { return this.m_CloseOnEsc; }
            set
            {
                this.m_CloseOnEsc = value;
            }
        }

        protected FormBorderStyle m_FormBorderStyle;

        public static string DisplayTitle = string.Empty;
        
        /// <summary>
        /// Reapplies ViewName here because derived constructors have finished by Load, so an
        /// override can now return its real value.
        /// </summary>
        private void BaseForm_Load(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(BaseForm_Load), sender, e);
                return;
            }
            formClosing = false;
            this.Text = ViewName;
        }

        /// <summary>
        /// Only CloseReason.UserClosing can raise the Yes/No prompt, and only for non-modal forms;
        /// other reasons pass unless m_CanClose is false. Answering No keeps the form open.
        /// </summary>
        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //to check if todo something before closing or letting it execute
            if (!this.m_CanClose)
            {
                e.Cancel = true;
                return;
            }

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (this.m_ShowMessageBoxOnCLosing)
                {
                    if (!this.Modal)
                    {
                        if (GenericMethods.GetMessageBox("Are you sure you want to close the form - " + this.ViewName + " ? ",
                                  this.ViewName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else
                            e.Cancel = false;
                    }
                    else
                        e.Cancel = false;
                }
                else
                    e.Cancel = false;
            }
        }
        /// <summary>
        /// Close called from code reports UserClosing in Windows Forms, so the confirmation in
        /// BaseForm_FormClosing can still appear.
        /// </summary>
        protected virtual void ClosForm()
        {
            formClosing = true;
            this.Close();
        }

        protected virtual void VerifyCanCloseOnEsc()
        {

        }

        public void BaseForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new KeyEventHandler(BaseForm_KeyDown), sender, e);
                return;
            }
            // Called first so an override can change m_CloseOnEsc before the check below.
            VerifyCanCloseOnEsc();
            if (this.m_CloseOnEsc && e.KeyCode == Keys.Escape)
            {
                try
                {
                    // A top-level form closes at once; a parented form closes only when it is the
                    // parent form's active MDI child. If ParentForm is null, the access throws and
                    // the catch closes the form anyway.
                    if (this.Parent == null)       //when there is no parent
                    {
                        ClosForm();
                        e.Handled = true;
                    }
                    else if (this == this.ParentForm.ActiveMdiChild)
                    {
                        ClosForm();
                        e.Handled = true;
                    }
                }
                catch
                {
                    ClosForm();
                    e.Handled = true;
                }
            }
        }

        private void BaseForm_LocationChanged(object sender, EventArgs e)
        {
            // Setting Location here raises LocationChanged again only if the value changed, and
            // the second pass is already in range, so the handler settles.
            this.Location = new Point(StandardizeLocation(this.Location.X, true),
                      StandardizeLocation(this.Location.Y, false));
            m_X = this.Location.X;
            m_Y = this.Location.Y;
        }

        /// <summary>
        /// Values from -32768 to 32767 pass unchanged; anything outside returns the last accepted
        /// coordinate. For example, with m_X 120, an X of 40000 returns 120, and an X of -500 is
        /// kept.
        /// </summary>
        private int StandardizeLocation(int value, bool isX)
        {
            if (value < 0)
            {
                if (value < -32768)
                {
                    return isX ? m_X : m_Y;
                }
                else
                {
                    return value;
                }
            }
            else if (value > 32767)
            {
                return isX ? m_X : m_Y;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Has the EventHandler signature so it can be subscribed to a settings event; it forwards
        /// to the AdaptToChangedSettings override.
        /// </summary>
        public void SettingsChanged(object sender, EventArgs e)
        {
            AdaptToChangedSettings();
        }

        protected virtual void AdaptToChangedSettings()
        {

        }

        public bool Setwidth
        {
            get { return m_setwidth; }
            set { m_setwidth = value; }
        }

        private bool m_setwidth = false;
    }
}
