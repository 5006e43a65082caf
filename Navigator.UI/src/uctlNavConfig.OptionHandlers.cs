/*
 * Event handlers for the navigator configuration control: two checkboxes show or hide their option
 * panels, a change of series character shows a preview of the next DIPDIS number, and the delay
 * box accepts only digit keys.
 */
using System;
using System.Windows.Forms;
using Navigator.Common;
using Common;

namespace Navigator.UI
{
    /// <summary>
    /// Summary description for uctlNavConfig.
    /// </summary>
    public partial class uctlNavConfig : System.Windows.Forms.UserControl
    {
        private void chkAutoDIPDIS_CheckedChanged(object sender, System.EventArgs e)
        {
            pnlAutoDIPDIS.Visible = chkAutoDIPDIS.Checked;
        }

        private void cmbAutoCHAR_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sNextDIPDIS = string.Empty;
            bool isMaximumSeriesReached;

            // A character other than the saved one starts a new series from counter 0, while the
            // saved character continues from the stored DIPDIS counter.
            if (Configuration.Instance.DIPDISChar != this.cmbAutoCHAR.SelectedItem.ToString())
            {
                Convertor.SaveDIPDIS(ref sNextDIPDIS, false, this.cmbAutoCHAR.SelectedItem.ToString(), 0, out isMaximumSeriesReached);
            }
            else
            {
                Convertor.SaveDIPDIS(ref sNextDIPDIS, false, Configuration.Instance.DIPDISChar, Configuration.Instance.DIPDISCounter, out isMaximumSeriesReached);
            }

            // When the series is exhausted, the label shows a prompt instead of a number.
            if (isMaximumSeriesReached)
            {
                GenericMethods.GetMessageBox("DIPDIS No. Series reached maximum allowed limit. Kindly change the Series.", Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                lblNextDIPDIS.Text = "Kindly change the Series.";
            }
            else
                this.lblNextDIPDIS.Text = sNextDIPDIS;
        }

        #region Public Definitions


        #endregion

        private void txtDownDelay_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Check for a naughty character in the KeyPress event.
            char ch;
            ch = e.KeyChar;
            // Digits and 8, the backspace code, pass through; setting Handled on every other key
            // keeps the TextBox from inserting it.
            if ((ch >= '0' && ch <= '9') || ch == 8)
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        private void chkConsolidation_CheckedChanged(object sender, EventArgs e)
        {
            pnlConsolidation.Visible = chkConsolidation.Checked;
        }
    }
}
