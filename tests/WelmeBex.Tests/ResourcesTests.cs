using Xunit;

namespace WelmeBex.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void StringsComeFromTheEmbeddedResources()
        {
            Assert.Equal("Configuration", WelmeBex.Resources.General.Strings.ConfigurationText);
            Assert.Equal("MPG", WelmeBex.Resources.Units.Strings.MPG);
        }
    }
}
