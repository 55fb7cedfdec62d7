/*
 * Sorts (x, y, z) samples into a grid of cells, keeps running statistics for each cell, and saves
 * the grid to or loads it from XML. Table3D turns x and y into cell indices through its two
 * LinearScale objects, creates a PointZ the first time a cell is hit, feeds z into it and then
 * raises TablePointUpdated with the cell's indices. PointZ keeps a count, the latest value, a sum,
 * a minimum, a maximum, and a running mean with a sum of squared deviations; GetValue derives the
 * statistic asked for from these. ToXml and FromXml write and read the two scales first and then
 * only the occupied cells, keyed by index, with the same CultureInfo on both sides.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using ZedGraph;

namespace WelmeBex.Interfaces.Plotting
{
    /// <summary>
    /// Table3D is a 3-dimensional table with X and Y axes.
    /// Each element contains a set of points.
    /// In general when a user queries for element[X,Y], it returns a set of points that belong to the element.
    /// Then a user may call GetValue() method of the result to get a needed statistical 
    /// value such as Max, Min, Mean, StandardDeviation, etc.
    /// </summary>
    public class Table3D
    {
        /// <summary>
        /// Raised only by AddXYZ, never by Clear or FromXml, so listeners must refresh on their own
        /// after those calls.
        /// </summary>
        public event EventHandler<TablePointEventArgs> TablePointUpdated;

        #region Fields

        /// <summary>
        /// Indexed [xIndex, yIndex] and sized from the two scales' point counts; a null entry is a
        /// cell that has not received a sample.
        /// </summary>
        PointZ[,] m_points;
        /// <summary>
        /// Becomes false once a sample is added or a cell is loaded, and becomes true again only
        /// through Clear.
        /// </summary>
        bool m_isEmpty = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Construct a 3d table 'mesh'
        /// </summary>
        /// <param name="xScale">A linear scale on X axis</param>
        /// <param name="yScale">A linear scale on Y axis</param>
        public Table3D(LinearScale xScale, LinearScale yScale)
        {
            this.XScale = xScale;
            this.YScale = yScale;

            int xSize = xScale.NumberOfPoints;
            int ySize = yScale.NumberOfPoints;
            m_points = new PointZ[xSize, ySize];
        }

        #endregion

        #region Public properties

        public LinearScale XScale { get; private set; }
        public LinearScale YScale { get; private set; }

        public bool IsEmpty { get { return m_isEmpty; } }
        #endregion

        #region Public methods

        /// <summary>
        /// Returns null both for indices outside the grid and for a cell with no samples yet, so
        /// callers must check for null before calling GetValue.
        /// </summary>
        public PointZ GetPoint(int xIndex, int yIndex)
        {
            if ((xIndex >= 0) && (xIndex < XScale.NumberOfPoints) &&
                (yIndex >= 0) && (yIndex < YScale.NumberOfPoints))
            {
                return m_points[xIndex, yIndex];
            }
            return null;
        }

        public void AddXYZ(double x, double y, double z)
        {
            // A sample whose x or y the scale maps to -1 is dropped without any change or event.
            int xIndex = XScale.GetNearestIndex(x);
            if (xIndex == -1)
            {
                return;
            }
            int yIndex = YScale.GetNearestIndex(y);
            if (yIndex == -1)
            {
                return;
            }
            // The cell is created on its first sample, so empty cells stay null and ToXml skips
            // them.
            if (m_points[xIndex, yIndex] == null)
            {
                m_points[xIndex, yIndex] = new PointZ();
            }
            m_points[xIndex, yIndex].SetValue(z);
            m_isEmpty = false;
            // The event args hold the same PointZ instance that is stored in the grid, not a
            // snapshot, so a handler that keeps it also sees later samples.
            OnTablePointUpdated(new TablePointEventArgs(xIndex, yIndex, m_points[xIndex, yIndex]));
        }

        public void Clear()
        {
            // Cells are set to null rather than reset, and the scales are kept, so the grid size
            // stays the same.
            for (int i = 0; i < XScale.NumberOfPoints; i++)
            {
                for (int j = 0; j < YScale.NumberOfPoints; j++)
                {
                    m_points[i, j] = null;
                }
            }
            m_isEmpty = true;
        }

        protected void OnTablePointUpdated(TablePointEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            var handler = TablePointUpdated;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Writes XScale, YScale and Points as sibling elements, so the caller must already have
        /// opened an element to contain them.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // Write X Scale
            writer.WriteStartElement("XScale");
            XScale.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // Write Y Scale
            writer.WriteStartElement("YScale");
            YScale.ToXml(writer, cultureInfo);
            writer.WriteEndElement();

            // Write points
            writer.WriteStartElement("Points");
            for (int x = 0; x < XScale.NumberOfPoints; x++)
            {
                for (int y = 0; y < YScale.NumberOfPoints; y++)
                {
                    if (m_points[x, y] != null)
                    {
                        writer.WriteStartElement("pt");
                        // Cell indices are stored, not x and y coordinates, so the file only makes
                        // sense with the scales written just above it.
                        writer.WriteAttributeString("x", x.ToString(cultureInfo));
                        writer.WriteAttributeString("y", y.ToString(cultureInfo));
                        m_points[x, y].ToXml(writer, cultureInfo);
                        writer.WriteEndElement();
                    }
                }
            }
            writer.WriteEndElement();
        }

        public static Table3D FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            LinearScale xScale = LinearScale.FromXml(node["XScale"], cultureInfo);
            LinearScale yScale = LinearScale.FromXml(node["YScale"], cultureInfo);
            // The scales are read before any cell so the grid exists at the right size; a pt index
            // beyond the scales throws IndexOutOfRangeException.
            Table3D newMesh = new Table3D(xScale, yScale);
            foreach (XmlNode pt in node["Points"].SelectNodes("pt"))
            {
                int x = int.Parse(pt.Attributes["x"].InnerText, cultureInfo);
                int y = int.Parse(pt.Attributes["y"].InnerText, cultureInfo);
                newMesh.m_points[x, y] = PointZ.FromXml(pt, cultureInfo);
                // Stays true when Points has no pt children, which matches a table that was saved
                // while empty.
                newMesh.m_isEmpty = false;
            }
            return newMesh;
        }

        #endregion
    }

    /// <summary>
    /// PointZ stores a collection of points on Z axis. 
    /// </summary>
    public class PointZ
    {
        #region Fields

        /// <summary>
        /// These start at the extremes, so the first Math.Min and Math.Max in SetValue both take
        /// the first sample.
        /// </summary>
        double m_min = Double.MaxValue;
        double m_max = Double.MinValue;
        double totalSum;
        int m_n;
        /// <summary>
        /// m_mean and m_m2 are the running mean and the running sum of squared deviations that
        /// SetValue updates for StandardDeviation.
        /// </summary>
        double m_mean;
        double m_m2;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an empty set of points.
        /// </summary>
        public PointZ() { }

        #endregion

        #region Public properties

        /// <summary>
        /// Current value
        /// </summary>
        public double Value { get; private set; }

        /// <summary>
        /// Total number of samples contained in this point.
        /// </summary>
        public int NumberOfPoints
        {
            get { return m_n; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets a specified statistical value of the point for plotting.
        /// </summary>
        public double GetValue(StatisticalValue statisticalValue)
        {
            double variance;

            switch (statisticalValue)
            {
                case StatisticalValue.RecentValue:
                    return Value;

                case StatisticalValue.Mean:
                    // Mean is taken from totalSum and not from m_mean; with zero samples it gives
                    // 0/0, which is NaN, but cells in a Table3D always hold at least one sample.
                    return totalSum / m_n;

                case StatisticalValue.NumberOfSamples:
                    return m_n;

                case StatisticalValue.Minimum:
                    return m_min;

                case StatisticalValue.Maximum:
                    return m_max;

                case StatisticalValue.StandardDeviation:
                    if (m_n > 1)
                    {
                        // This is sample variance, dividing by n-1: for the samples 2, 4 and 6,
                        // m_m2 is 8, the variance is 8/2 = 4 and the result is 2.
                        variance = m_m2 / (m_n - 1d);
                        return Math.Sqrt(variance);
                    }
                    else
                    {
                        return 0.0;
                    }
            }
            // Reached for any enum value that the switch above does not handle.
            throw new ArgumentException("statisticalValue");
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Sets value on this point
        /// </summary>
        internal void SetValue(double value)
        {
            m_n++;
            Value = value;
            totalSum += value;
            m_min = Math.Min(m_min, value);
            m_max = Math.Max(m_max, value);

            // The running update avoids summing squares: for the samples 2, 4 and 6, the mean goes
            // 2, 3, 4 and m_m2 goes 0, 0+2*1 = 2, 2+3*2 = 8.
            if (m_n == 1)
            {
                m_mean = value;
                m_m2 = 0.0;
            }
            else
            {
                double oldMean = m_mean;
                m_mean = oldMean + ((value - oldMean) / m_n);
                m_m2 = m_m2 + ((value - oldMean) * (value - m_mean));
            }
        }

        /// <summary>
        /// Writes the count, latest value, minimum, maximum, sum, running mean and sum of squared
        /// deviations as child elements of the pt element the caller has open, so the standard
        /// deviation survives a reload.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("NumberOfPoints");
            writer.WriteString(m_n.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("Value");
            writer.WriteString(Value.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("Min");
            writer.WriteString(m_min.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("Max");
            writer.WriteString(m_max.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("TotalSum");
            writer.WriteString(totalSum.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("Mean");
            writer.WriteString(m_mean.ToString("R", cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement("M2");
            writer.WriteString(m_m2.ToString("R", cultureInfo));
            writer.WriteEndElement();
        }

        public static PointZ FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            PointZ newZpoint = new PointZ();
            // Each field is read by its element name, so the order of the child elements does not
            // matter, but a missing element throws NullReferenceException. Mean and M2 are the
            // exception: files saved before they were written lack them, so the mean is then taken
            // from the sum and the squared deviations start again from 0.
            newZpoint.m_n = int.Parse(node["NumberOfPoints"].InnerText, cultureInfo);
            newZpoint.Value = double.Parse(node["Value"].InnerText, cultureInfo);
            newZpoint.m_min = double.Parse(node["Min"].InnerText, cultureInfo);
            newZpoint.m_max = double.Parse(node["Max"].InnerText, cultureInfo);
            newZpoint.totalSum = double.Parse(node["TotalSum"].InnerText, cultureInfo);
            if (node["Mean"] == null)
            {
                newZpoint.m_mean = newZpoint.totalSum / newZpoint.m_n;
            }
            else
            {
                newZpoint.m_mean = double.Parse(node["Mean"].InnerText, cultureInfo);
                newZpoint.m_m2 = double.Parse(node["M2"].InnerText, cultureInfo);
            }
            return newZpoint;
        }

        #endregion
    }

    public class TablePointEventArgs : EventArgs
    {
        public int XIndex { get; private set; }
        public int YIndex { get; private set; }
        public PointZ PointZ { get; private set; }

        public TablePointEventArgs(int xIndex, int yIndex, PointZ pointZ)
        {
            // These hold the grid indices of the cell, not the x and y values of the sample.
            XIndex = xIndex;
            YIndex = yIndex;
            PointZ = pointZ;
        }
    }
}
