namespace WinApp.FormUI.Sys
{
    partial class FormStoreParams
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
            this.components = new System.ComponentModel.Container();
            this.txtCompanyIntro = new System.Windows.Forms.TextBox();
            this.labCompanyIntro = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.labAddress = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.labPhoneNumber = new System.Windows.Forms.Label();
            this.txtMerchantName = new System.Windows.Forms.TextBox();
            this.labCompanyName = new System.Windows.Forms.Label();
            this.btnSaveConfig = new WinApp.Forms.IMButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.alButton_Path = new WinApp.Forms.IMButton();
            this.textBox_Sys_RecPath = new System.Windows.Forms.TextBox();
            this.checkBox_AutoRecord = new System.Windows.Forms.CheckBox();
            this.checkBox_AutoPhone = new System.Windows.Forms.CheckBox();
            this.ComboBox_Recformat = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.toolTipHint = new System.Windows.Forms.ToolTip(this.components);
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.directoryEntry1 = new System.DirectoryServices.DirectoryEntry();
            this.txtLogo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnOpenLogo = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCompanyIntro
            // 
            this.txtCompanyIntro.Location = new System.Drawing.Point(265, 187);
            this.txtCompanyIntro.Multiline = true;
            this.txtCompanyIntro.Name = "txtCompanyIntro";
            this.txtCompanyIntro.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCompanyIntro.Size = new System.Drawing.Size(181, 150);
            this.txtCompanyIntro.TabIndex = 7;
            // 
            // labCompanyIntro
            // 
            this.labCompanyIntro.AutoSize = true;
            this.labCompanyIntro.BackColor = System.Drawing.Color.Transparent;
            this.labCompanyIntro.Location = new System.Drawing.Point(263, 165);
            this.labCompanyIntro.Name = "labCompanyIntro";
            this.labCompanyIntro.Size = new System.Drawing.Size(59, 12);
            this.labCompanyIntro.TabIndex = 6;
            this.labCompanyIntro.Text = "公司简介:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(100, 123);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(346, 21);
            this.txtAddress.TabIndex = 5;
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.BackColor = System.Drawing.Color.Transparent;
            this.labAddress.Location = new System.Drawing.Point(31, 127);
            this.labAddress.Name = "labAddress";
            this.labAddress.Size = new System.Drawing.Size(59, 12);
            this.labAddress.TabIndex = 4;
            this.labAddress.Text = "详细地址:";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Location = new System.Drawing.Point(100, 86);
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(346, 21);
            this.txtPhoneNumber.TabIndex = 3;
            // 
            // labPhoneNumber
            // 
            this.labPhoneNumber.AutoSize = true;
            this.labPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.labPhoneNumber.Location = new System.Drawing.Point(31, 90);
            this.labPhoneNumber.Name = "labPhoneNumber";
            this.labPhoneNumber.Size = new System.Drawing.Size(59, 12);
            this.labPhoneNumber.TabIndex = 2;
            this.labPhoneNumber.Text = "联系电话:";
            // 
            // txtMerchantName
            // 
            this.txtMerchantName.Location = new System.Drawing.Point(100, 49);
            this.txtMerchantName.Name = "txtMerchantName";
            this.txtMerchantName.Size = new System.Drawing.Size(346, 21);
            this.txtMerchantName.TabIndex = 1;
            // 
            // labCompanyName
            // 
            this.labCompanyName.AutoSize = true;
            this.labCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.labCompanyName.Location = new System.Drawing.Point(31, 53);
            this.labCompanyName.Name = "labCompanyName";
            this.labCompanyName.Size = new System.Drawing.Size(59, 12);
            this.labCompanyName.TabIndex = 0;
            this.labCompanyName.Text = "公司名称:";
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(175, 379);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(78, 23);
            this.btnSaveConfig.TabIndex = 1;
            this.btnSaveConfig.TabStop = false;
            this.btnSaveConfig.Text = "保存设置(F5)";
            this.btnSaveConfig.UseVisualStyleBackColor = false;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // alButton_Path
            // 
            this.alButton_Path.Location = new System.Drawing.Point(401, 128);
            this.alButton_Path.Name = "alButton_Path";
            this.alButton_Path.Size = new System.Drawing.Size(40, 23);
            this.alButton_Path.TabIndex = 20;
            this.alButton_Path.TabStop = false;
            this.alButton_Path.Text = "浏览";
            this.alButton_Path.UseVisualStyleBackColor = false;
            // 
            // textBox_Sys_RecPath
            // 
            this.textBox_Sys_RecPath.Location = new System.Drawing.Point(182, 129);
            this.textBox_Sys_RecPath.Name = "textBox_Sys_RecPath";
            this.textBox_Sys_RecPath.Size = new System.Drawing.Size(213, 21);
            this.textBox_Sys_RecPath.TabIndex = 19;
            // 
            // checkBox_AutoRecord
            // 
            this.checkBox_AutoRecord.AutoSize = true;
            this.checkBox_AutoRecord.Enabled = false;
            this.checkBox_AutoRecord.Location = new System.Drawing.Point(63, 67);
            this.checkBox_AutoRecord.Name = "checkBox_AutoRecord";
            this.checkBox_AutoRecord.Size = new System.Drawing.Size(96, 16);
            this.checkBox_AutoRecord.TabIndex = 18;
            this.checkBox_AutoRecord.Text = "启用录音功能";
            this.checkBox_AutoRecord.UseVisualStyleBackColor = true;
            // 
            // checkBox_AutoPhone
            // 
            this.checkBox_AutoPhone.AutoSize = true;
            this.checkBox_AutoPhone.Location = new System.Drawing.Point(63, 34);
            this.checkBox_AutoPhone.Name = "checkBox_AutoPhone";
            this.checkBox_AutoPhone.Size = new System.Drawing.Size(120, 16);
            this.checkBox_AutoPhone.TabIndex = 18;
            this.checkBox_AutoPhone.Text = "启用来电弹屏功能";
            this.checkBox_AutoPhone.UseVisualStyleBackColor = true;
            // 
            // ComboBox_Recformat
            // 
            this.ComboBox_Recformat.Enabled = false;
            this.ComboBox_Recformat.FormattingEnabled = true;
            this.ComboBox_Recformat.Location = new System.Drawing.Point(183, 96);
            this.ComboBox_Recformat.Name = "ComboBox_Recformat";
            this.ComboBox_Recformat.Size = new System.Drawing.Size(213, 20);
            this.ComboBox_Recformat.TabIndex = 17;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(63, 133);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(113, 12);
            this.label41.TabIndex = 16;
            this.label41.Text = "录音文件存储路径:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(63, 100);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(113, 12);
            this.label40.TabIndex = 16;
            this.label40.Text = "录音文件压缩格式:";
            // 
            // toolTipHint
            // 
            this.toolTipHint.AutoPopDelay = 20000;
            this.toolTipHint.InitialDelay = 500;
            this.toolTipHint.ReshowDelay = 100;
            this.toolTipHint.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipHint.ToolTipTitle = "温馨提示";
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.AutoPopDelay = 20000;
            this.toolTipInfo.InitialDelay = 500;
            this.toolTipInfo.ReshowDelay = 100;
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipInfo.ToolTipTitle = "温馨提示";
            // 
            // txtLogo
            // 
            this.txtLogo.Location = new System.Drawing.Point(100, 160);
            this.txtLogo.Name = "txtLogo";
            this.txtLogo.Size = new System.Drawing.Size(92, 21);
            this.txtLogo.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(31, 164);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "公司LOGO:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnOpenLogo
            // 
            this.btnOpenLogo.Location = new System.Drawing.Point(198, 160);
            this.btnOpenLogo.Name = "btnOpenLogo";
            this.btnOpenLogo.Size = new System.Drawing.Size(46, 23);
            this.btnOpenLogo.TabIndex = 10;
            this.btnOpenLogo.Text = "选择";
            this.btnOpenLogo.UseVisualStyleBackColor = true;
            this.btnOpenLogo.Click += new System.EventHandler(this.btnOpenLogo_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(94, 189);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 150);
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // FormStoreParams
            // 
            this.ClientSize = new System.Drawing.Size(460, 413);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnOpenLogo);
            this.Controls.Add(this.txtLogo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCompanyIntro);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.labCompanyIntro);
            this.Controls.Add(this.labCompanyName);
            this.Controls.Add(this.txtMerchantName);
            this.Controls.Add(this.labAddress);
            this.Controls.Add(this.labPhoneNumber);
            this.Controls.Add(this.txtPhoneNumber);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStoreParams";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "基本信息";
            this.Load += new System.EventHandler(this.FormMerchantParams_Load);
            this.Controls.SetChildIndex(this.txtPhoneNumber, 0);
            this.Controls.SetChildIndex(this.labPhoneNumber, 0);
            this.Controls.SetChildIndex(this.labAddress, 0);
            this.Controls.SetChildIndex(this.txtMerchantName, 0);
            this.Controls.SetChildIndex(this.labCompanyName, 0);
            this.Controls.SetChildIndex(this.labCompanyIntro, 0);
            this.Controls.SetChildIndex(this.btnSaveConfig, 0);
            this.Controls.SetChildIndex(this.txtAddress, 0);
            this.Controls.SetChildIndex(this.txtCompanyIntro, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtLogo, 0);
            this.Controls.SetChildIndex(this.btnOpenLogo, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private WinApp.Forms.IMButton btnSaveConfig;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label labAddress;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.Label labPhoneNumber;
        private System.Windows.Forms.TextBox txtMerchantName;
        private System.Windows.Forms.Label labCompanyName;
        private System.Windows.Forms.TextBox txtCompanyIntro;
        private System.Windows.Forms.Label labCompanyIntro;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private WinApp.Forms.IMButton alButton_Path;
        private System.Windows.Forms.TextBox textBox_Sys_RecPath;
        private System.Windows.Forms.CheckBox checkBox_AutoRecord;
        private System.Windows.Forms.CheckBox checkBox_AutoPhone;
        private System.Windows.Forms.ComboBox ComboBox_Recformat;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ToolTip toolTipHint;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.DirectoryServices.DirectoryEntry directoryEntry1;
        private System.Windows.Forms.TextBox txtLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnOpenLogo;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
