namespace DocumentViewer {
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using WelmeBex.Controls;
    using WelmeBex.Core;
    using WelmeBex.OBD2;
    using WelmeBex.OBD2.Definitions;
    using WelmeBex.Resources;
    using WelmeBex.Utilities;
    using Strings = WelmeBex.Resources.General.Strings;

    public partial class DiagnosticsView {
        /// <summary>
        /// Returns false without uploading when no batch can be resolved for the request; true
        /// after the upload completes.
        /// </summary>
        private async Task<Boolean> ProcessDataAsync(Object request, String tag) {
            FileSearchContext searchContext = new FileSearchContext();
            searchContext.viewer = this;
            searchContext.request = request;

            // The batch is resolved on a worker thread.
            var batch = await Task.Run<ConfigurationStore.UploadBatch>(new Func<ConfigurationStore.UploadBatch>(searchContext.ResolveState));
            if (batch == null) {
                return false;
            }

            // The request is cast to a download request here, so a request of another type makes
            // this throw.
            await context.DataStore.GetClient().UploadAsync(
                (ConfigurationStore.DownloadRequest)searchContext.request,
                batch,
                Markers.BatchMarkers.Diagnostics,
                tag);
            return true;
        }
    }
}
