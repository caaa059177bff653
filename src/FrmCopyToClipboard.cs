/*
 * Shows a dialog that lists the CGlobals.CopyToClipboard windows belonging to the current mode and
 * stores the chosen one in CGlobals.iCopyToClipboard. Load fills the list with enum values, the
 * Format handler turns each value into its caption, and OK or a double-click writes the selection
 * and closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace Smith_Chart
{
    /// <summary>
    /// Asks which window of the current mode goes to the clipboard.
    /// </summary>
    public class FrmCopyToClipboard : Form
    {
        private ListBox listBox1;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// The windows' titles, in the order of CGlobals.CopyToClipboard.
        /// </summary>
        private static readonly string[] Titles = { "", "Smith Chart", "Schematic", "Datapoints", "Circles", "Info Window", "Gain table", "Gain graph", "Return Loss graph", "S11", "S12", "S21", "S22" };

        public FrmCopyToClipboard()
        {
            InitializeComponent();
        }

        #region Form Designer generated code
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(200, 160);
            this.listBox1.DoubleClick += new System.EventHandler(this.buttonOK_Click);
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBox1_Format);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 180);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(117, 180);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // FrmCopyToClipboard
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 215);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyToClipboard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Copy to clipboard";
            this.Load += new System.EventHandler(this.FrmCopyToClipboard_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Lists the windows of the current mode; each item is its CGlobals.CopyToClipboard value.
        /// </summary>
        private void FrmCopyToClipboard_Load(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            foreach (CGlobals.CopyToClipboard window in Enum.GetValues(typeof(CGlobals.CopyToClipboard)))
            {
                // Enum values at or below ScCircles count as Smith chart windows; the others are
                // listed only when CGlobals.Mode is not SMITH_CHART.
                bool smithChartWindow = (window <= CGlobals.CopyToClipboard.ScCircles);
                if ((window != CGlobals.CopyToClipboard.Nothing) && (smithChartWindow == (CGlobals.Mode == CConstants.SMITH_CHART)))
                {
                    listBox1.Items.Add(window);
                }
            }
            // Needs at least one listed window, since selecting index 0 in an empty list throws.
            listBox1.SelectedIndex = 0;
        }

        private void listBox1_Format(object sender, ListControlConvertEventArgs e)
        {
            // The enum value is used directly as the index, so Titles needs one entry per enum
            // value in declaration order.
            e.Value = Titles[(int)e.ListItem];
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            CGlobals.iCopyToClipboard = (int)listBox1.SelectedItem;
            this.DialogResult = DialogResult.OK;
        }
    }
}
