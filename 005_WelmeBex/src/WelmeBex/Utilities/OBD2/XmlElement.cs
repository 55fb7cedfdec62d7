using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace WelmeBex.Utilities.OBD2
{
    /// <summary>
    /// An XML element built in one expression: its Tag, Attributes, child elements (also as
    /// sequences) and values, given in any order. Values are written as text in the writer's
    /// culture; a sequence of values is written separated by commas. An element without a Tag
    /// writes its attributes onto the enclosing element and its children in place.
    /// </summary>
    internal class XmlElement
    {
        private Tag tag;
        private readonly List<object> content = new List<object>();

        internal XmlElement(params object[] content)
        {
            Add(content);
        }

        internal void Add(params object[] content)
        {
            foreach (object item in content)
            {
                if (item is Tag)
                {
                    tag = (Tag)item;
                }
                else
                {
                    this.content.Add(item);
                }
            }
        }

        internal void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            CultureInfo culture = cultureInfo ?? CultureInfo.InvariantCulture;

            if (tag != null)
            {
                writer.WriteStartElement(tag.Name);
            }

            foreach (Attribute attribute in content.OfType<Attribute>())
            {
                writer.WriteAttributeString(attribute.Name, Convert.ToString(attribute.Value, culture));
            }

            foreach (object item in content)
            {
                if (item is XmlElement)
                {
                    ((XmlElement)item).ToXml(writer, culture);
                }
                else if (item is IEnumerable<XmlElement>)
                {
                    foreach (XmlElement child in (IEnumerable<XmlElement>)item)
                    {
                        child.ToXml(writer, culture);
                    }
                }
                else if (item is IEnumerable && !(item is string))
                {
                    writer.WriteString(string.Join(", ", ((IEnumerable)item).Cast<object>().Select(value => Convert.ToString(value, culture))));
                }
                else if (item != null && !(item is Attribute))
                {
                    writer.WriteString(Convert.ToString(item, culture));
                }
            }

            if (tag != null)
            {
                writer.WriteEndElement();
            }
        }

        internal class Tag
        {
            internal Tag(string name)
            {
                Name = name;
            }

            internal string Name { get; private set; }
        }

        internal class Attribute
        {
            internal Attribute(string name, object value)
            {
                Name = name;
                Value = value;
            }

            internal string Name { get; private set; }

            internal object Value { get; private set; }
        }
    }
}
