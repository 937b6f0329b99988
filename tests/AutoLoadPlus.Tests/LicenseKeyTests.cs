/*
 * Checks key creation and checking in two LicenseKey types that share a namespace and a type name:
 * the generator's, reached through the keygen extern alias, and the application's. Each key must
 * be accepted only for the product, and the seed or install ID, it was made with.
 */
extern alias keygen;

using Xunit;
using AppKey = ValreVex.Core.KeyGenerator.LicenseKey;
using GeneratorKey = keygen::ValreVex.Core.KeyGenerator.LicenseKey;

namespace ValreVex.AutoLoadPlus.Tests
{
    public class LicenseKeyTests
    {
        [Fact]
        public void GeneratorKeyChecksForItsProductAndSeedOnly()
        {
            string key = GeneratorKey.CreateKey(GeneratorKey.ProductCode.Gsc, 123456);

            // Without a seed argument CheckKey accepts the key for its product; given a seed, only
            // 123456, the seed it was made with, passes.
            Assert.True(GeneratorKey.CheckKey(GeneratorKey.ProductCode.Gsc, key));
            Assert.True(GeneratorKey.CheckKey(GeneratorKey.ProductCode.Gsc, key, 123456));
            Assert.False(GeneratorKey.CheckKey(GeneratorKey.ProductCode.Gsc, key, 654321));
            Assert.False(GeneratorKey.CheckKey(GeneratorKey.ProductCode.Arc16, key));
        }

        [Fact]
        public void ActivationCodeChecksForItsKeyAndInstallIdOnly()
        {
            string key = GeneratorKey.CreateKey(GeneratorKey.ProductCode.SnmpAsManager);
            string code = GeneratorKey.CreateActivationCode(key, "INSTALL-1");

            Assert.True(GeneratorKey.CheckActivationCode(code, key, "INSTALL-1"));
            Assert.False(GeneratorKey.CheckActivationCode(code, key, "INSTALL-2"));
        }

        [Fact]
        public void GetProductGivesTheProductTheKeyWasMadeFor()
        {
            string key = AppKey.CreateKey(AppKey.ProductCode.ArcPlusVersion3, 4242);

            // GetProduct takes the seed first and the key second, and returns the product code the
            // key was made for.
            Assert.Equal(AppKey.ProductCode.ArcPlusVersion3, AppKey.GetProduct(4242, key));
            Assert.Equal(AppKey.ProductCode.Invalid, AppKey.GetProduct(4242, "00-00-00-00-00-00-00-00"));
        }
    }
}
