/*
 * Connection states in rising order, from NotConnected (0) to ConnectedToECU (3).
 */
namespace WelmeBex.Interfaces
{
	public enum ConnectionStatus
	{
		NotConnected = 0,
		Connecting = 1,
		ConnectedToInterface = 2,
		ConnectedToECU = 3,
	}
}
