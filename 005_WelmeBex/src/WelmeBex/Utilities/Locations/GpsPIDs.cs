/*
 * Registers a string loader for the shared Utilities.slocalizations resource; the internal
 * constructor means only this assembly creates instances.
 */
using System.Collections;
using System.Collections.Generic;
using Localizations;
using WelmeBex.Localize;

namespace WelmeBex.Utilities.Locations
{
    public partial class GpsPIDs : IEnumerable
    {
        internal GpsPIDs()
        {
        }

        public static void RegisterLoader()
        {
            Strings.AddStringLoader(() => { return Strings.LoadStringsFromTextResourceFile("Utilities.slocalizations"); });
        }
    }
}
