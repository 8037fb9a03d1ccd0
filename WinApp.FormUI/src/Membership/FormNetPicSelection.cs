/*
 * Downloads a picture from a typed URL, loads it into an ImagePartSelecter and exposes the latest
 * crop through CurrentImage. The constructor hooks the selector's crop event before calling
 * Initialize(150), and shows any failure in a message box instead of throwing. btnSelect_Click
 * checks the extension, downloads the file into an iMember folder under the temp path, loads it
 * into the selector and keeps the dialog open. btnOK_Click then returns OK only when a crop has
 * been made.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace WinApp.FormUI.Membership
{
    /// <summary>
    /// Dialog that downloads a picture from a typed URL into the temp folder and lets the user crop
    /// it.
    /// </summary>
    public class FormNetPicSelection : Forms.IMForm
    {
        /// <summary>
        /// Written only by the crop event handler, so it stays null until the user selects a
        /// region, which is what btnOK_Click tests.
        /// </summary>
        System.Drawing.Image currentImage;
        private System.ComponentModel.IContainer components = null;
        private OMCS.Tools.ImagePartSelecter ipsPhoto;
        private WinApp.Forms.IMButton btnSelect;
        private WinApp.Forms.IMButton btnOK;
        private System.Windows.Forms.TextBox txtPicURL;
        private System.Windows.Forms.Label label1;
        public System.Drawing.Image CurrentImage { get { return this.currentImage; } }
        public FormNetPicSelection()
        {
            this.InitializeComponent();
            try
            {
                // The handler is attached before Initialize runs, so a crop raised during or after
                // initialization still reaches currentImage.
                this.ipsPhoto.ImagePartSelected += new ESBasic.CbGeneric<System.Drawing.Bitmap>(ipsPhoto_ImagePartSelected);
                this.ipsPhoto.Initialize(150);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        void ipsPhoto_ImagePartSelected(System.Drawing.Bitmap obj)
        {
            this.currentImage = obj;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // An empty URL closes the dialog instead of warning.
            if (this.txtPicURL.Text.Trim() == "")
            {
                this.Close();
                return;
            }

            string picUrl = txtPicURL.Text.Trim();
            string picExtension = picUrl.Substring(picUrl.LastIndexOf(".") + 1);//获取照片扩展名

            // Only jpg, png, gif and bmp are accepted, compared case-insensitively.
            if (picExtension.ToLower() != "jpg" && picExtension.ToLower() != "png" && picExtension.ToLower() != "gif" && picExtension.ToLower() != "bmp")
            {
                MessageBox.Show("图片格式错误!",
                "提示",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
                return;
            }

            //保存照片到本地
            string tempDirectoryPath = System.IO.Path.GetTempPath() + @"\iMember\";
            // File name from the current time to hundredths of a second, e.g. 1 Feb 2024
            // 09:05:07.12 gives "2402010905071" plus "2" and ".jpg".
            string photoName = System.DateTime.Now.ToString("yyMMddHHmmssff") + "." + picExtension.ToLower();
            string serverPicPath = tempDirectoryPath + photoName;
            WebClient web = new WebClient();
            try
            {
                // The folder is created on first use; a failed create or download reports and
                // leaves the current picture unchanged.
                if (!Directory.Exists(tempDirectoryPath))
                {
                    Directory.CreateDirectory(tempDirectoryPath);
                }
                web.DownloadFile(picUrl, serverPicPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("设置会员照片,保存网络照片失败! {0}", ex.Message));
                return;
            }

            System.Drawing.Image img;
            try
            {
                // Image.FromFile keeps the downloaded file open for as long as the image is in
                // use.
                img = System.Drawing.Image.FromFile(serverPicPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // currentImage is not cleared here, so a crop taken from an earlier picture remains
            // what OK returns until a new region is selected.
            this.ipsPhoto.SetSourceImage(img);
            // Resets a result the click may have set, so the dialog stays open after loading.
            this.DialogResult = DialogResult.None;//防止点击确定语句会close了。必须得加这句。
        }

        /// <summary>
        /// With no crop made the dialog returns Cancel, so callers can treat OK as meaning
        /// CurrentImage is non-null.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.currentImage == null)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only btnSelect and btnOK get Click handlers here; this form wires no Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNetPicSelection));
            this.ipsPhoto = new OMCS.Tools.ImagePartSelecter();
            this.txtPicURL = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new WinApp.Forms.IMButton();
            this.btnSelect = new WinApp.Forms.IMButton();
            this.SuspendLayout();
            // 
            // ipsPhoto
            // 
            this.ipsPhoto.BackColor = System.Drawing.Color.Transparent;
            this.ipsPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ipsPhoto.Location = new System.Drawing.Point(12, 75);
            this.ipsPhoto.Name = "ipsPhoto";
            this.ipsPhoto.Size = new System.Drawing.Size(460, 337);
            this.ipsPhoto.TabIndex = 2;
            // 
            // txtPicURL
            // 
            this.txtPicURL.Location = new System.Drawing.Point(82, 46);
            this.txtPicURL.Name = "txtPicURL";
            this.txtPicURL.Size = new System.Drawing.Size(316, 21);
            this.txtPicURL.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("NSimSun", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(11, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "图片位置:";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(185, 428);
            this.btnOK.Name = "btnOK";
            this.btnOK.Radius = 4;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.TabStop = false;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(400, 45);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Radius = 4;
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.TabStop = false;
            this.btnSelect.Text = "选择图片";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // FormNetPicSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 460);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPicURL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.ipsPhoto);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNetPicSelection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择头像";
            this.Controls.SetChildIndex(this.ipsPhoto, 0);
            this.Controls.SetChildIndex(this.btnSelect, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.txtPicURL, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
