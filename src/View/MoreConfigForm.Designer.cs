namespace CALVOVIA.View
{
    partial class MoreConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MoreConfigForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.authCodeTextBox = new System.Windows.Forms.TextBox();
            this.appIDLabel = new System.Windows.Forms.Label();
            this.authCodeLabel = new System.Windows.Forms.Label();
            this.queryServerIpLabel = new System.Windows.Forms.Label();
            this.queryServerPortLabel = new System.Windows.Forms.Label();
            this.tradeServerIpLabel = new System.Windows.Forms.Label();
            this.traderServerPortLabel = new System.Windows.Forms.Label();
            this.appIDTextBox = new System.Windows.Forms.TextBox();
            this.queryServerPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.tradeServerPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.queryServerIpTextBox = new System.Windows.Forms.TextBox();
            this.tradeServerIpTextBox = new System.Windows.Forms.TextBox();
            this.setDefaultMoreConfigButton = new System.Windows.Forms.Button();
            this.submitButton = new System.Windows.Forms.Button();
            this.warmIntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.mdServerIpTextBox = new System.Windows.Forms.TextBox();
            this.mdServerPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.warmIntervalLabel = new System.Windows.Forms.Label();
            this.mdServerIpLabel = new System.Windows.Forms.Label();
            this.mdServerPortLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queryServerPortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradeServerPortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warmIntervalNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdServerPortNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.warmIntervalLabel, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.authCodeTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.appIDLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.authCodeLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.queryServerIpLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.queryServerPortLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tradeServerIpLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.traderServerPortLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.appIDTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.queryServerPortNumericUpDown, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tradeServerPortNumericUpDown, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.queryServerIpTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tradeServerIpTextBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.warmIntervalNumericUpDown, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.mdServerIpTextBox, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.mdServerPortNumericUpDown, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.mdServerIpLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.mdServerPortLabel, 0, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 20);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.84734F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.76908F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(268, 303);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // authCodeTextBox
            // 
            this.authCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.authCodeTextBox.Location = new System.Drawing.Point(136, 37);
            this.authCodeTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.authCodeTextBox.Name = "authCodeTextBox";
            this.authCodeTextBox.Size = new System.Drawing.Size(130, 21);
            this.authCodeTextBox.TabIndex = 10;
            this.authCodeTextBox.Text = "1234";
            // 
            // appIDLabel
            // 
            this.appIDLabel.AutoSize = true;
            this.appIDLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appIDLabel.Location = new System.Drawing.Point(2, 0);
            this.appIDLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.appIDLabel.Name = "appIDLabel";
            this.appIDLabel.Size = new System.Drawing.Size(130, 32);
            this.appIDLabel.TabIndex = 0;
            this.appIDLabel.Text = "APP_ID";
            this.appIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // authCodeLabel
            // 
            this.authCodeLabel.AutoSize = true;
            this.authCodeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authCodeLabel.Location = new System.Drawing.Point(2, 32);
            this.authCodeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.authCodeLabel.Name = "authCodeLabel";
            this.authCodeLabel.Size = new System.Drawing.Size(130, 32);
            this.authCodeLabel.TabIndex = 1;
            this.authCodeLabel.Text = "AUTH_CODE";
            this.authCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // queryServerIpLabel
            // 
            this.queryServerIpLabel.AutoSize = true;
            this.queryServerIpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryServerIpLabel.Location = new System.Drawing.Point(2, 64);
            this.queryServerIpLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.queryServerIpLabel.Name = "queryServerIpLabel";
            this.queryServerIpLabel.Size = new System.Drawing.Size(130, 32);
            this.queryServerIpLabel.TabIndex = 2;
            this.queryServerIpLabel.Text = "QUERY_SERVER_IP";
            this.queryServerIpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // queryServerPortLabel
            // 
            this.queryServerPortLabel.AutoSize = true;
            this.queryServerPortLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryServerPortLabel.Location = new System.Drawing.Point(2, 96);
            this.queryServerPortLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.queryServerPortLabel.Name = "queryServerPortLabel";
            this.queryServerPortLabel.Size = new System.Drawing.Size(130, 32);
            this.queryServerPortLabel.TabIndex = 3;
            this.queryServerPortLabel.Text = "QUERY_SERVER_PORT";
            this.queryServerPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tradeServerIpLabel
            // 
            this.tradeServerIpLabel.AutoSize = true;
            this.tradeServerIpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradeServerIpLabel.Location = new System.Drawing.Point(2, 128);
            this.tradeServerIpLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tradeServerIpLabel.Name = "tradeServerIpLabel";
            this.tradeServerIpLabel.Size = new System.Drawing.Size(130, 32);
            this.tradeServerIpLabel.TabIndex = 4;
            this.tradeServerIpLabel.Text = "TRADE_SERVER_IP";
            this.tradeServerIpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // traderServerPortLabel
            // 
            this.traderServerPortLabel.AutoSize = true;
            this.traderServerPortLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.traderServerPortLabel.Location = new System.Drawing.Point(2, 160);
            this.traderServerPortLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.traderServerPortLabel.Name = "traderServerPortLabel";
            this.traderServerPortLabel.Size = new System.Drawing.Size(130, 41);
            this.traderServerPortLabel.TabIndex = 5;
            this.traderServerPortLabel.Text = "TRADE_SERVER_PORT";
            this.traderServerPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // appIDTextBox
            // 
            this.appIDTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.appIDTextBox.Location = new System.Drawing.Point(136, 5);
            this.appIDTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.appIDTextBox.Name = "appIDTextBox";
            this.appIDTextBox.Size = new System.Drawing.Size(130, 21);
            this.appIDTextBox.TabIndex = 9;
            this.appIDTextBox.Text = "1234";
            // 
            // queryServerPortNumericUpDown
            // 
            this.queryServerPortNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.queryServerPortNumericUpDown.Location = new System.Drawing.Point(136, 101);
            this.queryServerPortNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.queryServerPortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.queryServerPortNumericUpDown.Name = "queryServerPortNumericUpDown";
            this.queryServerPortNumericUpDown.Size = new System.Drawing.Size(130, 21);
            this.queryServerPortNumericUpDown.TabIndex = 12;
            this.queryServerPortNumericUpDown.Value = new decimal(new int[] {
            33333,
            0,
            0,
            0});
            // 
            // tradeServerPortNumericUpDown
            // 
            this.tradeServerPortNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tradeServerPortNumericUpDown.Location = new System.Drawing.Point(136, 170);
            this.tradeServerPortNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.tradeServerPortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.tradeServerPortNumericUpDown.Name = "tradeServerPortNumericUpDown";
            this.tradeServerPortNumericUpDown.Size = new System.Drawing.Size(130, 21);
            this.tradeServerPortNumericUpDown.TabIndex = 14;
            this.tradeServerPortNumericUpDown.Value = new decimal(new int[] {
            62000,
            0,
            0,
            0});
            // 
            // queryServerIpTextBox
            // 
            this.queryServerIpTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.queryServerIpTextBox.Location = new System.Drawing.Point(136, 69);
            this.queryServerIpTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.queryServerIpTextBox.Name = "queryServerIpTextBox";
            this.queryServerIpTextBox.Size = new System.Drawing.Size(130, 21);
            this.queryServerIpTextBox.TabIndex = 11;
            this.queryServerIpTextBox.Text = "192.168.4.63";
            // 
            // tradeServerIpTextBox
            // 
            this.tradeServerIpTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tradeServerIpTextBox.Location = new System.Drawing.Point(136, 133);
            this.tradeServerIpTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.tradeServerIpTextBox.Name = "tradeServerIpTextBox";
            this.tradeServerIpTextBox.Size = new System.Drawing.Size(130, 21);
            this.tradeServerIpTextBox.TabIndex = 13;
            this.tradeServerIpTextBox.Text = "192.168.4.63";
            // 
            // setDefaultMoreConfigButton
            // 
            this.setDefaultMoreConfigButton.Location = new System.Drawing.Point(29, 356);
            this.setDefaultMoreConfigButton.Margin = new System.Windows.Forms.Padding(2);
            this.setDefaultMoreConfigButton.Name = "setDefaultMoreConfigButton";
            this.setDefaultMoreConfigButton.Size = new System.Drawing.Size(75, 25);
            this.setDefaultMoreConfigButton.TabIndex = 3;
            this.setDefaultMoreConfigButton.Text = "恢复默认";
            this.setDefaultMoreConfigButton.UseVisualStyleBackColor = true;
            this.setDefaultMoreConfigButton.Click += new System.EventHandler(this.DefaultMoreConfigClick);
            // 
            // submitButton
            // 
            this.submitButton.Location = new System.Drawing.Point(174, 356);
            this.submitButton.Margin = new System.Windows.Forms.Padding(2);
            this.submitButton.Name = "submitButton";
            this.submitButton.Size = new System.Drawing.Size(75, 25);
            this.submitButton.TabIndex = 4;
            this.submitButton.Text = "确认";
            this.submitButton.UseVisualStyleBackColor = true;
            this.submitButton.Click += new System.EventHandler(this.ConfirmClick);
            // 
            // warmIntervalNumericUpDown
            // 
            this.warmIntervalNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.warmIntervalNumericUpDown.Location = new System.Drawing.Point(136, 273);
            this.warmIntervalNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.warmIntervalNumericUpDown.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.warmIntervalNumericUpDown.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.warmIntervalNumericUpDown.Name = "warmIntervalNumericUpDown";
            this.warmIntervalNumericUpDown.Size = new System.Drawing.Size(130, 21);
            this.warmIntervalNumericUpDown.TabIndex = 17;
            this.warmIntervalNumericUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // mdServerIpTextBox
            // 
            this.mdServerIpTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mdServerIpTextBox.Location = new System.Drawing.Point(136, 206);
            this.mdServerIpTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.mdServerIpTextBox.Name = "mdServerIpTextBox";
            this.mdServerIpTextBox.Size = new System.Drawing.Size(130, 21);
            this.mdServerIpTextBox.TabIndex = 15;
            this.mdServerIpTextBox.Text = "192.168.4.63";
            // 
            // mdServerPortNumericUpDown
            // 
            this.mdServerPortNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mdServerPortNumericUpDown.Location = new System.Drawing.Point(136, 238);
            this.mdServerPortNumericUpDown.Margin = new System.Windows.Forms.Padding(2);
            this.mdServerPortNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.mdServerPortNumericUpDown.Name = "mdServerPortNumericUpDown";
            this.mdServerPortNumericUpDown.Size = new System.Drawing.Size(130, 21);
            this.mdServerPortNumericUpDown.TabIndex = 16;
            this.mdServerPortNumericUpDown.Value = new decimal(new int[] {
            62000,
            0,
            0,
            0});
            // 
            // warmIntervalLabel
            // 
            this.warmIntervalLabel.AutoSize = true;
            this.warmIntervalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warmIntervalLabel.Location = new System.Drawing.Point(2, 265);
            this.warmIntervalLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.warmIntervalLabel.Name = "warmIntervalLabel";
            this.warmIntervalLabel.Size = new System.Drawing.Size(130, 38);
            this.warmIntervalLabel.TabIndex = 18;
            this.warmIntervalLabel.Text = "WARM_INTERVAL";
            this.warmIntervalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mdServerIpLabel
            // 
            this.mdServerIpLabel.AutoSize = true;
            this.mdServerIpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdServerIpLabel.Location = new System.Drawing.Point(3, 201);
            this.mdServerIpLabel.Name = "mdServerIpLabel";
            this.mdServerIpLabel.Size = new System.Drawing.Size(128, 32);
            this.mdServerIpLabel.TabIndex = 6;
            this.mdServerIpLabel.Text = "MD_SERVER_IP";
            this.mdServerIpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mdServerPortLabel
            // 
            this.mdServerPortLabel.AutoSize = true;
            this.mdServerPortLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdServerPortLabel.Location = new System.Drawing.Point(3, 233);
            this.mdServerPortLabel.Name = "mdServerPortLabel";
            this.mdServerPortLabel.Size = new System.Drawing.Size(128, 32);
            this.mdServerPortLabel.TabIndex = 7;
            this.mdServerPortLabel.Text = "MD_SERVER_PORT";
            this.mdServerPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MoreConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 392);
            this.Controls.Add(this.submitButton);
            this.Controls.Add(this.setDefaultMoreConfigButton);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoreConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更多设置";
            this.Load += new System.EventHandler(this.MoreConfigViewLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MoreConfigViewClosed);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.queryServerPortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tradeServerPortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warmIntervalNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mdServerPortNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label appIDLabel;
        private System.Windows.Forms.Label authCodeLabel;
        private System.Windows.Forms.Label queryServerIpLabel;
        private System.Windows.Forms.Label queryServerPortLabel;
        private System.Windows.Forms.Label tradeServerIpLabel;
        private System.Windows.Forms.Label traderServerPortLabel;
        private System.Windows.Forms.TextBox appIDTextBox;
        private System.Windows.Forms.TextBox authCodeTextBox;
        private System.Windows.Forms.Button setDefaultMoreConfigButton;
        private System.Windows.Forms.NumericUpDown queryServerPortNumericUpDown;
        private System.Windows.Forms.NumericUpDown tradeServerPortNumericUpDown;
        private System.Windows.Forms.TextBox queryServerIpTextBox;
        private System.Windows.Forms.TextBox tradeServerIpTextBox;
        private System.Windows.Forms.Button submitButton;
        private System.Windows.Forms.NumericUpDown warmIntervalNumericUpDown;
        private System.Windows.Forms.TextBox mdServerIpTextBox;
        private System.Windows.Forms.NumericUpDown mdServerPortNumericUpDown;
        private System.Windows.Forms.Label warmIntervalLabel;
        private System.Windows.Forms.Label mdServerIpLabel;
        private System.Windows.Forms.Label mdServerPortLabel;
    }
}
