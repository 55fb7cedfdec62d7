/*
 * Pairs an item type name with the delegate that rebuilds that item from XML.
 * LoggableItem.LoadItem finds a loader by ItemTypeName and calls Load, which just runs the
 * delegate.
 */
using System;
using System.Globalization;
using System.Xml;

namespace WelmeBex.Utilities
{
    public class LoggableItemLoader
    {
        public string ItemTypeName { private set; get; }

        private Func<XmlNode, CultureInfo, Utilities.LoggableItem> fromXml;

        public LoggableItemLoader( string itemTypeName, Func<XmlNode, CultureInfo, Utilities.LoggableItem> fromXmlDelegate )
        {
            this.ItemTypeName = itemTypeName;
            this.fromXml = fromXmlDelegate;
        }

        internal Utilities.LoggableItem Load( XmlNode itemNode, CultureInfo cultureInfo )
        {
            return this.fromXml( itemNode, cultureInfo );
        }
    }
}
