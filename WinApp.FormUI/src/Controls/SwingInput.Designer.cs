namespace WinApp.FormUI.Controls
{
    partial class SwingInput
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
            // Null when the designer registered no components; the text box lives in Controls
            // instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes child controls, including m_CardId.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_CardId = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_CardId
            // 
            this.m_CardId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CardId.Location = new System.Drawing.Point(0, 0);
            this.m_CardId.Name = "m_CardId";
            this.m_CardId.Size = new System.Drawing.Size(112, 21);
            this.m_CardId.TabIndex = 0;
            // 
            // SwingInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_CardId);
            this.Name = "SwingInput";
            this.Size = new System.Drawing.Size(112, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox m_CardId;
    }
}
