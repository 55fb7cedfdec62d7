/*
 * A loggable fuel value whose PID is chosen by its FuelDisplayType; it saves and reloads itself
 * through that display type alone. It has its own loader under the name FuelLoggableItem, so
 * LoadItem hands these elements to FromXml here rather than to PIDLoggableItem's.
 */
using System;
using System.Globalization;
using System.Xml;
using WelmeBex.OBD2;
using WelmeBex.Utilities.Fuel;

namespace WelmeBex.Utilities
{
    public partial class FuelLoggableItem : PIDLoggableItem
    {
        private static readonly string ItemTypeNameValue = "FuelLoggableItem";

        public FuelDisplayType FuelDisplayType { private set; get; }
        public override string ItemTypeName { get { return ItemTypeNameValue; } }

        /// <summary>
        /// The new modifier hides the base Loader; LoggableItem registers both loaders.
        /// </summary>
        public static new LoggableItemLoader Loader { get; private set; } = new LoggableItemLoader( ItemTypeNameValue, FromXml );

        /// <summary>
        /// A fuel value of the fuel calculator, logged under the calculated PID of its kind.
        /// </summary>
        public FuelLoggableItem( FuelDisplayType fuelDisplayType )
            : base( fuelDisplayType == FuelDisplayType.FuelRate ? (PID)PID.Custom.FuelRate : PID.Custom.FuelEconomyInstant )
        {
            this.FuelDisplayType = fuelDisplayType;
        }

        private static LoggableItem FromXml( XmlNode itemNode, CultureInfo cultureInfo )
        {
            // A missing attribute or an unknown name throws here, rather than giving null as
            // LoadItem does for an unknown item type.
            return new FuelLoggableItem( (FuelDisplayType)Enum.Parse( typeof( FuelDisplayType ), itemNode.Attributes[KeyedAttributeNames.FuelDisplayType].Value ) );
        }

        public override void ToXml( XmlWriter writer, CultureInfo cultureInfo )
        {
            writer.WriteAttributeString( KeyedAttributeNames.FuelDisplayType, this.FuelDisplayType.ToString() );
        }

        public override LoggableItem Clone()
        {
            return new FuelLoggableItem( this.FuelDisplayType );
        }

        public override bool IsEqualTo( LoggableItem loggableItem )
        {
            FuelLoggableItem other = loggableItem as FuelLoggableItem;

            // Only the display type counts, so two items built from the same FuelDisplayType are
            // equal.
            return other != null && other.FuelDisplayType == this.FuelDisplayType;
        }
    }
}
