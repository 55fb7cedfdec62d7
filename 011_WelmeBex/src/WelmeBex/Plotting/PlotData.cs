/*
 * Holds one plot series: its horizontal values, its vertical values kept in default units, and a
 * label for each axis. The constructor stores both lists and computes their minimum and maximum
 * once, and assigning XData recomputes only the horizontal range. Vertical values leave the class
 * only through the unit system converter, in GetYDataPoint, YMin and YMax, so the stored data
 * never depends on the display units. The zero-baseline flag widens ranges to include zero. ToXml
 * and FromXml round-trip the labels, the flag and both lists, with vertical data saved in default
 * units.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using WelmeBex.OBD2;
using WelmeBex.Utilities;

#endregion Using Directives

namespace WelmeBex.Plotting
{
    /// <summary>
    /// Provides storage for one set of X (plot values for the horizontal axis)
    /// and Y (plot values for the vertical axis)  data.
    /// </summary>
    public partial class PlotData
    {
        #region Fields

        /// <summary>
        /// First index of the series to plot. The StartIndex setter keeps it between 0 and Length -
        /// 1, and Clear resets it to 0.
        /// </summary>
        private int mStartIndex;
        private PlotLabel mXPlotLabel;
        private PlotLabel mYPlotLabel;
        private List<float> mXData;
        private List<float> mYDataDefaultUnits; // Always stored in default units.
        private float mXMin;
        private float mXMax;
        private float mYMinDefaultUnits;
        private float mYMaxDefaultUnits;
        /// <summary>
        /// YMin and YMax read this flag each time they are read, but the XMax setter reads it only
        /// when a value is assigned. Changing it later therefore alters the vertical range at once,
        /// and the horizontal maximum only on the next assignment.
        /// </summary>
        private bool mIncludeZeroInMinMax = true;
        /// <summary>
        /// Defaults to wrapping UnitConverter.DefaultConverter. The property setter refuses null,
        /// so Invoke always has a converter to call.
        /// </summary>
        private UnitSystemConverter mUnitSystemConverter =
            new UnitSystemConverter(UnitConverter.DefaultConverter);

        #endregion Fields

        #region Construction

        /// <summary>
        /// Initializes a new instance of the PlotData class.
        /// </summary>
        /// <param name="xdata"></param>
        /// <param name="ydata"></param>
        /// <param name="xPlotLabel"></param>
        /// <param name="yPlotLabel"></param>
        public PlotData(List<float> xdata, List<float> ydata,
            PlotLabel xPlotLabel, PlotLabel yPlotLabel)
            : this(xdata, ydata, xPlotLabel, yPlotLabel, true)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PlotData class.
        /// </summary>
        /// <param name="xdata"></param>
        /// <param name="ydata"></param>
        /// <param name="xPlotLabel"></param>
        /// <param name="yPlotLabel"></param>
        /// <param name="includeZero"></param>
        public PlotData(List<float> xdata, List<float> ydata,
            PlotLabel xPlotLabel, PlotLabel yPlotLabel, bool includeZero)
        {
            // The lists are stored by reference, not copied. Later edits by the caller show up in
            // the data but not in the cached minima and maxima, which are computed only below and
            // when XData is reassigned.
            mXData = xdata;
            mYDataDefaultUnits = ydata;
            mXPlotLabel = xPlotLabel;
            mYPlotLabel = yPlotLabel;
            mIncludeZeroInMinMax = includeZero;

            // Both ranges are taken from the raw values here; the zero baseline is applied later,
            // when YMin or YMax is read.
            setXMinMax();
            setYMinMaxDefaultUnits();
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Gets or sets the starting index
        /// </summary>
        public int StartIndex
        {
            get { return mStartIndex; }
            set
            {
                // Make sure the value is okay
                if (value >= 0 && value < mXData.Count)
                {
                    // Values below 0 or at or past mXData.Count are silently ignored and the old
                    // index is kept. With an empty series no value is ever accepted.
                    mStartIndex = value;
                }
            }
        }

        /// <summary>
        /// Gets a PlotLabel object for the X axis.
        /// </summary>
        public PlotLabel XPlotLabel
        {
            get
            {
                return mXPlotLabel;
            }
        }

        /// <summary>
        /// Gets a PlotLabel object for the Y axis.
        /// </summary>
        public PlotLabel YPlotLabel
        {
            get
            {
                return mYPlotLabel;
            }
        }

        /// <summary>
        /// Gets or sets a List&lt;float&gt; object of the X-axis data.
        /// </summary>
        public List<float> XData
        {
            get
            {
                return mXData;
            }
            set
            {
                mXData = value;
                // Only the horizontal range is refreshed; the vertical list and its range stay as
                // they were, so the two lists can differ in length.
                setXMinMax();
            }
        }

        /// <summary>
        /// Gets a List&lt;float&gt; object of the Y-axis data in the default
        /// unit system.
        /// </summary>
        public List<float> YDataDefaultUnits
        {
            get
            {
                return mYDataDefaultUnits;
            }
        }

        /// <summary>
        /// Gets or sets the minimum value of the X axis.
        /// </summary>
        public float XMin
        {
            get
            {
                // Length counts only the horizontal values, so an empty series reports 0 rather
                // than whatever the cached minimum holds.
                if (Length > 0)
                {
                    return mXMin;
                }

                return 0.0f;
            }
            set
            {
                mXMin = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum value of the X axis.
        /// </summary>
        public float XMax
        {
            get
            {
                if (Length > 0)
                {
                    return mXMax;
                }

                return 0.0f;
            }
            set
            {
                mXMax = value;

                if (mIncludeZeroInMinMax)
                {
                    // The clamp happens at assignment: with the flag set, assigning -4 stores 0,
                    // while assigning 10 stores 10.
                    mXMax = Math.Max(0.0f, mXMax);
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum value of the Y axis in the defualt unit system.
        /// </summary>
        public float YMinDefaultUnits
        {
            get
            {
                return mYMinDefaultUnits;
            }
            set
            {
                mYMinDefaultUnits = value;
            }
        }

        /// <summary>
        /// Gets the minimum value of the Y axis.
        /// </summary>
        public float YMin
        {
            get
            {
                if (Length > 0)
                {
                    // Conversion runs before the zero clamp, so the baseline is zero in the
                    // display unit. With an identity converter and a stored minimum of 5, the
                    // result is 0 when the flag is set and 5 when it is not.
                    float YMin = (float)mUnitSystemConverter.Invoke(mYMinDefaultUnits);
                    if (mIncludeZeroInMinMax)
                    {
                        YMin = Math.Min(0.0f, YMin);
                    }
                    return YMin;
                }

                return 0.0f;
            }
        }

        /// <summary>
        /// Gets or sets the maximum value of the Y axis in the defualt unit system.
        /// </summary>
        public float YMaxDefaultUnits
        {
            get
            {
                return mYMaxDefaultUnits;
            }
            set
            {
                mYMaxDefaultUnits = value;
            }
        }

        /// <summary>
        /// Gets the maximum value of the Y axis.
        /// </summary>
        public float YMax
        {
            get
            {
                if (Length > 0)
                {
                    // Mirrors YMin: with the flag set, a converted maximum of -3 becomes 0, so
                    // all-negative data still reaches up to zero.
                    float YMax = (float)mUnitSystemConverter.Invoke(mYMaxDefaultUnits);
                    if (mIncludeZeroInMinMax)
                    {
                        YMax = Math.Max(0.0f, YMax);
                    }
                    return YMax;
                }

                return 0.0f;
            }
        }

        /// <summary>
        /// Gets the size of the ploted data buffer.
        /// </summary>
        public int Length
        {
            get
            {
                // Only the horizontal list is counted; nothing checks that the vertical list holds
                // the same number of values.
                return mXData.Count;
            }
        }

        /// <summary>
        /// Gets or sets an indication of whether to include zero in the plot
        /// min and max values.
        /// </summary>
        public bool IncludeZeroInMinMax
        {
            get { return mIncludeZeroInMinMax; }
            // Changing the flag recomputes nothing; YMin and YMax pick it up on their next read.
            set { mIncludeZeroInMinMax = value; }
        }

        /// <summary>
        /// Gets or sets the unit system converter used when also data for
        /// display.  By default, the unit converter used is an instance of
        /// the DefaultConverter.
        /// </summary>
        public UnitSystemConverter UnitSystemConverter
        {
            get { return mUnitSystemConverter; }
            set
            {
                // A null assignment is ignored and the previous converter stays in use.
                if (value != null)
                {
                    mUnitSystemConverter = value;
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Resets the starting index of this PlotData object.
        /// </summary>
        public void Clear()
        {
            // Clear the buffer settings
            mStartIndex = 0;
        }

        /// <summary>
        /// Gets the particular Y-axis/ordinate value at index.
        /// </summary>
        /// <param name="index">Index of the value to return.</param>
        /// <returns>The Y-axis/ordinate value at index.</returns>
        public float GetYDataPoint(int index)
        {
            // The index is not shifted by StartIndex. An index outside the vertical list makes the
            // List indexer throw ArgumentOutOfRangeException.
            return (float)mUnitSystemConverter.Invoke(mYDataDefaultUnits[index]);
        }

        /// <summary>
        /// The smallest and largest value of the list; both 0 for an empty list.
        /// </summary>
        private static void getMinMax(List<float> data, out float min, out float max)
        {
            min = data.Count > 0 ? data[0] : 0.0f;
            max = min;
            foreach (float value in data)
            {
                min = Math.Min(min, value);
                max = Math.Max(max, value);
            }
        }

        private void setXMinMax()
        {
            // Writes the horizontal bounds straight into the fields through getMinMax's out
            // parameters.
            getMinMax(mXData, out mXMin, out mXMax);
        }

        private void setYMinMaxDefaultUnits()
        {
            // Bounds stay in default units, matching the stored list; conversion happens only when
            // YMin or YMax is read.
            getMinMax(mYDataDefaultUnits,
                out mYMinDefaultUnits, out mYMaxDefaultUnits);
        }

        /// <summary>
        /// Writes the PlotData as XML.
        /// </summary>
        /// <param name="writer">The XML writer to use to store the object.</param>
        /// <param name="cultureInfo">The culture information to use when storing the object.</param>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // XPlotLabel
            writer.WriteStartElement("XPlotLabel");
            // The label's Name and Units are written as child elements nested inside XPlotLabel,
            // the shape PlotLabel.FromXml reads back. The caller supplies the surrounding element
            // for the whole series.
            mXPlotLabel.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // YPlotLabel
            writer.WriteStartElement("YPlotLabel");
            mYPlotLabel.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // IncludeZero
            writer.WriteStartElement("IncludeZero");
            // bool.ToString gives "True" or "False", which bool.Parse in FromXml accepts.
            writer.WriteString(mIncludeZeroInMinMax.ToString());
            writer.WriteEndElement();

            // XData
            writer.WriteStartElement("XData");
            writer.WriteString(cultureInfo.NumberFormat, mXData);
            writer.WriteEndElement();

            // YData
            writer.WriteStartElement("YData");
            // Vertical data is saved in default units rather than through the converter, so a file
            // reads back the same whatever display units were active.
            writer.WriteString(cultureInfo.NumberFormat, mYDataDefaultUnits);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the PlotData from XML.
        /// </summary>
        /// <param name="xmlNode">The XML node where the data is stored.</param>
        /// <param name="cultureInfo">The culture information, to make sure the
        /// numbers are interpeted correctly.</param>
        public static PlotData FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            PlotLabel xPlotLabel = null;
            PlotLabel yPlotLabel = null;
            List<float> xData = null;
            List<float> yData = null;
            // A file without an IncludeZero element loads with the zero baseline on, matching the
            // four-argument constructor.
            bool includeZero = true;

            // Child order does not matter and unknown element names are skipped; if a name
            // repeats, the later element wins.
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                switch (childNode.Name)
                {
                    case "XPlotLabel":
                        xPlotLabel = PlotLabel.FromXml(childNode, cultureInfo);
                        break;
                    case "YPlotLabel":
                        yPlotLabel = PlotLabel.FromXml(childNode, cultureInfo);
                        break;
                    case "IncludeZero":
                        // Text that is not a boolean makes bool.Parse throw FormatException, which
                        // ends the load.
                        includeZero = bool.Parse(childNode.InnerText);
                        break;
                    case "XData":
                        xData = new List<float>(
                            XmlHelper.ReadVector<float>(childNode, cultureInfo));
                        break;
                    case "YData":
                        yData = new List<float>(
                            XmlHelper.ReadVector<float>(childNode, cultureInfo));
                        break;
                }
            }

            // A missing XData or YData element leaves that list null when it reaches the
            // constructor. The converter and StartIndex are not stored, so the loaded series uses
            // the default converter and starts at index 0.
            PlotData plotData = new PlotData(xData, yData, xPlotLabel, yPlotLabel, includeZero);            

            return plotData;
        }

        #endregion Methods
    }
}
