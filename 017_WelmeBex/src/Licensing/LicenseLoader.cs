using System.IO;
using System.Linq;
using System.Threading.Tasks;
using App.Text;
using Standard.Licensing;
using Standard.Licensing.Validation;
using Strings = WelmeBex.Resources.General.Strings;

namespace Licensing
{
	/// <summary>
	/// Loads and checks the licence file that UpdateClient keeps.
	/// </summary>
	internal abstract class LicenseLoader
	{
		internal abstract Task<LicenseLoadResult> LoadFromFileAsync();
	}

	/// <summary>
	/// Loads a signed licence file: its signature must match the vendor's public key, it must not
	/// have expired, and it must be issued for this product and, where it names one, this device.
	/// The failed-refresh count is kept for the caller; it does not decide validity here.
	/// </summary>
	internal class Web : LicenseLoader
	{
		private static readonly string PublicKey = (string)StringDecoder.LicensePublicKey();
		private readonly string path;
		private readonly ScanToolKind product;
		private readonly HashProviderBase device;
		private readonly int failedRefreshCount;

		internal Web(string path, ScanToolKind product, HashProviderBase device, int failedRefreshCount)
		{
			this.path = path;
			this.product = product;
			this.device = device;
			this.failedRefreshCount = failedRefreshCount;
		}

		internal int FailedRefreshCount => this.failedRefreshCount;

		internal override async Task<LicenseLoadResult> LoadFromFileAsync()
		{
			License license;
			using (var stream = File.OpenRead(this.path))
				license = License.Load(stream);
			string token = await this.device.FetchTokenAsync().ConfigureAwait(false);
			var failures = license.Validate()
				.ExpirationDate()
				.And()
				.Signature(PublicKey)
				.And()
				.AssertThat(l => l.AdditionalAttributes.Get(ReportNames.LevelName) == this.product.ToString(), Failure(Strings.InvalidLicenseFileMessage))
				.And()
				.AssertThat(l => !l.AdditionalAttributes.Contains(ReportNames.OwnerName) || l.AdditionalAttributes.Get(ReportNames.OwnerName) == token, Failure(Strings.TamperedLicenseMessage))
				.AssertValidLicense()
				.ToArray();
			// Each product feature holds one add-on record, encoded; a record that doesn't belong
			// to its key is dropped.
			LicenseInfo[] features = license.ProductFeatures.GetAll()
				.Select(feature => LicenseInfo.Verify(feature.Key, feature.Value))
				.Where(feature => feature != null)
				.ToArray();
			return new LicenseLoadResult(LicenseTierMapper.ToLicenseTier(license.Type), license.Id.ToString("N"), license.Customer, license.Expiration, features, failures);
		}

		private static IValidationFailure Failure(string message)
		{
			return new GeneralValidationFailure { Message = message, HowToResolve = Strings.InvalidLicenseFileCaption };
		}
	}
}
