namespace WelmeBex.Utilities
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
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
        }
    }
}
