/*
 * A description attribute whose constructor argument is a resource key: the first read of
 * Description swaps the key for the text from the subclass's ResourceManager and Culture, adds any
 * PostfixText, and keeps that result.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace WelmeBex.Resources
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public abstract class ResourcefulDescriptionAttribute:
        DescriptionAttribute
    {
        #region Constructors

        protected ResourcefulDescriptionAttribute(string resourceKey):
            base(resourceKey)
        { }

        #endregion

        #region Properties

        public abstract ResourceManager ResourceManager { get; }

        public abstract CultureInfo Culture { get; }

        public string PostfixText { get; set; }

        #endregion

        #region Properties Overrides

        public override string Description
        {
            get
            {
                // Cached after the first read, so later changes to Culture or PostfixText do not
                // alter the text; key "Mode" with postfix ":" yields the looked-up text plus ":".
                if (!read)
                {
                    read = true;
                    DescriptionValue = ResourceManager.GetString(base.Description, Culture);
                    if (!string.IsNullOrEmpty(PostfixText))
                    {
                        DescriptionValue += PostfixText;
                    }
                }
                return base.Description;
            }
        }

        #endregion

        #region Fields

        private bool read;

        #endregion
    }
}
