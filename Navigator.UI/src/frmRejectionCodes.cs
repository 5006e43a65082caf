using System;
using System.Windows.Forms;
using Navigator.Common;

namespace Navigator.UI
{
    /// <summary>
    /// Lists the rejection codes a fund house may give in its response file
    /// (Convertor.GetAllRejectionCodes, read from Rejections_Codes.txt beside the executable).
    /// Opened from the Rejection Codes button of Convert CSV to ISO/TXT.
    /// </summary>
    public class frmRejectionCodes : Form
    {
        private ListBox lstRejectionCodes;
        private Button buttonClose;

        public frmRejectionCodes()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lstRejectionCodes = new System.Windows.Forms.ListBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstRejectionCodes
            // 
            this.lstRejectionCodes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstRejectionCodes.Name = "lstRejectionCodes";
            this.lstRejectionCodes.Size = new System.Drawing.Size(284, 225);
            this.lstRejectionCodes.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(197, 232);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "&Close";
            // 
            // frmRejectionCodes
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.lstRejectionCodes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRejectionCodes";
            this.Text = "Rejection Codes";
            this.Load += new System.EventHandler(this.frmRejectionCodes_Load);
            this.ResumeLayout(false);
        }

        private void frmRejectionCodes_Load(object sender, EventArgs e)
        {
            foreach (string code in Convertor.GetAllRejectionCodes())
            {
                // A blank line of the file gives an empty code, which is not listed.
                if (code != string.Empty)
                {
                    lstRejectionCodes.Items.Add(code);
                }
            }
        }
    }
}
