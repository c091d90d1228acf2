using System.Globalization;
using System.Threading;
using DPExtensionMethods;
using Xunit;

namespace ZalriVia.Tests
{
    public class DPExtensionMethodsTests
    {
        [Theory]
        [InlineData("1234", true, 1234)]
        [InlineData("-7", true, -7)]
        [InlineData("12a", false, 0)]
        [InlineData(null, false, 0)]
        [InlineData("99999999999", false, 0)]
        public void TryParseGivesTheValueOrFalseAndZero(string text, bool parsed, int expected)
        {
            Assert.Equal(parsed, ExtensionMethods.TryParse(text, out int value));
            Assert.Equal(expected, value);
        }

        [Fact]
        public void TryParseWithStylesUsesTheGivenCulture()
        {
            Assert.True(ExtensionMethods.TryParse("1,234", NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out int value));
            Assert.Equal(1234, value);
        }

        [Fact]
        public void TryParseDoubleReadsTheCurrentCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                Assert.True(ExtensionMethods.TryParse("2.5", out double value));
                Assert.Equal(2.5, value);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData("abcd", "cd", true)]
        [InlineData("abcd", "", true)]
        [InlineData("abcd", "abcde", false)]
        [InlineData("abcd", "CD", false)]
        public void ContainsFindsOrdinalSubstrings(string text, string part, bool expected)
        {
            Assert.Equal(expected, ExtensionMethods.Contains(text, part));
        }
    }
}
