/*
 * Binds the resource-backed description attribute to the Strings resources and their Culture, so a
 * field tagged with a resource key gets its text from that table when first read.
 */
using System;
using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources.General
{
    [AttributeUsage(AttributeTargets.Field)]
    public class GeneralResourcefulDescriptionAttribute :
        ResourcefulDescriptionAttribute
    {
        public GeneralResourcefulDescriptionAttribute(string key) :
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
