/*
 * Holds one line graph series whose X values are seconds since its first sample, plus what is
 * needed to scale the Y axis and label the latest value. Add turns each timestamp into an offset
 * from StartTime and inserts the point in X order under SyncLock, which XMax, LastX and ToXml also
 * take, so a sampling thread and a drawing thread can share the list. Setting the Y label, scale
 * factor or offset recomputes the AxisScaling from the label's scale range. Setting the Y label or
 * adding a sample rewrites the ValueTextObj text from the newest sample. XMin and XMax derive the
 * visible window from TimeWindow and SlidingTimeWindow, and ToXml and FromXml round-trip labels,
 * color, window and points.
 */
using System;
using System.Xml;
using System.Globalization;

using System.Drawing;

using WelmeBex.Utilities;
using WelmeBex.Plotting;
using WelmeBex.OBD2;

using ZedGraph;

namespace WelmeBex.Interfaces.Plotting
{
    /// <summary>
    /// Class for graph data
    /// </summary>
    public class GraphData
    {
        #region Private vars

        /// <summary>
        /// Plot label for x
        /// </summary>
        private PlotLabel mXPlotLabel;

        /// <summary>
        /// Plot label for y
        /// </summary>
        private PlotLabel mYPlotLabel;

        /// <summary>
        /// Object for locking purposes
        /// </summary>
        private object mSyncLock = new object();

        /// <summary>
        /// Start time of the graph
        /// </summary>
        private DateTime? mStartTime = null;

        /// <summary>
        /// Points collection
        /// </summary>
        private PointPairList mPoints = new PointPairList();

        /// <summary>
        /// Y offset
        /// </summary>
        private float mYOffset;

        /// <summary>
        /// Unit system converter
        /// </summary>
        private UnitSystemConverter mUnitSystemConverter = new WelmeBex.OBD2.UnitSystemConverter(WelmeBex.OBD2.UnitConverter.DefaultConverter);

        /// <summary>
        /// Color of this graph data
        /// </summary>
        private Color mColor = Color.Red;

        /// <summary>
        /// The max x-values to be displayed
        /// </summary>
        private float mTimeWindow = 60;

        /// <summary>
        /// Sliding time window
        /// </summary>
        private bool mSlidingTimeWindow = true;

        /// <summary>
        /// Y scale factor
        /// </summary>
        private float mYScaleFactor = 1;

        /// <summary>
        /// Holds the Y axis min, max and steps; only ResetAxisScaling refreshes it, so it keeps its
        /// constructed values until YPlotLabel, YScaleFactor or YOffset is set.
        /// </summary>
        private AxisScaling mAxisScaling = new AxisScaling();

        /// <summary>
        /// Value text object
        /// </summary>
        private ValueTextObj mValueTextObj; 

        #endregion

        /// <summary>
        /// Constructor for class that takes only an x-axis PlotLabel
        /// </summary>
        /// <param name="xPlotLabel"></param>
        public GraphData(PlotLabel xPlotLabel)
            : this(xPlotLabel, null)
        {

        }

        /// <summary>
        /// Constructor for class that takes x and y axis PlotLabels
        /// </summary>
        /// <param name="xPlotLabel"></param>
        /// <param name="yPlotLabel"></param>
        public GraphData(PlotLabel xPlotLabel, PlotLabel yPlotLabel)
        {
            this.mXPlotLabel = xPlotLabel;
            this.mYPlotLabel = yPlotLabel;

            // Create value text obj
            mValueTextObj = new ValueTextObj();
            // The text has no border or fill and is centered both ways; its color starts as
            // mColor, and the Color setter keeps the two in step.
            mValueTextObj.FontSpec.Size = 16;
            mValueTextObj.FontSpec.Border.IsVisible = false;
            mValueTextObj.FontSpec.Fill.IsVisible = false;
            mValueTextObj.FontSpec.FontColor = mColor;
            mValueTextObj.Location.AlignH = AlignH.Center;
            mValueTextObj.Location.AlignV = AlignV.Center;
            mValueTextObj.FontSpec.IsBold = true;
            mValueTextObj.FontSpec.StringAlignment = System.Drawing.StringAlignment.Center;
            // XChartFractionYScale reads X as a fraction of the chart width and Y in axis units,
            // so TopLeft (0,0) means the left edge at Y value zero.
            mValueTextObj.Location.CoordinateFrame = CoordType.XChartFractionYScale;
            mValueTextObj.Location.TopLeft = new PointF(0, 0);

            // Builds the text for a value of zero; with no Y label the call returns at once and
            // leaves the text unchanged.
            ResetScreenAlignedBounds( 0 );
        }

        #region Properties

        /// <summary>
        /// Gets the sync lock for this object
        /// </summary>
        public object SyncLock
        {
            get { return mSyncLock; }
        }

        /// <summary>
        /// Gets the x axis plot label
        /// </summary>
        public PlotLabel XPlotLabel
        {
            get { return mXPlotLabel; }
        }

        /// <summary>
        /// Gets/sets the y axis plot label
        /// </summary>
        public PlotLabel YPlotLabel
        {
            get { return mYPlotLabel; }
            set
            {
                // Set the plot label
                mYPlotLabel = value;
                
                // Reset axis scaling
                ResetAxisScaling();

                // Reset screen aligned bounds
                lock (mSyncLock)
                {
                    // Labels the text with the newest sample's Y, or zero when empty; holding the
                    // lock keeps Add from changing the count between the check and the index.
                    if(mPoints.Count > 0)
                        ResetScreenAlignedBounds(mPoints[mPoints.Count - 1].Y);
                    else
                        ResetScreenAlignedBounds(0);
                }
            }
        }

        /// <summary>
        /// Gets the graph data
        /// </summary>
        public PointPairList Points
        {
            get { return mPoints; }
        }

        /// <summary>
        /// Gets/sets the unit system converter to use for displaying graph data
        /// </summary>
        public UnitSystemConverter UnitSystemConverter
        {
            get { return mUnitSystemConverter; }
            // Null is ignored, so the converter stays non-null for the object's lifetime.
            set { if(value != null) mUnitSystemConverter = value; }
        }

        /// <summary>
        /// Gets/sets the start time of the graph
        /// </summary>
        public DateTime StartTime
        {
            // Throws InvalidOperationException until a sample has been added after construction or
            // Clear, because mStartTime is null then.
            get { return mStartTime.Value; }
            set { mStartTime = value; }
        }

        /// <summary>
        /// Gets/sets the color of this graph data
        /// </summary>
        public Color Color
        {
            get { return mColor; }
            set
            {
                mColor = value;
                mValueTextObj.FontSpec.FontColor = mColor;
            }
        }
        /// <summary>
        /// Gets/sets the max x-value window to be displayed
        /// </summary>
        public float TimeWindow
        {
            get { return mTimeWindow; }
            set 
            {
                // Values below 1 are ignored, so the window is always at least one second.
                if(value >= 1)
                    mTimeWindow = value; 
            }
        }

        /// <summary>
        /// Gets/sets whether or not to use a sliding time window
        /// based on the most recent samples
        /// </summary>
        public bool SlidingTimeWindow 
        {
            get { return mSlidingTimeWindow; }
            set { mSlidingTimeWindow = value; }
        }

        /// <summary>
        /// Gets whether or not the X range has been exceeded for this graph
        /// </summary>
        public bool IsDone
        {
            // True once the newest sample lies past the window; with the default 60 seconds, a
            // sample at 60.5 s makes it true.
            get { return (Count > 0 && XMax > TimeWindow); }
        }

        /// <summary>
        /// Gets the last x value in the points collection
        /// </summary>
        public double LastX
        {
            get 
            {
                double retVal;

                // An empty series gives 0, the same as XMax.
                if (Count > 0)
                {
                    lock (mSyncLock)
                    {
                        retVal = mPoints[mPoints.Count - 1].X;
                    }
                }
                else
                    return 0;

                return retVal;
            }
        }

        /// <summary>
        /// Gets/sets the y scale factor
        /// </summary>
        public float YScaleFactor
        {
            get { return mYScaleFactor; }
            // Only the axis scaling is refreshed; the value text keeps the old factor until the Y
            // label is set again.
            set
            {
                // Set the value
                mYScaleFactor = value;

                // Reset axis scaling
                ResetAxisScaling();
            }
        }
        
        /// <summary>
        /// Gets/sets the y offset
        /// </summary>
        public float YOffset
        {
            get { return mYOffset; }
            set
            {
                // Set the value
                mYOffset = value;

                // Reset axis scaling
                ResetAxisScaling();
            }
        }

        /// <summary>
        /// Gets the minimum x value
        /// </summary>
        public virtual double XMin
        {
            get 
            {
                // Example with a 60 s window: newest X at 75 gives a sliding start of 15; newest X
                // at 40 makes 40 - 60 negative, so the first point's X is used instead, as it is
                // whenever sliding is off.
                if (Count == 0)
                    return 0;

                // If sliding window, return x - time window
                if (mSlidingTimeWindow && ((XMax - mTimeWindow)) >= 0)
                    return XMax - mTimeWindow;

                // Else, return lower limit of time window
                return mPoints[0].X;
            }
        }

        /// <summary>
        /// Gets the maximum x value
        /// </summary>
        public virtual double XMax
        {
            get 
            {
                if (Count == 0)
                    return 0;
                
                double retVal;

                // Return the max value
                lock (mSyncLock)
                {
                    // Add keeps the list sorted by X, so the last point holds the largest X.
                    retVal = mPoints[mPoints.Count - 1].X;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Gets the axis scaling object
        /// </summary>
        public AxisScaling YAxisScaling
        {
            get { return mAxisScaling; }
        }

        /// <summary>
        /// Gets the count of items in the graph
        /// </summary>
        public int Count
        {
            get { return mPoints.Count; }
        }

        /// <summary>
        /// Gets the value text object for this graph data
        /// </summary>
        public ValueTextObj TextObject
        {
            get { return mValueTextObj; }
        }

        internal bool IsY2Axis { get; set; }

        #endregion

        /// <summary>
        /// Clears the points collection
        /// </summary>
        public void Clear()
        {
            // Clearing the start time makes the next Add become X zero again; StartTime throws
            // until then.
            lock (mSyncLock)
            {
                mPoints.Clear();
            }

            // Reset start time
            mStartTime = null;
        }

        /// <summary>
        /// Adds a value to the graph
        /// </summary>
        /// <param name="time"></param>
        /// <param name="dataPoint"></param>
        public void Add(DateTime time, float dataPoint)
        {
            // The first sample sets StartTime; a sample 2.5 s later is 25,000,000 ticks, which
            // divided by TicksPerSecond gives X = 2.5.
            double x = 0;

            // set start time
            if (mStartTime == null)
                mStartTime = time;

            // Calculate time in seconds from starting time
            x = (double)(time.Ticks - mStartTime.Value.Ticks) / TimeSpan.TicksPerSecond;

            // Insert the point sorted by x
            lock (mSyncLock)
            {
                int index = mPoints.Count;
                // Scans back from the end past every point with a larger X, so in-order samples
                // cost one comparison and a late one slots in before them; an equal X goes after
                // existing points with that X.
                while (index > 0 && mPoints[index - 1].X > x)
                    index--;

                if (index == mPoints.Count)
                    mPoints.Add(x, dataPoint);
                else
                    mPoints.Insert(index, x, dataPoint);

                // The value text follows the newest sample.
                ResetScreenAlignedBounds(mPoints[mPoints.Count - 1].Y);
            }
        }

        #region Private methods

        /// <summary>
        /// Resets the axis scaling
        /// </summary>
        private void ResetAxisScaling()
        {
            // Without a Y label the scaling keeps its previous values.
            if (mYPlotLabel != null)
            {
                // Refresh the min/max
                mAxisScaling.Min = Math.Round(mYPlotLabel.FindDisplayValue(GetYMin(), 0), 0);
                // Min and max are the label's scale range mapped through YScaleFactor and YOffset,
                // converted for display and rounded to whole numbers; a scale of 0 to 100 with
                // factor 2 and offset 10 gives 10 and 210 before conversion.
                mAxisScaling.Max = Math.Round(mYPlotLabel.FindDisplayValue(GetYMax(), 0), 0);

                // Refresh minor and major steps (We don't want step size to be 0!)
                mAxisScaling.MinorStep = Math.Max(0.00005, Math.Round(mYPlotLabel.StepSize / 5, 8));
                // The minor step is a fifth of the label's StepSize; both are rounded to 8
                // decimals and floored at 0.00005 and 0.0001, so a zero StepSize still gives a
                // positive step.
                mAxisScaling.MajorStep = Math.Max(0.0001, Math.Round(mYPlotLabel.StepSize, 8));
            }
        }

        /// <summary>
        /// Recalculate screen aligned bounds
        /// </summary>
        private void ResetScreenAlignedBounds(double value)
        {
            if (mYPlotLabel == null)
                return;

            double val = 0;
            double scaledValue = mYPlotLabel.FindDisplayValue(value, 3);

            // Find times 100 value
            double scaledValue100 = (double)((int)(scaledValue * 100d)) / 100.0d;
            // The cast truncates toward zero: a display value of 12.346 gives scaledValue100 12.34
            // and a rounded value of 12.35, so val is -0.01.
            val = scaledValue100 - Math.Round(scaledValue, 2, MidpointRounding.AwayFromZero);
            // Continuing the example, the base is 12.34 + 0.01 = 12.35; with YScaleFactor 2 and
            // YOffset 0 the bound is 24.7.
            double minBound = ( scaledValue100 - val ) * YScaleFactor + YOffset;

            // The first line is the bound, converted again, with up to two decimals and the
            // display unit; after a blank line comes a warning when the raw value lies outside the
            // label's MinScaleValue to MaxScaleValue, otherwise an empty string.
            mValueTextObj.Text = String.Format("{0}\n\n{1}", String.Format("{0:0.##} {1}", mYPlotLabel.FindDisplayValue( minBound, 3),
                mYPlotLabel.FindDisplayUnits()),
                value < mYPlotLabel.MinScaleValue || value > mYPlotLabel.MaxScaleValue ? "WARNING: Value is out of range" : String.Empty);
        }

        /// <summary>
        /// Gets the maximum y value
        /// </summary>
        /// <returns></returns>
        private double GetYMax()
        {
            // Max calculated from scale values that are displayed
            if (mYPlotLabel != null)
            {
                // The label's top scale value after the scale factor and offset, e.g. 100 * 2 + 10
                // = 210; 0 with no label.
                return ( mYPlotLabel.MaxScaleValue * YScaleFactor ) + YOffset;
            }

            // Otherwise, return 0
            return 0;
        }

        /// <summary>
        /// Gets the minimum y value
        /// </summary>
        /// <returns></returns>
        private double GetYMin()
        {
            // Min calculated from scale values that are displayed
            if (mYPlotLabel != null)
            {
                // Same mapping for the bottom of the scale, so 0 * 2 + 10 = 10 in that example.
                return (mYPlotLabel.MinScaleValue * YScaleFactor) + YOffset;
            }

            // Otherwise, return 0
            return 0;
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Wirtes graph data to an XML stream
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cultureInfo"></param>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // Both plot labels must be set, since their ToXml is called directly; YScaleFactor,
            // YOffset, SlidingTimeWindow and StartTime are not written, so a graph read back has
            // their defaults.
            writer.WriteStartElement("XPlotLabel");
            mXPlotLabel.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement("YPlotLabel");
            mYPlotLabel.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement("Color");
            writer.WriteString(Utility.ColorToString(mColor));
            writer.WriteEndElement();

            writer.WriteStartElement("TimeWindow");
            // Written with cultureInfo, so FromXml has to parse it with the same culture to read
            // the decimal separator right.
            writer.WriteString(mTimeWindow.ToString(cultureInfo));
            writer.WriteEndElement();

            // Determine number of points to read/write
            int numToReadWrite = 0;
            // The arrays are sized from a count taken under one lock and filled under another, so
            // samples added in between are not written, and the XML writing itself happens outside
            // the lock.
            lock (mSyncLock)
            {
                numToReadWrite = mPoints.Count;
            }

            // Create x and y arrays for points
            double[] xPointData = new double[numToReadWrite];
            double[] yPointData = new double[numToReadWrite];

            lock (mSyncLock)
            {
                // Read values from points collection
                for (int i = 0; i < numToReadWrite; i++)
                {
                    xPointData[i] = mPoints[i].X;
                    yPointData[i] = mPoints[i].Y;
                }
            }

            // X and Y go out as two parallel vectors that FromXml pairs up again by index.
            writer.WriteStartElement("XData");
            XmlHelper.WriteVector<double>(writer, xPointData, cultureInfo);
            writer.WriteEndElement();

            writer.WriteStartElement("YData");
            XmlHelper.WriteVector<double>(writer, yPointData, cultureInfo);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Creates a new graph data object from XML
        /// </summary>
        /// <param name="xmlNode"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public static GraphData FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            PlotLabel xPlotLabel = null;
            // Both labels are optional when reading; without a Y label the object gets no axis
            // scaling and no value text.
            if (xmlNode["XPlotLabel"] != null)
            {
                xPlotLabel = PlotLabel.FromXml(xmlNode["XPlotLabel"], cultureInfo);
            }

            PlotLabel yPlotLabel = null;
            if (xmlNode["YPlotLabel"] != null)
            {
                yPlotLabel = PlotLabel.FromXml(xmlNode["YPlotLabel"], cultureInfo);
            }
            
            GraphData retObj = new GraphData(xPlotLabel, yPlotLabel);

            // Color goes through the property so the value text color follows it, while TimeWindow
            // is set on the field and skips the setter's minimum of 1.
            retObj.Color = Utility.StringToColor(xmlNode["Color"].InnerText);
            retObj.mTimeWindow = float.Parse(xmlNode["TimeWindow"].InnerText, cultureInfo);

            double[] XValues = WelmeBex.Utilities.XmlHelper.ReadVector<double>(xmlNode["XData"], cultureInfo);
            double[] YValues = WelmeBex.Utilities.XmlHelper.ReadVector<double>(xmlNode["YData"], cultureInfo);

            // Points are appended as stored, with no sorting or locking because the new object is
            // not shared yet; YData must have at least as many entries as XData, and StartTime
            // stays unset.
            for (int i = 0; i < XValues.Length; i++)
            {
                retObj.mPoints.Add(XValues[i], YValues[i]);
            }

            // Reset screen aligned bounds from the last value
            if (YValues.Length > 0)
                retObj.ResetScreenAlignedBounds(YValues[YValues.Length - 1]);

            // Axis scaling is not recomputed here, so YAxisScaling keeps its constructed values
            // until a Y setting changes.
            return retObj;
        }

        #endregion
    }
}
