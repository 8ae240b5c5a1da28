/*
 * IsSerialKeyValid refuses an empty key, a key of two groups, and six groups of punctuation, all
 * checked against one fixed hardware address.
 */
using LicenseTools;
using Xunit;

namespace Tests.License
{
    public class SerialKeyTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("ABCDE-FGHIJ")]
        [InlineData("!!!!!-!!!!!-!!!!!-!!!!!-!!!!!-!!!!!")]
        public void MalformedKeysAreRefused(string key)
        {
            Assert.False(LicenseGeneration.IsSerialKeyValid(key, "00:11:22:33:44:55"));
        }
    }
}
