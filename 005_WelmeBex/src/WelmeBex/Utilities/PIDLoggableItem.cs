/*
 * A loggable item standing for one PID; its name, module, units and required PIDs all come from
 * that PID. ToXml writes the PID's fields as attributes of the UnitQueryItem element that
 * LoggableItem.SaveItem opens. FromXml, reached through Loader, turns those attributes back into a
 * PID through PID.FromXml. Derived items such as FuelLoggableItem override the type name and so
 * get a loader of their own.
 */
using System.Globalization;
using System.Xml;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities
{
    public partial class PIDLoggableItem : LoggableItem
    {
        private static readonly string ItemTypeNameValue = "PIDLoggableItem";

        public PID PID { private set; get; }

        /// <summary>
        /// For example, a PID named Engine Speed with identifier 0C is listed as "Engine Speed
        /// (0C)".
        /// </summary>
        public override string DescriptiveName { get { return this.Name + " (" + PID.Identifier + ")"; } }
        public override string ItemTypeName { get { return ItemTypeNameValue; } }

        public override string Module
        {
            get { return this.PID.Module; }
        }

        public static LoggableItemLoader Loader { get; private set; } = new LoggableItemLoader( ItemTypeNameValue, FromXml );

        public PIDLoggableItem( PID pid )
            : base( pid.Name )
        {
            this.PID = pid;
        }

        /// <summary>
        /// The PID is found again from the attributes ToXml wrote, or from the PID element a
        /// derived item (a user PID) wrote.
        /// </summary>
        private static LoggableItem FromXml( XmlNode itemNode, CultureInfo cultureInfo )
        {
            // The indexer gives the first child element of that name, or null, so an item without
            // a PID element is read from its own attributes.
            PID pid = PID.FromXml( itemNode[KeyedAttributeNames.PIDElement] ?? itemNode, cultureInfo );

            // A PID that cannot be rebuilt yields null, which LoadItem passes on to its caller.
            return pid == null ? null : new PIDLoggableItem( pid );
        }

        public override LoggableItem Clone()
        {
            return new PIDLoggableItem( this.PID );
        }

        public override string GetUnitsName( UnitSystem unitSystem )
        {
            return this.PID.Units.GetName( unitSystem );
        }

        /// <summary>
        /// The PID itself: the PID monitor reads it, or calculates it from the PIDs it needs.
        /// </summary>
        public override PID[] GetRequiredPIDs()
        {
            return new PID[] { this.PID };
        }

        public override bool IsEqualTo( LoggableItem loggableItem )
        {
            PIDLoggableItem other = loggableItem as PIDLoggableItem;

            // The type name check stops a FuelLoggableItem, which passes the cast, from equalling
            // a plain PID item with the same PID.
            return other != null && other.ItemTypeName == this.ItemTypeName && other.PID.Equals( this.PID );
        }

        /// <summary>
        /// Numbers are written with cultureInfo, e.g. 0.25 as "0,25" under de-DE, so the same
        /// culture must reach LoadItem for them to read back as written. ItemType is not written
        /// here because SaveItem has already written it.
        /// </summary>
        public override void ToXml( XmlWriter writer, CultureInfo cultureInfo )
        {
            writer.WriteAttributeString( KeyedAttributeNames.Name, this.Name );
            writer.WriteAttributeString( KeyedAttributeNames.Mode, this.PID.Mode );
            writer.WriteAttributeString( KeyedAttributeNames.Identifier, this.PID.Identifier );
            writer.WriteAttributeString( KeyedAttributeNames.Request, this.PID.RequestData );
            writer.WriteAttributeString( KeyedAttributeNames.Module, this.PID.Module );
            writer.WriteAttributeString( KeyedAttributeNames.MinimumRequestValue, this.PID.MinimumRequestValue.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.MaximumRequestValue, this.PID.MaximumRequestValue.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.MinimumResponseValue, this.PID.MinimumResponseValue.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.MaximumResponseValue, this.PID.MaximumResponseValue.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.MinimumValue, this.PID.MinimumValue.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.MaximumValue, this.PID.MaximumValue.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.Byte0ScaleFactor, this.PID.Byte0ScaleFactor.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.Byte1ScaleFactor, this.PID.Byte1ScaleFactor.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.Byte2ScaleFactor, this.PID.Byte2ScaleFactor.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.Byte3ScaleFactor, this.PID.Byte3ScaleFactor.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.ValueOffset, this.PID.ValueOffset.ToString( cultureInfo ) );
            writer.WriteAttributeString( KeyedAttributeNames.Type, this.PID.Type );
        }
    }
}
