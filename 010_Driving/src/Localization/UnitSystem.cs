/*
 * Lists the two unit systems, with Metric as 0 and English as 1.
 */
using WelmeBex.Resources.General;

namespace WelmeBex.OBD2
{
    public enum UnitSystem
    {
        [GeneralResourcefulDescription("MetricText")] Metric,

        [GeneralResourcefulDescription("EnglishText")]
        English
    }
}
