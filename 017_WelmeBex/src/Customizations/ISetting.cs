/*
 * One value a customisable item of a vehicle module can take.
 */
namespace Customizations
{
    public interface ISetting
    {
        /// <summary>
        ///     Name of the setting as shown to the user.
        /// </summary>
        string GetDisplayName();

        /// <summary>
        ///     Returns whether the given setting is this same setting (false for null).
        /// </summary>
        bool IsSameAs(ISetting setting);
    }
}
