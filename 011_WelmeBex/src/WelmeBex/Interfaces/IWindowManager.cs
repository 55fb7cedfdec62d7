/*
 * Contract for turning WindowMode flags on, off or toggling them, stepping forward or back between
 * dashboards, and exposing the top-level form.
 */
using System.Windows.Forms;

namespace WelmeBex.Interfaces
{
    public interface IWindowManager
    {
        void ToggleWindowMode(Desktop.WindowMode windowMode);

        void SetWindowMode(Desktop.WindowMode windowMode, bool isOn);

        void ChangeDashboard(bool goForward);

        Form TopLevelForm { get; }
    }
}
