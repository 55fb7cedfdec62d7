/*
 * Implements IFirmwareInfo holding one string: the constructor's deviceId argument becomes the
 * device type.
 */
namespace Reporting
{
    public class NameHolder : IFirmwareInfo
    {
        private readonly string m_DeviceType;
        public NameHolder(string deviceId)
        {
            m_DeviceType = deviceId;
        }
    }
}
