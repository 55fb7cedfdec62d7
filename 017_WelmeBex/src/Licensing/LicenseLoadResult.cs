using System;
using Standard.Licensing;
using Standard.Licensing.Validation;

namespace Licensing
{
	/// <summary>
	/// The state of one loaded licence file: valid when no validation step failed, active while it
	/// has not expired. Features are the add-ons the licence carries.
	/// </summary>
	internal class LicenseLoadResult
	{
		internal LicenseLoadResult(LicenseType2 edition, string productId, Customer customer, DateTime expirationDate, LicenseInfo[] features, IValidationFailure[] failures)
		{
			this.Edition = edition;
			this.ProductId = productId;
			this.Customer = customer;
			this.ExpirationDate = expirationDate;
			this.Features = features;
			this.Failures = failures;
		}

		internal LicenseType2 Edition { get; }

		internal string ProductId { get; }

		internal Customer Customer { get; }

		/// <summary>
		/// UTC.
		/// </summary>
		internal DateTime ExpirationDate { get; }

		internal LicenseInfo[] Features { get; }

		internal IValidationFailure[] Failures { get; }

		internal bool IsValid => this.Failures.Length == 0;

		internal bool IsActive => this.DaysRemaining > 0;

		/// <summary>
		/// Whole days left until the expiration, 0 or less once it has passed.
		/// </summary>
		internal int DaysRemaining
		{
			get
			{
				if (this.ExpirationDate == DateTime.MaxValue)
					return int.MaxValue;
				return (this.ExpirationDate - DateTime.UtcNow).Days;
			}
		}
	}
}
