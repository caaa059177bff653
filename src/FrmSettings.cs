/*
 * Edits the fourteen CSettings switches and the reference impedance in a modal dialog. Load copies
 * the current values into the check boxes and the text box; OK checks Z0, writes each switch back
 * through CSettings, stores Z0 and the start mode in Settings.Default, saves them and closes with
 * DialogResult.OK. Cancel closes without writing anything. Load and OK both depend on the check
 * boxes keeping the order of Captions.
 */
using System;
using System.Windows.Forms;

namespace Smith_Chart
{
    /// <summary>
    /// Extras→Settings: the CSettings switches and the reference impedance.
    /// </summary>
    public class FrmSettings : Form
    {
        /// <summary>
        /// Caption i belongs to box i. FrmSettings_Load fills the boxes in this order and
        /// buttonOK_Click reads them by index, so adding or moving a caption means changing both
        /// methods.
        /// </summary>
        private static readonly string[] Captions = {
            "Labels", "Z plane", "Y plane", "Expanded Smith chart", "Start in Smith chart mode",
            "S-plot labels", "S-plot Z plane", "S-plot Y plane", "Datapoint circles in S-plot",
            "DP labels", "TP labels", "Circle labels", "Schematic labels", "Connect datapoints" };

        private CheckBox[] checkBoxes = new CheckBox[Captions.Length];
        private Label label1;
        private TextBox textBoxZ0;
        private Button buttonOK;
        private Button buttonCancel;

        public FrmSettings()
        {
            InitializeComponent();
        }

        #region Form Designer generated code
        /// <summary>
        /// Lays out the boxes in two columns 200 px apart, with 24 px per row. For example, box 5
        /// goes to column 1, row 2, at (212, 60). The fourteen boxes end at y 156, above the Z0 row
        /// at 188.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxZ0 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            for (int i = 0; i < Captions.Length; i++)
            {
                this.checkBoxes[i] = new System.Windows.Forms.CheckBox();
                this.checkBoxes[i].Location = new System.Drawing.Point(12 + (i % 2) * 200, 12 + (i / 2) * 24);
                this.checkBoxes[i].Size = new System.Drawing.Size(195, 20);
                this.checkBoxes[i].Text = Captions[i];
                this.Controls.Add(this.checkBoxes[i]);
            }
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 191);
            this.label1.Size = new System.Drawing.Size(160, 20);
            this.label1.Text = "Reference impedance Z0 [Ω]";
            // 
            // textBoxZ0
            // 
            this.textBoxZ0.Location = new System.Drawing.Point(212, 188);
            this.textBoxZ0.Name = "textBoxZ0";
            this.textBoxZ0.Size = new System.Drawing.Size(100, 20);
            this.textBoxZ0.Leave += new System.EventHandler(this.textBoxZ0_Leave);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(212, 222);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(312, 222);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // FrmSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(414, 257);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxZ0);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.FrmSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Shows the current values, in the order of Captions.
        /// </summary>
        private void FrmSettings_Load(object sender, EventArgs e)
        {
            bool[] values = {
                CSettings.GetLabeling(), CSettings.GetZPlaneOnOff(), CSettings.GetYPlaneOnOff(), CSettings.GetSmithChartExpanded(), CSettings.GetDefaultStartModeSmithChart(),
                CSettings.GetLabelingSPLOT(), CSettings.GetSPlotZPlaneOnOff(), CSettings.GetSPlotYPlaneOnOff(), CSettings.GetDataPointCirclesSPlotOnOff(),
                CSettings.GetDPLabels(), CSettings.GetTPLabels(), CSettings.GetCirclesLabels(), CSettings.GetSchematicLabels(), CSettings.GetConnectDatapoints() };
            for (int i = 0; i < values.Length; i++)
            {
                checkBoxes[i].Checked = values[i];
            }
            // Uses the invariant culture so that buttonOK_Click, which also parses invariantly,
            // reads the same text back.
            textBoxZ0.Text = Settings.Default.DefaultZ0.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void textBoxZ0_Leave(object sender, EventArgs e)
        {
            CGlobalFunctions.CheckValue(Settings.Default.DefaultZ0.ToString(), textBoxZ0);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            double z0;
            // Rejects text that isn't a number and any Z0 of zero or less. NumberStyles.Float also
            // accepts exponent forms such as "5e1".
            if (!double.TryParse(textBoxZ0.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out z0) || (z0 <= 0))
            {
                MessageBox.Show(Settings.Default.MessageCharacterNotAllowed, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Returns before any setter runs, so a rejected Z0 leaves every setting unchanged
                // and the dialog open.
                return;
            }
            CSettings.SetLabeling(checkBoxes[0].Checked);
            CSettings.SetZPlaneOnOff(checkBoxes[1].Checked);
            CSettings.SetYPlaneOnOff(checkBoxes[2].Checked);
            CSettings.SetSmithChartExpanded(checkBoxes[3].Checked);
            CSettings.SetDefaultStartModeSmithChart(checkBoxes[4].Checked);
            CSettings.SetLabelingSPLOT(checkBoxes[5].Checked);
            CSettings.SetSPlotZPlaneOnOff(checkBoxes[6].Checked);
            CSettings.SetSPlotYPlaneOnOff(checkBoxes[7].Checked);
            CSettings.SetDataPointCirclesSPlotOnOff(checkBoxes[8].Checked);
            CSettings.SetDPLabels(checkBoxes[9].Checked);
            CSettings.SetTPLabels(checkBoxes[10].Checked);
            CSettings.SetCirclesLabels(checkBoxes[11].Checked);
            CSettings.SetSchematicLabels(checkBoxes[12].Checked);
            CSettings.SetConnectDatapoints(checkBoxes[13].Checked);
            Settings.Default.DefaultZ0 = z0;
            // Box 4 is written twice: once to CSettings above and once to the persisted setting
            // here.
            Settings.Default.StartModeSmithChart = checkBoxes[4].Checked;
            Settings.Default.Save();
            // Setting DialogResult closes a dialog that was shown modally.
            this.DialogResult = DialogResult.OK;
        }
    }
}
