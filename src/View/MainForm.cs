using System;
using System.Windows.Forms;
using CALVOVIA.CAPI;
using CALVOVIA.Model;

namespace CALVOVIA.View
{
    public partial class MainForm : Form
    {
        private CXTFApiManager mCXTFApiManager;

        public AccountModel mAccountModel;
        public OrderModel mOrderModel;
        public TradeModel mTradeModel;
        public QuoteModel mQuoteModel;

        // 主界面显示的资金项：AccountModel 的属性名和标题
        private static readonly string[,] mAccountFigures =
        {
            { "AccountID", "账号" }, { "StaticBalance", "静态权益" }, { "Balance", "动态权益" },
            { "Available", "可用资金" }, { "Margin", "保证金" }, { "FrozenMargin", "冻结保证金" },
            { "Commission", "手续费" }, { "Premium", "权利金" }, { "CloseProfit", "平仓盈亏" },
            { "AvailableRatio", "风险度" }
        };

        public MainForm()
        {
            InitializeComponent();

            mAccountModel = new AccountModel();
            mOrderModel = new OrderModel();
            mTradeModel = new TradeModel();
            mQuoteModel = new QuoteModel();

            // One read-only box per figure, named after its property, e.g. BalanceTextBox.
            for (int i = 0; i < mAccountFigures.GetLength(0); ++i)
            {
                accountPanel.Controls.Add(new Label { Text = mAccountFigures[i, 1], AutoSize = true, Margin = new Padding(6, 8, 0, 0) });
                accountPanel.Controls.Add(new TextBox { Name = mAccountFigures[i, 0] + "TextBox", ReadOnly = true, Width = 100 });
            }
        }

        public void SetCXTFApiManager(CXTFApiManager cxtfApiManager)
        {
            mCXTFApiManager = cxtfApiManager;
        }

        /// <summary>
        /// Callbacks may call this from another thread; the whole redraw then runs on the
        /// window's thread.
        /// </summary>
        public void DrawAccount()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(DrawAccount));
                return;
            }
            for (int i = 0; i < mAccountFigures.GetLength(0); ++i)
            {
                var value = typeof(AccountModel).GetProperty(mAccountFigures[i, 0]).GetValue(mAccountModel, null);
                accountPanel.Controls[mAccountFigures[i, 0] + "TextBox"].Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// Shows why the session ended, then ends the program.
        /// </summary>
        public void ExitShowDialog(int errorCode, string text)
        {
            MessageBox.Show($"{text}\n错误码：{errorCode}", "程序退出", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }

        private void MainFormLoad(object sender, EventArgs e)
        {
            mCXTFApiManager.SyncFormEnable = true;
        }

        /// <summary>
        /// SyncFormEnable goes off first, so the logout and stop callbacks of this close open no
        /// exit dialog.
        /// </summary>
        private void MainFormClosing(object sender, FormClosingEventArgs e)
        {
            mCXTFApiManager.SyncFormEnable = false;
            mCXTFApiManager.LogoutWF();
            mCXTFApiManager.StopWF();
            mCXTFApiManager.ReleaseWF();
        }

        private void AccountClick(object sender, EventArgs e)
        {
            mCXTFApiManager.ShowAccountDialog();
        }
    }
}
