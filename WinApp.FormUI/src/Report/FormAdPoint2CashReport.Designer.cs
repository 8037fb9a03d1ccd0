namespace WinApp.FormUI.Report
{
    partial class FormAdPoint2CashReport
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvCashList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paytype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intpanel2_3 = new WinApp.Forms.IMPanel();
            this.lblCashMoneys = new System.Windows.Forms.Label();
            this.lblCastPoint = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.myGroupBox2 = new WinApp.Forms.IMGroupBox();
            this.tbMemberKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCashType = new System.Windows.Forms.ComboBox();
            this.label73 = new System.Windows.Forms.Label();
            this.textBox_C_Money1 = new WinApp.Forms.IMoneyTextBox();
            this.btnPrint = new WinApp.Forms.IMButton();
            this.TextBox_C_OrderCode1 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.btnQuery = new WinApp.Forms.IMButton();
            this.comboBox_C_Sign1 = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cbMemberLevel = new System.Windows.Forms.ComboBox();
            this.lblMemberLevel = new System.Windows.Forms.Label();
            this.dptEnd = new System.Windows.Forms.DateTimePicker();
            this.label56 = new System.Windows.Forms.Label();
            this.dptStart = new System.Windows.Forms.DateTimePicker();
            this.label57 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCashList)).BeginInit();
            this.intpanel2_3.SuspendLayout();
            this.myGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvCashList
            // 
            this.dgvCashList.AllowUserToAddRows = false;
            this.dgvCashList.AllowUserToDeleteRows = false;
            this.dgvCashList.AllowUserToResizeRows = false;
            this.dgvCashList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCashList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCashList.BackgroundColor = System.Drawing.Color.White;
            this.dgvCashList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCashList.ColumnHeadersHeight = 25;
            this.dgvCashList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCashList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.paytype,
            this.dataGridViewTextBoxColumn41});
            this.dgvCashList.Location = new System.Drawing.Point(0, 119);
            this.dgvCashList.Name = "dgvCashList";
            this.dgvCashList.ReadOnly = true;
            this.dgvCashList.RowHeadersVisible = false;
            this.dgvCashList.RowTemplate.Height = 25;
            this.dgvCashList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCashList.Size = new System.Drawing.Size(947, 457);
            this.dgvCashList.TabIndex = 17;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.HeaderText = "订单编号";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.HeaderText = "会员卡号";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.HeaderText = "会员姓名";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn21
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn21.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn21.HeaderText = "减去积分";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn22
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "￥0.00";
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.dataGridViewTextBoxColumn22.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn22.HeaderText = "返金额";
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            this.dataGridViewTextBoxColumn22.ReadOnly = true;
            // 
            // paytype
            // 
            this.paytype.HeaderText = "返现方式";
            this.paytype.Name = "paytype";
            this.paytype.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn41
            // 
            this.dataGridViewTextBoxColumn41.HeaderText = "时间";
            this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
            this.dataGridViewTextBoxColumn41.ReadOnly = true;
            // 
            // intpanel2_3
            // 
            this.intpanel2_3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.intpanel2_3.BackImage = null;
            this.intpanel2_3.Controls.Add(this.lblCashMoneys);
            this.intpanel2_3.Controls.Add(this.lblCastPoint);
            this.intpanel2_3.Controls.Add(this.label58);
            this.intpanel2_3.Controls.Add(this.label59);
            this.intpanel2_3.Location = new System.Drawing.Point(-2, 570);
            this.intpanel2_3.Name = "intpanel2_3";
            this.intpanel2_3.Size = new System.Drawing.Size(949, 31);
            this.intpanel2_3.TabIndex = 22;
            // 
            // lblCashMoneys
            // 
            this.lblCashMoneys.AutoSize = true;
            this.lblCashMoneys.BackColor = System.Drawing.Color.Transparent;
            this.lblCashMoneys.Location = new System.Drawing.Point(305, 9);
            this.lblCashMoneys.Name = "lblCashMoneys";
            this.lblCashMoneys.Size = new System.Drawing.Size(0, 12);
            this.lblCashMoneys.TabIndex = 3;
            // 
            // lblCastPoint
            // 
            this.lblCastPoint.AutoSize = true;
            this.lblCastPoint.BackColor = System.Drawing.Color.Transparent;
            this.lblCastPoint.Location = new System.Drawing.Point(101, 9);
            this.lblCastPoint.Name = "lblCastPoint";
            this.lblCastPoint.Size = new System.Drawing.Size(0, 12);
            this.lblCastPoint.TabIndex = 2;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Location = new System.Drawing.Point(231, 9);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(71, 12);
            this.label58.TabIndex = 1;
            this.label58.Text = "返现金合计:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Location = new System.Drawing.Point(14, 9);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(83, 12);
            this.label59.TabIndex = 0;
            this.label59.Text = "减去积分合计:";
            // 
            // myGroupBox2
            // 
            this.myGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.myGroupBox2.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.myGroupBox2.Controls.Add(this.tbMemberKey);
            this.myGroupBox2.Controls.Add(this.label1);
            this.myGroupBox2.Controls.Add(this.cbCashType);
            this.myGroupBox2.Controls.Add(this.label73);
            this.myGroupBox2.Controls.Add(this.textBox_C_Money1);
            this.myGroupBox2.Controls.Add(this.btnPrint);
            this.myGroupBox2.Controls.Add(this.TextBox_C_OrderCode1);
            this.myGroupBox2.Controls.Add(this.label53);
            this.myGroupBox2.Controls.Add(this.btnQuery);
            this.myGroupBox2.Controls.Add(this.comboBox_C_Sign1);
            this.myGroupBox2.Controls.Add(this.label54);
            this.myGroupBox2.Controls.Add(this.cbMemberLevel);
            this.myGroupBox2.Controls.Add(this.lblMemberLevel);
            this.myGroupBox2.Controls.Add(this.dptEnd);
            this.myGroupBox2.Controls.Add(this.label56);
            this.myGroupBox2.Controls.Add(this.dptStart);
            this.myGroupBox2.Controls.Add(this.label57);
            this.myGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.myGroupBox2.Name = "myGroupBox2";
            this.myGroupBox2.Size = new System.Drawing.Size(947, 110);
            this.myGroupBox2.TabIndex = 16;
            this.myGroupBox2.TabStop = false;
            // 
            // tbMemberKey
            // 
            this.tbMemberKey.Location = new System.Drawing.Point(124, 47);
            this.tbMemberKey.Name = "tbMemberKey";
            this.tbMemberKey.Size = new System.Drawing.Size(148, 21);
            this.tbMemberKey.TabIndex = 30;
            this.tbMemberKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMemberKey_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "卡号/姓名/手机:";
            // 
            // cbCashType
            // 
            this.cbCashType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCashType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCashType.FormattingEnabled = true;
            this.cbCashType.Location = new System.Drawing.Point(353, 75);
            this.cbCashType.Name = "cbCashType";
            this.cbCashType.Size = new System.Drawing.Size(148, 20);
            this.cbCashType.TabIndex = 27;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(291, 79);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(59, 12);
            this.label73.TabIndex = 26;
            this.label73.Text = "返现方式:";
            // 
            // textBox_C_Money1
            // 
            this.textBox_C_Money1.Location = new System.Drawing.Point(171, 75);
            this.textBox_C_Money1.Name = "textBox_C_Money1";
            this.textBox_C_Money1.Size = new System.Drawing.Size(101, 21);
            this.textBox_C_Money1.TabIndex = 24;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(753, 73);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Radius = 4;
            this.btnPrint.Size = new System.Drawing.Size(73, 25);
            this.btnPrint.TabIndex = 23;
            this.btnPrint.TabStop = false;
            this.btnPrint.Text = "导出打印";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // TextBox_C_OrderCode1
            // 
            this.TextBox_C_OrderCode1.Location = new System.Drawing.Point(582, 47);
            this.TextBox_C_OrderCode1.Name = "TextBox_C_OrderCode1";
            this.TextBox_C_OrderCode1.Size = new System.Drawing.Size(148, 21);
            this.TextBox_C_OrderCode1.TabIndex = 20;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(522, 51);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(59, 12);
            this.label53.TabIndex = 19;
            this.label53.Text = "订单编号:";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(753, 45);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Radius = 4;
            this.btnQuery.Size = new System.Drawing.Size(73, 25);
            this.btnQuery.TabIndex = 10;
            this.btnQuery.TabStop = false;
            this.btnQuery.Text = "数据查询";
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // comboBox_C_Sign1
            // 
            this.comboBox_C_Sign1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_C_Sign1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_C_Sign1.FormattingEnabled = true;
            this.comboBox_C_Sign1.Items.AddRange(new object[] {
            ">=",
            "<=",
            "="});
            this.comboBox_C_Sign1.Location = new System.Drawing.Point(124, 75);
            this.comboBox_C_Sign1.Name = "comboBox_C_Sign1";
            this.comboBox_C_Sign1.Size = new System.Drawing.Size(40, 20);
            this.comboBox_C_Sign1.TabIndex = 8;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(59, 79);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(59, 12);
            this.label54.TabIndex = 18;
            this.label54.Text = "返回现金:";
            // 
            // cbMemberLevel
            // 
            this.cbMemberLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMemberLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMemberLevel.FormattingEnabled = true;
            this.cbMemberLevel.Location = new System.Drawing.Point(353, 47);
            this.cbMemberLevel.Name = "cbMemberLevel";
            this.cbMemberLevel.Size = new System.Drawing.Size(148, 20);
            this.cbMemberLevel.TabIndex = 6;
            // 
            // lblMemberLevel
            // 
            this.lblMemberLevel.AutoSize = true;
            this.lblMemberLevel.Location = new System.Drawing.Point(291, 51);
            this.lblMemberLevel.Name = "lblMemberLevel";
            this.lblMemberLevel.Size = new System.Drawing.Size(59, 12);
            this.lblMemberLevel.TabIndex = 15;
            this.lblMemberLevel.Text = "会员等级:";
            // 
            // dptEnd
            // 
            this.dptEnd.CustomFormat = "yyyy年M月d日";
            this.dptEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dptEnd.Location = new System.Drawing.Point(353, 18);
            this.dptEnd.Name = "dptEnd";
            this.dptEnd.ShowCheckBox = true;
            this.dptEnd.Size = new System.Drawing.Size(148, 21);
            this.dptEnd.TabIndex = 2;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(309, 22);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(17, 12);
            this.label56.TabIndex = 11;
            this.label56.Text = "至";
            // 
            // dptStart
            // 
            this.dptStart.CustomFormat = "yyyy年M月d日";
            this.dptStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dptStart.Location = new System.Drawing.Point(124, 18);
            this.dptStart.Name = "dptStart";
            this.dptStart.ShowCheckBox = true;
            this.dptStart.Size = new System.Drawing.Size(148, 21);
            this.dptStart.TabIndex = 0;
            this.dptStart.Value = new System.DateTime(2010, 1, 1, 15, 7, 0, 0);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(59, 22);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(59, 12);
            this.label57.TabIndex = 9;
            this.label57.Text = "消费日期:";
            // 
            // FormAdPoint2CashReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(947, 596);
            this.Controls.Add(this.intpanel2_3);
            this.Controls.Add(this.dgvCashList);
            this.Controls.Add(this.myGroupBox2);
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "FormAdPoint2CashReport";
            this.Text = "积分返现统计";
            this.Load += new System.EventHandler(this.FormAdPoint2CashReport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCashList)).EndInit();
            this.intpanel2_3.ResumeLayout(false);
            this.intpanel2_3.PerformLayout();
            this.myGroupBox2.ResumeLayout(false);
            this.myGroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private WinApp.Forms.IMGroupBox myGroupBox2;
        private System.Windows.Forms.ComboBox cbCashType;
        private System.Windows.Forms.Label label73;
        private WinApp.Forms.IMoneyTextBox textBox_C_Money1;
        private WinApp.Forms.IMButton btnPrint;
        private System.Windows.Forms.TextBox TextBox_C_OrderCode1;
        private System.Windows.Forms.Label label53;
        private WinApp.Forms.IMButton btnQuery;
        private System.Windows.Forms.ComboBox comboBox_C_Sign1;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.ComboBox cbMemberLevel;
        private System.Windows.Forms.Label lblMemberLevel;
        private System.Windows.Forms.DateTimePicker dptEnd;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.DateTimePicker dptStart;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.DataGridView dgvCashList;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn paytype;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private WinApp.Forms.IMPanel intpanel2_3;
        private System.Windows.Forms.Label lblCashMoneys;
        private System.Windows.Forms.Label lblCastPoint;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbMemberKey;
    }
}
