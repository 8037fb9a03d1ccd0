/*
 * Dialog for choosing a portrait. The user loads an image file into the ImagePartSelecter, and
 * each region picked there raises ImagePartSelected, which stores the cropped bitmap as
 * CurrentImage. OK closes with DialogResult.OK only once a region has been picked, otherwise with
 * Cancel, so callers should read CurrentImage only after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ESBasic.Helpers;
using WinApp.Forms;

namespace WinApp.FormUI.Membership
{
    public partial class FormPhotoSelection : IMForm
    {
        public FormPhotoSelection()
        {
            this.InitializeComponent();
            try
            {
                this.ipsPhoto.ImagePartSelected += new ESBasic.CbGeneric<Bitmap>(ipsPhoto_ImagePartSelected);
                // The handler is attached before Initialize(150). A failure here is only shown in
                // a message box, and the form still opens.
                this.ipsPhoto.Initialize(150);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        private Image currentImage;
        void ipsPhoto_ImagePartSelected(Bitmap obj)
        {
            this.currentImage = obj;
        }

        public Image CurrentImage => currentImage;

        private void btnSelect_Click(object sender, EventArgs e)
        {
            string file = FileHelper.GetFileToOpen("请选择要使用的图片");
            // A null path ends the click without touching the current image.
            if (null == file)
            {
                return;
            }

            Image img;
            try
            {
                img = Image.FromFile(file);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                this.DialogResult = DialogResult.None;
                return;
            }
            ipsPhoto.SetSourceImage(img);
            // Setting None keeps the form open after a load, so the user can then pick a region.
            this.DialogResult = DialogResult.None;
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A loaded image with no region picked still counts as Cancel.
            if (null == currentImage)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

       
    }
}
