/*
 * Edits the basic store details kept in SysConfig.Basic. On load, the name, phone, address, logo
 * path and intro are copied into the text boxes, and the logo is shown if its file exists. Saving
 * copies the trimmed text back, calls SysConfig.Flush, confirms to the user and records a system
 * log entry. The logo button sets up the shared open-file dialog, whose FileOk handler fills both
 * the path box and the picture box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Data.Entity;
using iMS.AppCore;
using System.IO;

namespace WinApp.FormUI.Sys
{
    public partial class FormStoreParams : FormSkin
    {
        public string type = "";
        public FormStoreParams()
        {
            InitializeComponent();
        }

        //加载数据到控件
        void LoadParams()
        {
            txtMerchantName.Text = SysConfig.Basic.Name;
            txtPhoneNumber.Text = SysConfig.Basic.PhoneNumber;
            txtAddress.Text = SysConfig.Basic.Address;
            txtLogo.Text = SysConfig.Basic.Logo;
            txtCompanyIntro.Text = SysConfig.Basic.Intro;

            // The Bitmap constructor throws for a missing file, so an empty or stale path leaves
            // the picture box blank instead of failing the load.
            if (!string.IsNullOrEmpty(SysConfig.Basic.Logo) && File.Exists(SysConfig.Basic.Logo))
            {
                Image img = new Bitmap(SysConfig.Basic.Logo);
                pictureBox1.BackgroundImage = img;
            }
            // Set even when no logo is loaded, so an image picked later through the dialog is also
            // stretched to fill 150x150.
            pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;


        }

        //加载完成
        private void FormMerchantParams_Load(object sender, EventArgs e)
        {
            this.LoadParams();
        }

        //保存设置
        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            SysConfig.Basic.Name = this.txtMerchantName.Text.Trim();
            SysConfig.Basic.PhoneNumber = this.txtPhoneNumber.Text.Trim();
            SysConfig.Basic.Address = this.txtAddress.Text.Trim();
            SysConfig.Basic.Logo = this.txtLogo.Text.Trim();
            SysConfig.Basic.Intro = this.txtCompanyIntro.Text.Trim();

            // Called once, after all five fields have been assigned.
            SysConfig.Flush();

            CustomMessageBox.Show("保存设置成功！", "基础信息");

            new SysLogService().Add(new ModelSysLog(LoginUser.Current, "基础信息", Fx.Common.DbOperation.SystemSet, "修改基础信息参数成功", DateTime.Now));

        }

        private void btnOpenLogo_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.DefaultExt = "ico";
            this.openFileDialog1.Filter = "图标文件(*.ico)|*.ico|jpg图片|*.jpg|gif动画|*.gif|bmp图片|*.bmp|png图片|*.png|所有文件|*.*";
            // Removing before adding keeps exactly one handler on the reused dialog, so repeated
            // clicks do not run FileOk several times.
            this.openFileDialog1.FileOk -= new System.ComponentModel.CancelEventHandler(openFileDialog1_FileOk);
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog1_FileOk);
            this.openFileDialog1.ShowDialog();
        }

        void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The path from the dialog is loaded as is; a file that is not an image keeps the
            // dialog open so another file can be picked.
            Image img;
            try { img = System.Drawing.Image.FromFile(this.openFileDialog1.FileName.Trim()); }
            catch (OutOfMemoryException) { e.Cancel = true; return; }
            this.txtLogo.Text = this.openFileDialog1.FileName.Trim();
            this.pictureBox1.BackgroundImage = img; 
        }


    }
}
