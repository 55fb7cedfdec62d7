/*
 * A ListView subclass whose constructor only calls the ListView constructor.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace WelmeBex.OBD2.Applications
{
	public class ThemedListView : ListView 
    {
        public ThemedListView() : base()
        {
        }
    }
}
