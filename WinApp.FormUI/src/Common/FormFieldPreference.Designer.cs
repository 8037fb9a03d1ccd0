namespace WinApp.FormUI.Common
{
    partial class FormFieldPreference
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
            this.btnSave = new WinApp.Forms.IMButton();
            this.btnDown = new WinApp.Forms.IMButton();
            this.btnUp = new WinApp.Forms.IMButton();
            this.ListBox_Fields = new System.Windows.Forms.CheckedListBox();
            this.Button_Close = new WinApp.Forms.IMButton();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(32, 235);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保存设置";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.Transparent;
            this.btnDown.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDown.Location = new System.Drawing.Point(187, 143);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(25, 37);
            this.btnDown.TabIndex = 2;
            this.btnDown.TabStop = false;
            this.btnDown.Text = "下移";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.Transparent;
            this.btnUp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUp.Location = new System.Drawing.Point(187, 72);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(25, 39);
            this.btnUp.TabIndex = 2;
            this.btnUp.TabStop = false;
            this.btnUp.Text = "上移";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // ListBox_Fields
            // 
            this.ListBox_Fields.FormattingEnabled = true;
            this.ListBox_Fields.Location = new System.Drawing.Point(12, 43);
            this.ListBox_Fields.Name = "ListBox_Fields";
            this.ListBox_Fields.ScrollAlwaysVisible = true;
            this.ListBox_Fields.Size = new System.Drawing.Size(160, 180);
            this.ListBox_Fields.TabIndex = 12;
            // 
            // Button_Close
            // 
            this.Button_Close.BackColor = System.Drawing.Color.Transparent;
            this.Button_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Button_Close.Location = new System.Drawing.Point(122, 235);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 23);
            this.Button_Close.TabIndex = 1;
            this.Button_Close.TabStop = false;
            this.Button_Close.Text = "关闭(Esc)";
            this.Button_Close.UseVisualStyleBackColor = false;
            this.Button_Close.Click += new System.EventHandler(this.Button_Close_Click);
            // 
            // FormFieldPreference
            // 
            this.ClientSize = new System.Drawing.Size(229, 268);
            this.Controls.Add(this.ListBox_Fields);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.btnDown);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFieldOn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "设置显示字段";
            this.Load += new System.EventHandler(this.FormFieldPreference_Load);
            this.Controls.SetChildIndex(this.btnDown, 0);
            this.Controls.SetChildIndex(this.Button_Close, 0);
            this.Controls.SetChildIndex(this.btnUp, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.ListBox_Fields, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private WinApp.Forms.IMButton btnSave;
        private WinApp.Forms.IMButton btnDown;
        private WinApp.Forms.IMButton btnUp;
        private System.Windows.Forms.CheckedListBox ListBox_Fields;
        private WinApp.Forms.IMButton Button_Close;
    }
}
