/*
 * Registers a string loader for the Utilities.slocalizations resource, and SensorLoggableItem's
 * static constructor calls it. The internal constructor limits creation to this assembly.
 */
using System.Collections;
using System.Collections.Generic;
using Localizations;
using WelmeBex.Localize;

namespace WelmeBex.Utilities.Sensors
{
    public partial class SensorPIDs : IEnumerable
    {
        internal SensorPIDs()
        {
        }

        public static void RegisterLoader()
        {
            Strings.AddStringLoader(() => { return Strings.LoadStringsFromTextResourceFile("Utilities.slocalizations"); });
        }
    }
}
