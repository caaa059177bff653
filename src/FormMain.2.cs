namespace Smith_Chart
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class FormMain
    {
        /// <summary>
        /// Tells every window that listens to UpdateEvent that the data changed.
        /// </summary>
        private void RaiseUpdateEvent(object sender)
        {
            if (this.ab != null)
            {
                this.ab(this);
            }
        }

        /// <summary>
        /// Sets the colours, widths and switches, then shows the windows of the start mode.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            CColors.ZPlane = Color.Red;
            CColors.YPlane = Settings.Default.ColorYPlane;
            CColors.TemporaryLines = Color.Gray;
            CColors.ReturnLossLineS11 = Settings.Default.ColorReturnLossS11Line;
            CColors.ReturnLossLineS22 = Settings.Default.ColorReturnLossS22Line;
            CColors.KLine = Color.Blue;
            CColors.MueLine = Color.Green;
            CColors.MAG = Color.Red;
            CColors.MSG = Color.Orange;
            CColors.Polardiagramm = Settings.Default.ColorPolarDiagrammLines;
            CColors.ReferenceZCircle = Color.DarkRed;
            CColors.Gamma1Circle = Color.Black;
            CColors.ElementLines = Color.Magenta;

            CLineWidth.ZPlane = 1;
            CLineWidth.YPlane = 1;
            CLineWidth.Datapoints = 1;
            CLineWidth.QEllipses = 1;
            CLineWidth.StabilityCircles = 1;
            CLineWidth.GainCircles = 1;
            CLineWidth.VSWRCircles = 1;
            CLineWidth.NoiseCircles = 1;
            CLineWidth.WidebandLines = 1;
            CLineWidth.FrequencySweep = 1;
            CLineWidth.TemporaryLines = 1;
            CLineWidth.ElementLines = 1;
            CLineWidth.KLine = 1;
            CLineWidth.MueLine = 1;
            CLineWidth.MAG = 1;
            CLineWidth.MSG = 1;
            CLineWidth.ReferenceZCircle = 1;
            CLineWidth.ReferenceYCircle = 1;
            CLineWidth.ReturnLossLineS11 = 1;
            CLineWidth.ReturnLossLineS22 = 1;
            CLineWidth.Gamma1Circle = 1;
            CLineWidth.PolarDiagrammCircle = 1;
            CLineWidth.DatapointLines = 1;
            CLineWidth.GainGraphLines = 1;
            CLineWidth.ReturnLossGraphLines = 1;

            CSettings.SetLabeling(true);
            CSettings.SetZPlaneOnOff(true);
            CSettings.SetYPlaneOnOff(false);
            CSettings.SetSPlotZPlaneOnOff(true);
            CSettings.SetSPlotYPlaneOnOff(false);
            CSettings.SetLabelingSPLOT(true);
            CSettings.SetDataPointCirclesSPlotOnOff(true);
            CSettings.SetDPLabels(true);
            CSettings.SetTPLabels(true);
            CSettings.SetCirclesLabels(true);
            CSettings.SetSchematicLabels(true);
            CSettings.SetConnectDatapoints(true);
            CSettings.SetDefaultStartModeSmithChart(true);
            CSettings.SetSmithChartExpanded(false);

            if (CSettings.GetDefaultStartModeSmithChart())
            {
                CGlobals.Mode = CConstants.SMITH_CHART;
            }
            else
            {
                CGlobals.Mode = CConstants.SPLOT;
            }

            if (CGlobals.bDemoVersion)
            {
                this.toolStripStatusLabelLic.Text = "Demo version";
            }
            else
            {
                this.toolStripStatusLabelLic.Text = (string)CGlobalFunctions.GetLicenceText()[0];
            }

            this.S11W = new FrmS11();
            this.S12W = new FrmS12();
            this.S21W = new FrmS21();
            this.S22W = new FrmS22();
            this.UpdateEvent += new UpdateHandler(this.SC.UpdateBangaloreAirlinesRout);
            foreach (Form window in this.SPlotWindows())
            {
                window.MdiParent = this;
            }
            this.UpdateEvent += new UpdateHandler(this.S11W.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.S12W.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.S21W.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.S22W.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.InfoWindow.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.ReturnLoss.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.GainTable.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.GainGraph.UpdateBangaloreAirlinesRout);
            this.ShowModeWindows();
        }

        private Form[] SmithChartWindows()
        {
            return new Form[] { this.SC };
        }

        private Form[] SPlotWindows()
        {
            return new Form[] { this.S11W, this.S12W, this.S21W, this.S22W, this.InfoWindow, this.ReturnLoss, this.GainTable, this.GainGraph };
        }

        /// <summary>
        /// Shows the windows of the current mode and hides the others; S12 and S21 only while the
        /// open file has them.
        /// </summary>
        private void ShowModeWindows()
        {
            bool smithChart = (CGlobals.Mode == CConstants.SMITH_CHART);
            this.menuItemModeSmithChart.Checked = smithChart;
            this.menuItemModeSPlot.Checked = !smithChart;
            foreach (Form window in smithChart ? this.SPlotWindows() : this.SmithChartWindows())
            {
                window.Hide();
            }
            foreach (Form window in smithChart ? this.SmithChartWindows() : this.SPlotWindows())
            {
                if ((window == this.S12W && !SPara.S12Exist) || (window == this.S21W && !SPara.S21Exist))
                {
                    window.Hide();
                }
                else
                {
                    window.Show();
                }
            }
        }

        private void menuItemModeSmithChart_Click(object sender, EventArgs e)
        {
            CGlobals.Mode = CConstants.SMITH_CHART;
            this.ShowModeWindows();
        }

        private void menuItemModeSPlot_Click(object sender, EventArgs e)
        {
            CGlobals.Mode = CConstants.SPLOT;
            this.ShowModeWindows();
        }

        /// <summary>
        /// Opens an S-parameter file in S-plot mode, a design file in Smith chart mode.
        /// </summary>
        private void menuItemOpen_Click(object sender, EventArgs e)
        {
            if (CGlobals.Mode == CConstants.SMITH_CHART)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Design files|*.xml";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.menuItemOpenViaArgs(dialog.FileName);
                }
                return;
            }
            new FrmSParameters(0).ShowDialog();
            this.ShowModeWindows();
            this.RaiseUpdateEvent(this);
        }

        /// <summary>
        /// Keeps the tool bar layout for the next start.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString();
                this.dotNetBarManager1.SaveLayout(folderPath + @"\Smith V3\Layout.xml");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a design file and puts its lists into CArrayList.
        /// </summary>
        public void menuItemOpenViaArgs(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CSmithChartDesign));
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                this.CopyStaticClass = (CSmithChartDesign)serializer.Deserialize(stream);
            }
            CArrayList.Datapoint = this.CopyStaticClass.CDatapoint;
            CArrayList.Components = this.CopyStaticClass.CComponent;
            CArrayList.Q = this.CopyStaticClass.QList;
            CArrayList.VSWR = this.CopyStaticClass.VSWRList;
            CArrayList.Stability = this.CopyStaticClass.CStabilityCircles;
            CArrayList.Noise = this.CopyStaticClass.CNoiseList;
            CArrayList.Gain = this.CopyStaticClass.CGainCirclesList;
            CDatapoint.StartDP = 0;
            this.xmlFileName = path;
            this.RaiseUpdateEvent(this);
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void menuZoomIn_Click(object sender, EventArgs e)
        {
            CGlobals.fZoomfactor = Math.Min(CGlobals.fZoomfactor * 2, CConstants.MAX_ZOOM);
            this.SC.Refresh();
        }

        private void menuItemZoomOut_Click(object sender, EventArgs e)
        {
            CGlobals.fZoomfactor = Math.Max(CGlobals.fZoomfactor / 2, CConstants.MIN_ZOOM);
            this.SC.Refresh();
        }

        private void menuItemZoom11_Click(object sender, EventArgs e)
        {
            CGlobals.fZoomfactor = 1;
            this.SC.Refresh();
        }

        private void menuItemHelpSmith_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, "Help V3.0.chm");
        }

        private void menuItemAboutSmithChart_Click(object sender, EventArgs e)
        {
            string text = "Smith Chart\n\n";
            if (CGlobals.bDemoVersion)
            {
                text += "Demo version";
            }
            else
            {
                foreach (string line in CGlobalFunctions.GetLicenceText())
                {
                    text += line + "\n";
                }
            }
            MessageBox.Show(text, "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Prints one ticked window of the current mode a page, in slot order.
        /// </summary>
        private void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
        }
    }
}
