/*
 * Gathers X, Y and Z readings, which arrive one at a time through separate calls, into triples for
 * a Table3D. Each Add call stores its value under a shared lock and marks it present. Once all
 * three are present, the triple is passed to the table and the flags reset, so the next triple
 * starts empty. A value that arrives twice before its triple completes replaces the earlier one.
 */
using System;
using System.Globalization;
using System.Xml;

namespace WelmeBex.Interfaces.Plotting
{
    public class GraphData3D
    {
        #region Member Fields
        private bool    _hasX;
        private bool    _hasY;
        private bool    _hasZ;
        private double  _xData;
        private double  _yData;
        private double  _zData;
        private Table3D _table3D;
        /// <summary>
        /// Exposed through SyncLock. Outside code holding it blocks all three Add methods until it
        /// releases it.
        /// </summary>
        private object  _syncLock = new object();
        #endregion // Member Fields

        #region Constructors
        public GraphData3D(LinearScale xScale, LinearScale yScale)
        {
            if (xScale == null)
                throw new ArgumentNullException("xScale");
            if (yScale == null)
                throw new ArgumentNullException("yScale");
            _table3D = new Table3D(xScale, yScale);
            
        }
        /// <summary>
        /// Used by FromXml, which already has a filled table, so the scales come from that table.
        /// </summary>
        private GraphData3D(Table3D table3D)
        {
            _table3D = table3D;
        }
        #endregion // Constructors

        #region Public Properties

        public object SyncLock => _syncLock;

        public Table3D  Table3D         => _table3D;
        public LinearScale  XScale      => _table3D.XScale;
        public LinearScale  YScale      => _table3D.YScale;

        #endregion // Public Properties

        #region Public Methods

        public void AddX(double dataPoint)
        {
            lock (_syncLock)
            {
                _xData  = dataPoint;
                _hasX   = true;
                TableUpdate();
            }
        }

        public void AddY(double dataPoint)
        {
            lock (_syncLock)
            {
                _yData = dataPoint;
                _hasY = true;
                TableUpdate();
            }
        }

        public void AddZ(double dataPoint)
        {
            lock (_syncLock)
            {
                _zData = dataPoint;
                _hasZ = true;
                TableUpdate();
            }
        }
        /// <summary>
        /// Runs inside the lock, as every caller does, so the flags and values are checked and
        /// cleared as one step.
        /// </summary>
        private void TableUpdate()
        {
            if (_hasX && _hasY && _hasZ)
            {
                if (_table3D != null)
                {
                    _table3D.AddXYZ( _xData, _yData, _zData );
                }
                _hasX = false;
                _hasY = false;
                _hasZ = false;
            }
        }
        #endregion // Public Methods

        #region XML Serialization
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // The table's contents are nested in a Table3D element, which FromXml looks up by that
            // name.
            writer.WriteStartElement("Table3D");
            _table3D.ToXml(writer, cultureInfo);
            writer.WriteEndElement();
        }
        public static GraphData3D FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            return new GraphData3D(Table3D.FromXml(node["Table3D"], cultureInfo));
        }
        #endregion // XML Serialization
    }
}
