namespace CALVOVIA.View
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.orderPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.accountPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.accountButton = new System.Windows.Forms.Button();
            this.tradingDayLabel = new System.Windows.Forms.Label();
            this.instrumentLabel = new System.Windows.Forms.Label();
            this.instrumentComboBox = new System.Windows.Forms.ComboBox();
            this.directionLabel = new System.Windows.Forms.Label();
            this.directionComboBox = new System.Windows.Forms.ComboBox();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.offsetComboBox = new System.Windows.Forms.ComboBox();
            this.priceLabel = new System.Windows.Forms.Label();
            this.priceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.volumeLabel = new System.Windows.Forms.Label();
            this.volumeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.insertOrderButton = new System.Windows.Forms.Button();
            this.instrumentTabPage = new System.Windows.Forms.TabPage();
            this.instrumentDataGridView = new System.Windows.Forms.DataGridView();
            this.orderTabPage = new System.Windows.Forms.TabPage();
            this.orderDataGridView = new System.Windows.Forms.DataGridView();
            this.unTradedTabPage = new System.Windows.Forms.TabPage();
            this.unTradedDataGridView = new System.Windows.Forms.DataGridView();
            this.unTradedPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cancelOrderButton = new System.Windows.Forms.Button();
            this.tradeTabPage = new System.Windows.Forms.TabPage();
            this.tradeDataGridView = new System.Windows.Forms.DataGridView();
            this.tradePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.exportTradeButton = new System.Windows.Forms.Button();
            this.positionTabPage = new System.Windows.Forms.TabPage();
            this.positionDataGridView = new System.Windows.Forms.DataGridView();
            this.positionPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.execButton = new System.Windows.Forms.Button();
            this.positionDetailTabPage = new System.Windows.Forms.TabPage();
            this.positionDetailDataGridView = new System.Windows.Forms.DataGridView();
            this.combPositionTabPage = new System.Windows.Forms.TabPage();
            this.combPositionDataGridView = new System.Windows.Forms.DataGridView();
            this.optionExecOrderTabPage = new System.Windows.Forms.TabPage();
            this.optionExecOrderDataGridView = new System.Windows.Forms.DataGridView();
            this.optionExecOrderPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cancelExecButton = new System.Windows.Forms.Button();
            this.quoteTabPage = new System.Windows.Forms.TabPage();
            this.quoteDataGridView = new System.Windows.Forms.DataGridView();
            this.quotePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.quoteInstrumentLabel = new System.Windows.Forms.Label();
            this.quoteInstrumentComboBox = new System.Windows.Forms.ComboBox();
            this.bidPriceLabel = new System.Windows.Forms.Label();
            this.bidPriceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.bidVolumeLabel = new System.Windows.Forms.Label();
            this.bidVolumeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.bidOffsetLabel = new System.Windows.Forms.Label();
            this.bidOffsetComboBox = new System.Windows.Forms.ComboBox();
            this.askPriceLabel = new System.Windows.Forms.Label();
            this.askPriceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.askVolumeLabel = new System.Windows.Forms.Label();
            this.askVolumeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.askOffsetLabel = new System.Windows.Forms.Label();
            this.askOffsetComboBox = new System.Windows.Forms.ComboBox();
            this.insertQuoteButton = new System.Windows.Forms.Button();
            this.cancelQuoteButton = new System.Windows.Forms.Button();
            this.syncTimer = new System.Windows.Forms.Timer(this.components);
            this.mainTabControl.SuspendLayout();
            this.orderPanel.SuspendLayout();
            this.accountPanel.SuspendLayout();
            this.instrumentTabPage.SuspendLayout();
            this.orderTabPage.SuspendLayout();
            this.unTradedTabPage.SuspendLayout();
            this.unTradedPanel.SuspendLayout();
            this.tradeTabPage.SuspendLayout();
            this.tradePanel.SuspendLayout();
            this.positionTabPage.SuspendLayout();
            this.positionPanel.SuspendLayout();
            this.positionDetailTabPage.SuspendLayout();
            this.combPositionTabPage.SuspendLayout();
            this.optionExecOrderTabPage.SuspendLayout();
            this.optionExecOrderPanel.SuspendLayout();
            this.quoteTabPage.SuspendLayout();
            this.quotePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priceNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unTradedDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradeDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionDetailDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combPositionDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionExecOrderDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quoteDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bidPriceNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bidVolumeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.askPriceNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.askVolumeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.instrumentTabPage);
            this.mainTabControl.Controls.Add(this.orderTabPage);
            this.mainTabControl.Controls.Add(this.unTradedTabPage);
            this.mainTabControl.Controls.Add(this.tradeTabPage);
            this.mainTabControl.Controls.Add(this.positionTabPage);
            this.mainTabControl.Controls.Add(this.positionDetailTabPage);
            this.mainTabControl.Controls.Add(this.combPositionTabPage);
            this.mainTabControl.Controls.Add(this.optionExecOrderTabPage);
            this.mainTabControl.Controls.Add(this.quoteTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.TabIndex = 0;
            // 
            // orderPanel
            // 
            this.orderPanel.Controls.Add(this.instrumentLabel);
            this.orderPanel.Controls.Add(this.instrumentComboBox);
            this.orderPanel.Controls.Add(this.directionLabel);
            this.orderPanel.Controls.Add(this.directionComboBox);
            this.orderPanel.Controls.Add(this.offsetLabel);
            this.orderPanel.Controls.Add(this.offsetComboBox);
            this.orderPanel.Controls.Add(this.priceLabel);
            this.orderPanel.Controls.Add(this.priceNumericUpDown);
            this.orderPanel.Controls.Add(this.volumeLabel);
            this.orderPanel.Controls.Add(this.volumeNumericUpDown);
            this.orderPanel.Controls.Add(this.insertOrderButton);
            this.orderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.orderPanel.Size = new System.Drawing.Size(1200, 32);
            this.orderPanel.Name = "orderPanel";
            this.orderPanel.TabIndex = 1;
            // 
            // accountPanel
            // 
            this.accountPanel.Controls.Add(this.accountButton);
            this.accountPanel.Controls.Add(this.tradingDayLabel);
            this.accountPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.accountPanel.Size = new System.Drawing.Size(1200, 64);
            this.accountPanel.Name = "accountPanel";
            this.accountPanel.TabIndex = 2;
            // 
            // accountButton
            // 
            this.accountButton.Size = new System.Drawing.Size(80, 25);
            this.accountButton.Text = "账户信息";
            this.accountButton.UseVisualStyleBackColor = true;
            this.accountButton.Click += new System.EventHandler(this.AccountClick);
            this.accountButton.Name = "accountButton";
            this.accountButton.TabIndex = 0;
            // 
            // tradingDayLabel
            // 
            this.tradingDayLabel.AutoSize = true;
            this.tradingDayLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.tradingDayLabel.Text = "交易日：";
            this.tradingDayLabel.Name = "tradingDayLabel";
            this.tradingDayLabel.TabIndex = 1;
            // 
            // instrumentLabel
            // 
            this.instrumentLabel.AutoSize = true;
            this.instrumentLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.instrumentLabel.Text = "合约";
            this.instrumentLabel.Name = "instrumentLabel";
            this.instrumentLabel.TabIndex = 0;
            // 
            // instrumentComboBox
            // 
            this.instrumentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.instrumentComboBox.Size = new System.Drawing.Size(110, 20);
            this.instrumentComboBox.Name = "instrumentComboBox";
            this.instrumentComboBox.TabIndex = 1;
            // 
            // directionLabel
            // 
            this.directionLabel.AutoSize = true;
            this.directionLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.directionLabel.Text = "买卖";
            this.directionLabel.Name = "directionLabel";
            this.directionLabel.TabIndex = 2;
            // 
            // directionComboBox
            // 
            this.directionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.directionComboBox.Size = new System.Drawing.Size(60, 20);
            this.directionComboBox.Name = "directionComboBox";
            this.directionComboBox.TabIndex = 3;
            // 
            // offsetLabel
            // 
            this.offsetLabel.AutoSize = true;
            this.offsetLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.offsetLabel.Text = "开平";
            this.offsetLabel.Name = "offsetLabel";
            this.offsetLabel.TabIndex = 4;
            // 
            // offsetComboBox
            // 
            this.offsetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.offsetComboBox.Size = new System.Drawing.Size(60, 20);
            this.offsetComboBox.Name = "offsetComboBox";
            this.offsetComboBox.TabIndex = 5;
            // 
            // priceLabel
            // 
            this.priceLabel.AutoSize = true;
            this.priceLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.priceLabel.Text = "价格";
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.TabIndex = 6;
            // 
            // priceNumericUpDown
            // 
            this.priceNumericUpDown.DecimalPlaces = 2;
            this.priceNumericUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.priceNumericUpDown.Size = new System.Drawing.Size(90, 21);
            this.priceNumericUpDown.Name = "priceNumericUpDown";
            this.priceNumericUpDown.TabIndex = 7;
            // 
            // volumeLabel
            // 
            this.volumeLabel.AutoSize = true;
            this.volumeLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.volumeLabel.Text = "数量";
            this.volumeLabel.Name = "volumeLabel";
            this.volumeLabel.TabIndex = 8;
            // 
            // volumeNumericUpDown
            // 
            this.volumeNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.volumeNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.volumeNumericUpDown.Size = new System.Drawing.Size(90, 21);
            this.volumeNumericUpDown.Name = "volumeNumericUpDown";
            this.volumeNumericUpDown.TabIndex = 9;
            // 
            // insertOrderButton
            // 
            this.insertOrderButton.Size = new System.Drawing.Size(80, 25);
            this.insertOrderButton.Text = "下单";
            this.insertOrderButton.UseVisualStyleBackColor = true;
            this.insertOrderButton.Click += new System.EventHandler(this.InsertOrderClick);
            this.insertOrderButton.Name = "insertOrderButton";
            this.insertOrderButton.TabIndex = 10;
            // 
            // instrumentTabPage
            // 
            this.instrumentTabPage.Controls.Add(this.instrumentDataGridView);
            this.instrumentTabPage.Text = "合约";
            this.instrumentTabPage.UseVisualStyleBackColor = true;
            this.instrumentTabPage.Name = "instrumentTabPage";
            this.instrumentTabPage.TabIndex = 0;
            // 
            // instrumentDataGridView
            // 
            this.instrumentDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instrumentDataGridView.Name = "instrumentDataGridView";
            this.instrumentDataGridView.TabIndex = 0;
            // 
            // orderTabPage
            // 
            this.orderTabPage.Controls.Add(this.orderDataGridView);
            this.orderTabPage.Text = "委托";
            this.orderTabPage.UseVisualStyleBackColor = true;
            this.orderTabPage.Name = "orderTabPage";
            this.orderTabPage.TabIndex = 1;
            // 
            // orderDataGridView
            // 
            this.orderDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridColumnHeaderMouseClick);
            this.orderDataGridView.Name = "orderDataGridView";
            this.orderDataGridView.TabIndex = 0;
            // 
            // unTradedTabPage
            // 
            this.unTradedTabPage.Controls.Add(this.unTradedDataGridView);
            this.unTradedTabPage.Controls.Add(this.unTradedPanel);
            this.unTradedTabPage.Text = "未成交";
            this.unTradedTabPage.UseVisualStyleBackColor = true;
            this.unTradedTabPage.Name = "unTradedTabPage";
            this.unTradedTabPage.TabIndex = 2;
            // 
            // unTradedDataGridView
            // 
            this.unTradedDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unTradedDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridColumnHeaderMouseClick);
            this.unTradedDataGridView.Name = "unTradedDataGridView";
            this.unTradedDataGridView.TabIndex = 0;
            // 
            // unTradedPanel
            // 
            this.unTradedPanel.Controls.Add(this.cancelOrderButton);
            this.unTradedPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.unTradedPanel.Size = new System.Drawing.Size(1200, 32);
            this.unTradedPanel.Name = "unTradedPanel";
            this.unTradedPanel.TabIndex = 1;
            // 
            // cancelOrderButton
            // 
            this.cancelOrderButton.Size = new System.Drawing.Size(80, 25);
            this.cancelOrderButton.Text = "撤单";
            this.cancelOrderButton.UseVisualStyleBackColor = true;
            this.cancelOrderButton.Click += new System.EventHandler(this.CancelOrderClick);
            this.cancelOrderButton.Name = "cancelOrderButton";
            this.cancelOrderButton.TabIndex = 0;
            // 
            // tradeTabPage
            // 
            this.tradeTabPage.Controls.Add(this.tradeDataGridView);
            this.tradeTabPage.Controls.Add(this.tradePanel);
            this.tradeTabPage.Text = "成交";
            this.tradeTabPage.UseVisualStyleBackColor = true;
            this.tradeTabPage.Name = "tradeTabPage";
            this.tradeTabPage.TabIndex = 3;
            // 
            // tradeDataGridView
            // 
            this.tradeDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradeDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridColumnHeaderMouseClick);
            this.tradeDataGridView.Name = "tradeDataGridView";
            this.tradeDataGridView.TabIndex = 0;
            // 
            // tradePanel
            // 
            this.tradePanel.Controls.Add(this.exportTradeButton);
            this.tradePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tradePanel.Size = new System.Drawing.Size(1200, 32);
            this.tradePanel.Name = "tradePanel";
            this.tradePanel.TabIndex = 1;
            // 
            // exportTradeButton
            // 
            this.exportTradeButton.Size = new System.Drawing.Size(80, 25);
            this.exportTradeButton.Text = "导出成交";
            this.exportTradeButton.UseVisualStyleBackColor = true;
            this.exportTradeButton.Click += new System.EventHandler(this.ExportTradeClick);
            this.exportTradeButton.Name = "exportTradeButton";
            this.exportTradeButton.TabIndex = 0;
            // 
            // positionTabPage
            // 
            this.positionTabPage.Controls.Add(this.positionDataGridView);
            this.positionTabPage.Controls.Add(this.positionPanel);
            this.positionTabPage.Text = "持仓";
            this.positionTabPage.UseVisualStyleBackColor = true;
            this.positionTabPage.Name = "positionTabPage";
            this.positionTabPage.TabIndex = 4;
            // 
            // positionDataGridView
            // 
            this.positionDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionDataGridView.Name = "positionDataGridView";
            this.positionDataGridView.TabIndex = 0;
            // 
            // positionPanel
            // 
            this.positionPanel.Controls.Add(this.execButton);
            this.positionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.positionPanel.Size = new System.Drawing.Size(1200, 32);
            this.positionPanel.Name = "positionPanel";
            this.positionPanel.TabIndex = 1;
            // 
            // execButton
            // 
            this.execButton.Size = new System.Drawing.Size(80, 25);
            this.execButton.Text = "行权";
            this.execButton.UseVisualStyleBackColor = true;
            this.execButton.Click += new System.EventHandler(this.ExecClick);
            this.execButton.Name = "execButton";
            this.execButton.TabIndex = 0;
            // 
            // positionDetailTabPage
            // 
            this.positionDetailTabPage.Controls.Add(this.positionDetailDataGridView);
            this.positionDetailTabPage.Text = "持仓明细";
            this.positionDetailTabPage.UseVisualStyleBackColor = true;
            this.positionDetailTabPage.Name = "positionDetailTabPage";
            this.positionDetailTabPage.TabIndex = 5;
            // 
            // positionDetailDataGridView
            // 
            this.positionDetailDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.positionDetailDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridColumnHeaderMouseClick);
            this.positionDetailDataGridView.Name = "positionDetailDataGridView";
            this.positionDetailDataGridView.TabIndex = 0;
            // 
            // combPositionTabPage
            // 
            this.combPositionTabPage.Controls.Add(this.combPositionDataGridView);
            this.combPositionTabPage.Text = "组合持仓";
            this.combPositionTabPage.UseVisualStyleBackColor = true;
            this.combPositionTabPage.Name = "combPositionTabPage";
            this.combPositionTabPage.TabIndex = 6;
            // 
            // combPositionDataGridView
            // 
            this.combPositionDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combPositionDataGridView.Name = "combPositionDataGridView";
            this.combPositionDataGridView.TabIndex = 0;
            // 
            // optionExecOrderTabPage
            // 
            this.optionExecOrderTabPage.Controls.Add(this.optionExecOrderDataGridView);
            this.optionExecOrderTabPage.Controls.Add(this.optionExecOrderPanel);
            this.optionExecOrderTabPage.Text = "行权";
            this.optionExecOrderTabPage.UseVisualStyleBackColor = true;
            this.optionExecOrderTabPage.Name = "optionExecOrderTabPage";
            this.optionExecOrderTabPage.TabIndex = 7;
            // 
            // optionExecOrderDataGridView
            // 
            this.optionExecOrderDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionExecOrderDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridColumnHeaderMouseClick);
            this.optionExecOrderDataGridView.Name = "optionExecOrderDataGridView";
            this.optionExecOrderDataGridView.TabIndex = 0;
            // 
            // optionExecOrderPanel
            // 
            this.optionExecOrderPanel.Controls.Add(this.cancelExecButton);
            this.optionExecOrderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionExecOrderPanel.Size = new System.Drawing.Size(1200, 32);
            this.optionExecOrderPanel.Name = "optionExecOrderPanel";
            this.optionExecOrderPanel.TabIndex = 1;
            // 
            // cancelExecButton
            // 
            this.cancelExecButton.Size = new System.Drawing.Size(80, 25);
            this.cancelExecButton.Text = "撤销行权";
            this.cancelExecButton.UseVisualStyleBackColor = true;
            this.cancelExecButton.Click += new System.EventHandler(this.CancelExecClick);
            this.cancelExecButton.Name = "cancelExecButton";
            this.cancelExecButton.TabIndex = 0;
            // 
            // quoteTabPage
            // 
            this.quoteTabPage.Controls.Add(this.quoteDataGridView);
            this.quoteTabPage.Controls.Add(this.quotePanel);
            this.quoteTabPage.Text = "报价";
            this.quoteTabPage.UseVisualStyleBackColor = true;
            this.quoteTabPage.Name = "quoteTabPage";
            this.quoteTabPage.TabIndex = 8;
            // 
            // quoteDataGridView
            // 
            this.quoteDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quoteDataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GridColumnHeaderMouseClick);
            this.quoteDataGridView.Name = "quoteDataGridView";
            this.quoteDataGridView.TabIndex = 0;
            // 
            // quotePanel
            // 
            this.quotePanel.Controls.Add(this.quoteInstrumentLabel);
            this.quotePanel.Controls.Add(this.quoteInstrumentComboBox);
            this.quotePanel.Controls.Add(this.bidPriceLabel);
            this.quotePanel.Controls.Add(this.bidPriceNumericUpDown);
            this.quotePanel.Controls.Add(this.bidVolumeLabel);
            this.quotePanel.Controls.Add(this.bidVolumeNumericUpDown);
            this.quotePanel.Controls.Add(this.bidOffsetLabel);
            this.quotePanel.Controls.Add(this.bidOffsetComboBox);
            this.quotePanel.Controls.Add(this.askPriceLabel);
            this.quotePanel.Controls.Add(this.askPriceNumericUpDown);
            this.quotePanel.Controls.Add(this.askVolumeLabel);
            this.quotePanel.Controls.Add(this.askVolumeNumericUpDown);
            this.quotePanel.Controls.Add(this.askOffsetLabel);
            this.quotePanel.Controls.Add(this.askOffsetComboBox);
            this.quotePanel.Controls.Add(this.insertQuoteButton);
            this.quotePanel.Controls.Add(this.cancelQuoteButton);
            this.quotePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.quotePanel.Size = new System.Drawing.Size(1200, 32);
            this.quotePanel.Name = "quotePanel";
            this.quotePanel.TabIndex = 1;
            // 
            // quoteInstrumentLabel
            // 
            this.quoteInstrumentLabel.AutoSize = true;
            this.quoteInstrumentLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.quoteInstrumentLabel.Text = "合约";
            this.quoteInstrumentLabel.Name = "quoteInstrumentLabel";
            this.quoteInstrumentLabel.TabIndex = 0;
            // 
            // quoteInstrumentComboBox
            // 
            this.quoteInstrumentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quoteInstrumentComboBox.Size = new System.Drawing.Size(110, 20);
            this.quoteInstrumentComboBox.Name = "quoteInstrumentComboBox";
            this.quoteInstrumentComboBox.TabIndex = 1;
            // 
            // bidPriceLabel
            // 
            this.bidPriceLabel.AutoSize = true;
            this.bidPriceLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.bidPriceLabel.Text = "买价";
            this.bidPriceLabel.Name = "bidPriceLabel";
            this.bidPriceLabel.TabIndex = 2;
            // 
            // bidPriceNumericUpDown
            // 
            this.bidPriceNumericUpDown.DecimalPlaces = 2;
            this.bidPriceNumericUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.bidPriceNumericUpDown.Size = new System.Drawing.Size(90, 21);
            this.bidPriceNumericUpDown.Name = "bidPriceNumericUpDown";
            this.bidPriceNumericUpDown.TabIndex = 3;
            // 
            // bidVolumeLabel
            // 
            this.bidVolumeLabel.AutoSize = true;
            this.bidVolumeLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.bidVolumeLabel.Text = "买量";
            this.bidVolumeLabel.Name = "bidVolumeLabel";
            this.bidVolumeLabel.TabIndex = 4;
            // 
            // bidVolumeNumericUpDown
            // 
            this.bidVolumeNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.bidVolumeNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.bidVolumeNumericUpDown.Size = new System.Drawing.Size(90, 21);
            this.bidVolumeNumericUpDown.Name = "bidVolumeNumericUpDown";
            this.bidVolumeNumericUpDown.TabIndex = 5;
            // 
            // bidOffsetLabel
            // 
            this.bidOffsetLabel.AutoSize = true;
            this.bidOffsetLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.bidOffsetLabel.Text = "买开平";
            this.bidOffsetLabel.Name = "bidOffsetLabel";
            this.bidOffsetLabel.TabIndex = 6;
            // 
            // bidOffsetComboBox
            // 
            this.bidOffsetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.bidOffsetComboBox.Size = new System.Drawing.Size(60, 20);
            this.bidOffsetComboBox.Name = "bidOffsetComboBox";
            this.bidOffsetComboBox.TabIndex = 7;
            // 
            // askPriceLabel
            // 
            this.askPriceLabel.AutoSize = true;
            this.askPriceLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.askPriceLabel.Text = "卖价";
            this.askPriceLabel.Name = "askPriceLabel";
            this.askPriceLabel.TabIndex = 8;
            // 
            // askPriceNumericUpDown
            // 
            this.askPriceNumericUpDown.DecimalPlaces = 2;
            this.askPriceNumericUpDown.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.askPriceNumericUpDown.Size = new System.Drawing.Size(90, 21);
            this.askPriceNumericUpDown.Name = "askPriceNumericUpDown";
            this.askPriceNumericUpDown.TabIndex = 9;
            // 
            // askVolumeLabel
            // 
            this.askVolumeLabel.AutoSize = true;
            this.askVolumeLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.askVolumeLabel.Text = "卖量";
            this.askVolumeLabel.Name = "askVolumeLabel";
            this.askVolumeLabel.TabIndex = 10;
            // 
            // askVolumeNumericUpDown
            // 
            this.askVolumeNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.askVolumeNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.askVolumeNumericUpDown.Size = new System.Drawing.Size(90, 21);
            this.askVolumeNumericUpDown.Name = "askVolumeNumericUpDown";
            this.askVolumeNumericUpDown.TabIndex = 11;
            // 
            // askOffsetLabel
            // 
            this.askOffsetLabel.AutoSize = true;
            this.askOffsetLabel.Margin = new System.Windows.Forms.Padding(6, 8, 0, 0);
            this.askOffsetLabel.Text = "卖开平";
            this.askOffsetLabel.Name = "askOffsetLabel";
            this.askOffsetLabel.TabIndex = 12;
            // 
            // askOffsetComboBox
            // 
            this.askOffsetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.askOffsetComboBox.Size = new System.Drawing.Size(60, 20);
            this.askOffsetComboBox.Name = "askOffsetComboBox";
            this.askOffsetComboBox.TabIndex = 13;
            // 
            // insertQuoteButton
            // 
            this.insertQuoteButton.Size = new System.Drawing.Size(80, 25);
            this.insertQuoteButton.Text = "报价";
            this.insertQuoteButton.UseVisualStyleBackColor = true;
            this.insertQuoteButton.Click += new System.EventHandler(this.InsertQuoteClick);
            this.insertQuoteButton.Name = "insertQuoteButton";
            this.insertQuoteButton.TabIndex = 14;
            // 
            // cancelQuoteButton
            // 
            this.cancelQuoteButton.Size = new System.Drawing.Size(80, 25);
            this.cancelQuoteButton.Text = "撤销报价";
            this.cancelQuoteButton.UseVisualStyleBackColor = true;
            this.cancelQuoteButton.Click += new System.EventHandler(this.CancelQuoteClick);
            this.cancelQuoteButton.Name = "cancelQuoteButton";
            this.cancelQuoteButton.TabIndex = 15;
            // 
            // syncTimer
            // 
            this.syncTimer.Interval = 200;
            this.syncTimer.Tick += new System.EventHandler(this.SyncTimerTick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.orderPanel);
            this.Controls.Add(this.accountPanel);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CALVOVIA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormClosing);
            this.Load += new System.EventHandler(this.MainFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.priceNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instrumentDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unTradedDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradeDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionDetailDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combPositionDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionExecOrderDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quoteDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bidPriceNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bidVolumeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.askPriceNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.askVolumeNumericUpDown)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.orderPanel.ResumeLayout(false);
            this.orderPanel.PerformLayout();
            this.accountPanel.ResumeLayout(false);
            this.accountPanel.PerformLayout();
            this.instrumentTabPage.ResumeLayout(false);
            this.orderTabPage.ResumeLayout(false);
            this.unTradedTabPage.ResumeLayout(false);
            this.unTradedPanel.ResumeLayout(false);
            this.unTradedPanel.PerformLayout();
            this.tradeTabPage.ResumeLayout(false);
            this.tradePanel.ResumeLayout(false);
            this.tradePanel.PerformLayout();
            this.positionTabPage.ResumeLayout(false);
            this.positionPanel.ResumeLayout(false);
            this.positionPanel.PerformLayout();
            this.positionDetailTabPage.ResumeLayout(false);
            this.combPositionTabPage.ResumeLayout(false);
            this.optionExecOrderTabPage.ResumeLayout(false);
            this.optionExecOrderPanel.ResumeLayout(false);
            this.optionExecOrderPanel.PerformLayout();
            this.quoteTabPage.ResumeLayout(false);
            this.quotePanel.ResumeLayout(false);
            this.quotePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.FlowLayoutPanel orderPanel;
        private System.Windows.Forms.FlowLayoutPanel accountPanel;
        private System.Windows.Forms.Button accountButton;
        private System.Windows.Forms.Label tradingDayLabel;
        private System.Windows.Forms.Label instrumentLabel;
        private System.Windows.Forms.ComboBox instrumentComboBox;
        private System.Windows.Forms.Label directionLabel;
        private System.Windows.Forms.ComboBox directionComboBox;
        private System.Windows.Forms.Label offsetLabel;
        private System.Windows.Forms.ComboBox offsetComboBox;
        private System.Windows.Forms.Label priceLabel;
        private System.Windows.Forms.NumericUpDown priceNumericUpDown;
        private System.Windows.Forms.Label volumeLabel;
        private System.Windows.Forms.NumericUpDown volumeNumericUpDown;
        private System.Windows.Forms.Button insertOrderButton;
        private System.Windows.Forms.TabPage instrumentTabPage;
        private System.Windows.Forms.DataGridView instrumentDataGridView;
        private System.Windows.Forms.TabPage orderTabPage;
        private System.Windows.Forms.DataGridView orderDataGridView;
        private System.Windows.Forms.TabPage unTradedTabPage;
        private System.Windows.Forms.DataGridView unTradedDataGridView;
        private System.Windows.Forms.FlowLayoutPanel unTradedPanel;
        private System.Windows.Forms.Button cancelOrderButton;
        private System.Windows.Forms.TabPage tradeTabPage;
        private System.Windows.Forms.DataGridView tradeDataGridView;
        private System.Windows.Forms.FlowLayoutPanel tradePanel;
        private System.Windows.Forms.Button exportTradeButton;
        private System.Windows.Forms.TabPage positionTabPage;
        private System.Windows.Forms.DataGridView positionDataGridView;
        private System.Windows.Forms.FlowLayoutPanel positionPanel;
        private System.Windows.Forms.Button execButton;
        private System.Windows.Forms.TabPage positionDetailTabPage;
        private System.Windows.Forms.DataGridView positionDetailDataGridView;
        private System.Windows.Forms.TabPage combPositionTabPage;
        private System.Windows.Forms.DataGridView combPositionDataGridView;
        private System.Windows.Forms.TabPage optionExecOrderTabPage;
        private System.Windows.Forms.DataGridView optionExecOrderDataGridView;
        private System.Windows.Forms.FlowLayoutPanel optionExecOrderPanel;
        private System.Windows.Forms.Button cancelExecButton;
        private System.Windows.Forms.TabPage quoteTabPage;
        private System.Windows.Forms.DataGridView quoteDataGridView;
        private System.Windows.Forms.FlowLayoutPanel quotePanel;
        private System.Windows.Forms.Label quoteInstrumentLabel;
        private System.Windows.Forms.ComboBox quoteInstrumentComboBox;
        private System.Windows.Forms.Label bidPriceLabel;
        private System.Windows.Forms.NumericUpDown bidPriceNumericUpDown;
        private System.Windows.Forms.Label bidVolumeLabel;
        private System.Windows.Forms.NumericUpDown bidVolumeNumericUpDown;
        private System.Windows.Forms.Label bidOffsetLabel;
        private System.Windows.Forms.ComboBox bidOffsetComboBox;
        private System.Windows.Forms.Label askPriceLabel;
        private System.Windows.Forms.NumericUpDown askPriceNumericUpDown;
        private System.Windows.Forms.Label askVolumeLabel;
        private System.Windows.Forms.NumericUpDown askVolumeNumericUpDown;
        private System.Windows.Forms.Label askOffsetLabel;
        private System.Windows.Forms.ComboBox askOffsetComboBox;
        private System.Windows.Forms.Button insertQuoteButton;
        private System.Windows.Forms.Button cancelQuoteButton;
        private System.Windows.Forms.Timer syncTimer;
    }
}
