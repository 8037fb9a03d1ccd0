/*
 * A panel that draws an image, stretched over its normal background, on every background paint;
 * setting the image repaints the panel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 面板，可设拉伸铺满的背景图
    /// </summary>
    public class IMPanel : Panel
    {
        private Image backImage;

        /// <summary>
        /// 背景图，拉伸到整个客户区；null 为无图
        /// </summary>
        public Image BackImage
        {
            get { return backImage; }
            set
            {
                backImage = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (backImage != null)
            {
                // The image is scaled to the client rectangle without keeping its aspect ratio.
                // For example, a 100×50 image on a 300×300 panel is stretched three times wide and
                // six times high.
                e.Graphics.DrawImage(backImage, this.ClientRectangle);
            }
        }
    }
}
