namespace CALVOVIA.View
{
    partial class AccountForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.preBalanceLabel = new System.Windows.Forms.Label();
            this.preBalanceTextBox = new System.Windows.Forms.TextBox();
            this.accountIDLabel = new System.Windows.Forms.Label();
            this.accountIDTextBox = new System.Windows.Forms.TextBox();
            this.lastLocalActionIDLabel = new System.Windows.Forms.Label();
            this.lastLocalActionIDTextBox = new System.Windows.Forms.TextBox();
            this.lastLocalOrderIDLabel = new System.Windows.Forms.Label();
            this.lastLocalOrderIDTextBox = new System.Windows.Forms.TextBox();
            this.closeProfitLabel = new System.Windows.Forms.Label();
            this.positionProfitLabel = new System.Windows.Forms.Label();
            this.availableRatioLabel = new System.Windows.Forms.Label();
            this.availableLabel = new System.Windows.Forms.Label();
            this.balanceLabel = new System.Windows.Forms.Label();
            this.frozenPremiumLabel = new System.Windows.Forms.Label();
            this.premiumLabel = new System.Windows.Forms.Label();
            this.frozenMarginLabel = new System.Windows.Forms.Label();
            this.marginLabel = new System.Windows.Forms.Label();
            this.frozenCommissionLabel = new System.Windows.Forms.Label();
            this.commissionLabel = new System.Windows.Forms.Label();
            this.withdrawLabel = new System.Windows.Forms.Label();
            this.depositLabel = new System.Windows.Forms.Label();
            this.closeProfitTextBox = new System.Windows.Forms.TextBox();
            this.positionProfitTextBox = new System.Windows.Forms.TextBox();
            this.availableRatioTextBox = new System.Windows.Forms.TextBox();
            this.availableTextBox = new System.Windows.Forms.TextBox();
            this.balanceTextBox = new System.Windows.Forms.TextBox();
            this.frozenPremiumTextBox = new System.Windows.Forms.TextBox();
            this.premiumTextBox = new System.Windows.Forms.TextBox();
            this.frozenMarginTextBox = new System.Windows.Forms.TextBox();
            this.marginTextBox = new System.Windows.Forms.TextBox();
            this.frozenCommissionTextBox = new System.Windows.Forms.TextBox();
            this.commissionTextBox = new System.Windows.Forms.TextBox();
            this.withdrawTextBox = new System.Windows.Forms.TextBox();
            this.depositTextBox = new System.Windows.Forms.TextBox();
            this.staticBalanceLabel = new System.Windows.Forms.Label();
            this.staticBalanceTextBox = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.preBalanceLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.preBalanceTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.accountIDLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.accountIDTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lastLocalActionIDLabel, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.lastLocalActionIDTextBox, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.lastLocalOrderIDLabel, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.lastLocalOrderIDTextBox, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.closeProfitLabel, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.positionProfitLabel, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.availableRatioLabel, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.availableLabel, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.balanceLabel, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.frozenPremiumLabel, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.premiumLabel, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.frozenMarginLabel, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.marginLabel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.frozenCommissionLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.commissionLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.withdrawLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.depositLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.closeProfitTextBox, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.positionProfitTextBox, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.availableRatioTextBox, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.availableTextBox, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.balanceTextBox, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.frozenPremiumTextBox, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.premiumTextBox, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.frozenMarginTextBox, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.marginTextBox, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.frozenCommissionTextBox, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.commissionTextBox, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.withdrawTextBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.depositTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.staticBalanceLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.staticBalanceTextBox, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(15);
            this.tableLayoutPanel1.RowCount = 18;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882351F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.882351F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(338, 531);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // preBalanceLabel
            // 
            this.preBalanceLabel.AutoSize = true;
            this.preBalanceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preBalanceLabel.Location = new System.Drawing.Point(18, 43);
            this.preBalanceLabel.Name = "preBalanceLabel";
            this.preBalanceLabel.Size = new System.Drawing.Size(148, 28);
            this.preBalanceLabel.TabIndex = 2;
            this.preBalanceLabel.Text = "昨日余额";
            this.preBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // preBalanceTextBox
            // 
            this.preBalanceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.preBalanceTextBox.Location = new System.Drawing.Point(172, 46);
            this.preBalanceTextBox.Name = "preBalanceTextBox";
            this.preBalanceTextBox.ReadOnly = true;
            this.preBalanceTextBox.Size = new System.Drawing.Size(148, 21);
            this.preBalanceTextBox.TabIndex = 3;
            // 
            // accountIDLabel
            // 
            this.accountIDLabel.AutoSize = true;
            this.accountIDLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountIDLabel.Location = new System.Drawing.Point(18, 15);
            this.accountIDLabel.Name = "accountIDLabel";
            this.accountIDLabel.Size = new System.Drawing.Size(148, 28);
            this.accountIDLabel.TabIndex = 0;
            this.accountIDLabel.Text = "账户编码";
            this.accountIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // accountIDTextBox
            // 
            this.accountIDTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountIDTextBox.Location = new System.Drawing.Point(172, 18);
            this.accountIDTextBox.Name = "accountIDTextBox";
            this.accountIDTextBox.ReadOnly = true;
            this.accountIDTextBox.Size = new System.Drawing.Size(148, 21);
            this.accountIDTextBox.TabIndex = 1;
            // 
            // lastLocalActionIDLabel
            // 
            this.lastLocalActionIDLabel.AutoSize = true;
            this.lastLocalActionIDLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastLocalActionIDLabel.Location = new System.Drawing.Point(18, 491);
            this.lastLocalActionIDLabel.Name = "lastLocalActionIDLabel";
            this.lastLocalActionIDLabel.Size = new System.Drawing.Size(148, 25);
            this.lastLocalActionIDLabel.TabIndex = 32;
            this.lastLocalActionIDLabel.Text = "最后一次撤单的本地编号";
            this.lastLocalActionIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lastLocalActionIDTextBox
            // 
            this.lastLocalActionIDTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lastLocalActionIDTextBox.Location = new System.Drawing.Point(172, 494);
            this.lastLocalActionIDTextBox.Name = "lastLocalActionIDTextBox";
            this.lastLocalActionIDTextBox.ReadOnly = true;
            this.lastLocalActionIDTextBox.Size = new System.Drawing.Size(148, 21);
            this.lastLocalActionIDTextBox.TabIndex = 33;
            // 
            // lastLocalOrderIDLabel
            // 
            this.lastLocalOrderIDLabel.AutoSize = true;
            this.lastLocalOrderIDLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastLocalOrderIDLabel.Location = new System.Drawing.Point(18, 463);
            this.lastLocalOrderIDLabel.Name = "lastLocalOrderIDLabel";
            this.lastLocalOrderIDLabel.Size = new System.Drawing.Size(148, 28);
            this.lastLocalOrderIDLabel.TabIndex = 30;
            this.lastLocalOrderIDLabel.Text = "最后一次报单的本地编号";
            this.lastLocalOrderIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lastLocalOrderIDTextBox
            // 
            this.lastLocalOrderIDTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastLocalOrderIDTextBox.Location = new System.Drawing.Point(172, 466);
            this.lastLocalOrderIDTextBox.Name = "lastLocalOrderIDTextBox";
            this.lastLocalOrderIDTextBox.ReadOnly = true;
            this.lastLocalOrderIDTextBox.Size = new System.Drawing.Size(148, 21);
            this.lastLocalOrderIDTextBox.TabIndex = 31;
            // 
            // closeProfitLabel
            // 
            this.closeProfitLabel.AutoSize = true;
            this.closeProfitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.closeProfitLabel.Location = new System.Drawing.Point(18, 435);
            this.closeProfitLabel.Name = "closeProfitLabel";
            this.closeProfitLabel.Size = new System.Drawing.Size(148, 28);
            this.closeProfitLabel.TabIndex = 28;
            this.closeProfitLabel.Text = "平仓盈亏";
            this.closeProfitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // positionProfitLabel
            // 
            this.positionProfitLabel.AutoSize = true;
            this.positionProfitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionProfitLabel.Location = new System.Drawing.Point(18, 407);
            this.positionProfitLabel.Name = "positionProfitLabel";
            this.positionProfitLabel.Size = new System.Drawing.Size(148, 28);
            this.positionProfitLabel.TabIndex = 26;
            this.positionProfitLabel.Text = "持仓盈亏";
            this.positionProfitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // availableRatioLabel
            // 
            this.availableRatioLabel.AutoSize = true;
            this.availableRatioLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableRatioLabel.Location = new System.Drawing.Point(18, 379);
            this.availableRatioLabel.Name = "availableRatioLabel";
            this.availableRatioLabel.Size = new System.Drawing.Size(148, 28);
            this.availableRatioLabel.TabIndex = 24;
            this.availableRatioLabel.Text = "资金可用限度";
            this.availableRatioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // availableLabel
            // 
            this.availableLabel.AutoSize = true;
            this.availableLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableLabel.Location = new System.Drawing.Point(18, 351);
            this.availableLabel.Name = "availableLabel";
            this.availableLabel.Size = new System.Drawing.Size(148, 28);
            this.availableLabel.TabIndex = 22;
            this.availableLabel.Text = "可用资金";
            this.availableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // balanceLabel
            // 
            this.balanceLabel.AutoSize = true;
            this.balanceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.balanceLabel.Location = new System.Drawing.Point(18, 323);
            this.balanceLabel.Name = "balanceLabel";
            this.balanceLabel.Size = new System.Drawing.Size(148, 28);
            this.balanceLabel.TabIndex = 20;
            this.balanceLabel.Text = "动态权益";
            this.balanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frozenPremiumLabel
            // 
            this.frozenPremiumLabel.AutoSize = true;
            this.frozenPremiumLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frozenPremiumLabel.Location = new System.Drawing.Point(18, 295);
            this.frozenPremiumLabel.Name = "frozenPremiumLabel";
            this.frozenPremiumLabel.Size = new System.Drawing.Size(148, 28);
            this.frozenPremiumLabel.TabIndex = 18;
            this.frozenPremiumLabel.Text = "冻结权利金";
            this.frozenPremiumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // premiumLabel
            // 
            this.premiumLabel.AutoSize = true;
            this.premiumLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.premiumLabel.Location = new System.Drawing.Point(18, 267);
            this.premiumLabel.Name = "premiumLabel";
            this.premiumLabel.Size = new System.Drawing.Size(148, 28);
            this.premiumLabel.TabIndex = 16;
            this.premiumLabel.Text = "权利金";
            this.premiumLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frozenMarginLabel
            // 
            this.frozenMarginLabel.AutoSize = true;
            this.frozenMarginLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frozenMarginLabel.Location = new System.Drawing.Point(18, 239);
            this.frozenMarginLabel.Name = "frozenMarginLabel";
            this.frozenMarginLabel.Size = new System.Drawing.Size(148, 28);
            this.frozenMarginLabel.TabIndex = 14;
            this.frozenMarginLabel.Text = "冻结保证金";
            this.frozenMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // marginLabel
            // 
            this.marginLabel.AutoSize = true;
            this.marginLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginLabel.Location = new System.Drawing.Point(18, 211);
            this.marginLabel.Name = "marginLabel";
            this.marginLabel.Size = new System.Drawing.Size(148, 28);
            this.marginLabel.TabIndex = 12;
            this.marginLabel.Text = "保证金";
            this.marginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frozenCommissionLabel
            // 
            this.frozenCommissionLabel.AutoSize = true;
            this.frozenCommissionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frozenCommissionLabel.Location = new System.Drawing.Point(18, 183);
            this.frozenCommissionLabel.Name = "frozenCommissionLabel";
            this.frozenCommissionLabel.Size = new System.Drawing.Size(148, 28);
            this.frozenCommissionLabel.TabIndex = 10;
            this.frozenCommissionLabel.Text = "冻结手续费";
            this.frozenCommissionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // commissionLabel
            // 
            this.commissionLabel.AutoSize = true;
            this.commissionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commissionLabel.Location = new System.Drawing.Point(18, 155);
            this.commissionLabel.Name = "commissionLabel";
            this.commissionLabel.Size = new System.Drawing.Size(148, 28);
            this.commissionLabel.TabIndex = 8;
            this.commissionLabel.Text = "手续费";
            this.commissionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // withdrawLabel
            // 
            this.withdrawLabel.AutoSize = true;
            this.withdrawLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.withdrawLabel.Location = new System.Drawing.Point(18, 127);
            this.withdrawLabel.Name = "withdrawLabel";
            this.withdrawLabel.Size = new System.Drawing.Size(148, 28);
            this.withdrawLabel.TabIndex = 6;
            this.withdrawLabel.Text = "今日出金";
            this.withdrawLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // depositLabel
            // 
            this.depositLabel.AutoSize = true;
            this.depositLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.depositLabel.Location = new System.Drawing.Point(18, 99);
            this.depositLabel.Name = "depositLabel";
            this.depositLabel.Size = new System.Drawing.Size(148, 28);
            this.depositLabel.TabIndex = 4;
            this.depositLabel.Text = "今日入金";
            this.depositLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeProfitTextBox
            // 
            this.closeProfitTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.closeProfitTextBox.Location = new System.Drawing.Point(172, 438);
            this.closeProfitTextBox.Name = "closeProfitTextBox";
            this.closeProfitTextBox.ReadOnly = true;
            this.closeProfitTextBox.Size = new System.Drawing.Size(148, 21);
            this.closeProfitTextBox.TabIndex = 29;
            // 
            // positionProfitTextBox
            // 
            this.positionProfitTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionProfitTextBox.Location = new System.Drawing.Point(172, 410);
            this.positionProfitTextBox.Name = "positionProfitTextBox";
            this.positionProfitTextBox.ReadOnly = true;
            this.positionProfitTextBox.Size = new System.Drawing.Size(148, 21);
            this.positionProfitTextBox.TabIndex = 27;
            // 
            // availableRatioTextBox
            // 
            this.availableRatioTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableRatioTextBox.Location = new System.Drawing.Point(172, 382);
            this.availableRatioTextBox.Name = "availableRatioTextBox";
            this.availableRatioTextBox.ReadOnly = true;
            this.availableRatioTextBox.Size = new System.Drawing.Size(148, 21);
            this.availableRatioTextBox.TabIndex = 25;
            // 
            // availableTextBox
            // 
            this.availableTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableTextBox.Location = new System.Drawing.Point(172, 354);
            this.availableTextBox.Name = "availableTextBox";
            this.availableTextBox.ReadOnly = true;
            this.availableTextBox.Size = new System.Drawing.Size(148, 21);
            this.availableTextBox.TabIndex = 23;
            // 
            // balanceTextBox
            // 
            this.balanceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.balanceTextBox.Location = new System.Drawing.Point(172, 326);
            this.balanceTextBox.Name = "balanceTextBox";
            this.balanceTextBox.ReadOnly = true;
            this.balanceTextBox.Size = new System.Drawing.Size(148, 21);
            this.balanceTextBox.TabIndex = 21;
            // 
            // frozenPremiumTextBox
            // 
            this.frozenPremiumTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frozenPremiumTextBox.Location = new System.Drawing.Point(172, 298);
            this.frozenPremiumTextBox.Name = "frozenPremiumTextBox";
            this.frozenPremiumTextBox.ReadOnly = true;
            this.frozenPremiumTextBox.Size = new System.Drawing.Size(148, 21);
            this.frozenPremiumTextBox.TabIndex = 19;
            // 
            // premiumTextBox
            // 
            this.premiumTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.premiumTextBox.Location = new System.Drawing.Point(172, 270);
            this.premiumTextBox.Name = "premiumTextBox";
            this.premiumTextBox.ReadOnly = true;
            this.premiumTextBox.Size = new System.Drawing.Size(148, 21);
            this.premiumTextBox.TabIndex = 17;
            // 
            // frozenMarginTextBox
            // 
            this.frozenMarginTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frozenMarginTextBox.Location = new System.Drawing.Point(172, 242);
            this.frozenMarginTextBox.Name = "frozenMarginTextBox";
            this.frozenMarginTextBox.ReadOnly = true;
            this.frozenMarginTextBox.Size = new System.Drawing.Size(148, 21);
            this.frozenMarginTextBox.TabIndex = 15;
            // 
            // marginTextBox
            // 
            this.marginTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marginTextBox.Location = new System.Drawing.Point(172, 214);
            this.marginTextBox.Name = "marginTextBox";
            this.marginTextBox.ReadOnly = true;
            this.marginTextBox.Size = new System.Drawing.Size(148, 21);
            this.marginTextBox.TabIndex = 13;
            // 
            // frozenCommissionTextBox
            // 
            this.frozenCommissionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frozenCommissionTextBox.Location = new System.Drawing.Point(172, 186);
            this.frozenCommissionTextBox.Name = "frozenCommissionTextBox";
            this.frozenCommissionTextBox.ReadOnly = true;
            this.frozenCommissionTextBox.Size = new System.Drawing.Size(148, 21);
            this.frozenCommissionTextBox.TabIndex = 11;
            // 
            // commissionTextBox
            // 
            this.commissionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.commissionTextBox.Location = new System.Drawing.Point(172, 158);
            this.commissionTextBox.Name = "commissionTextBox";
            this.commissionTextBox.ReadOnly = true;
            this.commissionTextBox.Size = new System.Drawing.Size(148, 21);
            this.commissionTextBox.TabIndex = 9;
            // 
            // withdrawTextBox
            // 
            this.withdrawTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.withdrawTextBox.Location = new System.Drawing.Point(172, 130);
            this.withdrawTextBox.Name = "withdrawTextBox";
            this.withdrawTextBox.ReadOnly = true;
            this.withdrawTextBox.Size = new System.Drawing.Size(148, 21);
            this.withdrawTextBox.TabIndex = 7;
            // 
            // depositTextBox
            // 
            this.depositTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.depositTextBox.Location = new System.Drawing.Point(172, 102);
            this.depositTextBox.Name = "depositTextBox";
            this.depositTextBox.ReadOnly = true;
            this.depositTextBox.Size = new System.Drawing.Size(148, 21);
            this.depositTextBox.TabIndex = 5;
            // 
            // staticBalanceLabel
            // 
            this.staticBalanceLabel.AutoSize = true;
            this.staticBalanceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.staticBalanceLabel.Location = new System.Drawing.Point(18, 71);
            this.staticBalanceLabel.Name = "staticBalanceLabel";
            this.staticBalanceLabel.Size = new System.Drawing.Size(148, 28);
            this.staticBalanceLabel.TabIndex = 34;
            this.staticBalanceLabel.Text = "静态权益";
            this.staticBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // staticBalanceTextBox
            // 
            this.staticBalanceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.staticBalanceTextBox.Location = new System.Drawing.Point(172, 74);
            this.staticBalanceTextBox.Name = "staticBalanceTextBox";
            this.staticBalanceTextBox.ReadOnly = true;
            this.staticBalanceTextBox.Size = new System.Drawing.Size(148, 21);
            this.staticBalanceTextBox.TabIndex = 35;
            // 
            // AccountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 531);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AccountForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户信息";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lastLocalActionIDLabel;
        private System.Windows.Forms.TextBox lastLocalActionIDTextBox;
        private System.Windows.Forms.Label lastLocalOrderIDLabel;
        private System.Windows.Forms.TextBox lastLocalOrderIDTextBox;
        private System.Windows.Forms.Label closeProfitLabel;
        private System.Windows.Forms.TextBox closeProfitTextBox;
        private System.Windows.Forms.Label positionProfitLabel;
        private System.Windows.Forms.TextBox positionProfitTextBox;
        private System.Windows.Forms.Label availableRatioLabel;
        private System.Windows.Forms.TextBox availableRatioTextBox;
        private System.Windows.Forms.Label availableLabel;
        private System.Windows.Forms.TextBox availableTextBox;
        private System.Windows.Forms.Label balanceLabel;
        private System.Windows.Forms.TextBox balanceTextBox;
        private System.Windows.Forms.Label frozenPremiumLabel;
        private System.Windows.Forms.TextBox frozenPremiumTextBox;
        private System.Windows.Forms.Label premiumLabel;
        private System.Windows.Forms.TextBox premiumTextBox;
        private System.Windows.Forms.Label frozenMarginLabel;
        private System.Windows.Forms.TextBox frozenMarginTextBox;
        private System.Windows.Forms.Label marginLabel;
        private System.Windows.Forms.TextBox marginTextBox;
        private System.Windows.Forms.Label frozenCommissionLabel;
        private System.Windows.Forms.TextBox frozenCommissionTextBox;
        private System.Windows.Forms.Label commissionLabel;
        private System.Windows.Forms.TextBox commissionTextBox;
        private System.Windows.Forms.Label withdrawLabel;
        private System.Windows.Forms.TextBox withdrawTextBox;
        private System.Windows.Forms.Label depositLabel;
        private System.Windows.Forms.TextBox depositTextBox;
        private System.Windows.Forms.Label preBalanceLabel;
        private System.Windows.Forms.TextBox preBalanceTextBox;
        private System.Windows.Forms.Label accountIDLabel;
        private System.Windows.Forms.TextBox accountIDTextBox;
        private System.Windows.Forms.Label staticBalanceLabel;
        private System.Windows.Forms.TextBox staticBalanceTextBox;
    }
}
