/*
 * Holds a fixed array of fault entries passed as params.
 */
namespace Obd
{
	public class FaultEntryGroup
	{
        public FaultEntryGroup(params FaultEntry[] p)
		{
			entries = p;
		}

        private readonly FaultEntry[] entries;
    }
}
