/*
 * Wraps a plugin descriptor so it can be logged, using the descriptor's PID as the base PID.
 * Saving, loading and units all go through the descriptor or PIDPluginManager. A null descriptor
 * on load gives a null item. The item never asks for any PID to be read from the vehicle.
 */
using System.Xml;
using System.Globalization;

using WelmeBex.OBD2.Plugins;
using WelmeBex.Utilities;

namespace WelmeBex.OBD2.Applications
{
    public class PIDPluginLoggableItem : PIDLoggableItem
    {
        /// <summary>
        /// Set only in the constructor, so an item keeps the same descriptor for its whole life.
        /// </summary>
        PIDPluginDescriptor descriptor;
        internal PIDPluginDescriptor Descriptor
        {
            get
            {
                return descriptor;
            }
        }

        internal PIDPluginLoggableItem ( PIDPluginDescriptor descriptor )
            : base ( descriptor.PID )
        {
            this.descriptor = descriptor;
        }

        public override void ToXml ( System.Xml.XmlWriter writer, System.Globalization.CultureInfo cultureInfo )
        {
            PIDPluginManager.SaveDescriptor ( descriptor, writer, cultureInfo );
        }

        public static PIDPluginLoggableItem FromXml ( XmlNode xmlNode, CultureInfo cultureInfo )
        {
            PIDPluginDescriptor descriptor = PIDPluginManager.LoadDescriptor ( xmlNode, cultureInfo );
            if (descriptor == null)
                return null;
            return new PIDPluginLoggableItem ( descriptor );
        }

        public override LoggableItem Clone ()
        {
            // The copy shares this item's descriptor instance rather than copying it.
            return new PIDPluginLoggableItem ( this.descriptor );
        }

        public override string GetUnitsName ( UnitSystem unitSystem )
        {
            // we are overriding this function so that individual plugin developers can customize the "units" field to
            // display at the onset
            return this.descriptor.GetUnitsName ( unitSystem );
        }

        public override PID[] GetRequiredPIDs ()
        {
            return new PID[] { };
        }
    }
}
