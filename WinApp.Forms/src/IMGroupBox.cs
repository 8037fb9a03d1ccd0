/*
 * A group box that paints its own one-pixel border in a settable colour, leaves a gap for the
 * caption, and draws the caption text itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinApp.Forms
{
    /// <summary>
    /// 分组框，边框为单线、颜色可设
    /// </summary>
    public class IMGroupBox : GroupBox
    {
        private Color borderColor = Color.FromArgb(127, 157, 185);

        /// <summary>
        /// 边框颜色，默认 (127, 157, 185)；Transparent 不画边框
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                // Invalidate repaints the box so the new colour shows at once.
                Invalidate();
            }
        }

        /// <summary>
        /// 自画单线边框和标题，代替 GroupBox 的立体边框（背景仍由 OnPaintBackground 画）
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Size textSize = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(g, Text, Font);
            // 边框上沿压在标题文字的垂直中线上，标题处断开
            int top = string.IsNullOrEmpty(Text) ? 0 : textSize.Height / 2;
            // The right and bottom lines use Width-1 and Height-1 because a line at Width or
            // Height would fall outside the client area.
            int right = Width - 1;
            int bottom = Height - 1;
            const int textLeft = 6;
            // Only a fully transparent colour (alpha 0) skips the border; a partly transparent
            // colour is still drawn.
            if (borderColor.A != 0)
            {
                using (Pen pen = new Pen(borderColor))
                {
                    g.DrawLine(pen, 0, top, 0, bottom);
                    g.DrawLine(pen, 0, bottom, right, bottom);
                    g.DrawLine(pen, right, top, right, bottom);
                    if (textSize.Width > 0)
                    {
                        // The top line stops at x = 4 (textLeft-2) and resumes one pixel past the
                        // text. For example, text 40 wide resumes at x = 47, or at right if the
                        // text is wider than the box.
                        g.DrawLine(pen, 0, top, textLeft - 2, top);
                        g.DrawLine(pen, System.Math.Min(textLeft + textSize.Width + 1, right), top, right, top);
                    }
                    else
                    {
                        g.DrawLine(pen, 0, top, right, top);
                    }
                }
            }
            if (textSize.Width > 0)
            {
                // The text is drawn at y 0 so that its vertical middle lies on the top line. A
                // disabled box uses the system gray text colour.
                TextRenderer.DrawText(g, Text, Font, new Point(textLeft, 0), Enabled ? ForeColor : SystemColors.GrayText);
            }
        }
    }
}
