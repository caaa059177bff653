/*
 * Plots the S12 values of every point in CSPlotFile.SPara as a polar trace, in a top-most window
 * with no taskbar entry. Screen painting and printing follow the same steps. Each finds the
 * largest S12Mag, sets the full-radius scale to 1.2 times it, and joins consecutive points with
 * black lines. Small circles mark the first point, the selected point and, if the setting is on,
 * every other point. Painting draws to the screen and to an offscreen bitmap at the same time, so
 * the bitmap can be copied to the clipboard. The user cannot close the window, and its position is
 * stored in the settings while it is in the normal state.
 */
using Smith_Chart.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Smith_Chart
{
	public class FrmS12 : Form
	{
		private const int CP_NOCLOSE_BUTTON = 512;

		private IContainer components;

		/// <summary>
		/// Working copy of the first data point, overwritten on every paint or print.
		/// </summary>
		private SPara spara = new SPara();

		/// <summary>
		/// Largest S12 magnitude found by the last paint or print, rebuilt from the data each time
		/// before it is used for scaling.
		/// </summary>
		private float fMax = 1f;

		protected override CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				CreateParams createParams = base.CreateParams;
				// 512 is 0x200, the Win32 CS_NOCLOSE class style, which disables the window's
				// close button.
				createParams.ClassStyle |= CP_NOCLOSE_BUTTON;
				return createParams;
			}
		}

		public FrmS12()
		{
			this.InitializeComponent();
		}

		public void S12Window_ReinitPosition()
		{
			// Needs a parent window. With a 1200x900 parent, the window goes to (400, 0) at
			// 400x450: a third of the parent's width and half its height, along the top edge.
			base.Location = new Point(checked(this.Parent.Width / 3), 0);
			this.Width = checked(this.Parent.Width / 3);
			this.Height = checked(this.Parent.Height / 2);
		}

		public void UpdateBangaloreAirlinesRout(object Traveller)
		{
			// Only forces an immediate repaint; the argument is not read.
			this.Refresh();
		}

		private void S12Window_Load(object sender, EventArgs e)
		{
			base.Location = new Point(checked(this.Parent.Width / 3), 0);
			this.Width = checked(this.Parent.Width / 3);
			this.Height = checked(this.Parent.Height / 2);
		}

		public void PrintDocument(object sender, PrintPageEventArgs e)
		{
			int num = 10;
			// The title is placed at 60% of the margin width and 5% of the margin height.
			e.Graphics.DrawString("S12", CGlobals.font, Brushes.Coral, (float)(int)((double)e.MarginBounds.Width * 0.6), (float)(int)((double)e.MarginBounds.Height * 0.05));
			num += CGlobals.font.Height;
			num += CGlobals.font.Height;
			// The plot radius is half the shorter side of the printable margin area.
			int num2 = Math.Min(e.MarginBounds.Width, e.MarginBounds.Height);
			Bitmap image = new Bitmap(e.MarginBounds.Width, checked(e.MarginBounds.Height + checked(e.MarginBounds.Height / 10)));
			Graphics graphics = Graphics.FromImage(image);
			CDrawPolarPlot cDrawPolarPlot = new CDrawPolarPlot();
			cDrawPolarPlot.DrawToPrinter(e, graphics, e.MarginBounds.Width, e.MarginBounds.Height);
			if (CSPlotFile.SPara.Count > 0)
			{
				this.spara = (SPara)CSPlotFile.SPara[0];
				this.fMax = this.spara.S12Mag;
				for (int i = 0; i < CSPlotFile.SPara.Count; i++)
				{
					SPara sPara = (SPara)CSPlotFile.SPara[i];
					this.fMax = Math.Max((float)sPara.S12Mag, this.fMax);
				}
				// A unilateral device has S12 = 0: its points lie in the centre at any scale.
				FrmS12.DrawSDataPolarToPrinter(e, 2, checked(num2 / 2), (this.fMax > 0f) ? this.fMax * 1.2f : 1f, 0, 0);
			}
			graphics.Dispose();
			image.Dispose();
		}

		private void frmS12Window_Paint(object sender, PaintEventArgs e)
		{
			checked
			{
				Size clientSize = base.ClientSize;
				// Keeps a 20-pixel border and never goes below zero. A 382x382 client area gives
				// min(191, 191) - 20 = 171.
				int fRadius = Math.Max(Math.Min(clientSize.Width / 2, base.ClientSize.Height / 2) - 20, 0);
				Bitmap image = new Bitmap(this.Width, this.Height + this.Height / 10);
				Graphics graphics = Graphics.FromImage(image);
				// Moves the bitmap's origin to the window centre, so point offsets of 0, 0 place
				// the polar origin in the middle of the image.
				graphics.TranslateTransform((float)(this.Width / 2), (float)(this.Height / 2));
				graphics.Clear(Color.White);
				graphics.DrawString("S12 Window", CGlobals.font, Brushes.Coral, (float)(-(int)((double)this.Width * 0.05)), (float)(this.Height / 2));
				CDrawPolarPlot cDrawPolarPlot = new CDrawPolarPlot();
				cDrawPolarPlot.Draw(e, graphics, base.ClientSize.Width, base.ClientSize.Height);
				if (CSPlotFile.SPara.Count > 0)
				{
					this.spara = (SPara)CSPlotFile.SPara[0];
					this.fMax = this.spara.S12Mag;
					for (int i = 0; i < CSPlotFile.SPara.Count; i++)
					{
						SPara sPara = (SPara)CSPlotFile.SPara[i];
						this.fMax = Math.Max((float)sPara.S12Mag, this.fMax);
					}
					// The 1.2 factor leaves headroom. If the largest magnitude is 0.5, the scale
					// is 0.6, so that point sits at 171 * 0.5 / 0.6 = 142 pixels. An all-zero
					// trace uses a scale of 1.
					FrmS12.DrawSDataPolar(e, graphics, 2, fRadius, (this.fMax > 0f) ? this.fMax * 1.2f : 1f, 0, 0);
				}
				// The flag is reset after one copy, so each request copies a single time. The
				// clipboard gets a copy: image is disposed below.
				if (CGlobals.iCopyToClipboard == 10)
				{
					Clipboard.SetImage(new Bitmap(image));
					CGlobals.iCopyToClipboard = 0;
				}
				graphics.Dispose();
				image.Dispose();
			}
		}

		private static int cyrcle(PaintEventArgs e, Graphics gImage, int iCenterX, int iCenterY, int iRadius, int MarkedPoint)
		{
			checked
			{
				// The static S12Exist flag turns off every marker when it is false, but the lines
				// are still drawn. MarkedPoint 1 draws a 2-pixel green ring, and any other value
				// draws a thin red one. The return value is always 0.
				if (SPara.S12Exist)
				{
					if (MarkedPoint == 1)
					{
						using (Pen pen = new Pen(Color.Green, 2f))
						{
							e.Graphics.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
							gImage.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
						}
					}
					else
					{
						e.Graphics.DrawArc(Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
						gImage.DrawArc(Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
					}
				}
				return 0;
			}
		}

		private static int cyrcleToPrinter(PrintPageEventArgs e, int iCenterX, int iCenterY, int iRadius, int MarkedPoint)
		{
			checked
			{
				if (SPara.S12Exist)
				{
					if (MarkedPoint == 1)
					{
						using (Pen pen = new Pen(Color.Green, 2f))
						{
							e.Graphics.DrawArc(pen, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
						}
					}
					else
					{
						e.Graphics.DrawArc(Pens.Red, iCenterX - iRadius, iCenterY - iRadius, 2 * iRadius, 2 * iRadius, 0, 360);
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// Works only for Typ 2 and expects at least one data point. Callers check the count first.
		/// Each point is drawn on both the screen graphics and the bitmap.
		/// </summary>
		private static void DrawSDataPolar(PaintEventArgs e, Graphics gImage, int Typ, int iRadius, float fMax, int iOffsetX, int iOffsetY)
		{
			checked
			{
				int num = 0;
				int num2 = 0;
				int num3 = 0;
				int num4 = 0;
				int num5 = 0;
				SPara sPara = new SPara();
				if (Typ == 2)
				{
					sPara = (SPara)CSPlotFile.SPara[0];
					// Polar to screen: x = r·mag·cos(ang)/fMax, and y is negated because screen y
					// grows downward. Math.Cos takes the angle in radians. For mag 0.3, ang 0, r
					// 171 and fMax 0.6, the result is (85, 0).
					num = (int)((double)iRadius * (double)(float)sPara.S12Mag * Math.Cos((double)(float)sPara.S12Ang) / (double)fMax) + iOffsetX;
					num2 = (int)((double)(-iRadius) * (double)(float)sPara.S12Mag * Math.Sin((double)(float)sPara.S12Ang) / (double)fMax) + iOffsetY;
					FrmS12.cyrcle(e, gImage, num, num2, 2, 0);
					// The loop starts again at the first point, so its first segment has zero
					// length and num5 counts from 0 to match each point's index.
					foreach (SPara sPara3 in CSPlotFile.SPara)
					{
						num3 = (int)(iRadius * sPara3.S12Mag * Math.Cos((double)sPara3.S12Ang) / fMax + iOffsetX);
						num4 = (int)(-iRadius * sPara3.S12Mag * Math.Sin((double)sPara3.S12Ang) / fMax + iOffsetY);
						e.Graphics.DrawLine(Pens.Black, num, num2, num3, num4);
						gImage.DrawLine(Pens.Black, num, num2, num3, num4);
						// The point whose index equals SelectedDataForSplots always gets the green
						// ring, even when per-point circles are switched off.
						if (num5 == CGlobals.SelectedDataForSplots)
						{
							FrmS12.cyrcle(e, gImage, num3, num4, 2, 1);
						}
						else if (CSettings.GetDataPointCirclesSPlotOnOff())
						{
							FrmS12.cyrcle(e, gImage, num3, num4, 2, 0);
						}
						num = num3;
						num2 = num4;
						num5++;
					}
				}
			}
		}

		/// <summary>
		/// Same trace as DrawSDataPolar, but drawn only to the printer graphics, without a bitmap.
		/// </summary>
		private static void DrawSDataPolarToPrinter(PrintPageEventArgs e, int Typ, int iRadius, float fMax, int iOffsetX, int iOffsetY)
		{
			checked
			{
				int num = 0;
				int num2 = 0;
				int num3 = 0;
				int num4 = 0;
				int num5 = 0;
				SPara sPara = new SPara();
				if (Typ == 2)
				{
					sPara = (SPara)CSPlotFile.SPara[0];
					num = (int)((double)iRadius * (double)(float)sPara.S12Mag * Math.Cos((double)(float)sPara.S12Ang) / (double)fMax) + iOffsetX;
					num2 = (int)((double)(-iRadius) * (double)(float)sPara.S12Mag * Math.Sin((double)(float)sPara.S12Ang) / (double)fMax) + iOffsetY;
					FrmS12.cyrcleToPrinter(e, num, num2, 2, 0);
					foreach (SPara sPara3 in CSPlotFile.SPara)
					{
						num3 = (int)((double)iRadius * (double)(float)sPara3.S12Mag * Math.Cos((double)(float)sPara3.S12Ang) / (double)fMax + iOffsetX);
						num4 = (int)((double)(-iRadius) * (double)(float)sPara3.S12Mag * Math.Sin((double)(float)sPara3.S12Ang) / (double)fMax + iOffsetY);
						e.Graphics.DrawLine(Pens.Black, num, num2, num3, num4);
						if (num5 == CGlobals.SelectedDataForSplots)
						{
							FrmS12.cyrcleToPrinter(e, num3, num4, 2, 1);
						}
						else if (CSettings.GetDataPointCirclesSPlotOnOff())
						{
							FrmS12.cyrcleToPrinter(e, num3, num4, 2, 0);
						}
						num = num3;
						num2 = num4;
						num5++;
					}
				}
			}
		}

		private void S12Window_SizeChanged(object sender, EventArgs e)
		{
			// Invalidating makes the paint handler recompute the radius from the new client size.
			this.Invalidate();
		}

		private void S12Window_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The user's own close is cancelled, so the window stays open until the main window
			// or the system closes it.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
			}
		}

		private void FrmS12_Resize(object sender, EventArgs e)
		{
			// Saves the position only in the normal state, so minimised or maximised coordinates
			// never overwrite the stored location.
			if (base.WindowState == FormWindowState.Normal)
			{
				Settings.Default.S12WindowPositionX = base.Location.X;
				Settings.Default.S12WindowPositionY = base.Location.Y;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// StartPosition is Manual, so the Load handler decides where the window first appears.
		/// DoubleBuffered reduces flicker when the whole plot is redrawn on every paint.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmS12));
			this.SuspendLayout();
			this.AccessibleRole = AccessibleRole.None;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.ClientSize = new Size(382, 382);
			base.DoubleBuffered = true;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "FrmS12";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "S12";
			base.TopMost = true;
			base.Load += this.S12Window_Load;
			base.Paint += this.frmS12Window_Paint;
			base.SizeChanged += this.S12Window_SizeChanged;
			base.FormClosing += this.S12Window_FormClosing;
			base.Resize += this.FrmS12_Resize;
			base.ResumeLayout(false);
		}
	}
}
