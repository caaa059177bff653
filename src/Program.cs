using System;
using System.Windows.Forms;

namespace Smith_Chart
{
    static class Program
    {
        /// <summary>
        /// The entry point: checks the licence, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            CGlobalFunctions.CheckLicence();
            Application.Run(new FormMain());
        }
    }
}
