using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources
{
    // Summary:
    //     Specifies the category in which to group the property or event when displayed
    //     in a System.Windows.Forms.PropertyGrid that uses the default categorized ordering.
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public abstract class ResourcefulCategoryAttribute:
        CategoryAttribute
    {
        #region Constructors

        /// <summary>
        /// The key is looked up in the resource manager when the category is first localized.
        /// </summary>
        protected ResourcefulCategoryAttribute(string resourceKey)
        {
            this.resourceKey = resourceKey;
        }

        #endregion

        #region Properties

        public abstract ResourceManager ResourceManager { get; }

        public abstract CultureInfo Culture { get; }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The passed category value is ignored; the text comes only from the key, and a missing
        /// key yields null.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            return ResourceManager.GetString(resourceKey, Culture);
        }

        #endregion

        #region Fields

        private readonly string resourceKey;

        #endregion
    }
}
