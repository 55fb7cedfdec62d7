/*
 * Activation failures; Unknown, 0, is the default when no cause is set.
 */
namespace Licensing
{
	public enum ActivationError
	{
		Unknown = 0,
		InvalidActivationCode = 1,
		TooManyActivations = 2,
		InvalidClientVersion = 3,
		ActivationCodeHasExpired = 4
	}
}
