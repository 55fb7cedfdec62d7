/*
 * Callback shape for building a LoggableItem from an XML node, given a culture.
 */
using System.Xml;
using System.Globalization;
using vehicle = WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.Utilities
{
    public delegate LoggableItem LoggableItemXmlReader(XmlNode itemNode, CultureInfo cultureInfo);
}
