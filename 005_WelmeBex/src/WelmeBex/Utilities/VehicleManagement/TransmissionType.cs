/*
 * Distinguishes automatic from manual transmissions, each with a resource key for its label.
 */
namespace WelmeBex.Utilities.VehicleManagement
{
    public enum TransmissionType
    {
        [UtilitiesResourcefulDescription("TransmissionType_Automatic")]
        Automatic,
        [UtilitiesResourcefulDescription("TransmissionType_Manual")]
        Manual,
    }
}
