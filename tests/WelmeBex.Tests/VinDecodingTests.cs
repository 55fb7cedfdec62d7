using WelmeBex.Utilities.VehicleManagement;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// VIN decoding as the vehicle editor runs it: maker from the WMI, model year from the tenth
    /// character.
    /// </summary>
    public class VinDecodingTests
    {
        [Fact]
        public void DecodeGivesMakerAndModelYear()
        {
            VINProperties properties = VINDecoder.Decode("JTDKB20U093123456");

            Assert.Equal("Toyota", properties.Manufacturer);
            Assert.Equal("2009", properties.Year);
        }

        [Theory]
        [InlineData("2G1WB5E37D1157819", "Chevrolet")]
        [InlineData("2GTEK13T461234567", "General Motors")]
        public void ThreeCharacterMakerCodeWinsOverItsFamily(string vin, string maker)
        {
            Assert.Equal(maker, VINDecoder.Decode(vin).Manufacturer);
        }

        [Fact]
        public void YearCodeYIs2000AndShortVinsHaveNoYear()
        {
            Assert.Equal("2000", VINDecoder.Decode("1G1YY22G0Y5100001").Year);
            Assert.Equal(string.Empty, VINDecoder.Decode("1G1YY22").Year);
        }
    }
}
