using System;

namespace Licensing
{
	/// <summary>
	/// A licence that could not be activated, refreshed or loaded, with the service's reason.
	/// </summary>
	internal class LicenseLoadException : Exception
	{
		internal LicenseLoadException(string message, ActivationError code) : base(message)
		{
			this.Code = code;
		}

		internal LicenseLoadException(string message, Exception inner, ActivationError code) : base(message, inner)
		{
			this.Code = code;
		}

		internal ActivationError Code { get; }
	}

	/// <summary>
	/// A request to the licence service that failed, with the service's message where it sent one.
	/// </summary>
	internal class ApiException : Exception
	{
		internal ApiException(string message) : base(message)
		{
		}

		internal ApiException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
