/*
 * Localized PID whose description is looked up by its IdName; assigned descriptions are ignored.
 */
using Localizations;
using WelmeBex.Localize;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Locations
{
    public class GpsPID : PID
    {
        public override string Description
        {
            get { return Strings.Get(IdName); }
            protected set { ;}
        }
    }
}
