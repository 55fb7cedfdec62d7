/*
 * Manages a locally stored license file and keeps it in step with a remote server. Loading reads
 * the cached file through a session from `CreateSession`, publishes the result via `ApplyAsync`,
 * and may start a background call that re-registers and rewrites the file. Register and release
 * requests send the same signed XML document that `DownloadAndSaveAsync` writes to disk. A stored
 * count is passed to each session, reset after a good install or fetch and raised after a failed
 * background refresh. `Current` and the `Changed` handler list are instance state that every path
 * reads or replaces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using App.Text;
using Standard.Licensing;

namespace Licensing
{
    internal abstract class UpdateClient
    {
        private static readonly string BaseUrl;
        private static readonly string ExportExtension;
        protected static readonly string ValidationMediaType;
        private static readonly string RegisterPath;
        private static readonly string ReleasePath;
        public static readonly string FileSuffix;
        private static readonly string FileName;
        private static readonly string FolderName;
        protected static readonly string ErrorMediaType;

        /// <summary>
        /// Last published load result, or null when no license file exists or loading failed; only
        /// `ApplyAsync` assigns it.
        /// </summary>
        private LicenseLoadResult current;
        private EventHandler changed;

        protected abstract HttpClient Http { get; }
        protected abstract string AppDataRoot { get; }
        protected abstract ScanToolKind Revision { get; }
        private protected abstract HashProviderBase Config { get; }
        protected abstract string Platform { get; }

        private protected abstract LicenseLoader CreateSession(string path, ScanToolKind revision, HashProviderBase config, int count);
        private protected abstract Task SetRules(LicenseLoadResult result);
        protected abstract int LoadCount();
        protected abstract Task SaveCountAsync(int count);
        protected abstract void LogError(Exception exception);
        /// <summary>
        /// Holds one serialized document in two forms: `Data` is the raw UTF-8 XML bytes, `Text` is
        /// those same bytes decoded, and `Tag` is the media type sent with it.
        /// </summary>
        private protected class EncodedPayload
        {
            private readonly string text;
            private readonly byte[] data;
            private readonly string tag;

            public EncodedPayload(string text, byte[] data, string tag)
            {
                this.text = text;
                this.data = data;
                this.tag = tag;
            }

            public string Text => this.text;

            public byte[] Data => this.data;

            public string Tag => this.tag;
        }

        /// <summary>
        /// False when nothing is loaded, because a null `Current` makes the comparison false.
        /// </summary>
        internal bool IsValid => this.Current?.IsValid == true;

        /// <summary>
        /// Treats "no license loaded" the same as a trial edition, so a missing or unreadable file
        /// counts as trial.
        /// </summary>
        internal bool IsTrialState
        {
            get
            {
                var v = this.Current;
                return v == null || v.Edition == LicenseType2.Trial;
            }
        }

        internal LicenseLoadResult Current => this.current;

        /// <summary>
        /// Order matters: the field is set before the rules run, and the customer is cached to disk
        /// afterwards so `LoadRecord` can still return it once `Current` is cleared.
        /// </summary>
        private async Task ApplyAsync(LicenseLoadResult v)
        {
            this.current = v;
            await this.SetRules(v).ConfigureAwait(false);
            if (v != null) this.SaveRecord(v.Customer);
        }

        private string CustomerFilePath => Path.Combine(CacheDirectory, (string)StringDecoder.fih());

        /// <summary>
        /// Creates the folder on every read if it is missing, so callers can build file paths under
        /// it without checking first.
        /// </summary>
        protected string CacheDirectory
        {
            get
            {
                var path = Path.Combine(this.AppDataRoot, FolderName);
                var di = new DirectoryInfo(path);
                if (!di.Exists)
                    di.Create();
                return path;
            }
        }

        private string LicenseFilePath => Path.Combine(this.CacheDirectory, FileName + (string)StringDecoder.dxe() + FileSuffix);

        private bool LicenseFileExists => File.Exists(this.LicenseFilePath);

        internal async Task LoadAsync()
            => await this.LoadAsync(true);

        /// <summary>
        /// `v` decides whether a background refresh may start. Reloads triggered from inside a
        /// fetch, install or reset pass false, so a successful fetch does not start another fetch.
        /// </summary>
        private async Task LoadAsync(bool v)
        {
            if (!this.LicenseFileExists)
            {
                await this.ApplyAsync(null).ConfigureAwait(false);
                return;
            }

            // The stored count goes into the session unchanged; it is reset or raised only by the
            // install, fetch and refresh paths.
            var count = this.LoadCount();
            var loader = this.CreateSession(this.LicenseFilePath, this.Revision, this.Config, count);
            try
            {
                var result = await loader.LoadFromFileAsync().ConfigureAwait(false);
                await this.ApplyAsync(result).ConfigureAwait(false);
                // A refresh starts only for an initial load whose result is both valid and active;
                // it is not awaited.
                if (v && result.IsValid && result.IsActive)
                    this.RefreshInBackground(result, count);
            }
            catch (Exception x)
            {
                // Any load failure clears the current result, so `IsValid` becomes false and
                // `IsTrialState` becomes true.
                await this.ApplyAsync(null).ConfigureAwait(false);
                this.LogError(x);
            }
        }

        internal Task InstallFileAsync(string v)
        {
            // Checks the chosen file with a fresh session using count 0 before it replaces
            // anything. A file that fails to load or is not valid leaves the cached license
            // untouched.
            return Task.Run(async () =>
            {
                LicenseLoadResult result;
                try
                {
                    result = await this.CreateSession(v, this.Revision, this.Config, 0)
                        .LoadFromFileAsync().ConfigureAwait(false);
                }
                catch (Exception x)
                {
                    this.LogError(x);
                    throw new Exception((string)StringDecoder.fjc());
                }

                if (!result.IsValid)
                {
                    throw new Exception((string)StringDecoder.fjd());
                }

                // Overwrites the cached license, resets the count and reloads without a refresh,
                // so `Current` reflects the new file.
                File.Copy(v, this.LicenseFilePath, true);
                await this.SaveCountAsync(0);
                await this.LoadAsync(false);
            });
        }

        private Task WriteLicenseAsync(string v)
        {
            return Task.Run(() =>
            {
                File.WriteAllText(this.LicenseFilePath, v, Encoding.UTF8);
            });
        }

        internal async Task ResetAsync()
        {
            await Task.Run(this.DeleteLicenseFile).ConfigureAwait(false);
            await this.LoadAsync(false).ConfigureAwait(false);
        }

        /// <summary>
        /// The continuation acts only on failure, because a successful fetch has already rewritten
        /// and reloaded the license. On failure it stores `w + 1`, so three failures in a row
        /// starting from 0 leave 3. `Changed` is raised only if fewer than 7 days remain.
        /// </summary>
        private void RefreshInBackground(LicenseLoadResult v, int w)
        {
            this.FetchRecordAsync(v.ProductId, v.Customer).ContinueWith(async task =>
            {
                try
                {
                    if (task.IsFaulted)
                    {
                        var error = task.Exception;
                        if (error != null) this.LogError(error);

                        await this.SaveCountAsync(w + 1).ConfigureAwait(false);
                        if (v.DaysRemaining < 7) this.OnChanged(EventArgs.Empty);
                    }
                }
                catch (Exception y)
                {
                    this.LogError(y);
                }
            });
        }

        /// <summary>
        /// Posts to the register path. On 200 the response body is parsed, its `Name` is written as
        /// the new license text, the count is reset and the license reloaded. Any other status, an
        /// unparseable body or a transport error becomes a `LicenseLoadException` from
        /// `ParseErrorAsync`.
        /// </summary>
        internal async Task<VersionInfo> FetchRecordAsync(string v, Customer w)
        {
            try
            {
                using (var com = await this.PostAsync(v, w, true).ConfigureAwait(false))
                {
                    if (com.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        using (var y = await com.Content.ReadAsStreamAsync()
                            .ConfigureAwait(false))
                        {
                            var an = ImportedProfile.ReadFrom(y);
                            if (an == null) throw await this.ParseErrorAsync(null).ConfigureAwait(false);
                            await this.WriteLicenseAsync(an.Name).ConfigureAwait(false);
                            await this.SaveCountAsync(0).ConfigureAwait(false);
                            await this.LoadAsync(false).ConfigureAwait(false);
                            return new VersionInfo(an.Count, an.Limit, an.Tag);
                        }
                    }
                    throw await this.ParseErrorAsync(com).ConfigureAwait(false);
                }
            }
            catch (HttpRequestException hrx)
            {
                this.LogError(hrx);
                throw await this.ParseErrorAsync(null, hrx).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// `x` selects the register path when true and the release path when false. The signature
        /// header is computed over the same bytes sent as the body text. The request is disposed
        /// here and the response is returned for the caller to dispose.
        /// </summary>
        private async Task<HttpResponseMessage> PostAsync(string v, Customer w, bool x)
        {
            var y = $"{BaseUrl}{(x ? RegisterPath : ReleasePath)}";
            using (var req = new HttpRequestMessage(HttpMethod.Post, y))
            {
                var cy = await this.PackAsync(v, w).ConfigureAwait(false);
                req.Headers.Add(LicenseSigner.KeyLabel, LicenseSigner.ComputeSignature(cy.Data));
                req.Content = new StringContent(cy.Text, Encoding.UTF8,
                    cy.Tag);
                return await this.Http.SendAsync(req,
                    HttpCompletionOption.ResponseContentRead)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The target folder must already exist. The file name is the customer name stripped of
        /// invalid file-name characters and trimmed, plus a fixed suffix and the export extension.
        /// A null name throws at `Trim`. `FileMode.Create` replaces an existing file.
        /// </summary>
        internal async Task<String> DownloadAndSaveAsync(string v, string w, Customer x)
        {
            if (!Directory.Exists(v)) throw new Exception((string)StringDecoder.flv());

            var cy = $"{RemoveInvalidChars(x.Name).Trim()}{(string)StringDecoder.flw()}".Trim();
            var dx = Path.Combine(v, cy + (string)StringDecoder.dxe() + ExportExtension);

            using (var dy = new FileStream(dx, FileMode.Create))
            {
                var cx = await this.PackAsync(w, x).ConfigureAwait(false);
                await dy.WriteAsync(cx.Data, 0, cx.Data.Length)
                    .ConfigureAwait(false);
            }

            return dx;
        }

        /// <summary>
        /// Null or empty input is returned as is. Otherwise each invalid character is dropped, e.g.
        /// "A/B:C" becomes "ABC" where '/' and ':' are invalid, as on Windows.
        /// </summary>
        private static string RemoveInvalidChars(string v)
        {
            if (!string.IsNullOrEmpty(v))
            {
                var chars = System.IO.Path.GetInvalidFileNameChars();
                v = new string(v.Where(w =>
                    !chars.Contains(w)).ToArray());
            }
            return v as string;
        }

        private async Task<EncodedPayload> PackAsync(string v, Customer w)
        {
            var y = await this.BuildDocumentAsync(v, w).ConfigureAwait(false);
            return UpdateClient.Encode(y);
        }

        /// <summary>
        /// One serialization feeds both outputs, so the signed bytes and the posted text cannot
        /// differ.
        /// </summary>
        private static EncodedPayload Encode(ExportDocument v)
        {
            var j = v.ToXmlBytes();
            return new UpdateClient.EncodedPayload(Encoding.UTF8.GetString(j), j, ValidationMediaType);
        }

        /// <summary>
        /// The token is fetched from `Config` on every build, so each request or export carries a
        /// freshly awaited value.
        /// </summary>
        private async Task<ExportDocument> BuildDocumentAsync(string v, Customer w)
        {
            var cFs = this.Config;
            var document = new ExportDocument()
            {
                Name = v,
                Level = this.Revision,
                Notes = this.Platform,
                Section = w,
                Comment = cFs.Name,
                Owner = await cFs.FetchTokenAsync().ConfigureAwait(false),
                Mode = cFs.Source,
                Version = Environment.OSVersion.VersionString,
            };
            return document;
        }

        /// <summary>
        /// Only a 400 response whose media type contains the validation type is read as a
        /// `LicenseContainer`. When that parses, the local license is deleted and reloaded before
        /// the container's signature and code are returned. Read errors are logged and fall through
        /// to the generic error with code `Unknown`, carrying `w` as inner exception.
        /// </summary>
        private async Task<LicenseLoadException> ParseErrorAsync(HttpResponseMessage v, Exception w = null)
        {
            var cy = v?.Content?.Headers?.ContentType?.MediaType;
            if (cy != null && v.StatusCode == HttpStatusCode.BadRequest && cy.Contains(ValidationMediaType))
            {
                try
                {
                    using (var stream = await v.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    {
                        var container = LicenseContainer.ReadFrom(stream);
                        if (container != null)
                        {
                            await this.ResetAsync().ConfigureAwait(false);
                            return new LicenseLoadException(container.Signature, container.Code);
                        }
                    }
                }
                catch (Exception x)
                {
                    this.LogError(x);
                }
            }

            return new LicenseLoadException((string)StringDecoder.fjx(), w, ActivationError.Unknown);
        }

        /// <summary>
        /// Unwraps one level of `AggregateException`. For a `LicenseLoadException` the message
        /// comes from its inner exception when present. For example, an aggregate around a
        /// `LicenseLoadException` with code K and an inner `HttpRequestException` yields that
        /// request exception's message and `c` = K. Every other exception gives `Unknown` and its
        /// own message. A null `x` gives the fallback text.
        /// </summary>
        public static string DescribeError(Exception x, out ActivationError c)
        {
            ActivationError d = ActivationError.Unknown;
            var z = x as AggregateException;
            Exception cxe = z?.InnerException ?? x;
            var dbc = cxe as LicenseLoadException;
            if (dbc != null)
            {
                var y = dbc.InnerException ?? dbc;
                d = dbc.Code;
                c = d;
                return y.Message;
            }

            c = d;
            return cxe?.Message ?? (string)StringDecoder.fig();
        }

        /// <summary>
        /// Does nothing when no license is loaded. Posts to the release path, and on 200 deletes
        /// the local license file and reloads, leaving `Current` null.
        /// </summary>
        internal async Task ValidateAsync()
        {
            LicenseLoadResult v = this.Current;
            if (v == null) return;
            try
            {
                using (var ccy = await this.PostAsync(v.ProductId, v.Customer, false).ConfigureAwait(false))
                {
                    if (ccy.StatusCode == System.Net.HttpStatusCode.OK) await this.ResetAsync().ConfigureAwait(false);
                    else throw await this.BuildErrorAsync(ccy).ConfigureAwait(false);
                }
            }
            catch (HttpRequestException hrx)
            {
                this.LogError(hrx);
                throw await this.BuildErrorAsync(null, hrx).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// A 403 response, or a body type other than the error type, never supplies the message. An
        /// empty or unreadable body also falls back to the generic text.
        /// </summary>
        private async Task<Exception> BuildErrorAsync(HttpResponseMessage v, Exception w = null)
        {
            var cy = v?.Content?.Headers?.ContentType?.MediaType;
            if (cy != null && v.StatusCode != HttpStatusCode.Forbidden && cy.Contains(ErrorMediaType))
            {
                var dm = await this.ReadErrorMessageAsync(v).ConfigureAwait(false);
                if (!string.IsNullOrEmpty(dm))
                    return new Exception(dm);
            }
            return new Exception((string)StringDecoder.fjx(), w);
        }

        /// <summary>
        /// Returns null rather than throwing when the body cannot be read; the error is logged.
        /// </summary>
        protected async Task<string> ReadErrorMessageAsync(HttpResponseMessage v)
        {
            try
            {
                return await v.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch (Exception x)
            {
                this.LogError(x);
            }
            return null;
        }

        protected static async Task<string> ReadTextAsync(Stream v)
        {
            // Disposing the reader also disposes the passed stream.
            using (var sr = new StreamReader(v)) return await sr.ReadToEndAsync();
        }

        /// <summary>
        /// Prefers the loaded license's customer. Otherwise it uses the copy cached by
        /// `ApplyAsync`, and returns null if that file is absent or cannot be parsed.
        /// </summary>
        public Customer LoadRecord()
        {
            LicenseLoadResult v = this.Current;
            if (v != null)
            {
                return v.Customer;
            }

            var w = this.CustomerFilePath;
            if (File.Exists(w))
            {
                try
                {
                    return Customer.LoadFromFile(w);
                }
                catch (Exception x)
                {
                    this.LogError(x);
                }
            }
            return null;
        }

        protected void SaveRecord(Customer v)
        {
            v?.SaveToFile(this.CustomerFilePath);
        }

        /// <summary>
        /// Both accessors use a compare-and-swap loop: if another thread replaced the handler list
        /// between the read and the exchange, the loop retries with the newer list, so no
        /// concurrent add or remove is lost.
        /// </summary>
        internal event EventHandler Changed
        {
            add
            {
                EventHandler dxl = this.changed;
                EventHandler previous;
                do
                {
                    previous = dxl;
                    EventHandler dxm = (EventHandler)Delegate.Combine(previous, value);
                    dxl = Interlocked.CompareExchange(ref this.changed, dxm, previous);
                } while (dxl != previous);
            }
            remove
            {
                EventHandler dxl = this.changed;
                EventHandler previous;
                do
                {
                    previous = dxl;
                    EventHandler dxm = (EventHandler)Delegate.Remove(previous, value);
                    dxl = Interlocked.CompareExchange(ref this.changed, dxm, previous);
                } while (dxl != previous);
            }
        }

        private void OnChanged(EventArgs v)
        {
            // The field is read once, so a handler removed on another thread between the null
            // check and the call cannot cause a null invocation.
            this.changed?.Invoke(this, v);
        }
        /// <summary>
        /// Resolves all paths, file names and media types once, before any instance member can use
        /// them.
        /// </summary>
        static UpdateClient()
        {
            BaseUrl = (string)StringDecoder.fhy();
            ExportExtension = (string)StringDecoder.fhz();
            ValidationMediaType = (string)StringDecoder.fia();
            RegisterPath = (string)StringDecoder.fib();
            ReleasePath = (string)StringDecoder.fic();
            FileSuffix = (string)StringDecoder.fid();
            FileName = (string)StringDecoder.fie();
            FolderName = (string)StringDecoder.fie();
            ErrorMediaType = (string)StringDecoder.fif();
        }

        private void DeleteLicenseFile()
        {
            if (this.LicenseFileExists)
                File.Delete(this.LicenseFilePath);
        }
    }
}
