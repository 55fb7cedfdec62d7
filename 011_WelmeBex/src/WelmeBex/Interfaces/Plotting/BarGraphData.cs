/*
 * Collects the samples of one bar graph series along with its colors, title, time frame, date
 * range and Y label. AddPoint stores each sample twice: as a ZedGraph point whose X is the time
 * converted to an XDate, and as the raw DateTime in a parallel list. Points and Times therefore
 * stay index-aligned as long as samples only arrive through AddPoint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using WelmeBex.Utilities;
using WelmeBex.Plotting;

using ZedGraph;


namespace WelmeBex.Interfaces.Plotting
{
    /// <summary>
    /// Class for bar graph data object
    /// </summary>
    public class BarGraphData
    {

        #region Private vars

        /// <summary>
        /// Time frame for the graph
        /// </summary>
        private TimeFrame mTimeFrame;

        /// <summary>
        /// YPlotLabel used for auto-scaling and display
        /// </summary>
        private PlotLabel mYPlotLabel;

        /// <summary>
        /// Z graph point list
        /// </summary>
        private PointPairList mPoints = new PointPairList();

        /// <summary>
        /// Primary color
        /// </summary>
        private Color mColor = Color.Navy;

        /// <summary>
        /// Secondary color
        /// </summary>
        private Color mSecondaryColor = Color.DodgerBlue;

        /// <summary>
        /// Timestamps of data
        /// </summary>
        private List<DateTime> mTimes = new List<DateTime>();

        #endregion

        /// <summary>
        /// BarGraphData
        /// </summary>
        public BarGraphData()
        {

        }

        /// <summary>
        /// Gets/sets the time frame for the graph
        /// </summary>
        public TimeFrame TimeFrame
        {
            get { return mTimeFrame; }
            set { mTimeFrame = value; }
        }

        /// <summary>
        /// The minimum date
        /// </summary>
        public DateTime MinDate { get; set; }

        /// <summary>
        /// The maximum date
        /// </summary>
        public DateTime MaxDate { get; set; }

        /// <summary>
        /// Gets/sets the plot label to be used for data normalization and display to the user
        /// </summary>
        public PlotLabel YPlotLabel
        {
            get { return mYPlotLabel; }
            set { mYPlotLabel = value; }
        }

        /// <summary>
        /// Gets the x/y data points
        /// </summary>
        public PointPairList Points
        {
            // There is only a getter, so the list instance never changes, but callers get the live
            // list; adding to it directly skips Times and breaks the index alignment with it.
            get { return mPoints; }
        }

        /// <summary>
        /// Gets/sets the color for this data set
        /// </summary>
        public Color Color
        {
            get { return mColor; }
            set { mColor = value; }
        }

        /// <summary>
        /// Gets/sets the secondary color for this data set
        /// </summary>
        public Color SecondaryColor
        {
            get { return mSecondaryColor; }
            set { mSecondaryColor = value; }
        }

        /// <summary>
        /// The timestamps of data
        /// </summary>
        internal List<DateTime> Times
        {
            // Internal, so only this assembly reads the raw timestamps; entry i is the time of
            // Points[i] when every sample came in through AddPoint.
            get { return mTimes; }
        }

        /// <summary>
        /// The title to display
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Add value to the graph 
        /// </summary>
        /// <param name="time"></param>
        /// <param name="y"></param>
        public void AddPoint(DateTime time, double y)
        {
            // XDate turns the DateTime into ZedGraph's double date value, which a date-scaled X
            // axis plots; points are appended in call order with no sorting, so samples added out
            // of time order stay out of order in both lists.
            mPoints.Add(new XDate(time), y);
            mTimes.Add(time);
        }

    }
}
