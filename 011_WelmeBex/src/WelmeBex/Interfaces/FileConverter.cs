/*
 * Lets the property grid turn EditableFileInfo values to and from text. Strings become new
 * instances, existing instances pass through, and conversion to text goes through ToString, which
 * gives an empty string when the file does not exist. CreateInstance rebuilds an instance from a
 * dictionary of property values, building it from the FullName entry and then copying any writable
 * properties it finds.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections;

namespace WelmeBex.Interfaces
{
    /// <summary>
    /// Converts <see cref="EditableFileInfo"/> to and from <see cref="String"/>.
    /// </summary>
    public class FileConverter : TypeConverter
    {
        public FileConverter()
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(EditableFileInfo))
            {
                return true;
            }
            else if (sourceType == typeof(String))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(EditableFileInfo))
            {
                return true;
            }
            else if (destinationType == typeof(String))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Any source other than an instance or a string yields null rather than an exception.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is EditableFileInfo)
            {
                return value;
            }
            else if (value is String)
            {
                // The constructor resolves the text as a path at once.
                return new EditableFileInfo((String)value);
            }
            else
            {
                return null;
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture,
                                         object value, Type destinationType)
        {
            // The value is returned as given, without checking its type.
            if (destinationType == typeof(EditableFileInfo))
            {
                return value;
            }
            else if (destinationType == typeof(String))
            {
                // Relies on EditableFileInfo.ToString, so a path to a missing file becomes an
                // empty string in the grid.
                return value.ToString();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The FullName entry is required to build the instance before other values are copied.
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            EditableFileInfo myFileInfo = new EditableFileInfo(propertyValues["FullName"].ToString());

            // Among EditableFileInfo's public properties only FullName has a setter, so it is
            // assigned a second time with the same value.
            foreach (System.Reflection.PropertyInfo property in typeof(EditableFileInfo).GetProperties())
            {
                if (propertyValues.Contains(property.Name) && property.CanWrite)
                {
                    property.SetValue(myFileInfo, propertyValues[property.Name], null);
                }
            }
            return myFileInfo;
        }

        /// <summary>
        /// Returning true tells callers that CreateInstance can rebuild the value from its property
        /// values.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
