/*
 * A tab control that hooks each tab page's Paint event as the page is added and unhooks it on
 * removal. Every hooked page then draws a one-pixel border in the shared PageBorderColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 选项卡，各页四周画一道可设颜色的单线边框
    /// </summary>
    public class IMTabControl : TabControl
    {
        private Color pageBorderColor = Color.FromArgb(127, 157, 185);

        /// <summary>
        /// 选项卡页的边框颜色，默认 (127, 157, 185)；Transparent 不画
        /// </summary>
        public Color PageBorderColor
        {
            get { return pageBorderColor; }
            set
            {
                pageBorderColor = value;
                foreach (TabPage page in this.TabPages)
                {
                    // The colour is read at paint time, so each page has to repaint to show the
                    // change; invalidating only the tab control would not be enough.
                    page.Invalidate();
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is TabPage)
            {
                e.Control.Paint += Page_Paint;
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (e.Control is TabPage)
            {
                // Unhooking before the base removal means a page taken out of this control no
                // longer draws this control's border colour.
                e.Control.Paint -= Page_Paint;
            }
            base.OnControlRemoved(e);
        }

        private void Page_Paint(object sender, PaintEventArgs e)
        {
            if (pageBorderColor.A == 0)
            {
                return;
            }
            Control page = (Control)sender;
            using (Pen pen = new Pen(pageBorderColor))
            {
                // Using Width-1 and Height-1 keeps the right and bottom lines inside the page.
                e.Graphics.DrawRectangle(pen, 0, 0, page.Width - 1, page.Height - 1);
            }
        }
    }
}
