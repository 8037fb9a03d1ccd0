/*
 * A button whose Region is clipped to a rounded rectangle, recomputed whenever Radius or the size
 * changes. The previous Region is disposed once the new one is in place.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 按钮，可设圆角
    /// </summary>
    public class IMButton : Button
    {
        private int radius;

        /// <summary>
        /// 圆角半径（像素），0 为直角。按钮的区域按此裁成圆角矩形
        /// </summary>
        public int Radius
        {
            get { return radius; }
            set
            {
                radius = value < 0 ? 0 : value;
                UpdateRegion();
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateRegion();
        }

        private void UpdateRegion()
        {
            Region old = this.Region;
            // The corner diameter is twice the radius, capped at the shorter side. For example,
            // radius 30 on an 80×40 button gives d = 40, so the short ends become half circles.
            int d = System.Math.Min(radius * 2, System.Math.Min(Width, Height));
            // d is 0 or less for radius 0 or a zero-size button; the region is then removed so the
            // button is rectangular again.
            if (d <= 0)
            {
                if (old != null)
                {
                    this.Region = null;
                    old.Dispose();
                }
                return;
            }
            using (GraphicsPath path = new GraphicsPath())
            {
                // Four quarter arcs, clockwise from the top-left corner; CloseFigure joins them
                // with the straight edges.
                path.AddArc(0, 0, d, d, 180, 90);
                path.AddArc(Width - d, 0, d, d, 270, 90);
                path.AddArc(Width - d, Height - d, d, d, 0, 90);
                path.AddArc(0, Height - d, d, d, 90, 90);
                path.CloseFigure();
                this.Region = new Region(path);
            }
            // The old region is disposed only after its replacement is assigned, so the control
            // never holds a disposed region.
            if (old != null)
            {
                old.Dispose();
            }
        }
    }
}
