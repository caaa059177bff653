using System;

namespace Smith_Chart
{
    /// <summary>
    /// Conversions between impedance and admittance, and the number formats of the labels.
    /// </summary>
    public static class CMath
    {
        private static readonly string[] Prefixes = { "f", "p", "n", "u", "m", "", "k", "M", "G", "T" };

        /// <summary>
        /// Conductance of R + jX.
        /// </summary>
        public static double G_(double R, double X)
        {
            return R / (R * R + X * X);
        }

        /// <summary>
        /// Susceptance of R + jX.
        /// </summary>
        public static double B_(double R, double X)
        {
            return -X / (R * R + X * X);
        }

        /// <summary>
        /// Resistance of G + jB.
        /// </summary>
        public static double R_(double G, double B)
        {
            return G / (G * G + B * B);
        }

        /// <summary>
        /// Reactance of G + jB.
        /// </summary>
        public static double X_(double G, double B)
        {
            return -B / (G * G + B * B);
        }

        /// <summary>
        /// The value with an SI prefix chosen from its size, e.g. 2.4e9 Hz gives "2.4GHz".
        /// </summary>
        public static string FloatToString(double value, int decimals, string unit)
        {
            if (value == 0)
            {
                return "0" + unit;
            }
            int exponent = (int)Math.Floor(Math.Log10(Math.Abs(value)) / 3);
            exponent = Math.Max(-5, Math.Min(4, exponent));
            return (value / Math.Pow(1000, exponent)).ToString("F" + decimals) + Prefixes[exponent + 5] + unit;
        }

        /// <summary>
        /// An impedance for the labels and the cursor: in kΩ when the reference impedance is 500 Ω or more.
        /// </summary>
        public static string FormatToStringCurrentPoint(double value, int decimals, string unit)
        {
            if (Settings.Default.DefaultZ0 >= 500)
            {
                value = value / 1000;
            }
            return value.ToString("F" + decimals);
        }

        /// <summary>
        /// An admittance for the labels and the cursor: in S, mS or uS as the reference impedance asks.
        /// </summary>
        public static string FormatToStringCurrentPointSiemens(double value, int decimals, string unit)
        {
            if (Settings.Default.DefaultZ0 >= 10000)
            {
                value = value * 1e6;
            }
            else if (Settings.Default.DefaultZ0 >= 20)
            {
                value = value * 1e3;
            }
            return value.ToString("F" + decimals);
        }

        /// <summary>
        /// A label of the chart: the value, then the unit prefix that the caller gives.
        /// </summary>
        public static string FormatToStringLabelsSmithChart(double value, int decimals, string unit)
        {
            return value.ToString("F" + decimals) + unit;
        }
    }
}
