/*
 * Extends ReportOptions with a filter id, initially null, and a debug-console flag, initially
 * true.
 */
using App.Text;


namespace Driving
{
    public class Filter : ReportOptions
    {
        private string  _filterId          = null;
        private bool    _isDebugConsoleMode = true;

        public Filter() { }
    }
}
