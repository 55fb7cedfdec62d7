/*
 * Draws a round dial gauge as a Windows Forms control, with a needle, major and minor ticks, tick
 * labels, an optional red zone, a name, a bottom label and a digital readout. Painting happens in
 * two layers. OnPaintBackground blits a cached bitmap of the static dial, rebuilt only after
 * RefreshAll marks it stale. OnPaint draws the readout and needle on top each time. CurrentValue
 * stores a clamped target: a background thread eases the shown value toward it every
 * RefreshInterval milliseconds, or, without that thread, the shown value jumps to it and repaints
 * are throttled. Errors from painting, the thread and marshalled calls are reported through the
 * static ErrorOccurred event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Core;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Smoothing;

namespace WelmeBex.Controls
{
    /// <summary>
    /// StartAngle is in degrees clockwise from the 3 o'clock direction, and SweepAngle runs
    /// clockwise from there. With the defaults 120 and 300, MinValue sits at lower left, the scale
    /// passes the top, and MaxValue sits at lower right, leaving a 60° gap at the bottom.
    /// </summary>
    public class Gauge : EditableControl
    {
        /// <summary>
        /// Static, so one handler receives errors from every Gauge; sender is the gauge that
        /// failed.
        /// </summary>
        public static event EventHandler<ErrorEventArgs> ErrorOccurred;

        protected static void OnErrorOccurred(object sender, ErrorEventArgs e)
        {
            // Copy to a temporary variable to be thread-safe.
            var errorOccurred = ErrorOccurred;
            if (errorOccurred != null)
                errorOccurred(sender, e);
        }

        // Things that live for the life of the object.
        private Bitmap _background;
        /// <summary>
        /// Smooths the shown value on the drawing thread. Refresh feeds it the target each step and
        /// resets it to the target once the two are within 0.01.
        /// </summary>
        private readonly LazyDouble _tweenedValue = new LazyDouble(0.5);
        /// <summary>
        /// When true, the cached dial and the digital readout are skipped, and only the needle is
        /// painted.
        /// </summary>
        private readonly bool _drawOnParent;
        /// <summary>
        /// Created on the first CurrentValue set that happens without a drawing thread.
        /// </summary>
        private RefreshLimiter _refreshTimer;
        /// <summary>
        /// Shown value at the last repaint requested by Refresh, used to skip repaints when the
        /// needle has not moved.
        /// </summary>
        private double _prevValueCov;
        /// <summary>
        /// Readout text built by RefreshGauge and drawn by DrawNumber.
        /// </summary>
        private string _dispCov;

        // Basic Gauge Properties.
        private float _sweepAngle = 300.0f;
        private float _startAngle = 120.0f;
        private string _displayName = string.Empty;
        private int _ticks = 10;
        private int _minorTicks = 3;
        private int _minValue = 0;
        private int _maxValue = 200;
        /// <summary>
        /// Target value, clamped to MinValue..MaxValue and rounded to two decimals.
        /// </summary>
        private double _actualValue;
        /// <summary>
        /// Value the needle and readout actually show; it lags _actualValue while the drawing
        /// thread eases toward it.
        /// </summary>
        private double _tweenValue;
        /// <summary>
        /// Factor applied only to the readout text, never to the needle or tick labels.
        /// </summary>
        private double _digitalDisplayValue = 1.0;

        // Appearance Properties.
        private Color _backColor1 = Color.FromArgb(41, 41, 41);
        private Color _backColor2 = Color.FromArgb(25, 25, 25);
        private Color _textColor = Color.White;
        private Color _needleColor1 = Color.FromArgb(209, 131, 100);
        private Color _needleColor2 = Color.FromArgb(209, 131, 100);
        private Color _borderColor1 = Color.FromArgb(240, 245, 240);
        private Color _borderColor2 = Color.FromArgb(96, 97, 96);
        private Color _redLineColor = Color.Red;
        /// <summary>
        /// Empty means the red zone is one colour; else it blends from this colour at its start to
        /// RedLineColor at MaxValue.
        /// </summary>
        private Color _redLineColorLow = Color.Empty;
        /// <summary>
        /// Used only when FormatString is null or empty.
        /// </summary>
        private int _decimalsDisplayed = 0;
        private string _formatShownValue = null;
        /// <summary>
        /// Zero, or any value not strictly between MinValue and MaxValue, turns the red zone off.
        /// </summary>
        private float _redLineStartValue = 0;
        /// <summary>
        /// Font for tick labels only; the name, readout and bottom label use Font.
        /// </summary>
        private Font _numberFont;
        /// <summary>
        /// Created and disposed by the gauge itself; a font assigned through NumberFont is not
        /// disposed here.
        /// </summary>
        private readonly Font _defaultNumberFont;
        private string _bottomLabel = null;
        /// <summary>
        /// Width of the outer ring. The inner ring is three quarters of it, and all inner geometry
        /// is inset from these two rings.
        /// </summary>
        private int _borderWidth = 14;
        /// <summary>
        /// Radial length of major ticks; minor ticks come out about half as long (see DrawTicks).
        /// </summary>
        private int _tickLength = 10;
        private bool _showTicks = true;
        private bool _showValue = true;
        private bool _showDisplayName = true;
        /// <summary>
        /// When true, the dial fills the largest centred square; otherwise it stretches to an
        /// ellipse filling the client area.
        /// </summary>
        private bool _square = true;
        /// <summary>
        /// Set by RefreshAll so that the next background paint rebuilds _background.
        /// </summary>
        private bool _init;

        // Some Threading Stuff.
        private Thread _gaugeRefresher;
        private readonly IContainer components;

        /// <summary>
        /// Milliseconds between drawing-thread steps, and the throttle period of the
        /// RefreshLimiter used when there is no thread.
        /// </summary>
        private int _refreshInterval = 50;
        /// <summary>
        /// Ends the drawing thread's loop; setting RefreshInterval to int.MaxValue sets it.
        /// </summary>
        private bool _done;

        /// <summary>
        /// Runs with a drawing thread that eases the needle toward each new value.
        /// </summary>
        public Gauge()
            : this(false, false)
        {
        }

        /// <summary>
        /// Passing true skips the thread: CurrentValue then shows each value at once, and repaints
        /// are throttled by a RefreshLimiter.
        /// </summary>
        public Gauge(bool noDrawingThread)
            : this(false, noDrawingThread)
        {
        }

        internal Gauge(bool drawOnParent, bool noDrawingThread)
        {
            _drawOnParent = drawOnParent;

            InitializeComponent();
            // The same font object serves as the initial NumberFont and as the one Dispose
            // releases.
            _numberFont = _defaultNumberFont = new Font("Calibri", 12.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            // Paints into an off-screen buffer so the background and needle layers reach the
            // screen together.
            DoubleBuffered = true;

            // Threadless gauges rely on CurrentValue calling RefreshGauge directly.
            if (!noDrawingThread)
                StartDrawingThread();
        }

        /// <summary>
        /// Draws the moving layer, the readout and needle, over what the background pass left.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                base.OnPaint(pe);
                DrawGauge(pe.Graphics, false);
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// Draws the cached static dial, rebuilding it first if RefreshAll marked it stale. Gauges
        /// that draw on a parent skip this.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pe)
        {
            try
            {
                pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                base.OnPaintBackground(pe);
                if (!_drawOnParent)
                    DrawGauge(pe.Graphics, true);
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ErrorEventArgs(ex));
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                base.OnSizeChanged(e);
                // A new size needs a dial bitmap of the new client size, so the cache is marked
                // stale.
                RefreshAll();
            }
            catch (Exception ex)
            {
                OnErrorOccurred(this, new ErrorEventArgs(ex));
            }
        }

        #region Properties

        /// <summary>
        /// Setters skip work when the value is unchanged; otherwise they mark the dial for a
        /// rebuild through RefreshAll. The Invoke form marshals onto the UI thread when the setter
        /// is called from another thread.
        /// </summary>
        public float SweepAngle
        {
            get { return _sweepAngle; }
            set
            {
                if (_sweepAngle != value)
                {
                    _sweepAngle = value;
                    Invoke(RefreshAll);
                }
            }
        }

        public float StartAngle
        {
            get { return _startAngle; }
            set
            {
                if (_startAngle != value)
                {
                    _startAngle = value;
                    Invoke(RefreshAll);
                }
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (!string.Equals(_displayName, value))
                {
                    _displayName = value;
                    Invoke(RefreshAll);
                }
            }
        }

        /// <summary>
        /// Number of major intervals. Labels and major ticks number one more, e.g. 10 gives 11
        /// labels from MinValue to MaxValue.
        /// </summary>
        public int NumberOfTicks
        {
            get { return _ticks; }
            set
            {
                if (_ticks != value)
                {
                    _ticks = value;
                    Invoke(RefreshAll);
                }
            }
        }

        /// <summary>
        /// Minor ticks drawn between each pair of neighbouring major ticks.
        /// </summary>
        public int NumberOfMinorTicks
        {
            get { return _minorTicks; }
            set
            {
                if (_minorTicks != value)
                {
                    _minorTicks = value;
                    Invoke(RefreshAll);
                }
            }
        }

        public int MinValue
        {
            get { return _minValue; }
            set
            {
                if (_minValue != value)
                {
                    _minValue = value;
                    Invoke(RefreshAll);
                }
            }
        }

        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                if (_maxValue != value)
                {
                    _maxValue = value;
                    Invoke(RefreshAll);
                }
            }
        }

        public double CurrentValue
        {
            get { return _actualValue; }
            set
            {
                // Clamp first, then round: with range 0..200, 250 becomes 200, and 12.3456 becomes
                // 12.35.
                value = Math.Max(value, _minValue);
                value = Math.Min(value, _maxValue);
                _actualValue = Math.Round(value, 2);
                // While a drawing thread runs, storing _actualValue is enough; the thread picks it
                // up on its next step.
                if (_gaugeRefresher == null)
                {
                    // Without the thread there is no easing: the needle jumps to the new value.
                    _tweenValue = _actualValue;
                    if (_refreshTimer == null)
                        _refreshTimer = new RefreshLimiter(_refreshInterval);
                    // When the limiter refuses, the value is stored but no repaint is requested.
                    // The needle shows it on the next paint, and the readout text updates on the
                    // next RefreshGauge.
                    if (_refreshTimer.ShouldRefresh)
                        RefreshGauge();
                }
            }
        }

        /// <summary>
        /// The readout shows the shown value times this, e.g. 0.001 with 0 decimals turns 8000 into
        /// "8".
        /// </summary>
        public double DigitalDisplayMultiplier
        {
            get { return _digitalDisplayValue; }
            set
            {
                if (_digitalDisplayValue != value)
                {
                    _digitalDisplayValue = value;
                    Invoke(delegate{RefreshAll();
                });
                }
            }
        }

        public Color BackColor1
        {
            get { return _backColor1; }
            set
            {
                if (_backColor1 != value)
                {
                    _backColor1 = value;
                    RefreshAll();
                }
            }
        }

        public Color BackColor2
        {
            get { return _backColor2; }
            set
            {
                if (_backColor2 != value)
                {
                    _backColor2 = value;
                    RefreshAll();
                }
            }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                if (_textColor != value)
                {
                    _textColor = value;
                    RefreshAll();
                }
            }
        }

        public Color NeedleColor1
        {
            get { return _needleColor1; }
            set
            {
                if (_needleColor1 != value)
                {
                    _needleColor1 = value;
                    RefreshAll();
                }
            }
        }

        public Color NeedleColor2
        {
            get { return _needleColor2; }
            set
            {
                if (_needleColor2 != value)
                {
                    _needleColor2 = value;
                    RefreshAll();
                }
            }
        }

        public Color BorderColor1
        {
            get { return _borderColor1; }
            set
            {
                if (_borderColor1 != value)
                {
                    _borderColor1 = value;
                    RefreshAll();
                }
            }
        }

        public Color BorderColor2
        {
            get { return _borderColor2; }
            set
            {
                if (_borderColor2 != value)
                {
                    _borderColor2 = value;
                    RefreshAll();
                }
            }
        }

        public Color RedLineColor
        {
            get { return _redLineColor; }
            set
            {
                if (_redLineColor != value)
                {
                    _redLineColor = value;
                    RefreshAll();
                }
            }
        }

        public Color RedLineColorLow
        {
            get { return _redLineColorLow; }
            set
            {
                if (_redLineColorLow != value)
                {
                    _redLineColorLow = value;
                    RefreshAll();
                }
            }
        }

        /// <summary>
        /// Decimal places the readout is rounded to when FormatString is empty.
        /// </summary>
        public int NumberOfDecimalsDisplay
        {
            get { return _decimalsDisplayed; }
            set
            {
                if (_decimalsDisplayed != value)
                {
                    _decimalsDisplayed = value;
                    Invoke(delegate{RefreshAll();
                });
                }
            }
        }

        /// <summary>
        /// Numeric format string for the readout; null or empty falls back to rounding by
        /// NumberOfDecimalsDisplay.
        /// </summary>
        public string FormatString
        {
            get { return _formatShownValue; }
            set
            {
                if (_formatShownValue != value)
                {
                    _formatShownValue = value;
                    Invoke(delegate{RefreshAll();
                });
                }
            }
        }

        /// <summary>
        /// Value where the red zone begins; the zone runs from here up to MaxValue.
        /// </summary>
        public float RedLineStartValue
        {
            get { return _redLineStartValue; }
            set
            {
                if (_redLineStartValue != value)
                {
                    _redLineStartValue = value;
                    Invoke(RefreshAll);
                }
            }
        }

        /// <summary>
        /// Refreshes even when the same font is assigned again. The caller keeps ownership of the
        /// font.
        /// </summary>
        public Font NumberFont
        {
            get { return _numberFont; }
            set
            {
                _numberFont = value;
                Invoke(RefreshAll);
            }
        }

        /// <summary>
        /// Used for the readout, the display name and the bottom label.
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                Invoke(RefreshAll);
            }
        }

        /// <summary>
        /// Drawn centred below the dial's middle when not null or empty.
        /// </summary>
        public string BottomLabel
        {
            get { return _bottomLabel; }
            set
            {
                if (_bottomLabel != value)
                {
                    _bottomLabel = value;
                    Invoke(RefreshAll);
                }
            }
        }

        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                if (_borderWidth != value)
                {
                    _borderWidth = value;
                    RefreshAll();
                }
            }
        }

        public int TickLength
        {
            get { return _tickLength; }
            set
            {
                if (_tickLength != value)
                {
                    _tickLength = value;
                    RefreshAll();
                }
            }
        }

        public bool ShowTicks
        {
            get { return _showTicks; }
            set
            {
                if (_showTicks != value)
                {
                    _showTicks = value;
                    RefreshAll();
                }
            }
        }

        public bool ShowValue
        {
            get { return _showValue; }
            set
            {
                if (_showValue != value)
                {
                    _showValue = value;
                    Invoke(RefreshAll);
                }
            }
        }

        public bool ShowName
        {
            get { return _showDisplayName; }
            set
            {
                if (_showDisplayName != value)
                {
                    _showDisplayName = value;
                    Invoke(RefreshAll);
                }
            }
        }

        public bool Square
        {
            get { return _square; }
            set
            {
                // Refreshes on every assignment, even an unchanged one.
                _square = value;
                RefreshAll();
            }
        }

        /// <summary>
        /// Example: a 364×325 client area gives a square of side 325 at X 19, Y 0, since (364 -
        /// 325) / 2 = 19.
        /// </summary>
        private Rectangle DrawingRect
        {
            get
            {
                if (!_square)
                    return ClientRectangle;
                int dim = Math.Min(ClientRectangle.Width, ClientRectangle.Height);
                return new Rectangle(ClientRectangle.X + (ClientRectangle.Width - dim) / 2, ClientRectangle.Y + (ClientRectangle.Height - dim) / 2, 
                    dim, dim);
            }
        }

        /// <summary>
        /// Values of zero or less are ignored. int.MaxValue also stops the drawing thread and snaps
        /// the shown value to the target.
        /// </summary>
        public int RefreshInterval
        {
            get { return _refreshInterval; }
            set
            {
                if (value > 0)
                {
                    _refreshInterval = value;
                    if (_refreshTimer != null)
                        _refreshTimer.RefreshInterval = _refreshInterval;
                }
                if (_refreshInterval == int.MaxValue)
                {
                    _done = true;
                    _tweenValue = _actualValue;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Does nothing while a thread already exists. IsBackground keeps the thread from holding
        /// the process open at exit.
        /// </summary>
        private void StartDrawingThread()
        {
            if (_gaugeRefresher == null)
            {
                _done = false;
                _gaugeRefresher = new Thread(DrawingThread);
                _gaugeRefresher.IsBackground = true;
                _gaugeRefresher.Name = "Gauge Refresher";
                _gaugeRefresher.Start();
            }
        }

        /// <summary>
        /// Loops until _done is set or the control is disposing. An error in a step is reported,
        /// and the loop goes on.
        /// </summary>
        private void DrawingThread()
        {
            bool firstTime = true;
            while (!_done && !Disposing && !IsDisposed)
            {
                try
                {
                    Refresh(firstTime);
                    firstTime = false;
                }
                catch (Exception ex)
                {
                    OnErrorOccurred(this, new ErrorEventArgs(ex));
                }
                finally
                {
                    // Sleeping in finally keeps the pace even when a step throws.
                    Thread.Sleep(_refreshInterval);
                }
            }
            // Clearing the field lets StartDrawingThread start a new thread later.
            _gaugeRefresher = null;
        }

        /// <summary>
        /// One easing step: move the shown value toward the target, and request a repaint only if
        /// it moved since the last one.
        /// </summary>
        private void Refresh(bool firstTime)
        {
            bool needsUpdate = true;
            double target = _actualValue;
            _tweenValue = _tweenedValue.Update(target);
            _tweenValue = Math.Round(_tweenValue, 2);
            // Once within 0.01, the shown value is set exactly to the target, and the smoother
            // restarts from there for the next change.
            if (Math.Abs(target - _tweenValue) < 0.01)
            {
                _tweenValue = target;
                _tweenedValue.Reset(target);
                if (Math.Abs(_tweenValue - _prevValueCov) < 0.0001)
                    needsUpdate = false;
            }
            // firstTime forces a draw on the thread's first step even if nothing moved.
            if (needsUpdate || firstTime)
            {
                _prevValueCov = _tweenValue;
                RefreshGauge();
            }
        }

        #endregion

        #region Drawing Methods

        /// <summary>
        /// Applies a preset (*.rgp): an XML document whose root holds one element per property,
        /// named as the property and holding its invariant text, e.g. &lt;MaxValue&gt;8000&lt;/MaxValue&gt;.
        /// Elements that name no settable property are skipped.
        /// </summary>
        public void LoadPreset(Stream stream)
        {
            XmlDocument preset = new XmlDocument();
            preset.Load(stream);
            // Going through the component model runs each element's text through the property's
            // own TypeConverter, so Color or Font text converts too. Nodes such as XML comments
            // match no property name and are skipped.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);
            foreach (XmlNode node in preset.DocumentElement.ChildNodes)
            {
                PropertyDescriptor property = properties[node.Name];
                if (property != null && !property.IsReadOnly)
                    property.SetValue(this, property.Converter.ConvertFromInvariantString(node.InnerText));
            }
        }

        /// <summary>
        /// Marks the cached background bitmap for a rebuild and repaints.
        /// </summary>
        private void RefreshAll()
        {
            _init = true;
            Invalidate();
        }

        /// <summary>
        /// Example: shown value 12.36 with multiplier 1 and 0 decimals gives "12"; with
        /// FormatString "0.0" it gives "12.4". Both use the current culture.
        /// </summary>
        public void RefreshGauge()
        {
            if (string.IsNullOrEmpty(_formatShownValue))
            {
                _dispCov = Math.Round(_tweenValue * _digitalDisplayValue, _decimalsDisplayed).ToString();
            }
            else
            {
                _dispCov = (_tweenValue * _digitalDisplayValue).ToString(_formatShownValue);
            }
            // The drawing thread calls this, so the invalidate is marshalled to the UI thread.
            Invoke(Invalidate);
        }

        /// <summary>
        /// With onlyStatic true, builds or reuses the dial bitmap and draws it. Otherwise, draws
        /// the readout and needle. Worked sizes below assume the default BorderWidth 14, TickLength
        /// 10 and a 325-pixel DrawingRect.
        /// </summary>
        private void DrawGauge(Graphics graphics, bool onlyStatic)
        {
            const int innerBorderOffset = 4;
            // BorderWidth 14 gives an inner ring of 10, for 24 in total.
            int innerBorderWidth = _borderWidth * 3 / 4;
            int borderTotalWidth = _borderWidth + innerBorderWidth;
            Rectangle rectFull = DrawingRect;
            // Outer ring centre line and background ellipse: 325 becomes 297.
            rectFull.Inflate(-_borderWidth, -_borderWidth);

            int recess = borderTotalWidth / 2;
            Rectangle rectFull_inner = rectFull;
            // Inset by half the combined ring width to the inner ring's centre line: 297 becomes
            // 273.
            rectFull_inner.Inflate(-recess, -recess);
            recess = innerBorderWidth / 2 + _tickLength + innerBorderOffset;
            Rectangle rect = rectFull_inner;
            // rect is where long ticks end and labels begin. It is inset by half the inner ring,
            // the tick length and a 4-pixel gap, so 273 becomes 235.
            rect.Inflate(-recess, -recess);

            // When BackgroundImage is set, the dial cache is never built, and a background call
            // falls through to draw the readout and needle instead.
            if (onlyStatic && BackgroundImage == null)
            {
                if (_init || _background == null)
                {
                    if (_background != null)
                        _background.Dispose();
                    // Sized to the client area rather than DrawingRect, so it is drawn unscaled at
                    // the client origin.
                    _background = new Bitmap(ClientRectangle.Width, ClientRectangle.Height);
                    using (Graphics g = Graphics.FromImage(_background))
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;

                        //Draw background
                        using (LinearGradientBrush background = new LinearGradientBrush(rectFull, _backColor1, _backColor2, LinearGradientMode.Vertical))
                        {
                            g.FillEllipse(background, rectFull);
                        }

                        //Draw border
                        using (LinearGradientBrush borderBrush1 = new LinearGradientBrush(rectFull, _borderColor1, _borderColor2, LinearGradientMode.ForwardDiagonal))
                        {
                            using (Pen border1 = new Pen(borderBrush1, _borderWidth))
                            {
                                g.DrawEllipse(border1, rectFull);
                            }
                        }
                        // The reversed gradient shades the inner ring opposite to the outer one.
                        using (LinearGradientBrush borderBrush2 = new LinearGradientBrush(rectFull, _borderColor2, _borderColor1, LinearGradientMode.ForwardDiagonal))
                        {
                            using (Pen border2 = new Pen(borderBrush2, innerBorderWidth))
                            {
                                g.DrawEllipse(border2, rectFull_inner);
                            }
                        }

                        //Draw redline
                        if (_redLineStartValue != 0 && _redLineStartValue < _maxValue && _redLineStartValue > _minValue)
                        {
                            using (GraphicsPath path = new GraphicsPath())
                            {
                                recess = innerBorderWidth / 2 + innerBorderOffset;
                                // Temporarily moves rectFull_inner to the tick base, 255 with
                                // defaults; the inflate at the end of this block restores it.
                                rectFull_inner.Inflate(-recess, -recess);
                                float redLineStartAngle = GetAngleFromValue(rect, _redLineStartValue);
                                float maxAngle = GetAngleFromValue(rect, _maxValue);
                                float angleSweep = maxAngle - redLineStartAngle;
                                Rectangle inner = rectFull_inner;
                                // inner lies between the tick base and rect, 247 with defaults. It
                                // carries the curved inner edge of a narrow zone.
                                inner.Inflate(-recess/2, -recess/2);
                                PointF firstPoint = HelperPoint(inner, redLineStartAngle, SizeF.Empty);
                                // GetAngleFromValue returns needle angles, where 0 points down.
                                // AddArc counts from 3 o'clock, hence the +90.
                                path.AddArc(rectFull_inner, (redLineStartAngle + 90), angleSweep);
                                PointF lastPoint = HelperPoint(rect, maxAngle, SizeF.Empty);
                                path.AddLine(path.GetLastPoint(), lastPoint);
                                // Zones of 60° or less close with a Bezier from the tick end at
                                // MaxValue back to firstPoint, so the zone tapers. Wider zones
                                // close with a reverse arc along rect.
                                if (Math.Abs(angleSweep) <= 60)
                                {
                                    PointF middlePoint1 = HelperPoint(inner, (redLineStartAngle + 0.666f * angleSweep), SizeF.Empty);
                                    PointF middlePoint2 = HelperPoint(inner, (redLineStartAngle + 0.333f * angleSweep), SizeF.Empty);
                                    path.AddBezier(lastPoint, middlePoint1, middlePoint2, firstPoint);
                                }
                                else
                                {
                                    // A gauge too small to leave rect with a positive size skips
                                    // the inner arc.
                                    if (rect.Width > 0 && rect.Height > 0)
                                        path.AddArc(rect, (maxAngle + 90), -angleSweep);
                                }
                                // Without RedLineColorLow the fill is solid. With it, the gradient
                                // runs along the line from firstPoint to lastPoint, from
                                // RedLineColorLow to RedLineColor.
                                using (Brush redBrush = _redLineColorLow.IsEmpty ? (Brush)new SolidBrush(RedLineColor)
                                    : new LinearGradientBrush(firstPoint, lastPoint, _redLineColorLow, RedLineColor))
                                    g.FillPath(redBrush, path);
                                rectFull_inner.Inflate(recess, recess);
                            }
                        }

                        using (Pen blackPen = new Pen(_textColor, 1))
                        {
                            //Draw tick labels
                            float tickFreq = _sweepAngle / _ticks;
                            // Example: a sweep of 300 over 10 ticks puts majors 30° apart. A
                            // negative sweep gives a negative step, which IsInsideArc handles.
                            float lastTick = _startAngle + _sweepAngle;
                            if (_showTicks)
                            {
                                // Labels use rect shrunk by 2 pixels; it is restored so the ticks
                                // use the original.
                                rect.Inflate(-2, -2);
                                DrawTickLabels(g, blackPen, rect, tickFreq, lastTick);
                                rect.Inflate(2, 2);
                            }

                            //Draw outer ticks
                            recess = innerBorderWidth / 2 + innerBorderOffset;
                            // Brings rectFull_inner to the tick base, where long and short ticks
                            // both start.
                            rectFull_inner.Inflate(-recess, -recess);
                            if (_showTicks)
                            {
                                // The -90 converts StartAngle into the needle-angle convention
                                // that HelperPoint uses.
                                DrawTicks(g, blackPen, rect, rectFull_inner, _startAngle - 90, lastTick - 90, tickFreq);
                            }

                            //Draw text
                            DrawText(g, blackPen.Brush, rect);
                        }
                    }
                }

                // Cleared after every background pass, whether or not the bitmap was rebuilt.
                _init = false;
                graphics.DrawImage(_background, ClientRectangle);
                return;
            }

            //Draw contents
            if (!_drawOnParent)
                if (_showValue)
                {
                    using (Brush textBrush = new SolidBrush(TextColor))
                        DrawNumber(graphics, textBrush, rect);
                }
            // The needle is drawn in both branches, including on gauges that draw on a parent.
            DrawNeedle(graphics, rect);
        }

        /// <summary>
        /// Straight-line distance between two points.
        /// </summary>
        private static double Distance(PointF p1, PointF p2)
        {
            PointF d = new PointF(p1.X - p2.X, p1.Y - p2.Y);
            return Math.Sqrt(d.X * d.X + d.Y * d.Y);
        }

        /// <summary>
        /// Scales with the control's Width, not DrawingRect: 364 pixels give about 5.5.
        /// </summary>
        private float NeedleWidth
        {
            get { return Width * 0.015f; }
        }

        /// <summary>
        /// 4.5 needle widths, about 24.6 at Width 364.
        /// </summary>
        private float KnobSize
        {
            get { return NeedleWidth * 4.5f; }
        }

        /// <summary>
        /// Draws the needle pointing along +y in a frame centred on the dial and rotated by the
        /// value's angle, then draws the pivot knob unrotated.
        /// </summary>
        private void DrawNeedle(Graphics graphics, Rectangle rect)
        {
            float needleAngle = GetAngleFromValue(rect);
            Rectangle dRect = DrawingRect;
            // The centre of DrawingRect is also rect's centre, since rect is inset evenly on all
            // sides.
            graphics.TranslateTransform(dRect.X + dRect.Width / 2, dRect.Y + dRect.Height / 2);
            graphics.RotateTransform(needleAngle);

            using (LinearGradientBrush needleBrush = new LinearGradientBrush(new RectangleF(NeedleWidth, rect.Height / 2, NeedleWidth * 2f, rect.Height / 2), _needleColor1, _needleColor2, LinearGradientMode.Horizontal))
            {
                using (Pen needlePen = new Pen(needleBrush, 2))
                {
                    Rectangle needleRect = rect;
                    needleRect.Inflate(-5, -5);
                    // Distance from the centre to the ellipse 5 pixels inside rect: with rect 235
                    // square, the inset is 225, giving 112.5.
                    float needleSize = RadialDistance(needleRect, needleAngle);
                    float yoffset = 0.125f * needleSize;
                    // The tail reaches behind the pivot by an eighth of the length plus half the
                    // knob: 14.1 + 12.3 = 26.4 with the numbers above.
                    yoffset += 0.5f * KnobSize;

                    // Draw Needle
                    PointF[] needlePoints = new[]
                                     {
                                         new PointF(NeedleWidth, -yoffset),
                                         new PointF(3, needleSize),
                                         new PointF(-3, needleSize),
                                         new PointF(-NeedleWidth, -yoffset)
                                     };
                    // A quadrilateral that is NeedleWidth wide on each side at the tail and 3
                    // pixels on each side at the tip.
                    graphics.FillPolygon(needleBrush, needlePoints);
                }
            }
            // Resets the Graphics to identity, so the pivot is drawn in plain client coordinates.
            graphics.ResetTransform();

            // Draw Pivot
            var centerPoint = CenterPoint(rect);
            var elRect = new RectangleF(centerPoint.X - 0.5f*KnobSize, centerPoint.Y - 0.5f*KnobSize, KnobSize,KnobSize);
            using (SolidBrush b2 = new SolidBrush(Color.FromArgb(204, 204, 204))) graphics.FillEllipse(b2, elRect);
            using (Pen p2 = new Pen(Color.FromArgb(25, 25, 25), 1)) graphics.DrawEllipse(p2, elRect);
        }

        private float GetAngleFromValue(Rectangle rect)
        {
            return GetAngleFromValue(rect, _tweenValue);
        }

        private float GetAngleFromValue(Rectangle rect, double value)
        {
            // Example with defaults: value 100 of 0..200 gives 0.5 × 300 + 120 - 90 = 180,
            // straight up; MinValue gives 30, lower left.
            var radialValue = (float)(((value - _minValue) / (_maxValue - _minValue)) * _sweepAngle + _startAngle) - 90f;
            PointF p0 = CenterPoint(rect);
            PointF p1 = HelperPoint(rect, radialValue, SizeF.Empty);
            // Converts the direction from the centre to the ellipse point back into a needle
            // angle. On a square rect this equals radialValue modulo 360, e.g. -180 for 180. On a
            // stretched rect, the needle aims at the ellipse point.
            var retVal = (float)(180 * Math.Atan2(p1.Y - p0.Y, p1.X - p0.X) / Math.PI) - 90;
            return retVal;
        }

        /// <summary>
        /// Makes two passes: the first measures the widest and tallest label, and the second draws
        /// each label centred on an ellipse inset by half those sizes plus 10 pixels, so no label
        /// crosses the ticks.
        /// </summary>
        private void DrawTickLabels(Graphics graphics, Pen thinkPen, Rectangle ticksRect, float tickFreq, float endAngle)
        {
            double tickVal = _minValue;
            double tickStep = (double)(_maxValue - _minValue) / _ticks;
            int format = 0;
            // Label decimals follow the step size: a step of 20 (0..200 over 10) shows 1 decimal,
            // a step under 10 shows 2, and a step of 100 or more shows none.
            if (tickStep < 10)
                format = 2;
            else if (tickStep < 100)
                format = 1;

            float maxWidth = 0;
            float maxHeight = 0;
            for (float angle = _startAngle - 90; IsInsideArc(angle, endAngle - 90, tickFreq); angle += tickFreq)
            {
                SizeF textSize = graphics.MeasureString(Math.Round(tickVal, format).ToString(), _numberFont);
                if (textSize.Width > maxWidth)
                    maxWidth = textSize.Width;
                if (textSize.Height > maxHeight)
                    maxHeight = textSize.Height;
                tickVal += tickStep;
            }

            Rectangle labelRect = ticksRect;
            labelRect.Inflate(new Size(-(int)(0.5f * maxWidth) - 10, -(int)(0.5f * maxHeight) - 10));
            // The same pen is used for the ticks after this.
            thinkPen.Color = _textColor;
            tickVal = _minValue;
            for (float angle = _startAngle - 90; IsInsideArc(angle, endAngle - 90, tickFreq); angle += tickFreq)
            {
                DrawTickLabel(graphics, thinkPen, _numberFont, labelRect, angle, tickVal, format);
                tickVal += tickStep;
            }
        }

        /// <summary>
        /// Floor lets an angle that float addition pushed less than 1° past the end still count. A
        /// negative step reverses the comparison.
        /// </summary>
        private bool IsInsideArc(float value, float endAngle, float tickFreq)
        {
            if (tickFreq < 0)
                return Math.Floor(value) >= endAngle;
            return Math.Floor(value) <= endAngle;
        }

        private void DrawTickLabel(Graphics graphics, Pen thinkPen, Font font, Rectangle ticksRect, float startAngle, double tickVal, int format)
        {
            string text = Math.Round(tickVal, format).ToString();
            var textSize = graphics.MeasureString(text, font);
            // Passing the text size makes HelperPoint return the top-left corner that centres the
            // text on the ellipse point.
            var textPoint = HelperPoint(ticksRect, startAngle, textSize);
            graphics.DrawString(text, font, thinkPen.Brush, textPoint);
        }

        /// <summary>
        /// Long ticks run from ticksRectShort, the tick base, in to ticksRectLong. Minor ticks stop
        /// at an ellipse halfway between: with defaults, 255 to 235 and 255 to 245.
        /// </summary>
        private void DrawTicks(Graphics graphics, Pen thinkPen, Rectangle ticksRectLong, 
            Rectangle ticksRectShort, float startAngle, float endAngle, float tickFreq)
        {
            // With the 1-pixel pen passed in, minor ticks are 2 pixels wide and major ticks 3.
            float penWidth = thinkPen.Width * 2;
            float longerPenWidth = penWidth*1.5f;
            Rectangle tickRectShort = ticksRectLong;
            // Grows rect by a quarter of the size difference per side, which is half the tick
            // length in radius.
            tickRectShort.Inflate((ticksRectShort.Width - ticksRectLong.Width) / 4, (ticksRectShort.Height - ticksRectLong.Height) / 4);

            bool longTick = true;
            PointF[] tickPoints = new PointF[2];
            for (float angle = startAngle; IsInsideArc(angle, endAngle, tickFreq); angle += tickFreq)
            {
                float tickAngle = angle;
                // Each major step draws its own tick plus _minorTicks evenly spaced minors; 3
                // minors split 30° into 7.5° steps. Past the end, the check fails and the angle
                // stops advancing, so no minors follow the last major.
                for (int i = 0; i < _minorTicks + 1; i++)
                {
                    if (IsInsideArc(tickAngle, endAngle, tickFreq))
                    {
                        longTick = i == 0;
                        thinkPen.Width = longTick ? longerPenWidth : penWidth;

                        tickPoints[0] = HelperPoint(ticksRectShort, tickAngle, SizeF.Empty);
                        tickPoints[1] = HelperPoint(longTick ? ticksRectLong : tickRectShort, tickAngle,
                                                    SizeF.Empty);
                        graphics.DrawLine(thinkPen, tickPoints[0], tickPoints[1]);
                        tickAngle += tickFreq / (_minorTicks + 1);
                    }
                }
            }
        }

        private void DrawNumber(Graphics graphics, Brush brush, Rectangle rect)
        {
            //Calculate the size of the string to draw
            var textSize = graphics.MeasureString(_dispCov, Font);
            //Calculate the point to begin drawing the string so that is centered
            PointF pt = CenterPoint(rect);
            pt.X -= textSize.Width / 2f;
            // The readout is centred horizontally, with its bottom edge a third of rect's height
            // below the centre.
            pt.Y += rect.Height / 3 - textSize.Height;

            //Draw the value in the middle of the gauge.
            graphics.DrawString(_dispCov, Font, brush, pt);
        }

        private void DrawText(Graphics graphics, Brush brush, Rectangle rect)
        {
            //Calculate the size of the string to draw
            var textSize = graphics.MeasureString(DisplayName, Font);
            //Calculate the point to begin drawing the string so that is centered
            PointF center = CenterPoint(rect);
            PointF pt = center;
            pt.X -= textSize.Width / 2f;
            // The name's top edge sits a quarter of rect's height above the centre.
            pt.Y -= rect.Height / 4;
            //Draw the name above the middle of the gauge.
            if (_showDisplayName)
                graphics.DrawString(DisplayName, Font, brush, pt);

            //Draw bottom label
            if (!string.IsNullOrEmpty(_bottomLabel))
            {
                textSize = graphics.MeasureString(_bottomLabel, Font);
                center.X -= textSize.Width / 2f;
                // The bottom label's bottom edge sits TickLength below rect's bottom, centred
                // horizontally.
                center.Y = rect.Bottom + _tickLength - textSize.Height;
                graphics.DrawString(_bottomLabel, Font, brush, center);
            }
        }

        /// <summary>
        /// Returns the point on the ellipse inscribed in rect for a needle angle, where 0 points
        /// down and angles grow clockwise; the constant is π/180. A non-empty size shifts the point
        /// so a box of that size is centred on it.
        /// </summary>
        private static PointF HelperPoint(Rectangle rect, float angle, SizeF center)
        {
            var ptRad = CenterPoint(rect);
            float rx = 0.5f * rect.Width;
            float ry = 0.5f * rect.Height;
            double rad = 0.01745329251994329576923690768489 * (angle + 90);
            return new PointF
                   {
                       X = ptRad.X + rx * (float) Math.Cos(rad) - 0.5f * center.Width,
                       Y = ptRad.Y + ry * (float) Math.Sin(rad) - 0.5f * center.Height
                   };
        }

        /// <summary>
        /// Distance from rect's centre to the point HelperPoint gives for this angle; on a square
        /// it is half the width.
        /// </summary>
        private static float RadialDistance(Rectangle rect, float angle)
        {
            double rad = 0.01745329251994329576923690768489 * (angle + 90);
            double dx = (rect.Width / 2.0) * Math.Cos(rad);
            double dy = (rect.Height / 2.0) * Math.Sin(rad);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        private static PointF CenterPoint(Rectangle rect)
        {
            return new PointF
            {
                X = rect.Location.X + 0.5f * rect.Width,
                Y = rect.Location.Y + 0.5f * rect.Height
            };
        }
        #endregion

        #region Control Addition Methods

        /// <summary>
        /// Runs del on the UI thread. Once the control is disposed or disposing, nothing runs.
        /// </summary>
        private void Invoke(MethodInvoker del)
        {
            if (!IsDisposed && !Disposing)
            {
                if (InvokeRequired)
                {
                    try
                    {
                        // Exceptions inside the marshalled call are reported through ErrorOccurred
                        // rather than thrown back to the calling thread.
                        base.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                del();
                            }
                            catch (Exception ex)
                            {
                                OnErrorOccurred(this, new ErrorEventArgs(ex));
                            }
                        }));
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
                else
                {
                    // On the UI thread, the delegate runs directly, and its exceptions reach the
                    // caller.
                    del();
                }
            }
        }

        /// <summary>
        /// Hosts a single child filling the gauge. Mouse, focus, paint and click events from it and
        /// all its descendants are re-raised as the gauge's own.
        /// </summary>
        public void AddControl(Control control)
        {
            if (Controls.Count > 0)
                throw new InvalidOperationException("Only one child control can be added.");
            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            AddAllControls(control);
        }

        /// <summary>
        /// Unhooks only this control, and only if it is a direct child; descendants that
        /// AddAllControls linked stay hooked.
        /// </summary>
        private void UnlinkControl(Control control)
        {
            if (control != null && Controls.Contains(control))
            {
                control.MouseDown -= control_MouseDown;
                control.MouseUp -= control_MouseUp;
                control.MouseMove -= control_MouseMove;
                control.GotFocus -= control_GotFocus;
                control.LostFocus -= control_LostFocus;
                control.Paint -= control_Paint;
                control.Click -= control_Click;
                Controls.Remove(control);
            }
        }

        /// <summary>
        /// Links the control, then recurses into its children so every descendant forwards events.
        /// </summary>
        private void AddAllControls(Control control)
        {
            LinkControl(control);
            //Attach event handlers to all controls in this control.
            foreach (Control c in control.Controls)
            {
                AddAllControls(c);
            }
        }

        private void LinkControl(Control control)
        {
            control.MouseDown += control_MouseDown;
            control.MouseUp += control_MouseUp;
            control.MouseMove += control_MouseMove;
            control.GotFocus += control_GotFocus;
            control.LostFocus += control_LostFocus;
            control.Paint += control_Paint;
            control.Click += control_Click;

            if (control is EditableControl)
                ((EditableControl)control).AllowDesignTime = false;
        }

        /// <summary>
        /// Handlers pass the child's event args unchanged, so mouse positions stay in the child's
        /// coordinates.
        /// </summary>
        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void control_LostFocus(object sender, EventArgs e)
        {
            base.OnLostFocus(e);
        }

        private void control_GotFocus(object sender, EventArgs e)
        {
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Calls the inherited OnPaint, not the gauge's override, so DrawGauge does not run on the
        /// child's surface.
        /// </summary>
        private void control_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void control_Click(object sender, EventArgs e)
        {
            base.OnClick(e);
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
            this.AutoScaleDimensions = new SizeF(10F, 23F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Font = new Font("Calibri", 14F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "Gauge";
            this.Size = new Size(364, 325);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Releases the cached dial bitmap and the default number font; a font assigned through
        /// NumberFont stays the caller's to dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_background != null)
                {
                    _background.Dispose();
                    _background = null;
                }
                if (_defaultNumberFont != null)
                    _defaultNumberFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
