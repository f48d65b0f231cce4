/*
 * Checks ResistorUtil's two helpers directly: splitting an ohm value into significant digits,
 * their count and a power-of-ten multiplier, and formatting ohms with a unit letter.
 */
using Xunit;

namespace Resistor_Rx.Tests
{
    // The rules that the band pages and the search rest on.
    public class ResistorUtilTests
    {
        /// <summary>
        /// Digits times multiplier gives back the value: 0.47 is 47 × 0.01 and 4700 is 47 × 100,
        /// two digits each, while 472 keeps all three and zero gives zeros throughout.
        /// </summary>
        [Theory]
        [InlineData(0.47, 47, 2, 0.01)]
        [InlineData(4700, 47, 2, 100)]
        [InlineData(472, 472, 3, 1)]
        [InlineData(0, 0, 0, 0)]
        public void SignificantDigitsAndMultiplierSplitDecimalsAndTrailingZeros(double ohms, double digits, int count, double multiplier)
        {
            double foundDigits;
            int foundCount;
            double foundMultiplier;
            ResistorUtil.GetSignificantDigitsAndMultiplier(ohms, out foundDigits, out foundCount, out foundMultiplier);

            Assert.Equal(digits, foundDigits);
            Assert.Equal(count, foundCount);
            // Compared to 12 decimal places, so a tiny floating-point difference in a multiplier
            // such as 0.01 does not fail the test.
            Assert.Equal(multiplier, foundMultiplier, 12);
        }

        /// <summary>
        /// Millions take M and thousands k, each with one decimal, while 220 stays in plain ohms
        /// with two decimals.
        /// </summary>
        [Theory]
        [InlineData(2200000, "2.2 M")]
        [InlineData(4700, "4.7 k")]
        [InlineData(220, "220.00")]
        public void FormattedOhmsTakeTheirUnit(double ohms, string formatted)
        {
            Assert.Equal(formatted, ResistorUtil.GetFormattedOhms(ohms));
        }
    }
}
