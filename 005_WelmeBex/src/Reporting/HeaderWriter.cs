/*
 * Implements IFirmwareInfo and holds only an identifier string, fixed at construction.
 */
namespace Reporting
{
    public class HeaderWriter : IFirmwareInfo
    {
        private readonly string m_Id;
        public HeaderWriter(string id)
        {
            m_Id = id;
        }
    }
}
