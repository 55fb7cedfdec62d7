/*
 * Implements IFirmwareInfo with a list of strings that starts empty and is never reassigned.
 */
using System.Collections.Generic;

namespace Reporting
{
    public class ScriptWriter : IFirmwareInfo
    {
        private readonly List<string> m_Lines = new List<string>();
        public ScriptWriter()
        {
        }
    }
}
