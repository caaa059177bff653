/*
 * Collects one datapoint as two numbers plus a frequency, converts it to an impedance and a
 * reflection factor against CElement.Z0, and appends it to CArrayList.Datapoint. The radio handler
 * copies the current choices into CGlobals flags, and buttonOK_Click reads those flags rather than
 * the radio buttons. Load also runs that handler, so the flags and the captions are set before any
 * input. Each text box is checked by CGlobalFunctions.CheckValue when it loses focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Smith_Chart
{
    /// <summary>
    /// Enters one datapoint as impedance, admittance or reflection factor, in cartesian or polar form.
    /// </summary>
    public class FrmDataPoint : Form
    {
        private GroupBox groupBox1;
        private RadioButton radioButtonImpedance;
        private RadioButton radioButtonAdmittance;
        private RadioButton radioButtonReflectionFactor;
        private GroupBox groupBox2;
        private RadioButton radioButtonCarthesian;
        private RadioButton radioButtonPolar;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBoxFrequency;
        private ComboBox comboBoxFrequency;
        private Button buttonOK;
        private Button buttonCancel;

        public FrmDataPoint()
        {
            InitializeComponent();
            // The index chosen here scales the frequency in buttonOK_Click by 10^(9 - 3·index), so
            // the unit list order matters.
            this.comboBoxFrequency.Items.AddRange(Units.Frequency().ToArray());
            this.comboBoxFrequency.SelectedIndex = 0;
        }

        #region Form Designer generated code
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonImpedance = new System.Windows.Forms.RadioButton();
            this.radioButtonAdmittance = new System.Windows.Forms.RadioButton();
            this.radioButtonReflectionFactor = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonCarthesian = new System.Windows.Forms.RadioButton();
            this.radioButtonPolar = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonImpedance);
            this.groupBox1.Controls.Add(this.radioButtonAdmittance);
            this.groupBox1.Controls.Add(this.radioButtonReflectionFactor);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Size = new System.Drawing.Size(150, 95);
            this.groupBox1.Text = "Kind";
            // 
            // radioButtonImpedance
            // 
            this.radioButtonImpedance.Checked = true;
            this.radioButtonImpedance.Location = new System.Drawing.Point(10, 18);
            this.radioButtonImpedance.Size = new System.Drawing.Size(130, 22);
            this.radioButtonImpedance.Text = "Impedance";
            this.radioButtonImpedance.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonAdmittance
            // 
            this.radioButtonAdmittance.Location = new System.Drawing.Point(10, 42);
            this.radioButtonAdmittance.Size = new System.Drawing.Size(130, 22);
            this.radioButtonAdmittance.Text = "Admittance";
            this.radioButtonAdmittance.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonReflectionFactor
            // 
            this.radioButtonReflectionFactor.Location = new System.Drawing.Point(10, 66);
            this.radioButtonReflectionFactor.Size = new System.Drawing.Size(130, 22);
            this.radioButtonReflectionFactor.Text = "Reflection factor";
            this.radioButtonReflectionFactor.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonCarthesian);
            this.groupBox2.Controls.Add(this.radioButtonPolar);
            this.groupBox2.Location = new System.Drawing.Point(172, 12);
            this.groupBox2.Size = new System.Drawing.Size(150, 95);
            this.groupBox2.Text = "Form";
            // 
            // radioButtonCarthesian
            // 
            this.radioButtonCarthesian.Checked = true;
            this.radioButtonCarthesian.Location = new System.Drawing.Point(10, 18);
            this.radioButtonCarthesian.Size = new System.Drawing.Size(130, 22);
            this.radioButtonCarthesian.Text = "Cartesian";
            this.radioButtonCarthesian.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonPolar
            // 
            this.radioButtonPolar.Location = new System.Drawing.Point(10, 42);
            this.radioButtonPolar.Size = new System.Drawing.Size(130, 22);
            this.radioButtonPolar.Text = "Polar";
            this.radioButtonPolar.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 120);
            this.label1.Size = new System.Drawing.Size(120, 20);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(140, 117);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 146);
            this.label2.Size = new System.Drawing.Size(120, 20);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(140, 143);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 172);
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.Text = "Frequency";
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Location = new System.Drawing.Point(140, 169);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(100, 20);
            this.textBoxFrequency.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // comboBoxFrequency
            // 
            this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequency.Location = new System.Drawing.Point(248, 169);
            this.comboBoxFrequency.Size = new System.Drawing.Size(74, 21);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(140, 205);
            this.buttonOK.Size = new System.Drawing.Size(88, 23);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(234, 205);
            this.buttonCancel.Size = new System.Drawing.Size(88, 23);
            this.buttonCancel.Text = "Cancel";
            // 
            // FrmDataPoint
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(334, 240);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxFrequency);
            this.Controls.Add(this.comboBoxFrequency);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataPoint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datapoint";
            this.Load += new System.EventHandler(this.radioButton_CheckedChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Keeps the CGlobals flags and the captions of the two value boxes in step with the choice.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            CGlobals.bDatapointImpedance = radioButtonImpedance.Checked;
            CGlobals.bDatapointAdmittanz = radioButtonAdmittance.Checked;
            CGlobals.bDatapointReflectionFactor = radioButtonReflectionFactor.Checked;
            CGlobals.bDatapointCarthesian = radioButtonCarthesian.Checked;
            CGlobals.bDatapointPolar = radioButtonPolar.Checked;
            // The third caption of each set labels the magnitude and is used only in polar form.
            string[] names = CGlobals.bDatapointImpedance ? new string[] { "R [Ω]", "X [Ω]", "|Z| [Ω]" }
                : (CGlobals.bDatapointAdmittanz ? new string[] { "G [S]", "B [S]", "|Y| [S]" } : new string[] { "Re Γ", "Im Γ", "|Γ|" });
            label1.Text = CGlobals.bDatapointPolar ? names[2] : names[0];
            label2.Text = CGlobals.bDatapointPolar ? "Angle [°]" : names[1];
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            CGlobalFunctions.CheckValue("", (TextBox)sender);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Stops at the first empty box, marks it red and leaves the dialog open.
            foreach (TextBox textBox in new TextBox[] { textBox1, textBox2, textBoxFrequency })
            {
                if (textBox.Text.Length == 0)
                {
                    MessageBox.Show(Settings.Default.MessageFieldMustContainAValue, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox.BackColor = Color.Red;
                    textBox.Focus();
                    return;
                }
            }
            // Counts the point about to be added, so a demo build refuses the sixth point.
            if (CGlobals.bDemoVersion && ((CArrayList.Datapoint.Count + 1) > 5))
            {
                MessageBox.Show("Max. 5 Datapoints allowed.", "Demo version", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double value1 = Convert.ToDouble(textBox1.Text);
            double value2 = Convert.ToDouble(textBox2.Text);
            // In polar form value2 is an angle in degrees and is turned into radians, for example
            // 90° into π/2.
            CComplex entered = CGlobals.bDatapointPolar ? CComplex.cart(value1, value2 * Math.PI / 180) : new CComplex(value1, value2);
            CComplex z;
            if (CGlobals.bDatapointAdmittanz)
            {
                z = new CComplex(CMath.R_(entered.x, entered.y), CMath.X_(entered.x, entered.y));
            }
            else if (CGlobals.bDatapointReflectionFactor)
            {
                // Inverts the reflection formula used below, so Γ = 0 gives Z0.
                z = CElement.Z0 * (1 + entered) / (1 - entered);
            }
            else
            {
                z = entered;
            }
            CComplex zNormalized = z / CElement.Z0;
            // Γ = (z/Z0 − 1)/(z/Z0 + 1); for example, z = 3·Z0 gives (3 − 1)/(3 + 1) = 0.5.
            CComplex gamma = (zNormalized - 1) / CComplex.CAdd(zNormalized, 1);

            CDatapoint datapoint = new CDatapoint();
            datapoint.R = z.x;
            datapoint.X = z.y;
            datapoint.U = gamma.x;
            datapoint.V = gamma.y;
            datapoint.IsRealDP = 1;
            // This is the count before the Add, so it is the point's zero-based position in the
            // list.
            datapoint.IndexOfDP = CArrayList.Datapoint.Count;
            // For example, 2.4 with unit index 1 is stored as 2.4 × 10^6.
            datapoint.Frequency = Convert.ToDouble(textBoxFrequency.Text) * Math.Pow(10, 9 - 3 * comboBoxFrequency.SelectedIndex);
            CArrayList.Datapoint.Add(datapoint);
            CGlobals.SmithNeedToBeSaved = true;
            // Only the two value boxes are cleared; the frequency and the unit stay as entered.
            textBox1.Text = "";
            textBox2.Text = "";
            this.DialogResult = DialogResult.OK;
        }
    }
}
