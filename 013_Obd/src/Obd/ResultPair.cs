/*
 * Pairs a primary and a secondary operation result; only code inside this assembly can build it.
 */
namespace Obd
{
    public class ResultPair
    {
        private readonly OperationResult _Primary;
        private readonly OperationResult _Secondary;

        internal ResultPair(OperationResult primary, OperationResult secondary)
        {
            _Primary = primary;
            _Secondary = secondary;
        }
    }
}
