namespace WinApp.FormUI.Sys
{
    partial class FormStaffDepartment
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Class = new System.Windows.Forms.Panel();
            this.rbtnMoney = new System.Windows.Forms.RadioButton();
            this.rbtnScale = new System.Windows.Forms.RadioButton();
            this.lblMsg = new System.Windows.Forms.Label();
            this.myButton_Class_Close = new WinApp.Forms.IMButton();
            this.myButton_Class_Save = new WinApp.Forms.IMButton();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.txtMoneyLimit = new System.Windows.Forms.TextBox();
            this.txtDepartmentName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_Staff = new System.Windows.Forms.Panel();
            this.comboBox_StaffClass = new System.Windows.Forms.ComboBox();
            this.comboBox_StaffSex = new System.Windows.Forms.ComboBox();
            this.myButton_Staff_Close = new WinApp.Forms.IMButton();
            this.label11 = new System.Windows.Forms.Label();
            this.myButton_Staff_Save = new WinApp.Forms.IMButton();
            this.textBox_StaffRemark = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_StaffAddress = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_StaffTelephone = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_StaffName = new System.Windows.Forms.TextBox();
            this.panel_Class.SuspendLayout();
            this.panel_Staff.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Class
            // 
            this.panel_Class.BackColor = System.Drawing.Color.Transparent;
            this.panel_Class.Controls.Add(this.rbtnMoney);
            this.panel_Class.Controls.Add(this.rbtnScale);
            this.panel_Class.Controls.Add(this.lblMsg);
            this.panel_Class.Controls.Add(this.myButton_Class_Close);
            this.panel_Class.Controls.Add(this.myButton_Class_Save);
            this.panel_Class.Controls.Add(this.txtRemark);
            this.panel_Class.Controls.Add(this.txtMoneyLimit);
            this.panel_Class.Controls.Add(this.txtDepartmentName);
            this.panel_Class.Controls.Add(this.label4);
            this.panel_Class.Controls.Add(this.label3);
            this.panel_Class.Controls.Add(this.label2);
            this.panel_Class.Location = new System.Drawing.Point(8, 36);
            this.panel_Class.Name = "panel_Class";
            this.panel_Class.Size = new System.Drawing.Size(402, 208);
            this.panel_Class.TabIndex = 2;
            // 
            // rbtnMoney
            // 
            this.rbtnMoney.AutoSize = true;
            this.rbtnMoney.Location = new System.Drawing.Point(148, 51);
            this.rbtnMoney.Name = "rbtnMoney";
            this.rbtnMoney.Size = new System.Drawing.Size(106, 16);
            this.rbtnMoney.TabIndex = 19;
            this.rbtnMoney.Text = "按固定金额提成";
            this.rbtnMoney.UseVisualStyleBackColor = true;
            this.rbtnMoney.CheckedChanged += new System.EventHandler(this.rbtnScale_CheckedChanged);
            // 
            // rbtnScale
            // 
            this.rbtnScale.AutoSize = true;
            this.rbtnScale.Checked = true;
            this.rbtnScale.Location = new System.Drawing.Point(22, 51);
            this.rbtnScale.Name = "rbtnScale";
            this.rbtnScale.Size = new System.Drawing.Size(106, 16);
            this.rbtnScale.TabIndex = 18;
            this.rbtnScale.TabStop = true;
            this.rbtnScale.Text = "按固定比例提成";
            this.rbtnScale.UseVisualStyleBackColor = true;
            this.rbtnScale.CheckedChanged += new System.EventHandler(this.rbtnScale_CheckedChanged);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Black;
            this.lblMsg.Location = new System.Drawing.Point(155, 87);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(209, 12);
            this.lblMsg.TabIndex = 17;
            this.lblMsg.Text = "填写提成的百分比(如:20%请填写0.2).";
            // 
            // myButton_Class_Close
            // 
            this.myButton_Class_Close.Location = new System.Drawing.Point(214, 181);
            this.myButton_Class_Close.Name = "myButton_Class_Close";
            this.myButton_Class_Close.Radius = 4;
            this.myButton_Class_Close.Size = new System.Drawing.Size(75, 23);
            this.myButton_Class_Close.TabIndex = 6;
            this.myButton_Class_Close.TabStop = false;
            this.myButton_Class_Close.Text = "关闭(Esc)";
            this.myButton_Class_Close.UseVisualStyleBackColor = false;
            this.myButton_Class_Close.Click += new System.EventHandler(this.myButton_Staff_Close_Click);
            // 
            // myButton_Class_Save
            // 
            this.myButton_Class_Save.Location = new System.Drawing.Point(104, 181);
            this.myButton_Class_Save.Name = "myButton_Class_Save";
            this.myButton_Class_Save.Radius = 4;
            this.myButton_Class_Save.Size = new System.Drawing.Size(85, 23);
            this.myButton_Class_Save.TabIndex = 5;
            this.myButton_Class_Save.TabStop = false;
            this.myButton_Class_Save.Text = "保存设置(F5)";
            this.myButton_Class_Save.UseVisualStyleBackColor = false;
            this.myButton_Class_Save.Click += new System.EventHandler(this.myButton_Class_Save_Click);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(84, 117);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(293, 58);
            this.txtRemark.TabIndex = 4;
            // 
            // txtMoneyLimit
            // 
            this.txtMoneyLimit.Location = new System.Drawing.Point(84, 82);
            this.txtMoneyLimit.Name = "txtMoneyLimit";
            this.txtMoneyLimit.Size = new System.Drawing.Size(65, 21);
            this.txtMoneyLimit.TabIndex = 3;
            this.txtMoneyLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDepartmentName_KeyPress);
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtDepartmentName.Location = new System.Drawing.Point(84, 18);
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.Size = new System.Drawing.Size(171, 21);
            this.txtDepartmentName.TabIndex = 1;
            this.txtDepartmentName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDepartmentName_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "备注信息:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "提成额度:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "部门名称:";
            // 
            // panel_Staff
            // 
            this.panel_Staff.BackColor = System.Drawing.Color.Transparent;
            this.panel_Staff.Controls.Add(this.comboBox_StaffClass);
            this.panel_Staff.Controls.Add(this.comboBox_StaffSex);
            this.panel_Staff.Controls.Add(this.myButton_Staff_Close);
            this.panel_Staff.Controls.Add(this.label11);
            this.panel_Staff.Controls.Add(this.myButton_Staff_Save);
            this.panel_Staff.Controls.Add(this.textBox_StaffRemark);
            this.panel_Staff.Controls.Add(this.label10);
            this.panel_Staff.Controls.Add(this.textBox_StaffAddress);
            this.panel_Staff.Controls.Add(this.label9);
            this.panel_Staff.Controls.Add(this.textBox_StaffTelephone);
            this.panel_Staff.Controls.Add(this.label12);
            this.panel_Staff.Controls.Add(this.label8);
            this.panel_Staff.Controls.Add(this.label7);
            this.panel_Staff.Controls.Add(this.textBox_StaffName);
            this.panel_Staff.Location = new System.Drawing.Point(7, 269);
            this.panel_Staff.Name = "panel_Staff";
            this.panel_Staff.Size = new System.Drawing.Size(402, 208);
            this.panel_Staff.TabIndex = 3;
            // 
            // comboBox_StaffClass
            // 
            this.comboBox_StaffClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StaffClass.FormattingEnabled = true;
            this.comboBox_StaffClass.Location = new System.Drawing.Point(275, 42);
            this.comboBox_StaffClass.Name = "comboBox_StaffClass";
            this.comboBox_StaffClass.Size = new System.Drawing.Size(100, 20);
            this.comboBox_StaffClass.TabIndex = 4;
            // 
            // comboBox_StaffSex
            // 
            this.comboBox_StaffSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_StaffSex.FormattingEnabled = true;
            this.comboBox_StaffSex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.comboBox_StaffSex.Location = new System.Drawing.Point(275, 6);
            this.comboBox_StaffSex.Name = "comboBox_StaffSex";
            this.comboBox_StaffSex.Size = new System.Drawing.Size(40, 20);
            this.comboBox_StaffSex.TabIndex = 2;
            // 
            // myButton_Staff_Close
            // 
            this.myButton_Staff_Close.Location = new System.Drawing.Point(219, 181);
            this.myButton_Staff_Close.Name = "myButton_Staff_Close";
            this.myButton_Staff_Close.Radius = 4;
            this.myButton_Staff_Close.Size = new System.Drawing.Size(75, 23);
            this.myButton_Staff_Close.TabIndex = 8;
            this.myButton_Staff_Close.TabStop = false;
            this.myButton_Staff_Close.Text = "关闭(Esc)";
            this.myButton_Staff_Close.UseVisualStyleBackColor = false;
            this.myButton_Staff_Close.Click += new System.EventHandler(this.myButton_Staff_Close_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 119);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 12);
            this.label11.TabIndex = 5;
            this.label11.Text = "备注信息:";
            // 
            // myButton_Staff_Save
            // 
            this.myButton_Staff_Save.Location = new System.Drawing.Point(109, 181);
            this.myButton_Staff_Save.Name = "myButton_Staff_Save";
            this.myButton_Staff_Save.Radius = 4;
            this.myButton_Staff_Save.Size = new System.Drawing.Size(85, 23);
            this.myButton_Staff_Save.TabIndex = 7;
            this.myButton_Staff_Save.TabStop = false;
            this.myButton_Staff_Save.Text = "保存设置(F5)";
            this.myButton_Staff_Save.UseVisualStyleBackColor = false;
            this.myButton_Staff_Save.Click += new System.EventHandler(this.myButton_Staff_Save_Click);
            // 
            // textBox_StaffRemark
            // 
            this.textBox_StaffRemark.Location = new System.Drawing.Point(90, 115);
            this.textBox_StaffRemark.Multiline = true;
            this.textBox_StaffRemark.Name = "textBox_StaffRemark";
            this.textBox_StaffRemark.Size = new System.Drawing.Size(293, 61);
            this.textBox_StaffRemark.TabIndex = 6;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(22, 84);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 8;
            this.label10.Text = "详细地址:";
            // 
            // textBox_StaffAddress
            // 
            this.textBox_StaffAddress.Location = new System.Drawing.Point(90, 80);
            this.textBox_StaffAddress.Name = "textBox_StaffAddress";
            this.textBox_StaffAddress.Size = new System.Drawing.Size(293, 21);
            this.textBox_StaffAddress.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "联系电话:";
            // 
            // textBox_StaffTelephone
            // 
            this.textBox_StaffTelephone.Location = new System.Drawing.Point(90, 43);
            this.textBox_StaffTelephone.Name = "textBox_StaffTelephone";
            this.textBox_StaffTelephone.Size = new System.Drawing.Size(100, 21);
            this.textBox_StaffTelephone.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(234, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "部门:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(234, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "性别:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "员工姓名:";
            // 
            // textBox_StaffName
            // 
            this.textBox_StaffName.Location = new System.Drawing.Point(90, 6);
            this.textBox_StaffName.Name = "textBox_StaffName";
            this.textBox_StaffName.Size = new System.Drawing.Size(100, 21);
            this.textBox_StaffName.TabIndex = 1;
            // 
            // FormStaffDepartment
            // 
            this.ClientSize = new System.Drawing.Size(426, 252);
            this.Controls.Add(this.panel_Staff);
            this.Controls.Add(this.panel_Class);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStaffDepartment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "修改员工类部门";
            this.Activated += new System.EventHandler(this.FormStaffDepartment_Activated);
            this.Load += new System.EventHandler(this.StaffDepartmentSet_Load);
            this.Controls.SetChildIndex(this.panel_Class, 0);
            this.Controls.SetChildIndex(this.panel_Staff, 0);
            this.panel_Class.ResumeLayout(false);
            this.panel_Class.PerformLayout();
            this.panel_Staff.ResumeLayout(false);
            this.panel_Staff.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Class;
        private WinApp.Forms.IMButton myButton_Class_Close;
        private WinApp.Forms.IMButton myButton_Class_Save;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.TextBox txtMoneyLimit;
        private System.Windows.Forms.TextBox txtDepartmentName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_Staff;
        private System.Windows.Forms.ComboBox comboBox_StaffClass;
        private System.Windows.Forms.ComboBox comboBox_StaffSex;
        private WinApp.Forms.IMButton myButton_Staff_Close;
        private System.Windows.Forms.Label label11;
        private WinApp.Forms.IMButton myButton_Staff_Save;
        private System.Windows.Forms.TextBox textBox_StaffRemark;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_StaffAddress;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox_StaffTelephone;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_StaffName;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.RadioButton rbtnMoney;
        private System.Windows.Forms.RadioButton rbtnScale;
    }
}
