/*
 * Describes a field through a resource key, resolving it via the Strings resource manager and
 * culture supplied to the base attribute.
 */
using System;
using System.Globalization;
using System.Resources;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Localization
{
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizedDescriptionAttribute : ResourcefulDescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string resourceString) : base(resourceString)
        {
        }

        public override ResourceManager ResourceManager => Strings.ResourceManager;

        /// <summary>
        /// Evaluated on every read.
        /// </summary>
        public override CultureInfo Culture => Strings.Culture;
    }
}
