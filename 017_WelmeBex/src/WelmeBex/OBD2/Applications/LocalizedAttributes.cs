/*
 * Property-grid attributes whose category, display name and description are looked up by key in
 * the custom dashboard resources (Category_Layout, DisplayName_Size, Description_Location ...).
 * The dashboard items' property lists carry them.
 */
using System.Globalization;
using System.Resources;
using WelmeBex.OBD2.Applications.Properties;
using WelmeBex.Resources;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Category of a dashboard item property, from a custom dashboard resource key.
    /// </summary>
    public class LocalizedCategoryAttribute : ResourcefulCategoryAttribute
    {
        public LocalizedCategoryAttribute(string resourceKey)
            : base(resourceKey)
        { }

        public override ResourceManager ResourceManager
        {
            get { return ResourcesCustomDashboard.ResourceManager; }
        }

        public override CultureInfo Culture
        {
            get { return ResourcesCustomDashboard.Culture; }
        }
    }

    /// <summary>
    /// Display name of a dashboard item property, from a custom dashboard resource key.
    /// </summary>
    public class LocalizedDisplayNameAttribute : ResourcefulDisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(string resourceKey)
            : base(resourceKey)
        { }

        public override ResourceManager ResourceManager
        {
            get { return ResourcesCustomDashboard.ResourceManager; }
        }

        public override CultureInfo Culture
        {
            get { return ResourcesCustomDashboard.Culture; }
        }
    }

    /// <summary>
    /// Description of a dashboard item property, from a custom dashboard resource key.
    /// </summary>
    public class LocalizedDescriptionAttribute : ResourcefulDescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string resourceKey)
            : base(resourceKey)
        { }

        public override ResourceManager ResourceManager
        {
            get { return ResourcesCustomDashboard.ResourceManager; }
        }

        public override CultureInfo Culture
        {
            get { return ResourcesCustomDashboard.Culture; }
        }
    }
}
