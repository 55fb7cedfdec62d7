namespace WelmeBex.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Xml;

    /// <summary>
    /// XmlHelper
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// Writes the vector.
        /// </summary>
        /// <param name="writer">Writer.</param>
        /// <param name="vector">Vector.</param>
        /// <param name="cultureInfo">Culture info.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static void WriteVector<T>(XmlWriter writer, T[] vector, CultureInfo cultureInfo) where T : IConvertible
        {
            WriteValues(writer, vector, cultureInfo);
        }

        /// <summary>
        /// Writes the values as the element's text, separated by spaces, in the given number
        /// format; ReadVector reads them back.
        /// </summary>
        public static void WriteString(this XmlWriter writer, NumberFormatInfo numberFormat, IList<float> values)
        {
            WriteValues(writer, values, numberFormat);
        }

        private static void WriteValues<T>(XmlWriter writer, IEnumerable<T> values, IFormatProvider formatProvider) where T : IConvertible
        {
            writer.WriteString(string.Join(" ", values.Select(value => value.ToString(formatProvider))));
        }

        /// <summary>
        /// Reads the space-separated values that WriteVector wrote as the node's text.
        /// </summary>
        public static T[] ReadVector<T>(XmlNode xmlNode, CultureInfo cultureInfo) where T : IConvertible
        {
            return xmlNode.InnerText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(text => (T)Convert.ChangeType(text, typeof(T), cultureInfo)).ToArray();
        }

        /// <summary>
        /// The first node of the list with the given name, or null; only the list itself is
        /// searched, e.g. a document's top-level nodes.
        /// </summary>
        public static XmlNode GetNodeByName(string name, XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                if (node.Name == name)
                    return node;
            }
            return null;
        }
    }
}
