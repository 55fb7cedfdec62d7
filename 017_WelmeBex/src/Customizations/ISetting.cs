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
        string __n29c416650c93a7df7a222253();

        /// <summary>
        ///     Returns whether the given setting is this same setting (false for null).
        /// </summary>
        bool __n366b1f8715b28c70d27184a2(ISetting setting);
    }
}
