/*
 * Anything that exposes a single read-only string Caption.
 */
namespace Identity
{
    public interface INamed
    {
        string Caption { get; }
    }
}
