using System;

namespace Smith_Chart
{
    /// <summary>
    /// Kind of a circuit element; the values are the Typ a CElement stores.
    /// </summary>
    public enum EIdentElement
    {
        IdentSeriesLC = 2,
        IdentParallelSeriesL = 3,
        IdentSeriesLR = 4,
        IdentParallelLC = 5,
        IdentSeriesR_ = 6,
        IdentParallelC = 7,
        IdentLine = 8,
        IdentShort = 9,
        IdentSeriesParallelLRC = 12,
        IdentParallelSeriesLRC = 13,
        IdentParallelR_ = 20,
        IdentParallelShort = 30
    }

    /// <summary>
    /// The element that is being added, and the impedance it starts from.
    /// </summary>
    public static class CActualPart
    {
        public static int ActualElement;
        public static float BeginR;
        public static float BeginX;
    }

    /// <summary>
    /// One circuit element: its kind, its values and the impedances at its begin and end.
    /// </summary>
    [Serializable()]
    public class CElement
    {
        public int Typ;
        public double Rbegin;
        public double Xbegin;
        public double Rend;
        public double Xend;
        public double Value;
        public double LineImp;
        public double RValueRLC;
        public double LValueRLC;
        public double CValueRLC;

        public static int NrOfElements;

        /// <summary>
        /// The reference impedance, kept in the settings.
        /// </summary>
        public static double Z0
        {
            get { return Settings.Default.DefaultZ0; }
        }
    }
}
