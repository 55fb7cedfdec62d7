/*
 * Groups three private boolean flags in a class with no other members.
 */
namespace Adapters
{
	internal class AdapterStatus
	{
		private bool firstFlag;
		private bool secondFlag;
		private bool thirdFlag;
	}
}
