using System;
using System.Windows.Forms;
using CALVOVIA.CAPI;
using CALVOVIA.Model;
using CALVOVIA.View;

namespace CALVOVIA
{
    public static class Program
    {
        /// <summary>
        /// Joins the forms through one API manager. The account form shows the main form's
        /// AccountModel: UpdateAccount fills the one, OnReadyForTrading reads the other, so they
        /// must be one object. The login form fills the model that the config form edits.
        /// </summary>
        public static CXTFApiManager Join(AccountForm accountForm, MoreConfigForm moreConfigForm, LoginForm loginForm, MainForm mainForm)
        {
            accountForm.mAccountModel = mainForm.mAccountModel;
            loginForm.mLoginInfoModel = moreConfigForm.mLoginInfoModel;
            return new CXTFApiManager(accountForm, moreConfigForm, loginForm, mainForm);
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var loginInfoModel = new LoginInfoModel();
            var loginForm = new LoginForm();
            var mainForm = new MainForm();
            Join(new AccountForm(), new MoreConfigForm(ref loginInfoModel), loginForm, mainForm);
            if (loginForm.ShowDialog() == DialogResult.OK)
            {
                Application.Run(mainForm);
            }
        }
    }
}
