/*
 * Holds the values of one constant noise figure circle, with visibility and highlight switches;
 * marked serializable, and Visible starts out true.
 */
using System;

namespace Smith_Chart
{
    /// <summary>
    /// One constant noise figure circle.
    /// </summary>
    [Serializable()]
    public class CNoise
    {
        public double NF;
        public double NFmin;
        public double RNFminRe;
        public double RNFminIm;
        public double Rnoise;
        public int Normalized;
        public int ManualCyrcle;
        public double F;
        public int FreqUnit;
        public bool Visible = true;
        public bool Highlight;
    }
}
