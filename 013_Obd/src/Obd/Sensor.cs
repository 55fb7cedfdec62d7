/*
 * A named sensor whose value, index and count can change after it is created.
 */
namespace Obd
{
    public class Sensor
    {
        private readonly string _Name;
        private string _Value;
        private int _Index;
        private int _Count;

        public Sensor(string name)
        {
            _Name = name;
        }
    }
}
