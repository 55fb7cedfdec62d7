/*
 * The static constructor registers the sensor string loader before the type is first used.
 */
using WelmeBex.OBD2;

namespace WelmeBex.Utilities.Sensors
{
    public class SensorLoggableItem : PIDLoggableItem
    {
        static SensorLoggableItem()
        {
            SensorPIDs.RegisterLoader();
        }
    }
}
