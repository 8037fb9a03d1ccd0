using WinApp.Forms;

namespace WinApp.FormUI.Sys
{
    partial class FormRemindBoard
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
            this.cbAutoDisplay = new System.Windows.Forms.CheckBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.panel_Content = new System.Windows.Forms.Panel();
            this.labCurrentNO = new System.Windows.Forms.Label();
            this.btnClose = new IMButton();
            this.btnNext = new IMButton();
            this.btnPrevious = new IMButton();
            this.flowLayoutPanel_Content = new System.Windows.Forms.FlowLayoutPanel();
            this.labContent = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel_Content.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbAutoDisplay
            // 
            this.cbAutoDisplay.AutoSize = true;
            this.cbAutoDisplay.BackColor = System.Drawing.Color.Transparent;
            this.cbAutoDisplay.Checked = true;
            this.cbAutoDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoDisplay.Location = new System.Drawing.Point(0, 5);
            this.cbAutoDisplay.Margin = new System.Windows.Forms.Padding(0, 5, 20, 0);
            this.cbAutoDisplay.Name = "cbAutoDisplay";
            this.cbAutoDisplay.Size = new System.Drawing.Size(132, 16);
            this.cbAutoDisplay.TabIndex = 1;
            this.cbAutoDisplay.Text = "登录时显示今日提醒";
            this.cbAutoDisplay.UseVisualStyleBackColor = false;
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTitle.Location = new System.Drawing.Point(14, 48);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(53, 16);
            this.labTitle.TabIndex = 6;
            this.labTitle.Text = "Title";
            // 
            // panel_Content
            // 
            this.panel_Content.BackColor = System.Drawing.Color.Transparent;
            this.panel_Content.Location = new System.Drawing.Point(6, 116);
            this.panel_Content.Name = "panel_Content";
            this.panel_Content.Size = new System.Drawing.Size(496, 180);
            this.panel_Content.TabIndex = 7;
            // 
            // labCurrentNO
            // 
            this.labCurrentNO.AutoSize = true;
            this.labCurrentNO.BackColor = System.Drawing.Color.Transparent;
            this.labCurrentNO.Location = new System.Drawing.Point(155, 6);
            this.labCurrentNO.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labCurrentNO.Name = "labCurrentNO";
            this.labCurrentNO.Size = new System.Drawing.Size(59, 12);
            this.labCurrentNO.TabIndex = 12;
            this.labCurrentNO.Text = "(第1/2条)";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(418, 307);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "关闭(Esc)";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(334, 307);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(68, 23);
            this.btnNext.TabIndex = 10;
            this.btnNext.TabStop = false;
            this.btnNext.Text = "下一条";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.Location = new System.Drawing.Point(250, 307);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(68, 23);
            this.btnPrevious.TabIndex = 9;
            this.btnPrevious.TabStop = false;
            this.btnPrevious.Text = "上一条";
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // flowLayoutPanel_Content
            // 
            this.flowLayoutPanel_Content.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel_Content.Controls.Add(this.labContent);
            this.flowLayoutPanel_Content.Location = new System.Drawing.Point(6, 71);
            this.flowLayoutPanel_Content.Name = "flowLayoutPanel_Content";
            this.flowLayoutPanel_Content.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel_Content.Size = new System.Drawing.Size(496, 45);
            this.flowLayoutPanel_Content.TabIndex = 9;
            // 
            // labContent
            // 
            this.labContent.AutoSize = true;
            this.labContent.Location = new System.Drawing.Point(6, 3);
            this.labContent.Name = "labContent";
            this.labContent.Size = new System.Drawing.Size(47, 12);
            this.labContent.TabIndex = 0;
            this.labContent.Text = "Content";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.cbAutoDisplay);
            this.flowLayoutPanel1.Controls.Add(this.labCurrentNO);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 306);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(232, 25);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // FormRemindBoard
            // 
            this.ClientSize = new System.Drawing.Size(507, 339);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel_Content);
            this.Controls.Add(this.panel_Content);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.btnPrevious);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRemind";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "今日提醒";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRemind_FormClosing);
            this.Load += new System.EventHandler(this.FormRemind_Load);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.labTitle, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.panel_Content, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel_Content, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.flowLayoutPanel_Content.ResumeLayout(false);
            this.flowLayoutPanel_Content.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbAutoDisplay;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Panel panel_Content;
        private System.Windows.Forms.Label labCurrentNO;
        private IMButton btnClose;
        private IMButton btnNext;
        private IMButton btnPrevious;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Content;
        private System.Windows.Forms.Label labContent;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
