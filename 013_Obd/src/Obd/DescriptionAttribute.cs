/*
 * Field attribute that looks up its description key in the monitor string resources. It overrides
 * the base class's resource manager and culture with those of the monitor strings.
 */
using System;
using System.Globalization;
using System.Resources;
using WelmeBex.Resources;

namespace Obd
{
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class DescriptionAttribute : ResourcefulDescriptionAttribute
    {
        public DescriptionAttribute(string key) : base(key)
        {
        }

        public override ResourceManager ResourceManager
        {
            get { return Monitors.MonitorStrings.ResourceManager; }
        }

        public override CultureInfo Culture
        {
            get { return Monitors.MonitorStrings.Culture; }
        }
    }
}
