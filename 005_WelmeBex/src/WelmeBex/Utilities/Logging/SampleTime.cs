/*
 * Lists the selectable sample intervals, each value equal to its length in milliseconds, so
 * casting to int gives milliseconds directly; for example, ST_2000ms is 2000 and is labelled "2 s"
 * through its Description attribute.
 */
using System.ComponentModel;
using System.Reflection;

namespace WelmeBex.Utilities.Logging
{
    [ObfuscationAttribute(ApplyToMembers = false, Exclude = false)]
    public enum SampleTime
    {
        [Description("50 ms")]
        ST_50ms = 50,

        [Description("100 ms")]
        ST_100ms = 100,

        [Description("200 ms")]
        ST_200ms = 200,

        [Description("250 ms")]
        ST_250ms = 250,

        [Description("500 ms")]
        ST_500ms = 500,

        [Description("1 s")]
        ST_1000ms = 1000,

        [Description("2 s")]
        ST_2000ms = 2000,

        [Description("5 s")]
        ST_5000ms = 5000,

        [Description("10 s")]
        ST_10000ms = 10000,

        [Description("30 s")]
        ST_30000ms = 30000,

        [Description("60 s")]
        ST_60000ms = 60000,
    }
}
