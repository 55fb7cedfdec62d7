/*
 * Keeps protocol details in static fields that the static constructor fills once, before any
 * member is used. Version holds whatever StringDecoder.aktq returns, the element list starts
 * empty, and currentIndex starts at -1.
 */
using System;
using System.Collections.Generic;
using App.StringDecoding;

namespace App.Caching
{
    public static class ProtocolInfo
    {
        private const string FormatVersion = "1.01";

        public static readonly string Version;

        private static readonly List<XmlSerializableElement> elements;

        private static string currentName;

        private static int currentIndex;

        private static EventHandler changed;

        static ProtocolInfo()
        {
            Version = (string)StringDecoder.aktq();
            elements = new List<XmlSerializableElement>();
            // -1 lies outside every index of elements, which is empty at this point.
            currentIndex = -1;
        }
    }
}
