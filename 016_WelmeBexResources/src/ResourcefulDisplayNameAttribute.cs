/*
 * A display-name attribute that stores a resource key and, on the first read of DisplayName,
 * fetches its text from the subclass's ResourceManager in the subclass's Culture.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public abstract class ResourcefulDisplayNameAttribute:
        DisplayNameAttribute
    {
        #region Constructors

        protected ResourcefulDisplayNameAttribute(string resourceKey)
        {
            this.resourceKey = resourceKey;
        }

        #endregion

        #region Properties

        public abstract ResourceManager ResourceManager { get; }

        public abstract CultureInfo Culture { get; }

        #endregion

        #region Properties Overrides

        public override string DisplayName
        {
            get
            {
                // Looked up once; later reads return the stored text even if Culture changes.
                if (!read)
                {
                    read = true;
                    displayName = ResourceManager.GetString(resourceKey, Culture);
                }
                return displayName;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Not passed to the base class, so the base DisplayName stays empty and only this override
        /// yields text.
        /// </summary>
        private readonly string resourceKey;
        private string displayName = string.Empty;
        private bool read;

        #endregion
    }
}
