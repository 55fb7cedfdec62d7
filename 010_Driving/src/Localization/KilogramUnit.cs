/*
 * Unit definition with coefficient 2.20462262 and a name and display name read from text
 * resources.
 */
using App.Text;


namespace Localization
{
    public class KilogramUnit : UnitDefinition
    {
        public KilogramUnit() :
            base
            (
                2.20462262,
                TextResources.GetText446Len4(),
                TextResources.GetText380Len6()
            )
        { }
    }
}
