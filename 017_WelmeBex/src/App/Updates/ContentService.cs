namespace App.Updates
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using App.Text;

    /// <summary>
    /// The content service's credentials: the API key and secret, both kept encoded, and the
    /// program's application id.
    /// </summary>
    internal class ServiceSettings
    {
        internal string GetApiKey()
        {
            return (string)StringDecoder.ContentApiKey();
        }

        internal string GetApiSecret()
        {
            return (string)StringDecoder.ContentApiSecret();
        }

        internal string GetApplicationId()
        {
            return (string)StringDecoder.ContentApplicationId();
        }
    }

    /// <summary>
    /// The channel part of a content service query.
    /// </summary>
    internal static class UrlHelper
    {
        internal static bool IsSpecified(string channel)
        {
            return !string.IsNullOrEmpty(channel);
        }

        /// <summary>
        /// Appends the channel to the query, after a separator when the query already has a part.
        /// </summary>
        internal static string AppendChannel(string query, string channel, bool hasQuery)
        {
            return string.Format((string)StringDecoder.ChannelQueryFormat(), query, hasQuery ? (string)StringDecoder.QuerySeparator() : string.Empty, Uri.EscapeDataString(channel));
        }
    }

    /// <summary>
    /// The content service's list of the newest package versions.
    /// </summary>
    internal class Manifest
    {
        private readonly List<Entry> entries = new List<Entry>();

        internal static Manifest Load(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(stream);
            Manifest manifest = new Manifest();
            foreach (XmlElement element in document.GetElementsByTagName((string)StringDecoder.ManifestEntryElement()))
                manifest.entries.Add(new Entry(element.GetAttribute((string)StringDecoder.ManifestNameAttribute()), element.GetAttribute((string)StringDecoder.ManifestVersionAttribute())));
            return manifest;
        }

        internal List<Entry> GetEntries()
        {
            return entries;
        }

        internal class Entry
        {
            private readonly string name;
            private readonly string version;

            internal Entry(string name, string version)
            {
                this.name = name;
                this.version = version;
            }

            internal string GetName()
            {
                return name;
            }

            internal string GetVersion()
            {
                return version;
            }
        }
    }

    internal delegate void ProgressCallback(int percent, long received, long total);

    /// <summary>
    /// Turns the bytes received so far into a percentage for its callback; an unknown total
    /// reports 0 percent.
    /// </summary>
    internal class ProgressHandler
    {
        private readonly ProgressCallback callback;

        internal ProgressHandler(ProgressCallback callback)
        {
            this.callback = callback;
        }

        internal void Report(long received, long total)
        {
            int percent = total > 0 ? (int)(received * 100 / total) : 0;
            callback(percent, received, total);
        }
    }

    /// <summary>
    /// Grants the program's users access to a folder.
    /// </summary>
    internal interface IDirectoryAccess
    {
        bool GrantAccess(DirectoryInfo directory);
    }
}

namespace ResourceKeys
{
    using System.IO;
    using System.IO.Compression;

    /// <summary>
    /// Archives and folders of the content and scan caches.
    /// </summary>
    internal static class FileOps
    {
        internal static void ExtractArchive(string archivePath, string directory)
        {
            ZipFile.ExtractToDirectory(archivePath, directory);
        }

        internal static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            foreach (string directory in Directory.GetDirectories(source))
                CopyDirectory(directory, Path.Combine(target, Path.GetFileName(directory)));
        }
    }
}

namespace Security
{
    using System;
    using System.Security.Cryptography;
    using System.Text;
    using App.Text;

    /// <summary>
    /// The content service credentials are kept Base64 encoded.
    /// </summary>
    internal static class SecretDecoder
    {
        internal static string Decode(string encoded)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(encoded));
        }
    }

    /// <summary>
    /// Signs a content service query: the application id, the key and the HMAC-SHA256 of the
    /// query under the secret are appended to it.
    /// </summary>
    internal static class ManifestBuilder
    {
        internal static string Build(string query, string key, string secret, string applicationId, bool hasQuery)
        {
            string signature;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(query)));
            return string.Format((string)StringDecoder.ManifestQueryFormat(), query, hasQuery ? (string)StringDecoder.QuerySeparator() : string.Empty, Uri.EscapeDataString(applicationId), Uri.EscapeDataString(key), Uri.EscapeDataString(signature));
        }
    }
}
