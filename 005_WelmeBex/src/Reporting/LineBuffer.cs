/*
 * Implements IFirmwareInfo with a fixed identifier and a StringBuilder that each instance creates
 * empty.
 */
using System.Text;

namespace Reporting
{
    public class LineBuffer : IFirmwareInfo
    {
        private readonly string m_Id;
        private readonly StringBuilder m_SendBlock = new StringBuilder();
        public LineBuffer(string id)
        {
            m_Id = id;
        }
    }
}
