using System;
using WelmeBex.KeyVerification;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// Licence keys through 002's KeyValidator, whose native decoder (kverc.dll) is the stand-in
    /// libkverc.so (stubs/kverc) beside the program: it decodes no key.
    /// </summary>
    public class KeyValidationTests
    {
        [Fact]
        public void EveryKeyIsInvalidWithoutAnErrorThroughTheKeyDecoderStandIn()
        {
            const string installKey = "ABCDE-FGHIJ-KLMNO-P";

            AddOnKeyInfo shortAddOn = KeyValidator.ValidateAddOnKey(installKey, "QRST-UVWX", ProductType.TouchScan, AddOn.ProfessionalOption);
            AddOnKeyInfo longAddOn = KeyValidator.ValidateAddOnKey(installKey, "QRST-UVWX-YZ23-4567", ProductType.TouchScan, AddOn.ProfessionalOption);
            KeyInfo baseKey = KeyValidator.ValidateKey(installKey, ProductType.TouchScan);

            Assert.False(shortAddOn.IsKeyValid(new Version(shortAddOn.MajorVersion, 0)));
            Assert.False(longAddOn.IsKeyValid(new Version(longAddOn.MajorVersion, 0)));
            Assert.False(baseKey.IsKeyValid(new Version(baseKey.MajorVersion, 0)));
            Assert.True(string.IsNullOrEmpty(baseKey.ErrorInformation));
        }
    }
}
