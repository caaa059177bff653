/*
 * Draws a Smith chart grid onto two surfaces at once: the paint event's Graphics and a second
 * Graphics, gImage, with every line, arc, fill and string issued to both. Draw sizes the outer
 * circle from X and the zoom factor and stores that geometry on the instance. It draws the real
 * axis and the outer circle, then, when each is switched on, the Z family of circles and arcs and
 * the mirrored Y family, each followed by its labels. The outer circle path also serves as the
 * clip for arcs unless the expanded setting is on. Label text, font and placement depend on
 * iWindow and on the DefaultZ0 range.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace Smith_Chart
{
    /// <summary>
    /// This class draws the basic of the smith chart
    /// </summary>
    public partial class CSmithChart

        { 
        
        
        /// <summary>
        /// This method geneartes a smith chart
        /// </summary>
        public void Draw(System.Windows.Forms.PaintEventArgs e, System.Drawing.Graphics gImage, int X, int Y, int iWindow, int iOffsetX, int iOffsetY, bool ZPlaneOnOff, bool YPlaneOnOff, bool bLabeling)
        {
            // Holds the font's line height for the Y-plane labels. It is assigned only inside
            // those label branches, right after each new font is created, and it centres or nudges
            // the label rectangle vertically.
            int iZoomLabels; // sets the size off all lables

            // Below, iOffsetX and iOffsetY act as the size of the paint area, not as offsets. Half
            // of each sets the translation of the paint surface, and the smaller of the two,
            // divided by 80 or 70, sets every label font size. For an area of 800 by 600 the
            // centre lands at (400, 300) and the main-window font is 600 / 80 = 7 points.
            int iSizeBackupX = iOffsetX; // to save the real size
            int iSizeBackupY = iOffsetY;

            // After this point every "+ iOffsetX" and "iOffsetY +" in the label rectangles adds
            // zero, so all label coordinates are relative to the chart centre set by the
            // translation. Only the backups keep the caller's values.
            iOffsetX = 0; iOffsetY = 0; // Set print zoom to 1

            System.Drawing.Font drawFont; // defining a font

            // Layout width passed to the MeasureString calls that take one. Text wider than 200 is
            // measured as wrapped to that width, so the measured height grows instead of the
            // width. The two lower Y-plane label measurements omit it and measure without a limit.
            int k = 200;

            SizeF labelSize;
            // Reused for every label: each branch overwrites it with a fresh measurement, then
            // widens it by a fixed padding before the rectangle or shift is built from it.
            labelSize = new SizeF();                      // defining a size

            // d_x and d_y are reused by all four arc loops. d_y is the chart radius (Radius in the
            // Z loops, iRadius1 in the Y loops) and d_x is the radius of the current arc, that
            // radius divided by the grid value; for example 200 / 0.5 = 400.
            double d_x; // save a middle point
            double d_y; // save a other middle point

            // Rebuilt for each boxed label. It serves both as the white backing area and as the
            // layout box for DrawString, which wraps and clips text to it, so a label longer than
            // the padded width is cut at the right edge.
            Rectangle rect;

            rect = new Rectangle();

            // Integer division, so an X of 801 gives 400. iMiddleX and iMiddleY are stored on the
            // instance; inside Draw only iMiddleX is read, as the unzoomed radius.
            iMiddleX = X / 2; // determine where the x middle is
            iMiddleY = Y / 2; // determin where the y middle is

            int y1 = 0; // for align the text we get focus point

            // The chart radius comes from the width alone and Y is not taken into account; only
            // the zoom factor below scales it.
            iRadius1 = iMiddleX; // get the radius

            // Width and Height are instance members set from the raw X and Y, independent of the
            // zoom factor.
            Width = X; // get witdh
            Height = Y; // get height

            // The cast truncates toward zero: X = 800 with a zoom factor of 0.9 gives 400 * 0.9 =
            // 360. A zoom factor of 0, or an X below 2, gives 0. The test that follows then skips
            // the whole chart, including the translation of the paint surface.
            iRadius1 = (int)(iRadius1 * CGlobals.fZoomfactor); // include the zoom factor
            
            // only draw when the radius is bigger then 0
            if ((iRadius1 > 0))
            {
                // used for calculating the correcte values label values
                double[] gamma = new double[6] { 0.2, 0.5, 1, 2, 4, 10 };

                // gamma only for Z plane
                double[] gammaz = new double[6] { 0.2, 0.5, 1, 2, 4, 10 };

                // gamma only for Y plane
                double[] gammay = new double[6] { 0.2, 0.5, 1, 2, 4, 10 };
              

                // Moves the origin of the paint surface to the centre of the area. All following
                // coordinates are measured from the chart centre, with y growing downward. Only
                // e.Graphics is translated; gImage gets the same centre-relative coordinates under
                // whatever transform it already carries. The translation stays on e.Graphics after
                // Draw returns.
                e.Graphics.TranslateTransform(iSizeBackupX / 2, iSizeBackupY / 2);

                // line to feed the tdr for more detail see help
                e.Graphics.DrawLine(Pens.Red, -iRadius1, 0, iRadius1, 0);
                // The horizontal diameter from -iRadius1 to +iRadius1 through the centre. It is
                // drawn before any circle, so every later circle and arc paints over it where they
                // meet.
                gImage.DrawLine(Pens.Red, -iRadius1, 0, iRadius1, 0);

                // gp1 holds the outer circle and is reused by the four arc loops as their clip
                // region, so it must exist before those loops run.
                GraphicsPath gp1 = new GraphicsPath();

                // if no radius (cuz zo the time you wanna get smith chart image) , use 1
                if (iRadius1 == 0)
                {
                    iRadius1 = 1;
                }

                // add the outer arc 
                gp1.AddArc(-iRadius1, -iRadius1, iRadius1 + iRadius1, iRadius1 + iRadius1, 0f, 360.0f);

                // draw the outer arc
                e.Graphics.DrawPath(new Pen(CColors.Gamma1Circle, CLineWidth.Gamma1Circle), gp1);

                // draw the outer arc in the image
                gImage.DrawPath(Pens.Black, gp1);
                
                #region Z and Y radius
                // Each grid value r (0.2, 0.5, 1, 2, 4, 10) gives a circle centred on the axis at
                // iRadius1 * r / (r + 1) with radius iRadius1 / (r + 1). Centre plus radius is
                // always iRadius1, so every circle passes through the right end of the axis. With
                // iRadius1 = 200 and r = 1, the centre is 100 and the radius is 100.
                if (ZPlaneOnOff)
                {
                    // draw the Z plane ; see pic 4.6 smith chart manual (get zoom) !; 
                    for (int i = 0; i < 6; i++)

                    {
                        // get the clear path
                        if (i == 2 && iWindow == 0)
                        {
                            // For r = 1 on the main window (iWindow 0), the circle is handed to
                            // cyrcle with the reference colour and a doubled line width instead of
                            // being drawn inline. The centre x, a centre y of 0 and the radius are
                            // computed exactly as in the else branch.
                            cyrcle(e, gImage, new Pen(CColors.ReferenceZCircle, 2 * CLineWidth.ReferenceZCircle), Convert.ToInt32(iRadius1 * gammaz[i] / (gammaz[i] + 1)), 0, Convert.ToInt32(iRadius1 / (gammaz[i] + 1)));
                        }
                        else
                        {
                            // draw
                            e.Graphics.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), Convert.ToInt32(iRadius1 * gammaz[i] / (gammaz[i] + 1)) - Convert.ToInt32(iRadius1 / (gammaz[i] + 1)),
                                             -Convert.ToInt32(iRadius1 / (gammaz[i] + 1)), 2 * Convert.ToInt32(iRadius1 / (gammaz[i] + 1)) + 1, 2 * Convert.ToInt32(iRadius1 / (gammaz[i] + 1)) + 1, 0, 360);
                            // The bounding box's left edge is centre minus radius and its top is
                            // minus the radius, each rounded separately with Convert.ToInt32,
                            // which rounds halves to even. With iRadius1 = 200 and r = 0.5, the
                            // centre 66.67 becomes 67 and the radius 133.33 becomes 133. That
                            // gives the box (-66, -133, 267, 267), including the extra 1 added to
                            // width and height.
                            gImage.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), Convert.ToInt32(iRadius1 * gammaz[i] / (gammaz[i] + 1)) - Convert.ToInt32(iRadius1 / (gammaz[i] + 1)),
                                            -Convert.ToInt32(iRadius1 / (gammaz[i] + 1)), 2 * Convert.ToInt32(iRadius1 / (gammaz[i] + 1)) + 1, 2 * Convert.ToInt32(iRadius1 / (gammaz[i] + 1)) + 1, 0, 360);
                        }

                        //draw labels in menu 
                        if (bLabeling)
                        {
                            // get the label right

                            if (iWindow == 0)
                            {
                                #region ZZxxprint

                                // get the font, but dependig on print size ;
                                drawFont = new System.Drawing.Font("Arial", Math.Max(Math.Min(iSizeBackupX, iSizeBackupY) / 80, 1));

                                // get correcte aligment
                                y1 = drawFont.Height;

                                // Four ranges of the DefaultZ0 setting choose the padding added to
                                // the measured width and whether "k" is appended: below 20, 20 to
                                // under 500, 500 to under 10000, and 10000 or more. The range test
                                // reads the setting, while the printed value is gammaz[i] times
                                // CElement.Z0, so the range and the number come from different
                                // members.
                                if (Settings.Default.DefaultZ0 < 20)
                                {
                                    // Every case here does the same work with gammaz[i] and a
                                    // padding of 5. The rectangle's left edge sits at the circle's
                                    // centre x, and its top is half a line above the circle's
                                    // lowest point, so the first text line straddles the place
                                    // where the circle is lowest, just below the axis.
                                    switch (i)
                                    {
                                        // r = 0.2: with Radius = 200 the box starts at x =
                                        // (int)33.3 = 33 and y = (int)166.7 - y1/2 = 166 - y1/2.
                                        // These (int) casts truncate, while the circle was rounded
                                        // with Convert.ToInt32, so label and circle can differ by
                                        // a pixel.
                                        case 0:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 5;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                // The white box is painted on both surfaces before
                                                // the text, so the circle line running through the
                                                // label spot is hidden behind it. Arcs from the
                                                // later loops are painted afterwards and can still
                                                // cross it.
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        // r = 0.5: with Radius = 200 the box starts at (66, 133 -
                                        // y1/2). If CElement.Z0 is 50, the value passed for
                                        // formatting is 25.
                                        case 1:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 5;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                // The width is measured from FloatToString but the
                                                // text is drawn with FormatToStringCurrentPoint, so
                                                // the fixed padding is the only room for any
                                                // difference in length between the two strings.
                                                // Anything past the box's right edge is clipped by
                                                // DrawString.
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        // r = 1: with Radius = 200 the box starts at (100, 100 -
                                        // y1/2), under the centre of the circle that the main
                                        // window draws through cyrcle in the reference style.
                                        case 2:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 5;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }

                                        // r = 2: the box starts at (133, 66 - y1/2) for Radius =
                                        // 200. Label heights fall with r (166, 133, 100, 66, 40,
                                        // 18), so the labels for larger values crowd toward the
                                        // axis.
                                        case 3:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 5;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        // r = 4: the box starts at (160, 40 - y1/2) for Radius =
                                        // 200. With CElement.Z0 at 50 the formatted value is 200.
                                        case 4:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 5;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        // r = 10: the box starts at (181, 18 - y1/2) for Radius =
                                        // 200, the label closest to the axis. A line height above
                                        // 36 pixels puts its top above the axis.
                                        case 5:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 5;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                    }


                                }
                                else if (Settings.Default.DefaultZ0 >= 20 && Settings.Default.DefaultZ0 < 500)
                                {
                                    // Same layout as the range below 20, but the padding grows
                                    // with the value: 10 for r = 0.2, 0.5 and 1, and 15 for r = 2,
                                    // 4 and 10. This gives more room to the larger products, which
                                    // have more digits; with CElement.Z0 at 50 they run from 10 up
                                    // to 500.
                                    switch (i)
                                    {
                                        // The padding is added before flooring. A measured width
                                        // of 20.4 becomes 30.4 here and is floored to 30 for the
                                        // rectangle.
                                        case 0:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, "")
                                                , drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 10;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 1:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 10;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "")
                                                , drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""), drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 2:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 10;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }

                                        // First value in this range with the wider padding of 15,
                                        // applied to r = 2, 4 and 10.
                                        case 3:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 4:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 5:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, ""),
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                    }
                                }
                                else if (Settings.Default.DefaultZ0 >= 500 && Settings.Default.DefaultZ0 < 10000)
                                {
                                    // From a DefaultZ0 of 500 the drawn text gets "k" appended,
                                    // which the measured text does not contain. Paddings here are
                                    // 10, 10 and 8 for r = 0.2, 0.5 and 1, and 15 for r = 2, 4 and
                                    // 10. The value handed to FormatToStringCurrentPoint is still
                                    // the unscaled product of gammaz[i] and CElement.Z0.
                                    switch (i)
                                    {
                                        case 0:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 10;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 1:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 10;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        // r = 1 gets the smallest padding in this range, 8 instead
                                        // of 10.
                                        case 2:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 8;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }

                                        // From r = 2 the padding rises to 15, leaving room for the
                                        // larger product plus the "k" suffix.
                                        case 3:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 4:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 5:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                    }

                                }
                                else if (Settings.Default.DefaultZ0 >= 10000)
                                {
                                    // For a DefaultZ0 of 10000 or more the layout and the "k"
                                    // suffix are as in the previous range, with the widest
                                    // paddings: 15 for r = 0.2, 0.5 and 1, and 20 for r = 2, 4 and
                                    // 10.
                                    switch (i)
                                    {
                                        case 0:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 1:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 2:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 15;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }

                                        // From r = 2 the padding here rises to 20.
                                        case 3:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 20;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 4:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 20;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                        case 5:
                                            {
                                                // get the string for how long!
                                                // because we got many different values now
                                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * CElement.Z0, 0, ""), drawFont, k);

                                                // to fix some lable problems
                                                labelSize.Width += 20;

                                                // get a rectanlge around the label
                                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                                //conver alles aan wit
                                                e.Graphics.FillRectangle(Brushes.White, rect);
                                                gImage.FillRectangle(Brushes.White, rect);

                                                // draw the label in scheme 
                                                e.Graphics.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                                // draw the label in image
                                                gImage.DrawString(CMath.FormatToStringCurrentPoint(gammaz[i] * CElement.Z0, 1, "") + "k",
                                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                                                break;
                                            }
                                    }
                                }
                                #endregion
                            }

                            // draw the numbers for hte students
                            if ((iWindow == 11) || (iWindow == 22))
                            {
                                // get the font
                                drawFont = new System.Drawing.Font("Arial", Math.Max(Math.Min(iSizeBackupX, iSizeBackupY) / 70, 1));

                                // get correcte aligment
                                y1 = drawFont.Height;

                                // get the string for how long!
                                // because we got many different values now
                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammaz[i] * 50, 0, ""), drawFont, k);

                                // to fix some lable problems ,express zoomfacter by fontsize
                                labelSize.Width += 5;

                                // get a rectanlge around the label
                                rect = new Rectangle((int)(((float)Radius * gammaz[i]) / (gammaz[i] + 1)) + iOffsetX,
                                        iOffsetY + (int)((float)Radius / (gammaz[i] + 1)) - (y1 / 2),
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                //conver alles aan wit
                                e.Graphics.FillRectangle(Brushes.White, rect);
                                // The student view (iWindow 11 or 22) ignores CElement.Z0 and
                                // DefaultZ0. It labels each circle with r times a fixed 50,
                                // written by string.Format: 10, 25, 50, 100, 200 and 500. Its font
                                // is larger, min(width, height) / 70, which is 8 points for a
                                // 600-high area. Box placement, padding of 5 and white backing
                                // match the main window's lowest range.
                                gImage.FillRectangle(Brushes.White, rect);

                                // draw the label in scheme 
                                e.Graphics.DrawString(string.Format("{0}", gammaz[i] * 50),
                                drawFont, new SolidBrush(CColors.ZPlane), rect);

                                // draw the label in image

                                gImage.DrawString(string.Format("{0}", gammaz[i] * 50),
                                drawFont, new SolidBrush(CColors.ZPlane), rect);
                            }
                        }
                    }

                    // draw the lower inner Z plane and its labels
                    for (int i = 0; i < 6; i++)
                    {
                        // The second Z loop draws the reactance arcs below the axis. The box (d_y
                        // - d_x, 0, 2d_x, 2d_x) is the circle centred at (Radius, Radius /
                        // gamma[i]) with radius Radius / gamma[i], which touches the axis at its
                        // right end. For Radius = 200 and gamma 2 that is centre (200, 100),
                        // radius 100.
                        d_y = (double)Radius; // plane radius
                        // Small grid values give very large circles: 0.2 gives d_x = 5 * Radius,
                        // so only a shallow arc of it lies inside the outer circle.
                        d_x = (double)Radius / gamma[i]; // middle point , get justification with formal

                        // this is the center for the radius (on the outsite on the Z plane line)
                        double x3 = -(d_y * (d_x * d_x - d_y * d_y) / (d_x * d_x + d_y * d_y));

                        // if not expanded
                        if (!CSettings.GetSmithChartExpanded())
                        {
                            //set clip
                            e.Graphics.SetClip(new Region(gp1), System.Drawing.Drawing2D.CombineMode.Intersect);
                            // SetClip with Intersect combines the outer-circle region with
                            // whatever clip each surface already has. Only the part of the arc
                            // inside the chart is painted. The region is given in the same
                            // centre-relative coordinates as the drawing.
                            gImage.SetClip(new Region(gp1), System.Drawing.Drawing2D.CombineMode.Intersect);

                            // draw
                            e.Graphics.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)0,
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);
                            // gImage gets the same clip and arc as the paint surface, so the two
                            // stay alike.
                            gImage.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)0,
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);

                            // repair clip
                            e.Graphics.ResetClip();
                            // ResetClip leaves both surfaces with an unlimited clip instead of
                            // restoring an earlier one. Any clip the caller had set is gone after
                            // the first arc, and the labels drawn next are not confined to the
                            // circle.
                            gImage.ResetClip();
                        }
                        else
                        {
                            // With the expanded setting on, the full circles are drawn without a
                            // clip and reach beyond the outer circle. For gamma 0.2 that is a
                            // circle of diameter 10 * Radius.
                            e.Graphics.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)0,
                                              (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);
                            gImage.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)0,
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);
                        }

                        // With g = gamma[i], x3 reduces to Radius * (g² - 1) / (g² + 1), the x
                        // where this arc meets the outer circle. y3 = -Radius * 2g / (g² + 1) is
                        // the mirrored height, above the axis, where the upper arc of the next
                        // loop meets it. For Radius = 200 and g = 2, x3 = 120 and y3 = -160; for g
                        // = 1, x3 = 0 and y3 = -200.
                        if (bLabeling)
                        {
                            // this is the center for the radius, Y value for angle
                            double y3 = -(float)Math.Sqrt(d_y * d_y - x3 * x3);

                            // fLabelX is chosen per value. The y position is shared by all values:
                            // 5 % further from the axis than the crossing, truncated, so y3 = -160
                            // gives (int)(-168.0) = -168.
                            float fLabelX; // x position of the label

                            //again for print
                            if (iWindow == 0)
                            {
                                // get the font
                                drawFont = new System.Drawing.Font("Arial", Math.Max(Math.Min(iSizeBackupX, iSizeBackupY) / 80, 1));

                                // lable size +calculate
                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gamma[i] * CElement.Z0, 0, ""), drawFont, k);
                                // This padded width is used only to shift labels sideways. These
                                // labels are drawn at a point, not in a box, so the width never
                                // clips them.
                                labelSize.Width += 10;

                                // the label text, in k from 500 on
                                string sLabel = CMath.FormatToStringCurrentPoint(gamma[i] * CElement.Z0, 1, "");
                                // The "k" suffix uses the same 500 threshold as the circle labels.
                                // The number passed is still gamma[i] times CElement.Z0, unscaled.
                                if (Settings.Default.DefaultZ0 >= 500)
                                {
                                    sLabel += "k";
                                }

                                // the position of the label
                                if (gamma[i] == 0.2 || gamma[i] == 0.5)
                                {
                                    // For 0.2 and 0.5 the crossing lies left of centre (x3 =
                                    // -184.6 for 0.2 at Radius 200), so x3 / |x3| is -1. The label
                                    // is pushed left by four fifths of the padded width, or six
                                    // fifths from a DefaultZ0 of 10000. For gamma 1, x3 is zero
                                    // and this division would be undefined, so 1 must stay out of
                                    // this branch.
                                    float fShift = (Settings.Default.DefaultZ0 >= 10000) ? 6 : 4;
                                    // Example: a padded width of 30 gives 30 / 5 * 4 = 24. With x3
                                    // = -184.6, (int)x3 is -184 and the label starts at -184 - 24
                                    // = -208.
                                    fLabelX = (int)x3 + (float)(x3 / Math.Abs(x3) * (labelSize.Width / 5 * fShift));
                                }
                                else if (gamma[i] == 1)
                                {
                                    // Gamma 1 meets the outer circle at the top, x3 = 0, so the
                                    // label starts a third of its padded width to the left, using
                                    // integer division: a width of 30 starts the text at -10.
                                    fLabelX = (float)((int)x3 - (int)labelSize.Width / 3);
                                }
                                else
                                {
                                    // For 2, 4 and 10 the crossing is right of centre, and the
                                    // label starts 1 % further right. Gamma 2 at Radius 200 gives
                                    // x3 = 120 and a start of 120 + 1.2 = 121.2.
                                    fLabelX = (int)x3 + (float)(x3 * 0.01);
                                }

                                // DrawString at a point places the text's top-left corner there.
                                // At y = -168 the text hangs downward from above the crossing,
                                // back toward it, with no white backing.
                                e.Graphics.DrawString(sLabel, drawFont, new SolidBrush(CColors.ZPlane), fLabelX, (float)(int)(y3 * 1.05));
                                gImage.DrawString(sLabel, drawFont, new SolidBrush(CColors.ZPlane), fLabelX, (float)(int)(y3 * 1.05));
                            }

                            #region labels1p5
                            // The student view repeats this placement on the fixed 50 scale.
                            // Labels are 10, 25, 50, 100, 200 and 500 from string.Format, the font
                            // is min(width, height) / 70, and the sideways shift for 0.2 and 0.5
                            // is always four fifths, with no 10000 case.
                            if (iWindow == 11 || iWindow == 22)
                            {
                                // draw labels when print for student
                                drawFont = new System.Drawing.Font("Arial", Math.Max(Math.Min(iSizeBackupX, iSizeBackupY) / 70, 1));

                                // Measured from FloatToString but drawn with string.Format. The
                                // width only feeds the sideways shifts below.
                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gamma[i] * 50, 0, ""), drawFont, k);
                                labelSize.Width += 10;

                                // the position of the label
                                if (gamma[i] == 0.2 || gamma[i] == 0.5)
                                {
                                    fLabelX = (int)x3 + (float)(x3 / Math.Abs(x3) * (labelSize.Width / 5 * 4));
                                }
                                else if (gamma[i] == 1)
                                {
                                    fLabelX = (float)((int)x3 - (int)labelSize.Width / 3);
                                }
                                else
                                {
                                    fLabelX = (int)x3 + (float)(x3 * 0.01);
                                }

                                // Drawn at a point like the main-window arc labels, so the text is
                                // neither boxed nor backed with white.
                                e.Graphics.DrawString(string.Format("{0}", gamma[i] * 50), drawFont, new SolidBrush(CColors.ZPlane), fLabelX, (float)(int)(y3 * 1.05));
                                gImage.DrawString(string.Format("{0}", gamma[i] * 50), drawFont, new SolidBrush(CColors.ZPlane), fLabelX, (float)(int)(y3 * 1.05));
                            }
                            #endregion
                        }
                    }

                    // draw the inner Z plane; first use for counting
                    for (int i = 0; i < 6; i++)
                    {
                        // The third Z loop draws, for each gammaz value, the same lower arc as the
                        // previous loop plus its mirror above the axis. A box top of -2 * d_x puts
                        // that centre at (Radius, -Radius / gamma). For Radius 200 and gamma 0.5,
                        // the upper circle has centre (200, -400) and radius 400.
                        d_y = (double)Radius; // plane radius
                        // Gamma 10 gives d_x = Radius / 10, a small circle touching the axis at
                        // the right end. For Radius 200 it spans x from 180 to 220.
                        d_x = (double)Radius / gammaz[i]; // middle point , get justification with formal

                        // if not expanded
                        if (!CSettings.GetSmithChartExpanded())
                        {
                            //set clip
                            e.Graphics.SetClip(new Region(gp1),System.Drawing.Drawing2D.CombineMode.Intersect);
                            // These circles also reach past the outer circle, so they are clipped
                            // like the lower arcs, with the clip set and reset around every value.
                            gImage.SetClip(new Region(gp1), System.Drawing.Drawing2D.CombineMode.Intersect);

                            // draw
                            e.Graphics.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)0,
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);
                            gImage.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)0,
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);

                            // draw the arc 
                            e.Graphics.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)(-2.0 * d_x),
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);
                            // Upper arc: the same box moved up by its full height, so it touches
                            // the axis at (Radius, 0) from above.
                            gImage.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)(-2.0 * d_x),
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);

                            // repair clip
                            e.Graphics.ResetClip();
                            gImage.ResetClip();
                        }
                        else
                        {
                            // Expanded view: both circles drawn whole, without a clip.
                            e.Graphics.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)0,
                                              (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);
                            gImage.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)0,
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);

                            // draw the arc 
                            e.Graphics.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)(-2.0 * d_x),
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);
                            gImage.DrawArc(new Pen(CColors.ZPlane, CLineWidth.ZPlane), (float)(d_y - d_x), (float)(-2.0 * d_x),
                                                (float)((2.0 * d_x)), (float)((2.0 * d_x)), 0f, 360.0f);


                        }
                    }
                }
                #endregion

                // we need to start over, because otherwisesome labels we be bad aligned.
                
                #region Y radius

                if (YPlaneOnOff) // if the Y planes are drawn
                {
                    // draw the Y plane
                    for (int i = 0; i < 6; i++)
                    {
                        // get the clear path
                        if (i == 2 && iWindow == 0)
                        {
                            // Y family: each grid value g gives the mirror image of the Z circle,
                            // centre -iRadius1 * g / (g + 1) and radius iRadius1 / (g + 1),
                            // through the left end of the axis. For iRadius1 = 200 and g = 0.5,
                            // the centre -66.67 rounds to -67 and the radius to 133. Every Y
                            // circle goes through cyrcle, with colours from Settings.Default
                            // rather than CColors.
                            cyrcle(e, gImage, new Pen(Settings.Default.ColorReferenceYCircle, 2 * CLineWidth.ReferenceYCircle), Convert.ToInt32(-iRadius1 * gammay[i] / (gammay[i] + 1)), 0, Convert.ToInt32(iRadius1 / (gammay[i] + 1)));
                        }
                        else
                        {
                            // change settings
                            cyrcle(e, gImage, new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), Convert.ToInt32(-iRadius1 * gammay[i] / (gammay[i] + 1)), 0, Convert.ToInt32(iRadius1 / (gammay[i] + 1)));
                        }


                        //Y plane label drawing (only draw text)
                        if (bLabeling)
                        {
                            // Main-window Y labels are boxed at the top of each circle, the mirror
                            // of the Z labels at the bottom. Labels of the two families therefore
                            // sit on opposite sides of the axis.
                            if (iWindow == 0)
                            {
                                // Same font rule as the main-window Z labels: min(width, height) /
                                // 80 points, at least 1.
                                drawFont = new System.Drawing.Font("Arial", Math.Max(Math.Min(iSizeBackupX, iSizeBackupY) / 80, 1));
                                iZoomLabels = drawFont.Height;

                                // The width is measured from the raw reciprocal gammay[i] /
                                // CElement.Z0 as ToString renders it (0.004 for 0.2 over a Z0 of
                                // 50), not from the scaled label drawn below. The padding of 15
                                // absorbs the difference.
                                labelSize = e.Graphics.MeasureString((gammay[i] / CElement.Z0).ToString(), drawFont, k);
                                labelSize.Width += 15;

                                // The left edge is at the circle's centre x, truncated toward
                                // zero: -66.67 becomes -66 for Radius 200 and g 0.5. The top is
                                // half a line above the circle's highest point, -(int)(Radius / (g
                                // + 1)) = -133, so the first line straddles that point.
                                rect = new Rectangle((int)(((float)-Radius * gammay[i]) / (gammay[i] + 1)) + iOffsetX,
                                                    iOffsetY - (int)((float)Radius / (gammay[i] + 1)) - (iZoomLabels / 2),
                                                                (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));

                                // The white backing is painted before the range test, so every
                                // range gets it, unlike the lower Y labels further down.
                                e.Graphics.FillRectangle(Brushes.White, rect);
                                gImage.FillRectangle(Brushes.White, rect);


                                // The outer test picks the range, and each inner chain repeats the
                                // same tests, so only the inner branch for the same range runs.
                                // Below 20 the value is gammay / CElement.Z0 with 2 as second
                                // argument and no suffix. From 20 to under 10000 it is times 1000
                                // with "m". From 10000 it is times 1E6 with "u".
                                if (Settings.Default.DefaultZ0 < 20)
                                {
                                    if (Settings.Default.DefaultZ0 < 20)
                                    {
                                        // With a CElement.Z0 of 10, g = 0.2 gives 0.02, passed
                                        // unscaled.
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 20 && Settings.Default.DefaultZ0 < 500)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 500 && Settings.Default.DefaultZ0 < 10000)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 10000)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                }
                                else if (Settings.Default.DefaultZ0 >= 20 && Settings.Default.DefaultZ0 < 500)
                                {
                                    if (Settings.Default.DefaultZ0 < 20)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 20 && Settings.Default.DefaultZ0 < 500)
                                    {
                                        // In the 20-to-500 range, a CElement.Z0 of 50 turns g =
                                        // 0.2 into 0.004 * 1000 = 4 and g = 10 into 200, each with
                                        // "m".
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 500 && Settings.Default.DefaultZ0 < 10000)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 10000)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                }
                                else if (Settings.Default.DefaultZ0 >= 500 && Settings.Default.DefaultZ0 < 10000)
                                {
                                    if (Settings.Default.DefaultZ0 < 20)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 20 && Settings.Default.DefaultZ0 < 500)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 500 && Settings.Default.DefaultZ0 < 10000)
                                    {
                                        // 500 to under 10000 uses the same milli scaling. A
                                        // CElement.Z0 of 1000 turns g = 0.5 into 0.0005 * 1000 =
                                        // 0.5.
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 10000)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                }
                                else if (Settings.Default.DefaultZ0 >= 10000)
                                {
                                    if (Settings.Default.DefaultZ0 < 20)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 20 && Settings.Default.DefaultZ0 < 500)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 500 && Settings.Default.DefaultZ0 < 10000)
                                    {
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else if (Settings.Default.DefaultZ0 >= 10000)
                                    {
                                        // From 10000 the scale switches to micro: a CElement.Z0 of
                                        // 20000 turns g = 2 into 0.0001 * 1E6 = 100 with "u".
                                        e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                }




                            }
                            // Student Y labels use the fixed 50: g / 50 gives 0.004, 0.01, 0.02,
                            // 0.04, 0.08 and 0.2, passed to FloatToString with 1 as second
                            // argument. This branch uses the / 80 font, smaller than the / 70 of
                            // the student Z labels, and pads the measured width by 18.
                            if ((iWindow == 11) || (iWindow == 22))
                            {
                                drawFont = new System.Drawing.Font("Arial", Math.Max(Math.Min(iSizeBackupX, iSizeBackupY) / 80, 1));
                                iZoomLabels = drawFont.Height;
                                labelSize = e.Graphics.MeasureString((gammay[i] / 50).ToString(), drawFont, k);
                                labelSize.Width += 18;

                                // Placement matches the main-window Y labels: left edge at the
                                // circle's centre x, first line straddling the circle's highest
                                // point.
                                rect = new Rectangle((int)(((float)-Radius * gammay[i]) / (gammay[i] + 1)) + iOffsetX,
                                                        iOffsetY - (int)((float)Radius / (gammay[i] + 1)) - (iZoomLabels / 2),
                                                                ((int)Math.Floor(labelSize.Width)), (int)Math.Floor(labelSize.Height));

                                e.Graphics.FillRectangle(Brushes.White, rect);
                                gImage.FillRectangle(Brushes.White, rect);

                                // No unit suffix is added in the student view.
                                e.Graphics.DrawString(CMath.FloatToString(gammay[i] / 50, 1, ""), drawFont, // draw the Y impendance
                                new SolidBrush(CColors.YPlane),
                                rect);

                                gImage.DrawString(CMath.FloatToString(gammay[i] / 50, 1, ""), drawFont, // draw the Y impendance
                                new SolidBrush(CColors.YPlane),
                                rect);
                            }
                        }
                    } // here we end with drawing the Y plane and the labels


                    // Draw the Y circle         
                    // clear parts
                    for (int i = 0; i < 6; i++)
                    {
                        // radius of the plane
                        d_y = iRadius1;

                        // middle of the plane
                        d_x = iRadius1 / gammay[i];

                        // if not expanded view
                        if (!CSettings.GetSmithChartExpanded())
                        {
                            //set clip
                            e.Graphics.SetClip(new Region(gp1), System.Drawing.Drawing2D.CombineMode.Intersect);
                            // Clipped to the outer circle as in the Z loops. These Y loops size
                            // the arcs from iRadius1, the value gp1 was built from, while the Z
                            // arc loops and all label boxes read Radius.
                            gImage.SetClip(new Region(gp1), System.Drawing.Drawing2D.CombineMode.Intersect);

                            // draw
                            e.Graphics.DrawArc(new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), (float)((-d_y - d_x)),
                                                 (float)(-2.0 * d_x), (float)(2.0 * d_x), (float)(2.0 * d_x), 0, 360);
                            // The box (-d_y - d_x, -2d_x, 2d_x, 2d_x) is the circle centred at
                            // (-iRadius1, -iRadius1 / g) with radius iRadius1 / g, touching the
                            // axis at its left end from above. iRadius1 is an int but g is a
                            // double, so d_x keeps its fraction: 200 / 0.2 = 1000, 200 / 4 = 50.
                            gImage.DrawArc(new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), (float)((-d_y - d_x)),
                                                (float)(-2.0 * d_x), (float)(2.0 * d_x), (float)(2.0 * d_x), 0, 360);

                            // resets clip
                            e.Graphics.ResetClip();
                            // Resetting after each arc again leaves both surfaces with an
                            // unlimited clip.
                            gImage.ResetClip();
                        }
                        else
                        {
                            // Expanded view: the whole circle, reaching outside the chart.
                            e.Graphics.DrawArc(new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), (float)((-d_y - d_x)),
                                (float)(-2.0 * d_x), (float)(2.0 * d_x), (float)(2.0 * d_x), 0, 360);
                            gImage.DrawArc(new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), (float)((-d_y - d_x)),
                                (float)(-2.0 * d_x), (float)(2.0 * d_x), (float)(2.0 * d_x), 0, 360);

                        }

                    }


                    // lower Y plane and its labels
                    for (int i = 0; i < 6; i++)
                    {
                        // radius plane
                        d_y = iRadius1;

                        // middle point for xy
                        d_x = iRadius1 / gammaz[i];

                        // get middle point
                        double x3 = d_y * (d_x * d_x - d_y * d_y) / (d_x * d_x + d_y * d_y);

                        // Y value for angle
                        double z3 = -Math.Sqrt(d_y * d_y - x3 * x3);

                        // Lower Y arcs: a box top of 0 puts the centre at (-iRadius1, +iRadius1 /
                        // g), below the axis. d_x is taken from gammaz while the labels use
                        // gammay. Both arrays hold the same six values, and arc and label stay
                        // paired only while they do.
                        if (!CSettings.GetSmithChartExpanded())
                        {
                            //set clip
                            e.Graphics.SetClip(new Region(gp1), System.Drawing.Drawing2D.CombineMode.Intersect);
                            // Same intersect-then-reset clipping as the other arc loops.
                            gImage.SetClip(new Region(gp1), System.Drawing.Drawing2D.CombineMode.Intersect);

                            // draw the arc
                            e.Graphics.DrawArc(new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), (float)(-d_y - d_x),
                                        (float)0, (float)(2.0 * d_x), (float)(2.0 * d_x), 0, 360);
                            // Each of these arcs touches the axis at its left end and bends down
                            // and to the right to meet the outer circle at (x3, -z3).
                            gImage.DrawArc(new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), (float)(-d_y - d_x),
                                        (float)0, (float)(2.0 * d_x), (float)(2.0 * d_x), 0, 360);

                            // reset clip
                            e.Graphics.ResetClip();
                            gImage.ResetClip();
                        }
                        else
                        {
                            // Expanded view: the whole circle, without a clip.
                            e.Graphics.DrawArc(new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), (float)(-d_y - d_x),
                                (float)0, (float)(2.0 * d_x), (float)(2.0 * d_x), 0, 360);
                            gImage.DrawArc(new Pen(Settings.Default.ColorYPlane, CLineWidth.YPlane), (float)(-d_y - d_x),
                                (float)0, (float)(2.0 * d_x), (float)(2.0 * d_x), 0, 360);
                        }

                        // x3 = iRadius1 * (1 - g²) / (1 + g²) and -z3 = iRadius1 * 2g / (1 + g²)
                        // give the point below the axis where this arc meets the outer circle.
                        // Labels are anchored there. For iRadius1 = 200, g = 2 gives (-120, 160),
                        // while g = 0.2 gives (184.6, 76.9), right of centre.
                        if (bLabeling)
                        {
                            //again for print
                            if (iWindow == 0)
                            {
                                // get the font
                                drawFont = new System.Drawing.Font("Arial", Math.Max(Math.Min(iSizeBackupX, iSizeBackupY) / 80, 1));

                                // get correcte aligment
                                iZoomLabels = drawFont.Height;

                                // lable size +calculate
                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammay[i] / CElement.Z0, 0, ""), drawFont);
                                // The first value (0.2) gets 25 of padding and the rest 15. The
                                // measurement uses FloatToString on the raw reciprocal with no
                                // layout width.
                                labelSize.Width += (i == 0) ? 25 : 15;

                                // the positions of the lables
                                switch (i)
                                {
                                    // Offsets from the crossing (x3, -z3), with h the line height:
                                    // 0.2 and 0.5, whose crossings lie right of centre, start a
                                    // fifth of the padded width further right. 1 starts 0.3 widths
                                    // left; 2, 4 and 10 start 0.8 widths left. Vertical nudges are
                                    // -h/3, +h/3, +h/2, +h/4, +h/4 and -0.4h.
                                    case 0:
                                        // For iRadius1 = 200 and g = 0.2 the crossing is (184.6,
                                        // 76.9). With a padded width of 40, the box starts at (184
                                        // + 8, 76 - h/3).
                                        rect = new Rectangle((int)x3 + (int)(labelSize.Width * 0.2), (int)(-z3) - iZoomLabels / 3,
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                    case 1:
                                        // For g = 0.5 the crossing is (120, 160), so the box
                                        // starts at (120 + w/5, 160 + h/3).
                                        rect = new Rectangle((int)x3 + (int)(labelSize.Width * 0.2), (int)(-z3) + iZoomLabels / 3,
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                    case 2:
                                        // For g = 1 the crossing is the bottom of the chart, (0,
                                        // 200) for iRadius1 200. The box starts 0.3 widths left of
                                        // centre and half a line below that point.
                                        rect = new Rectangle((int)x3 - (int)(labelSize.Width * 0.3), (int)(-z3) + iZoomLabels / 2,
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                    case 3:
                                    case 4:
                                        // For g = 2 the crossing is (-120, 160) and for g = 4 it
                                        // is (-176.5, 94.1) at iRadius1 200. Both start 0.8 widths
                                        // left of it, a quarter line lower.
                                        rect = new Rectangle((int)x3 - (int)(labelSize.Width * 0.8), (int)(-z3) + iZoomLabels / 4,
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                    case 5:
                                        // For g = 10 the crossing is (-196.0, 39.6) at iRadius1
                                        // 200. The box starts 0.8 widths left and 0.4 of a line
                                        // higher, keeping it off the axis.
                                        rect = new Rectangle((int)x3 - (int)(labelSize.Width * 0.8), (int)(-z3) - (int)(iZoomLabels * 0.4),
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                }

                                // Same range rule as the boxed Y labels, written as one chain:
                                // unscaled with 2 below 20, times 1000 with "m" from 20 to under
                                // 10000, times 1E6 with "u" from 10000. Unlike the boxed labels,
                                // no white fill is painted first.
                                if (Settings.Default.DefaultZ0 < 20)
                                {
                                    e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    if (i == 0)
                                    {
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                    else
                                    {
                                        gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0), 2, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    }
                                }
                                else if (Settings.Default.DefaultZ0 >= 20 && Settings.Default.DefaultZ0 < 500)
                                {
                                    e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                }
                                else if (Settings.Default.DefaultZ0 >= 500 && Settings.Default.DefaultZ0 < 10000)
                                {
                                    e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1000), 1, "m"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                }
                                else if (Settings.Default.DefaultZ0 >= 10000)
                                {
                                    e.Graphics.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                    gImage.DrawString(CMath.FormatToStringLabelsSmithChart((gammay[i] / CElement.Z0 * 1E6), 1, "u"), drawFont, new SolidBrush(CColors.YPlane), rect);
                                }
                            }

                            // Student view of the lower Y labels: / 70 font, padding of 15, the
                            // same per-value offsets, and the g / 50 values of the boxed student
                            // labels.
                            if ((iWindow == 11) || (iWindow == 22))
                            {
                                // draw labels when print for student
                                drawFont = new System.Drawing.Font("Arial", Math.Max(Math.Min(iSizeBackupX, iSizeBackupY) / 70, 1));

                                // get corrcte aligment
                                iZoomLabels = drawFont.Height;

                                // Measured without a layout width, like the main-window lower Y
                                // labels.
                                labelSize = e.Graphics.MeasureString(CMath.FloatToString(gammay[i] / 50, 0, ""), drawFont);
                                labelSize.Width += 15;

                                // the positions of the lables
                                switch (i)
                                {
                                    // Same offsets as the main window for 0.2; only the font and
                                    // padding differ, so the box moves with the larger text.
                                    case 0:
                                        rect = new Rectangle((int)x3 + (int)(labelSize.Width * 0.2), (int)(-z3) - iZoomLabels / 3,
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                    case 1:
                                        rect = new Rectangle((int)x3 + (int)(labelSize.Width * 0.2), (int)(-z3) + iZoomLabels / 3,
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                    case 2:
                                        rect = new Rectangle((int)x3 - (int)(labelSize.Width * 0.3), (int)(-z3) + iZoomLabels / 2,
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                    case 3:
                                    case 4:
                                        rect = new Rectangle((int)x3 - (int)(labelSize.Width * 0.8), (int)(-z3) + iZoomLabels / 4,
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                    case 5:
                                        rect = new Rectangle((int)x3 - (int)(labelSize.Width * 0.8), (int)(-z3) - (int)(iZoomLabels * 0.4),
                                                    (int)Math.Floor(labelSize.Width), (int)Math.Floor(labelSize.Height));
                                        break;
                                }

                                // The rectangle only serves as the layout box here. No white
                                // backing is painted, so the grid stays visible behind these
                                // labels.
                                e.Graphics.DrawString(CMath.FloatToString(gammay[i] / 50, 1, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                                gImage.DrawString(CMath.FloatToString(gammay[i] / 50, 1, ""), drawFont, new SolidBrush(CColors.YPlane), rect);
                            }
                        }
                    }
                }

                #endregion      
            }
        }
    }

}
