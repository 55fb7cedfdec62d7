/*
 * Licensing client built on UpdateClient, exposed as one shared instance through IsValid because
 * its constructor is private. It posts signed XML requests to a service and turns loaded license
 * results into a RuleSet of usable features. Changed is raised only when that set really differs.
 * A device count is cached in a hidden binary file under CacheDirectory, read lazily once and
 * rewritten on save. BuildRequest answers download availability from base validity and the current
 * rule keys.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using B;
using Standard.Licensing;

using App.Options;
using App.Text;
using App.Updates;
using Licensing;

namespace Client {
	internal sealed class SyncClient : UpdateClient, IDownloadProvider {
		#region Properties
		internal static string ServiceRoot { get; set; } = (string)StringDecoder.fwt();
		#endregion Properties

		#region Fields
		private static readonly string requestPath = (string)StringDecoder.fwu();
		private static readonly string licenseFile = (string)StringDecoder.eyz();
		private int? deviceCount;
		private RuleSet apiLicense;
		#endregion Fields

		#region Constructors
		private SyncClient() : base() {
			// The GrantAccess result is ignored, so construction goes on even when the directory
			// permissions cannot be changed.
			new DirectoryPermissionGranter().GrantAccess(new DirectoryInfo(CacheDirectory));
		}
		#endregion Constructors

		#region Events
		internal new event EventHandler Changed;
		#endregion Events

		#region Properties
		protected override HttpClient Http => HttpClientProvider.GetClient();
		new internal static SyncClient IsValid { get; } = new SyncClient();
		new internal RuleSet Current {
			get => apiLicense;
			private set {
				bool triggerEvent = false;

				// Changed fires on any change of reference unless both sets are non-null and
				// HasSameRules holds. For example, null to an empty set fires, but swapping in an
				// equal new set does not.
				if (value != apiLicense) {
					triggerEvent = true;

					if (value != null && apiLicense != null)
						triggerEvent = !value.HasSameRules(apiLicense);
				}

				apiLicense = value;

				if (triggerEvent)
					OnChanged(EventArgs.Empty);
			}
		}
		protected override string AppDataRoot => MainForm.AppDataDirectory;
		protected override ScanToolKind Revision => ScanToolKind.TouchScan;

		private protected override HashProviderBase Config => new DeviceIdentity();
		protected override string Platform => $"{Assembly.GetExecutingAssembly().GetName().Version}";
		private protected override LicenseLoader CreateSession(string url, ScanToolKind kind, HashProviderBase provider, int categories) => new Web(url, kind, provider, categories);
		protected override int LoadCount() {
			// Once set, deviceCount is reused and the file is never read again.
			if (deviceCount == null) {
				var fileName = Path.Combine(CacheDirectory, licenseFile);
				if (!File.Exists(fileName)) {
					// A missing file counts as 0 devices and creates nothing.
					deviceCount = 0;
					return (int)deviceCount;
				}
				// Only the first four bytes are read, as an Int32 written by SaveCountAsync.
				using (var br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read)))
					deviceCount = br.ReadInt32();
			}
			return (int)deviceCount;
		}
		protected override Task SaveCountAsync(int devices) {
			// The cache is updated before the background write, so LoadCount returns the new value
			// at once.
			deviceCount = devices;
			return Task.Run(() => {
				var fileName = Path.Combine(CacheDirectory, licenseFile);
				// OpenOrCreate does not truncate, so the four bytes overwrite the start of any
				// existing file.
				using (var bw = new BinaryWriter(new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write)))
					bw.Write(devices);
				var fi = new FileInfo(fileName);
				fi.Attributes |= FileAttributes.Hidden;
			});
		}
		#endregion Properties

		#region Methods

		internal async Task<LicenseSignature> PostAsync(string title, string section, Customer settings) {
			var report = new Plugins { Title = title, Section = section, Settings = settings, Level = Revision };
			string requestUrl = string.Concat(ServiceRoot, requestPath);
			using (var req = new HttpRequestMessage(HttpMethod.Post, requestUrl)) {
				using (var mem = new MemoryStream()) {
					LicenseSigner.WriteXml(mem, report);
					req.Headers.Add(LicenseSigner.KeyLabel, LicenseSigner.ComputeSignature(mem));
					// Rewound so the XML body is read from its start for the request content.
					mem.Seek(0, SeekOrigin.Begin);
					var md = await ReadTextAsync(mem);
					req.Content = new StringContent(md, Encoding.UTF8, ValidationMediaType);
				}

				try {
					using (var result = await Http.SendAsync(req, HttpCompletionOption.ResponseContentRead)) {
						// Only 200 OK is deserialized as a LicenseSignature, and every other
						// status becomes an ApiException.
						if (result.StatusCode == HttpStatusCode.OK) {
							using (var cStream = await result.Content.ReadAsStreamAsync())
								return (LicenseSignature)new XmlSerializer(typeof(LicenseSignature)).Deserialize(cStream);
						} else
							throw await CreateErrorAsync(result);
					}
				} catch (HttpRequestException erequest) {
					// Transport failures have no response, so they always get the generic message
					// with the original exception as inner.
					var exception = await CreateErrorAsync(null, erequest);
					throw exception;
				}
			}
		}

		private async Task<ApiException> CreateErrorAsync(HttpResponseMessage response, Exception inner = null) {
			string mediaType = response?.Content?.Headers?.ContentType?.MediaType;
			// The server's own text is used only for a 400 whose content type contains
			// ErrorMediaType and whose message is non-empty.
			if (mediaType != null && response.StatusCode == HttpStatusCode.BadRequest && mediaType.Contains(ErrorMediaType)) {
				string message = await ReadErrorMessageAsync(response);
				if (!string.IsNullOrEmpty(message))
					return new ApiException(message);
			}
			return new ApiException((string)StringDecoder.fjx(), inner);
		}

		private protected override Task SetRules(LicenseLoadResult result) {
			// A null result leaves an empty set with IsEnabled false, and otherwise only features
			// marked IsUsable are kept.
			if (result == null)
				Current = new RuleSet();
			else
				Current = new RuleSet(result.Features.Where(r => r.IsUsable).ToArray());
			return Task.CompletedTask;
		}

		internal string BuildUrl(string url) {
			url = string.Format((string)StringDecoder.fwv(), url, (int)Revision);
			// For Standard edition, the product id of the shared instance's base license is UTF-8
			// encoded, Base64 encoded, URL-encoded and then added by a second format string.
			if (base.IsValid && base.Current.Edition == LicenseType2.Standard) {
				string id = Convert.ToBase64String(Encoding.UTF8.GetBytes(((UpdateClient)IsValid).Current.ProductId));
				url = string.Format((string)StringDecoder.fww(), url, WebUtility.UrlEncode(id));
			}
			return url;
		}

		protected override void LogError(Exception error) {
		}

		private void OnChanged(EventArgs e) {
			Changed?.Invoke(this, e);
		}

		public DownloadRequest BuildRequest(string key) {
			var request = new DownloadRequest();
			request.SetAvailable(HasFeature(key));
			return request;
		}

		/// <summary>
		/// Both checks are needed, because the rule keys alone don't prove the base license is
		/// valid.
		/// </summary>
		private bool HasFeature(string key) => base.IsValid && Current.Rules.Any(r => r.Key == key);

		#endregion Methods

		#region RuleSet class
		internal class RuleSet {
			internal RuleSet() => Rules = new LicenseInfo[0] { };
			internal RuleSet(LicenseInfo[] rules) {
				Rules = rules;
				// The set counts as enabled when any rule key equals ReportNames.RootName.
				IsEnabled = Rules.Any(a => a.Key == ReportNames.RootName);
			}

			internal bool IsEnabled { get; }
			internal LicenseInfo[] Rules { get; }
			/// <summary>
			/// The licensed program: the same flag as IsEnabled.
			/// </summary>
			internal bool IsValid => IsEnabled;
			/// <summary>
			/// The licensed program's full feature set (user PIDs, module headers, more curves).
			/// </summary>
			internal bool Http => IsEnabled;
			internal bool AdvancedGraphing => HasRule(nameof(AdvancedGraphing));
			internal bool is_diag_editor_enabled => HasRule(nameof(is_diag_editor_enabled));
			private bool HasRule(string key) => Rules.Any(r => r.Key == key);
			internal bool HasSameRules(RuleSet other) {
				// Order is ignored, so {A, B} equals {B, A} when each pair matches on IsUsable.
				// For a key that occurs twice, only its first match in this set is compared.
				if (Rules.Length != other.Rules.Length)
					return false;

				bool isEqual = true;
				foreach (var lic in other.Rules) {
					var mine = Rules.FirstOrDefault(f => f.Key == lic.Key);
					isEqual = mine != null && mine.IsUsable == lic.IsUsable;
					if (!isEqual)
						break;
				}
				return isEqual;
			}
		}
		#endregion RuleSet class
	}
}
