/*
 * Draws the Smith chart window. On each paint the chart is rendered into bitmaps, and the Q, VSWR,
 * stability, gain and noise circles and the design's elements and datapoints are drawn over it.
 * The result is copied to the window and, when CGlobals asks for it, to the clipboard.
 * PrintDocument draws the same layers onto a printer page, switched by CGlobals.PrinterArray.
 * Every step maps impedances or Γ values to pixels through SC.Radius, with y flipped because
 * screen y grows downward, and mouse moves are mapped back into impedances for
 * SetParameterValueCallback.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Smith_Chart
{
    /// <summary>
    /// The Smith chart window of the Smith chart mode.
    /// </summary>
    public class FrmSmithChart : Form
    {
        /// <summary>
        /// Dispose disposes this only when it isn't null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Its Radius is read everywhere below as the pixel length of |Γ| = 1.
        /// </summary>
        private CSmithChart SC = new CSmithChart();

        /// <summary>
        /// Receives the impedance under the cursor; FormMain points it at the cursor window.
        /// </summary>
        public SetParameterValueDelegate SetParameterValueCallback;

        public FrmSmithChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Repaints once the caller is done: the circles overview raises its event before it
        /// changes a circle.
        /// </summary>
        public void UpdateBangaloreAirlinesRout(object Traveller)
        {
            // Invalidate only queues a paint, so FrmSmithChart_Paint runs after control returns to
            // the message loop.
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.Name = "FrmSmithChart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Smith Chart";
            this.Load += new System.EventHandler(this.FrmSmithChart_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmSmithChart_Paint);
            this.Resize += new System.EventHandler(this.FrmSmithChart_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FrmSmithChart_MouseMove);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Fills the client area of the main window above the overviews (its top three quarters).
        /// </summary>
        private void FrmSmithChart_Load(object sender, EventArgs e)
        {
            // Parent must already be set when Load runs, because its ClientSize is read. A parent
            // client area of 800 × 600 gives the chart 800 × 450.
            this.Location = new Point(0, 0);
            this.Width = this.Parent.ClientSize.Width;
            this.Height = this.Parent.ClientSize.Height * 3 / 4;
        }

        private void FrmSmithChart_Resize(object sender, EventArgs e)
        {
            // Paint derives the chart size from ClientSize, so every resize needs a full repaint.
            this.Invalidate();
        }

        /// <summary>
        /// Prints the chart; CGlobals.PrinterArray slot 12 switches the labels.
        /// </summary>
        public void PrintDocument(object sender, PrintPageEventArgs e)
        {
            // The chart side is the shorter margin side less 60. Margins of 650 × 900 give 590.
            int maxLength = Math.Min(e.MarginBounds.Width, e.MarginBounds.Height) - 60;
            Bitmap bBitmap1 = new Bitmap(e.MarginBounds.Width, e.MarginBounds.Height);
            Graphics gImage = Graphics.FromImage(bBitmap1);
            e.Graphics.DrawString("Smith Chart", CGlobals.font, Brushes.Coral, (int)(e.MarginBounds.Width * 0.6), (int)(e.MarginBounds.Height * 0.05));
            SC.DrawToPrinter(e, gImage, maxLength, maxLength, 0, e.MarginBounds.Width, e.MarginBounds.Height, CGlobals.PrinterArray[12] == 1);
            int[] slots = CGlobals.PrinterArray;
            // Slots 6 to 12 switch elements, Q, VSWR, stability, gain, noise and labels, in the
            // order of the parameters they feed.
            DrawCircles(e.Graphics, slots[7] == 1, slots[8] == 1, slots[9] == 1, slots[10] == 1, slots[11] == 1, slots[12] == 1);
            DrawDesign(e.Graphics, slots[6] == 1, slots[12] == 1);
            gImage.Dispose();
            bBitmap1.Dispose();
        }

        /// <summary>
        /// The chart point of an impedance, relative to the chart centre: Γ = (Z/Z0 − 1)/(Z/Z0 + 1), y up.
        /// </summary>
        private PointF ChartPoint(double R, double X)
        {
            // Normalises by CElement.Z0. For example, R = 100 and X = 0 with Z0 = 50 give z = 2
            // and Γ = 1/3, which is drawn at (Radius/3, 0).
            CComplex z = new CComplex(R / CElement.Z0, X / CElement.Z0);
            CComplex gamma = CComplex.CSub(z, 1) / CComplex.CAdd(z, 1);
            // The point is relative to the chart centre, so the Graphics must already be
            // translated there, as gImage is in Paint.
            return new PointF((float)(gamma.x * SC.Radius), (float)(-gamma.y * SC.Radius));
        }

        /// <summary>
        /// Draws the elements as lines from their begin to their end impedance, then the
        /// datapoints with their labels; the start datapoint is filled.
        /// </summary>
        private void DrawDesign(Graphics g, bool bElements, bool bLabels)
        {
            if (bElements)
            {
                Pen elementPen = new Pen(CColors.ElementLines, CLineWidth.ElementLines);
                foreach (CElement element in CArrayList.Components)
                {
                    // Each element becomes one straight segment from its begin impedance to its
                    // end impedance.
                    g.DrawLine(elementPen, ChartPoint(element.Rbegin, element.Xbegin), ChartPoint(element.Rend, element.Xend));
                }
            }
            Pen datapointPen = new Pen(CColors.ZPlane, CLineWidth.Datapoints);
            for (int i = 0; i < CArrayList.Datapoint.Count; i++)
            {
                CDatapoint datapoint = (CDatapoint)CArrayList.Datapoint[i];
                PointF point = ChartPoint(datapoint.R, datapoint.X);
                // When the setting is on, each datapoint after the first is joined to the one
                // before it, in list order.
                if (CSettings.GetConnectDatapoints() && (i > 0))
                {
                    CDatapoint previous = (CDatapoint)CArrayList.Datapoint[i - 1];
                    g.DrawLine(datapointPen, ChartPoint(previous.R, previous.X), point);
                }
                if (i == CDatapoint.StartDP)
                {
                    // Filled before the outline is drawn, so the outline stays on top. The −4
                    // offsets centre the 8 px circle on the point.
                    g.FillEllipse(Brushes.Blue, point.X - 4, point.Y - 4, 8, 8);
                }
                g.DrawEllipse(datapointPen, point.X - 4, point.Y - 4, 8, 8);
                // An IsRealDP of 1 marks a DP and any other value a TP. Each kind has its own
                // label switch, and bLabels must be set as well. The shown number is IndexOfDP +
                // 1, so index 0 reads "DP 1".
                bool bReal = (datapoint.IsRealDP == 1);
                if (bLabels && (bReal ? CSettings.GetDPLabels() : CSettings.GetTPLabels()))
                {
                    g.DrawString(string.Format(bReal ? "DP {0}" : "TP {0}", datapoint.IndexOfDP + 1), CGlobals.font, Brushes.Black, point.X + 5, point.Y + 5);
                }
            }
        }

        /// <summary>
        /// Draws a circle given in the Γ plane, with its label when there is one.
        /// </summary>
        private void DrawGammaCircle(Graphics g, Pen pen, CComplex circleCenter, double radius, string label)
        {
            // Scales Γ to pixels. A centre of (0, 0.5) and a radius of 0.5 with Radius 200 give
            // the box (−100, −200, 200, 200).
            float x = (float)(circleCenter.x * SC.Radius);
            float y = (float)(-circleCenter.y * SC.Radius);
            float r = (float)(radius * SC.Radius);
            g.DrawEllipse(pen, x - r, y - r, 2 * r, 2 * r);
            if (label != null)
            {
                // The label sits at the top of the circle, in the pen's colour.
                g.DrawString(label, CGlobals.font, new SolidBrush(pen.Color), x, y - r);
            }
        }

        /// <summary>
        /// Draws the Q arcs and VSWR circles, then each visible stability, gain and noise circle,
        /// highlighted ones with a wider pen; all inside the outer circle unless the chart is expanded.
        /// </summary>
        private void DrawCircles(Graphics g, bool bQ, bool bVSWR, bool bStability, bool bGain, bool bNoise, bool bLabels)
        {
            System.Drawing.Drawing2D.GraphicsPath outerCircle = new System.Drawing.Drawing2D.GraphicsPath();
            outerCircle.AddEllipse(-SC.Radius, -SC.Radius, 2 * SC.Radius, 2 * SC.Radius);
            // Intersect keeps any clip the Graphics already has and narrows it to the unit circle.
            g.SetClip(outerCircle, System.Drawing.Drawing2D.CombineMode.Intersect);
            double value;
            foreach (string q in CArrayList.Q)
            {
                // Entries that aren't positive numbers are skipped. A constant-Q contour is a pair
                // of circles centred at (0, ±1/Q) with radius √(1 + 1/Q²), both passing through Γ
                // = ±1. For Q = 1 this gives centres (0, ±1) and radius √2 ≈ 1.414, and the clip
                // keeps only the arcs inside the chart.
                if (bQ && double.TryParse(q, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) && (value > 0))
                {
                    Pen pen = new Pen(Color.DarkGreen, CLineWidth.QEllipses);
                    DrawGammaCircle(g, pen, new CComplex(0, 1 / value), Math.Sqrt(1 + 1 / (value * value)), null);
                    DrawGammaCircle(g, pen, new CComplex(0, -1 / value), Math.Sqrt(1 + 1 / (value * value)), null);
                }
            }
            foreach (string vswr in CArrayList.VSWR)
            {
                // Uses |Γ| = (VSWR − 1)/(VSWR + 1). A VSWR of 3 gives a circle of radius 0.5 about
                // the centre, and a VSWR of 1 gives radius 0.
                if (bVSWR && double.TryParse(vswr, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) && (value >= 1))
                {
                    DrawGammaCircle(g, new Pen(Color.DarkOrange, CLineWidth.VSWRCircles), new CComplex(0, 0), (value - 1) / (value + 1), null);
                }
            }
            // The Q and VSWR circles are always clipped. Only the stability, gain and noise
            // circles may extend past the outer circle, and only when the chart is expanded.
            if (CSettings.GetSmithChartExpanded())
            {
                g.ResetClip();
            }
            CComplex circleCenter;
            double radius;
            // The flag is part of the loop condition, so a cleared flag skips the whole list. A
            // circle is drawn only when it is visible and FrmCircles.StabilityCircle returns true.
            // Highlighted circles get twice the pen width, and labels count from 1: S1, S2 and so
            // on.
            for (int i = 0; bStability && (i < CArrayList.Stability.Count); i++)
            {
                Stability stability = (Stability)CArrayList.Stability[i];
                if (stability.Visible && FrmCircles.StabilityCircle(stability, out circleCenter, out radius))
                {
                    DrawGammaCircle(g, new Pen(Color.Red, CLineWidth.StabilityCircles * (stability.Highlight ? 2 : 1)), circleCenter, radius, (bLabels && CSettings.GetCirclesLabels()) ? "S" + (i + 1) : null);
                }
            }
            // Follows the same pattern as the stability loop, labelled G1, G2 and so on.
            for (int i = 0; bGain && (i < CArrayList.Gain.Count); i++)
            {
                Gain gain = (Gain)CArrayList.Gain[i];
                if (gain.Visible && FrmCircles.GainCircle(gain, out circleCenter, out radius))
                {
                    DrawGammaCircle(g, new Pen(Color.Blue, CLineWidth.GainCircles * (gain.Highlight ? 2 : 1)), circleCenter, radius, (bLabels && CSettings.GetCirclesLabels()) ? "G" + (i + 1) : null);
                }
            }
            // Follows the same pattern again, labelled N1, N2 and so on.
            for (int i = 0; bNoise && (i < CArrayList.Noise.Count); i++)
            {
                CNoise noise = (CNoise)CArrayList.Noise[i];
                if (noise.Visible && FrmCircles.NoiseCircle(noise, out circleCenter, out radius))
                {
                    DrawGammaCircle(g, new Pen(Color.Purple, CLineWidth.NoiseCircles * (noise.Highlight ? 2 : 1)), circleCenter, radius, (bLabels && CSettings.GetCirclesLabels()) ? "N" + (i + 1) : null);
                }
            }
            // Clears the clip so that DrawDesign, which follows in both Paint and PrintDocument,
            // isn't cut to the chart.
            g.ResetClip();
        }

        /// <summary>
        /// Sends the impedance under the cursor; outside the chart nothing is sent.
        /// </summary>
        private void FrmSmithChart_MouseMove(object sender, MouseEventArgs e)
        {
            // A Radius of zero would cause a division by zero below.
            if ((SetParameterValueCallback == null) || (SC.Radius <= 0))
            {
                return;
            }
            // Divides the pixel offset from the client centre by Radius and flips y. In a 600 ×
            // 600 client with Radius 270, the point (435, 300) gives Γ = (0.5, 0).
            CComplex gamma = new CComplex((double)(e.X - ClientSize.Width / 2) / SC.Radius, -(double)(e.Y - ClientSize.Height / 2) / SC.Radius);
            double reflex = CComplex.cabs(gamma);
            if (reflex > 1)
            {
                return;
            }
            // Computes z = Z0·(1 + Γ)/(1 − Γ). Γ = 0.5 gives a normalised z of 3, which is 150 Ω
            // at Z0 = 50.
            CComplex z = CComplex.CMul(CComplex.CAdd(1, gamma) / CComplex.CSub(1, gamma), CElement.Z0);
            // Passes R, X, the admittance parts from CMath, the angle of Γ in degrees from Atan2
            // (from −180 to 180), and |Γ|.
            SetParameterValueCallback(z.x, z.y, CMath.G_(z.x, z.y), CMath.B_(z.x, z.y), Math.Atan2(gamma.y, gamma.x) * 180 / Math.PI, reflex);
        }

        private void FrmSmithChart_Paint(object sender, PaintEventArgs e)
        {
            // Leaves a 60 px margin around the chart, as PrintDocument does.
            int maxLength = Math.Min(ClientSize.Width, ClientSize.Height) - 60;

            // The chart is drawn on a bitmap first: under Mono a window's clip region can't be
            // cut with the zoomed outer circle once that circle is larger than the screen.
            Bitmap bScreen = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            Graphics gScreen = Graphics.FromImage(bScreen);
            gScreen.Clear(this.BackColor);
            PaintEventArgs screen = new PaintEventArgs(gScreen, this.ClientRectangle);

            // Bitmap throws on a zero width or height, which a minimised window can have, so both
            // sizes are at least 1.
            Bitmap bBitmap1 = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            Graphics gImage = Graphics.FromImage(bBitmap1);
            gImage.Clear(Color.White);
            // Moves the origin to the client centre, because ChartPoint and DrawGammaCircle work
            // relative to it.
            gImage.TranslateTransform(ClientSize.Width / 2, ClientSize.Height / 2);

            SC.Draw(screen, gImage, maxLength, maxLength, 0, ClientSize.Width, ClientSize.Height, CSettings.GetZPlaneOnOff(), CSettings.GetYPlaneOnOff(), CSettings.GetLabeling());
            DrawCircles(gScreen, true, true, true, true, true, true);
            DrawCircles(gImage, true, true, true, true, true, true);
            DrawDesign(gScreen, true, true);
            DrawDesign(gImage, true, true);

            e.Graphics.DrawImage(bScreen, 0, 0);
            if (CGlobals.iCopyToClipboard == (int)CGlobals.CopyToClipboard.ScSmithChart)
            {
                // A copy: bScreen is disposed below.
                Clipboard.SetImage(new Bitmap(bScreen));
                // Resetting the flag means only this one paint copies; later repaints leave the
                // clipboard alone.
                CGlobals.iCopyToClipboard = (int)CGlobals.CopyToClipboard.Nothing;
            }
            // Each Graphics is disposed before its bitmap.
            gScreen.Dispose();
            bScreen.Dispose();
            gImage.Dispose();
            bBitmap1.Dispose();
        }
    }
}
