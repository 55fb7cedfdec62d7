/*
 * Unit definition with coefficient 1.0 and a name and display name read from text resources.
 */
using App.Text;


namespace Localization
{
    public class BaseUnit : UnitDefinition
    {
        public BaseUnit() :
            base
            (
                1.0,
                TextResources.GetText168Len6(),
                TextResources.GetText16Len6()
            )
        { }
    }
}
