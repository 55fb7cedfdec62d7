/*
 * Groups four private boolean flags and a private ServiceKey value in one class.
 */
namespace Bluetooth
{
    internal class ConnectionOptions
    {
        private bool _firstFlag;
        private bool _secondFlag;
        private bool _thirdFlag;
        private bool _fourthFlag;
        private ServiceKey _serviceKey;
    }
}
