/*
 * Chart view contract: connect options with a plot, register further plots, and refresh, clear and
 * start the view.
 */
namespace Charting
{
    public interface IChartView
    {
        #region Connect
        void Connect(ChartOptions options, PlotBase plot);
        #endregion
        #region Register
        void Register(PlotBase plot);
        #endregion
        #region Refresh
        void Refresh();
        #endregion
        #region ClearView
        void ClearView();
        #endregion
        #region Start
        void Start();
        #endregion
    }
}
