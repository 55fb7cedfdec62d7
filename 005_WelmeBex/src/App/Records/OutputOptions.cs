/*
 * Immutable choice of how output shows time and how many decimals numbers get; each enum member
 * carries a display description, resource-keyed for text labels and literal digits for decimal
 * counts.
 */
using System.ComponentModel;
using WelmeBex.Resources.General;

namespace App.Records
{
    public class OutputOptions
    {
        public const TimeFormat DefaultTimeFormat = TimeFormat.Seconds;
        private readonly TimeFormat timeFormat;
        private readonly NumberOfDecimals numberOfDecimals;
        /// <summary>
        /// The parameterless form defaults to seconds and automatic decimals.
        /// </summary>
        public OutputOptions() : this(DefaultTimeFormat, NumberOfDecimals.Auto)
        {
        }

        public OutputOptions(TimeFormat timeFormat, NumberOfDecimals numberOfDecimals)
        {
            this.timeFormat = timeFormat;
            this.numberOfDecimals = numberOfDecimals;
        }

        public enum TimeFormat
        {
            [GeneralResourcefulDescription("SecondsText")]
            Seconds,

            [GeneralResourcefulDescription("DateAndTimeCaption")]
            DateAndTime
        }

        public enum NumberOfDecimals
        {
            /// <summary>
            /// Auto is 0, and every other member's value equals its digit count, from One through
            /// Six.
            /// </summary>
            [GeneralResourcefulDescription("AutoText")]
            Auto = 0,

            [Description("1")] One = 1,

            [Description("2")] Two = 2,

            [Description("3")] Three = 3,

            [Description("4")] Four = 4,

            [Description("5")] Five = 5,

            [Description("6")] Six = 6
        }
    }
}
