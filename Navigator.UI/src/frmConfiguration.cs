using System;
using System.Windows.Forms;

namespace Navigator.UI
{
    /// <summary>
    /// The Configuration window: the uctlNavConfig settings panel in a NavigatorBaseForm. StartUp
    /// (called by frmMain once Manager is set) hands the Manager to the panel's activity log and
    /// closes the window when the panel's Cancel is pressed.
    /// </summary>
    public class frmConfiguration : NavigatorBaseForm
    {
        private uctlNavConfig uctlNavConfig1;

        public frmConfiguration()
            : base()
        {
            InitializeComponent();
        }

        public override string ViewName
        {
            get { return "Configuration"; }
        }

        private void InitializeComponent()
        {
            this.uctlNavConfig1 = new Navigator.UI.uctlNavConfig();
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // uctlNavConfig1
            // 
            this.uctlNavConfig1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uctlNavConfig1.Name = "uctlNavConfig1";
            this.uctlNavConfig1.TabIndex = 0;
            // 
            // frmConfiguration: the panel's Select certificate takes the icon of its Parent form,
            // so it sits on the form itself, above the status bar.
            // 
            this.Controls.Add(this.uctlNavConfig1);
            this.ClientSize = new System.Drawing.Size(this.uctlNavConfig1.Width, this.uctlNavConfig1.Height + this.statusPanel.Height);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmConfiguration";
            this.Text = "Configuration";
            this.basePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public void StartUp()
        {
            uctlNavConfig1.uctlLog1.Manager = Manager;
            uctlNavConfig1.OnCancel += new uctlNavConfig.OnCancelClick(uctlNavConfig1_OnCancel);
        }

        private void uctlNavConfig1_OnCancel(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
