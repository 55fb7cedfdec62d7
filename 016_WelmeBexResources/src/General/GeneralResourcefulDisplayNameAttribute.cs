/*
 * Binds the resource-backed display-name attribute to the Strings resources and their Culture; the
 * constructor's key is looked up there on the first read of DisplayName.
 */
using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources.General
{
    public class GeneralResourcefulDisplayNameAttribute :
        ResourcefulDisplayNameAttribute
    {
        public GeneralResourcefulDisplayNameAttribute(string key) :
            base(key)
        { }

        public override ResourceManager ResourceManager
        {
            get { return Strings.ResourceManager; }
        }

        public override CultureInfo Culture
        {
            get
            {
                return Strings.Culture;
            }
        }
    }
}
