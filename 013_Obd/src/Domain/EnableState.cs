/*
 * Two states. Disabled is 0, so an unset field reads as Disabled.
 */
namespace Domain
{
    public enum EnableState
    {
        Disabled = 0,
        Enabled = 1,
    }
}
