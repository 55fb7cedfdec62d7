using System.Windows.Forms;

namespace App.Options
{
    /// <summary>
    /// A pids list view.
    /// </summary>
    public class PidListView : ListView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="App.Options.PidListView"/> class.
        /// </summary>
        public PidListView()
        {
        }
    }
}
