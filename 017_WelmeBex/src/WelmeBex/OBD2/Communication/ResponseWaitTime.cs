using System.ComponentModel;
using WelmeBex.Resources.General;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// How long the adapter waits for an ECU's reply, in milliseconds (the ELM327 counts it in
    /// steps of 4 ms, up to 1020 ms); Default sends no setting and keeps the adapter's own time.
    /// </summary>
    public enum ResponseWaitTime
    {
        [GeneralResourcefulDescription(StringsKeys.DefaultText)]
        Default = 0,
        [Description("100")]
        Wait100 = 100,
        [Description("200")]
        Wait200 = 200,
        [Description("300")]
        Wait300 = 300,
        [Description("500")]
        Wait500 = 500,
        [Description("1000")]
        Wait1000 = 1000
    }
}
