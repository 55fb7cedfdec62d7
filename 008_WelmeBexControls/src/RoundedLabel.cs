/*
 * Paints a label as a rounded gradient panel with an optional title tab and a gradient border,
 * then draws DisplayText centred over it. DrawBitmap renders the background shapes into a cached
 * Bitmap during OnPaintBackground and reuses it until bitmapHasChanged is set or no bitmap exists.
 * The title and display text are drawn fresh in OnPaint by DrawLabel. Setters that change the
 * background call InvalidateBitmap to flag a rebuild, while DisplayText only repaints, and
 * painting and resize errors go to the static ErrorOccurred event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WelmeBex.Core;

namespace WelmeBex.Controls
{
    public class RoundedLabel : EditableControl
    {
        /// <summary>
        /// Static, so one subscription receives errors from every RoundedLabel. The delegate is
        /// copied before the null test so a concurrent unsubscribe cannot lead to a call on null.
        /// </summary>
        public static event EventHandler<ExceptionEventArgs> ErrorOccurred;
        protected static void OnErrorOccurred(object sender, ExceptionEventArgs e)
        {
            EventHandler<ExceptionEventArgs> handler = ErrorOccurred;
            if (handler != null) handler(sender, e);
        }

        #region IContainer Content

        private System.ComponentModel.IContainer components;

        #endregion

        /// <summary>
        /// Default border width in pixels, used as the starting value of borderWidth.
        /// </summary>
        const int rectangularBorderWidth = 4;

        /// <summary>
        /// Background cache sized to DisplayRectangle. It is owned by this control and disposed
        /// before each rebuild and in Dispose.
        /// </summary>
        private Bitmap bitmap = null;
        /// <summary>
        /// Set by InvalidateBitmap and OnSizeChanged, and cleared by DrawBitmap once the cache has
        /// been rebuilt.
        /// </summary>
        private bool bitmapHasChanged;

        private int borderWidth = rectangularBorderWidth;
        private Color borderColor1 = Color.Gray;
        private Color borderColor2 = Color.Black;

        private string displayText = "0"; // seed with a string that will be measured for font height

        private string titleText;
        private Font titleFont;
        private Color titleColor;
        private Color titleBackColor1 = Color.Black;
        private Color titleBackColor2 = Color.Gray;
        private LinearGradientMode titleGradientMode = LinearGradientMode.ForwardDiagonal;

        private Color backColor1 = Color.WhiteSmoke;
        private Color backColor2 = Color.Gray;

        private Color borderColor = Color.Black;
        private LinearGradientMode gradientMode = LinearGradientMode.ForwardDiagonal;

        public RoundedLabel()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
            // Assigns base.BackColor directly so the BackColor override does not copy Transparent
            // into BackColor1 and BackColor2 and overwrite their WhiteSmoke and Gray defaults.
            base.BackColor = Color.Transparent;
        }

        /// <summary>
        /// A width of 0 turns off the border pass in DrawBitmap and the interior shrink in
        /// DrawInterior. Half the width is also the title text's offset from the top in DrawLabel.
        /// </summary>
        public int BorderWidth
        {
            get { return borderWidth; }
            set
            {
                if (borderWidth != value)
                {
                    borderWidth = value;
                    InvalidateBitmap();
                }
            }
        }

        public Color BorderColor1
        {
            get { return borderColor1; }
            set
            {
                if (borderColor1 != value)
                {
                    borderColor1 = value;
                    InvalidateBitmap();
                }
            }
        }

        public Color BorderColor2
        {
            get { return borderColor2; }
            set
            {
                if (borderColor2 != value)
                {
                    borderColor2 = value;
                    InvalidateBitmap();
                }
            }
        }

        /// <summary>
        /// Only triggers a repaint, not a bitmap rebuild, because the text is not part of the
        /// cached bitmap.
        /// </summary>
        public string DisplayText
        {
            get { return displayText; }
            set
            {
                if (!string.Equals(displayText, value))
                {
                    displayText = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Keeps DisplayText in step when Text is set; setting DisplayText alone leaves Text
        /// unchanged.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                DisplayText = base.Text;
            }
        }

        public string TitleText
        {
            get { return titleText; }
            set
            {
                if (titleText != value)
                {
                    titleText = value;
                    InvalidateBitmap();
                }
            }
        }

        /// <summary>
        /// Stores the font without flagging a rebuild or repainting. The title text uses it at the
        /// next paint, and the background tab uses it when the bitmap is next rebuilt.
        /// </summary>
        public Font TitleFont
        {
            get { return titleFont; }
            set
            {
                titleFont = value;
            }
        }

        public Color TitleColor
        {
            get { return titleColor; }
            set
            {
                if (titleColor != value)
                {
                    titleColor = value;
                    InvalidateBitmap();
                }
            }
        }

        public Color TitleBackColor1
        {
            get { return titleBackColor1; }
            set
            {
                if (titleBackColor1 != value)
                {
                    titleBackColor1 = value;
                    InvalidateBitmap();
                }
            }
        }

        public Color TitleBackColor2
        {
            get { return titleBackColor2; }
            set
            {
                if (titleBackColor2 != value)
                {
                    titleBackColor2 = value;
                    InvalidateBitmap();
                }
            }
        }

        public LinearGradientMode TitleGradientMode
        {
            get { return titleGradientMode; }
            set
            {
                if (titleGradientMode != value)
                {
                    titleGradientMode = value;
                    InvalidateBitmap();
                }
            }
        }

        public Color BackColor1
        {
            get { return backColor1; }
            set
            {
                if (backColor1 != value)
                {
                    backColor1 = value;
                    InvalidateBitmap();
                }
            }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set
            {
                if (backColor2 != value)
                {
                    backColor2 = value;
                    InvalidateBitmap();
                }
            }
        }

        /// <summary>
        /// Turns one colour into a flat background by setting both gradient ends, each through a
        /// setter that flags a rebuild.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                BackColor1 = value;
                BackColor2 = value;
            }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                    InvalidateBitmap();
                }
            }
        }

        public LinearGradientMode GradientMode
        {
            get { return gradientMode; }
            set
            {
                if (gradientMode != value)
                {
                    gradientMode = value;
                    InvalidateBitmap();
                }
            }
        }

        /// <summary>
        /// Checked both when building the bitmap and when drawing text, so the tab shape and the
        /// title text appear or disappear together.
        /// </summary>
        bool DrawTitle
        {
            get { return (titleFont != null) && !String.IsNullOrEmpty(titleText); }
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            try
            {
                // The control's own background is transparent, so a change in the parent's colour
                // needs a repaint; the cached bitmap is not flagged.
                Invalidate();
                base.OnParentBackColorChanged(e);
            }
            catch (System.Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                // The bitmap is sized to DisplayRectangle, so any size change forces a rebuild at
                // the next paint.
                bitmapHasChanged = true;
                Invalidate();
            }
            catch (System.Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        #region Draw Content

        private static void SetHighQualityAntiAliasing(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                SetHighQualityAntiAliasing(e.Graphics);
                DrawLabel(e.Graphics);
            }
            catch (System.Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                base.OnPaintBackground(e);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // DrawBitmap reuses the cache unless it is flagged, so most repaints only draw the
                // stored image.
                DrawBitmap(e.Graphics);
            }
            catch (System.Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        /// <summary>
        /// Marks the cached background for a rebuild and repaints.
        /// </summary>
        private void InvalidateBitmap()
        {
            bitmapHasChanged = true;
            Invalidate();
        }

        private void DrawBitmap(Graphics g)
        {
            if (bitmapHasChanged || bitmap == null)
            {
                if (bitmap != null)
                    bitmap.Dispose();
                // A zero width or height makes the Bitmap constructor throw ArgumentException,
                // which OnPaintBackground reports through ErrorOccurred.
                bitmap = new Bitmap(DisplayRectangle.Width, DisplayRectangle.Height);

                using (Graphics bg = Graphics.FromImage(bitmap))
                {
                    bg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    Rectangle rect = DisplayRectangle;

                    SizeF titleSize = new SizeF();

                    Color topColor, bottomColor;
                    LinearGradientMode mode;
                    Rectangle gradientRect;
                    float widthFractionOfHeight;
                    if (DrawTitle)
                    {
                        titleSize = bg.MeasureString(titleText, titleFont);
                        titleSize.Height += borderWidth / 2f; // save space for title border
                        topColor = titleBackColor1;
                        bottomColor = titleBackColor2;
                        mode = titleGradientMode;
                        widthFractionOfHeight = 0.525f;
                        // The gradient spans the title width and twice its padded height: a title
                        // measured 60x15 with a border of 4 gets a height of 17 and a 60x34
                        // gradient rectangle, and the default tiling repeats the colours beyond
                        // it.
                        gradientRect = new Rectangle(0, 0, (int)titleSize.Width, 2 * (int)titleSize.Height);
                    }
                    else
                    {
                        topColor = this.backColor1;
                        bottomColor = this.backColor2;
                        mode = this.gradientMode;
                        gradientRect = DisplayRectangle;
                        // Without a title the panel uses the fraction 1 and the body gradient over
                        // the whole display rectangle.
                        widthFractionOfHeight = 1;
                    }

                    using (LinearGradientBrush brush = new LinearGradientBrush(gradientRect, topColor, bottomColor, mode))
                    using (Pen pen = new Pen(brush))
                    {
                        // The first pass fills the outer shape. drawOutline is true when a border
                        // will follow, which suppresses the thin BorderColor outline that the
                        // border would cover.
                        DrawInterior(bg, pen, rect, widthFractionOfHeight, false, borderWidth > 0);
                    }

                    if (DrawTitle) // draw thinner rounded rectangle for title with fraction of height
                    {
                        Rectangle innerRect = rect;
                        // Integer division applies here. With a rect height of 53 and a padded
                        // title height of 17, -17/2 is -8, so Inflate gives y 8 and height 37, and
                        // Offset by 8 moves the top to 16 while the bottom stays at 53.
                        innerRect.Inflate(0, -(int)titleSize.Height / 2);
                        innerRect.Offset(0, (int)titleSize.Height / 2);
                        using (LinearGradientBrush brush = new LinearGradientBrush(innerRect, backColor1, backColor2, gradientMode))
                        using (Pen pen = new Pen(brush))
                            DrawInterior(bg, pen, innerRect, 0.525f, false, false);
                    }

                    // The gradient border is stroked last so it overlays both fills.
                    if (borderWidth > 0) // draw colored border
                    {
                        using (LinearGradientBrush brush = new LinearGradientBrush(gradientRect, topColor, bottomColor, mode))
                        using (Pen pen = new Pen(brush))
                            DrawInterior(bg, pen, rect, widthFractionOfHeight, true, false);
                    }
                }
                // Cleared only after a full rebuild, so an exception above leaves it set and the
                // next paint tries again.
                bitmapHasChanged = false;
            }
            g.DrawImage(bitmap, DisplayRectangle);
        } // DrawBitmap()

        /// <summary>
        /// In fill mode the shape is filled with the pen's brush and, unless drawOutline is true,
        /// outlined in BorderColor. In border mode the given pen is not used; the path is stroked
        /// BorderWidth wide with a diagonal BorderColor1 to BorderColor2 gradient.
        /// </summary>
        private void DrawInterior(Graphics graphics, Pen pen, RectangleF rect, float widthFractionOfHeight, bool borderMode, bool drawOutline)
        {
            using (GraphicsPath path = new GraphicsPath())
            {
                // Integer division: a width of 4 shrinks each side by 1, and widths below 3 shrink
                // nothing.
                if (!borderMode && borderWidth > 0)
                    rect.Inflate(-borderWidth / 3, -borderWidth / 3); // shrink the interior if a border is drawn

                AddRoundedRectangle(path, rect, widthFractionOfHeight);

                if (borderMode)
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(rect, borderColor1, borderColor2, LinearGradientMode.ForwardDiagonal))
                    using (Pen localPen = new Pen(brush))
                    {
                        localPen.Width = borderWidth;
                        graphics.DrawPath(localPen, path);
                    }
                }
                else
                {
                    graphics.FillPath(pen.Brush, path);
                    if (!drawOutline)
                    using (Pen borderPen = new Pen(this.borderColor))
                        graphics.DrawPath(borderPen, path);
                }
            }
        }

        private void DrawLabel(Graphics g)
        {
            // The pen is used only for its Brush: first in TitleColor for the title, then switched
            // to ForeColor for the main text.
            using (Pen pen = new Pen(titleColor))
            {
                float textTop = 0;

                if (DrawTitle) // draw title
                {
                    SizeF titleSize = g.MeasureString(titleText, titleFont);
                    // The title is centred horizontally and sits half a border width below the top
                    // edge.
                    PointF topCenter = new PointF(0.5f * (DisplayRectangle.Width - titleSize.Width), borderWidth / 2f);
                    g.DrawString(titleText, titleFont, pen.Brush, topCenter);
                    // Shifts the main text down by half the title height so it centres in the
                    // space under the tab. With a height of 53, text 13 high and a title 15 high,
                    // the text top is 20 + 7.5 = 27.5.
                    textTop = 0.5f * titleSize.Height;
                }

                pen.Color = ForeColor;
                SizeF textSize = g.MeasureString(displayText, Font);
                PointF textPoint = new PointF(0.5f * (DisplayRectangle.Width - textSize.Width), 0.5f * (DisplayRectangle.Height - textSize.Height) + textTop);
                g.DrawString(displayText, Font, pen.Brush, textPoint);
            }
        }

        #endregion

        #region Static Members

        /// <summary>
        /// Walks the control tree depth-first and repaints every RoundedLabel it finds without
        /// visiting that label's children; only Invalidate is called, so cached bitmaps are reused.
        /// </summary>
        public static void InvalidateLabelsRecursively(Control control)
        {
            foreach (Control child in control.Controls)
                if (child is RoundedLabel)
                    child.Invalidate();
                else
                    InvalidateLabelsRecursively(child);
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The cached bitmap holds a GDI+ resource owned by this control, so it is released and
            // the reference cleared.
            if (disposing && (bitmap != null))
            {
                bitmap.Dispose();
                bitmap = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundedLabel
            // 
            this.Name = "RoundedLabel";
            this.Size = new System.Drawing.Size(98, 53);
            this.ResumeLayout(false);

        }
    }
}
