/*
 * Declares display-described enums for choosing a date range or a grouping period, plus an
 * interface for a settable label.
 */
using WelmeBex.Resources.General;

namespace App.Text
{
    /// <summary>
    /// Members take the values 0 through 9 in order, with All at 8 and Custom last at 9.
    /// </summary>
    public enum DateRange
    {
        [GeneralResourcefulDescription("TodayText")]
        Today,

        [GeneralResourcefulDescription("YesterdayText")]
        Yesterday,

        [GeneralResourcefulDescription("ThisWeekCaption")]
        ThisWeek,
        
        [GeneralResourcefulDescription("LastWeekCaption")]
        LastWeek,

        [GeneralResourcefulDescription("ThisMonthCaption")]
        ThisMonth,

        [GeneralResourcefulDescription("LastMonthCaption")]
        LastMonth,

        [GeneralResourcefulDescription("ThisYearCaption")]
        ThisYear,
        
        [GeneralResourcefulDescription("LastYearCaption")]
        LastYear,

        [GeneralResourcefulDescription("AllText")]
        All,

        [GeneralResourcefulDescription("CustomText")]
        Custom
    }

    /// <summary>
    /// All is 4 here but 8 in DateRange, even though both use the AllText key, so converting
    /// between the two enums by casting their numbers gives the wrong member.
    /// </summary>
    public enum TimePeriod
    {
        [GeneralResourcefulDescription("DayText")]
        Day,

        [GeneralResourcefulDescription("WeekText")]
        Week,

        [GeneralResourcefulDescription("MonthText")]
        Month,

        [GeneralResourcefulDescription("YearText")]
        Year,

        [GeneralResourcefulDescription("AllText")]
        All
    }

    public interface ILabeled
    {
        string Label { get; set; }
    }
}
