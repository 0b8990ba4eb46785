/*
 * Stand-in for the Cognex VisionPro SDK, which can't be had here: a plain display control that
 * shows an image with rectangles over it and lets the mouse move and resize the editable ones.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Cognex.VisionPro.Display
{
    public enum CogDisplayContentBitmapConstants
    {
        Source
    }

    public enum CogDisplayColorMapPredefinedConstants
    {
        None
    }

    public enum CogDisplayMouseWheelModeConstants
    {
        Zoom1
    }

    public class CogGraphicCollection : Collection<CogRectangle>
    {
        internal event EventHandler Changed;

        /// <summary>
        /// groupName is ignored in this stub, unlike VisionPro, which files the graphic under that
        /// group name.
        /// </summary>
        public void Add(CogRectangle graphic, string groupName, bool checkForDuplicates)
        {
            if (!checkForDuplicates || !Contains(graphic))
            {
                Add(graphic);
            }
        }
        protected override void InsertItem(int index, CogRectangle item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }
        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class CogDisplay : Control, ISupportInitialize
    {
        private ICogImage mImage;
        private float mScale = 1;
        private PointF mOffset;
        private CogRectangle mDragged;
        private bool mResizing;
        private PointF mLast;

        public CogDisplay()
        {
            DoubleBuffered = true;
            InteractiveGraphics.Changed += (s, e) => Invalidate();
            StaticGraphics.Changed += (s, e) => Invalidate();
        }
        /// <summary>
        /// These colour map, tap zoom and mouse wheel settings are only stored and change nothing,
        /// unlike VisionPro, where they affect drawing and zooming.
        /// </summary>
        public Color ColorMapLowerClipColor { get; set; }
        public double ColorMapLowerRoiLimit { get; set; }
        public CogDisplayColorMapPredefinedConstants ColorMapPredefined { get; set; }
        public Color ColorMapUpperClipColor { get; set; }
        public double ColorMapUpperRoiLimit { get; set; }
        public int DoubleTapZoomCycleLength { get; set; }
        public double DoubleTapZoomSensitivity { get; set; }
        public CogDisplayMouseWheelModeConstants MouseWheelMode { get; set; }
        public double MouseWheelSensitivity { get; set; }
        public AxHost.State OcxState { get; set; }
        public CogGraphicCollection InteractiveGraphics { get; } = new CogGraphicCollection();
        public CogGraphicCollection StaticGraphics { get; } = new CogGraphicCollection();

        public ICogImage Image
        {
            get { return mImage; }
            set { mImage = value; Invalidate(); }
        }
        public void BeginInit()
        {
        }
        public void EndInit()
        {
        }
        /// <summary>
        /// Scales the image to fit the control and centres it.
        /// </summary>
        public void Fit(bool zoomIn)
        {
            if (mImage == null)
            {
                return;
            }
            Size size = mImage.Bitmap.Size;
            // zoomIn is ignored, so a small image is scaled up to fill the control; in VisionPro,
            // Fit(false) leaves an image that already fits at no more than full size.
            mScale = Math.Min((float)ClientSize.Width / size.Width, (float)ClientSize.Height / size.Height);
            mOffset = new PointF((ClientSize.Width - size.Width * mScale) / 2, (ClientSize.Height - size.Height * mScale) / 2);
            Invalidate();
        }
        /// <summary>
        /// The image at its own size with the graphics drawn over it.
        /// </summary>
        public Image CreateContentBitmap(CogDisplayContentBitmapConstants content, object region, int flags)
        {
            // The content, region and flags arguments are ignored and the whole image is returned
            // at full resolution, unlike VisionPro, where they pick what is captured.
            Bitmap bitmap = new Bitmap(mImage.Bitmap);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                DrawContent(g);
            }
            return bitmap;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mImage == null)
            {
                return;
            }
            e.Graphics.TranslateTransform(mOffset.X, mOffset.Y);
            e.Graphics.ScaleTransform(mScale, mScale);
            e.Graphics.DrawImage(mImage.Bitmap, 0, 0, mImage.Bitmap.Width, mImage.Bitmap.Height);
            DrawContent(e.Graphics);
        }
        private void DrawContent(Graphics g)
        {
            using (Pen pen = new Pen(Color.Lime, 0))
            {
                foreach (CogRectangle r in StaticGraphics.Concat(InteractiveGraphics))
                {
                    pen.Color = r.GraphicDOFEnable == CogRectangleDOFConstants.All ? Color.Cyan : Color.Lime;
                    g.DrawRectangle(pen, (float)r.X, (float)r.Y, (float)r.Width, (float)r.Height);
                    g.DrawString(r.TipText, Font, Brushes.Yellow, (float)r.X, (float)r.Y);
                }
            }
        }
        private PointF ToImage(Point p)
        {
            return new PointF((p.X - mOffset.X) / mScale, (p.Y - mOffset.Y) / mScale);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            mLast = ToImage(e.Location);
            float corner = 8 / mScale;
            mDragged = InteractiveGraphics.LastOrDefault(r => r.Interactive && r.GraphicDOFEnable == CogRectangleDOFConstants.All
                && mLast.X >= r.X && mLast.Y >= r.Y && mLast.X <= r.X + r.Width + corner && mLast.Y <= r.Y + r.Height + corner);
            mResizing = mDragged != null && mLast.X >= mDragged.X + mDragged.Width - corner && mLast.Y >= mDragged.Y + mDragged.Height - corner;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (mDragged == null)
            {
                return;
            }
            PointF p = ToImage(e.Location);
            if (mResizing)
            {
                mDragged.Width = Math.Max(1, mDragged.Width + p.X - mLast.X);
                mDragged.Height = Math.Max(1, mDragged.Height + p.Y - mLast.Y);
            }
            else
            {
                mDragged.X += p.X - mLast.X;
                mDragged.Y += p.Y - mLast.Y;
            }
            mLast = p;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            mDragged = null;
        }
    }
}
