using System;
using System.ComponentModel;
using System.Reflection;

namespace WelmeBex.Resources
{
    public static class ResourceUtilities
    {
        #region Public Methods

        /// <summary>
        /// Gets the description of an enumerated value in the current UI Language.
        /// </summary>
        /// <param name="value"><see cref="Enum">Enumerated</see> value to get a description from.</param>
        /// <returns>String containing the description.</returns>
        public static String GetDescription(Enum value)
        {
            // The true argument favours a derived attribute when two are found.
            var att = GetDescriptionAttribute(value, true);

            // Falls back to the enum's name when there is no attribute or the description is null.
            return att?.Description ?? value.ToString();
        }

        #endregion

        #region Private Methods

        private static DescriptionAttribute GetDescriptionAttribute(Enum value, Boolean inheritedTypes)
        {
            if (value == null)
            {
                return null;
            }

            // A value with no named field, such as a flag combination or an undefined number,
            // gives null here.
            var fi = value.GetType().GetField(value.ToString());

            return GetDescriptionAttribute(fi, inheritedTypes);
        }

        /// <summary>
        /// Returns null for a null field or a field without any description attribute.
        /// </summary>
        internal static DescriptionAttribute GetDescriptionAttribute(FieldInfo fi, Boolean inheritedTypes)
        {
            if (fi != null)
            {
                // Get the attributes in the current UI culture.
                var attributes = fi.GetCustomAttributes(typeof(DescriptionAttribute), true);

                if (attributes != null && attributes.Length > 0)
                {
                    // If there is a ResourceRoot specified more than once, it should match on a type basis when used on Inherited types.
                    if (attributes.Length > 1)
                    {
                        // Only the first two attributes are compared; any further ones are
                        // ignored.
                        var attrType1 = attributes[0].GetType();
                        var attrType2 = attributes[1].GetType();

                        // With inheritedTypes, the second is chosen when it derives from the
                        // first; otherwise it is chosen when the first derives from the second.
                        if ((inheritedTypes && attrType2.IsSubclassOf(attrType1)) || (inheritedTypes == false && attrType1.IsSubclassOf(attrType2)))
                        {
                            return (DescriptionAttribute)attributes[1];
                        }
                    }

                    return (DescriptionAttribute)attributes[0];
                }
            }

            return null;
        }

        #endregion
    }
}
