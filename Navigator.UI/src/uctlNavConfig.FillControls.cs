using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ControlLibrary;
using Navigator.Common;

namespace Navigator.UI
{
    public partial class uctlNavConfig : UserControl
    {
        private void FillControls(DataSet NavConfigDS)
        {
            txtCertificateNo.Text = Configuration.Instance.SerialNo;

            //Fill paths
            DataRow drNavConfig = NavConfigDS.Tables["NavigatorConfig"].Rows[0];
            txtSpiltPath.Text = Convert.ToString(drNavConfig["SplitPath"]);
            txtUploadPath.Text = Convert.ToString(drNavConfig["UploadPath"]);
            txtDownloadPath.Text = Convert.ToString(drNavConfig["DownloadPath"]);
            txtErrorPath.Text = Convert.ToString(drNavConfig["ErrorLogPath"]);
            txtUploadHistoryPath.Text = Convert.ToString(drNavConfig["UploadHistoryPath"]);
            txtInvalidFilePath.Text = Convert.ToString(drNavConfig["InValidFilePath"]);

            textBoxExpiry.Text = LicenseConstants.Instance.ExpiryDateTime.ToString("dd MMM yyyy");
            textBoxIssue.Text = LicenseConstants.Instance.IssueDateTime.ToString("dd MMM yyyy");

            txtStartTime.Text = Convert.ToString(drNavConfig["DownloadStartTime"]);
            txtEndTime.Text = Convert.ToString(drNavConfig["DownloadEndTime"]);

            if (txtStartTime.Text != "")
            {
                txtStartTime.Hours = Convert.ToInt32(txtStartTime.Text.Substring(0, 2));
                txtStartTime.Minutes = Convert.ToInt32(txtStartTime.Text.Substring(3, 2));
            }

            if (txtEndTime.Text != "")
            {
                txtEndTime.Hours = Convert.ToInt32(txtEndTime.Text.Substring(0, 2));
                txtEndTime.Minutes = Convert.ToInt32(txtEndTime.Text.Substring(3, 2));
            }

            txtDownStart.Text = Configuration.Instance.StartTimeDownload.Substring(0, 5);
            txtDownEnd.Text = Configuration.Instance.EndTimeDownload.Substring(0, 5);
            txtDownDelay.Text = Convert.ToString(Configuration.Instance.DelayDownload);

            if (txtDownStart.Text != "")
            {
                txtDownStart.Hours = Convert.ToInt32(txtDownStart.Text.Substring(0, 2));
                txtDownStart.Minutes = Convert.ToInt32(txtDownStart.Text.Substring(3, 2));
            }

            if (txtDownEnd.Text != "")
            {
                txtDownEnd.Hours = Convert.ToInt32(txtDownEnd.Text.Substring(0, 2));
                txtDownEnd.Minutes = Convert.ToInt32(txtDownEnd.Text.Substring(3, 2));
            }

            //Status of Receiver Type..
            string sReceiver = Convert.ToString(drNavConfig["ReceiverType"]);

            if (sReceiver == "Custodian")
            {
                rdbtnCustodian.Checked = true;
                rdbtnFundHouse.Checked = false;
            }
            else
            {
                rdbtnCustodian.Checked = false;
                rdbtnFundHouse.Checked = true;
            }

            string Sender = string.Empty;
            for (int index = 0; index < LicenseConstants.Instance.SenderInfo.Count; index++)
            {
                if (LicenseConstants.Instance.SenderInfo[index] != string.Empty)
                {
                    Sender += LicenseConstants.Instance.SenderInfo[index] + ",";
                }
            }
            if (Sender.Length > 0)
            {
                Sender = Sender.Remove(Sender.Length - 1, 1);
            }
            textBoxSRN.Text = Sender;

            string letProxyType = LicenseConstants.Instance.ProxyType;

            if (letProxyType == "1")
            {
                optProxyManual.Checked = true;
            }
            else if (letProxyType == "2")
            {
                optProxyNoProxy.Checked = true;
            }
            else if (letProxyType == "3")
            {
                optProxyInternet.Checked = true;
            }

            txtProxyIP.Text = LicenseConstants.Instance.ProxyName; //Proxy IP
            if (LicenseConstants.Instance.Port != 0)
            {
                txtProxyPort.Text = LicenseConstants.Instance.Port.ToString();
            }
            else
            {
                txtProxyPort.Text = string.Empty;
            }

            if (LicenseConstants.Instance.ProxyCredentials)
            {
                //Proxy requires credentials

                chkBxProxyCred.Checked = true;
                txtProxyUserName.Enabled = true;
                txtProxyPassword.Enabled = true;
                txtProxyUserName.Text = LicenseConstants.Instance.ProxyUserName;
                txtProxyPassword.Text = LicenseConstants.Instance.ProxyPassword;
            }
            else
            {
                //Proxy does not require credentials
                chkBxProxyCred.Checked = false;
                txtProxyUserName.Enabled = false;
                txtProxyPassword.Enabled = false;
            }

            chkSaveLoginDetails.Checked = bool.Parse(drNavConfig["SaveLoginDetails"].ToString());
            chkRemarks.Checked = bool.Parse(drNavConfig["ReadWithRemarks"].ToString());

            chk59854xDownload.Checked = Convert.ToString(drNavConfig["Download59854X"]) == "Y" ? true : false;

            chkInboxDownload.Checked = Convert.ToString(drNavConfig["DownloadInbox"]) == "Y" ? true : false;

            if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.TA)
            {
                chkMsgBroker.SetItemChecked(0, Convert.ToString(drNavConfig["Download515"]) == "Y" ? true : false);
                chkMsgBroker.SetItemChecked(1, Convert.ToString(drNavConfig["Download598"]) == "Y" ? true : false);
                chkMsgBroker.SetItemChecked(2, Convert.ToString(drNavConfig["Download548"]) == "Y" ? true : false);
            }
            if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.FUNDHOUSE)
            {
                chkMsgFundhouse.SetItemChecked(0, Convert.ToString(drNavConfig["Download515"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(1, Convert.ToString(drNavConfig["Download598"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(2, Convert.ToString(drNavConfig["Download540"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(3, Convert.ToString(drNavConfig["Download541"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(4, Convert.ToString(drNavConfig["Download542"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(5, Convert.ToString(drNavConfig["Download543"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(6, Convert.ToString(drNavConfig["Download544"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(7, Convert.ToString(drNavConfig["Download545"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(8, Convert.ToString(drNavConfig["Download546"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(9, Convert.ToString(drNavConfig["Download547"]) == "Y" ? true : false);
                chkMsgFundhouse.SetItemChecked(10, Convert.ToString(drNavConfig["Download548"]) == "Y" ? true : false);
            }
            if (LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.CUSTODIAN)
            {
                chkMsgCustodian.SetItemChecked(0, Convert.ToString(drNavConfig["Download515"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(1, Convert.ToString(drNavConfig["Download540"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(2, Convert.ToString(drNavConfig["Download541"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(3, Convert.ToString(drNavConfig["Download542"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(4, Convert.ToString(drNavConfig["Download543"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(5, Convert.ToString(drNavConfig["Download544"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(6, Convert.ToString(drNavConfig["Download545"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(7, Convert.ToString(drNavConfig["Download546"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(8, Convert.ToString(drNavConfig["Download547"]) == "Y" ? true : false);
                chkMsgCustodian.SetItemChecked(9, Convert.ToString(drNavConfig["Download548"]) == "Y" ? true : false);
            }

            checkBoxZip.Checked = Convert.ToString(drNavConfig["ZipDownload"]) == "Y" ? true : false;
            chkZipUpload.Checked = Convert.ToString(drNavConfig["ZipUpload"]) == "Y" ? true : false;  

            if (!(LicenseConstants.Instance.EntityType == DataTypes.ENTITYTYPE.TA))
            {
                if (Configuration.Instance.RecieverType == DataTypes.RECIEVERTYPE.Fundhouse)
                {
                    rdbtnFundHouse.Checked = true;
                }
                else
                {
                    rdbtnCustodian.Checked = true;
                }
            }

        }
    }
}
