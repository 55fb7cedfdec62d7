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

        private string name;

        public abstract string ItemTypeName { get; }

        public string Name
        {
            get { return this.name; }
            protected set { this.name = value; }
        }

        public virtual string DescriptiveName { get { return this.name; } }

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
        /// Wraps each item in a UnitQueryItem element whose Type attribute names the loader used to
        /// read it back.
        /// </summary>
        public static void SaveItem( LoggableItem item, XmlWriter writer, CultureInfo cultureInfo )
        {
            writer.WriteStartElement( KeyedAttributeNames.UnitQueryItem );
            writer.WriteAttributeString( KeyedAttributeNames.Type, item.ItemTypeName );
            item.ToXml( writer, cultureInfo );
            writer.WriteEndElement();
        }

        public abstract PID[] GetRequiredPIDs();

        public abstract bool IsEqualTo( LoggableItem loggableItem );
    }
}
