/*
 * Draws one or two line series on a user control. Callers pass series in through PlotData and
 * PlotSecondaryData, which store them in fields and force an immediate repaint. OnPaint then turns
 * on antialiasing, draws the axes, then the secondary series, then the main series, so the main
 * line sits on top. OnPaintBackground fills the client area with a horizontal gradient from
 * BackColor to BackColor2. The secondary series is drawn only while a main series is also set,
 * because its points are filtered against the main series' XMin and XMax, and resizing triggers a
 * full redraw at the new size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WelmeBex.Common;
using WelmeBex.Utilities;

namespace WelmeBex.Plotting
{
	public partial class LinePlot : UserControl
	{
	    #region Fields

	    private const int _leftPadding = 4;
	    private float _xMax = 10;
	    private float _yMax = 10;
	    private float _axisLineWidth = 1.75f;
	    private float _gridLineWidth = 2f;
        private Color _PlotColor = Color.Navy;
        private Color _SecondaryPlotColor = Color.Navy;
	    private int _NumberOfXAxisTicks = 10;
	    private bool _DisplayGrid = true;
        /// <summary>
        /// These series are read on every paint, and a null series draws nothing.
        /// </summary>
        private PlotData _PlotData;
	    private float _BorderRadii;
        private SizeF? _PadSize;
        private float? _FullFontHeight;
	    private PlotData _SecondaryPlotData;
	    private float _XMax;
	    private Color _BackColor2 = Color.Beige;

		#endregion

        #region Constructor

        public LinePlot()
		{
			this.InitializeComponent();
            // This runs after InitializeComponent, so it replaces the designer's
            // SystemColors.Control and becomes the left-hand colour of the background gradient.
            this.BackColor = Color.Transparent;
		}

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the color of the main plot
        /// </summary>
        public Color PlotColor
        {
            get { return _PlotColor; }
            set { _PlotColor = value; }
        }

        /// <summary>
        /// Gets or sets the secondary plot color.
        /// </summary>
        public Color SecondaryPlotColor
        {
            get { return _SecondaryPlotColor; }
            set { _SecondaryPlotColor = value; }
        }

        /// <summary>
        /// Gets the drawing rectangle.
        /// </summary>
        private RectangleF DrawingRect => this.ClientRectangle;

        /// <summary>
        /// Gets or sets the number of x axis ticks.
        /// </summary>
        public int NumberOfXAxisTicks
        {
            get { return _NumberOfXAxisTicks; }
            set { _NumberOfXAxisTicks = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [display grid].
        /// </summary>
        /// <value><c>true</c> if [display grid]; otherwise, <c>false</c>.</value>
        public bool DisplayGrid
        {
            get { return _DisplayGrid; }
            set { _DisplayGrid = value; }
        }

        /// <summary>
        /// Gets or sets the maximum x value.
        /// </summary>
        public float XMax
        {
            get { return _XMax; }
            set { _XMax = value; }
        }

        /// <summary>
        /// Gets or sets the color of the background gradient.
        /// </summary>
        public Color BackColor2
        {
            get { return _BackColor2; }
            set { _BackColor2 = value; }
        }

        #endregion

        #region Public methods

        public void PlotData(PlotData plotData)
        {
            // Stores the series and repaints through ThreadHelper.SyncExecute, and any exception
            // from storing or refreshing is reported through ErrorOccurred instead of reaching the
            // caller.
            ThreadHelper.SyncExecute(this, () =>
            {
                try
                {
                    _PlotData = plotData;

                    // Refresh repaints at once instead of waiting for the next paint message, so
                    // the new series is on screen when this returns.
                    this.Refresh();
                }
                catch (Exception ex)
                {
                    OnErrorOccurred(new ExceptionEventArgs(ex));
                }
            });
        }

        public void PlotSecondaryData(PlotData plotData)
        {
            ThreadHelper.SyncExecute(this, () =>
            {
                try
                {
                    // This shows only while a main series with more than one sample is also set;
                    // otherwise DrawSecondaryData draws nothing.
                    _SecondaryPlotData = plotData;

                    Refresh();
                }
                catch (Exception ex)
                {
                    OnErrorOccurred(new ExceptionEventArgs(ex));
                }
            });
        }


        #endregion
		
        #region Private methods

		/// <summary>
		/// Draws samples StartIndex up to Length - 1 of the given series as one connected polyline
		/// in the main plot colour.
		/// </summary>
		private void DrawData(Graphics e, PlotData x)
		{
		    if (x != null && x.Length > 1)
		    {
		        using (Pen pen = new Pen(_PlotColor, _axisLineWidth))
		        {
                    int startIndex = x.StartIndex;
		            int len = x.Length;

		            // Holds one point per sample from StartIndex onward; with StartIndex 2 and
		            // Length 5 the array holds the points for samples 2, 3 and 4.
		            PointF[] points = new PointF[(len - startIndex)];

		            for (int i = startIndex; i < len; i++)
		            {
		                points[i - startIndex] = ScaleToPlotPoint(i, x);
		            }

		            e.DrawLines(pen, points);
		        }
		    }
		}


        /// <summary>
        /// Works like the overload above but always reads the stored main series.
        /// </summary>
        private void DrawData(Graphics e)
        {
            if (_PlotData != null && _PlotData.Length > 1)
            {
                using (Pen pen = new Pen(_PlotColor, _axisLineWidth))
                {
                    int startIndex = _PlotData.StartIndex;
                    int len = _PlotData.Length;

                    PointF[] points = new PointF[(len - startIndex)];

                    for (int i = startIndex; i < len; i++)
                    {
                        points[i - startIndex] = ScaleToPlotPoint(i, _PlotData);
                    }

                    if (points.Length > 1)
                        e.DrawLines(pen, points);
                }
            }
        }

        private void DrawSecondaryData(Graphics e)
        {
            if (_PlotData != null && _PlotData.Length > 1 &&
                _SecondaryPlotData != null && _SecondaryPlotData.Length > 1)
            {
                using (Pen pen = new Pen(_SecondaryPlotColor, _axisLineWidth))
                {
                    int startIndex = _SecondaryPlotData.StartIndex;
                    int len = _SecondaryPlotData.Length;

                    // The capacity is the most points that can pass the filter, and fewer are
                    // added when samples fall outside the main series' range.
                    var purgeList = new List<PointF>(len - startIndex);

                    for (int i = startIndex; i < len; i++)
                    {
                        // Samples outside the main series' inclusive x-range are dropped, not cut
                        // off at the edge. With main XMin 0 and XMax 10, secondary x values -2, 3,
                        // 7 and 12 keep only 3 and 7, so the line runs between those two points.
                        if (_SecondaryPlotData.XData[i] >= _PlotData.XMin &&
                            _SecondaryPlotData.XData[i] <= _PlotData.XMax)
                        {
                            purgeList.Add(ScaleToPlotPoint(i, _SecondaryPlotData));
                        }
                    }

                    // DrawLines needs at least two points, so a filtered series with zero or one
                    // point is skipped.
                    if (purgeList.Count > 1)
                        e.DrawLines(pen, purgeList.ToArray());
                }
            }
        }

        /// <summary>
        /// The area the series are drawn in: the client area less room for the Y labels on the
        /// left and the X labels below. The sizes are measured with the first paint.
        /// </summary>
        private RectangleF PlotRect
        {
            get
            {
                float padWidth = _PadSize.HasValue ? _PadSize.Value.Width : 0f;
                float fontHeight = _FullFontHeight.HasValue ? _FullFontHeight.Value : 0f;
                return new RectangleF(DrawingRect.Left + _leftPadding + padWidth, DrawingRect.Top + fontHeight / 2,
                    Math.Max(1f, DrawingRect.Width - 2 * _leftPadding - 1.5f * padWidth),
                    Math.Max(1f, DrawingRect.Height - 2 * fontHeight - _leftPadding));
            }
        }

        /// <summary>
        /// Maps sample i of a series into the plot area: X runs from the main series' XMin to the
        /// largest of XMax and the main series' own maximum, Y from its YMin to YMax.
        /// </summary>
        private PointF ScaleToPlotPoint(int i, PlotData plotData)
        {
            RectangleF plot = PlotRect;
            float xMin = _PlotData.XMin;
            float yMin = _PlotData.YMin;
            float x = plot.Left + plot.Width * (plotData.XData[i] - xMin) / Math.Max(float.Epsilon, _xMax - xMin);
            float y = plot.Bottom - plot.Height * (plotData.GetYDataPoint(i) - yMin) / Math.Max(float.Epsilon, _yMax - yMin);
            return new PointF(x, y);
        }

        /// <summary>
        /// Draws the two axis lines, NumberOfXAxisTicks steps along X with their values (and grid
        /// lines when DisplayGrid is set), and the lowest and highest Y value, and fixes the scale
        /// maxima that ScaleToPlotPoint uses. Without a main series the scale is 0 to 10.
        /// </summary>
        private void DrawPlotAxes(Graphics e)
        {
            _FullFontHeight = _FullFontHeight ?? e.MeasureString("0", Font).Height;
            _PadSize = _PadSize ?? e.MeasureString("00000", Font);

            bool hasData = _PlotData != null && _PlotData.Length > 1;
            float xMin = hasData ? _PlotData.XMin : 0f;
            float yMin = hasData ? _PlotData.YMin : 0f;
            _xMax = hasData ? Math.Max(_XMax, _PlotData.XMax) : 10f;
            _yMax = hasData ? _PlotData.YMax : 10f;

            RectangleF plot = PlotRect;
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (Pen gridPen = new Pen(Color.FromArgb(64, ForeColor), _gridLineWidth))
            using (Pen axisPen = new Pen(ForeColor, _axisLineWidth))
            {
                int ticks = Math.Max(1, _NumberOfXAxisTicks);
                for (int i = 0; i <= ticks; i++)
                {
                    float x = plot.Left + plot.Width * i / ticks;
                    if (_DisplayGrid && i > 0)
                        e.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                    string text = (xMin + (_xMax - xMin) * i / ticks).ToString("0.#");
                    SizeF size = e.MeasureString(text, Font);
                    e.DrawString(text, Font, textBrush, x - size.Width / 2, plot.Bottom + _leftPadding);
                }

                string yMaxText = _yMax.ToString("0.#");
                string yMinText = yMin.ToString("0.#");
                e.DrawString(yMaxText, Font, textBrush, plot.Left - _leftPadding - e.MeasureString(yMaxText, Font).Width, plot.Top - _FullFontHeight.Value / 2);
                e.DrawString(yMinText, Font, textBrush, plot.Left - _leftPadding - e.MeasureString(yMinText, Font).Width, plot.Bottom - _FullFontHeight.Value / 2);

                e.DrawLine(axisPen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                e.DrawLine(axisPen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
        }

        private static void InitializeGraphics(Graphics e)
        {
            // This is set before any drawing so the axes and both series are antialiased.
            e.SmoothingMode = SmoothingMode.AntiAlias;
        }
        #endregion

        #region overrides

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                // The gradient rectangle and the plotted points depend on the client size, so the
                // whole control is repainted.
                this.Invalidate();
            }
            catch (Exception ex)
            {
                OnErrorOccurred(new ExceptionEventArgs(ex));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);

                InitializeGraphics(e.Graphics);

                DrawPlotAxes(e.Graphics);

                // The secondary series is drawn before the main series so the main line covers it
                // where they cross.
                DrawSecondaryData(e.Graphics);
                DrawData(e.Graphics);
            }
            catch (Exception ex)
            {
                // A painting error is reported and the rest of the frame is skipped, so whatever
                // was drawn before it stays.
                OnErrorOccurred(new ExceptionEventArgs(ex));
            }
        }

	    protected override void OnPaintBackground(PaintEventArgs e)
	    {
	        // Covers the full client rectangle from BackColor at the left edge to BackColor2 at
	        // the right. base.OnPaintBackground is not called, so this gradient is the only
	        // background.
	        using (LinearGradientBrush gradientBrush = new LinearGradientBrush(
	            this.ClientRectangle, 
	            this.BackColor, 
	            _BackColor2,
	            LinearGradientMode.Horizontal))
	        {
	            e.Graphics.FillRectangle(gradientBrush, this.ClientRectangle);
	        }
	    }

        #endregion

        #region events

		/// <summary>
		/// Occurs when an unhandled error occurs inside the libary
		/// </summary>
		public event EventHandler<ExceptionEventArgs> ErrorOccurred;
		/// <summary>
		/// Raises the <see cref="E:ErrorOccurred"/> event
		/// </summary>
		/// <param name="e">An <see cref="ExceptionEventArgs"/> that supplies the error information</param>
		protected void OnErrorOccurred(ExceptionEventArgs e)
		{
			// The delegate is copied first so that a subscriber removed between the null check and
			// the call cannot cause a null reference.
			EventHandler<ExceptionEventArgs> handler = this.ErrorOccurred;
			if (handler != null)
				handler(this, e);
		}
        #endregion

        #region Disposal

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it has been assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LinePlot";
            this.Size = new System.Drawing.Size(664, 355);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
