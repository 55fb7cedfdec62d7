/*
 * Implements IFirmwareInfo with a module name and a StringBuilder for each instance.
 */
using System.Text;

namespace Reporting
{
    public class TextBuilder : IFirmwareInfo
    {
        private readonly string m_ModuleName;
        private readonly StringBuilder m_SendBlock = new StringBuilder();
        /// <summary>
        /// Chains to the other constructor, so the module name is an empty string, not null.
        /// </summary>
        public TextBuilder() : this(string.Empty)
        {
            
        }
        public TextBuilder(string moduleName)
        {
            m_ModuleName = moduleName;
        }
    }
}
