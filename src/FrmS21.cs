  using System;
  using System.Drawing;
  using System.Drawing.Printing;
  using System.Windows.Forms;

  namespace Smith_Chart
  {
    public partial class FrmS21 : Form
    {
      private const int CP_NOCLOSE_BUTTON = 0x200;   // This prevents the button from being dispalyed
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Stays 1.0 until data is loaded.
      /// </summary>
      private float fMax = 1.0f;
      private SPara spara = new SPara();
      private Bitmap bmp = new Bitmap(2, 2);

      /// <summary>
      /// Constructor
      /// </summary>
      public FrmS21()
      {
        InitializeComponent();
      }//FrmS21() Constructor Ends here
      //-----------------------------------------------------------

      #region S21Window

      /// <summary>
      /// Redraw the window on a data update
      /// </summary>
      /// <param name="Traveller"></param>
      public void UpdateBangaloreAirlinesRout(object Traveller)
      {
        // Refresh repaints at once, unlike the Invalidate on resize. The argument is not used.
        Refresh();
      }//UpdateBangaloreAirlinesRout(object Traveller) Ends here
      //------------------------------------------------------------

      /// <summary>
      /// Reinit S21Window to initial Position
      /// </summary>
      public void S21Window_ReinitPosition()
      {
        // Requires Parent to be set. Places the window in the lower left of the parent at a third
        // of its width and half its height. A parent of 1200 by 800 gives a 400 by 400 window at
        // (0, 400).
        Location = new Point(0, Parent.Height / 2);
        Width = Parent.Width / 3;
        Height = Parent.Height / 2;
      }//Reinit S21Window_Position() Ends here
      //------------------------------------------------------------
      #endregion

      #region Overide Default Handlers
      // Handle the Close Button
      protected override CreateParams CreateParams
      {
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        get
        {
          CreateParams myCreateParams = base.CreateParams;
          // Adding this class style removes the window's close box. Closes from other sources are
          // still cancelled in FormClosing.
          myCreateParams.ClassStyle = myCreateParams.ClassStyle | CP_NOCLOSE_BUTTON;
          return myCreateParams;
        }
      }
      #endregion

      #region Event Handler
      /// <summary>
      /// Load the Form, Set up the Location and Size
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void S21Window_Load(object sender, EventArgs e)
      {
        // Same layout as S21Window_ReinitPosition, so this also requires Parent to be set.
        Location = new Point(0, Parent.Height / 2);
        Width = Parent.Width / 3;
        Height = Parent.Height / 2;
      }//Form_Load() Ends here
      //----------------------------------------------------------------

      /// <summary>
      /// Print-Document Routine: Prints the maximum Picture to the printer
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      public void PrintDocument(object sender, PrintPageEventArgs e)
      {
        int comment_wid = 10;
        // The title sits 60% across and 5% down the margin area.
        e.Graphics.DrawString("S21", CGlobals.font, Brushes.Coral, (int)(e.MarginBounds.Width * 0.6), (int)(e.MarginBounds.Height * 0.05));
        comment_wid += CGlobals.font.Height;
        comment_wid += CGlobals.font.Height;

        Rectangle mySpace = e.MarginBounds;
        Bitmap PrintBitmap = new Bitmap(mySpace.Width, e.MarginBounds.Height + e.MarginBounds.Height / 10);
        Graphics PrintGraphics = Graphics.FromImage(PrintBitmap);
        Rectangle myBound = e.MarginBounds;
        // The radius passed on is half the smaller margin side, so the plot fits both page
        // dimensions.
        int iSize = Math.Min(myBound.Width, e.MarginBounds.Height);

        CDrawPolarPlot myPolarPlot = new CDrawPolarPlot();
        myPolarPlot.DrawToPrinter(e, PrintGraphics, e.MarginBounds.Width, e.MarginBounds.Height);

        // Collect all S21 Data values to Diagram
        if (CSPlotFile.SPara.Count > 0)
        {
          // The maximum starts from the first entry and covers every entry, so it is found again
          // on each paint or print and never carries over from older data.
          spara = (SPara)CSPlotFile.SPara[0];
          fMax = spara.S21Mag;
          for (int n = 0; n < CSPlotFile.SPara.Count; n++)
          {
            SPara myPara = (SPara)CSPlotFile.SPara[n];
            fMax = Math.Max((float)myPara.S21Mag, fMax);
          }//for 
          DrawSDataPolarToPrinter(e, PrintGraphics, 4, (int)iSize / 2, fMax * 1.2f, 0, 0);
        }
        PrintGraphics.Dispose();
        PrintBitmap.Dispose();
      }//myS21Window_PrintDocument() Ends here
      //------------------------------------------------------------

      /// <summary>
      /// Paint the S21 Window
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void frmS21Window_Paint(object sender, PaintEventArgs e)
      {
        // Half the smaller client side, less a 20 pixel margin, clamped at zero. A 382 by 382
        // client gives 191 - 20 = 171.
        int iSize = Math.Max((int)Math.Min(ClientSize.Width / 2, ClientSize.Height / 2) - 20, 0);
        // The bitmap is a tenth taller than the window, which leaves room for the caption drawn
        // Height / 2 below the translated centre. A window height of 420 gives a bitmap height of
        // 462, with the caption at y = 420. The last paint's bitmap is released first.
        bmp.Dispose();
        bmp = new Bitmap(Width, Height + Height / 10);
        Graphics myGraphics = Graphics.FromImage(bmp);
        myGraphics.TranslateTransform(Width / 2, Height / 2);
        myGraphics.Clear(Color.White);
        myGraphics.DrawString("S21 Window", CGlobals.font, Brushes.Coral, -(int)(Width * 0.05), (int)Height / 2);

        CDrawPolarPlot myPolarPlot = new CDrawPolarPlot();
        myPolarPlot.Draw(e, myGraphics, ClientSize.Width, ClientSize.Height);
        // Collect all S21 Data values to Diagram
        if (CSPlotFile.SPara.Count > 0)
        {
          spara = (SPara)CSPlotFile.SPara[0];
          fMax = spara.S21Mag;
          for (int n = 0; n < CSPlotFile.SPara.Count; n++)
          {
            SPara myPara = (SPara)CSPlotFile.SPara[n];
            fMax = Math.Max((float)myPara.S21Mag, fMax);
          }//for 
          // Dividing by 1.2 times the largest magnitude puts the outermost point at about 83% of
          // the radius. With iSize 171 and fMax 0.5, a point of magnitude 0.5 lands 171 * 0.5 /
          // 0.6 = 142 pixels from the centre.
          DrawSDataPolar(e, myGraphics, 4, iSize, fMax * 1.2f, 0, 0);
        }

        // The copy runs only after all drawing into bmp has finished. Resetting the flag to 0
        // means one request gives one copy, not one copy on every repaint. The clipboard gets a
        // copy: bmp is released at the next paint.
        if (CGlobals.iCopyToClipboard == 11)
        {
          Clipboard.SetImage(new Bitmap(bmp));
          CGlobals.iCopyToClipboard = 0;
        }//if
        myGraphics.Dispose();
      }//frmS21Window_Paint() Ends here
      //-----------------------------------------------------------

      #region Draw Plot Area on Screen and Creat Bitmap for Viewing
      /// <summary>
      /// This sub draws a data point circle on the screen and the bitmap
      /// </summary>
      /// <param name="e"></param>
      /// <param name="gImage"></param>
      /// <param name="iCenterX"></param>
      /// <param name="iCenterY"></param>
      /// <param name="iRadius"></param>
      /// <param name="MarkedPoint"></param>
      /// <returns></returns>
      private int cyrcle(PaintEventArgs e, Graphics gImage, int iCenterX, int iCenterY, int iRadius, int MarkedPoint)
      {
        // Nothing is drawn unless S21 data exists. The return value is always 0.
        if (SPara.S21Exist)
        {
          if (MarkedPoint == 1)
          {
            using (Pen pen = new Pen(Color.Green, 2))
            {
              e.Graphics.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
              gImage.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
            }
          }//if
          else
          {
            e.Graphics.DrawArc(Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
            gImage.DrawArc(Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
          }//else
        }//if
        return 0;
      }//Cyrcle Method Ends here
      //-----------------------------------------------------------

      /// <summary>
      /// This sub draws a data point circle to the printer
      /// </summary>
      /// <param name="e"></param>
      /// <param name="iCenterX"></param>
      /// <param name="iCenterY"></param>
      /// <param name="iRadius"></param>
      /// <param name="MarkedPoint"></param>
      /// <returns></returns>
      private static int cyrcleToPrinter(PrintPageEventArgs e, int iCenterX, int iCenterY, int iRadius, int MarkedPoint)
      {
        if (SPara.S21Exist)
        {
          if (MarkedPoint == 1)
          {
            using (Pen pen = new Pen(Color.Green, 2))
            {
              e.Graphics.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
            }
          }//if
          else
          {
            e.Graphics.DrawArc(Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
          }//else
        }//if
        return 0;
      }//Cyrcle Method Ends here
      //-----------------------------------------------------------

      /// <summary>
      /// This sub draws the S21 polar plot called by paint event
      /// </summary>
      /// <param name="e"></param>
      /// <param name="gImage"></param>
      /// <param name="Typ"></param>
      /// <param name="iRadius"></param>
      private void DrawSDataPolar(PaintEventArgs e, Graphics gImage, int Typ, int iRadius, float fMax, int iOffsetX, int iOffsetY)
      {
        int CalX, CalY; //My Point
        int CalXnext, CalYnext; //The next Point
        int i = 0;

        SPara spara = new SPara();
        if (Typ == 4)
        {
          // Index 0 must exist. Both callers check that Count > 0 before calling.
          spara = (SPara)CSPlotFile.SPara[0];
          // Math.Cos and Math.Sin take radians, so S21Ang is used as radians. Y is negated because
          // screen Y grows downward while positive angles turn counter-clockwise.
          CalX = (int)(iRadius * spara.S21Mag * Math.Cos(spara.S21Ang) / fMax) + iOffsetX;
          CalY = (int)(-iRadius * spara.S21Mag * Math.Sin(spara.S21Ang) / fMax) + iOffsetY;

          cyrcle(e, gImage, CalX, CalY, 2, 0);
          for (int n = 0; n < CSPlotFile.SPara.Count; n++)
          {
            SPara myPara = (SPara)CSPlotFile.SPara[n];
            CalXnext = (int)(iRadius * myPara.S21Mag * Math.Cos(myPara.S21Ang) / fMax + iOffsetX);
            CalYnext = (int)(-iRadius * myPara.S21Mag * Math.Sin(myPara.S21Ang) / fMax + iOffsetY);

            e.Graphics.DrawLine(Pens.Black, CalX, CalY, CalXnext, CalYnext);
            gImage.DrawLine(Pens.Black, CalX, CalY, CalXnext, CalYnext);

            // i rises with n, so it matches the index held in SelectedDataForSplots. The selected
            // point is always ringed in green. Other points get red rings only when the data point
            // circle setting is on.
            if (i == CGlobals.SelectedDataForSplots)
            {
              cyrcle(e, gImage, CalXnext, CalYnext, 2, 1);
            }//if
            else
            {
              if (CSettings.GetDataPointCirclesSPlotOnOff() == true)
              {
                cyrcle(e, gImage, CalXnext, CalYnext, 2, 0);
              }//if
            }//else

            CalX = CalXnext;
            CalY = CalYnext;
            i++;
          }//for
        }//if
      }//DrawSDataPolar() Ends here
      //-----------------------------------------------------------

      /// <summary>
      /// This sub draws the S21 polar plot to the printer
      /// </summary>
      /// <param name="e"></param>
      /// <param name="gImage"></param>
      /// <param name="Typ"></param>
      /// <param name="iRadius"></param>
      private void DrawSDataPolarToPrinter(PrintPageEventArgs e, Graphics gImage, int Typ, int iRadius, float fMax, int iOffsetX, int iOffsetY)
      {
        int CalX, CalY; //My Point
        int CalXnext, CalYnext; //The next Point
        int i = 0;

        SPara spara = new SPara();
        if (Typ == 4)
        {
          spara = (SPara)CSPlotFile.SPara[0];
          CalX = (int)(iRadius * spara.S21Mag * Math.Cos(spara.S21Ang) / fMax) + iOffsetX;
          CalY = (int)(-iRadius * spara.S21Mag * Math.Sin(spara.S21Ang) / fMax) + iOffsetY;

          cyrcleToPrinter(e, CalX, CalY, 2, 0);
          for (int n = 0; n < CSPlotFile.SPara.Count; n++)
          {
            SPara myPara = (SPara)CSPlotFile.SPara[n];
            CalXnext = (int)(iRadius * myPara.S21Mag * Math.Cos(myPara.S21Ang) / fMax + iOffsetX);
            CalYnext = (int)(-iRadius * myPara.S21Mag * Math.Sin(myPara.S21Ang) / fMax + iOffsetY);

            e.Graphics.DrawLine(Pens.Black, CalX, CalY, CalXnext, CalYnext);
            gImage.DrawLine(Pens.Black, CalX, CalY, CalXnext, CalYnext);

            if (i == CGlobals.SelectedDataForSplots)
            {
              cyrcleToPrinter(e, CalXnext, CalYnext, 2, 1);
            }//if
            else
            {
              if (CSettings.GetDataPointCirclesSPlotOnOff() == true)
              {
                cyrcleToPrinter(e, CalXnext, CalYnext, 2, 0);
              }//if
            }//else

            CalX = CalXnext;
            CalY = CalYnext;
            i++;
          }//for
        }//if
      }//DrawSDataPolarToPrinter() Ends here
      //-----------------------------------------------------------
      #endregion

      /// <summary>
      /// Redraw the window when its size changes
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void S21Window_SizeChanged(object sender, EventArgs e)
      {
        Invalidate();
      }//S21Window_SizeChanged() Ends here
      //-----------------------------------------------------------

      /// <summary>
      /// Keep the window open unless the application exits
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void S21Window_FormClosing(object sender, FormClosingEventArgs e)
      {
        // A user closing the window is cancelled, so the form stays alive until the main window
        // or the system closes it.
        if (e.CloseReason == CloseReason.UserClosing)
        {
          e.Cancel = true;
        }//if
      }//S21Window_FormClosing() Ends here
      //-----------------------------------------------------------

      /// <summary>
      /// Store the window position in the settings
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void FrmS21_Resize(object sender, EventArgs e)
      {
        // Only the location is stored, and only in the Normal state, so positions while minimized
        // or maximized are never saved.
        if (WindowState == FormWindowState.Normal)
        {
          Settings.Default.S21WindowPositionX = Location.X;
          Settings.Default.S21WindowPositionY = Location.Y;
        }//if
      }//FrmS21_Resize() Ends here
      //-----------------------------------------------------------
      #endregion
    }//Class FrmS21 Ends here
  }//Namespace Ends here
