namespace WinApp.FormUI.Membership
{
    partial class FormRechargeMoney
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            try
            {
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_RePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CancelOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_Recharge = new WinApp.Forms.IMGroupBox();
            this.cbCredit = new System.Windows.Forms.CheckBox();
            this.cbActivity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSave = new WinApp.Forms.IMButton();
            this.label_ActivityMsg = new System.Windows.Forms.Label();
            this.label_Activity = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CB_PrintMoney = new System.Windows.Forms.CheckBox();
            this.label_AllMoney = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_Remark = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbGiveMoney = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.dgvHistory = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imGroupBox1 = new WinApp.Forms.IMGroupBox();
            this.memberSearch1 = new WinApp.FormUI.Controls.MemberSearch();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox_Recharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
            this.imGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_RePrint,
            this.ToolStripMenuItem_CancelOrder});
            this.contextMenuStrip.Name = "contextMenuStrip_Right";
            this.contextMenuStrip.Size = new System.Drawing.Size(137, 48);
            // 
            // ToolStripMenuItem_RePrint
            // 
            this.ToolStripMenuItem_RePrint.Name = "ToolStripMenuItem_RePrint";
            this.ToolStripMenuItem_RePrint.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_RePrint.Text = "重打印小票";
            this.ToolStripMenuItem_RePrint.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem_CancelOrder
            // 
            this.ToolStripMenuItem_CancelOrder.Name = "ToolStripMenuItem_CancelOrder";
            this.ToolStripMenuItem_CancelOrder.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItem_CancelOrder.Text = "撤销充值";
            this.ToolStripMenuItem_CancelOrder.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // groupBox_Recharge
            // 
            this.groupBox_Recharge.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Recharge.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Recharge.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.groupBox_Recharge.Controls.Add(this.cbCredit);
            this.groupBox_Recharge.Controls.Add(this.cbActivity);
            this.groupBox_Recharge.Controls.Add(this.label2);
            this.groupBox_Recharge.Controls.Add(this.btnSave);
            this.groupBox_Recharge.Controls.Add(this.label_ActivityMsg);
            this.groupBox_Recharge.Controls.Add(this.label_Activity);
            this.groupBox_Recharge.Controls.Add(this.label3);
            this.groupBox_Recharge.Controls.Add(this.CB_PrintMoney);
            this.groupBox_Recharge.Controls.Add(this.label_AllMoney);
            this.groupBox_Recharge.Controls.Add(this.label20);
            this.groupBox_Recharge.Controls.Add(this.textBox_Remark);
            this.groupBox_Recharge.Controls.Add(this.label19);
            this.groupBox_Recharge.Controls.Add(this.tbGiveMoney);
            this.groupBox_Recharge.Controls.Add(this.label18);
            this.groupBox_Recharge.Controls.Add(this.tbMoney);
            this.groupBox_Recharge.Controls.Add(this.label17);
            this.groupBox_Recharge.Location = new System.Drawing.Point(0, 109);
            this.groupBox_Recharge.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox_Recharge.Name = "groupBox_Recharge";
            this.groupBox_Recharge.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox_Recharge.Size = new System.Drawing.Size(791, 256);
            this.groupBox_Recharge.TabIndex = 5;
            this.groupBox_Recharge.TabStop = false;
            // 
            // cbCredit
            // 
            this.cbCredit.AutoSize = true;
            this.cbCredit.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbCredit.Location = new System.Drawing.Point(219, 52);
            this.cbCredit.Name = "cbCredit";
            this.cbCredit.Size = new System.Drawing.Size(75, 21);
            this.cbCredit.TabIndex = 36;
            this.cbCredit.Text = "银联充值";
            this.cbCredit.UseVisualStyleBackColor = true;
            // 
            // cbActivity
            // 
            this.cbActivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActivity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbActivity.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbActivity.FormattingEnabled = true;
            this.cbActivity.Location = new System.Drawing.Point(92, 19);
            this.cbActivity.Name = "cbActivity";
            this.cbActivity.Size = new System.Drawing.Size(119, 25);
            this.cbActivity.TabIndex = 35;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(184, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 17);
            this.label2.TabIndex = 34;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(196, 223);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "确认充值";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label_ActivityMsg
            // 
            this.label_ActivityMsg.AutoSize = true;
            this.label_ActivityMsg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label_ActivityMsg.Location = new System.Drawing.Point(101, 26);
            this.label_ActivityMsg.Name = "label_ActivityMsg";
            this.label_ActivityMsg.Size = new System.Drawing.Size(0, 12);
            this.label_ActivityMsg.TabIndex = 33;
            // 
            // label_Activity
            // 
            this.label_Activity.AutoSize = true;
            this.label_Activity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label_Activity.Location = new System.Drawing.Point(101, 26);
            this.label_Activity.Name = "label_Activity";
            this.label_Activity.Size = new System.Drawing.Size(0, 12);
            this.label_Activity.TabIndex = 32;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(25, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 17);
            this.label3.TabIndex = 31;
            this.label3.Text = "优惠选择:";
            // 
            // CB_PrintMoney
            // 
            this.CB_PrintMoney.AutoSize = true;
            this.CB_PrintMoney.Location = new System.Drawing.Point(92, 225);
            this.CB_PrintMoney.Name = "CB_PrintMoney";
            this.CB_PrintMoney.Size = new System.Drawing.Size(96, 16);
            this.CB_PrintMoney.TabIndex = 27;
            this.CB_PrintMoney.Text = "打印充值小票";
            this.CB_PrintMoney.UseVisualStyleBackColor = true;
            // 
            // label_AllMoney
            // 
            this.label_AllMoney.AutoSize = true;
            this.label_AllMoney.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_AllMoney.ForeColor = System.Drawing.Color.Red;
            this.label_AllMoney.Location = new System.Drawing.Point(92, 112);
            this.label_AllMoney.Name = "label_AllMoney";
            this.label_AllMoney.Size = new System.Drawing.Size(44, 17);
            this.label_AllMoney.TabIndex = 23;
            this.label_AllMoney.Text = "￥0.00";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(25, 110);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 17);
            this.label20.TabIndex = 22;
            this.label20.Text = "合计充值:";
            // 
            // textBox_Remark
            // 
            this.textBox_Remark.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_Remark.Location = new System.Drawing.Point(92, 138);
            this.textBox_Remark.Multiline = true;
            this.textBox_Remark.Name = "textBox_Remark";
            this.textBox_Remark.Size = new System.Drawing.Size(429, 79);
            this.textBox_Remark.TabIndex = 21;
            this.textBox_Remark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Money_KeyPress);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(25, 137);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 17);
            this.label19.TabIndex = 20;
            this.label19.Text = "充值备注:";
            // 
            // tbGiveMoney
            // 
            this.tbGiveMoney.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbGiveMoney.ForeColor = System.Drawing.Color.Red;
            this.tbGiveMoney.Location = new System.Drawing.Point(92, 82);
            this.tbGiveMoney.Name = "tbGiveMoney";
            this.tbGiveMoney.Size = new System.Drawing.Size(119, 23);
            this.tbGiveMoney.TabIndex = 19;
            this.tbGiveMoney.Text = "￥0.00";
            this.tbGiveMoney.TextChanged += new System.EventHandler(this.textBox_GiveMoney_TextChanged);
            this.tbGiveMoney.Enter += new System.EventHandler(this.MoneyEnterHandler);
            this.tbGiveMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Money_KeyPress);
            this.tbGiveMoney.Leave += new System.EventHandler(this.MoneyChangedHandler);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(25, 82);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 17);
            this.label18.TabIndex = 18;
            this.label18.Text = "赠送金额:";
            // 
            // tbMoney
            // 
            this.tbMoney.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbMoney.ForeColor = System.Drawing.Color.Red;
            this.tbMoney.Location = new System.Drawing.Point(92, 50);
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.Size = new System.Drawing.Size(119, 23);
            this.tbMoney.TabIndex = 17;
            this.tbMoney.Text = "￥0.00";
            this.tbMoney.TextChanged += new System.EventHandler(this.textBox_Money_TextChanged);
            this.tbMoney.Enter += new System.EventHandler(this.MoneyEnterHandler);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Money_KeyPress);
            this.tbMoney.Leave += new System.EventHandler(this.MoneyChangedHandler);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(25, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(59, 17);
            this.label17.TabIndex = 16;
            this.label17.Text = "充值金额:";
            // 
            // dgvHistory
            // 
            this.dgvHistory.AllowUserToAddRows = false;
            this.dgvHistory.AllowUserToDeleteRows = false;
            this.dgvHistory.AllowUserToResizeRows = false;
            this.dgvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHistory.BackgroundColor = System.Drawing.Color.White;
            this.dgvHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvHistory.ColumnHeadersHeight = 25;
            this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHistory.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvHistory.Location = new System.Drawing.Point(0, 378);
            this.dgvHistory.MultiSelect = false;
            this.dgvHistory.Name = "dgvHistory";
            this.dgvHistory.ReadOnly = true;
            this.dgvHistory.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHistory.RowHeadersVisible = false;
            this.dgvHistory.RowHeadersWidth = 25;
            this.dgvHistory.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvHistory.RowTemplate.Height = 25;
            this.dgvHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHistory.Size = new System.Drawing.Size(791, 157);
            this.dgvHistory.TabIndex = 0;
            this.dgvHistory.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvHistory_CellMouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "充值金额";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "赠送金额";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "操作员";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "充值时间";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "充值备注";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // imGroupBox1
            // 
            this.imGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.imGroupBox1.Controls.Add(this.memberSearch1);
            this.imGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.imGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.imGroupBox1.Name = "imGroupBox1";
            this.imGroupBox1.Size = new System.Drawing.Size(791, 116);
            this.imGroupBox1.TabIndex = 6;
            this.imGroupBox1.TabStop = false;
            // 
            // memberSearch1
            // 
            this.memberSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memberSearch1.EnableFIT = false;
            this.memberSearch1.IsScanning = false;
            this.memberSearch1.Location = new System.Drawing.Point(3, 17);
            this.memberSearch1.Margin = new System.Windows.Forms.Padding(0);
            this.memberSearch1.Name = "memberSearch1";
            this.memberSearch1.RowCount = 9999;
            this.memberSearch1.Size = new System.Drawing.Size(785, 96);
            this.memberSearch1.TabIndex = 0;
            // 
            // FormRechargeMoney
            // 
            this.ClientSize = new System.Drawing.Size(791, 534);
            this.Controls.Add(this.imGroupBox1);
            this.Controls.Add(this.dgvHistory);
            this.Controls.Add(this.groupBox_Recharge);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRechargeMoney";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "储值卡充值";
            this.Load += new System.EventHandler(this.FormRechargeMoney_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox_Recharge.ResumeLayout(false);
            this.groupBox_Recharge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
            this.imGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private WinApp.Forms.IMButton btnSave;
        private WinApp.Forms.IMGroupBox groupBox_Recharge;
        private System.Windows.Forms.Label label_AllMoney;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox_Remark;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbGiveMoney;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbMoney;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox CB_PrintMoney;
        private System.Windows.Forms.DataGridView dgvHistory;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RePrint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_ActivityMsg;
        private System.Windows.Forms.Label label_Activity;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbActivity;
        private System.Windows.Forms.CheckBox cbCredit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CancelOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private WinApp.Forms.IMGroupBox imGroupBox1;
        private WinApp.FormUI.Controls.MemberSearch memberSearch1;
    }
}
