namespace WinApp.FormUI.Membership
{
    partial class FormMemOther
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel_State = new System.Windows.Forms.Panel();
            this.button_State_Close = new WinApp.Forms.IMButton();
            this.button_State_Save = new WinApp.Forms.IMButton();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_State_Remark = new System.Windows.Forms.TextBox();
            this.comboBox_State = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label_currentState = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_Transfer = new System.Windows.Forms.Panel();
            this.checkBox_Print = new System.Windows.Forms.CheckBox();
            this.button_Close = new WinApp.Forms.IMButton();
            this.label14 = new System.Windows.Forms.Label();
            this.button_Trans_Save = new WinApp.Forms.IMButton();
            this.linkLabel_Choose = new System.Windows.Forms.LinkLabel();
            this.textBox_Money_Remark = new System.Windows.Forms.TextBox();
            this.textBox_Money = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox2 = new WinApp.Forms.IMGroupBox();
            this.label_t2_TotalMoney = new System.Windows.Forms.Label();
            this.label_t2_Name = new System.Windows.Forms.Label();
            this.label_t2_Money = new System.Windows.Forms.Label();
            this.label_t2_CardID = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new WinApp.Forms.IMGroupBox();
            this.label_t1_TotalMoney = new System.Windows.Forms.Label();
            this.label_t1_Name = new System.Windows.Forms.Label();
            this.label_t1_Money = new System.Windows.Forms.Label();
            this.label_t1_CardID = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_State.SuspendLayout();
            this.panel_Transfer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_State
            // 
            this.panel_State.BackColor = System.Drawing.Color.Transparent;
            this.panel_State.Controls.Add(this.button_State_Close);
            this.panel_State.Controls.Add(this.button_State_Save);
            this.panel_State.Controls.Add(this.label4);
            this.panel_State.Controls.Add(this.textBox_State_Remark);
            this.panel_State.Controls.Add(this.comboBox_State);
            this.panel_State.Controls.Add(this.label3);
            this.panel_State.Controls.Add(this.label_currentState);
            this.panel_State.Controls.Add(this.label1);
            this.panel_State.Location = new System.Drawing.Point(10, 41);
            this.panel_State.Name = "panel_State";
            this.panel_State.Size = new System.Drawing.Size(384, 164);
            this.panel_State.TabIndex = 8;
            // 
            // button_State_Close
            // 
            this.button_State_Close.BackColor = System.Drawing.Color.Transparent;
            this.button_State_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_State_Close.Location = new System.Drawing.Point(200, 134);
            this.button_State_Close.Name = "button_State_Close";
            this.button_State_Close.Size = new System.Drawing.Size(75, 23);
            this.button_State_Close.TabIndex = 14;
            this.button_State_Close.Text = "关闭(Esc)";
            this.button_State_Close.UseVisualStyleBackColor = false;
            this.button_State_Close.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // button_State_Save
            // 
            this.button_State_Save.BackColor = System.Drawing.Color.Transparent;
            this.button_State_Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_State_Save.Location = new System.Drawing.Point(110, 134);
            this.button_State_Save.Name = "button_State_Save";
            this.button_State_Save.Size = new System.Drawing.Size(75, 23);
            this.button_State_Save.TabIndex = 13;
            this.button_State_Save.Text = "保存设置";
            this.button_State_Save.UseVisualStyleBackColor = false;
            this.button_State_Save.Click += new System.EventHandler(this.button_State_Save_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(58, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "操作备注:";
            // 
            // textBox_State_Remark
            // 
            this.textBox_State_Remark.Location = new System.Drawing.Point(129, 74);
            this.textBox_State_Remark.Multiline = true;
            this.textBox_State_Remark.Name = "textBox_State_Remark";
            this.textBox_State_Remark.Size = new System.Drawing.Size(222, 39);
            this.textBox_State_Remark.TabIndex = 8;
            // 
            // comboBox_State
            // 
            this.comboBox_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_State.FormattingEnabled = true;
            this.comboBox_State.Items.AddRange(new object[] {
            "正常",
            "锁定",
            "挂失"});
            this.comboBox_State.Location = new System.Drawing.Point(129, 38);
            this.comboBox_State.Name = "comboBox_State";
            this.comboBox_State.Size = new System.Drawing.Size(80, 20);
            this.comboBox_State.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "将状态设定为:";
            // 
            // label_currentState
            // 
            this.label_currentState.AutoSize = true;
            this.label_currentState.Location = new System.Drawing.Point(129, 11);
            this.label_currentState.Name = "label_currentState";
            this.label_currentState.Size = new System.Drawing.Size(35, 12);
            this.label_currentState.TabIndex = 9;
            this.label_currentState.Text = "label";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(58, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "当前状态:";
            // 
            // panel_Transfer
            // 
            this.panel_Transfer.BackColor = System.Drawing.Color.Transparent;
            this.panel_Transfer.Controls.Add(this.checkBox_Print);
            this.panel_Transfer.Controls.Add(this.button_Close);
            this.panel_Transfer.Controls.Add(this.label14);
            this.panel_Transfer.Controls.Add(this.button_Trans_Save);
            this.panel_Transfer.Controls.Add(this.linkLabel_Choose);
            this.panel_Transfer.Controls.Add(this.textBox_Money_Remark);
            this.panel_Transfer.Controls.Add(this.textBox_Money);
            this.panel_Transfer.Controls.Add(this.label13);
            this.panel_Transfer.Controls.Add(this.groupBox2);
            this.panel_Transfer.Controls.Add(this.groupBox1);
            this.panel_Transfer.Location = new System.Drawing.Point(10, 206);
            this.panel_Transfer.Name = "panel_Transfer";
            this.panel_Transfer.Size = new System.Drawing.Size(384, 278);
            this.panel_Transfer.TabIndex = 15;
            // 
            // checkBox_Print
            // 
            this.checkBox_Print.AutoSize = true;
            this.checkBox_Print.Location = new System.Drawing.Point(55, 248);
            this.checkBox_Print.Name = "checkBox_Print";
            this.checkBox_Print.Size = new System.Drawing.Size(96, 16);
            this.checkBox_Print.TabIndex = 17;
            this.checkBox_Print.Text = "打印转账小票";
            this.checkBox_Print.UseVisualStyleBackColor = true;
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.Transparent;
            this.button_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Close.Location = new System.Drawing.Point(265, 245);
            this.button_Close.Name = "button_Trans_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 16;
            this.button_Close.Text = "关闭(Esc)";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(24, 204);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 14;
            this.label14.Text = "操作备注:";
            // 
            // button_Trans_Save
            // 
            this.button_Trans_Save.BackColor = System.Drawing.Color.Transparent;
            this.button_Trans_Save.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Trans_Save.Location = new System.Drawing.Point(168, 245);
            this.button_Trans_Save.Name = "button_Trans_Save";
            this.button_Trans_Save.Size = new System.Drawing.Size(75, 23);
            this.button_Trans_Save.TabIndex = 15;
            this.button_Trans_Save.Text = "保存设置";
            this.button_Trans_Save.UseVisualStyleBackColor = false;
            this.button_Trans_Save.Click += new System.EventHandler(this.button_Trans_Save_Click);
            // 
            // linkLabel_Choose
            // 
            this.linkLabel_Choose.AutoSize = true;
            this.linkLabel_Choose.Location = new System.Drawing.Point(7, 79);
            this.linkLabel_Choose.Name = "linkLabel_Choose";
            this.linkLabel_Choose.Size = new System.Drawing.Size(137, 12);
            this.linkLabel_Choose.TabIndex = 4;
            this.linkLabel_Choose.TabStop = true;
            this.linkLabel_Choose.Text = "点击这里选择转入的会员";
            this.linkLabel_Choose.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Choose_LinkClicked);
            // 
            // textBox_Money_Remark
            // 
            this.textBox_Money_Remark.Location = new System.Drawing.Point(89, 201);
            this.textBox_Money_Remark.Multiline = true;
            this.textBox_Money_Remark.Name = "textBox_Money_Remark";
            this.textBox_Money_Remark.Size = new System.Drawing.Size(222, 39);
            this.textBox_Money_Remark.TabIndex = 13;
            // 
            // textBox_Money
            // 
            this.textBox_Money.Location = new System.Drawing.Point(89, 173);
            this.textBox_Money.Name = "textBox_Money";
            this.textBox_Money.Size = new System.Drawing.Size(100, 21);
            this.textBox_Money.TabIndex = 6;
            this.textBox_Money.Text = "￥0.00";
            this.textBox_Money.Enter += new System.EventHandler(this.textBox_Money_Enter);
            this.textBox_Money.Leave += new System.EventHandler(this.textBox_Money_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(24, 177);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "转账金额:";
            // 
            // groupBox2
            // 
            this.groupBox2.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBox2.Controls.Add(this.label_t2_TotalMoney);
            this.groupBox2.Controls.Add(this.label_t2_Name);
            this.groupBox2.Controls.Add(this.label_t2_Money);
            this.groupBox2.Controls.Add(this.label_t2_CardID);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Location = new System.Drawing.Point(6, 98);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(371, 69);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "转入会员";
            // 
            // label_t2_TotalMoney
            // 
            this.label_t2_TotalMoney.AutoSize = true;
            this.label_t2_TotalMoney.Location = new System.Drawing.Point(249, 46);
            this.label_t2_TotalMoney.Name = "label_t2_TotalMoney";
            this.label_t2_TotalMoney.Size = new System.Drawing.Size(35, 12);
            this.label_t2_TotalMoney.TabIndex = 17;
            this.label_t2_TotalMoney.Text = "label";
            // 
            // label_t2_Name
            // 
            this.label_t2_Name.AutoSize = true;
            this.label_t2_Name.Location = new System.Drawing.Point(249, 24);
            this.label_t2_Name.Name = "label_t2_Name";
            this.label_t2_Name.Size = new System.Drawing.Size(35, 12);
            this.label_t2_Name.TabIndex = 16;
            this.label_t2_Name.Text = "label";
            // 
            // label_t2_Money
            // 
            this.label_t2_Money.AutoSize = true;
            this.label_t2_Money.Location = new System.Drawing.Point(83, 46);
            this.label_t2_Money.Name = "label_t2_Money";
            this.label_t2_Money.Size = new System.Drawing.Size(35, 12);
            this.label_t2_Money.TabIndex = 15;
            this.label_t2_Money.Text = "label";
            // 
            // label_t2_CardID
            // 
            this.label_t2_CardID.AutoSize = true;
            this.label_t2_CardID.Location = new System.Drawing.Point(83, 24);
            this.label_t2_CardID.Name = "label_t2_CardID";
            this.label_t2_CardID.Size = new System.Drawing.Size(35, 12);
            this.label_t2_CardID.TabIndex = 14;
            this.label_t2_CardID.Text = "label";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(183, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "累计消费:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "账户余额:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(207, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "姓名:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(42, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "卡号:";
            // 
            // groupBox1
            // 
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.groupBox1.Controls.Add(this.label_t1_TotalMoney);
            this.groupBox1.Controls.Add(this.label_t1_Name);
            this.groupBox1.Controls.Add(this.label_t1_Money);
            this.groupBox1.Controls.Add(this.label_t1_CardID);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 69);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "转出会员";
            // 
            // label_t1_TotalMoney
            // 
            this.label_t1_TotalMoney.AutoSize = true;
            this.label_t1_TotalMoney.Location = new System.Drawing.Point(249, 46);
            this.label_t1_TotalMoney.Name = "label_t1_TotalMoney";
            this.label_t1_TotalMoney.Size = new System.Drawing.Size(35, 12);
            this.label_t1_TotalMoney.TabIndex = 13;
            this.label_t1_TotalMoney.Text = "label";
            // 
            // label_t1_Name
            // 
            this.label_t1_Name.AutoSize = true;
            this.label_t1_Name.Location = new System.Drawing.Point(249, 24);
            this.label_t1_Name.Name = "label_t1_Name";
            this.label_t1_Name.Size = new System.Drawing.Size(35, 12);
            this.label_t1_Name.TabIndex = 12;
            this.label_t1_Name.Text = "label";
            // 
            // label_t1_Money
            // 
            this.label_t1_Money.AutoSize = true;
            this.label_t1_Money.Location = new System.Drawing.Point(83, 46);
            this.label_t1_Money.Name = "label_t1_Money";
            this.label_t1_Money.Size = new System.Drawing.Size(35, 12);
            this.label_t1_Money.TabIndex = 11;
            this.label_t1_Money.Text = "label";
            // 
            // label_t1_CardID
            // 
            this.label_t1_CardID.AutoSize = true;
            this.label_t1_CardID.Location = new System.Drawing.Point(83, 24);
            this.label_t1_CardID.Name = "label_t1_CardID";
            this.label_t1_CardID.Size = new System.Drawing.Size(35, 12);
            this.label_t1_CardID.TabIndex = 10;
            this.label_t1_CardID.Text = "label";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(183, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "累计消费:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "账户余额:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(207, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "姓名:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "卡号:";
            // 
            // FormMemOther
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(403, 211);
            this.Controls.Add(this.panel_Transfer);
            this.Controls.Add(this.panel_State);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMemOther";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MemOther_Load);
            this.Controls.SetChildIndex(this.panel_State, 0);
            this.Controls.SetChildIndex(this.panel_Transfer, 0);
            this.panel_State.ResumeLayout(false);
            this.panel_State.PerformLayout();
            this.panel_Transfer.ResumeLayout(false);
            this.panel_Transfer.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel_State;
        private WinApp.Forms.IMButton button_State_Close;
        private WinApp.Forms.IMButton button_State_Save;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_State_Remark;
        private System.Windows.Forms.ComboBox comboBox_State;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_currentState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel_Transfer;
        private System.Windows.Forms.Label label13;
        private WinApp.Forms.IMGroupBox groupBox2;
        private System.Windows.Forms.LinkLabel linkLabel_Choose;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private WinApp.Forms.IMGroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private WinApp.Forms.IMButton button_Close;
        private System.Windows.Forms.Label label14;
        private WinApp.Forms.IMButton button_Trans_Save;
        private System.Windows.Forms.TextBox textBox_Money_Remark;
        private System.Windows.Forms.TextBox textBox_Money;
        private System.Windows.Forms.Label label_t2_TotalMoney;
        private System.Windows.Forms.Label label_t2_Name;
        private System.Windows.Forms.Label label_t2_Money;
        private System.Windows.Forms.Label label_t2_CardID;
        private System.Windows.Forms.Label label_t1_TotalMoney;
        private System.Windows.Forms.Label label_t1_Name;
        private System.Windows.Forms.Label label_t1_Money;
        private System.Windows.Forms.Label label_t1_CardID;
        private System.Windows.Forms.CheckBox checkBox_Print;
    }
}
