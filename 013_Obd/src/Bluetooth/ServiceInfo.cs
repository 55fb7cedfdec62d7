/*
 * Adds an advertised name, a display name and a flag to the four UUIDs inherited from ServiceKey.
 */
namespace Bluetooth
{
	internal partial class ServiceInfo : ServiceKey
	{
		private string advertisedName;
		private string displayName;
		private bool isFlagged;
	}
}
