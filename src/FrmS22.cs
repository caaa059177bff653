namespace Smith_Chart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    /// <summary>
    /// S22 Window class.
    /// </summary>
    public class FrmS22 : Form
    {
        /// <summary>
        /// no close button window title from MSDN example.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 512;

        /// <summary>
        /// IDisposable object.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// S parameter object.
        /// </summary>
        private SPara spara = new SPara();

        /// <summary>
        /// Smith Chart object.
        /// </summary>
        private CSmithChart SC = new CSmithChart();

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmS22"/> class.
        /// </summary>
        public FrmS22()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Redraws the window.
        /// </summary>
        /// <param name="Traveller">not used</param>
        public void UpdateBangaloreAirlinesRout(object Traveller)
        {
            // Refresh repaints at once; the argument is ignored.
            this.Refresh();
        }
        
        /// <summary>
        /// S22 Paint
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">paint event</param>
        private void S22_Paint(object sender, PaintEventArgs e)
        {
            int iWindowSize;
            // The extra tenth of height leaves room for the caption drawn at Height/2 below the
            // centred origin. For example, Height 400 gives a 440 px bitmap with the caption at y
            // = 400.
            Bitmap MapString = new Bitmap(this.Width, this.Height + (this.Height / 10));
            Graphics gString = Graphics.FromImage(MapString);

            // With the origin at the window centre, points drawn with zero offsets land on the
            // chart centre.
            gString.TranslateTransform(this.Width / 2, this.Height / 2);
            gString.Clear(Color.White);
            gString.DrawString("S22 Window", CGlobals.font, Brushes.Coral, (float)-(int)(this.Width * 0.05), this.Height / 2);

            // The chart diameter is the smaller client side less a 60 px margin. For example,
            // client 382 x 382 gives 322 px and a radius of 161.
            iWindowSize = Math.Min(ClientSize.Width, ClientSize.Height);
            iWindowSize -= 60;
            SC.Draw(e, gString, iWindowSize, iWindowSize, 22, this.ClientSize.Width, this.ClientSize.Height, CSettings.GetSPlotZPlaneOnOff(), CSettings.GetSPlotYPlaneOnOff(), CSettings.GetLabelingSPLOT());
            if (CSPlotFile.SPara.Count > 0)
            {
                this.DrawSDataSmith(e, gString, 8, iWindowSize / 2, 0, 0);
            }

            // Copying happens after all drawing, so the bitmap holds the finished chart. Resetting
            // the flag to 0 means a request puts the image on the clipboard once, on the next
            // paint only. The clipboard gets a copy: MapString is disposed below.
            if (CGlobals.iCopyToClipboard == 12)
            {
                Clipboard.SetImage(new Bitmap(MapString));
                CGlobals.iCopyToClipboard = 0;
            }
            gString.Dispose();
            MapString.Dispose();
        }

        protected override CreateParams CreateParams
        {
             [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
             get
             {
                 CreateParams CP = base.CreateParams;
                 // OR-ing 512 (0x200, the Win32 CS_NOCLOSE class style) into the class style
                 // disables the close button in the title bar.
                 CP.ClassStyle = CP.ClassStyle | CP_NOCLOSE_BUTTON;
                 return CP;
             }
        }

        /// <summary>
        /// S22 print document.
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">print page event</param>
        public void PrintDocument(object sender, PrintPageEventArgs e)
        {
            int iWindowSize;
            e.Graphics.DrawString("S22", CGlobals.font, Brushes.Coral, (float)(int)(e.MarginBounds.Width * 0.6), (float)(int)(e.MarginBounds.Height * 0.05));
            // The extra height is 10 px plus two font heights. For example, a 13 px font gives 36,
            // which is added to the height passed to the printer drawing.
            int iHeight = 10;
            iHeight += CGlobals.font.Height;
            iHeight += CGlobals.font.Height;

            // The same 60 px margin is taken off the smaller side of the printable area.
            iWindowSize = Math.Min(e.MarginBounds.Width, e.MarginBounds.Height);
            Bitmap MapString = new Bitmap(e.MarginBounds.Width, e.MarginBounds.Height + (e.MarginBounds.Height / 10));
            Graphics gString = Graphics.FromImage(MapString);
            iWindowSize -= 60;
            SC.DrawToPrinter(e, gString, iWindowSize, iWindowSize, 22, e.MarginBounds.Width, e.MarginBounds.Height + iHeight, CSettings.GetLabelingSPLOT());
            if (CSPlotFile.SPara.Count > 0)
            {
                this.DrawSDataSmithToPrinter(e, gString, 8, iWindowSize / 2, 0, 0);
            }
            gString.Dispose();
            MapString.Dispose();
        }

        /// <summary>
        /// Drawing a round point.
        /// </summary>
        /// <param name="e">paint event</param>
        /// <param name="gImage">image for bitmap output</param>
        /// <param name="iCenterX">center pixel in X</param>
        /// <param name="iCenterY">center pixel in Y</param>
        /// <param name="iRadius">radius in pixel</param>
        /// <param name="MarkedPoint">marked point</param>
        /// <returns>integer - function return is not used</returns>
        private static int cyrcle(PaintEventArgs e, Graphics gImage, int iCenterX, int iCenterY, int iRadius, int MarkedPoint)
        {
            // Nothing is drawn unless S22 data exists.
            if (SPara.S22Exist)
            {
                // A marked point gets a green 2 px ring; any other value gives a thin red ring.
                if (MarkedPoint == 1)
                {
                    using (Pen pen = new Pen(Color.Green, 2))
                    {
                        e.Graphics.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
                        gImage.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
                    }
                }
                else
                {
                    e.Graphics.DrawArc(System.Drawing.Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
                    gImage.DrawArc(System.Drawing.Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
                }
            }

            return 0;
        }

        /// <summary>
        /// Drawing a round point to printer.
        /// </summary>
        /// <param name="e">paint event</param>
        /// <param name="iCenterX">center pixel in X</param>
        /// <param name="iCenterY">center pixel in Y</param>
        /// <param name="iRadius">radius in pixel</param>
        /// <param name="MarkedPoint">marked point</param>
        /// <returns>integer - function return is not used</returns>
        private static int cyrcleToPrinter(PrintPageEventArgs e, int iCenterX, int iCenterY, int iRadius, int MarkedPoint)
        {
            if (SPara.S22Exist)
            {
                if (MarkedPoint == 1)
                {
                    using (Pen pen = new Pen(Color.Green, 2))
                    {
                        e.Graphics.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
                    }
                }
                else
                {
                    e.Graphics.DrawArc(System.Drawing.Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
                }
            }

            return 0;
        }

        /// <summary>
        /// Draw Sdata in Smith Chart
        /// </summary>
        /// <param name="e">paint event</param>
        /// <param name="gImage">image for bitmap output</param>
        /// <param name="Typ">S11 or S22</param>
        /// <param name="iRadius">radius in pixel</param>
        /// <param name="iOffsetX">X-offset in pixel</param>
        /// <param name="iOffsetY">Y-offset in pixel</param>
        public void DrawSDataSmith(PaintEventArgs e, Graphics gImage, int Typ, int iRadius, int iOffsetX, int iOffsetY)
        {
            int iX1;
            int iY1;
            int iX2;
            int iY2;
            int d = 0;
            if (Typ == 8)
            {
                // The first entry is the starting point, so at least one entry must exist. Callers
                // check the count before calling.
                this.spara = (SPara)CSPlotFile.SPara[0];
                // The reflection coefficient maps to pixels as x = r*Re and y = -r*Im, because
                // screen y grows downward. With r = 161, S22 = 0.5 - j0.25 gives (80, 40) after
                // truncation.
                iX1 = (int)((iRadius * (float)this.spara.S22Real) + iOffsetX);
                iY1 = (int)(-iRadius * (float)this.spara.S22Imag + iOffsetY);
                cyrcle(e, gImage, iX1, iY1, 2, 0);
                if (CSPlotFile.SPara.Count > 0)
                {
                    // Each point is joined by a line to the previous one. d is the zero-based
                    // index compared with the selected data index.
                    for (int i = 1; i <= CSPlotFile.SPara.Count; i++)
                    {
                        SPara calcS = (SPara)CSPlotFile.SPara[i - 1];
                        iX2 = (int)(iRadius * calcS.S22Real + iOffsetX);
                        iY2 = (int)(-iRadius * calcS.S22Imag + iOffsetY);
                        e.Graphics.DrawLine(System.Drawing.Pens.Black, iX1, iY1, iX2, iY2);
                        gImage.DrawLine(System.Drawing.Pens.Black, iX1, iY1, iX2, iY2);
                        // The selected point is always highlighted, even when data point circles
                        // are switched off.
                        if (d == CGlobals.SelectedDataForSplots)
                        {
                            cyrcle(e, gImage, iX2, iY2, 2, 1);
                        }
                        else if (CSettings.GetDataPointCirclesSPlotOnOff())
                        {
                            cyrcle(e, gImage, iX2, iY2, 2, 0);
                        }

                        iX1 = iX2;
                        iY1 = iY2;
                        d++;
                    }
                }
            }
        }
        
        /// <summary>
        /// Draw Sdata in Smith Chart
        /// </summary>
        /// <param name="e">paint event</param>
        /// <param name="gImage">image for bitmap output</param>
        /// <param name="Typ">S11 or S22</param>
        /// <param name="iRadius">radius in pixel</param>
        /// <param name="iOffsetX">X-offset in pixel</param>
        /// <param name="iOffsetY">Y-offset in pixel</param>
        public void DrawSDataSmithToPrinter(PrintPageEventArgs e, Graphics gImage, int Typ, int iRadius, int iOffsetX, int iOffsetY)
        {
            int iX1;
            int iY1;
            int iX2;
            int iY2;
            int d = 0;
            if (Typ == 8)
            {
                this.spara = (SPara)CSPlotFile.SPara[0];
                iX1 = (int)((iRadius * (float)this.spara.S22Real) + iOffsetX);
                iY1 = (int)(-iRadius * (float)this.spara.S22Imag + iOffsetY);
                cyrcleToPrinter(e, iX1, iY1, 2, 0);
                if (CSPlotFile.SPara.Count > 0)
                {
                    for (int i = 1; i <= CSPlotFile.SPara.Count; i++)
                    {
                        SPara calcS = (SPara)CSPlotFile.SPara[i - 1];
                        iX2 = (int)((iRadius * (float)calcS.S22Real) + iOffsetX);
                        iY2 = (int)(-iRadius * (float)calcS.S22Imag + iOffsetY);
                        e.Graphics.DrawLine(System.Drawing.Pens.Black, iX1, iY1, iX2, iY2);
                        gImage.DrawLine(System.Drawing.Pens.Black, iX1, iY1, iX2, iY2);
                        if (d == CGlobals.SelectedDataForSplots)
                        {
                            cyrcleToPrinter(e, iX2, iY2, 2, 1);
                        }
                        else if (CSettings.GetDataPointCirclesSPlotOnOff())
                        {
                            cyrcleToPrinter(e, iX2, iY2, 2, 0);
                        }

                        iX1 = iX2;
                        iY1 = iY2;
                        d++;
                    }
                }
            }
        }

        /// <summary>
        /// S11/S22 window reinitialize position.
        /// </summary>
        public void S22WindowReinitPosition()
        {
            // This places the window a third of the parent width across and half its height down,
            // sized one third by one half. For example, a 1200 x 800 parent gives (400, 400) and
            // 400 x 400. Parent must be set before this runs.
            this.Location = new System.Drawing.Point(this.Parent.Width / 3, this.Parent.Height / 2);
            this.Width = this.Parent.Width / 3;
            this.Height = this.Parent.Height / 2;
        }

        /// <summary>
        /// Default loader of window.
        /// </summary>
        /// <param name="sender">setting object</param>
        /// <param name="e">event</param>
        private void S22Window_Load(object sender, EventArgs e)
        {
            // Uses the same layout as S22WindowReinitPosition, so Parent must already be set when
            // the form loads.
            this.Location = new System.Drawing.Point(this.Parent.Width / 3, this.Parent.Height / 2);
            this.Width = this.Parent.Width / 3;
            this.Height = this.Parent.Height / 2;
        }

        /// <summary>
        /// Window redraw.
        /// </summary>
        /// <param name="sender">setting object</param>
        /// <param name="e">event</param>
        private void S22Window_SizeChanged(object sender, EventArgs e)
        {
            // A size change invalidates the whole window, so the chart is redrawn at the new
            // scale.
            this.Invalidate();
        }

        /// <summary>
        /// Closing event.
        /// </summary>
        /// <param name="sender">setting object</param>
        /// <param name="e">Closing Event Arguments</param>
        private void S22Window_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user's own close is cancelled, so the window stays open until the main window
            // or the system closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
        }

        private void FrmS22_Resize(object sender, EventArgs e)
        {
            // The position is stored only in the Normal state, so minimized or maximized
            // coordinates never overwrite it.
            if (WindowState == FormWindowState.Normal)
            {
                Settings.Default.S22WindowPositionX = this.Location.X;
                Settings.Default.S22WindowPositionY = this.Location.Y;
            }
        }

        /// <summary>
        /// Dispose resources.
        /// </summary>
        /// <param name="disposing">disposing boolean</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initilize component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmS22));
            this.SuspendLayout();

            // accessability settings
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;

            // 
            // FrmS22
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(382, 382);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(20, 20);
            this.Name = "FrmS22";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "S22";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.S22Window_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.S22_Paint);
            this.SizeChanged += new System.EventHandler(this.S22Window_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S22Window_FormClosing);
            this.Resize += new System.EventHandler(this.FrmS22_Resize);
            this.ResumeLayout(false);
        }
    }
}
