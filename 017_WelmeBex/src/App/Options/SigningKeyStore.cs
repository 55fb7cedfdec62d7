using System.Linq;
using System.Threading.Tasks;
using WelmeBex.OBD2;

namespace App.Options
{
	/// <summary>
	/// The I/M readiness standards the readiness screen offers: the built-in ones, and the user's
	/// own from the custom standards file while the diagnostic editor is licensed.
	/// </summary>
	internal static class SigningKeyStore
	{
		private static string customFile;

		/// <summary>
		/// Offers the standards of the file; setting the same file again reads nothing twice.
		/// </summary>
		internal static void SetIMReadinessSigningKey(string path)
		{
			if (customFile == path)
				return;
			RemoveIMReadinessSigningKey();
			customFile = path;
			EmissionsReadiness.AddCustomReadinessFile(path);
		}

		/// <summary>
		/// Offers the built-in standards alone.
		/// </summary>
		internal static void RemoveIMReadinessSigningKey()
		{
			customFile = null;
			foreach (ReadinessStandard standard in EmissionsReadiness.ReadinessStandards.Where(standard => standard.IsCustom))
			{
				EmissionsReadiness.RemoveCustomReadinessStandard(standard);
			}
		}

		/// <summary>
		/// The standards to choose from.
		/// </summary>
		internal static Task<ReadinessStandard[]> GetVehiclesAsync()
		{
			return Task.FromResult(EmissionsReadiness.ReadinessStandards);
		}

		/// <summary>
		/// Takes a custom standard out of the offered ones.
		/// </summary>
		internal static void RemoveVehicle(ReadinessStandard standard)
		{
			EmissionsReadiness.RemoveCustomReadinessStandard(standard);
		}

		/// <summary>
		/// Offers the standard in place of the custom one of the same name, if there is one.
		/// </summary>
		internal static void UpdateVehicle(ReadinessStandard standard)
		{
			foreach (ReadinessStandard same in EmissionsReadiness.ReadinessStandards.Where(known => known.IsCustom && known.Name == standard.Name))
			{
				EmissionsReadiness.RemoveCustomReadinessStandard(same);
			}
			EmissionsReadiness.AddCustomReadinessStandard(standard);
		}

		/// <summary>
		/// Writes the custom standards to the file.
		/// </summary>
		internal static void Save(string path)
		{
			EmissionsReadiness.SaveCustomReadinessStandards(path);
		}

		/// <summary>
		/// The standard of that name; null when none has it.
		/// </summary>
		internal static Task<ReadinessStandard> GetReadinessAsync(string id)
		{
			return Task.FromResult(EmissionsReadiness.ReadinessStandards.FirstOrDefault(standard => standard.Name == id));
		}
	}
}
