/*
 * Draws a vertical or horizontal scale gauge with a gradient face and border, labelled major
 * ticks, minor ticks, an optional caption and a triangular needle at the current value. Setters
 * store a value, rebuild derived state and invalidate. Range and tick changes rebuild the major
 * tick array, while size, font, border and orientation changes rebuild the pixel area held in
 * GaugeRectInfo. GetPointFromValue maps values into that area for both ticks and needle.
 * OnPaintBackground draws the face and markings and OnPaint draws the needle over them, with paint
 * and resize exceptions sent to a static ErrorOccurred event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WelmeBex.Core;

namespace WelmeBex.Controls
{
    public class LinearGauge : EditableControl
    {
        /// <summary>
        /// Pixel range that values map into; only CalculateDisplayArea writes it and
        /// GetPointFromValue reads it.
        /// </summary>
        private readonly GaugeRectInfo _Value = new GaugeRectInfo();

        /// <summary>
        /// Values at which major ticks and labels are drawn, rebuilt by CalculateMajorTicks
        /// whenever the range or spacing changes.
        /// </summary>
        private double[] _MajorTicks;
        private int _BorderWidth = 4;
        private double _MinimumValue = -15;
        private double _MaximumValue = 15;
        private double _CurrentValue;
        private int _MinorTickCount = 4;
        private int _MajorTickCount = 7;
        /// <summary>
        /// Value step between major ticks; the defaults give 30 / (7 - 1) = 5 over -15..15.
        /// </summary>
        private double _MajorTickDistance = 5;
        private Color _BackGroundColor1 = Color.Black;
        private Color _BackGroundColor2 = Color.Gray;
        private Color _NeedleColor1 = Color.Red;
        private Color _NeedleColor2 = Color.Pink;
        private Color _BorderColor1 = Color.Gray;
        private Color _BorderColor2 = Color.Black;
        private int _Decimals;
        private Orientation _Orientation;
        private string _DisplayName;
        private Font _NumberFont;
        /// <summary>
        /// Font cloned in the constructor and owned by the gauge; Dispose releases it even after
        /// NumberFont has been replaced, and a font assigned through NumberFont is not disposed
        /// here.
        /// </summary>
        private Font _OwnedNumberFont;
        private IContainer components = null;

        public LinearGauge()
        {
            // The clone keeps the tick label font separate from later changes to Font.
            _NumberFont = _OwnedNumberFont = (Font)Font.Clone();
            SetStyle(
                ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint,
                true);
            // Runs before CalculateDisplayArea so the area is computed from the designer size of
            // 82 by 188.
            InitializeComponent();
            CalculateDisplayArea();
            CalculateMajorTicks();
            // ForeColor is the pen colour for ticks, tick labels and the caption.
            this.ForeColor = Color.White;
        }

        public int BorderWidth
        {
            get => _BorderWidth;
            set
            {
                if (_BorderWidth == value)
                    return;
                _BorderWidth = value;
                // The border width feeds the inset that CalculateDisplayArea leaves at each end of
                // the scale.
                CalculateDisplayArea();
                Invalidate();
            }
        }

        public double MinValue
        {
            get => _MinimumValue;
            set
            {
                // A minimum that is not below the maximum is ignored, which keeps the range
                // positive for the pixel mapping; the tick spacing is then recomputed from the
                // current tick count.
                if (value >= _MaximumValue)
                    return;
                _MinimumValue = value;
                _MajorTickDistance = (_MaximumValue - _MinimumValue) / (_MajorTickCount - 1);
                CalculateMajorTicks();
                Invalidate();
            }
        }

        public double MaxValue
        {
            get => _MaximumValue;
            set
            {
                // Same rule mirrored: a maximum that is not above the minimum is ignored.
                if (value <= _MinimumValue)
                    return;
                _MaximumValue = value;
                _MajorTickDistance = (_MaximumValue - _MinimumValue) / (_MajorTickCount - 1);
                CalculateMajorTicks();
                Invalidate();
            }
        }

        public double CurrentValue
        {
            get => _CurrentValue;
            set
            {
                // Clamped into the range, for example 20 becomes 15 with the default -15..15.
                _CurrentValue = value;
                _CurrentValue = Math.Max(_CurrentValue, _MinimumValue);
                _CurrentValue = Math.Min(_CurrentValue, _MaximumValue);
                Invalidate();
            }
        }

        public int NumberOfMinorTicks
        {
            get => _MinorTickCount;
            set
            {
                if (_MinorTickCount == value)
                    return;
                _MinorTickCount = value;
                Invalidate();
            }
        }

        public int NumberOfMajorTicks
        {
            get => _MajorTickCount;
            set
            {
                _MajorTickCount = value;
                // Goes through the DistanceBetweenMajorTicks setter so the tick array is rebuilt;
                // 7 ticks over -15..15 give a step of 30 / 6 = 5.
                DistanceBetweenMajorTicks = (_MaximumValue - _MinimumValue) / (_MajorTickCount - 1);
                Invalidate();
            }
        }

        public double DistanceBetweenMajorTicks
        {
            get => _MajorTickDistance;
            set
            {
                if (_MajorTickDistance == value)
                    return;
                _MajorTickDistance = value;
                CalculateMajorTicks();
                Invalidate();
            }
        }

        public Color BackColor1
        {
            get => _BackGroundColor1;
            set
            {
                _BackGroundColor1 = value;
                Invalidate();
            }
        }

        public Color BackColor2
        {
            get => _BackGroundColor2;
            set
            {
                _BackGroundColor2 = value;
                Invalidate();
            }
        }

        public Color NeedleColor1
        {
            get => _NeedleColor1;
            set
            {
                _NeedleColor1 = value;
                Invalidate();
            }
        }

        public Color NeedleColor2
        {
            get => _NeedleColor2;
            set
            {
                if (_NeedleColor2 == value)
                    return;
                _NeedleColor2 = value;
                Invalidate();
            }
        }

        public Color BorderColor1
        {
            get => _BorderColor1;
            set
            {
                if (_BorderColor1 == value)
                    return;
                _BorderColor1 = value;
                Invalidate();
            }
        }

        public Color BorderColor2
        {
            get => _BorderColor2;
            set
            {
                if (_BorderColor2 == value)
                    return;
                _BorderColor2 = value;
                Invalidate();
            }
        }

        public int NumberOfDecimalsDisplay
        {
            get => _Decimals;
            set
            {
                if (_Decimals == value)
                    return;
                _Decimals = value;
                Invalidate();
            }
        }

        public Orientation Orientation
        {
            get => _Orientation;
            set
            {
                if (_Orientation == value)
                    return;
                _Orientation = value;
                CalculateDisplayArea();
                Invalidate();
            }
        }

        public string DisplayName
        {
            get => _DisplayName;
            set
            {
                _DisplayName = value;
                Invalidate();
            }
        }

        public Font NumberFont
        {
            get => _NumberFont;
            set
            {
                _NumberFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Font.Height sets the end insets of the scale, so a new font rebuilds the display area.
        /// </summary>
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                CalculateDisplayArea();
                Invalidate();
            }
        }

        /// <summary>
        /// The face is drawn inside rc shrunk by one pixel: the rounded path is filled with a
        /// top-to-bottom gradient of the two back colours, then stroked with a diagonal border
        /// gradient at BorderWidth, after which markings and caption are drawn in ForeColor.
        /// </summary>
        private void DrawFace(Graphics g, Rectangle rc)
        {
            rc.Inflate(-1, -1);
            using (GraphicsPath path = new GraphicsPath())
            {
                AddRoundedRectangle(path, rc, 1f);
                using (LinearGradientBrush b = new LinearGradientBrush(rc, _BackGroundColor1, _BackGroundColor2,
                    LinearGradientMode.Vertical))
                    using (Pen p = new Pen(b))
                    {
                        g.FillPath(p.Brush, path);
                    }
                using (LinearGradientBrush b = new LinearGradientBrush(rc, _BorderColor1, _BorderColor2,
                    LinearGradientMode.ForwardDiagonal))
                    using (Pen p = new Pen(b))
                    {
                        p.Width = _BorderWidth;
                        g.DrawPath(p, path);
                    }
            }
            using (Pen pDrawingPen = new Pen(this.ForeColor))
            {
                DrawMarkings(g, rc, pDrawingPen);
                if (!String.IsNullOrEmpty(_DisplayName))
                {
                    var tSize = g.MeasureString(_DisplayName, this.Font);
                    if (_Orientation == Orientation.Vertical)
                    {
                        // The string is measured unrotated, so after the -90 degree turn its width
                        // runs vertically: the origin sits one text height in from the right edge
                        // less half the border, and far enough up from the bottom to centre the
                        // text, which then reads bottom to top.
                        var tPoint = new PointF((rc.Width - _BorderWidth / 2) - tSize.Height,
                            (rc.Bottom - 0.5f * (rc.Height - tSize.Width)));
                        // Rotation is set first and the translation appended after it, so the
                        // translation moves the rotated text in unrotated coordinates;
                        // ResetTransform then clears both for the drawing that follows.
                        g.RotateTransform(-90f);
                        g.TranslateTransform(tPoint.X, tPoint.Y, MatrixOrder.Append);
                        g.DrawString(_DisplayName, this.Font, pDrawingPen.Brush, 0, 0);
                        g.ResetTransform();
                    }
                    else
                    {
                        // A horizontal caption is centred across the width and sits just above the
                        // bottom border.
                        var textPoint = new PointF(0.5f * (rc.Width - tSize.Width),
                            (rc.Height - _BorderWidth / 2) - tSize.Height);
                        g.DrawString(_DisplayName, this.Font, pDrawingPen.Brush, textPoint);
                    }
                }
            }
        }

        /// <summary>
        /// The needle is a triangle whose tip is offset 7.5 pixels from the scale line at the
        /// current value, and whose base lies 15 pixels further out and spans 18 pixels.
        /// </summary>
        private void DrawGaugeArrow(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF y1 = GetPointFromValue(_CurrentValue);
            var y2 = y1;
            var y3 = y1;

            PointF end;
            PointF start;
            if (_Orientation == Orientation.Vertical)
            {
                // Vertical: the triangle opens to the right with its tip pointing left at the
                // ticks; the gradient runs from the tip's column at the top of the base to the
                // lower base corner.
                y1.X += 7.5f;
                y2 = y1;
                y2.X += 15.0f;
                y2.Y -= 9.0f;
                y3 = y1;
                y3.X += 15.0f;
                y3.Y += 9.0f;
                start = new PointF(y1.X, y2.Y);
                end = new PointF(y3.X, y3.Y);
            }
            else
            {
                // Horizontal: the triangle opens downward with its tip pointing up at the ticks;
                // the gradient runs from the tip to one base corner.
                y1.Y += 7.5f;
                y2 = y1;
                y2.X += 9;
                y2.Y += 15;
                y3 = y1;
                y3.X -= 9;
                y3.Y += 15;
                start = new PointF(y1.X, y1.Y);
                end = new PointF(y2.X, y2.Y);
            }
            using (LinearGradientBrush b = new LinearGradientBrush(start, end, _NeedleColor1, _NeedleColor2))
                g.FillPolygon(b, new PointF[] { new PointF(y1.X, y1.Y), new PointF(y2.X, y2.Y), new PointF(y3.X, y3.Y) });
            using (Pen p = new Pen(Color.Black))
                g.DrawPolygon(p, new PointF[] { y1, y2, y3 });
        }

        private void DrawMarkings(Graphics g, Rectangle rc, Pen p)
        {
            Point majorTickStart;
            Point majorTickEnd;
            int line;
            if (_Orientation == Orientation.Vertical)
                line = rc.Width / 2;
            else
                line = rc.Height / 2;
            int outerBound = line / 10;
            int innerBound = outerBound / 2;
            int majorTickOuter = line - outerBound;
            int majorTickInner = line + outerBound;
            int minorTickOuter = line - innerBound;
            int minorTickInner = line + innerBound;

            foreach (double majorTick in _MajorTicks)
            {
                int pos;
                if (_Orientation == Orientation.Vertical)
                {
                    pos = GetPointFromValue(majorTick).Y;
                    majorTickStart = new Point(majorTickOuter, pos);
                    majorTickEnd = new Point(majorTickInner, pos);
                }
                else
                {
                    pos = GetPointFromValue(majorTick).X;
                    majorTickStart = new Point(pos, majorTickOuter);
                    majorTickEnd = new Point(pos, majorTickInner);
                }
                g.DrawLine(p, majorTickStart, majorTickEnd);
                // Labels are rounded to NumberOfDecimalsDisplay places and placed before the tick
                // start: to its left and vertically centred when vertical, above it and
                // horizontally centred when horizontal.
                var sValue = Math.Round(majorTick, _Decimals).ToString();
                var szFont = g.MeasureString(sValue, _NumberFont);
                if (_Orientation == Orientation.Vertical)
                    g.DrawString(sValue, _NumberFont, p.Brush, majorTickOuter - szFont.Width, pos - szFont.Height / 2);
                else
                    g.DrawString(sValue, _NumberFont, p.Brush, pos - szFont.Width / 2, majorTickOuter - szFont.Height);
                // Minor ticks split each major step into NumberOfMinorTicks + 1 parts: step 5 with
                // 4 minor ticks gives values at +1, +2, +3 and +4.
                double spacing = _MajorTickDistance / (_MinorTickCount + 1);
                for (int i = 1; i <= _MinorTickCount; i++)
                {
                    double interpolatedValue = majorTick + i * spacing;
                    // Minor values at or beyond the maximum are skipped, so none are drawn past
                    // the last major tick when it sits on the maximum.
                    if (interpolatedValue >= _MaximumValue)
                        continue;
                    if (_Orientation == Orientation.Vertical)
                    {
                        pos = GetPointFromValue(interpolatedValue).Y;
                        majorTickStart = new Point(minorTickOuter, pos);
                        majorTickEnd = new Point(minorTickInner, pos);
                    }
                    else
                    {
                        pos = GetPointFromValue(interpolatedValue).X;
                        majorTickStart = new Point(pos, minorTickOuter);
                        majorTickEnd = new Point(pos, minorTickInner);
                    }
                    g.DrawLine(p, majorTickStart, majorTickEnd);
                }
            }
        }

        /// <summary>
        /// Fits as many whole steps as the range holds and centres them, splitting the leftover
        /// equally at both ends. That many steps need quotient + 1 ticks, and one more tick is
        /// added when another step still fits after the start offset.
        /// </summary>
        private void CalculateMajorTicks()
        {
            // Example: 0..10 with step 3 gives quotient 3, used span 9 and start offset 0.5; 0.5 +
            // 9 + 3 = 12.5 exceeds 10, so there are 4 ticks at 0.5, 3.5, 6.5 and 9.5. The defaults
            // -15..15 with step 5 give 7 ticks from -15 to 15.
            int quotient = (int)((_MaximumValue - _MinimumValue) / _MajorTickDistance);
            double dRemainder = _MajorTickDistance * quotient;
            double dStart = 0.5 * (_MaximumValue - _MinimumValue - dRemainder);
            if (_MinimumValue + dStart + dRemainder + _MajorTickDistance <= _MaximumValue)
                quotient += 2;
            else
                quotient += 1;
            _MajorTicks = new double[quotient];
            for (int i = 0; i < _MajorTicks.Length; i++)
                _MajorTicks[i] = _MinimumValue + dStart + i * _MajorTickDistance;
        }

        /// <summary>
        /// Maps a value linearly into the display area. Vertical gauges put the maximum at the top,
        /// so y grows as the value falls, and horizontal gauges put the minimum at the left; adding
        /// 0.5 before the int cast rounds non-negative positions to the nearest pixel.
        /// </summary>
        private Point GetPointFromValue(double v)
        {
            Point p;
            if (_Orientation == Orientation.Vertical)
            {
                double dPixelsPerTick = _Value.Height / (_MaximumValue - _MinimumValue);
                // Example: an area 160 high starting at y 14 over -15..15 gives 160 / 30 pixels
                // per unit, so value 0 lands at 5.33 * 15 + 14 = 94.
                p = new Point(_Value.Width / 2, (int)(dPixelsPerTick * (_MaximumValue - v) + _Value.YMinimum + 0.5));
            }
            else
            {
                double dPixelsPerTick = _Value.Width / (_MaximumValue - _MinimumValue);
                p = new Point((int)((v - _MinimumValue) * dPixelsPerTick + _Value.XMinimum + 0.5), _Value.Height / 2);
            }
            return p;
        }

        /// <summary>
        /// The insets leave room at each end of the scale for half a label's height plus the
        /// border, with a further 4 pixels; the X range is also pulled in 4 pixels at both sides
        /// for either orientation.
        /// </summary>
        private void CalculateDisplayArea()
        {
            if (_Orientation == Orientation.Vertical)
            {
                _Value.XMinimum = 0;
                _Value.XMaximum = this.ClientSize.Width;
                _Value.YMinimum = (this.Font.Height / 2) + _BorderWidth;
                _Value.YMaximum = this.ClientSize.Height - _Value.YMinimum;
                // The extra 4 pixels are applied after YMaximum has been derived from YMinimum, so
                // they shrink both ends.
                _Value.YMinimum += 4;
                _Value.YMaximum -= 4;
            }
            else
            {
                _Value.XMinimum = (this.Font.Height / 2) + _BorderWidth;
                _Value.XMaximum = this.ClientSize.Width - _Value.XMinimum;
                _Value.YMinimum = 0;
                _Value.YMaximum = this.ClientSize.Height;
            }
            _Value.XMinimum += 4;
            _Value.XMaximum -= 4;
        }

        /// <summary>
        /// Only one child is allowed; it fills the gauge, and it and the descendants it holds at
        /// that moment are hooked so their input events surface as the gauge's.
        /// </summary>
        public void AddControl(Control control)
        {
            if (this.Controls.Count > 0)
                throw new InvalidOperationException("Only one child control can be added.");
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
            RegisterControl(control);
        }

        /// <summary>
        /// Unhooks only c itself, and only when it is a direct child, before removing it.
        /// </summary>
        private void RemoveControl(Control c)
        {
            if (c == null)
                return;
            if (this.Controls.Contains(c))
            {
                c.MouseDown -= (OnControl_MouseDown);
                c.MouseUp -= (OnControl_MouseUp);
                c.MouseMove -= (OnControl_MouseMove);
                c.GotFocus -= (OnControl_GotFocus);
                c.LostFocus -= (OnControl_LostFocus);
                c.Paint -= (OnControl_Paint);
                c.Click -= (OnControl_Click);
                this.Controls.Remove(c);
            }
        }

        private void RegisterControl(Control c)
        {
            AddHandlers(c);
            foreach (Control cract in c.Controls)
                RegisterControl(cract);
        }

        private void AddHandlers(Control c)
        {
            c.MouseDown += (OnControl_MouseDown);
            c.MouseUp += (OnControl_MouseUp);
            c.MouseMove += (OnControl_MouseMove);
            c.GotFocus += (OnControl_GotFocus);
            c.LostFocus += (OnControl_LostFocus);
            c.Paint += (OnControl_Paint);
            c.Click += (OnControl_Click);
            if (c is EditableControl)
                ((EditableControl)c).AllowDesignTime = false;
        }

        /// <summary>
        /// These forwarders call the base On methods, which raise the gauge's own events with the
        /// child's event data; mouse positions therefore stay in the child's coordinates, and paint
        /// handlers receive the child's graphics.
        /// </summary>
        private void OnControl_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        private void OnControl_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void OnControl_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void OnControl_LostFocus(object sender, EventArgs e)
        {
            base.OnLostFocus(e);
        }

        private void OnControl_GotFocus(object sender, EventArgs e)
        {
            base.OnGotFocus(e);
        }

        private void OnControl_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void OnControl_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// The needle is drawn here, after OnPaintBackground has drawn the face and markings, so it
        /// sits on top; any exception is reported through ErrorOccurred instead of leaving the
        /// paint handler.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                DrawGaugeArrow(e.Graphics);
            }
            catch (Exception ex)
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
                // DisplayRectangle bounds the face, while tick and needle positions come from the
                // area computed in CalculateDisplayArea.
                DrawFace(e.Graphics, this.DisplayRectangle);
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            try
            {
                base.OnResize(e);
                // Client size changes move the scale ends, so the area is rebuilt before
                // repainting.
                CalculateDisplayArea();
                this.Invalidate();
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ExceptionEventArgs(ex));
            }
        }

        /// <summary>
        /// Static, so one subscription receives failures from every gauge; the sender identifies
        /// which one.
        /// </summary>
        public static event EventHandler<ExceptionEventArgs> ErrorOccurred;

        protected static void OnErrorOccurred(object sender, ExceptionEventArgs e)
        {
            // Copied to a local before the null check so the handler cannot be removed between the
            // check and the call.
            EventHandler<ExceptionEventArgs> h = ErrorOccurred;
            if (h != null)
                h(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && _OwnedNumberFont != null)
                _OwnedNumberFont.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "LinearGauge";
            this.Size = new System.Drawing.Size(82, 188);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the pixel range for values. Each setter accepts a minimum only when it is
        /// non-negative and below the current maximum, and a maximum only when above the current
        /// minimum, silently ignoring other values and keeping Width and Height as maximum minus
        /// minimum. The result of a run of assignments therefore depends on the bounds already
        /// held.
        /// </summary>
        private class GaugeRectInfo
        {
            private int m_XMin;
            private int m_XMax;
            private int m_Width;
            private int m_YMin;
            private int m_YMax;
            private int m_Height;
            public int XMinimum
            {
                get { return m_XMin; }
                set
                {
                    if (value >= 0 && value < m_XMax)
                    {
                        m_XMin = value;
                        m_Width = m_XMax - m_XMin;
                    }
                }
            }

            public int XMaximum
            {
                get { return m_XMax; }
                set
                {
                    if (value > m_XMin)
                    {
                        m_XMax = value;
                        m_Width = m_XMax - m_XMin;
                    }
                }
            }

            public int Width
            {
                get { return m_Width; }
            }

            public int YMinimum
            {
                get { return m_YMin; }
                set
                {
                    if (value >= 0 && value < m_YMax)
                    {
                        m_YMin = value;
                        m_Height = m_YMax - m_YMin;
                    }
                }
            }

            public int YMaximum
            {
                get { return m_YMax; }
                set
                {
                    if (value > m_YMin)
                    {
                        m_YMax = value;
                        m_Height = m_YMax - m_YMin;
                    }
                }
            }

            public int Height
            {
                get { return m_Height; }
            }
        }
        #endregion
    }
}
