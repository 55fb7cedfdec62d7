/*
 * Stand-in for the Infragistics controls (Infragistics.Win.UltraWinToolTip): the tool-tip manager
 * of the emissions readiness page, a ToolTip that knows the control it serves.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public class UltraToolTipManager : ToolTip
    {
        public UltraToolTipManager(IContainer container)
            : base(container)
        {
        }

        public Control ContainingControl { get; set; }
    }
}
