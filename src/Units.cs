using System.Collections;
using System.Collections.Generic;

namespace Smith_Chart
{
    /// <summary>
    /// Static holder for the unit name lists. The lists are shared by every caller and are filled
    /// anew on each call.
    /// </summary>
    public static class Units
    {
        private static ArrayList frequency = new ArrayList();
        private static ArrayList induktivitaet = new ArrayList();
        private static ArrayList kapazitaet = new ArrayList();
        private static ArrayList widerstand = new ArrayList();
        private static ArrayList laenge = new ArrayList();

        /// <summary>
        /// Each call fills the same shared list with the four names and returns that list, so a
        /// second call still yields four entries.
        /// </summary>
        public static ArrayList Frequency()
        {
            frequency.Clear();
            frequency.Add("GHz");
            frequency.Add("MHz");
            frequency.Add("KHz");
            frequency.Add("Hz");
            return frequency;
        }
        public static ArrayList Induktivitaet()
        {
            induktivitaet.Clear();
            induktivitaet.Add("H");
            induktivitaet.Add("mH");
            induktivitaet.Add("uH");
            induktivitaet.Add("nH");
            induktivitaet.Add("pH");
            induktivitaet.Add("fH");
            return induktivitaet;
        }
        public static ArrayList Kapazitaet()
        {
            kapazitaet.Clear();
            kapazitaet.Add("F");
            kapazitaet.Add("mF");
            kapazitaet.Add("uF");
            kapazitaet.Add("nF");
            kapazitaet.Add("pF");
            kapazitaet.Add("fF");
            return kapazitaet;
        }
        public static ArrayList Widerstand()
        {
            widerstand.Clear();
            widerstand.Add("Ohm");
            widerstand.Add("kOhm");
            widerstand.Add("MOhm");
            return widerstand;
        }
        /// <summary>
        /// Lambda is the only entry here that is not a fixed physical length.
        /// </summary>
        public static ArrayList Laenge()
        {
            laenge.Clear();
            laenge.Add("m");
            laenge.Add("mm");
            laenge.Add("um");
            laenge.Add("inch");
            laenge.Add("mil");
            laenge.Add("feet");
            laenge.Add("Lambda");
            return laenge;
        }
        /// <summary>
        /// The key is the power of ten for the unit, so 6 maps to MHz and means a factor of 1e6 to
        /// Hz.
        /// </summary>
        public static Dictionary<int, string> FrequencyUnits = new Dictionary<int, string> { { 0, "Hz" }, { 3, "kHz" }, { 6, "MHz" }, { 9, "GHz" } };
    }
}
