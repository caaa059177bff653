/*
 * Checks CMath's conversion between impedance and admittance and its number formatting, whose
 * prefixes and scale depend on Settings.Default.DefaultZ0.
 */
using Xunit;

namespace Smith_Chart.Tests
{
    public class CMathTests
    {
        [Fact]
        public void AdmittanceConversionsGiveTheImpedanceBack()
        {
            // G = R/(R²+X²) = 60/10000 = 0.006 and B = −X/(R²+X²) = −0.008. R_ and X_ must invert
            // them exactly.
            Assert.Equal(0.006, CMath.G_(60, 80), 10);
            Assert.Equal(-0.008, CMath.B_(60, 80), 10);
            Assert.Equal(60, CMath.R_(CMath.G_(60, 80), CMath.B_(60, 80)), 10);
            Assert.Equal(80, CMath.X_(CMath.G_(60, 80), CMath.B_(60, 80)), 10);
        }

        [Fact]
        public void NumbersFormatWithPrefixesAndUnitBands()
        {
            Settings.Default.DefaultZ0 = 50;
            Assert.Equal("2.4GHz", CMath.FloatToString(2.4e9, 1, "Hz"));
            Assert.Equal("50.0Ω", CMath.FloatToString(50, 1, "Ω"));
            Assert.Equal("4.0m", CMath.FloatToString(0.004, 1, ""));
            Assert.Equal("10k", CMath.FloatToString(10000, 0, ""));
            Assert.Equal("0V", CMath.FloatToString(0, 2, "V"));
            Assert.Equal("30.00", CMath.FormatToStringCurrentPoint(30, 2, "Ω"));
            // 0.02 S is shown as 20.00, which is the value in thousandths.
            Assert.Equal("20.00", CMath.FormatToStringCurrentPointSiemens(0.02, 2, ""));
            Assert.Equal("20.0m", CMath.FormatToStringLabelsSmithChart(20, 1, "m"));

            // At Z0 = 1000 the same call shows 1500 as "1.50", so the setting decides the scale.
            // The setting is put back to 50 for the other tests.
            Settings.Default.DefaultZ0 = 1000;
            Assert.Equal("1.50", CMath.FormatToStringCurrentPoint(1500, 2, "Ω"));
            Settings.Default.DefaultZ0 = 50;
        }
    }
}
