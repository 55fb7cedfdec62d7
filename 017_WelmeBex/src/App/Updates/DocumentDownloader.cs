/*
 * Keeps a per-package cache folder of downloaded documents, works out which licensed packages need
 * fetching, and downloads and unpacks their archives. Initialize must run first, since it sets the
 * cache folder and the settings whose credentials BuildDownloadUrl adds to every request.
 * FindUpdatesAsync reads each package's local version file, asks the service for one manifest
 * covering the packages found, and returns those absent, with an unparsable local version, or
 * behind the manifest. DownloadPackageAsync streams an archive into the cache folder, and
 * InstallPackage replaces the package's folder with the archive's contents.
 */
namespace App.Updates
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml;
    using App.Text;
    using Licensing;
    using ResourceKeys;
    using Security;

    internal static partial class DocumentDownloader
    {
        /// <summary>
        /// Both are decoded once by the static constructor; DownloadUrlFormat takes the finished
        /// query as its single format argument.
        /// </summary>
        private static readonly string ApiRoot;
        private static readonly string DownloadUrlFormat;
        private static string cacheDirectory;
        /// <summary>
        /// Null until Initialize runs, so BuildDownloadUrl cannot build any manifest or download
        /// request before then.
        /// </summary>
        private static ServiceSettings configuration;

        /// <summary>
        /// Initializes static members of the <see cref="DocumentDownloader"/> class.
        /// </summary>
        static DocumentDownloader()
        {
            ApiRoot = (string)StringDecoder.ApiRoot();
            DownloadUrlFormat = (string)StringDecoder.DownloadUrlFormat();
        }

        public static string CacheDirectory
        {
            get => cacheDirectory;
            private set => cacheDirectory = value;
        }

        /// <summary>
        /// Paths are checked first, so a null paths throws before the settings are stored.
        /// </summary>
        public static void Initialize(App.Options.MainForm.AppPaths paths, ServiceSettings settings)
        {
            if (paths == null)
            {
                throw new ArgumentNullException((string)StringDecoder.PathsArgumentName());
            }

            configuration = settings ?? throw new ArgumentNullException((string)StringDecoder.SettingsArgumentName());
            CacheDirectory = paths.DocumentsPath;
        }

        /// <summary>
        /// Only the folder's existence is checked, not its version file.
        /// </summary>
        public static bool IsCached(LicenseInfo package)
        {
            if (!package.Valid)
            {
                return false;
            }

            return Directory.Exists(GetPackageDirectory(package));
        }

        /// <summary>
        /// An empty result means not installed to FindUpdatesAsync; a file lacking the expected
        /// elements throws from ReadVersionFromXml instead.
        /// </summary>
        public static string ReadInstalledVersion(LicenseInfo package)
        {
            string versionFile = Path.Combine(GetPackageDirectory(package), (string)StringDecoder.VersionFileName());
            if (!File.Exists(versionFile))
            {
                return string.Empty;
            }

            return ReadVersionFromXml(versionFile);
        }

        public static async Task<LicenseInfo[]> FindUpdatesAsync(LicenseInfo[] packages, string channel = null)
        {
            var missingPackages = new List<LicenseInfo>();
            var foundEntries = new List<PackageEntry>();

            // The file reads run on a pool thread; the lists are touched only inside this lambda
            // until it completes, so no locking is needed.
            await Task.Run(() =>
            {
                foreach (LicenseInfo package in packages)
                {
                    string installedVersion = ReadInstalledVersion(package);
                    if (string.IsNullOrEmpty(installedVersion))
                    {
                        missingPackages.Add(package);
                    }
                    else
                    {
                        foundEntries.Add(new PackageEntry(package, installedVersion));
                    }
                }
            });
            // With nothing installed, no manifest request is made and every package is returned.
            if (foundEntries.Count <= 0)
            {
                return missingPackages.ToArray();
            }

            Manifest manifest = await LoadManifestAsync(foundEntries.Select(entry => entry.Package.Key).ToArray(), channel);
            if (manifest != null && manifest.GetEntries() != null)
            {
                foreach (var manifestEntry in manifest.GetEntries())
                {
                    // Names match case-insensitively; manifest entries for keys not sent are
                    // skipped.
                    var match = foundEntries.FirstOrDefault(entry => string.Equals(entry.Package.Key, manifestEntry.GetName(),
                        StringComparison.OrdinalIgnoreCase));
                    if (match == null)
                    {
                        continue;
                    }

                    // An unparsable manifest version leaves the package unflagged.
                    if (!global::System.Version.TryParse(manifestEntry.GetVersion(), out var latestVersion))
                    {
                        continue;
                    }

                    // Versions compare numerically per component, so a local 1.2 against a latest
                    // 1.10 is flagged, since minor 10 exceeds 2.
                    if (!global::System.Version.TryParse(match.LocalVersion, out var version))
                    {
                        missingPackages.Add(match.Package);
                    }
                    else if (latestVersion > version)
                    {
                        missingPackages.Add(match.Package);
                    }
                }
            }

            // A name listed twice in the manifest can add the same package twice.
            return missingPackages.ToArray();
        }

        private static async Task<Manifest> LoadManifestAsync(string[] keys, string channel = null)
        {
            if (keys == null || keys.Length == 0)
            {
                return null;
            }

            // Each key is paired with its position in the array before joining, then the channel
            // and credentials are added.
            var indexedKeys =
                keys.Select((key, index) => string.Format((string)StringDecoder.IndexedNameFormat(), index, key));
            var query = string.Join((string)StringDecoder.ListSeparator(), indexedKeys);
            query = BuildDownloadUrl(query, channel, true);
            string url = string.Format(DownloadUrlFormat, query);
            // The stream is disposed once Manifest.Load returns, so Load must read all it needs
            // first.
            using (Stream stream = await HttpClientProvider.GetClient().GetStreamAsync(url))
            {
                return Manifest.Load(stream);
            }
        }

        private static string ReadVersionFromXml(string path)
        {
            var document = new XmlDocument();
            // Without a resolver the document loads no external DTDs or entities.
            document.XmlResolver = null;
            document.Load(path);
            // The indexers give null for a missing element, so a file without both elements throws
            // here.
            return document[(string)StringDecoder.VersionRootElement()][(string)StringDecoder.VersionElement()].InnerText;
        }

        private static string BuildDownloadUrl(string query, string channel, bool hasQuery)
        {
            // hasQuery tells the helpers whether the query already holds parameters; once the
            // channel is appended it does, so the builder joins the credentials accordingly.
            if (UrlHelper.IsSpecified(channel))
            {
                query = UrlHelper.AppendChannel(query, channel, hasQuery);
                hasQuery = true;
            }

            // Credentials are decoded again on every call.
            string apiKey = SecretDecoder.Decode(configuration.GetApiKey());
            string apiSecret = SecretDecoder.Decode(configuration.GetApiSecret());
            string applicationId = configuration.GetApplicationId();
            return ManifestBuilder.Build(query, apiKey, apiSecret, applicationId, hasQuery);
        }

        /// <summary>
        /// The old folder is removed first so files dropped from the new archive do not linger;
        /// extraction targets the cache root, so IsCached only sees the package if the archive
        /// holds a top-level folder named by its key. The archive is deleted only after extraction
        /// returns.
        /// </summary>
        public static void InstallPackage(LicenseInfo package, string archivePath)
        {
            string packageDirectory = GetPackageDirectory(package);
            if (Directory.Exists(packageDirectory))
            {
                Directory.Delete(packageDirectory, true);
            }

            FileOps.ExtractArchive(archivePath, CacheDirectory);
            File.Delete(archivePath);
        }

        /// <summary>
        /// Downloads the package's archive into the cache folder and returns its path. The progress
        /// handler hears of every block received; the token stops the download between blocks.
        /// </summary>
        public static async Task<string> DownloadPackageAsync(LicenseInfo package, ProgressHandler progress, Marshalling.DownloadRequest request, System.Threading.CancellationToken cancellationToken, string language)
        {
            // The language goes in as the channel; the query starts empty, hence hasQuery false.
            string query = BuildDownloadUrl(string.Empty, language, false);
            string url = string.Format((string)StringDecoder.PackageUrlFormat(), ApiRoot, package.Key, query);
            string archivePath = Path.Combine(CacheDirectory, package.Key + (string)StringDecoder.PackageArchiveExtension());
            // ResponseHeadersRead lets the body be streamed rather than buffered whole before
            // returning.
            using (var response = await App.Updates.HttpClientProvider.GetClient().GetAsync(url, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken))
            {
                response.EnsureSuccessStatusCode();
                // Without a Content-Length header the handler receives -1 as the total.
                long total = response.Content.Headers.ContentLength ?? -1L;
                using (Stream source = await response.Content.ReadAsStreamAsync())
                using (Stream target = new FileStream(archivePath, FileMode.Create, FileAccess.Write))
                {
                    // Each read yields at most 81920 bytes, so a 200,000-byte archive read in full
                    // blocks reports 81920, 163840, then 200000.
                    byte[] buffer = new byte[81920];
                    long received = 0;
                    int count;
                    // Cancellation throws out of the loop and leaves the partly written archive in
                    // place; FileMode.Create overwrites it on the next attempt.
                    while ((count = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                    {
                        await target.WriteAsync(buffer, 0, count, cancellationToken);
                        received += count;
                        progress.Report(received, total);
                    }
                }
            }
            return archivePath;
        }

        private static string GetPackageDirectory(LicenseInfo package)
        {
            return Path.Combine(CacheDirectory, package.Key);
        }

        /// <summary>
        /// Pairs a package with the version text already read from disk, so the manifest comparison
        /// need not reread the file.
        /// </summary>
        private class PackageEntry
        {
            private readonly LicenseInfo package;
            private readonly string localVersion;

            internal PackageEntry(LicenseInfo package, string localVersion)
            {
                this.package = package;
                this.localVersion = localVersion;
            }

            internal LicenseInfo Package => this.package;

            internal string LocalVersion => localVersion;
        }
    }
}
