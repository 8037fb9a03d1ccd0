/*
 * A dialog for choosing part of an image, sized for a profile picture. On load it puts the
 * clipboard bitmap, scaled to the selector control, into ipsPhoto, or it explains that there is no
 * image and closes. Each ImagePartSelected event overwrites currentImage, which callers read
 * through CurrentImage after the dialog closes. btnOK returns OK only if some part has been
 * selected and Cancel otherwise.
 */
using System;
using System.Windows.Forms;

namespace WinApp.FormUI.Membership
{
    public class FormMemorySelection : Forms.IMForm
    {
        System.Drawing.Image currentImage;
        private System.ComponentModel.IContainer components = null;
        private OMCS.Tools.ImagePartSelecter ipsPhoto;
        private WinApp.Forms.IMButton btnOK;
        public System.Drawing.Image CurrentImage { get { return this.currentImage; } }
        public FormMemorySelection()
        {
            this.InitializeComponent();
            // A failure to wire or initialise the selector only shows its message, so the form is
            // still built and can be shown.
            try
            {
                this.ipsPhoto.ImagePartSelected +=new ESBasic.CbGeneric<System.Drawing.Bitmap>(ipsPhoto_ImagePartSelected);
                this.ipsPhoto.Initialize(150);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        void ipsPhoto_ImagePartSelected(System.Drawing.Bitmap obj)
        {
           // Only the latest selection is kept.
           this.currentImage= obj;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            string path = ESBasic.Helpers.FileHelper.GetFileToOpen("请选择要使用的图片");
            // A null path means no file was chosen, and the current image stays.
            if (path == null) return;

            System.Drawing.Image img = System.Drawing.Image.FromFile(path);
            this.ipsPhoto.SetSourceImage(img);
            this.DialogResult = DialogResult.None;//防止点击确定语句会close了。必须得加这句。
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so pressing OK before selecting
            // anything ends the dialog with Cancel.
            if (this.currentImage == null)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void FormMemorySelection_Load(object sender, EventArgs e)
        {
            System.Drawing.Image img = null;

            IDataObject iData = Clipboard.GetDataObject();
            if (iData != null && iData.GetDataPresent(typeof(System.Drawing.Bitmap)))
            {
                // GetThumbnailImage stretches the bitmap to the control's exact size, 461 by 336
                // from InitializeComponent, without keeping its aspect ratio.
                img = ((System.Drawing.Bitmap)iData.GetData(typeof(System.Drawing.Bitmap))).GetThumbnailImage(this.ipsPhoto.Width, this.ipsPhoto.Height, null, System.IntPtr.Zero);
      
            }
            else
            {
                MessageBox.Show("当前剪贴板无图像,您可以使用QQ或者旺旺或者其他的\n截图工具截图之后,点击此菜单即可完成对图像的截取.",
                    "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                // Closing during Load means a caller's ShowDialog returns at once, and
                // CurrentImage is still null.
                this.Close();
                return;
            }
            this.ipsPhoto.SetSourceImage(img);
            this.DialogResult = DialogResult.None;//防止点击确定语句会close了。必须得加这句。
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMemorySelection));
            this.ipsPhoto = new OMCS.Tools.ImagePartSelecter();
            this.btnOK = new WinApp.Forms.IMButton();
            this.SuspendLayout();
            // 
            // ipsPhoto
            // 
            this.ipsPhoto.BackColor = System.Drawing.Color.White;
            this.ipsPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ipsPhoto.Location = new System.Drawing.Point(11, 40);
            this.ipsPhoto.Name = "ipsPhoto";
            this.ipsPhoto.Size = new System.Drawing.Size(461, 336);
            this.ipsPhoto.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(196, 382);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 4;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormMemorySelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 415);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ipsPhoto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMemorySelection";
            this.ShowInTaskbar = false;
            this.Text = "选择头像";
            this.Load += new System.EventHandler(this.FormMemorySelection_Load);
            this.Controls.SetChildIndex(this.ipsPhoto, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.ResumeLayout(false);
        }
    }
}
