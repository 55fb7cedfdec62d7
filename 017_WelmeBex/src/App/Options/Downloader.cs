/*
 * Downloads the installer from the URL held in ReleaseNotes into a local file, but only when
 * ReleaseNotes is set and IsDownloaded is false; IsDownloaded stays true for the whole download,
 * so overlapping calls skip.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Licensing;

namespace App.Options
{
    internal partial class Downloader : ProgressReporterBase
    {
        /// <summary>
        /// Download the installer from the update server to a fresh local file.
        /// </summary>
        public async Task Update(IWin32Window owner, CancellationToken cancellationToken)
        {
            if (!IsDownloaded && !string.IsNullOrEmpty(ReleaseNotes))
            {
                var cleaner = new FileCleaner();
                cleaner.FilePath = await Task.Run<string>(GetInstallerPath);
                // Any existing file at the path is deleted before the new one is created.
                await Task.Run(cleaner.DeleteFile);
                InstallerPath = cleaner.FilePath;
                IsDownloaded = true;
                try
                {
                    using (var stream = new FileStream(cleaner.FilePath, FileMode.Create))
                    {
                        await DialogHelper.DownloadAsync(App.Updates.HttpClientProvider.GetClient(), new Uri(ReleaseNotes), stream, owner, this, cancellationToken);
                    }
                }
                finally
                {
                    // Cleared even after failure or cancellation, so a later call can retry.
                    IsDownloaded = false;
                }
            }
        }
    }
}
