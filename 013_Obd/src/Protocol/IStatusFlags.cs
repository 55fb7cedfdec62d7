/*
 * Flags with a settable IsEnabled, a read-only IsReady and a byte Level.
 */
namespace Protocol
{
    public interface IStatusFlags
    {
        bool IsEnabled { get; set; }

        bool IsReady { get; }

        byte Level { get; }
    }
}
