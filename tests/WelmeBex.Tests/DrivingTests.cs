using System.Linq;
using Driving;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The trip categories offered for a trip and for report filters.
    /// </summary>
    public class DrivingTests
    {
        [Fact]
        public void TripCategoriesAreListedWithAllOnlyForFilters()
        {
            Assert.Equal(new[] { Categories.None, Categories.Personal, Categories.Business, Categories.Work, Categories.Commute, Categories.Shopping },
                Categories.GetList(false).ToArray());
            Assert.Equal(new[] { Categories.All }.Concat(Categories.GetList(false)).ToArray(), Categories.GetList(true).ToArray());
        }
    }
}
