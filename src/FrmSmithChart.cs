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
        private System.ComponentModel.Container components = null;

        private CSmithChart SC = new CSmithChart();

        public FrmSmithChart()
        {
            InitializeComponent();
        }

        public void UpdateBangaloreAirlinesRout(object Traveller)
        {
            this.Refresh();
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
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Fills the client area of the main window.
        /// </summary>
        private void FrmSmithChart_Load(object sender, EventArgs e)
        {
            this.Location = new Point(0, 0);
            this.Width = this.Parent.ClientSize.Width;
            this.Height = this.Parent.ClientSize.Height;
        }

        private void FrmSmithChart_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Prints the chart; CGlobals.PrinterArray slot 12 switches the labels.
        /// </summary>
        public void PrintDocument(object sender, PrintPageEventArgs e)
        {
            int maxLength = Math.Min(e.MarginBounds.Width, e.MarginBounds.Height) - 60;
            Bitmap bBitmap1 = new Bitmap(e.MarginBounds.Width, e.MarginBounds.Height);
            Graphics gImage = Graphics.FromImage(bBitmap1);
            e.Graphics.DrawString("Smith Chart", CGlobals.font, Brushes.Coral, (int)(e.MarginBounds.Width * 0.6), (int)(e.MarginBounds.Height * 0.05));
            SC.DrawToPrinter(e, gImage, maxLength, maxLength, 0, e.MarginBounds.Width, e.MarginBounds.Height, CGlobals.PrinterArray[12] == 1);
            gImage.Dispose();
            bBitmap1.Dispose();
        }

        private void FrmSmithChart_Paint(object sender, PaintEventArgs e)
        {
            int maxLength = Math.Min(ClientSize.Width, ClientSize.Height) - 60;

            // The chart is drawn on a bitmap first: under Mono a window's clip region can't be
            // cut with the zoomed outer circle once that circle is larger than the screen.
            Bitmap bScreen = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            Graphics gScreen = Graphics.FromImage(bScreen);
            gScreen.Clear(this.BackColor);
            PaintEventArgs screen = new PaintEventArgs(gScreen, this.ClientRectangle);

            Bitmap bBitmap1 = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            Graphics gImage = Graphics.FromImage(bBitmap1);
            gImage.Clear(Color.White);
            gImage.TranslateTransform(ClientSize.Width / 2, ClientSize.Height / 2);

            SC.Draw(screen, gImage, maxLength, maxLength, 0, ClientSize.Width, ClientSize.Height, CSettings.GetZPlaneOnOff(), CSettings.GetYPlaneOnOff(), CSettings.GetLabeling());

            e.Graphics.DrawImage(bScreen, 0, 0);
            if (CGlobals.iCopyToClipboard == (int)CGlobals.CopyToClipboard.ScSmithChart)
            {
                Clipboard.SetImage(bScreen);
                CGlobals.iCopyToClipboard = (int)CGlobals.CopyToClipboard.Nothing;
            }
            gScreen.Dispose();
            bScreen.Dispose();
            gImage.Dispose();
            bBitmap1.Dispose();
        }
    }
}
