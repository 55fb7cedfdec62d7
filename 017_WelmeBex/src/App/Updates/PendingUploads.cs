using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using App.Options;
using App.Text;

namespace App.Updates
{
    /// <summary>
    /// Moves pending upload batches from common application data to the share and registers each
    /// batch and its data files.
    /// </summary>
    public static class PendingUploads
    {
        #region Fields

        private static readonly string SyncDirectoryName;

        private static readonly string SyncFileNameResource;

        private static readonly string SyncRootDirectory;

        #endregion

        #region Properties

        private static string ScanSync
        {
            get
            {
                return Path.Combine(SyncRoot, SyncDirectoryName);
            }
        }

        private static string SyncRoot
        {
            get
            {
                // Under common application data, so batches are shared by all users of the
                // machine.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), SyncRootDirectory);
            }
        }

        #endregion

        #region Methods

        private static void SyncToShare(string localPath, string rootShareFolder)
        {
            if (Directory.Exists(localPath))
                ResourceKeys.FileOps.CopyDirectory(localPath, rootShareFolder);
        }

        public static int ProcessPendingBatches(EnhancedPidScanController manager, string rootShareFolder)
        {
            var scanned = 0;
            var localSync = ScanSync;
            if (Directory.Exists(localSync))
            {
                // With no share folder the copy is skipped, but batches are still registered and
                // the local folders still deleted.
                if (!string.IsNullOrEmpty(rootShareFolder))
                    SyncToShare(localSync, Path.Combine(rootShareFolder, (string)StringDecoder.PendingShareFolderName()));
                var container = Path.Combine(localSync, SyncFileNameResource);
                if (File.Exists(container))
                {
                    foreach (var archive in ScanArchives(container))
                    {
                        // Each batch is registered before its data files, which refer to it.
                        manager.SetSessionState(archive, false);
                        foreach (var contextType in new[] { Markers.BatchMarkers.VehicleHealth, Markers.BatchMarkers.BreachCount })
                            foreach (var context in ContextDataFiles(archive, contextType))
                                manager.RemoveSession(context);
                        ++scanned;
                    }
                }
                try
                {
                    // Deletion failures are ignored; leftover folders would be processed again on
                    // the next call.
                    Directory.Delete(localSync, true);
                }
                catch{}
                try
                {
                    // Removes the whole root, including anything besides the pending folder.
                    Directory.Delete(SyncRoot, true);
                }
                catch{}
            }
            // Counts batches only, not their data files.
            return scanned;
        }

        private static IList<ConfigurationStore.UploadBatch> ScanArchives(string containerFile)
        {
            var container = new XmlDocument();
            container.Load(containerFile);
            var rootElement = container[(string)StringDecoder.PendingRootElement()];
            // The culture attribute is required here; a missing attribute throws and aborts
            // processing before any deletion.
            var culture = CultureInfo.GetCultureInfo(rootElement.Attributes[(string)StringDecoder.DecodeText242()].Value);
            var scans = new List<ConfigurationStore.UploadBatch>();
            var scanElements = rootElement[(string)StringDecoder.PendingListElement()].SelectNodes((string)StringDecoder.PendingBatchSelector());
            foreach (XmlNode scanElement in scanElements)
            {
                var scan = new ConfigurationStore.UploadBatch();
                scan.Read(scanElement, culture);
                scans.Add(scan);
            };
            return scans;
        }

        private static List<ConfigurationStore.UploadItem> ContextDataFiles(ConfigurationStore.UploadBatch scan, string resource)
        {
            var contexts = new List<ConfigurationStore.UploadItem>();
            var dataFiles = ContextDataPath(scan, resource);
            if (Directory.Exists(dataFiles))
                foreach (var file in Directory.GetFiles(dataFiles))
                {
                    var fileName = Path.GetFileName(file);
                    var startIndex = fileName.IndexOf('[');
                    var endIndex = fileName.IndexOf(']');
                    // Defaults to the current time when the name has no bracketed tick value.
                    var appliedOn = DateTime.Now;
                    try
                    {
                        // Only the first '[' and first ']' are used; if ']' comes before '[',
                        // Substring throws and the catch keeps the name unchanged.
                        if (startIndex >= 0 && endIndex >= 0)
                        {
                            long dateTimeTicks;
                            if (long.TryParse(fileName.Substring(startIndex + 1, endIndex - startIndex - 1), out dateTimeTicks))
                                appliedOn = new DateTime(dateTimeTicks);
                            // The bracketed part is removed even when it does not parse, e.g.
                            // "a[x].dat" becomes "a".
                            fileName = fileName.Remove(startIndex, endIndex - startIndex + 1);
                        }
                    }
                    catch {}
                    fileName = Path.GetFileNameWithoutExtension(fileName);
                    contexts.Add(new ConfigurationStore.UploadItem(scan, resource, fileName, appliedOn, File.ReadAllBytes(file)));
                }

            return contexts;
        }

        private static string ContextDataPath(ConfigurationStore.UploadBatch scan, string resource)
        {
            // Each batch's data lives in a folder named from its creation ticks between a fixed
            // prefix and suffix.
            var filterBy = string.Concat((string)StringDecoder.PendingBatchPrefix(), scan.CreationTicks(), (string)StringDecoder.PendingBatchSuffix());
            var path = Path.Combine(ScanSync, filterBy);
            return Path.Combine(path, resource);
        }

        #endregion

        #region Ctors

        static PendingUploads()
        {
            SyncDirectoryName = (string)StringDecoder.PendingFolderName();
            SyncRootDirectory = (string)StringDecoder.PendingRootFolderName();
            SyncFileNameResource = (string)StringDecoder.PendingFileName();
        }

        #endregion
    }
}
