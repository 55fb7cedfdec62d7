/*
 * A settable IsActive flag alongside a read-only IsLocked flag.
 */
namespace Protocol
{
    public interface IToggleFlags
    {
        bool IsActive { get; set; }

        bool IsLocked { get; }
    }
}
