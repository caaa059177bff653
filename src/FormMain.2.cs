/*
 * Main MDI window. On load it sets drawing colours, widths and display switches, makes the other
 * windows its children, and joins them to UpdateEvent, so RaiseUpdateEvent after a data change
 * makes each rebuild. Shared static classes hold the state: CArrayList the Smith chart design,
 * CSPlotFile, CSGain and SPara the S-parameter file, CGlobals the mode, dirty flag and print
 * counter. CGlobals.Mode picks which window group shows and what Open, Close and Print act on.
 * Designs are read and written as XML via CSmithChartDesign, and AskToSaveDesign guards actions
 * that would drop unsaved changes.
 */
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
                // The event is raised with this form as sender, whatever sender the caller passed.
                this.ab(this);
            }
        }

        /// <summary>
        /// Sets the colours, widths and switches, joins the windows, then shows those of the start mode.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The order matters here. ShowModeWindows reads the mode that SetStartState sets and
            // lists the windows that JoinWindows creates, such as the schematic and the four S
            // windows. Showing them first would reach windows that do not exist yet.
            SetStartState();
            JoinWindows();
            this.ShowModeWindows();
            // A design given on the command line was read before the windows listened.
            this.RaiseUpdateEvent(this);
        }

        /// <summary>
        /// Colours and widths of the drawing, the defaults of the settings dialog, the start mode
        /// and the licence in the status bar.
        /// </summary>
        private void SetStartState()
        {
            // Some colours are fixed, while those of the Y plane, the return loss lines and the
            // polar diagram come from the saved settings.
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

            // These switch labels, planes, datapoint circles and connecting lines on or off for
            // both modes. The start mode comes from the saved settings.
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
            CSettings.SetDefaultStartModeSmithChart(Settings.Default.StartModeSmithChart);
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
                // The status bar shows the first entry of the licence text. The About box shows
                // all of them.
                this.toolStripStatusLabelLic.Text = (string)CGlobalFunctions.GetLicenceText()[0];
            }
        }

        /// <summary>
        /// Makes the windows MDI children, lays them out and joins their events and print callbacks.
        /// </summary>
        private void JoinWindows()
        {
            // The schematic window is created anew here, and the S windows further down. All other
            // windows used here already exist as fields.
            this.schematic = new FrmSchematic();
            this.schematic.MdiParent = this;
            this.DataPointsOverview.MdiParent = this;
            this.CirclesOverview.MdiParent = this;
            this.CW.Owner = this;
            // Smith chart mode layout: the chart fills the top three quarters of the client area,
            // the overviews lie below it and the schematic at its top right.
            Size client = this.SC.Parent.ClientSize;
            // Example: a 1200×800 client area gives the datapoints overview (0,600) 600×200, the
            // circles overview (600,600) 600×200 and the schematic (800,0) 400×200.
            this.DataPointsOverview.SetBounds(0, client.Height * 3 / 4, client.Width / 2, client.Height / 4);
            this.CirclesOverview.SetBounds(client.Width / 2, client.Height * 3 / 4, client.Width / 2, client.Height / 4);
            this.schematic.SetBounds(client.Width * 2 / 3, 0, client.Width / 3, client.Height / 4);
            // This window is owned, not an MDI child, so it is placed in screen coordinates, 20
            // right and 100 down from the main form.
            this.CW.Location = new Point(this.Left + 20, this.Top + 100);
            this.SC.SetParameterValueCallback = new SetParameterValueDelegate(this.CW.SetParamValueCallbackFn);
            // A change made in the datapoints overview goes back out through RaiseUpdateEvent to
            // every joined window, the overview included.
            this.DataPointsOverview.UpdateEvent += new FrmDataPointsOverview.UpdateHandler(this.RaiseUpdateEvent);
            // Handlers run in the order they are added, so the overviews and schematic rebuild
            // before the S windows.
            this.UpdateEvent += new UpdateHandler(this.DataPointsOverview.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.schematic.UpdateBangaloreAirlinesRout);
            this.Circles.SendDataPointToOverviewCallback = new SendDataPointToOverviewDelegate(this.CirclesOverview.SendDataPointToOverviewFn);
            this.Circles.UpdateEvent += new FrmCircles.UpdateHandler(this.RaiseUpdateEvent);
            // A click in the circles overview only changes how the chart draws a circle; a rebuild
            // of the overview would lose the clicked row.
            this.CirclesOverview.UpdateEvent += new FrmCirclesOverview.UpdateHandler(this.SC.UpdateBangaloreAirlinesRout);
            this.UpdateEvent += new UpdateHandler(this.CirclesOverview.UpdateBangaloreAirlinesRout);
            this.S11W = new FrmS11();
            this.S12W = new FrmS12();
            this.S21W = new FrmS21();
            this.S22W = new FrmS22();
            this.UpdateEvent += new UpdateHandler(this.SC.UpdateBangaloreAirlinesRout);
            // This covers all eight S-plot windows, not only the four created just above.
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
            // Each print callback is reached through its PrinterArray slot in PrintCallback.
            this.SendPrintCommandToSmithChartCallback = new SendPrintCommandToSmithChart(this.SC.PrintDocument);
            this.SendPrintCommandToSchematicCallback = new SendPrintCommandToSchematic(this.schematic.PrintDocument);
            this.SendPrintCommandToDatapointsOverviewCallback = new SendPrintCommandToDatapointsOverview(this.DataPointsOverview.PrintDocument);
            this.SendPrintCommandToCirclesOverviewCallback = new SendPrintCommandToCirclesOverview(this.CirclesOverview.PrintDocument);
            this.SendPrintCommandToS11Callback = new SendPrintCommandToS11(this.S11W.PrintDocument);
            this.SendPrintCommandToS12Callback = new SendPrintCommandToS12(this.S12W.PrintDocument);
            this.SendPrintCommandToS21Callback = new SendPrintCommandToS21(this.S21W.PrintDocument);
            this.SendPrintCommandToS22Callback = new SendPrintCommandToS22(this.S22W.PrintDocument);
            this.SendPrintCommandToGainTableCallback = new SendPrintCommandToGainTable(this.GainTable.PrintDocument);
            this.SendPrintCommandToGainGraphCallback = new SendPrintCommandToGainGraph(this.GainGraph.PrintDocument);
            this.SendPrintCommandToReturnLossGraphCallback = new SendPrintCommandToReturnLossGraph(this.ReturnLoss.PrintDocument);
            this.SendPrintCommandToFileInfoCallback = new SendPrintCommandToFileInfo(this.InfoWindow.PrintDocument);
        }

        /// <summary>
        /// Repaints the MDI children too, which Mono leaves out.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            foreach (Form child in this.MdiChildren)
            {
                // Invalidate only marks each child for repainting; the children paint on their
                // next paint message.
                child.Invalidate();
            }
        }

        /// <summary>
        /// Gives the keys back to the active window once a dialog has closed, which Mono leaves out.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled && this.IsHandleCreated)
            {
                // After the dialog is hidden.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    if ((this.ActiveMdiChild != null) && (this.ActiveMdiChild.ActiveControl != null))
                    {
                        this.ActiveMdiChild.ActiveControl.Focus();
                    }
                });
            }
        }

        private Form[] SmithChartWindows()
        {
            // The last entry is the owned, non-MDI window, so hiding and showing the Smith chart
            // group also covers it.
            return new Form[] { this.SC, this.DataPointsOverview, this.CirclesOverview, this.schematic, this.CW };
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
            // The tool bar belongs to Smith chart mode only.
            this.bar1.Visible = smithChart;
            this.menuItemModeSmithChart.Checked = smithChart;
            this.menuItemModeSPlot.Checked = !smithChart;
            // The other mode's windows are hidden first, so the two groups never show together.
            foreach (Form window in smithChart ? this.SPlotWindows() : this.SmithChartWindows())
            {
                window.Hide();
            }
            foreach (Form window in smithChart ? this.SmithChartWindows() : this.SPlotWindows())
            {
                // After a one-port file, for example, both S12Exist and S21Exist are false, so
                // those two windows stay hidden.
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
                // A false answer, from Cancel or a failed save, stops the open.
                if (!this.AskToSaveDesign())
                {
                    return;
                }
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Design files|*.xml";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.OpenDesignFile(dialog.FileName);
                }
                return;
            }
            // The new file may have no S12/S21: their windows must not paint it.
            this.S12W.Hide();
            this.S21W.Hide();
            // This is the same dialog as the S11 and S22 import buttons, with 0 in place of 11 or
            // 22. Afterwards ShowModeWindows shows S12 and S21 again if the new file has them.
            new FrmSParameters(0).ShowDialog();
            this.ShowModeWindows();
            this.RaiseUpdateEvent(this);
        }

        /// <summary>
        /// Asks whether to save a changed design first; false when the user cancels.
        /// </summary>
        private bool AskToSaveDesign()
        {
            // Without unsaved changes, the user is not asked.
            if (!CGlobals.SmithNeedToBeSaved)
            {
                return true;
            }
            switch (MessageBox.Show("Save changes to the design?", "Smith Chart", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    this.menuItemSave_Click(this, EventArgs.Empty);
                    // Save goes to Save As for an unnamed design. Cancelling that dialog leaves
                    // the dirty flag set, so false is returned and the caller stops.
                    return !CGlobals.SmithNeedToBeSaved;
                case DialogResult.No:
                    return true;
            }
            // Cancel, or closing the message box, means the action is dropped.
            return false;
        }

        /// <summary>
        /// Asks to save a changed design, then keeps the tool bar layout for the next start.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close or Application.Exit asks about saving. Other close reasons, such
            // as a Windows shutdown, close without asking.
            if (((e.CloseReason == CloseReason.ApplicationExitCall) || (e.CloseReason == CloseReason.UserClosing)) && !this.AskToSaveDesign())
            {
                e.Cancel = true;
                return;
            }
            // Any failure to save the layout is swallowed, so closing goes on.
            try
            {
                string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString();
                // The layout file lies in a "Smith V3" folder under the user's application data
                // folder.
                this.dotNetBarManager1.SaveLayout(folderPath + @"\Smith V3\Layout.xml");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the design file the user chose; one that can't be read is reported, the design
        /// stays as it was.
        /// </summary>
        private void OpenDesignFile(string path)
        {
            try
            {
                // Any exception from reading or deserializing ends up in the box below. Because
                // the lists are replaced only after deserialization succeeds, the current design
                // then stays as it was.
                this.menuItemOpenViaArgs(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a design file and puts its lists into CArrayList. The demo version refuses a
        /// design with more than five datapoints.
        /// </summary>
        public void menuItemOpenViaArgs(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CSmithChartDesign));
            CSmithChartDesign design;
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                design = (CSmithChartDesign)serializer.Deserialize(stream);
            }
            // Example: a design with 6 datapoints is refused in the demo version, and nothing in
            // CArrayList changes.
            if (CGlobals.bDemoVersion && (design.CDatapoint.Count > 5))
            {
                MessageBox.Show("Max. 5 Datapoints allowed.", "Demo version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.CopyStaticClass = design;
            CArrayList.Datapoint = this.CopyStaticClass.CDatapoint;
            CArrayList.Components = this.CopyStaticClass.CComponent;
            CArrayList.Q = this.CopyStaticClass.QList;
            CArrayList.VSWR = this.CopyStaticClass.VSWRList;
            CArrayList.Stability = this.CopyStaticClass.CStabilityCircles;
            CArrayList.Noise = this.CopyStaticClass.CNoiseList;
            CArrayList.Gain = this.CopyStaticClass.CGainCirclesList;
            // The start datapoint is reset to the first, since the new design may have fewer
            // datapoints.
            CDatapoint.StartDP = 0;
            CGlobals.SmithNeedToBeSaved = false;
            this.xmlFileName = path;
            // Both opening and saving put the file at the top of the recent files menu.
            this.AddRecentFile(path);
            this.RaiseUpdateEvent(this);
        }

        /// <summary>
        /// Writes the design lists of CArrayList to a design file.
        /// </summary>
        private void SaveDesign(string path)
        {
            // A new design object is filled from the current lists on every save.
            this.CopyStaticClass = new CSmithChartDesign();
            this.CopyStaticClass.CDatapoint.AddRange(CArrayList.Datapoint);
            this.CopyStaticClass.CComponent.AddRange(CArrayList.Components);
            this.CopyStaticClass.QList.AddRange(CArrayList.Q);
            this.CopyStaticClass.VSWRList.AddRange(CArrayList.VSWR);
            this.CopyStaticClass.CStabilityCircles.AddRange(CArrayList.Stability);
            this.CopyStaticClass.CNoiseList.AddRange(CArrayList.Noise);
            this.CopyStaticClass.CGainCirclesList.AddRange(CArrayList.Gain);
            XmlSerializer serializer = new XmlSerializer(typeof(CSmithChartDesign));
            // StreamWriter(path) replaces an existing file of that name.
            using (StreamWriter writer = new StreamWriter(path))
            {
                serializer.Serialize(writer, this.CopyStaticClass);
            }
            // Only a completed save clears the flag that AskToSaveDesign checks.
            CGlobals.SmithNeedToBeSaved = false;
            this.xmlFileName = path;
            this.AddRecentFile(path);
        }

        /// <summary>
        /// Keeps the four newest design files, without repeats, in the recent files menu.
        /// </summary>
        private void AddRecentFile(string path)
        {
            // Example: with [a, b, c, d], adding b gives [a, c, d, b]. Adding e gives [a, b, c, d,
            // e], and then a is dropped. Paths are compared as exact, case-sensitive strings.
            Queue files = new Queue();
            foreach (string file in CGlobals.QueueSmithChartFiles)
            {
                if (file != path)
                {
                    files.Enqueue(file);
                }
            }
            files.Enqueue(path);
            while (files.Count > 4)
            {
                files.Dequeue();
            }
            CGlobals.QueueSmithChartFiles = files;
            this.menuItemRecentFiles.MenuItems.Clear();
            foreach (string file in files)
            {
                // The menu text is the path itself; menuItemRecentFile_Click opens whatever the
                // clicked item's Text holds.
                this.menuItemRecentFiles.MenuItems.Add(file, new EventHandler(this.menuItemRecentFile_Click));
            }
        }

        private void menuItemRecentFile_Click(object sender, EventArgs e)
        {
            if (!this.AskToSaveDesign())
            {
                return;
            }
            // OpenDesignFile reports an unreadable file instead of letting it throw.
            this.OpenDesignFile(((MenuItem)sender).Text);
        }

        private void menuItemNew_Click(object sender, EventArgs e)
        {
            if (!this.AskToSaveDesign())
            {
                return;
            }
            // Undo is emptied too, so Redo cannot bring elements of the old design into the new
            // one.
            CArrayList.Datapoint.Clear();
            CArrayList.Components.Clear();
            CArrayList.Q.Clear();
            CArrayList.VSWR.Clear();
            CArrayList.Gain.Clear();
            CArrayList.Stability.Clear();
            CArrayList.Noise.Clear();
            CArrayList.Undo.Clear();
            CDatapoint.StartDP = 0;
            CGlobals.SmithNeedToBeSaved = false;
            // The empty design has no file yet: Save asks for a name.
            this.xmlFileName = @"C:\serialization.xml";
            this.RaiseUpdateEvent(this);
        }

        private void menuItemSave_Click(object sender, EventArgs e)
        {
            // xmlFileName keeps its first value until a design was opened or saved.
            if (this.xmlFileName != @"C:\serialization.xml")
            {
                this.SaveDesign(this.xmlFileName);
            }
            else
            {
                // If Save As is cancelled, the design keeps its placeholder name and stays marked
                // unsaved.
                this.menuItemSaveAs_Click(sender, e);
            }
        }

        private void menuItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Design files|*.xml";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.SaveDesign(dialog.FileName);
            }
        }

        /// <summary>
        /// Unloads the S-parameter file in S-plot mode; empties the design in Smith chart mode.
        /// </summary>
        private void menuItemClose_Click(object sender, EventArgs e)
        {
            if (CGlobals.Mode == CConstants.SMITH_CHART)
            {
                // In Smith chart mode Close is the same as New, including the question about
                // saving.
                this.menuItemNew_Click(sender, e);
                return;
            }
            // Clears every list and flag that a reader of CFile filled, so the next file starts
            // empty. Since the Exist flags are now false, ShowModeWindows hides the S12 and S21
            // windows.
            CSPlotFile.SNoisePara.Clear();
            CSGain.CGainParams.Clear();
            CSPlotFile.SPlotFileOpen = false;
            CFile.bSPlotFileOpen = false;
            CGlobals.iSplotFileType = 0;
            CSPlotFile.SPara.Clear();
            CSPlotFile.NrOfDataLines = 0;
            SPara.S11Exist = false;
            SPara.S12Exist = false;
            SPara.S21Exist = false;
            SPara.S22Exist = false;
            CSPlotFile.CompleteData.Clear();
            this.ShowModeWindows();
            this.RaiseUpdateEvent(this);
        }

        private void menuItemPrint_Click(object sender, EventArgs e)
        {
            // Printing needs both the print settings dialog and the printer dialog to end with OK.
            // A preview only needs the first.
            if ((new FrmSetPrintData().ShowDialog() == DialogResult.OK) && (this.dlgPrintOut.ShowDialog() == DialogResult.OK))
            {
                // A preview leaves its own controller on printDocument1.
                this.printDocument1.PrintController = new StandardPrintController();
                this.printDocument1.Print();
            }
        }

        private void menuItemPrintPreview_Click(object sender, EventArgs e)
        {
            if (new FrmSetPrintData().ShowDialog() == DialogResult.OK)
            {
                this.dlgPreview.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the window chosen in the copy dialog: the window copies at its next rebuild.
        /// </summary>
        private void menuItemCopyToClipboard_Click(object sender, EventArgs e)
        {
            if (this.CopyToClipboard.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Only the chosen window is rebuilt, through the same method that UpdateEvent calls.
            // An unknown choice rebuilds nothing.
            switch (CGlobals.iCopyToClipboard)
            {
                case (int)CGlobals.CopyToClipboard.ScSmithChart: this.SC.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.ScSchematic: this.schematic.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.ScDatapoints: this.DataPointsOverview.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.ScCircles: this.CirclesOverview.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.SPlotInfo: this.InfoWindow.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.SPlotGainTable: this.GainTable.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.SPlotGainGraph: this.GainGraph.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.SPlotReturnLossGraph: this.ReturnLoss.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.SPlotS11: this.S11W.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.SPlotS12: this.S12W.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.SPlotS21: this.S21W.UpdateBangaloreAirlinesRout(this); break;
                case (int)CGlobals.CopyToClipboard.SplotS22: this.S22W.UpdateBangaloreAirlinesRout(this); break;
            }
        }

        private void buttonItemDatapoint_Click(object sender, EventArgs e)
        {
            this.DataPoint.ShowDialog();
            // The update is raised whether or not the dialog changed anything.
            this.RaiseUpdateEvent(this);
        }

        private void buttonItemImportS11_Click(object sender, EventArgs e)
        {
            // 11 and 22 name the parameter being imported, matching the S22 button below.
            new FrmSParameters(11).ShowDialog();
            this.RaiseUpdateEvent(this);
        }

        private void buttonItemImportS22_Click(object sender, EventArgs e)
        {
            new FrmSParameters(22).ShowDialog();
            this.RaiseUpdateEvent(this);
        }

        private void buttonItemRLCParallel_Click(object sender, EventArgs e)
        {
            new FrmRLCParallel().ShowDialog();
            this.RaiseUpdateEvent(this);
        }

        private void buttonItemEditElement_Click(object sender, EventArgs e)
        {
            this.EditElement.ShowDialog();
            this.RaiseUpdateEvent(this);
        }

        /// <summary>
        /// Moves the last element and its TP datapoint to CArrayList.Undo.
        /// </summary>
        private void menuItemUndo_Click(object sender, EventArgs e)
        {
            if (CArrayList.Components.Count == 0)
            {
                // With no elements there is nothing to undo.
                return;
            }
            int last = CArrayList.Components.Count - 1;
            // Searches back from the last datapoint for the newest one with IsRealDP equal to 0.
            // That is the TP datapoint taken along with the element.
            int testpoint = CArrayList.Datapoint.Count - 1;
            while (((CDatapoint)CArrayList.Datapoint[testpoint]).IsRealDP != 0)
            {
                testpoint--;
            }
            // Undo holds pairs in the order element, datapoint, and Redo relies on that order.
            CArrayList.Undo.Add(CArrayList.Components[last]);
            CArrayList.Undo.Add(CArrayList.Datapoint[testpoint]);
            CArrayList.Components.RemoveAt(last);
            CArrayList.Datapoint.RemoveAt(testpoint);
            CGlobals.SmithNeedToBeSaved = true;
            this.RaiseUpdateEvent(this);
        }

        /// <summary>
        /// Puts the last undone element and its TP datapoint back.
        /// </summary>
        private void menuItemRedo_Click(object sender, EventArgs e)
        {
            if (CArrayList.Undo.Count < 2)
            {
                return;
            }
            // Example: with Undo [c1, d1, c2, d2], last is 2, so c2 and d2 are put back and
            // removed from Undo. The datapoint is appended at the end of the list.
            int last = CArrayList.Undo.Count - 2;
            CArrayList.Components.Add(CArrayList.Undo[last]);
            CArrayList.Datapoint.Add(CArrayList.Undo[last + 1]);
            CArrayList.Undo.RemoveRange(last, 2);
            CGlobals.SmithNeedToBeSaved = true;
            this.RaiseUpdateEvent(this);
        }

        private void menuItemCircles_Click(object sender, EventArgs e)
        {
            // No update is raised here, because the circles dialog raises its own through its
            // UpdateEvent.
            this.Circles.ShowDialog(this);
        }

        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            // The windows are only updated when the settings are accepted.
            if (this.SettingsForm.ShowDialog() == DialogResult.OK)
            {
                this.RaiseUpdateEvent(this);
            }
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void menuZoomIn_Click(object sender, EventArgs e)
        {
            // The zoom doubles on each step up to CConstants.MAX_ZOOM, and halves down to MIN_ZOOM
            // below. Only that one window is refreshed.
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
            // The help file is named relative to the working directory.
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
        /// Prints the ticked windows of the current mode in slot order, each from a new page;
        /// CGlobals.iPrint counts the windows of the current print.
        /// </summary>
        private void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Smith chart mode uses slots 0 to 3, and S-plot mode slots 20 to 28. Slot 24 prints
            // the datapoints overview, like slot 2.
            int[] slots = (CGlobals.Mode == CConstants.SMITH_CHART) ? new int[] { 0, 1, 2, 3 } : new int[] { 20, 21, 22, 23, 24, 25, 26, 27, 28 };
            ArrayList ticked = new ArrayList();
            foreach (int slot in slots)
            {
                // A slot that is ticked but has no callback is left out.
                if ((CGlobals.PrinterArray[slot] == 1) && (this.PrintCallback(slot) != null))
                {
                    ticked.Add(slot);
                }
            }
            // Example: with slots 20 and 23 ticked, page one prints S11, iPrint becomes 1 and
            // another page follows. Page two prints S22, iPrint becomes 2, no page follows, and
            // iPrint goes back to 0. With nothing ticked, one page is printed blank.
            if (CGlobals.iPrint < ticked.Count)
            {
                // Under Mono the next page gets the same Graphics: undo the window's transform.
                System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                // The window's print method gets the same sender and page arguments and may set
                // HasMorePages to ask for another page.
                this.PrintCallback((int)ticked[CGlobals.iPrint]).DynamicInvoke(sender, e);
                e.Graphics.Restore(state);
            }
            // A window that asks for another page keeps its turn.
            if (!e.HasMorePages)
            {
                CGlobals.iPrint++;
            }
            e.HasMorePages = CGlobals.iPrint < ticked.Count;
            if (!e.HasMorePages)
            {
                // Resetting the counter lets the next print or preview start with the first ticked
                // window.
                CGlobals.iPrint = 0;
            }
        }

        /// <summary>
        /// The print callback of a CGlobals.PrinterArray slot.
        /// </summary>
        private Delegate PrintCallback(int slot)
        {
            switch (slot)
            {
                case 0: return this.SendPrintCommandToSmithChartCallback;
                case 1: return this.SendPrintCommandToSchematicCallback;
                case 2:
                case 24: return this.SendPrintCommandToDatapointsOverviewCallback;
                case 3: return this.SendPrintCommandToCirclesOverviewCallback;
                case 20: return this.SendPrintCommandToS11Callback;
                case 21: return this.SendPrintCommandToS12Callback;
                case 22: return this.SendPrintCommandToS21Callback;
                case 23: return this.SendPrintCommandToS22Callback;
                case 25: return this.SendPrintCommandToGainTableCallback;
                case 26: return this.SendPrintCommandToGainGraphCallback;
                case 27: return this.SendPrintCommandToReturnLossGraphCallback;
                case 28: return this.SendPrintCommandToFileInfoCallback;
            }
            // Slots not listed here have no callback and are never printed.
            return null;
        }
    }
}
