/*
 * Stores the path given to the constructor, keeps separate lists of IFirmwareInfo actions and
 * NameHolder inputs, and sets the background colour.
 */
using System;
using System.Collections.Generic;

namespace Reporting
{
    public partial class TemplateEngine
    {
        private readonly string m_FileName;
        private int m_Index;
        private readonly List<IFirmwareInfo> m_ActionList = new List<IFirmwareInfo>();
        private readonly List<NameHolder> m_InputList = new List<NameHolder>();
        private int m_NoErrorCode = 50;
        public TemplateEngine(string path)
        {
            m_FileName = path;
            // Convert.ToInt32 on an int literal returns it unchanged, so the field gets 16777215.
            m_BackgroundColor = Convert.ToInt32(16777215);
        }
    }
}
