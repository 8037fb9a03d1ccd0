// Stand-in for OMCS.Tools.ImagePartSelecter (oraycn OMCS): shows a source image with a square frame of the given
// size; dragging moves the frame, and each placement raises ImagePartSelected with the framed part as a bitmap.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OMCS.Tools
{
    public class ImagePartSelecter : UserControl
    {
        public event ESBasic.CbGeneric<Bitmap> ImagePartSelected;
        private Image source;
        private Rectangle frame;
        private Point dragFrom;

        public ImagePartSelecter()
        {
            DoubleBuffered = true;
        }

        /// <summary>
        /// 选取框边长(像素)
        /// </summary>
        public void Initialize(int partSize)
        {
            frame = new Rectangle(0, 0, partSize, partSize);
        }

        public void SetSourceImage(Image image)
        {
            source = image;
            frame.X = Math.Max(0, (Math.Min(Width, image.Width) - frame.Width) / 2);
            frame.Y = Math.Max(0, (Math.Min(Height, image.Height) - frame.Height) / 2);
            Invalidate();
            RaiseSelected();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragFrom = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && source != null)
            {
                frame.Offset(e.X - dragFrom.X, e.Y - dragFrom.Y);
                frame.X = Math.Max(0, Math.Min(frame.X, Width - frame.Width));
                frame.Y = Math.Max(0, Math.Min(frame.Y, Height - frame.Height));
                dragFrom = e.Location;
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            RaiseSelected();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (source != null)
            {
                e.Graphics.DrawImage(source, 0, 0, source.Width, source.Height);
                e.Graphics.DrawRectangle(Pens.Red, frame);
            }
        }

        private void RaiseSelected()
        {
            if (source == null || ImagePartSelected == null)
            {
                return;
            }
            Bitmap part = new Bitmap(frame.Width, frame.Height);
            using (Graphics g = Graphics.FromImage(part))
            {
                g.Clear(Color.White);
                g.DrawImage(source, new Rectangle(0, 0, frame.Width, frame.Height), frame, GraphicsUnit.Pixel);
            }
            ImagePartSelected(part);
        }
    }
}
