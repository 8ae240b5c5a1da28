using Xunit;

namespace Tests.Ccs
{
    public class DbIdTests
    {
        // A permanent-data code splits at its first "/" (or ",") into prefix and sub-code, and is
        // built again from them; a code without either is all sub-code.
        [Theory]
        [InlineData("AB/12", "AB", "/", "12")]
        [InlineData("JOB,0007", "JOB", ",", "0007")]
        [InlineData("AB/", "AB", "/", "")]
        [InlineData("4711", "", "", "4711")]
        public void CodeSplitsIntoPrefixAndSubCode(string code, string prefix, string separator, string subCode)
        {
            var id = new HN_DbId(code);
            Assert.Equal(prefix, id.Prefix);
            Assert.Equal(separator, id.Separator);
            Assert.Equal(subCode, id.SubCode);
            Assert.Equal(code, id.Code);
        }

        // The code is cached; a new prefix or separator builds it again.
        [Fact]
        public void NewPrefixRebuildsTheCode()
        {
            var id = new HN_DbId("AB/12");
            Assert.Equal("AB/12", id.Code);
            id.Prefix = "CD";
            Assert.Equal("CD/12", id.Code);
            id.Separator = ",";
            Assert.Equal("CD,12", id.Code);
        }
    }
}
