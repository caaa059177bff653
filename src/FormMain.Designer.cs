namespace Smith_Chart
{
    partial class FormMain
    {
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItemOpen = new System.Windows.Forms.MenuItem();
            this.menuItemSave = new System.Windows.Forms.MenuItem();
            this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemPrintPreview = new System.Windows.Forms.MenuItem();
            this.menuItemPrint = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItemRecentFiles = new System.Windows.Forms.MenuItem();
            this.menuItemCopyToClipboard = new System.Windows.Forms.MenuItem();
            this.menuItemUndo = new System.Windows.Forms.MenuItem();
            this.menuItemRedo = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.menuItemSettings = new System.Windows.Forms.MenuItem();
            this.menuItemCircles = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuEdit = new System.Windows.Forms.MenuItem();
            this.menuTools = new System.Windows.Forms.MenuItem();
            this.menuExtras = new System.Windows.Forms.MenuItem();
            this.menuZoom = new System.Windows.Forms.MenuItem();
            this.menuZoomIn = new System.Windows.Forms.MenuItem();
            this.menuItemZoomOut = new System.Windows.Forms.MenuItem();
            this.menuItemZoom11 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemModeSmithChart = new System.Windows.Forms.MenuItem();
            this.menuItemModeSPlot = new System.Windows.Forms.MenuItem();
            this.menuWindow = new System.Windows.Forms.MenuItem();
            this.menuHelp = new System.Windows.Forms.MenuItem();
            this.menuItemHelpSmith = new System.Windows.Forms.MenuItem();
            this.menuItemAboutSmithChart = new System.Windows.Forms.MenuItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.dlgPageSetup = new System.Windows.Forms.PageSetupDialog();
            this.dlgPrintOut = new System.Windows.Forms.PrintDialog();
            this.dlgPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelLic = new System.Windows.Forms.ToolStripStatusLabel();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuTools,
            this.menuExtras,
            this.menuZoom,
            this.menuItem1,
            this.menuWindow,
            this.menuHelp});
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNew,
            this.menuItemOpen,
            this.menuItemSave,
            this.menuItemSaveAs,
            this.menuItemClose,
            this.menuItem2,
            this.menuItemPrintPreview,
            this.menuItemPrint,
            this.menuItem5,
            this.menuItemRecentFiles,
            this.menuItem4,
            this.menuItemExit});
            this.menuFile.Text = "&File";
            // 
            // menuItemNew
            // 
            this.menuItemNew.Index = 0;
            this.menuItemNew.Text = "&New";
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Index = 1;
            this.menuItemOpen.Text = "&Open...";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Index = 2;
            this.menuItemSave.Text = "&Save";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItemSaveAs
            // 
            this.menuItemSaveAs.Index = 3;
            this.menuItemSaveAs.Text = "Save &as...";
            this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Index = 4;
            this.menuItemClose.Text = "&Close";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 5;
            this.menuItem2.Text = "-";
            // 
            // menuItemPrintPreview
            // 
            this.menuItemPrintPreview.Index = 6;
            this.menuItemPrintPreview.Text = "Print pre&view...";
            this.menuItemPrintPreview.Click += new System.EventHandler(this.menuItemPrintPreview_Click);
            // 
            // menuItemPrint
            // 
            this.menuItemPrint.Index = 7;
            this.menuItemPrint.Text = "&Print...";
            this.menuItemPrint.Click += new System.EventHandler(this.menuItemPrint_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 8;
            this.menuItem5.Text = "-";
            // 
            // menuItemRecentFiles
            // 
            this.menuItemRecentFiles.Index = 9;
            this.menuItemRecentFiles.Text = "&Recent files";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 10;
            this.menuItem4.Text = "-";
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 11;
            this.menuItemExit.Text = "E&xit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.Index = 1;
            this.menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemUndo,
            this.menuItemRedo,
            this.menuItem13,
            this.menuItemCopyToClipboard});
            this.menuEdit.Text = "&Edit";
            // 
            // menuItemUndo
            // 
            this.menuItemUndo.Index = 0;
            this.menuItemUndo.Text = "&Undo";
            this.menuItemUndo.Click += new System.EventHandler(this.menuItemUndo_Click);
            // 
            // menuItemRedo
            // 
            this.menuItemRedo.Index = 1;
            this.menuItemRedo.Text = "&Redo";
            this.menuItemRedo.Click += new System.EventHandler(this.menuItemRedo_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 2;
            this.menuItem13.Text = "-";
            // 
            // menuItemCopyToClipboard
            // 
            this.menuItemCopyToClipboard.Index = 3;
            this.menuItemCopyToClipboard.Text = "&Copy to clipboard...";
            this.menuItemCopyToClipboard.Click += new System.EventHandler(this.menuItemCopyToClipboard_Click);
            // 
            // menuTools
            // 
            this.menuTools.Index = 2;
            this.menuTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemCircles});
            this.menuTools.Text = "&Tools";
            // 
            // menuItemCircles
            // 
            this.menuItemCircles.Index = 0;
            this.menuItemCircles.Text = "&Circles...";
            this.menuItemCircles.Click += new System.EventHandler(this.menuItemCircles_Click);
            // 
            // menuExtras
            // 
            this.menuExtras.Index = 3;
            this.menuExtras.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemSettings});
            this.menuExtras.Text = "E&xtras";
            // 
            // menuItemSettings
            // 
            this.menuItemSettings.Index = 0;
            this.menuItemSettings.Text = "&Settings...";
            this.menuItemSettings.Click += new System.EventHandler(this.menuItemSettings_Click);
            // 
            // menuZoom
            // 
            this.menuZoom.Index = 4;
            this.menuZoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuZoomIn,
            this.menuItemZoomOut,
            this.menuItemZoom11});
            this.menuZoom.Text = "&Zoom";
            // 
            // menuZoomIn
            // 
            this.menuZoomIn.Index = 0;
            this.menuZoomIn.Text = "&In";
            this.menuZoomIn.Click += new System.EventHandler(this.menuZoomIn_Click);
            // 
            // menuItemZoomOut
            // 
            this.menuItemZoomOut.Index = 1;
            this.menuItemZoomOut.Text = "&Out";
            this.menuItemZoomOut.Click += new System.EventHandler(this.menuItemZoomOut_Click);
            // 
            // menuItemZoom11
            // 
            this.menuItemZoom11.Index = 2;
            this.menuItemZoom11.Text = "&1:1";
            this.menuItemZoom11.Click += new System.EventHandler(this.menuItemZoom11_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 5;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemModeSmithChart,
            this.menuItemModeSPlot});
            this.menuItem1.Text = "&Mode";
            // 
            // menuItemModeSmithChart
            // 
            this.menuItemModeSmithChart.Index = 0;
            this.menuItemModeSmithChart.RadioCheck = true;
            this.menuItemModeSmithChart.Text = "&Smith chart";
            this.menuItemModeSmithChart.Click += new System.EventHandler(this.menuItemModeSmithChart_Click);
            // 
            // menuItemModeSPlot
            // 
            this.menuItemModeSPlot.Index = 1;
            this.menuItemModeSPlot.RadioCheck = true;
            this.menuItemModeSPlot.Text = "S-&plot";
            this.menuItemModeSPlot.Click += new System.EventHandler(this.menuItemModeSPlot_Click);
            // 
            // menuWindow
            // 
            this.menuWindow.Index = 6;
            this.menuWindow.MdiList = true;
            this.menuWindow.Text = "&Window";
            // 
            // menuHelp
            // 
            this.menuHelp.Index = 7;
            this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHelpSmith,
            this.menuItemAboutSmithChart});
            this.menuHelp.Text = "&Help";
            // 
            // menuItemHelpSmith
            // 
            this.menuItemHelpSmith.Index = 0;
            this.menuItemHelpSmith.Text = "&Help";
            this.menuItemHelpSmith.Click += new System.EventHandler(this.menuItemHelpSmith_Click);
            // 
            // menuItemAboutSmithChart
            // 
            this.menuItemAboutSmithChart.Index = 1;
            this.menuItemAboutSmithChart.Text = "&About";
            this.menuItemAboutSmithChart.Click += new System.EventHandler(this.menuItemAboutSmithChart_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ThePrintDocument_PrintPage);
            // 
            // dlgPreview
            // 
            this.dlgPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.dlgPreview.Name = "dlgPreview";
            this.dlgPreview.Visible = false;
            // 
            // bar1
            // 
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonItem1,
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5});
            this.bar1.Name = "bar1";
            this.bar1.Text = "Smith chart";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "Datapoint";
            this.buttonItem1.Click += new System.EventHandler(this.buttonItemDatapoint_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Import S11";
            this.buttonItem2.Click += new System.EventHandler(this.buttonItemImportS11_Click);
            // 
            // buttonItem3
            // 
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "Import S22";
            this.buttonItem3.Click += new System.EventHandler(this.buttonItemImportS22_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "RLC parallel";
            this.buttonItem4.Click += new System.EventHandler(this.buttonItemRLCParallel_Click);
            // 
            // buttonItem5
            // 
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "Edit element";
            this.buttonItem5.Click += new System.EventHandler(this.buttonItemEditElement_Click);
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.Bars.Add(this.bar1);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelLic});
            this.statusStrip1.Location = new System.Drawing.Point(0, 551);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(800, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabelLic
            // 
            this.toolStripStatusLabelLic.Name = "toolStripStatusLabelLic";
            this.toolStripStatusLabelLic.Size = new System.Drawing.Size(0, 17);
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.bar1);
            this.Controls.Add(this.statusStrip1);
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu1;
            this.Name = "FormMain";
            this.Text = "Smith Chart";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
