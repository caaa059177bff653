/*
 * Tests that Touchstone one- and two-port files, CITI files and EZNEC exports are read into the
 * static lists CSPlotFile.SPara, SNoisePara, CompleteData and CSGain.CGainParams, and that the
 * globals for unit, reference and format are set. Every test goes through Read. Read clears those
 * shared lists first, so each count asserted comes only from the text just written. The tests then
 * check the converted S-parameters, the gain figures derived from them, and the windows that draw
 * them. Those windows get a bitmap's Graphics, and a test passes if painting throws nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Smith_Chart.Tests
{
    public class CFileTests
    {
        /// <summary>
        /// Empties what FrmSParameters clears before a read, writes the file and reads it.
        /// </summary>
        private static void Read(string extension, string text)
        {
            CSPlotFile.SPara.Clear();
            CSPlotFile.SNoisePara.Clear();
            CSPlotFile.CompleteData.Clear();
            CSGain.CGainParams.Clear();
            // The file name is fixed and only the extension changes. The extension also picks the
            // reader in the switch below.
            string path = Path.Combine(Path.GetTempPath(), "smith-test" + extension);
            File.WriteAllText(path, text);
            CFile file = new CFile();
            // Any extension not listed here, such as the ".txt" of the EZNEC test, goes to
            // ReadEZNECFile.
            switch (extension)
            {
                case ".s1p": file.ReadS1PFile(path); break;
                case ".s2p": file.ReadSPLOTFile(path); break;
                case ".cti": file.ReadCITIFile(path); break;
                default: file.ReadEZNECFile(path); break;
            }
            File.Delete(path);
        }

        [Fact]
        public void TwoPortFileWithNoiseBlock()
        {
            // The option line sets MHz, S-parameters, magnitude/angle and a 75 Ω reference. The
            // second record is split over two lines and ends in a "!" comment, so its nine values
            // must be joined. The last line has five values at a frequency lower than the one
            // before it, which is a Touchstone noise row: frequency, NFmin, |Γopt|, angle of Γopt,
            // Rn.
            Read(".s2p", "! amplifier\n# MHz S MA R 75\n100 0.5 -90 4 90 0.1 30 0.5 0\n200 0.4 -120\n 3 60 0.1 20 0.2 0 ! continued\n100 1.5 0.6 45 0.4\n");

            Assert.Equal(2, CSPlotFile.SPara.Count);
            // FreqUnit is the power of ten of the unit: MHz gives 6, and the Hz and GHz tests
            // below expect 0 and 9.
            Assert.Equal(6, CSPlotFile.FreqUnit);
            Assert.Equal(75, CSPlotFile.Rref);
            Assert.Equal("MA", CGlobals.Format);
            Assert.True(SPara.S11Exist && SPara.S21Exist && SPara.S12Exist && SPara.S22Exist);
            Assert.True(CFile.bSPlotFileOpen);
            // Six is the number of lines in the text, counting the comment and the option line.
            Assert.Equal(6, CSPlotFile.CompleteData.Count);
            SPara first = (SPara)CSPlotFile.SPara[0];
            Assert.Equal(100, first.Freq);
            // S11 = 0.5∠-90° gives 0.5·cos(-90°) = 0 real and 0.5·sin(-90°) = -0.5 imaginary.
            Assert.Equal(0, first.S11Real, 5);
            Assert.Equal(-0.5, first.S11Imag, 5);
            Assert.Equal(4, first.S21Mag, 5);
            // S21 is also kept in polar form: 4∠90° becomes magnitude 4 and angle π/2 radians.
            Assert.Equal(Math.PI / 2, first.S21Ang, 5);
            // The second record's S22 is 0.2∠0°, so its real part is 0.2. This value comes from
            // the continued line, which shows that the two lines were joined.
            Assert.Equal(0.2f, ((SPara)CSPlotFile.SPara[1]).S22Real, 5);

            Assert.Equal(2, CSGain.CGainParams.Count);
            CGainParams gain = (CGainParams)CSGain.CGainParams[0];
            // Return loss is 20·log10|S11| = 20·log10 0.5 ≈ -6.02 dB, kept as a negative number.
            Assert.Equal(20 * Math.Log10(0.5), gain.ReturnLossS11, 5);
            // Δ = 0.5∠-90 · 0.5∠0 − 0.1∠30 · 4∠90 = 0.2 − 0.5964j
            Assert.Equal((1 - 0.25 - 0.25 + 0.2 * 0.2 + 0.59641 * 0.59641) / (2 * 0.4), gain.K, 4);
            // The maximum gain is |S21|/|S12|·(K − √(K²−1)) = 40·(1.12 − 0.504) ≈ 24.6, which is
            // about 13.9 dB.
            Assert.Equal(10 * Math.Log10(40 * (gain.K - Math.Sqrt(gain.K * gain.K - 1))), gain.Gpmax, 4);
            // The stable gain |S21|/|S12| = 4/0.1 = 40 is about 16.02 dB.
            Assert.Equal(10 * Math.Log10(40), gain.Gpmaxstabil, 4);

            // The noise row's angle stays in degrees (45), and the values are compared as exact
            // floats.
            SNoisePara noise = (SNoisePara)Assert.Single(CSPlotFile.SNoisePara);
            Assert.Equal(1.5f, noise.FMin);
            Assert.Equal(0.6f, noise.GammaOpt1);
            Assert.Equal(45f, noise.GammaOpt2);
            Assert.Equal(0.4f, noise.Rn);
        }

        [Fact]
        public void UnilateralDeviceHasNoMagAndItsGainTableAndGraphShowTheRest()
        {
            // S12 is 0∠0 at both frequencies, so K's denominator 2·|S12|·|S21| is zero.
            Read(".s2p", "# GHz S MA R 50\n1 0.5 -45 8 90 0 0 0.5 0\n2 0.4 -90 6 80 0 0 0.4 0\n");

            CGainParams gain = (CGainParams)CSGain.CGainParams[0];
            // float.MaxValue marks the maximum gain that cannot be computed for this device.
            Assert.Equal(float.MaxValue, gain.Gpmax);
            using (FrmGainTable table = new FrmGainTable())
            using (FrmGainGraphs graph = new FrmGainGraphs())
            using (FrmS12 s12 = new FrmS12())
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(700, 600))
            {
                table.UpdateBangaloreAirlinesRout(table);
                DataGridView grid = (DataGridView)TestHelpers.Field(table, "dataGridView1");
                Assert.Equal("Gain [dB]", grid.Columns[5].HeaderText);
                // The last cell, 18.06, is 20·log10 8, the |S21|² of the first row in dB. K shows
                // as "n/a".
                Assert.Equal(new object[] { "1", "n/a", "2.000", "n/a", "n/a", "18.06" }, new object[] {
                    grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value,
                    grid.Rows[0].Cells[3].Value, grid.Rows[0].Cells[4].Value, grid.Rows[0].Cells[5].Value });

                // The gain graph threw on the infinite K and MSG, the S12 window on max |S12| = 0.
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap);
                // The paint handlers are private and are called by reflection. The test passes if
                // neither throws.
                TestHelpers.Call(graph, "FrmGainGraphs_Paint", graph, new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, 700, 600)));
                TestHelpers.Call(s12, "frmS12Window_Paint", s12, new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, 700, 600)));
            }
        }

        [Fact]
        public void ReturnLossGraphTakesInS22AndASingleFrequency()
        {
            CGlobals.iSplotFileType = 2;
            using (FrmReturnLossGraph graph = new FrmReturnLossGraph())
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(700, 600))
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            {
                PaintEventArgs paint = new PaintEventArgs(g, new System.Drawing.Rectangle(0, 0, 700, 600));
                // One frequency, exactly 1 GHz: its axis had no decade and divided by zero.
                Read(".s2p", "# GHz S DB R 50\n1 -10 0 10 0 -30 0 -40 0\n");
                TestHelpers.Call(graph, "frmReturnLossGraph_Paint", graph, paint);

                // S22 at -40 dB, far below S11 at -10 dB: its curve must lie inside the box.
                Read(".s2p", "# GHz S DB R 50\n1 -10 0 10 0 -30 0 -40 0\n2 -10 0 10 0 -30 0 -40 0\n");
                // The bitmap is cleared, so the pixels counted below come only from the second
                // paint.
                g.Clear(System.Drawing.Color.White);
                TestHelpers.Call(graph, "frmReturnLossGraph_Paint", graph, paint);
                int s22 = 0;
                // The scan covers x 50–620 and y 20–390 and counts pixels in the S22 line colour.
                // More than 100 such pixels means a visible S22 curve inside that area.
                for (int x = 50; x <= 620; x++)
                {
                    for (int y = 20; y <= 390; y++)
                    {
                        s22 += (bitmap.GetPixel(x, y).ToArgb() == Settings.Default.ColorReturnLossS22Line.ToArgb()) ? 1 : 0;
                    }
                }
                Assert.True(s22 > 100);
            }
        }

        [Fact]
        public void OnePortFileInDecibels()
        {
            // -20 dB is magnitude 10^(-20/20) = 0.1. At 180° that is a real part of -0.1, and "Hz"
            // gives FreqUnit 0.
            Read(".s1p", "# Hz S DB\n1000 -20 180\n");

            Assert.Equal("DB", CGlobals.Format);
            Assert.Equal(0, CSPlotFile.FreqUnit);
            Assert.True(SPara.S11Exist);
            Assert.False(SPara.S22Exist || SPara.S21Exist || SPara.S12Exist);
            SPara row = (SPara)Assert.Single(CSPlotFile.SPara);
            Assert.Equal(-0.1, row.S11Real, 5);
            // The return loss equals the S11 value in dB, -20.
            Assert.Equal(-20, ((CGainParams)CSGain.CGainParams[0]).ReturnLossS11, 5);
        }

        [Fact]
        public void FileWithoutOptionLineTakesTheDefaults()
        {
            // With no option line the reader falls back to GHz (9), 50 Ω and MA. "2 0.5 0" is then
            // 0.5∠0°, so the real part is 0.5.
            Read(".s1p", "! no option line\n2 0.5 0\n");

            Assert.Equal(9, CSPlotFile.FreqUnit);
            Assert.Equal(50, CSPlotFile.Rref);
            Assert.Equal("MA", CGlobals.Format);
            Assert.Equal(0.5, ((SPara)CSPlotFile.SPara[0]).S11Real, 5);
        }

        [Fact]
        public void CitiFileWithVarList()
        {
            // VAR FREQ MAG 2 announces two frequencies, listed between VAR_LIST_BEGIN and
            // VAR_LIST_END. Each BEGIN…END block holds one DATA item in the order declared, S11
            // then S21, as one "re,im" pair per frequency.
            Read(".cti", "CITIFILE A.01.00\nNAME AMP\nVAR FREQ MAG 2\nDATA S[1,1] RI\nDATA S[2,1] RI\nVAR_LIST_BEGIN\n1E9\n2E9\nVAR_LIST_END\nBEGIN\n0.1,0.2\n0.3,0.4\nEND\nBEGIN\n2,0\n0,3\nEND\n");

            Assert.Equal("RI", CGlobals.Format);
            // The CITI frequencies are plain Hz values such as 1E9, so FreqUnit is 0.
            Assert.Equal(0, CSPlotFile.FreqUnit);
            Assert.True(SPara.S11Exist && SPara.S21Exist);
            Assert.False(SPara.S12Exist || SPara.S22Exist);
            Assert.Equal(2, CSPlotFile.SPara.Count);
            SPara second = (SPara)CSPlotFile.SPara[1];
            Assert.Equal(2e9f, second.Freq);
            Assert.Equal(0.3f, second.S11Real, 5);
            Assert.Equal(0.4f, second.S11Imag, 5);
            // S21 at 2 GHz is 0+3j, which is magnitude 3 at angle π/2.
            Assert.Equal(3, second.S21Mag, 5);
            Assert.Equal(Math.PI / 2, second.S21Ang, 5);
        }

        [Fact]
        public void EznecExportGivesTheImpedanceBack()
        {
            // The "Z0 = 75 ohms" line sets Rref. The frequency 14.0 is read as MHz, and R = 100, X
            // = -25 are stored as a reflection coefficient.
            Read(".txt", "EZNEC SWR\nZ0 = 75 ohms\n\nFreq      R       X\n14.0   100.0   -25.0\n");

            Assert.Equal(6, CSPlotFile.FreqUnit);
            Assert.Equal(75, CSPlotFile.Rref);
            SPara row = (SPara)Assert.Single(CSPlotFile.SPara);
            CComplex gamma = new CComplex(row.S11Real, row.S11Imag);
            // Z = Z0·(1+Γ)/(1−Γ) undoes Γ = (Z−Z0)/(Z+Z0). Here Γ = (25−25j)/(175−25j) =
            // 0.16−0.12j, which maps back to 100−25j.
            CComplex z = CSPlotFile.Rref * (1 + gamma) / (1 - gamma);
            Assert.Equal(100, z.x, 3);
            Assert.Equal(-25, z.y, 3);
        }

        [Fact]
        public void SParameterDialogShowsTheOpenFileInItsFormat()
        {
            Read(".s2p", "# GHz S RI R 50\n1 0.1 0.2 3 0 0.01 0 0.3 0.4\n");
            // With SPlotFileOpen set, the dialog fills its grid from the file just read. The flag
            // is reset at the end so later tests see no open file.
            CSPlotFile.SPlotFileOpen = true;
            using (FrmSParameters dialog = new FrmSParameters(0))
            {
                dialog.Show();
                DataGridView grid = (DataGridView)TestHelpers.Field(dialog, "dataGridView1");
                Assert.Equal("Frequency [GHz]", grid.Columns[0].HeaderText);
                Assert.Equal("S11 Re", grid.Columns[1].HeaderText);
                // Cell 2 is S11 Im and cell 8 is S22 Im, after frequency and the Re/Im pairs of
                // S11, S21 and S12. Both use "f3" in the current culture.
                Assert.Equal(0.2.ToString("f3"), grid.Rows[0].Cells[2].Value);
                Assert.Equal(0.4.ToString("f3"), grid.Rows[0].Cells[8].Value);
                // A click beside the rows, with none selected, leaves the noise selection alone.
                grid.ClearSelection();
                CGlobals.SelectedDataForNoiseCircles = null;
                // The click at (0,0) lands on no row while nothing is selected.
                TestHelpers.Call(dialog, "dataGridView1_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Null(CGlobals.SelectedDataForNoiseCircles);
                dialog.Close();
            }
            CSPlotFile.SPlotFileOpen = false;
        }
    }
}
