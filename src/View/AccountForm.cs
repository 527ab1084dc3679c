/*
 * Shows an account model's figures in a window of read-only text boxes. A caller assigns
 * mAccountModel, then calls DrawAccount, which turns each value into text and writes it through
 * SetTextBox, so the refresh can come from a thread other than the one that created the controls.
 */
using System;
using System.Windows.Forms;

using CALVOVIA.Model;

namespace CALVOVIA.View
{
    public partial class AccountForm : Form
    {
        /// <summary>
        /// Must be assigned before DrawAccount runs, since it is read there on each call and
        /// nothing in this class sets it.
        /// </summary>
        public AccountModel mAccountModel;

        public AccountForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// From a thread that does not own the box, Invoke runs the assignment on the UI thread and
        /// waits for it to finish; otherwise the text is set directly.
        /// </summary>
        private void SetTextBox(TextBox tb, string text)
        {
            if (tb.InvokeRequired)
            {
                tb.Invoke(new Action(() => tb.Text = text));
            }
            else
            {
                tb.Text = text;
            }
        }

        /// <summary>
        /// Each box is updated by its own SetTextBox call, so a window being repainted meanwhile
        /// may briefly show old and new values together.
        /// </summary>
        public void DrawAccount()
        {
            SetTextBox(this.accountIDTextBox, this.mAccountModel.AccountID);
            SetTextBox(this.preBalanceTextBox, this.mAccountModel.PreBalance.ToString());
            SetTextBox(this.staticBalanceTextBox, this.mAccountModel.StaticBalance.ToString());
            SetTextBox(this.depositTextBox, this.mAccountModel.Deposit.ToString());
            SetTextBox(this.withdrawTextBox, this.mAccountModel.Withdraw.ToString());
            SetTextBox(this.commissionTextBox, this.mAccountModel.Commission.ToString());
            SetTextBox(this.frozenCommissionTextBox, this.mAccountModel.FrozenCommission.ToString());
            SetTextBox(this.marginTextBox, this.mAccountModel.Margin.ToString());
            SetTextBox(this.frozenMarginTextBox, this.mAccountModel.FrozenMargin.ToString());
            SetTextBox(this.premiumTextBox, this.mAccountModel.Premium.ToString());
            SetTextBox(this.frozenPremiumTextBox, this.mAccountModel.FrozenPremium.ToString());
            SetTextBox(this.balanceTextBox, this.mAccountModel.Balance.ToString());
            SetTextBox(this.availableTextBox, this.mAccountModel.Available.ToString());
            SetTextBox(this.availableRatioTextBox, this.mAccountModel.AvailableRatio.ToString());
            SetTextBox(this.positionProfitTextBox, this.mAccountModel.PositionProfit.ToString());
            SetTextBox(this.closeProfitTextBox, this.mAccountModel.CloseProfit.ToString());
            SetTextBox(this.lastLocalOrderIDTextBox, this.mAccountModel.LastLocalOrderID.ToString());
            SetTextBox(this.lastLocalActionIDTextBox, this.mAccountModel.LastLocalActionID.ToString());
        }
    }
}
