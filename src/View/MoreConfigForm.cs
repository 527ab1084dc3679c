/*
 * Edits a shared LoginInfoModel's connection settings through bound boxes, and keeps a snapshot so
 * that edits can be dropped. On load the boxes reread the model and the model and snapshot are
 * copied one way. Confirm checks the fields and marks the edit as kept. On a close without that
 * mark, the other copy runs. Restore default resets the model in place and refreshes the boxes.
 */
using System;
using System.Windows.Forms;
using CALVOVIA.Model;
using System.Net;
using CALVOVIA.CAPI;

namespace CALVOVIA.View
{
    public partial class MoreConfigForm : Form
    {
        private LoginInfoModel mSaveLoginInfoModel;  // 确认后再保存，取消则不保存
        /// <summary>
        /// Set only by ConfirmClick after the checks pass, and read by the Closed handler.
        /// </summary>
        private bool mIsSaveLoginInfo;

        public CXTFApiManager mCXTFApiManager;
        /// <summary>
        /// Held by reference, so bound edits write straight into the caller's object.
        /// </summary>
        public LoginInfoModel mLoginInfoModel;
        public MoreConfigForm(ref LoginInfoModel loginInfoModel)
        {            
            InitializeComponent();

            mLoginInfoModel = loginInfoModel;
            mSaveLoginInfoModel = new LoginInfoModel();

            // Each binding names a model property as a string, so renaming a property needs the
            // same change here.
            appIDTextBox.DataBindings.Add("Text", mLoginInfoModel, "appID");
            authCodeTextBox.DataBindings.Add("Text", mLoginInfoModel, "authCode");
            queryServerIpTextBox.DataBindings.Add("Text", mLoginInfoModel, "queryServerIP");
            queryServerPortNumericUpDown.DataBindings.Add("Text", mLoginInfoModel, "queryServerPort");
            tradeServerIpTextBox.DataBindings.Add("Text", mLoginInfoModel, "tradeServerIP");
            tradeServerPortNumericUpDown.DataBindings.Add("Text", mLoginInfoModel, "tradeServerPort");
            mdServerIpTextBox.DataBindings.Add("Text", mLoginInfoModel, "mdServerIP");
            mdServerPortNumericUpDown.DataBindings.Add("Text", mLoginInfoModel, "mdServerPort");
            warmIntervalNumericUpDown.DataBindings.Add("Text", mLoginInfoModel, "warmInterval");
        }

        private void DefaultMoreConfigClick(object sender, EventArgs e)
        {
            // The model changes under the boxes, so they must reread it or they keep showing the
            // old values.
            mLoginInfoModel.SetDefault();
            ReadBindings();
        }

        /// <summary>
        /// The model raises no change events, and under Mono even a raised one does not refresh
        /// a bound box, so the boxes reread the model whenever it changes under them.
        /// </summary>
        private void ReadBindings()
        {
            // Only controls in the table carry bindings; the buttons sit outside it.
            foreach (Control control in tableLayoutPanel1.Controls)
            {
                foreach (Binding binding in control.DataBindings)
                {
                    binding.ReadValue();
                }
            }
        }

        private bool CheckAllItems()
        {
            // Gathers every problem into one message. For example, an empty APP_ID and "abc" as
            // the query IP give two lines.
            string s = "";
            s += appIDTextBox.Text == "" ? " APP_ID 为空\n" : "";

            s += authCodeTextBox.Text == "" ? " AUTH_CODE 为空\n" : "";

            IPAddress address;
            // Empty text is reported as empty and is never parsed.
            if (queryServerIpTextBox.Text == "")
                s += " QUERY_SERVER_IP 为空\n";
            else if (!IPAddress.TryParse(queryServerIpTextBox.Text, out address))
                s += " QUERY_SERVER_IP Invalid\n";

            if (tradeServerIpTextBox.Text == "")
                s += " TRADE_SERVER_IP 为空\n";
            else if (!IPAddress.TryParse(tradeServerIpTextBox.Text, out address))
                s += " TRADE_SERVER_IP Invalid\n";

            if (s != "")
            {
                MessageBox.Show(s, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void ConfirmClick(object sender, EventArgs e)
        {
            if (CheckAllItems())
            {
                mIsSaveLoginInfo = true;
                // Setting DialogResult closes the modal dialog, so the flag must be set first for
                // the Closed handler to see it.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void MoreConfigViewLoad(object sender, EventArgs e)
        {
            // Reset on every load so a reopened dialog does not keep an earlier confirmation, and
            // shows the values that a close without Confirm restored.
            mIsSaveLoginInfo = false;
            ReadBindings();
            LoginInfoModel.Copy(mSaveLoginInfoModel, mLoginInfoModel);
        }

        private void MoreConfigViewClosed(object sender, FormClosedEventArgs e)
        {
            // Any close without a passing Confirm, such as the title-bar close, takes this branch.
            if(!mIsSaveLoginInfo)
                LoginInfoModel.Copy(mLoginInfoModel, mSaveLoginInfoModel);
        }
    }
}
