namespace Smith_Chart
{
    /// <summary>
    /// Reads S-parameter files into CSPlotFile.
    /// </summary>
    public class CFile
    {
        public static bool bSPlotFileOpen;
        public static bool bSmithChartFileOpen;
    }
}
