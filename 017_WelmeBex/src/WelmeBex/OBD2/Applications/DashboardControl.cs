/*
 * Wraps one dashboard gauge with a saved position and size, writes it to XML and rebuilds it from
 * XML (the digital readout it once held is in DigitalDisplay.cs, and its property-grid entry for
 * choosing the logged reading a gauge shows is in LoggableItemPropertyList.cs). On
 * load, FromXml reads a DashboardControl element, TypeToDashboardItem builds the matching item
 * from its type tag and lets the item read its own settings from the same element, and the four
 * geometry attributes go into fields. Those fields reach the screen only when ApplySizeLocation
 * copies them onto the item's control. ToXml works the other way: it writes the type tag and reads
 * the geometry from the live control. Consume passes the host on to the wrapped item when there
 * is one. The nine item types are the App.Options dashboard widgets: both dials load as a
 * GaugePanel, the vertical and named bars as a PowerBarControl, the thermometer and the strip as a
 * LinearGaugeControl, so each pair is saved again under the first tag DashboardItemToType checks.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml;
using System.Globalization;
using System.ComponentModel;
using System.Drawing;
using Utilities = WelmeBex.Utilities;

using WelmeBex.Common;
using WelmeBex.Controls;
using WelmeBex.Interfaces;
using App.Options;
using DashboardCircularGauge = App.Options.GaugePanel;
using DashboardRadialGauge = App.Options.GaugePanel;
using DashboardDigitalDisplay = App.Options.ReadoutPanel;
using DashboardIndicator = App.Options.NumericValueEditor;
using DashboardVerticalBar = App.Options.PowerBarControl;
using DashboardNamedBar = App.Options.PowerBarControl;
using DashboardThermometer = App.Options.LinearGaugeControl;
using DashboardStrip = App.Options.LinearGaugeControl;
using DashboardCombo = App.Options.GaugeControl;


namespace WelmeBex.OBD2.Applications
{
    #region DashboardControl
    /// <summary>
    /// Holds a dashboard item together with the geometry to give its control; the geometry fields
    /// and the control's own bounds are kept apart until ApplySizeLocation joins them.
    /// </summary>
    public class DashboardControl : IDataConsumer
    {
        #region Member Variables ==================================================
        /// <summary>
        /// May be null when FromXml meets an unknown type tag, because TypeToDashboardItem then
        /// returns null and the constructor does not check.
        /// </summary>
        private IDashboardItem dashboardItem;
        private int x;
        private int y;
        /// <summary>
        /// The 100 by 100 default applies only to instances built directly; FromXml overwrites all
        /// four fields.
        /// </summary>
        private int width = 100;
        private int height = 100;
        #endregion

        #region Properties ========================================================
        public IDashboardItem DashBoardItem { get { return dashboardItem; } }

        /// <summary>
        /// These only store numbers; the control does not move or resize until ApplySizeLocation is
        /// called.
        /// </summary>
        public int X { get { return x; } set { x = value; } }
        public int Y { get { return y; } set { y = value; } }
        public int Width { get { return width; } set { width = value; } }
        public int Height { get { return height; } set { height = value; } }
        #endregion


        #region Constructor =======================================================
        public DashboardControl(IDashboardItem dashboardItem)
        {
            this.dashboardItem = dashboardItem;
        }
        #endregion


        #region Method ApplySizeLocation ==========================================
        /// <summary>
        /// Needs a non-null item whose Control is set; otherwise the first line throws
        /// NullReferenceException.
        /// </summary>
        public void ApplySizeLocation()
        {
            dashboardItem.OwnerControl.Location = new Point(x, y);
            dashboardItem.OwnerControl.Width = width;
            dashboardItem.OwnerControl.Height = height;
        }
        #endregion
        #region Method ToXml ======================================================
        /// <summary>
        /// Serializes this control to the passed in XmlWriter
        /// </summary>
        /// <param name="writer">Target XmlWriter for serialization</param>
        /// <param name="cultureInfo">Provides culture-specific
        /// information about the format of this object</param>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(Strings.GsDashboardControl);

            // DashboardItemToType returns an empty string for an item type it does not list, so
            // such an item is saved with an empty tag.
            writer.WriteAttributeString(Strings.GsType, DashboardControl.DashboardItemToType(dashboardItem));

            // Geometry is read from the live control, not from the x, y, width and height fields,
            // so a move or resize done on screen is what gets saved.
            writer.WriteAttributeString(Strings.GsLocationX, dashboardItem.OwnerControl.Location.X.ToString());
            writer.WriteAttributeString(Strings.GsLocationY, dashboardItem.OwnerControl.Location.Y.ToString());

            writer.WriteAttributeString(Strings.GsWidth, dashboardItem.OwnerControl.Width.ToString());
            writer.WriteAttributeString(Strings.GsHeight, dashboardItem.OwnerControl.Height.ToString());

            writer.WriteEndElement();
        }
        #endregion
        #region Method FromXml ====================================================
        /// <summary>
        /// Deserializes this control from the passed in XmlNode
        /// </summary>
        /// <param name="parentNode">Target XmlNode for deserialization</param>
        /// <param name="cultureInfo">Provides culture-specific
        /// information about the format of this object</param>
        public static DashboardControl FromXml(XmlNode parentNode,
            CultureInfo cultureInfo)
        {
            DashboardControl result = null;

            // Every matching child overwrites result, so with several DashboardControl elements
            // the last one wins; with none, the method returns null.
            foreach (XmlNode childNode in parentNode)
            {
                switch (childNode.Name)
                {
                    case Strings.GsDashboardControl:
                        // A missing attribute makes the indexer return null and .Value throw
                        // NullReferenceException; non-numeric text makes int.Parse throw
                        // FormatException.
                        string controlType =
                            childNode.Attributes[Strings.GsType].Value;

                        // The item may be null here for an unknown tag, and the wrapper is still
                        // created around it.
                        result = new DashboardControl(
                            DashboardControl.TypeToDashboardItem(
                            controlType, childNode, cultureInfo));

                        // The fields are set directly, so the caller must call ApplySizeLocation
                        // afterwards to place the control.
                        result.x = int.Parse(
                            childNode.Attributes[Strings.GsLocationX].Value);
                        result.y = int.Parse(
                            childNode.Attributes[Strings.GsLocationY].Value);
                        result.width =
                            int.Parse(childNode.Attributes[Strings.GsWidth].Value);
                        result.height =
                            int.Parse(childNode.Attributes[Strings.GsHeight].Value);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a fresh item for the tag and has it read its own settings from the same element;
        /// any tag not listed falls to default and yields null.
        /// </summary>
        private static IDashboardItem TypeToDashboardItem(string controlType,
            XmlNode childNode, CultureInfo cultureInfo)
        {
            IDashboardItem dashboardItem = null;
            switch (controlType)
            {
                case Strings.DStringCircularReading:
                    dashboardItem = new DashboardCircularGauge();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                // Two tags load as a digital display, but DashboardItemToType always saves
                // DStringDigitalDisplay, so a display loaded under DStringDisplay is saved again
                // under the other tag.
                case Strings.DStringDigitalDisplay:
                case Strings.DStringDisplay:
                    dashboardItem = new DashboardDigitalDisplay();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                case Strings.DStringIndicator:
                    dashboardItem = new DashboardIndicator();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                case Strings.DStringNamedBar:
                    dashboardItem = new DashboardNamedBar();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                case Strings.DStringRadialGuage:
                    dashboardItem = new DashboardRadialGauge();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                case Strings.DStringStrip:
                    dashboardItem = new DashboardStrip();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                case Strings.DStringThermometer:
                    dashboardItem = new DashboardThermometer();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                case Strings.DStringVerticalBar:
                    dashboardItem = new DashboardVerticalBar();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                case Strings.DStringCombo:
                    dashboardItem = new DashboardCombo();
                    dashboardItem.ReadSettings(childNode, cultureInfo);
                    break;

                default:
                    break;
            }
            return dashboardItem;
        }


        /// <summary>
        /// The first matching is check wins, so if one item class derived from another listed after
        /// it, the earlier check would decide its tag; null or unlisted items give an empty string.
        /// </summary>
        private static string DashboardItemToType(IDashboardItem dashboardItem)
        {
            string result = string.Empty;
            if (dashboardItem is DashboardCircularGauge)
                result = Strings.DStringCircularReading;
            else if (dashboardItem is DashboardDigitalDisplay)
                result = Strings.DStringDigitalDisplay;
            else if (dashboardItem is DashboardIndicator)
                result = Strings.DStringIndicator;
            else if (dashboardItem is DashboardVerticalBar)
                result = Strings.DStringVerticalBar;
            else if (dashboardItem is DashboardThermometer)
                result = Strings.DStringThermometer;
            else if (dashboardItem is DashboardStrip)
                result = Strings.DStringStrip;
            else if (dashboardItem is DashboardRadialGauge)
                result = Strings.DStringRadialGuage;
            else if (dashboardItem is DashboardNamedBar)
                result = Strings.DStringNamedBar;
            else if (dashboardItem is DashboardCombo)
                result = Strings.DStringCombo;
            
            return result;
        }
        #endregion
        #region IDataConsumer Members ===============================================

        /// <summary>
        /// The null check covers wrappers built around an unknown type tag.
        /// </summary>
        public void Consume(App.Options.IHostContext context)
        {
            if (dashboardItem != null)
                dashboardItem.Consume(context);
        }

        #endregion
    }
    #endregion
}
