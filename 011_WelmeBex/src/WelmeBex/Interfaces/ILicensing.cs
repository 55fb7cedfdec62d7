/*
 * Exposes installed AddOn entries as a read-only collection that callers cannot change.
 */
using WelmeBex.KeyVerification;
using System.Collections.ObjectModel;

namespace WelmeBex.Interfaces
{
	public interface ILicensing
	{
		ReadOnlyCollection<AddOn> InstalledAddOns
		{
			get;
		}
	}
}
