/*
 * Numbers gears by position, with the final drive at zero and forward gears one through seven,
 * each carrying a short display description.
 */
namespace WelmeBex.Utilities.VehicleManagement
{
    /// <summary> 
    /// Represents gears of an automobile.
    /// </summary>
    public enum GearNumber
    {
        /// <summary> Indicates the final drive gear. </summary>
        [System.ComponentModel.Description("Final Drive")]
        FinalDrive = 0,
        /// <summary>
        /// First is pinned to 1 so each later gear's value equals its position, e.g. Fifth is 5.
        /// </summary>
        [System.ComponentModel.Description("1st")]
        First = 1,
        [System.ComponentModel.Description("2nd")]
        Second,
        [System.ComponentModel.Description("3rd")]
        Third,
        [System.ComponentModel.Description("4th")]
        Fourth,
        [System.ComponentModel.Description("5th")]
        Fifth,
        [System.ComponentModel.Description("6th")]
        Sixth,
        [System.ComponentModel.Description("7th")]
        Seventh
    }
}
