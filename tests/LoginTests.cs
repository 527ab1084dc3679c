/*
 * Checks the login path. It covers Program.Main showing the login dialog and then the main window,
 * the account figures after Session.Open, the more-config dialog's refusal and defaults, and two
 * ways login stops before the main window. Every dialog handler is queued with OnDialog before the
 * click or call that opens the modal form.
 */
using System.Windows.Forms;
using CALVOVIA.View;
using Xunit;
using static CALVOVIA.Tests.Session;

namespace CALVOVIA.Tests
{
    public class LoginTests
    {
        [Fact]
        public void StartShowsTheLoginDialogAndRunsTheMainWindowAfterLogin()
        {
            string account = null;
            OnDialog<LoginForm>(login =>
            {
                // This handler is registered from inside the login handler, so its timer starts
                // only once the login dialog has been found. It closes the main window, as
                // OnDialog requires of each act.
                OnDialog<MainForm>(main => { account = Find<TextBox>(main, "AccountIDTextBox").Text; main.Close(); });
                Find<TextBox>(login, "accountTextBox").Text = "8001";
                Find<TextBox>(login, "passwordTextBox").Text = "secret";
                Click(login, "loginButton");
            });
            Program.Main();
            Assert.Equal("8001", account);
        }

        [Fact]
        public void LoginWithAccountAndPasswordOpensMainWindowWithItsFigures()
        {
            using (var s = new Session())
            {
                s.Open();
                Assert.Equal("8001", Find<TextBox>(s.MainForm, "AccountIDTextBox").Text);
                // Balance and available are both the opening 1000000 because nothing has traded
                // yet.
                Assert.Equal("1000000", Find<TextBox>(s.MainForm, "BalanceTextBox").Text);
                Assert.Equal("1000000", Find<TextBox>(s.MainForm, "AvailableTextBox").Text);

                string shown = null;
                // Both dialog fields are joined into one string so that a single assertion checks
                // them together.
                OnDialog<AccountForm>(f => { shown = Find<TextBox>(f, "balanceTextBox").Text + "/" + Find<TextBox>(f, "accountIDTextBox").Text; f.Close(); });
                Click(s.MainForm, "accountButton");
                Assert.Equal("1000000/8001", shown);
            }
        }

        [Fact]
        public void MoreConfigRefusesEmptyAppIDAndShowsDefaultsAndRestoredValues()
        {
            using (var s = new Session())
            {
                // The AppID is set on the shared LoginInfoModel before the dialog opens. The last
                // assertion shows that neither the emptied text box nor the defaults button
                // changes it when the dialog is closed without a successful submit.
                s.LoginInfo.AppID = "MY_APP";
                s.LoginForm.Show();
                string opened = null, refused = null, defaulted = null, reopened = null;
                OnDialog<MoreConfigForm>(f =>
                {
                    var appID = Find<TextBox>(f, "appIDTextBox");
                    opened = appID.Text;
                    appID.Text = "";
                    // The message box is matched by its runtime type name. The handler is queued
                    // before submitButton so it is already polling when the refusal box blocks.
                    OnDialog(m => m.GetType().Name == "MessageBoxForm", m => { refused = MessageText(m); m.Close(); });
                    Click(f, "submitButton");
                    Click(f, "setDefaultMoreConfigButton");
                    defaulted = appID.Text;
                    f.Close();
                });
                Click(s.LoginForm, "moreConfigButton");
                OnDialog<MoreConfigForm>(f => { reopened = Find<TextBox>(f, "appIDTextBox").Text; f.Close(); });
                Click(s.LoginForm, "moreConfigButton");

                Assert.Equal("MY_APP", opened);
                Assert.Contains("APP_ID 为空", refused);
                Assert.Equal("YOUR_APP_ID", defaulted);
                Assert.Equal("MY_APP", reopened);
                Assert.Equal("MY_APP", s.LoginInfo.AppID);
            }
        }

        [Fact]
        public void LoginWithEmptyPasswordShowsOnLoginFailure()
        {
            using (var s = new Session())
            {
                // An empty password fails with code 1003. The login dialog's result must not be
                // OK.
                s.Login("8001", "");
                Assert.Equal("登录失败！[1003:账号或密码为空]", Find<Label>(s.LoginForm, "statusLabel").Text);
                Assert.NotEqual(DialogResult.OK, s.LoginForm.DialogResult);
            }
        }

        [Fact]
        public void RefusedConfigStopsLoginBeforeStart()
        {
            using (var s = new Session())
            {
                // A null AuthCode makes setting the config fail. A zero handle from GetAccountWF
                // shows that no account was set up.
                s.LoginInfo.AuthCode = null;
                s.Login("8001", "secret");
                Assert.Equal("设置配置失败！[0x8]", Find<Label>(s.LoginForm, "statusLabel").Text);
                Assert.Equal(System.IntPtr.Zero, s.Manager.GetAccountWF());
            }
        }
    }
}
