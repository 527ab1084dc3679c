/*
 * Modal form for an option exercise request. The caller fills the read-only instrument box, caps
 * the volume, may hide the offset choices, and reads the results once the dialog closes. Only the
 * OK handler copies the radio button choices into IsSelfClose and OffsetFlag, and then sets
 * DialogResult to OK. Cancel, the Esc key through CancelButton, or closing the window leaves those
 * properties unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CALVOVIA.View
{
    public class OptionExecMessageBox : System.Windows.Forms.Form
    {
        //操作标记
        public const byte CXTF_OF_Open = 0;
        /// <summary>
        /// Byte codes stored in OffsetFlag. This form only ever picks Close, CloseToday or
        /// CloseYesterday, and an OffsetFlag left untouched reads 0, which is the Open value.
        /// </summary>
        public const byte CXTF_OF_Close = 1;
        public const byte CXTF_OF_ForceClose = 2;
        public const byte CXTF_OF_CloseToday = 3;
        public const byte CXTF_OF_CloseYesterday = 4;
        public const byte CXTF_OF_Invalid = 0xFF;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label selfCloseLabel;
        private System.Windows.Forms.Label instLabelHeader;
        private System.Windows.Forms.Label volLabelHeader;
        private System.Windows.Forms.Panel selfClosePanel;
        private System.Windows.Forms.RadioButton yesRadioButton;
        private System.Windows.Forms.RadioButton noRadioButton;
        private System.Windows.Forms.TextBox instrumentTextBox;
        private System.Windows.Forms.NumericUpDown volumeNumericUpDown;

        //自对冲
        public bool IsSelfClose { get; set; }
        //买卖方向
        public byte Direction { get; set; }
        //开平标记
        public byte OffsetFlag { get; set; }

        private System.Windows.Forms.Label offsetFlagLabel;
        private System.Windows.Forms.Panel offsetFlagPanel;
        private System.Windows.Forms.RadioButton closeTodayRadioButton;
        private System.Windows.Forms.RadioButton closePreRadioButton;
        private System.Windows.Forms.RadioButton closeRadioButton;

        /// <summary>
        /// Hiding the offset row moves the self-close row up to y 84. offsetFlagPanel stays visible
        /// and overlaps that spot, so BringToFront lifts selfClosePanel above it. Hidden radio
        /// buttons keep their Checked state, so OK still reports the default CloseToday.
        /// </summary>
        public void SetOffsetFlagStatus(bool status)
        {
            offsetFlagLabel.Visible = status;
            closeTodayRadioButton.Visible = status;
            closePreRadioButton.Visible = status;
            closeRadioButton.Visible = status;

            if (!status)
            {
                selfCloseLabel.Location = new System.Drawing.Point(40, 84);
                selfClosePanel.Location = new System.Drawing.Point(124, 79);
                selfClosePanel.BringToFront();
            }
        }

        public OptionExecMessageBox()
        {
            //标记信息初始化
            InitializeComponent();
            // Matches yesRadioButton, which starts checked.
            IsSelfClose = true;
        }

        public void SetInstrument(string str)
        {
            instrumentTextBox.Text = str;
        }

        public string GetInstrument()
        {
            return instrumentTextBox.Text;
        }

        public void SetMaxVolume(int volume)
        {
            // Setting Maximum below the current Value lowers Value to match. For example,
            // SetMaxVolume(0) with the default Value 1 leaves Value at 0.
            volumeNumericUpDown.Maximum = volume;
        }

        public UInt32 GetVolume()
        {
            // CXTFExecOrder.volume is 32-bit and SetMaxVolume takes an int, so any allowed value fits.
            return decimal.ToUInt32(volumeNumericUpDown.Value);
        }

        private void okButtonClick(object sender, EventArgs e)
        {
            if (yesRadioButton.Checked)
            {
                IsSelfClose = true;
            }
            else
            {
                IsSelfClose = false;
            }

            // closeTodayRadioButton starts checked and clicking a radio button cannot uncheck the
            // whole group, so one of these branches runs.
            if (closeTodayRadioButton.Checked)
            {
                OffsetFlag = CXTF_OF_CloseToday;
            }
            else if (closePreRadioButton.Checked)
            {
                OffsetFlag = CXTF_OF_CloseYesterday;
            }
            else if (closeRadioButton.Checked)
            {
                OffsetFlag = CXTF_OF_Close;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void cancelButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }


        //界面代码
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

        #region 代码 生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selfCloseLabel = new System.Windows.Forms.Label();
            this.instLabelHeader = new System.Windows.Forms.Label();
            this.volLabelHeader = new System.Windows.Forms.Label();
            this.selfClosePanel = new System.Windows.Forms.Panel();
            this.noRadioButton = new System.Windows.Forms.RadioButton();
            this.yesRadioButton = new System.Windows.Forms.RadioButton();
            this.instrumentTextBox = new System.Windows.Forms.TextBox();
            this.volumeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.offsetFlagLabel = new System.Windows.Forms.Label();
            this.offsetFlagPanel = new System.Windows.Forms.Panel();
            this.closeRadioButton = new System.Windows.Forms.RadioButton();
            this.closePreRadioButton = new System.Windows.Forms.RadioButton();
            this.closeTodayRadioButton = new System.Windows.Forms.RadioButton();
            this.selfClosePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeNumericUpDown)).BeginInit();
            this.offsetFlagPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(42, 144);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButtonClick);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(167, 144);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButtonClick);
            // 
            // selfCloseLabel
            // 
            this.selfCloseLabel.AutoSize = true;
            this.selfCloseLabel.Location = new System.Drawing.Point(40, 114);
            this.selfCloseLabel.Name = "selfCloseLabel";
            this.selfCloseLabel.Size = new System.Drawing.Size(65, 12);
            this.selfCloseLabel.TabIndex = 2;
            this.selfCloseLabel.Text = "自对冲标记";
            // 
            // instLabelHeader
            // 
            this.instLabelHeader.AutoSize = true;
            this.instLabelHeader.Location = new System.Drawing.Point(40, 24);
            this.instLabelHeader.Name = "instLabelHeader";
            this.instLabelHeader.Size = new System.Drawing.Size(29, 12);
            this.instLabelHeader.TabIndex = 3;
            this.instLabelHeader.Text = "合约";
            // 
            // volLabelHeader
            // 
            this.volLabelHeader.AutoSize = true;
            this.volLabelHeader.Location = new System.Drawing.Point(40, 54);
            this.volLabelHeader.Name = "volLabelHeader";
            this.volLabelHeader.Size = new System.Drawing.Size(29, 12);
            this.volLabelHeader.TabIndex = 4;
            this.volLabelHeader.Text = "数量";
            // 
            // selfClosePanel
            // 
            this.selfClosePanel.BackColor = System.Drawing.SystemColors.Control;
            this.selfClosePanel.Controls.Add(this.noRadioButton);
            this.selfClosePanel.Controls.Add(this.yesRadioButton);
            this.selfClosePanel.Location = new System.Drawing.Point(124, 108);
            this.selfClosePanel.Name = "selfClosePanel";
            this.selfClosePanel.Size = new System.Drawing.Size(110, 23);
            this.selfClosePanel.TabIndex = 5;
            // 
            // noRadioButton
            // 
            this.noRadioButton.AutoSize = true;
            this.noRadioButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.noRadioButton.Location = new System.Drawing.Point(75, 0);
            this.noRadioButton.Name = "noRadioButton";
            this.noRadioButton.Size = new System.Drawing.Size(35, 23);
            this.noRadioButton.TabIndex = 1;
            this.noRadioButton.Text = "否";
            this.noRadioButton.UseVisualStyleBackColor = true;
            // 
            // yesRadioButton
            // 
            this.yesRadioButton.AutoSize = true;
            this.yesRadioButton.Checked = true;
            this.yesRadioButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.yesRadioButton.Location = new System.Drawing.Point(0, 0);
            this.yesRadioButton.Name = "yesRadioButton";
            this.yesRadioButton.Size = new System.Drawing.Size(35, 23);
            this.yesRadioButton.TabIndex = 0;
            this.yesRadioButton.TabStop = true;
            this.yesRadioButton.Text = "是";
            this.yesRadioButton.UseVisualStyleBackColor = true;
            // 
            // instrumentTextBox
            // 
            this.instrumentTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.instrumentTextBox.Location = new System.Drawing.Point(76, 20);
            this.instrumentTextBox.Name = "instrumentTextBox";
            this.instrumentTextBox.ReadOnly = true;
            this.instrumentTextBox.Size = new System.Drawing.Size(120, 21);
            this.instrumentTextBox.TabIndex = 8;
            // 
            // volumeNumericUpDown
            // 
            this.volumeNumericUpDown.BackColor = System.Drawing.SystemColors.Control;
            this.volumeNumericUpDown.Location = new System.Drawing.Point(76, 50);
            this.volumeNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.volumeNumericUpDown.Name = "volumeNumericUpDown";
            this.volumeNumericUpDown.Size = new System.Drawing.Size(120, 21);
            this.volumeNumericUpDown.TabIndex = 9;
            this.volumeNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // offsetFlagLabel
            // 
            this.offsetFlagLabel.AutoSize = true;
            this.offsetFlagLabel.Location = new System.Drawing.Point(40, 84);
            this.offsetFlagLabel.Name = "offsetFlagLabel";
            this.offsetFlagLabel.Size = new System.Drawing.Size(29, 12);
            this.offsetFlagLabel.TabIndex = 10;
            this.offsetFlagLabel.Text = "开平";
            // 
            // offsetFlagPanel
            // 
            this.offsetFlagPanel.Controls.Add(this.closeRadioButton);
            this.offsetFlagPanel.Controls.Add(this.closePreRadioButton);
            this.offsetFlagPanel.Controls.Add(this.closeTodayRadioButton);
            this.offsetFlagPanel.Location = new System.Drawing.Point(100, 79);
            this.offsetFlagPanel.Name = "offsetFlagPanel";
            this.offsetFlagPanel.Size = new System.Drawing.Size(172, 23);
            this.offsetFlagPanel.TabIndex = 11;
            // 
            // closeRadioButton
            // 
            this.closeRadioButton.AutoSize = true;
            this.closeRadioButton.Location = new System.Drawing.Point(121, 4);
            this.closeRadioButton.Name = "closeRadioButton";
            this.closeRadioButton.Size = new System.Drawing.Size(47, 16);
            this.closeRadioButton.TabIndex = 3;
            this.closeRadioButton.Text = "平仓";
            this.closeRadioButton.UseVisualStyleBackColor = true;
            // 
            // closePreRadioButton
            // 
            this.closePreRadioButton.AutoSize = true;
            this.closePreRadioButton.Location = new System.Drawing.Point(62, 4);
            this.closePreRadioButton.Name = "closePreRadioButton";
            this.closePreRadioButton.Size = new System.Drawing.Size(47, 16);
            this.closePreRadioButton.TabIndex = 2;
            this.closePreRadioButton.Text = "平昨";
            this.closePreRadioButton.UseVisualStyleBackColor = true;
            // 
            // closeTodayRadioButton
            // 
            this.closeTodayRadioButton.AutoSize = true;
            this.closeTodayRadioButton.Checked = true;
            this.closeTodayRadioButton.Location = new System.Drawing.Point(3, 4);
            this.closeTodayRadioButton.Name = "closeTodayRadioButton";
            this.closeTodayRadioButton.Size = new System.Drawing.Size(47, 16);
            this.closeTodayRadioButton.TabIndex = 1;
            this.closeTodayRadioButton.TabStop = true;
            this.closeTodayRadioButton.Text = "平今";
            this.closeTodayRadioButton.UseVisualStyleBackColor = true;
            // 
            // OptionExecMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 182);
            this.Controls.Add(this.offsetFlagPanel);
            this.Controls.Add(this.offsetFlagLabel);
            this.Controls.Add(this.volumeNumericUpDown);
            this.Controls.Add(this.instrumentTextBox);
            this.Controls.Add(this.selfClosePanel);
            this.Controls.Add(this.volLabelHeader);
            this.Controls.Add(this.instLabelHeader);
            this.Controls.Add(this.selfCloseLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionExecMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OptionExecMessageBox";
            this.selfClosePanel.ResumeLayout(false);
            this.selfClosePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeNumericUpDown)).EndInit();
            this.offsetFlagPanel.ResumeLayout(false);
            this.offsetFlagPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
