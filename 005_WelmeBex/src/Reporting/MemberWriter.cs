/*
 * Implements IFirmwareInfo with one mutable PGN string and separate send and receive string lists,
 * both empty for every new instance.
 */
using System.Collections.Generic;

namespace Reporting
{
    public class MemberWriter : IFirmwareInfo
    {
        private string m_PGN;
        private readonly List<string> m_SendPGNs = new List<string>();
        private readonly List<string> m_ReceivePGNs = new List<string>();
        public MemberWriter()
        {
        }
    }
}
