/*
 * A vehicle-make manifest holding a version and a database signature, written to disk as UTF-8
 * XML. The names of its XML elements are kept in a lookup by key.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NineRays.Obfuscator;

namespace WelmeBex.Vehicles.Database
{
    [Serializable]
    [Preserve(AllMembers = true)]
    [SpecialName( "vmm" )]
    [SpecialNamespace( "m" )]
    public class VehicleMakeManifest
    {
        [SpecialName( "a" )]
        public string Version { set; get; }
        [SpecialName( "b" )]
        public string DatabaseSignature { set; get; }

        /// <summary>
        /// Overwrites any file already at the path. XmlSerializer relies on the implicit public
        /// constructor and the public setters to write the manifest and read it back.
        /// </summary>
        internal void Save( string manifestFilePath )
        {
            using( var sw = new System.IO.StreamWriter( manifestFilePath, false, System.Text.Encoding.UTF8 ) )
            {
                var ser = new XmlSerializer( GetType() );
                ser.Serialize( sw, this );
            }
        }
    }

    public static class VehicleMakeManifestXmlAttributes
    {
        internal static readonly string Manifest = "Manifest";
        internal static readonly string Version = "Version";
        internal static readonly string DatabaseSignature = "DatabaseSignature";
        /// <summary>
        /// Static fields initialize in textual order, so the three strings must stay above this
        /// table; it has one entry per Keys member.
        /// </summary>
        internal static readonly Dictionary<Keys, string> Names = new Dictionary<Keys, string>
        {
            { Keys.Manifest, Manifest },
            { Keys.Version, Version },
            { Keys.DatabaseSignature, DatabaseSignature }
        };

        [System.Reflection.Obfuscation( Exclude = false )]
        public enum Keys
        {
            Manifest,
            Version,
            DatabaseSignature
        }
    }
}
