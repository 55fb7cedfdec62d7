/*
 * Draws a vertical fill gauge: a rounded gradient body with a thin caption band at the top, filled
 * from the bottom in proportion to CurrentValue within MinValue..MaxValue, with the rounded value
 * and Units centred over it. Painting happens in two passes. OnPaintBackground draws the body and
 * caption through DrawLabel(true). OnPaint then runs DrawBar, which fills the bar, redraws only
 * the outer border through DrawLabel(false) and writes the value text last. Most setters store a
 * field and request a repaint through the private Invoke, so they can be called from worker
 * threads, and exceptions from painting, resizing or marshalled work are raised through the static
 * ErrorOccurred event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class PowerBar : EditableControl
    {
        /// <summary>
        /// Static, so one subscription receives errors from every PowerBar instance; the sender
        /// argument tells which control failed.
        /// </summary>
        public static event EventHandler<Core.ExceptionEventArgs> ErrorOccurred;
        protected static void OnErrorOccurred(object sender, Core.ExceptionEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null test and the call cannot cause a call on null.
            EventHandler<Core.ExceptionEventArgs> handler = ErrorOccurred;
            if (handler != null) handler(sender, e);
        }

        /// <summary>
        /// Passed to AddRoundedRectangle for the caption band in DrawLabel, and used in DrawBar to
        /// shorten the bar by this fraction of its own height so its top fits under the arc.
        /// </summary>
        const float arcHeightFraction = 0.15f;

        #region IContainer Content

        private System.ComponentModel.IContainer components;

        #endregion

        public PowerBar()
        {
            InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// Range and value are separate fields and only the CurrentValue setter clamps, so
        /// narrowing MinValue or MaxValue later leaves the stored value as it was until
        /// CurrentValue is set again.
        /// </summary>
        private double minValue = 0.0;
        private double maxValue = 100.0;
        private double currentValue = 0.0;

        private Color backColor1 = Color.WhiteSmoke;
        private Color backColor2 = Color.Gray;
        private LinearGradientMode backGradientMode = LinearGradientMode.ForwardDiagonal;
        /// <summary>
        /// Each Default colour pairs with the live colour that follows it; ResetForeColors copies
        /// the defaults back into the live ones.
        /// </summary>
        private Color defaultForeColor1 = Color.DodgerBlue;
        private Color foreColor1 = Color.DodgerBlue;
        private Color defaultForeColor2 = Color.Navy;
        private Color foreColor2 = Color.Navy;
        private Color textColor1 = Color.Black;
        private Color textColor2 = Color.White;
        private Color borderColor = Color.Black;
        private LinearGradientMode foreGradientMode = LinearGradientMode.Vertical;
        private string units = "%";

        private Color labelForeColor = Color.White;
        private Color labelBackColor1 = Color.Black;
        private Color labelBackColor2 = Color.Gray;
        private string labelText;

        public double MinValue
        {
            get { return minValue; }
            set
            {
                if (minValue != value)
                {
                    minValue = value;
                    // Goes through the private Invoke so the repaint is marshalled to the UI
                    // thread when the value is set from another thread; the field itself is
                    // written on the caller's thread.
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        public double MaxValue
        {
            get { return maxValue; }
            set
            {
                if (maxValue != value)
                {
                    maxValue = value;
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        public double CurrentValue
        {
            get { return currentValue; }
            set
            {
                // The equality test runs before clamping, so with MaxValue 100 and 100 stored,
                // setting 150 still passes the test, repaints, and clamps back to 100.
                if (currentValue != value)
                {
                    currentValue = value;
                    // Raise to MinValue first, then lower to MaxValue: with a 0..100 range, -5
                    // becomes 0 and 150 becomes 100.
                    currentValue = Math.Max(currentValue, minValue);
                    currentValue = Math.Min(currentValue, maxValue);
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        public Color BackColor1
        {
            get { return backColor1; }
            set
            {
                // The background colours feed the body gradient that DrawLabel(true) paints during
                // OnPaintBackground.
                if (backColor1 != value)
                {
                    backColor1 = value;
                    Invalidate();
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
                    Invalidate();
                }
            }
        }

        public LinearGradientMode BackGroundGradientMode
        {
            get { return backGradientMode; }
            set
            {
                if (backGradientMode != value)
                {
                    backGradientMode = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Only stored: changing a default does not repaint and matters only when ResetForeColors
        /// is next called.
        /// </summary>
        public Color DefaultForeColor1
        {
            get { return defaultForeColor1; }
            set { defaultForeColor1 = value; }
        }

        /// <summary>
        /// Sends one colour to both gradient ends through ForeColor1 and ForeColor2, whose own
        /// setters then request the repaint.
        /// </summary>
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                // Inside the marshalled delegate the nested setters are already on the UI thread,
                // so their own Invoke calls run Invalidate directly.
                Invoke((MethodInvoker)delegate
                {
                    ForeColor1 = value;
                    ForeColor2 = value;
                });
            }
        }

        public Color ForeColor1
        {
            get { return foreColor1; }
            set
            {
                if (foreColor1 != value)
                {
                    foreColor1 = value;
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        public Color DefaultForeColor2
        {
            get { return defaultForeColor2; }
            set { defaultForeColor2 = value; }
        }

        public Color ForeColor2
        {
            get { return foreColor2; }
            set
            {
                if (foreColor2 != value)
                {
                    foreColor2 = value;
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        /// <summary>
        /// TextColor1 colours the value text while it sits over the empty background, and
        /// TextColor2 once the bar top rises above the text's vertical middle; see DrawBar.
        /// </summary>
        public Color TextColor1
        {
            get { return textColor1; }
            set
            {
                if (textColor1 != value)
                {
                    textColor1 = value;
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        public Color TextColor2
        {
            get { return textColor2; }
            set
            {
                if (textColor2 != value)
                {
                    textColor2 = value;
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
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
                    Invalidate();
                }
            }
        }

        public LinearGradientMode ForeGroundGradientMode
        {
            get { return foreGradientMode; }
            set
            {
                if (foreGradientMode != value)
                {
                    foreGradientMode = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Appended after a space to the rounded value, so 42 with "%" is shown as "42 %".
        /// </summary>
        public string Units
        {
            get { return units; }
            set
            {
                if (!string.Equals(units, value))
                {
                    units = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// LabelForeColor colours the caption text, and the caption band gradient runs from
        /// LabelBackColor1 to LabelBackColor2 in the background gradient mode.
        /// </summary>
        public Color LabelForeColor
        {
            get { return labelForeColor; }
            set
            {
                if (labelForeColor != value)
                {
                    labelForeColor = value;
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        public Color LabelBackColor1
        {
            get { return labelBackColor1; }
            set
            {
                if (labelBackColor1 != value)
                {
                    labelBackColor1 = value;
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        public Color LabelBackColor2
        {
            get { return labelBackColor2; }
            set
            {
                if (labelBackColor2 != value)
                {
                    labelBackColor2 = value;
                    Invoke((MethodInvoker)delegate
                    {
                        Invalidate();
                    });
                }
            }
        }

        public string LabelText
        {
            get { return labelText; }
            // There is no equality check, so every assignment repaints even when the text is the
            // same.
            set
            {
                labelText = value;
                InvalidateBitmap();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Writes the fields directly rather than through ForeColor1/ForeColor2 so that resetting
        /// both colours asks for only one repaint; when both already match their defaults nothing
        /// happens.
        /// </summary>
        public void ResetForeColors()
        {
            if (foreColor1 != defaultForeColor1 || foreColor2 != defaultForeColor2)
            {
                foreColor1 = defaultForeColor1;
                foreColor2 = defaultForeColor2;
                Invoke((MethodInvoker)delegate
                {
                    Invalidate();
                });
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Overload taking a MethodInvoker, used by the marshalled setters. It does nothing once
        /// the control is disposing or disposed. On a worker thread it blocks on Control.Invoke and
        /// reports any exception from the delegate through ErrorOccurred. On the UI thread it runs
        /// the delegate directly without that catch.
        /// </summary>
        private void Invoke(MethodInvoker del)
        {
            if (!IsDisposed && !Disposing)
            {
                if (InvokeRequired)
                {
                    try { base.Invoke((MethodInvoker)delegate { try { del(); } catch (Exception ex) { OnErrorOccurred(this, new Core.ExceptionEventArgs(ex)); } }); }
                    catch (ObjectDisposedException) { } // ignore -- may be called after parent form was closed on another thread
                }
                else
                    del();
            }
        } // Invoke()

        /// <summary>
        /// With drawLabelText true, this paints the full background plus a thinner caption band
        /// holding LabelText. With false, it only redraws the outer border so the border sits on
        /// top of the fill bar.
        /// </summary>
        /// <summary>
        /// The label is drawn on every paint, so repainting is all a new label text needs.
        /// </summary>
        private void InvalidateBitmap()
        {
            Invalidate();
        }

        private void DrawLabel(Graphics g, bool drawLabelText)
        {
            RectangleF gaugeRect = DisplayRectangle;

            // Width-to-height fraction handed to AddRoundedRectangle for both the body and the
            // caption band; DrawBar uses 0.1 for the bar instead.
            float widthFractionOfHeight = 0.525f;
            using (GraphicsPath gaugePath = new GraphicsPath())
            {
                AddRoundedRectangle(gaugePath, gaugeRect, gaugeRect, widthFractionOfHeight, 0.8f);
                if (drawLabelText) // then it is the background for the gauge bar
                {
                    using (LinearGradientBrush brush = new LinearGradientBrush(gaugeRect, backColor1, backColor2, backGradientMode))
                        g.FillPath(brush, gaugePath);

                    using (GraphicsPath innerPath = new GraphicsPath())
                    {
                        RectangleF originalRect = gaugeRect;
                        // Shrinking by 0.425 of the height at each end leaves 15% of it, the same
                        // as arcHeightFraction, and setting Y to 0 moves that band to the top: a
                        // 200 px tall control gets a 30 px caption band.
                        gaugeRect.Inflate(0f, -0.425f * gaugeRect.Height);
                        gaugeRect.Y = 0;
                        // originalRect keeps the full body bounds, which are passed along with the
                        // band rectangle.
                        AddRoundedRectangle(innerPath, gaugeRect, originalRect, widthFractionOfHeight, arcHeightFraction);
                        using (LinearGradientBrush brush = new LinearGradientBrush(gaugeRect, labelBackColor1, labelBackColor2, backGradientMode))
                            g.FillPath(brush, innerPath);
                        using (Pen pen = new Pen(this.labelForeColor))
                        {
                            SizeF size = g.MeasureString(labelText, Font);
                            // Offsets come from the band's size alone, relying on the band
                            // starting at the top edge: text 40x12 in a 100x30 band is drawn at
                            // (30, 9).
                            PointF center = new PointF(0.5f * (gaugeRect.Width - size.Width), 0.5f * (gaugeRect.Height - size.Height));
                            g.DrawString(labelText, Font, pen.Brush, center);
                            // The same pen is then reused to outline the caption band in the
                            // border colour.
                            pen.Color = this.borderColor;
                            g.DrawPath(pen, innerPath);
                        }
                    }
                }
                // Runs in both passes, so the outer border ends the background pass and is drawn
                // again over the bar fill.
                using (Pen borderPen = new Pen(this.borderColor))
                    g.DrawPath(borderPen, gaugePath);
            }
        }

        private void DrawBar(Graphics g)
        {
            RectangleF rect = ClientRectangle;

            // Fraction of the range that is filled: MinValue 0, MaxValue 100 and CurrentValue 25
            // give 0.25. Zero, a negative result, or NaN (an empty range with CurrentValue equal
            // to MinValue) skips the bar.
            float tmp = (float)((this.currentValue - this.minValue) / (this.maxValue - this.minValue));

            if (tmp > 0)
            {
                // calculate the partial bar rectangle
                RectangleF clippedRect = rect;
                // Moves the top down by the empty fraction and keeps the filled fraction: with a
                // height of 200 and 0.25 the bar spans y 150 to 200, and the -0.5 inflate narrows
                // it by half a pixel on each side.
                rect.Offset(0, (1 - tmp) * rect.Height);
                rect.Height *= tmp;
                rect.Inflate(-0.5f, -0f);

                // shorten the top of the bar to fit under the arc
                float deltaH = 0.5f * rect.Height * arcHeightFraction;
                // Shrinking both ends by deltaH and then offsetting by deltaH keeps the bottom
                // fixed and lowers only the top. A 50 px bar gives a deltaH of 3.75, so the top
                // moves to 157.5 and the height becomes 42.5.
                rect.Inflate(0, -deltaH);
                rect.Offset(0, deltaH);

                // draw the partial bar
                using (GraphicsPath path = new GraphicsPath())
                {
                    float widthFractionOfHeight = 0.1f;
                    AddRoundedRectangle(path, rect, clippedRect, widthFractionOfHeight, 0.8f);
                    // The gradient spans the whole client area rather than the bar, so the colour
                    // at a given height stays the same as the bar grows or shrinks.
                    using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, foreColor1, foreColor2, foreGradientMode))
                        g.FillPath(brush, path);
                }
            }

            // Redraws only the outer border over the fill; it has to come after the fill or the
            // fill would cover it.
            DrawLabel(g, false);

            // Math.Round rounds halves to even by default, so 42.5 is shown as 42 and 43.5 as 44;
            // the stored value keeps its fraction.
            string strValue = String.Format("{0} {1}", Math.Round(currentValue), units);
            SizeF valueSize = g.MeasureString(strValue, this.Font);
            RectangleF valueBounds = new RectangleF(new PointF(0.5f * (ClientRectangle.Width - valueSize.Width), 0.5f * (ClientRectangle.Height - valueSize.Height)), valueSize);
            // rect here is the adjusted bar rectangle. When tmp is 0 or less it is still the
            // untouched client rectangle, whose top is always above the text, so the tmp > 0 test
            // keeps TextColor1.
            using (Brush brush = new SolidBrush((rect.Top < valueBounds.Top + valueBounds.Height / 2 && tmp > 0) ? this.textColor2 : this.textColor1))
                g.DrawString(strValue, this.Font, brush, valueBounds);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                // Every shape is computed from the current bounds, so a resize repaints the whole
                // control.
                Invalidate();
                base.OnSizeChanged(e);
            }
            catch (System.Exception ex)
            {
                OnErrorOccurred(this, new Core.ExceptionEventArgs(ex));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                // Runs after OnPaintBackground has drawn the body and caption, so the bar, border
                // and value text are layered on top of them.
                DrawBar(e.Graphics);
            }
            catch (System.Exception ex)
            {
                OnErrorOccurred(this, new Core.ExceptionEventArgs(ex));
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                base.OnPaintBackground(e);
                DrawLabel(e.Graphics, true);
            }
            catch (System.Exception ex)
            {
                OnErrorOccurred(this, new Core.ExceptionEventArgs(ex));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PowerBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "PowerBar";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
