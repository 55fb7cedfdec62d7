/*
 * Copies every name, the flag and all four UUIDs from an existing ServiceInfo, and tags the copy
 * with a key string.
 */
namespace Bluetooth
{
	internal class ServiceInfoCopy : ServiceInfo
	{
		private readonly string key;

		/// <summary>
		/// source must be non-null, or the first property read throws NullReferenceException.
		/// </summary>
		internal ServiceInfoCopy(string key, ServiceInfo source)
		{
			this.key = key;
			AdvertisedName = source.AdvertisedName;
			DisplayName = source.DisplayName;
			IsFlagged = source.IsFlagged;
			ReadServiceUuid = source.ReadServiceUuid;
			WriteServiceUuid = source.WriteServiceUuid;
			ReadCharacteristicUuid = source.ReadCharacteristicUuid;
			WriteCharacteristicUuid = source.WriteCharacteristicUuid;
		}
	}
}
