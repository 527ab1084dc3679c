using System;
using System.Windows.Forms;
using CALVOVIA.CAPI;
using CALVOVIA.Model;

namespace CALVOVIA.View
{
    public partial class LoginForm : Form
    {
        private CXTFApiManager mCXTFApiManager;
        /// <summary>
        /// The model that MoreConfigForm edits; the typed account and password go into it too.
        /// </summary>
        public LoginInfoModel mLoginInfoModel;

        public LoginForm()
        {
            InitializeComponent();
        }

        public void SetCXTFApiManager(CXTFApiManager cxtfApiManager)
        {
            mCXTFApiManager = cxtfApiManager;
        }

        /// <summary>
        /// Callbacks may call this from another thread, so the text is set on the label's thread.
        /// </summary>
        public void UpdateStatusText(string text)
        {
            if (statusLabel.InvokeRequired)
            {
                statusLabel.Invoke(new Action(() => statusLabel.Text = text));
            }
            else
            {
                statusLabel.Text = text;
            }
        }

        public void UpdateLoginProcess(int value)
        {
            if (loginProgressBar.InvokeRequired)
            {
                loginProgressBar.Invoke(new Action(() => loginProgressBar.Value = value));
            }
            else
            {
                loginProgressBar.Value = value;
            }
        }

        private void MoreConfigClick(object sender, EventArgs e)
        {
            mCXTFApiManager.ShowMoreConfigDialog();
        }

        /// <summary>
        /// The callbacks carry the login on from StartWF: OnStart logs in, and OnReadyForTrading
        /// closes this dialog with OK.
        /// </summary>
        private void LoginClick(object sender, EventArgs e)
        {
            mLoginInfoModel.AccountID = accountTextBox.Text;
            mLoginInfoModel.AccountPWD = passwordTextBox.Text;
            UpdateLoginProcess(0);
            UpdateStatusText("初始化...");
            mCXTFApiManager.InitCXTF(mLoginInfoModel.ConfigPath);
            var failedMask = mCXTFApiManager.SetAllConfig(mLoginInfoModel);
            if (failedMask != 0)
            {
                UpdateStatusText($"设置配置失败！[0x{failedMask:X}]");
                return;
            }
            mCXTFApiManager.SetAutoCombinePosition(mLoginInfoModel);
            UpdateLoginProcess(20);
            mCXTFApiManager.StartWF();
        }
    }
}
