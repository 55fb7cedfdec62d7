/*
 * Trip PID whose description is looked up in localized strings by IdName; assignments are ignored.
 */
using Localizations;
using WelmeBex.Localize;
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.TripManagement
{
    public class TripPID : PID
    {
        public override string Description
        {
            get { return Strings.Get(IdName); }
            protected set { ;}
        }
    }
}
