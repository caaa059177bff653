using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Smith_Chart
{
    //***********************************************************************
    //                      Main  Class 
    //***********************************************************************
    public partial class CSmithChart
    {
        private int iRadius1;
        private int iMiddleX;
        private int iMiddleY;
        private int Width;
        private int Height;

        /// <summary>
        /// Public parameterless constructor with an empty body; it adds no setup of its own.
        /// </summary>
        public CSmithChart()
        {
        }

        /// <summary>
        /// Radius of the outer circle as last drawn, zoom included.
        /// </summary>
        public int Radius
        {
            get { return iRadius1; }
        }

        /// <summary>
        /// Draws a circle around cx, cy on the screen and on the image.
        /// </summary>
        public void cyrcle(PaintEventArgs e, Graphics gImage, Pen pen, int cx, int cy, int r)
        {
            if (r == 0)
            {
                r = 1;
            }
            e.Graphics.DrawArc(pen, cx - r, cy - r, 2 * r, 2 * r, 0, 360);
            gImage.DrawArc(pen, cx - r, cy - r, 2 * r, 2 * r, 0, 360);
        }

        /// <summary>
        /// Draws a circle around cx, cy on the page.
        /// </summary>
        public void cyrcleToPrinter(PrintPageEventArgs e, Pen pen, int cx, int cy, int r)
        {
            if (r == 0)
            {
                r = 1;
            }
            e.Graphics.DrawArc(pen, cx - r, cy - r, 2 * r, 2 * r, 0, 360);
        }
    }
}
