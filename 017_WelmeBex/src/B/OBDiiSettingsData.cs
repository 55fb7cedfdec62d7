/*
 * Maps an xml-serialized settings record to element names chosen by an enum key instead of literal
 * strings. The RootKey and ElementKey attributes look up the name for their key in
 * Presentation.NameLookup when they are constructed, so each name comes from the static fields
 * Presentation fills when it is first used. A new key needs a matching dictionary entry, or
 * constructing the attribute throws KeyNotFoundException.
 */
using App.Text;
using Licensing;
using Standard.Licensing;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace B
{
    /// <summary>
    /// POCO serialized to xml.
    /// </summary>
    [Serializable()]
    [RootKey(Presentation.XmlNameKey.Root)]
    public class Plugins
    {
        private string title;
        private string section;
        private ScanToolKind level;
        private Customer settings;

        [ElementKey(Presentation.XmlNameKey.Value)]
        public string Title
        {
            get => title;
            set => title = value;
        }

        [ElementKey(Presentation.XmlNameKey.Kind)]
        public string Section
        {
            get => section;
            set => section = value;
        }

        [ElementKey(Presentation.XmlNameKey.Label)]
        public ScanToolKind Level
        {
            get => level;
            set => level = value;
        }

        [ElementKey(Presentation.XmlNameKey.Order)]
        public Customer Settings
        {
            get => settings;
            set => settings = value;
        }
    }

    /// <summary>
    /// XML Element names
    /// </summary>
    public static class Presentation
    {
        internal static readonly string RootName = (string)StringDecoder.fgn();
        internal static readonly string ValueName = (string)StringDecoder.fgo();
        internal static readonly string TypeName = (string)StringDecoder.fgp();
        internal static readonly string LabelName = (string)StringDecoder.fgq();
        internal static readonly string OrderName = (string)StringDecoder.fgr();

        /// <summary>
        /// Each enum member has one entry here; note that Kind maps to TypeName.
        /// </summary>
        internal static readonly Dictionary<XmlNameKey, string> NameLookup = new Dictionary<XmlNameKey, string>()
        {
            { XmlNameKey.Root, RootName },
            { XmlNameKey.Value, ValueName },
            { XmlNameKey.Kind, TypeName },
            { XmlNameKey.Label, LabelName },
            { XmlNameKey.Order, OrderName }
        };

        /// <summary>
        /// The dictionary keys on these members, so the element names do not depend on the numbers
        /// assigned.
        /// </summary>
        public enum XmlNameKey
        {
            Root = 0,
            Value = 1,
            Kind = 2,
            Label = 3,
            Order = 4,
        }
    }

    public class RootKeyAttribute : XmlRootAttribute
    {
        public RootKeyAttribute(Presentation.XmlNameKey key) : base(Presentation.NameLookup[key])
        {
        }
    }

    public class ElementKeyAttribute : XmlElementAttribute
    {
        public ElementKeyAttribute(Presentation.XmlNameKey key) : base(Presentation.NameLookup[key])
        {
        }
    }
}
