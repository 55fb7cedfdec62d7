using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using App.Text;

namespace App.Updates
{
    /// <summary>
    /// Imports scan records left under a share's scan folder, then removes that folder whether or
    /// not any record could be read.
    /// </summary>
    static class PageCache
    {
        #region Fields

        private static readonly string ShareSubFolderName;

        private static readonly string ShareArchiveResource;

        #endregion

        #region Properties

        private static string ShareScanPath(string rootShareFolder)
        {
            return Path.Combine(rootShareFolder, ShareSubFolderName);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds a tree rooted at the given folder whose nodes list only files matching the single
        /// formatted archive filter.
        /// </summary>
        private static CacheNode ShareArchiveTree(string rootShareFolder)
        {
            var archiveFilter = string.Format((string)StringDecoder.CacheFilterFormat(), ShareArchiveResource);
            return new CacheNode(rootShareFolder, new[] { archiveFilter });
        }

        public static void MergeInto(PageSink manager, string rootShareFolder)
        {
            var scanPath = ShareScanPath(rootShareFolder);
            if (Directory.Exists(scanPath))
            {
                // Records that fail to parse are dropped here, so the count covers readable
                // records only.
                var archives = Scans(rootShareFolder);
                if (archives.Count > 0)
                {
                    // The folder is copied aside before any record is registered, so the files
                    // survive even if registration throws.
                    ResourceKeys.FileOps.CopyDirectory(scanPath, Path.Combine(rootShareFolder, (string)StringDecoder.MergedFolderName()));
                    foreach (var scan in archives)
                        manager.RecordScanCommand(scan);
                }

                // Runs even when no record was readable, so unreadable files are kept only in no
                // copy at all; a failure here propagates to the caller.
                Directory.Delete(scanPath, true);
            }
        }

        private static List<Marshalling.PageRecord> Scans(string rootShareFolder)
        {
            // Only files one level below the scan folder are read; files at the scan folder's own
            // level and deeper levels are ignored.
            var share = ShareArchiveTree(ShareScanPath(rootShareFolder));
            var scans = new List<Marshalling.PageRecord>();
            foreach (var stamp in share.Children)
                foreach (var scanPath in stamp.Files)
                    try
                    {
                        // A malformed or unreadable file is skipped silently rather than aborting
                        // the whole import.
                        scans.Add(ShareToScan(scanPath));
                    }
                    catch{}
            return scans;
        }

        private static Marshalling.PageRecord ShareToScan(string scanPath)
        {
            Marshalling.PageRecord scan = null;
            using (var fileStream = new FileStream(scanPath, FileMode.Open, FileAccess.Read))
            {
                var scanXml = new XmlDocument();
                scanXml.Load(fileStream);
                var scanElement = scanXml[(string)StringDecoder.CacheRootElement()];
                // Numbers are parsed with the culture stored in the file, so a file written under
                // a comma-decimal culture still parses.
                var culture = ConfigurationStore.XmlExtensions.OptionalCultureInfo(scanElement);
                scan = XmlToScan(scanElement[(string)StringDecoder.CacheRecordElement()], culture);
            }
            return scan;
        }

        private static Marshalling.PageRecord XmlToScan(XmlNode node, CultureInfo culture)
        {
            var scan = new Marshalling.PageRecord();
            scan.SetSource(node[(string)StringDecoder.RecordSourceElement()].InnerText);
            // Start and stop are stored as raw tick counts, not formatted dates.
            scan.SetStart(new DateTime(long.Parse(node[(string)StringDecoder.RecordStartElement()].InnerText, culture)));
            scan.SetStop(new DateTime(long.Parse(node[(string)StringDecoder.RecordStopElement()].InnerText, culture)));
            scan.SetNormalCount(double.Parse(node[(string)StringDecoder.RecordNormalCountElement()].InnerText, culture));
            scan.SetBorderlineCount(double.Parse(node[(string)StringDecoder.RecordBorderlineCountElement()].InnerText, culture));
            scan.SetSevereCount(double.Parse(node[(string)StringDecoder.RecordSevereCountElement()].InnerText, culture));
            // The overrun count is optional; when absent the record keeps whatever default it was
            // created with.
            var overrunCount = node[(string)StringDecoder.RecordOverrunCountElement()];
            if (overrunCount != null)
                scan.SetOverrunCount(double.Parse(overrunCount.InnerText, culture));
            return scan;
        }

        #endregion

        #region Ctors

        static PageCache()
        {
            ShareSubFolderName = (string)StringDecoder.CacheFolderName();
            ShareArchiveResource = (string)StringDecoder.CacheFilePattern();
        }

        #endregion

        #region Classes

        /// <summary>
        /// Directory tree built eagerly: the constructor walks every subdirectory recursively, so
        /// building the root scans the whole subtree.
        /// </summary>
        private class CacheNode
        {
            #region Fields

            private readonly string[] _filters;

            private readonly string _fullPath;

            private string[] _scanFiles;

            private CacheNode[] _children;

            private readonly CacheNode _parent;

            #endregion

            #region Ctors

            public CacheNode(string fullPath, string[] filters)
                : this(fullPath, filters, null) { }

            private CacheNode(string fullPath, string[] filters, CacheNode parent)
            {
                _fullPath = fullPath;
                _filters = filters;
                _parent = parent;
                Populate();
            }

            #endregion

            #region Properties

            public string Path
            {
                get { return _fullPath; }
            }

            public string[] Files
            {
                get { return _scanFiles; }
                private set { _scanFiles = value; }
            }

            public CacheNode[] Children
            {
                get { return _children; }
                private set { _children = value; }
            }

            public CacheNode Parent
            {
                get { return _parent; }
            }

            #endregion

            #region Methods

            public override string ToString()
            {
                if (Path == null)
                    return string.Empty;
                // Strips the parent directory and separators, leaving only the last folder name.
                var shortName = Path.Replace(System.IO.Path.GetDirectoryName(Path), string.Empty);
                var separator = System.IO.Path.DirectorySeparatorChar;
                return shortName.Replace(separator.ToString(), string.Empty);
            }

            private void Populate()
            {
                var filters = new List<string>();
                // A file matching more than one filter is listed once per match.
                foreach (var filter in _filters)
                    filters.AddRange(Directory.GetFiles(Path, filter, SearchOption.TopDirectoryOnly));
                Files = filters.ToArray();
                var subDirectories = Directory.GetDirectories(Path);
                Children = new CacheNode[subDirectories.Length];
                for (var item = 0; item < subDirectories.Length; item++)
                {
                    Children[item] = new CacheNode(subDirectories[item], _filters, this);
                }
            }

            #endregion
        }

        #endregion
    }
}
