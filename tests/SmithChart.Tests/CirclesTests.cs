/*
 * Drives the FrmCircles dialog by reflection: it types into private text boxes and calls private
 * click handlers. The tests then check what reaches the static lists CArrayList.Q, VSWR, Gain,
 * Stability and Noise. The static FrmCircles.GainCircle, StabilityCircle and NoiseCircle turn a
 * stored entry into a centre and a radius, which are compared in polar form. Some tests open the
 * dialog from FormMain and work together with the circles overview, where rows can be ticked and
 * deleted and the chart is repainted. Modal message boxes and dialogs are answered by the timer
 * helper in DesignPrintCopySettingsTests.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Smith_Chart.Tests
{
    public class CirclesTests
    {
        /// <summary>
        /// The lists and globals are static and shared between tests, so they are reset before the
        /// dialog is built. Show runs the dialog's Load handlers.
        /// </summary>
        private static FrmCircles Open()
        {
            CArrayList.Q.Clear();
            CArrayList.VSWR.Clear();
            CArrayList.Gain.Clear();
            CArrayList.Stability.Clear();
            CArrayList.Noise.Clear();
            Settings.Default.DefaultZ0 = 50;
            CGlobals.iGainType = CConstants.AvPowerGain;
            CGlobals.iStabilityType = CConstants.INPUT;
            FrmCircles dialog = new FrmCircles();
            dialog.Show();
            return dialog;
        }

        /// <summary>
        /// Setting Text raises TextChanged, so the dialog's own handlers react as they would to
        /// typing.
        /// </summary>
        private static void Type(FrmCircles dialog, string box, string text)
        {
            ((TextBox)TestHelpers.Field(dialog, box)).Text = text;
        }

        /// <summary>
        /// Calls the private handler of that name, with the dialog as sender and empty arguments.
        /// </summary>
        private static void Click(FrmCircles dialog, string handler)
        {
            TestHelpers.Call(dialog, handler, dialog, EventArgs.Empty);
        }

        /// <summary>
        /// The designer's S-parameters with their angles in degrees, as circles.md gives them.
        /// </summary>
        private static void TypeDegrees(FrmCircles dialog, string s11, string s12, string s21, string s22)
        {
            // Only the four angle boxes are written. The magnitudes keep what the dialog already
            // holds.
            Type(dialog, s11, "-9.603");
            Type(dialog, s12, "79.297");
            Type(dialog, s21, "164.496");
            Type(dialog, s22, "-10.749");
        }

        /// <summary>
        /// The centre is checked as a magnitude (±0.001) and an angle in degrees from Atan2
        /// (±0.05°). The radius is checked to ±0.001.
        /// </summary>
        private static void AssertCircle(CComplex center, double radius, double magnitude, double degrees, double expectedRadius)
        {
            Assert.Equal(magnitude, CComplex.cabs(center), 0.001);
            Assert.Equal(degrees, Math.Atan2(center.y, center.x) * 180 / Math.PI, 0.05);
            Assert.Equal(expectedRadius, radius, 0.001);
        }

        [Fact]
        public void QAndVswrListsFollowTheBoxes()
        {
            using (FrmCircles dialog = Open())
            {
                ((CheckBox)TestHelpers.Field(dialog, "checkBoxQ2")).Checked = true;
                // The Q list stores the text of the ticked preset, "2.0", and unticking removes it
                // again.
                Assert.Equal(new object[] { "2.0" }, CArrayList.Q.ToArray());
                ((CheckBox)TestHelpers.Field(dialog, "checkBoxQ2")).Checked = false;
                Assert.Empty(CArrayList.Q);

                Type(dialog, "textBox17", "4");
                Click(dialog, "button13_Click");
                Type(dialog, "textBox17", "1.5");
                Click(dialog, "button13_Click");
                // VSWR values are kept as the typed strings, in the order they were added.
                Assert.Equal(new object[] { "4", "1.5" }, CArrayList.VSWR.ToArray());
                Assert.True(((CheckBox)TestHelpers.Field(dialog, "checkBoxVSWR15")).Checked);
                // Per the asserts, 1.5 also ticks its preset check box, and listBox2 shows a
                // single item.
                Assert.Single(((ListBox)TestHelpers.Field(dialog, "listBox2")).Items);
            }
        }

        [Fact]
        public void GainTabGivesKAndTheAvailableGainCircle()
        {
            using (FrmCircles dialog = Open())
            {
                // The dialog's starting S-parameters give K = -0.474.
                Assert.Equal("-0.474", ((TextBox)TestHelpers.Field(dialog, "textBoxK")).Text);
                Assert.Equal("n/a", ((TextBox)TestHelpers.Field(dialog, "textBox18")).Text);

                ((RadioButton)TestHelpers.Field(dialog, "radioButton1")).Checked = true;
                TypeDegrees(dialog, "textBox14", "textBox12", "textBox10", "textBox8");
                // With the typed angles, K is 0.332, still below 1.
                Assert.Equal("0.332", ((TextBox)TestHelpers.Field(dialog, "textBoxK")).Text);
                Type(dialog, "textBox19", "20");
                Click(dialog, "button18_Click");

                Gain gain = (Gain)Assert.Single(CArrayList.Gain);
                // As in the unilateral file test, Gmax holds float.MaxValue, yet GainCircle below
                // still finds a circle.
                Assert.Equal(float.MaxValue, gain.Gmax);
                CComplex center;
                double radius;
                Assert.True(FrmCircles.GainCircle(gain, out center, out radius));
                // The circle's radius 0.944 exceeds its centre's distance 0.105, so it encloses
                // the chart centre.
                AssertCircle(center, radius, 0.105, 62.68, 0.944);
            }
        }

        [Fact]
        public void StabilityCircleOfTheInputPlane()
        {
            using (FrmCircles dialog = Open())
            {
                Type(dialog, "textBox1", "0.79552");
                Type(dialog, "textBox4", "0.012");
                Type(dialog, "textBox6", "12.673");
                Type(dialog, "Magnitude", "0.9221");
                TypeDegrees(dialog, "textBox2", "textBox3", "textBox5", "textBox7");
                Click(dialog, "btnInputPlane_Click");
                Click(dialog, "button16_Click");

                Stability stability = (Stability)Assert.Single(CArrayList.Stability);
                // The centre lies 3.570 from the origin with radius 3.112, so Γ = 0 is 0.458
                // outside the circle. With Stable == OUTSIDE, the stable side is the one that
                // holds the chart centre.
                Assert.Equal(CConstants.OUTSIDE, stability.Stable);
                CComplex center;
                double radius;
                Assert.True(FrmCircles.StabilityCircle(stability, out center, out radius));
                AssertCircle(center, radius, 3.570, 62.68, 3.112);
            }
        }

        [Fact]
        public void NoiseCircleOfTypedValuesAndAMissingCircleIsRefused()
        {
            using (FrmCircles dialog = Open())
            {
                ((RadioButton)TestHelpers.Field(dialog, "btnNotNormalized")).Checked = true;
                // With the not-normalized button checked, the entry is stored with Normalized = 0.
                Click(dialog, "listBox3_SelectedIndexChanged");
                CNoise noise = (CNoise)Assert.Single(CArrayList.Noise);
                Assert.Equal(0, noise.Normalized);
                CComplex center;
                double radius;
                Assert.True(FrmCircles.NoiseCircle(noise, out center, out radius));
                AssertCircle(center, radius, 0.569, 151, 0.113);

                // A noise figure below NFmin has no circle.
                Type(dialog, "tb_IDC_NF", "1.5");
                // The timer closes the message box raised during the next call, which would
                // otherwise block the test.
                DesignPrintCopySettingsTests.WhenShown<Form>("MessageBoxForm", box => { box.Close(); return true; });
                Click(dialog, "listBox3_SelectedIndexChanged");
                // The refused value adds no entry, so the earlier circle is still the only one.
                Assert.Single(CArrayList.Noise);
            }
        }

        [Fact]
        public void OkClosesTheDialogAndAUnilateralGainCircleIsDrawn()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                // FormMain keeps a single FrmCircles in a field. The menu handler below shows it
                // modally, so the timer must do the typing and clicking while it is open.
                FrmCircles dialog = (FrmCircles)TestHelpers.Field(form, "Circles");
                DesignPrintCopySettingsTests.WhenShown<FrmCircles>("FrmCircles", shown =>
                {
                    ((RadioButton)TestHelpers.Field(shown, "radioButton1")).Checked = true;
                    // S12 = 0: K is infinite and MAG not available, yet the circle exists.
                    Type(shown, "textBox13", "0");
                    Type(shown, "textBox19", "10");
                    Click(shown, "button18_Click");
                    Click(shown, "button1_Click");
                    return true;
                });
                // The list is cleared here, so the single entry asserted later is the one made
                // inside the dialog.
                CArrayList.Gain.Clear();
                FrmCirclesOverview overview = (FrmCirclesOverview)TestHelpers.Field(form, "CirclesOverview");
                // The overview is active before the dialog opens. The focus check below shows that
                // its grid gets the keyboard back after OK.
                overview.Activate();
                Application.DoEvents();
                TestHelpers.Call(form, "menuItemCircles_Click", form, EventArgs.Empty);
                Application.DoEvents();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.False(dialog.Visible);
                // The overview takes keys again, such as Delete.
                Assert.True(((Control)TestHelpers.Field(overview, "dataGridView1")).Focused);
                Gain gain = (Gain)Assert.Single(CArrayList.Gain);
                Assert.Equal(float.MaxValue, gain.Gmax);
                CComplex center;
                double radius;
                Assert.True(FrmCircles.GainCircle(gain, out center, out radius));
            }
        }

        [Fact]
        public void NoiseRowOfTheOpenFileFillsTheNoiseBoxes()
        {
            CSPlotFile.SPara.Clear();
            CSPlotFile.SNoisePara.Clear();
            CSGain.CGainParams.Clear();
            // The second line has five values at the same 2 GHz, which makes it a noise row. The
            // file goes to the working directory.
            System.IO.File.WriteAllText("noise-test.s2p", "# GHz S MA R 50\n2 0.5 -90 4 90 0.1 30 0.5 0\n2 1.25 0.4 120 0.3\n");
            new CFile().ReadSPLOTFile("noise-test.s2p");
            System.IO.File.Delete("noise-test.s2p");
            CSPlotFile.SPlotFileOpen = true;
            using (FrmCircles dialog = Open())
            {
                ListBox rows = (ListBox)TestHelpers.Field(dialog, "listBox3");
                // The open file's one noise row is listed, and selecting it copies its four values
                // into the boxes as written in the file.
                Assert.Single(rows.Items);
                rows.SelectedIndex = 0;
                Assert.Equal("1.25", ((TextBox)TestHelpers.Field(dialog, "tbMinimumNoiseFigure")).Text);
                Assert.Equal("0.4", ((TextBox)TestHelpers.Field(dialog, "tb_R_NF_MIN_FIRST")).Text);
                Assert.Equal("120", ((TextBox)TestHelpers.Field(dialog, "tb_R_NF_MIN_SECOND")).Text);
                Assert.Equal("0.3", ((TextBox)TestHelpers.Field(dialog, "tb_R_NOISE")).Text);
                Assert.True(CGlobals.bCircleFileNoise);
            }
            // The open-file flag and the remembered noise row are reset, so other tests do not
            // start with this file's state.
            CSPlotFile.SPlotFileOpen = false;
            CGlobals.iOldNoiseDataSelected = -1;
        }

        [Fact]
        public void FormatChangesKeepTheValueAndBadCharactersAreRefused()
        {
            using (FrmCircles dialog = Open())
            {
                ((RadioButton)TestHelpers.Field(dialog, "radioButton10")).Checked = true;
                Assert.Equal("Real", ((GroupBox)TestHelpers.Field(dialog, "groupBox33")).Text);
                // Switching to real/imaginary shows 0.79552·cos(-0.1676°) in the same box, and the
                // group box label becomes "Real".
                Assert.Equal(0.79552 * Math.Cos(-0.1676 * Math.PI / 180), double.Parse(((TextBox)TestHelpers.Field(dialog, "textBox15")).Text, System.Globalization.CultureInfo.InvariantCulture), 5);
                ((RadioButton)TestHelpers.Field(dialog, "radioButton11")).Checked = true;
                // Switching back gives the original strings, not values rounded by the trip
                // through real and imaginary parts.
                Assert.Equal("0.79552", ((TextBox)TestHelpers.Field(dialog, "textBox15")).Text);
                Assert.Equal("-0.1676", ((TextBox)TestHelpers.Field(dialog, "textBox14")).Text);

                TextBox magnitude = (TextBox)TestHelpers.Field(dialog, "textBox15");
                // Enter is raised first, so the dialog knows the value that held before the bad
                // text.
                TestHelpers.Call(dialog, "textBox15_Enter", magnitude, EventArgs.Empty);
                magnitude.Text = "0.7x";
                DesignPrintCopySettingsTests.WhenShown<Form>("MessageBoxForm", box => { box.Close(); return true; });
                TestHelpers.Call(dialog, "textBox15_Leave", magnitude, EventArgs.Empty);
                // After the message box is closed, Leave has put the earlier value back.
                Assert.Equal("0.79552", ((TextBox)TestHelpers.Field(dialog, "textBox15")).Text);
            }
        }

        [Fact]
        public void OverviewBoxesShowVisibleAndHighlightedAndAClickedTickStays()
        {
            using (FrmCircles dialog = Open())
            using (FormMain form = new FormMain())
            {
                // One gain circle is added before the form is shown, so the overview lists it as
                // row 0 with Highlight set.
                CArrayList.Gain.Add(new Gain { S11re = 0.5f, S21re = 2, S12re = 0.1f, S22re = 0.5f, P = 3, GainType = CConstants.AvPowerGain, Typ = 1, Highlight = true });
                form.Show();
                Application.DoEvents();
                FrmCirclesOverview overview = (FrmCirclesOverview)TestHelpers.Field(form, "CirclesOverview");
                DataGridView grid = (DataGridView)TestHelpers.Field(overview, "dataGridView1");
                // Mono paints a tick only for a bool value.
                Assert.Equal(new object[] { true, true }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value });
                // Paints of the chart form "SC" are counted, to see that a change in the overview
                // redraws the chart.
                int paints = 0;
                ((Form)TestHelpers.Field(form, "SC")).Paint += delegate { paints++; };
                // Clicking cell (0,0), the visible tick, hides the circle and repaints the chart.
                TestHelpers.Call(overview, "dataGridView1_CellContentClick_1", grid, new DataGridViewCellEventArgs(0, 0));
                Application.DoEvents();
                Assert.False(((Gain)CArrayList.Gain[0]).Visible);
                Assert.True(paints > 0);
                overview.UpdateBangaloreAirlinesRout(null);
                // The refreshed grid shows the tick cleared, while the highlight tick stays.
                Assert.Equal(new object[] { false, true }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value });
            }
        }

        [Fact]
        public void OverviewDeleteKeyRemovesTheClickedCircleFromTheChart()
        {
            using (FrmCircles dialog = Open())
            using (FormMain form = new FormMain())
            {
                // Two circles that differ only in P, 3 and 4. The overview labels the second row
                // "G2:".
                CArrayList.Gain.Add(new Gain { S11re = 0.5f, S21re = 2, S12re = 0.1f, S22re = 0.5f, P = 3, GainType = CConstants.AvPowerGain, Typ = 1 });
                CArrayList.Gain.Add(new Gain { S11re = 0.5f, S21re = 2, S12re = 0.1f, S22re = 0.5f, P = 4, GainType = CConstants.AvPowerGain, Typ = 1 });
                form.Show();
                Application.DoEvents();
                FrmCirclesOverview overview = (FrmCirclesOverview)TestHelpers.Field(form, "CirclesOverview");
                DataGridView grid = (DataGridView)TestHelpers.Field(overview, "dataGridView1");
                Assert.StartsWith("G2:", (string)grid.Rows[1].Cells[2].Value);
                grid.Rows[1].Selected = true;
                // The clicked cell is in row 1, so Delete below acts on the P = 4 circle.
                TestHelpers.Call(overview, "dataGridView1_CellContentClick_1", grid, new DataGridViewCellEventArgs(2, 1));
                int paints = 0;
                ((Form)TestHelpers.Field(form, "SC")).Paint += delegate { paints++; };
                TestHelpers.Call(overview, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Delete));
                Application.DoEvents();
                // Only the P = 3 circle is left, and the chart was repainted.
                Assert.Equal(3, ((Gain)Assert.Single(CArrayList.Gain)).P);
                Assert.True(paints > 0);
            }
        }
    }
}
