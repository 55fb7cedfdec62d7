/*
 * Adds nothing to Series.BaseControl, and its constructor is empty.
 */
namespace App.Interface
{
    public class ChartView : Series.BaseControl
    {
        public ChartView()
        {
        }
    }
}
