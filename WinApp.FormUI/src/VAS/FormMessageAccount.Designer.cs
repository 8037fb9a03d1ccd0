namespace WinApp.FormUI.VAS
{
    partial class FormMessageAccount
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gboxAccountInfo = new WinApp.Forms.IMGroupBox();
            this.labelBalance = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.linkLabel_Balance = new System.Windows.Forms.LinkLabel();
            this.imGroupBox2 = new WinApp.Forms.IMGroupBox();
            this.cbCountingConsumption = new System.Windows.Forms.CheckBox();
            this.cbAd2Gift = new System.Windows.Forms.CheckBox();
            this.cbCommodityConsumption = new System.Windows.Forms.CheckBox();
            this.cbQuickConsumption = new System.Windows.Forms.CheckBox();
            this.cbRechargeCounting = new System.Windows.Forms.CheckBox();
            this.cbRechargeMoney = new System.Windows.Forms.CheckBox();
            this.cbRegister = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonSave = new WinApp.Forms.IMButton();
            this.tbSerialPwd = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbSerialNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbEnableMessage = new System.Windows.Forms.CheckBox();
            this.eventLog1 = new System.Diagnostics.EventLog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.cbAd2Cash = new System.Windows.Forms.CheckBox();
            this.gboxAccountInfo.SuspendLayout();
            this.imGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            this.SuspendLayout();
            // 
            // gboxAccountInfo
            // 
            this.gboxAccountInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gboxAccountInfo.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.gboxAccountInfo.Controls.Add(this.labelBalance);
            this.gboxAccountInfo.Controls.Add(this.label12);
            this.gboxAccountInfo.Controls.Add(this.linkLabel_Balance);
            this.gboxAccountInfo.Location = new System.Drawing.Point(0, 271);
            this.gboxAccountInfo.Name = "gboxAccountInfo";
            this.gboxAccountInfo.Size = new System.Drawing.Size(658, 131);
            this.gboxAccountInfo.TabIndex = 52;
            this.gboxAccountInfo.TabStop = false;
            this.gboxAccountInfo.Text = "帐户余额";
            // 
            // labelBalance
            // 
            this.labelBalance.Location = new System.Drawing.Point(12, 32);
            this.labelBalance.Name = "labelBalance";
            this.labelBalance.Size = new System.Drawing.Size(203, 25);
            this.labelBalance.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Gray;
            this.label12.Location = new System.Drawing.Point(97, 96);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(269, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "(请及时充值,以免因余额不足造成短信发送失败!)";
            // 
            // linkLabel_Balance
            // 
            this.linkLabel_Balance.AutoSize = true;
            this.linkLabel_Balance.Enabled = false;
            this.linkLabel_Balance.Location = new System.Drawing.Point(10, 96);
            this.linkLabel_Balance.Name = "linkLabel_Balance";
            this.linkLabel_Balance.Size = new System.Drawing.Size(77, 12);
            this.linkLabel_Balance.TabIndex = 0;
            this.linkLabel_Balance.TabStop = true;
            this.linkLabel_Balance.Text = "查询账户余额";
            this.linkLabel_Balance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Balance_LinkClicked);
            // 
            // imGroupBox2
            // 
            this.imGroupBox2.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.imGroupBox2.Controls.Add(this.cbAd2Cash);
            this.imGroupBox2.Controls.Add(this.cbCountingConsumption);
            this.imGroupBox2.Controls.Add(this.cbAd2Gift);
            this.imGroupBox2.Controls.Add(this.cbCommodityConsumption);
            this.imGroupBox2.Controls.Add(this.cbQuickConsumption);
            this.imGroupBox2.Controls.Add(this.cbRechargeCounting);
            this.imGroupBox2.Controls.Add(this.cbRechargeMoney);
            this.imGroupBox2.Controls.Add(this.cbRegister);
            this.imGroupBox2.Controls.Add(this.label14);
            this.imGroupBox2.Controls.Add(this.buttonSave);
            this.imGroupBox2.Controls.Add(this.tbSerialPwd);
            this.imGroupBox2.Controls.Add(this.label21);
            this.imGroupBox2.Controls.Add(this.tbSerialNo);
            this.imGroupBox2.Controls.Add(this.label8);
            this.imGroupBox2.Controls.Add(this.cbEnableMessage);
            this.imGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.imGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.imGroupBox2.Name = "imGroupBox2";
            this.imGroupBox2.Size = new System.Drawing.Size(658, 265);
            this.imGroupBox2.TabIndex = 54;
            this.imGroupBox2.TabStop = false;
            this.imGroupBox2.Text = "账户设置";
            // 
            // cbCountingConsumption
            // 
            this.cbCountingConsumption.AutoSize = true;
            this.cbCountingConsumption.Location = new System.Drawing.Point(207, 189);
            this.cbCountingConsumption.Name = "cbCountingConsumption";
            this.cbCountingConsumption.Size = new System.Drawing.Size(72, 16);
            this.cbCountingConsumption.TabIndex = 67;
            this.cbCountingConsumption.Text = "计次消费";
            this.cbCountingConsumption.UseVisualStyleBackColor = true;
            // 
            // cbAd2Gift
            // 
            this.cbAd2Gift.AutoSize = true;
            this.cbAd2Gift.Location = new System.Drawing.Point(315, 189);
            this.cbAd2Gift.Name = "cbAd2Gift";
            this.cbAd2Gift.Size = new System.Drawing.Size(72, 16);
            this.cbAd2Gift.TabIndex = 66;
            this.cbAd2Gift.Text = "礼品兑换";
            this.cbAd2Gift.UseVisualStyleBackColor = true;
            // 
            // cbCommodityConsumption
            // 
            this.cbCommodityConsumption.AutoSize = true;
            this.cbCommodityConsumption.Location = new System.Drawing.Point(99, 189);
            this.cbCommodityConsumption.Name = "cbCommodityConsumption";
            this.cbCommodityConsumption.Size = new System.Drawing.Size(72, 16);
            this.cbCommodityConsumption.TabIndex = 65;
            this.cbCommodityConsumption.Text = "商品消费";
            this.cbCommodityConsumption.UseVisualStyleBackColor = true;
            // 
            // cbQuickConsumption
            // 
            this.cbQuickConsumption.AutoSize = true;
            this.cbQuickConsumption.Location = new System.Drawing.Point(423, 158);
            this.cbQuickConsumption.Name = "cbQuickConsumption";
            this.cbQuickConsumption.Size = new System.Drawing.Size(72, 16);
            this.cbQuickConsumption.TabIndex = 64;
            this.cbQuickConsumption.Text = "快速消费";
            this.cbQuickConsumption.UseVisualStyleBackColor = true;
            // 
            // cbRechargeCounting
            // 
            this.cbRechargeCounting.AutoSize = true;
            this.cbRechargeCounting.Location = new System.Drawing.Point(315, 158);
            this.cbRechargeCounting.Name = "cbRechargeCounting";
            this.cbRechargeCounting.Size = new System.Drawing.Size(72, 16);
            this.cbRechargeCounting.TabIndex = 63;
            this.cbRechargeCounting.Text = "会员续次";
            this.cbRechargeCounting.UseVisualStyleBackColor = true;
            // 
            // cbRechargeMoney
            // 
            this.cbRechargeMoney.AutoSize = true;
            this.cbRechargeMoney.Location = new System.Drawing.Point(207, 158);
            this.cbRechargeMoney.Name = "cbRechargeMoney";
            this.cbRechargeMoney.Size = new System.Drawing.Size(72, 16);
            this.cbRechargeMoney.TabIndex = 62;
            this.cbRechargeMoney.Text = "会员充值";
            this.cbRechargeMoney.UseVisualStyleBackColor = true;
            // 
            // cbRegister
            // 
            this.cbRegister.AutoSize = true;
            this.cbRegister.Location = new System.Drawing.Point(99, 158);
            this.cbRegister.Name = "cbRegister";
            this.cbRegister.Size = new System.Drawing.Size(72, 16);
            this.cbRegister.TabIndex = 54;
            this.cbRegister.Text = "会员注册";
            this.cbRegister.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(49, 126);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 12);
            this.label14.TabIndex = 52;
            this.label14.Text = "短信自动发送功能";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(180, 227);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Radius = 4;
            this.buttonSave.Size = new System.Drawing.Size(69, 23);
            this.buttonSave.TabIndex = 7;
            this.buttonSave.TabStop = false;
            this.buttonSave.Text = "保存设置";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // tbSerialPwd
            // 
            this.tbSerialPwd.Location = new System.Drawing.Point(180, 91);
            this.tbSerialPwd.Name = "tbSerialPwd";
            this.tbSerialPwd.PasswordChar = '*';
            this.tbSerialPwd.Size = new System.Drawing.Size(257, 21);
            this.tbSerialPwd.TabIndex = 4;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(99, 95);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(77, 12);
            this.label21.TabIndex = 3;
            this.label21.Text = "序列号密码：";
            // 
            // tbSerialNo
            // 
            this.tbSerialNo.Location = new System.Drawing.Point(180, 63);
            this.tbSerialNo.Name = "tbSerialNo";
            this.tbSerialNo.Size = new System.Drawing.Size(257, 21);
            this.tbSerialNo.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(97, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "短信序列号：";
            // 
            // cbEnableMessage
            // 
            this.cbEnableMessage.AutoSize = true;
            this.cbEnableMessage.Location = new System.Drawing.Point(51, 35);
            this.cbEnableMessage.Name = "cbEnableMessage";
            this.cbEnableMessage.Size = new System.Drawing.Size(120, 16);
            this.cbEnableMessage.TabIndex = 0;
            this.cbEnableMessage.Text = "开启短信群发功能";
            this.cbEnableMessage.UseVisualStyleBackColor = true;
            this.cbEnableMessage.CheckedChanged += new System.EventHandler(this.cbEnableMessage_CheckedChanged);
            // 
            // eventLog1
            // 
            this.eventLog1.SynchronizingObject = this;
            // 
            // cbAd2Cash
            // 
            this.cbAd2Cash.AutoSize = true;
            this.cbAd2Cash.Location = new System.Drawing.Point(423, 189);
            this.cbAd2Cash.Name = "cbAd2Cash";
            this.cbAd2Cash.Size = new System.Drawing.Size(72, 16);
            this.cbAd2Cash.TabIndex = 68;
            this.cbAd2Cash.Text = "积分返现";
            this.cbAd2Cash.UseVisualStyleBackColor = true;
            // 
            // FormMessageAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 408);
            this.Controls.Add(this.imGroupBox2);
            this.Controls.Add(this.gboxAccountInfo);
            this.Name = "FormMessageAccount";
            this.Text = "FormSMSAccount";
            this.Load += new System.EventHandler(this.FormMessageAccount_Load);
            this.gboxAccountInfo.ResumeLayout(false);
            this.gboxAccountInfo.PerformLayout();
            this.imGroupBox2.ResumeLayout(false);
            this.imGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
            this.ResumeLayout(false);

        }

        private WinApp.Forms.IMGroupBox gboxAccountInfo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.LinkLabel linkLabel_Balance;
        private WinApp.Forms.IMGroupBox imGroupBox2;
        private System.Diagnostics.EventLog eventLog1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.CheckBox cbEnableMessage;
        private System.Windows.Forms.TextBox tbSerialPwd;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbSerialNo;
        private System.Windows.Forms.Label label8;
        private WinApp.Forms.IMButton buttonSave;
        private System.Windows.Forms.CheckBox cbAd2Gift;
        private System.Windows.Forms.CheckBox cbCommodityConsumption;
        private System.Windows.Forms.CheckBox cbQuickConsumption;
        private System.Windows.Forms.CheckBox cbRechargeCounting;
        private System.Windows.Forms.CheckBox cbRechargeMoney;
        private System.Windows.Forms.CheckBox cbRegister;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox cbCountingConsumption;
        private System.Windows.Forms.Label labelBalance;
        private System.Windows.Forms.CheckBox cbAd2Cash;
    }
}
