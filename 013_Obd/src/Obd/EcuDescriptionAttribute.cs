/*
 * Field attribute that looks up its description key in the key string resources. It overrides the
 * base class's resource manager and culture with those of that resource set.
 */
using System;
using System.Globalization;
using System.Resources;
using WelmeBex.Resources;

namespace Obd
{
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class EcuDescriptionAttribute : ResourcefulDescriptionAttribute
    {
        public EcuDescriptionAttribute(string key) : base(key)
        {
        }

        public override ResourceManager ResourceManager
        {
            get { return ObdStringKeys.KeyStrings.ResourceManager; }
        }

        public override CultureInfo Culture
        {
            get { return ObdStringKeys.KeyStrings.Culture; }
        }
    }
}
