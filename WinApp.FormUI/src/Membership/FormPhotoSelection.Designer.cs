namespace WinApp.FormUI.Membership
{
    partial class FormPhotoSelection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhotoSelection));
            this.ipsPhoto = new OMCS.Tools.ImagePartSelecter();
            this.btnSelect = new WinApp.Forms.IMButton();
            this.btnOK = new WinApp.Forms.IMButton();
            this.SuspendLayout();
            // 
            // ipsPhoto
            // 
            this.ipsPhoto.BackColor = System.Drawing.Color.Transparent;
            this.ipsPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ipsPhoto.Location = new System.Drawing.Point(11, 78);
            this.ipsPhoto.Name = "ipsPhoto";
            this.ipsPhoto.Size = new System.Drawing.Size(460, 320);
            this.ipsPhoto.TabIndex = 2;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(10, 46);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Radius = 4;
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "选择图片";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(199, 404);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 4;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormPhotoSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 438);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.ipsPhoto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPhotoSelection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择头像";
            this.Controls.SetChildIndex(this.ipsPhoto, 0);
            this.Controls.SetChildIndex(this.btnSelect, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.ResumeLayout(false);
        }

        private OMCS.Tools.ImagePartSelecter ipsPhoto;
        private WinApp.Forms.IMButton btnSelect;
        private WinApp.Forms.IMButton btnOK;
    }
}
