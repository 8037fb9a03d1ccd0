namespace WinApp.FormUI.Membership
{
    partial class FormBatchRechargeCounting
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Close = new WinApp.Forms.IMButton();
            this.button_saveTemp = new WinApp.Forms.IMButton();
            this.linkLabel_Count_Edit = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Count_Del = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Count_Add = new System.Windows.Forms.LinkLabel();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView.ColumnHeadersHeight = 25;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17});
            this.dataGridView.Location = new System.Drawing.Point(7, 36);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 20;
            this.dataGridView.RowTemplate.Height = 25;
            this.dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(518, 245);
            this.dataGridView.TabIndex = 9;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Guid";
            this.dataGridViewTextBoxColumn1.HeaderText = "Guid";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "商品名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "类型";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "总次数";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn16.HeaderText = "剩余次数";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            // 
            // dataGridViewTextBoxColumn17
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "￥0.00";
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn17.HeaderText = "支付金额";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(438, 288);
            this.button_Close.Name = "button_Close";
            this.button_Close.Radius = 4;
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.TabIndex = 32;
            this.button_Close.TabStop = false;
            this.button_Close.Text = "关闭(Esc)";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // button_saveTemp
            // 
            this.button_saveTemp.Location = new System.Drawing.Point(326, 288);
            this.button_saveTemp.Name = "button_saveTemp";
            this.button_saveTemp.Radius = 4;
            this.button_saveTemp.Size = new System.Drawing.Size(75, 23);
            this.button_saveTemp.TabIndex = 31;
            this.button_saveTemp.TabStop = false;
            this.button_saveTemp.Text = "确认充次";
            this.button_saveTemp.UseVisualStyleBackColor = false;
            this.button_saveTemp.Click += new System.EventHandler(this.button_saveTemp_Click);
            // 
            // linkLabel_Count_Edit
            // 
            this.linkLabel_Count_Edit.AutoSize = true;
            this.linkLabel_Count_Edit.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_Count_Edit.Location = new System.Drawing.Point(87, 293);
            this.linkLabel_Count_Edit.Name = "linkLabel_Count_Edit";
            this.linkLabel_Count_Edit.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_Count_Edit.TabIndex = 30;
            this.linkLabel_Count_Edit.TabStop = true;
            this.linkLabel_Count_Edit.Tag = "update";
            this.linkLabel_Count_Edit.Text = "修改计次";
            this.linkLabel_Count_Edit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // linkLabel_Count_Del
            // 
            this.linkLabel_Count_Del.AutoSize = true;
            this.linkLabel_Count_Del.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_Count_Del.Location = new System.Drawing.Point(162, 293);
            this.linkLabel_Count_Del.Name = "linkLabel_Count_Del";
            this.linkLabel_Count_Del.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_Count_Del.TabIndex = 29;
            this.linkLabel_Count_Del.TabStop = true;
            this.linkLabel_Count_Del.Tag = "delete";
            this.linkLabel_Count_Del.Text = "删除计次";
            this.linkLabel_Count_Del.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // linkLabel_Count_Add
            // 
            this.linkLabel_Count_Add.AutoSize = true;
            this.linkLabel_Count_Add.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel_Count_Add.LinkColor = System.Drawing.Color.Blue;
            this.linkLabel_Count_Add.Location = new System.Drawing.Point(12, 293);
            this.linkLabel_Count_Add.Name = "linkLabel_Count_Add";
            this.linkLabel_Count_Add.Size = new System.Drawing.Size(53, 12);
            this.linkLabel_Count_Add.TabIndex = 28;
            this.linkLabel_Count_Add.TabStop = true;
            this.linkLabel_Count_Add.Tag = "add";
            this.linkLabel_Count_Add.Text = "添加计次";
            this.linkLabel_Count_Add.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // FormBatchRechargeCounting
            // 
            this.ClientSize = new System.Drawing.Size(532, 321);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_saveTemp);
            this.Controls.Add(this.linkLabel_Count_Edit);
            this.Controls.Add(this.linkLabel_Count_Del);
            this.Controls.Add(this.linkLabel_Count_Add);
            this.Controls.Add(this.dataGridView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBatchRechargeCounting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "会员批量充次";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBatchRechargeCounting_FormClosed);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this.Controls.SetChildIndex(this.linkLabel_Count_Add, 0);
            this.Controls.SetChildIndex(this.linkLabel_Count_Del, 0);
            this.Controls.SetChildIndex(this.linkLabel_Count_Edit, 0);
            this.Controls.SetChildIndex(this.button_saveTemp, 0);
            this.Controls.SetChildIndex(this.button_Close, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView;
        private WinApp.Forms.IMButton button_Close;
        private WinApp.Forms.IMButton button_saveTemp;
        private System.Windows.Forms.LinkLabel linkLabel_Count_Edit;
        private System.Windows.Forms.LinkLabel linkLabel_Count_Del;
        private System.Windows.Forms.LinkLabel linkLabel_Count_Add;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
    }
}
