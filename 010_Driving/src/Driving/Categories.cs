/*
 * Holds seven shared category entries, each pairing a localized title with an EventBucket, and
 * yields them in a fixed order through GetList.
 */
using System.Collections.Generic;

using WelmeBex.Resources.General;


namespace Driving
{
    public static class Categories
    {
        #region Public properties

        /// <summary>
        /// Each entry is built once by the static initializer, so every call to GetList returns
        /// these same instances.
        /// </summary>
        public static readonly CategoryItem None     = new CategoryItem(Strings.NoneText, EventBucket.None);
        public static readonly CategoryItem Business = new CategoryItem(Strings.BusinessText, EventBucket.Business);
        public static readonly CategoryItem Work     = new CategoryItem(Strings.WorkText, EventBucket.Work);
        public static readonly CategoryItem Personal = new CategoryItem(Strings.PersonalText, EventBucket.Personal);
        public static readonly CategoryItem Commute  = new CategoryItem(Strings.CommuteText, EventBucket.Commute);
        public static readonly CategoryItem Shopping = new CategoryItem(Strings.ShoppingText, EventBucket.Shopping);
        public static readonly CategoryItem All      = new CategoryItem(Strings.AllText, EventBucket.All);

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// The body runs only as the result is enumerated. With includeAll true it yields seven
        /// items, All first; with false it yields six, starting with None. Personal comes before
        /// Business here, unlike the field order above.
        /// </summary>
        public static IEnumerable<CategoryItem> GetList(bool includeAll)
        {
            if (includeAll)
            {
                yield return All;
            }

            yield return None;
            yield return Personal;
            yield return Business;
            yield return Work;
            yield return Commute;
            yield return Shopping;
        }

        #endregion Public methods
    }
}
