/*
 * Dialog that reads a resistance, inductance and capacitance, each with a unit choice, checks
 * them, and appends one element to the shared component list. The OK handler scales each value to
 * ohms, henries and farads. It forms the branch impedance R + j(ωL − 1/(ωC)) at the start
 * datapoint's frequency. It then combines that branch in parallel with the begin impedance, which
 * is the start datapoint or, if components exist, the last component's end point. The result is
 * stored as a type-12 element and also appended as a datapoint, and both buttons leave
 * CActualPart.ActualElement at 99 before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Smith_Chart.Properties;
namespace Smith_Chart
{         
    /// <summary>
    /// Keeps no state beyond its controls; everything it produces goes into the static CArrayList
    /// and CActualPart members.
    /// </summary>
    public class FrmRLCParallel : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Field pairs: textBox1/comboBox1 give R, textBox2/comboBox2 give L, textBox3/comboBox3
        /// give C; button1 is OK and button2 is Cancel.
        /// </summary>
        private Button button1;
        private ComboBox comboBox3;
        private GroupBox groupBox3;
        private TextBox textBox3;
        private GroupBox groupBox2;
        private ComboBox comboBox2;
        private TextBox textBox2;
        private ComboBox comboBox1;
        private TextBox textBox1;
        private Button button2;
        private GroupBox groupBox1;
        private PictureBox pictureBox2;

        public FrmRLCParallel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Validates all three fields in three passes (empty, numeric, non-negative) and stops at
        /// the first failure, marking that field red and focusing it. Nothing shared is changed
        /// until every check and the datapoint check have passed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Single tmpFreq, tmpL3, tmpL2, newLRserie2, newRRserie;
            Single UnitR = 1.0f;
            Single Unit2 = 1.0f;
            Single Unit3 = 1.0f;

            // Clears red marking left by an earlier failed attempt before checking again.
            textBox1.BackColor = SystemColors.Window;
            textBox2.BackColor = SystemColors.Window;
            textBox3.BackColor = SystemColors.Window;

            //Check the data...
            if (textBox1.Text.Length == 0)
            {
                MessageBox.Show(Settings.Default.MessageFieldMustContainAValue, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox1.BackColor = Color.Red;
                textBox1.Focus();
                return;
            }

            if (textBox2.Text.Length == 0)
            {
                MessageBox.Show(Settings.Default.MessageFieldMustContainAValue, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox2.BackColor = Color.Red;
                textBox2.Focus();
                return;
            }

            if (textBox3.Text.Length == 0)
            {
                MessageBox.Show(Settings.Default.MessageFieldMustContainAValue, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox3.BackColor = Color.Red;
                textBox3.Focus();
                return;
            }

            //Check to see if we have numeric data...
            try
            {
                Convert.ToDouble(textBox1.Text);
            }
            catch
            {
                MessageBox.Show("Must be numeric", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox1.BackColor = Color.Red;
                textBox1.Focus();
                return;
            }

            try
            {
                Convert.ToDouble(textBox2.Text);
            }
            catch
            {
                MessageBox.Show("Must be numeric", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox2.BackColor = Color.Red;
                textBox2.Focus();
                return;
            }
            try
            {
                Convert.ToDouble(textBox3.Text);
            }
            catch
            {
                MessageBox.Show("Must be numeric", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox3.BackColor = Color.Red;
                textBox3.Focus();
                return;
            }

            //Check the data
            Single TestR = (Single)(Convert.ToDouble(textBox1.Text.ToString()));
            if (TestR < 0.0)
            {
                MessageBox.Show("Value must be > or equal 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox1.BackColor = Color.Red;
                textBox1.Focus();
                return;
            }

            //Check the data
            TestR = (Single)(Convert.ToDouble(textBox2.Text.ToString()));
            if (TestR < 0.0)
            {
                MessageBox.Show("Value must be > or equal 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox2.BackColor = Color.Red;
                textBox2.Focus();
                return;
            }

            //Check the data
            TestR = (Single)(Convert.ToDouble(textBox3.Text.ToString()));
            if (TestR < 0.0)
            {
                MessageBox.Show("Value must be > or equal 0", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox3.BackColor = Color.Red;
                textBox3.Focus();
                return;
            }

            // The branch is computed at the start datapoint's frequency.
            if (CArrayList.Datapoint.Count == 0)
            {
                // Without a datapoint there is neither a frequency nor a begin impedance, so the
                // handler returns and the dialog stays open.
                MessageBox.Show("Enter a datapoint first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            CGlobals.SmithNeedToBeSaved = true;

            TestR = (Single)(Convert.ToDouble(textBox1.Text.ToString()));
            // Zero is swapped for a tiny positive value, which is also written back to the box so
            // the later parse reads the same value.
            if (TestR == 0.0)
            {
                TestR = 1.1754944e-38f;
                textBox1.Text = 1.1754944e-38f.ToString();
            }

            //Get the unit data...
            if (TestR > 0.0)
            {
                // Indices follow the Items order set in InitializeComponent; with no selection the
                // factor would stay at 1.
                switch (comboBox1.SelectedIndex)
                {
                    case 0: //Ohm
                        UnitR = 1.0f;
                        break;
                    case 1: //kOhm
                        UnitR = 1000.0f;
                        break;
                    case 2: //MOhm
                        UnitR = 1000000.0f;
                        break;
                }
            }

            TestR = (Single)(Convert.ToDouble(textBox2.Text.ToString()));
            if (TestR == 0.0)
            {
                TestR = 1.1754944e-38f;
                textBox2.Text = 1.1754944e-38f.ToString();
            }
            if (TestR > 0.0)
            {
                switch (comboBox2.SelectedIndex)
                {
                    case 0: //pH
                        Unit2 = 1e-012f;
                        break;
                    case 1: //nH
                        Unit2 = 1e-009f;
                        break;
                    case 2: //uH
                        Unit2 = 1e-006f;
                        break;
                }
            }

            TestR = (Single)(Convert.ToDouble(textBox3.Text.ToString()));
            if (TestR == 0.0)
            {
                TestR = 1.1754944e-38f;
                textBox3.Text = 1.1754944e-38f.ToString();
            }
            if (TestR > 0.0)
            {
                switch (comboBox3.SelectedIndex)
                {
                    case 0: //pF
                        Unit3 = 1e-012f;
                        break;
                    case 1: //nF
                        Unit3 = 1e-009f;
                        break;
                    case 2: //uF
                        Unit3 = 1e-006f;
                        break;
                }
            }

            //Now we need to get the values in Ohm, H, and F...
            CElement TmpElement = new CElement();

            CActualPart.ActualElement = 12;

            // Save element Value in R/L/C memory
            newRRserie = (Single)(UnitR * Convert.ToDouble(textBox1.Text.ToString()));
            if (newRRserie == 0.0)
            {
                newRRserie = 1.1754944e-38f;
            }
            TmpElement.RValueRLC = newRRserie;

            tmpL2 = (Single)(Unit2 * Convert.ToDouble(textBox2.Text.ToString()));
            // The zero check repeats after scaling because the tiny value times a unit such as
            // 1e-12 is about 1e-50. That is below the Single range, so the cast yields 0 again.
            if (tmpL2 == 0.0)
            {
                tmpL2 = 1.1754944e-38f;
            }
            TmpElement.LValueRLC = tmpL2;

            tmpL3 = (Single)(Unit3 * Convert.ToDouble(textBox3.Text.ToString()));
            if (tmpL3 == 0.0)
            {
                tmpL3 = 1.1754944e-38f;
            }
            TmpElement.CValueRLC = tmpL3;

            // The branch's real part is the scaled R alone.
            newLRserie2 = newRRserie;

            //Set begin impedance...
            double RBegin = 0.0;
            double XBegin = 0.0;
            // Always true after the earlier datapoint check; makes the start datapoint the default
            // begin impedance.
            if (CArrayList.Datapoint.Count > 0)
            {
                CDatapoint TmpDatapoint = new CDatapoint();
                TmpDatapoint = (CDatapoint)CArrayList.Datapoint[CDatapoint.StartDP];
                CActualPart.BeginR = (Single)TmpDatapoint.R;
                CActualPart.BeginX = (Single)TmpDatapoint.X;
                RBegin = TmpDatapoint.R;
                XBegin = TmpDatapoint.X;
            }

            //Or the last other component impedance
            if (CArrayList.Components.Count > 0)
            {
                // When components exist, the chain continues from the last one's end impedance,
                // overriding the datapoint values just set.
                int TotalCount = CArrayList.Components.Count;
                CElement TmpElementF = (CElement)CArrayList.Components[TotalCount - 1];
                CActualPart.BeginR = (Single)TmpElementF.Rend;
                CActualPart.BeginX = (Single)TmpElementF.Xend;
                RBegin = TmpElementF.Rend;
                XBegin = TmpElementF.Xend;
            }

            TmpElement.Rbegin = CActualPart.BeginR;
            TmpElement.Xbegin = CActualPart.BeginX;

            // Calculate R + (L-C) value at the first frequency

            CDatapoint TmpDatapointD2 = new CDatapoint();
            TmpDatapointD2 = (CDatapoint)CArrayList.Datapoint[CDatapoint.StartDP];

            // tmpFreq holds the branch reactance ωL − 1/(ωC) with ω = 2π·Frequency. Example:
            // Frequency 1e9, L 10 nH, C 1 pF gives 62.83 − 159.15 = −96.32.
            tmpFreq = (Single)(2.0 * Math.PI * TmpDatapointD2.Frequency * tmpL2 - 1.0 / (2.0 * Math.PI * TmpDatapointD2.Frequency * tmpL3));

            CComplex CmDummy = new CComplex(newLRserie2, tmpFreq);
            CComplex CmLoad = new CComplex(RBegin, XBegin);
            // Parallel combination 1/(1/Zbranch + 1/Zbegin). Continuing the example with R 50 and
            // begin 50 + j0: 1/(50 − j96.32) = 0.004245 + j0.008178. Adding 0.02 gives 0.024245 +
            // j0.008178, whose inverse is about 37.03 − j12.49.
            CComplex DummyGoal = (1.0 / CmDummy) + (1.0 / CmLoad);
            DummyGoal = 1.0 / DummyGoal;

            TmpElement.Rend = DummyGoal.x;
            TmpElement.Xend = DummyGoal.y;
            // Typ 12 matches the ActualElement value set while this element was being built.
            TmpElement.Typ = 12;

            CElement.NrOfElements++;
            CGlobals.SmithNeedToBeSaved = true;

            CArrayList.Components.Add(TmpElement);

            // Reset to 99, the same value Cancel sets, once the element is in the list.
            CActualPart.ActualElement = 99;

            //Add the final point to the datapoints...
            CDatapoint ExtraDatapoint = new CDatapoint();
            ExtraDatapoint.R = TmpElement.Rend;
            ExtraDatapoint.X = TmpElement.Xend;
            // Count is read before Add, so IndexOfDP equals the new point's position in the list.
            // The frequency is copied from the start datapoint, the same one used for the
            // reactance.
            ExtraDatapoint.IndexOfDP = CArrayList.Datapoint.Count;
            ExtraDatapoint.IsRealDP = 0;
            ExtraDatapoint.Frequency = ((CDatapoint)CArrayList.Datapoint[CDatapoint.StartDP]).Frequency;
            
            CArrayList.Datapoint.Add(ExtraDatapoint);

            //Ensure that Invalidate is called...
            Refresh();
            Invalidate();
            CGlobals.SmithNeedToBeSaved = true;

            Close();
        }

        /// <summary>
        /// Cancel adds nothing and only resets ActualElement.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            CActualPart.ActualElement = 99;
            Close();
        }

        /// <summary>
        /// Default units are Ohm, nH and pF; without these the switches would see index -1 and
        /// leave every factor at 1.
        /// </summary>
        private void frmRLCParallel_Load(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = 1;
            comboBox3.SelectedIndex = 0;
        }

        /// <summary>
        /// components stays null here because InitializeComponent never assigns it, so only the
        /// base disposal does work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each unit ComboBox is DropDownList, so no unit text can be typed, and
        /// its item order must stay in step with the switch cases in button1_Click. button1 is the
        /// AcceptButton, so Enter runs the OK handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.comboBox3 = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.textBox3 = new TextBox();
            this.groupBox2 = new GroupBox();
            this.comboBox2 = new ComboBox();
            this.textBox2 = new TextBox();
            this.comboBox1 = new ComboBox();
            this.textBox1 = new TextBox();
            this.button2 = new Button();
            this.groupBox1 = new GroupBox();
            this.pictureBox2 = new PictureBox();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Image = Smith_Chart.Properties.Resources.OK_20x20;
            this.button1.ImageAlign = ContentAlignment.MiddleLeft;
            this.button1.Location = new Point(119, 222);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 25);
            this.button1.TabIndex = 16;
            this.button1.Text = "OK";
            this.button1.TextAlign = ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "pF",
            "nF",
            "uF"});
            this.comboBox3.Location = new Point(107, 18);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size(70, 21);
            this.comboBox3.TabIndex = 7;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox3);
            this.groupBox3.Controls.Add(this.textBox3);
            this.groupBox3.Location = new Point(88, 153);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(186, 52);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "C";
            // 
            // textBox3
            // 
            this.textBox3.Location = new Point(13, 19);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(88, 20);
            this.textBox3.TabIndex = 3;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Location = new Point(88, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(186, 52);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "L";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "pH",
            "nH",
            "uH"});
            this.comboBox2.Location = new Point(107, 18);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(70, 21);
            this.comboBox2.TabIndex = 6;
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(13, 19);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(88, 20);
            this.textBox2.TabIndex = 2;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Ohm",
            "kOhm",
            "MOhm"});
            this.comboBox1.Location = new Point(107, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(70, 21);
            this.comboBox1.TabIndex = 5;
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(13, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(88, 20);
            this.textBox1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.Image = Smith_Chart.Properties.Resources.Cancel_20x20;
            this.button2.ImageAlign = ContentAlignment.MiddleLeft;
            this.button2.Location = new Point(200, 222);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 25);
            this.button2.TabIndex = 17;
            this.button2.Text = "Cancel";
            this.button2.TextAlign = ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new Point(88, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(186, 52);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "R";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Smith_Chart.Properties.Resources.RLCS_BUTTON;
            this.pictureBox2.Location = new Point(12, 94);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(66, 50);
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            // 
            // FrmRLCParallel
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(287, 282);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRLCParallel";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RLC Parallel";
            this.Load += new EventHandler(this.frmRLCParallel_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
