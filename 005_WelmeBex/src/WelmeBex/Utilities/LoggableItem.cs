using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    public abstract class LoggableItem
    {
        /// <summary>
        /// Shared by all threads without locking. Registering the same type name twice throws.
        /// </summary>
        private static Dictionary<string, LoggableItemLoader> xmlLoaders = new Dictionary<string, LoggableItemLoader>();

        /// <summary>
        /// The items of this library read themselves back through their loaders.
        /// </summary>
        static LoggableItem()
        {
            RegisterLoggableItem( PIDLoggableItem.Loader );
            RegisterLoggableItem( FuelLoggableItem.Loader );
        }

        private string name;

        public abstract string ItemTypeName { get; }

        public string Name
        {
            get { return this.name; }
            protected set { this.name = value; }
        }

        public virtual string DescriptiveName { get { return this.name; } }

        /// <summary>
        /// Lists show and search an item by its descriptive name.
        /// </summary>
        public override string ToString()
        {
            return this.DescriptiveName;
        }

        public abstract string Module { get; }

        public LoggableItem( string name )
        {
            this.name = name;
        }

        public abstract void ToXml( XmlWriter writer, CultureInfo cultureInfo );

        public abstract LoggableItem Clone();

        public abstract string GetUnitsName( UnitSystem unitSystem );

        public static void RegisterLoggableItem( LoggableItemLoader loader )
        {
            xmlLoaders.Add( loader.ItemTypeName, loader );
        }

        /// <summary>
        /// Wraps each item in a UnitQueryItem element whose ItemType attribute names the loader
        /// used to read it back (the item writes its own attributes, a PID's Type among them).
        /// </summary>
        public static void SaveItem( LoggableItem item, XmlWriter writer, CultureInfo cultureInfo )
        {
            writer.WriteStartElement( KeyedAttributeNames.UnitQueryItem );
            writer.WriteAttributeString( KeyedAttributeNames.ItemType, item.ItemTypeName );
            item.ToXml( writer, cultureInfo );
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads an item SaveItem wrote: the node is its UnitQueryItem element or the element
        /// around it. Null when no loader knows the item's type.
        /// </summary>
        public static LoggableItem LoadItem( XmlNode xmlNode, CultureInfo cultureInfo )
        {
            XmlNode itemNode = xmlNode == null || xmlNode.Name == KeyedAttributeNames.UnitQueryItem ? xmlNode : xmlNode[KeyedAttributeNames.UnitQueryItem];
            XmlAttribute itemType = itemNode == null ? null : itemNode.Attributes[KeyedAttributeNames.ItemType];
            LoggableItemLoader loader;

            if ( itemType == null || !xmlLoaders.TryGetValue( itemType.Value, out loader ) )
            {
                return null;
            }

            return loader.Load( itemNode, cultureInfo );
        }

        public abstract PID[] GetRequiredPIDs();

        public abstract bool IsEqualTo( LoggableItem loggableItem );
    }
}
