/*
 * Holds the display settings of a bar graph (graph type, back and fore colors, and whether the Y
 * axis shows zero) and raises SettingsChanged so listeners can redraw. The property setters
 * raise the event only when the value really changes.
 * FromXml and ToXml map each setting to a child element of the same name, and FromXml assigns the
 * fields directly, so reading raises no event. Clone and SetDefaults both go through Apply, which
 * copies all four fields and raises the event once.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Globalization;
using ZedGraph;

using WelmeBex.Utilities;


namespace WelmeBex.Interfaces.Plotting
{
    /// <summary>
    /// Class for bar graph settings
    /// </summary>
    public class BarGraphSettings
    {

        #region Private vars

        /// <summary>
        /// Bar graph type
        /// </summary>
        private GraphType mGraphType;

        /// <summary>
        /// Default back color is Gray
        /// </summary>
        private Color mBackColor = Color.Gray;

        /// <summary>
        /// Default fore color is WhiteSmoke
        /// </summary>
        private Color mForeColor = Color.WhiteSmoke;

        /// <summary>
        /// Show Y axis zero
        /// </summary>
        private bool mShowYAxisZero = true;

        #endregion

        /// <summary>
        /// Gets/sets graph type
        /// </summary>
        public GraphType GraphType
        {
            get { return mGraphType; }
            set
            {
                // Comparing before assigning keeps repeated sets of the same value from raising
                // SettingsChanged, so listeners only react to an actual change.
                if (mGraphType != value)
                {
                    mGraphType = value;
                    OnSettingsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets/sets back color
        /// </summary>
        public Color BackColor
        {
            get { return mBackColor; }
            set
            {
                if (mBackColor != value)
                {
                    mBackColor = value;
                    OnSettingsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets/sets fore color
        /// </summary>
        public Color ForeColor
        {
            get { return mForeColor; }
            set
            {
                if (mForeColor != value)
                {
                    mForeColor = value;
                    OnSettingsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Show Y axis zero
        /// </summary>
        public bool ShowYAxisZero
        {
            get { return mShowYAxisZero; }
            // Like the other setters this raises SettingsChanged only when the value changes.
            set
            {
                if (mShowYAxisZero != value)
                {
                    mShowYAxisZero = value;
                    OnSettingsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Read settings from XML
        /// </summary>
        /// <param name="node"></param>
        public void FromXml(XmlNode node, CultureInfo cultureInfo)
        {
            // Read the graph type
            mGraphType = (GraphType)Enum.Parse(typeof(GraphType), node["GraphType"].InnerText);

            // GraphType, BackColor and ForeColor must be present, since their InnerText is read
            // without a null check, and Enum.Parse throws on a name that is not a GraphType
            // member.
            mBackColor = Utility.StringToColor(node["BackColor"].InnerText);

            mForeColor = Utility.StringToColor(node["ForeColor"].InnerText);

            // ShowYAxisZero is optional, so XML without it keeps the current value, which is true
            // on a fresh object.
            if (node["ShowYAxisZero"] != null)
            {
                mShowYAxisZero = bool.Parse(node["ShowYAxisZero"].InnerText);
            }
        }

        /// <summary>
        /// Write settings to XML
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cultureInfo"></param>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            // The element names match the ones FromXml looks up; the enum and bool are written
            // with ToString, which is the form Enum.Parse and bool.Parse read back.
            writer.WriteStartElement("GraphType");
            writer.WriteString(mGraphType.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement("BackColor");
            writer.WriteString(Utility.ColorToString(mBackColor));
            writer.WriteEndElement();

            writer.WriteStartElement("ForeColor");
            writer.WriteString(Utility.ColorToString(mForeColor));
            writer.WriteEndElement();

            writer.WriteStartElement("ShowYAxisZero");
            writer.WriteString(mShowYAxisZero.ToString());
            writer.WriteEndElement();

        }

        /// <summary>
        /// Return a deep copy of this settings object
        /// </summary>
        /// <returns></returns>
        public BarGraphSettings Clone()
        {
            BarGraphSettings retObj = new BarGraphSettings();

            // Apply copies only value-type fields, so the clone shares no state with this object,
            // and the event it raises reaches no one because the new object has no subscribers
            // yet.
            retObj.Apply(this);

            return retObj;
        }

        /// <summary>
        /// Set settings to defaults
        /// </summary>
        public void SetDefaults()
        {
            // A fresh instance carries the field defaults (Gray, WhiteSmoke, ShowYAxisZero true
            // and the enum's default value), and Apply copies them over and raises one
            // SettingsChanged.
            this.Apply(new BarGraphSettings());
        }
 
        /// <summary>
        /// Apply another settings object to this one
        /// </summary>
        /// <param name="graphSettings"></param>
        public void Apply(BarGraphSettings graphSettings)
        {
            mGraphType = graphSettings.mGraphType;

            mBackColor = graphSettings.mBackColor;
            mForeColor = graphSettings.mForeColor;
            mShowYAxisZero = graphSettings.mShowYAxisZero;

            // Raised once and unconditionally, even when every copied value equals the old one.
            OnSettingsChanged(EventArgs.Empty);
        }


        /// <summary>
        /// Settings changed event
        /// </summary>
        public event EventHandler SettingsChanged;
        protected void OnSettingsChanged(EventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot turn the call into a null invocation.
            EventHandler handler = SettingsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

    }
}
