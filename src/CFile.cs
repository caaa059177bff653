/*
 * Parses S-parameter text files into the shared static lists CSPlotFile.SPara and
 * CSGain.CGainParams, appending one SPara and one CGainParams for each network row. Each reader
 * calls BeginRead to load the lines and record the file. It splits its format into numbers, turns
 * each network number pair into a CComplex through Parameter according to CGlobals.Format, and
 * hands the row to AddRow, which also derives return losses and, for two-ports, stability and gain
 * figures. EndRead then stores the frequency unit exponent and reference resistance and sets
 * bSPlotFileOpen.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Smith_Chart
{
    /// <summary>
    /// Reads S-parameter files (Touchstone .s1p and .s2p, CITIfile, EZNEC text export) into
    /// CSPlotFile, with one CGainParams a row.
    /// </summary>
    public class CFile
    {
        /// <summary>
        /// EndRead sets this to true once the list holds rows, and menuItemClose_Click clears it.
        /// </summary>
        public static bool bSPlotFileOpen;
        public static bool bSmithChartFileOpen;

        /// <summary>
        /// Reads a one-port Touchstone file.
        /// </summary>
        public void ReadS1PFile(string path)
        {
            // With one port, each network row is three numbers: frequency, then one pair for S11.
            ReadTouchstone(path, 1);
        }

        /// <summary>
        /// Reads a two-port Touchstone file with its noise block.
        /// </summary>
        public void ReadSPLOTFile(string path)
        {
            // With two ports, each network row is nine numbers. Rows that follow the network data
            // with a frequency not above the last one are read as five-number noise rows.
            ReadTouchstone(path, 2);
        }

        /// <summary>
        /// Collects the numbers of all data lines into one buffer, so a row may wrap over several
        /// lines. Complete rows are taken off the front of the buffer as soon as enough numbers are
        /// there, and any rest waits for the next line.
        /// </summary>
        private void ReadTouchstone(string path, int ports)
        {
            // These are the Touchstone defaults that apply when the option line leaves a field
            // out: magnitude/angle, GHz (exponent 9) and 50 Ω.
            CGlobals.Format = "MA";
            int freqUnit = 9;
            double rref = 50;
            bool optionLineRead = false;
            bool noiseBlock = false;
            // Holds parsed but not yet consumed numbers as boxed doubles. Any numbers left here
            // after the last line are not used.
            ArrayList numbers = new ArrayList();
            string[] lines = BeginRead(path);

            foreach (string completeLine in lines)
            {
                string line = completeLine;
                // Everything from '!' to the end of the line is a comment and is cut off before
                // splitting.
                if (line.IndexOf('!') >= 0)
                {
                    line = line.Substring(0, line.IndexOf('!'));
                }
                // Upper-casing lets "MHz", "mhz" and "MHZ" match the same case below.
                string[] tokens = line.Trim().ToUpperInvariant().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0)
                {
                    continue;
                }
                if (tokens[0].StartsWith("#"))
                {
                    // Only the first option line counts; its tokens may come in any order.
                    for (int i = 0; (i < tokens.Length) && !optionLineRead; i++)
                    {
                        // Removing '#' makes "#MHZ" and "# MHZ" both work. A lone "#" becomes an
                        // empty token that matches no case, and the parameter type token such as
                        // "S" matches none either.
                        string token = tokens[i].TrimStart('#');
                        switch (token)
                        {
                            case "HZ": freqUnit = 0; break;
                            case "KHZ": freqUnit = 3; break;
                            case "MHZ": freqUnit = 6; break;
                            case "GHZ": freqUnit = 9; break;
                            case "MA":
                            case "DB":
                            case "RI": CGlobals.Format = token; break;
                            case "R":
                                if (i + 1 < tokens.Length)
                                {
                                    rref = ToDouble(tokens[++i]);
                                }
                                break;
                        }
                    }
                    // Set even when the line was a later option line, whose tokens the loop above
                    // then skipped entirely.
                    optionLineRead = true;
                    continue;
                }
                foreach (string token in tokens)
                {
                    numbers.Add(ToDouble(token));
                }
                // Takes as many complete rows as the buffer holds. For example, 18 buffered
                // two-port numbers give two rows in one pass.
                while (true)
                {
                    // The noise block starts at the first row whose frequency is not above the
                    // last network frequency.
                    if ((ports == 2) && !noiseBlock && (numbers.Count > 0) && (CSPlotFile.SPara.Count > 0)
                        && ((double)numbers[0] <= ((SPara)CSPlotFile.SPara[CSPlotFile.SPara.Count - 1]).Freq))
                    {
                        // Example: with the last network row at 2e9 and the next row starting at
                        // 1e9, that row and all after it are noise rows. The flag never goes back
                        // to false.
                        noiseBlock = true;
                    }
                    // Noise rows have 5 numbers, one-port rows 3, and two-port rows 9.
                    int rowLength = noiseBlock ? 5 : ((ports == 1) ? 3 : 9);
                    if (numbers.Count < rowLength)
                    {
                        break;
                    }
                    double[] row = (double[])numbers.GetRange(0, rowLength).ToArray(typeof(double));
                    numbers.RemoveRange(0, rowLength);
                    if (noiseBlock)
                    {
                        // Noise values are stored as read, as floats, without going through
                        // Parameter.
                        SNoisePara noise = new SNoisePara();
                        noise.Freq = (float)row[0];
                        noise.FMin = (float)row[1];
                        noise.GammaOpt1 = (float)row[2];
                        noise.GammaOpt2 = (float)row[3];
                        noise.Rn = (float)row[4];
                        CSPlotFile.SNoisePara.Add(noise);
                    }
                    else if (ports == 1)
                    {
                        // Passing null for S21, S12 and S22 tells AddRow these parameters are
                        // absent, so it skips their fields and the gain figures.
                        AddRow(row[0], Parameter(row[1], row[2]), null, null, null);
                    }
                    else
                    {
                        // Two-port rows hold S11, S21, S12, S22 in this order.
                        AddRow(row[0], Parameter(row[1], row[2]), Parameter(row[3], row[4]), Parameter(row[5], row[6]), Parameter(row[7], row[8]));
                    }
                }
            }
            // The flags follow the port count, not the numbers actually read. ShowModeWindows uses
            // S12Exist and S21Exist to hide or show those windows.
            SPara.S11Exist = true;
            SPara.S21Exist = (ports == 2);
            SPara.S12Exist = (ports == 2);
            SPara.S22Exist = (ports == 2);
            // Neither the Touchstone readers nor EndRead clear CSPlotFile.SPara, so new rows
            // append to any already there; menuItemClose_Click empties the list.
            EndRead(freqUnit, rref);
        }

        /// <summary>
        /// Reads a CITIfile: frequencies from VAR_LIST or SEG_LIST, then one BEGIN ... END block
        /// of "re,im" lines for each DATA line.
        /// </summary>
        public void ReadCITIFile(string path)
        {
            // CITIfile data is real/imaginary unless a DATA line names MAGANGLE or DBANGLE.
            CGlobals.Format = "RI";
            ArrayList frequencies = new ArrayList();
            ArrayList names = new ArrayList();
            ArrayList blocks = new ArrayList();
            // Non-null only between a BEGIN and its END line, while collecting one block of value
            // pairs.
            ArrayList block = null;
            bool varList = false;
            string[] lines = BeginRead(path);

            foreach (string completeLine in lines)
            {
                // Upper-casing makes the keyword and name comparisons below case-insensitive.
                string line = completeLine.Trim().ToUpperInvariant();
                string[] tokens = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0)
                {
                    continue;
                }
                if (varList)
                {
                    // While inside a VAR_LIST or SEG_LIST, every line other than its end marker
                    // adds frequencies.
                    if (tokens[0] == "VAR_LIST_END" || tokens[0] == "SEG_LIST_END")
                    {
                        varList = false;
                    }
                    else if (tokens[0] == "SEG" && tokens.Length >= 4)
                    {
                        double start = ToDouble(tokens[1]);
                        double stop = ToDouble(tokens[2]);
                        int count = (int)ToDouble(tokens[3]);
                        for (int i = 0; i < count; i++)
                        {
                            // A SEG line spreads count points evenly from start to stop. Example:
                            // SEG 1e9 2e9 3 gives 1e9, 1.5e9 and 2e9. A count of 1 gives the start
                            // alone, and 0 gives nothing.
                            frequencies.Add(count > 1 ? start + (stop - start) * i / (count - 1) : start);
                        }
                    }
                    else
                    {
                        frequencies.Add(ToDouble(tokens[0]));
                    }
                }
                else if (block != null)
                {
                    if (tokens[0] == "END")
                    {
                        blocks.Add(block);
                        block = null;
                    }
                    else
                    {
                        // The pair is kept raw; Parameter decides later whether it is re/im,
                        // mag/angle or dB/angle.
                        string[] pair = line.Split(',');
                        block.Add(new double[] { ToDouble(pair[0]), ToDouble(pair[1]) });
                    }
                }
                else if (tokens[0] == "VAR_LIST_BEGIN" || tokens[0] == "SEG_LIST_BEGIN")
                {
                    varList = true;
                }
                else if (tokens[0] == "BEGIN")
                {
                    // Blocks are matched to DATA names by order: the n-th block belongs to the
                    // n-th DATA line.
                    block = new ArrayList();
                }
                else if (tokens[0] == "DATA" && tokens.Length >= 3)
                {
                    names.Add(tokens[1]);
                    if (tokens[2] == "MAGANGLE")
                    {
                        // Parameter is called only after all lines are read, so the format named
                        // by the last such DATA line applies to every block.
                        CGlobals.Format = "MA";
                    }
                    else if (tokens[2] == "DBANGLE")
                    {
                        CGlobals.Format = "DB";
                    }
                }
            }

            // A bare "S" name counts as S11.
            SPara.S11Exist = names.Contains("S[1,1]") || names.Contains("S");
            SPara.S21Exist = names.Contains("S[2,1]");
            SPara.S12Exist = names.Contains("S[1,2]");
            SPara.S22Exist = names.Contains("S[2,2]");
            // Every block must hold at least as many pairs as there are frequencies, since each
            // block is indexed by the frequency position i.
            for (int i = 0; i < frequencies.Count; i++)
            {
                CComplex[] s = new CComplex[4];
                for (int n = 0; (n < names.Count) && (n < blocks.Count); n++)
                {
                    double[] value = (double[])((ArrayList)blocks[n])[i];
                    int index = Array.IndexOf(new string[] { "S[1,1]", "S[2,1]", "S[1,2]", "S[2,2]" }, (string)names[n]);
                    // Names other than the four S-parameters give IndexOf -1, which Math.Max turns
                    // into the S11 slot.
                    s[Math.Max(0, index)] = Parameter(value[0], value[1]);
                }
                // Slots that no block filled stay null, so AddRow treats those parameters as
                // absent.
                AddRow((double)frequencies[i], s[0], s[1], s[2], s[3]);
            }
            // CITIfile frequencies are taken in Hz (exponent 0) with a 50 Ω reference.
            EndRead(0, 50);
        }

        /// <summary>
        /// Reads an EZNEC text export: each line that starts with three numbers is frequency in
        /// MHz, R and X in ohms.
        /// </summary>
        public void ReadEZNECFile(string path)
        {
            CGlobals.Format = "MA";
            double rref = 50;
            string[] lines = BeginRead(path);

            foreach (string line in lines)
            {
                // A "Z0 = value" anywhere in the file sets the reference for the lines after it.
                // Lines read before it use 50 Ω.
                Match z0 = Regex.Match(line, @"Z0\s*=\s*([0-9.]+)", RegexOptions.IgnoreCase);
                if (z0.Success)
                {
                    rref = ToDouble(z0.Groups[1].Value);
                }
                string[] tokens = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                double f, r, x;
                // Header and text lines fail TryToDouble and are skipped without an error. Only
                // the first three fields are used.
                if ((tokens.Length >= 3) && TryToDouble(tokens[0], out f) && TryToDouble(tokens[1], out r) && TryToDouble(tokens[2], out x))
                {
                    CComplex z = new CComplex(r, x);
                    // Converts the impedance to a reflection coefficient (Z − Z0)/(Z + Z0).
                    // Example: 100 + j0 Ω with Z0 = 50 gives 50/150 ≈ 0.333 + j0.
                    AddRow(f, CComplex.CSub(z, rref) / CComplex.CAdd(z, rref), null, null, null);
                }
            }
            SPara.S11Exist = true;
            SPara.S21Exist = false;
            SPara.S12Exist = false;
            SPara.S22Exist = false;
            // EZNEC frequencies are in MHz, which is exponent 6.
            EndRead(6, rref);
        }

        /// <summary>
        /// Keeps the path and the lines of the file, and returns the lines.
        /// </summary>
        private static string[] BeginRead(string path)
        {
            // File.ReadAllLines throws if the file cannot be read, before any shared state is
            // touched.
            string[] lines = File.ReadAllLines(path);
            CSPlotFile.FileName = path;
            // Appends to CompleteData without clearing it; menuItemClose_Click empties it.
            CSPlotFile.CompleteData.AddRange(lines);
            return lines;
        }

        private static void EndRead(int freqUnit, double rref)
        {
            // FreqUnit is a power of ten for the stored frequencies: 0 for Hz, 3 for kHz, 6 for
            // MHz, 9 for GHz.
            CSPlotFile.FreqUnit = freqUnit;
            CSPlotFile.Rref = rref;
            // Counts all rows in the list, including any left from an earlier read.
            CSPlotFile.NrOfDataLines = CSPlotFile.SPara.Count;
            bSPlotFileOpen = CSPlotFile.SPara.Count > 0;
        }

        /// <summary>
        /// One number pair of the file in the format CGlobals.Format names.
        /// </summary>
        private static CComplex Parameter(double a, double b)
        {
            if (CGlobals.Format == "RI")
            {
                return new CComplex(a, b);
            }
            // Example: in DB format, the pair −6, 90 gives magnitude 10^(−0.3) ≈ 0.501 at 90°,
            // which is about 0 + j0.501. The angle is always taken in degrees.
            double magnitude = (CGlobals.Format == "DB") ? Math.Pow(10, a / 20) : a;
            return new CComplex(magnitude * Math.Cos(b * Math.PI / 180), magnitude * Math.Sin(b * Math.PI / 180));
        }

        /// <summary>
        /// Adds one SPara and its CGainParams; null parameters are not in the file.
        /// </summary>
        private static void AddRow(double freq, CComplex s11, CComplex s21, CComplex s12, CComplex s22)
        {
            CComplex zero = new CComplex(0, 0);
            SPara spara = new SPara();
            CGainParams gain = new CGainParams();
            // An S11 that is absent is stored as 0 + j0.
            s11 = s11 ?? zero;
            spara.Freq = (float)freq;
            spara.S11Real = (float)s11.x;
            spara.S11Imag = (float)s11.y;
            // The return loss is in dB as 20·log10|S|, so a negative value. Example: |S11| = 0.5
            // gives about −6.02 dB.
            gain.ReturnLossS11 = ReturnLoss(s11);
            if (s22 != null)
            {
                spara.S22Real = (float)s22.x;
                spara.S22Imag = (float)s22.y;
                gain.ReturnLossS22 = ReturnLoss(s22);
            }
            if (s21 != null)
            {
                // S21 and S12 are stored as magnitude and angle in radians, while S11 and S22 are
                // stored as real and imaginary parts.
                spara.S21Mag = (float)CComplex.cabs(s21);
                spara.S21Ang = (float)Angle(s21);
            }
            if (s12 != null)
            {
                spara.S12Mag = (float)CComplex.cabs(s12);
                spara.S12Ang = (float)Angle(s12);
            }
            if ((s21 != null) && (s12 != null))
            {
                // An absent S22 counts as zero in the two-port figures below.
                s22 = s22 ?? zero;
                double s11Mag = CComplex.cabs(s11);
                double s22Mag = CComplex.cabs(s22);
                double s12s21 = CComplex.cabs(s12 * s21);
                CComplex delta = CComplex.Determinante(s11, s12, s21, s22);
                double deltaMag = CComplex.cabs(delta);
                // This is the Rollett stability factor K = (1 − |S11|² − |S22|² +
                // |Δ|²)/(2|S12·S21|). With S12·S21 = 0 the division yields an infinite or NaN K.
                gain.K = (1 - s11Mag * s11Mag - s22Mag * s22Mag + deltaMag * deltaMag) / (2 * s12s21);
                // This is the source-plane stability measure μ = (1 − |S22|²)/(|S11 − Δ·S22*| +
                // |S12·S21|). Values above 1 mean unconditional stability.
                gain.MueSourcePlane = (1 - s22Mag * s22Mag) / (CComplex.cabs(CComplex.CSub(s11, delta * CComplex.Conj(s22))) + s12s21);
                // This is the maximum stable gain |S21|/|S12| in dB. Example: |S21| = 4 and |S12|
                // = 0.1 give 10·log10(40) ≈ 16.0 dB.
                gain.Gpmaxstabil = 10 * Math.Log10(spara.S21Mag / spara.S12Mag);
                // The maximum available gain exists only for K ≥ 1 and is MSG·(K − √(K² − 1)).
                // Otherwise, and for an infinite K, float.MaxValue is stored instead.
                gain.Gpmax = (gain.K >= 1) && !double.IsInfinity(gain.K) ? 10 * Math.Log10(spara.S21Mag / spara.S12Mag * (gain.K - Math.Sqrt(gain.K * gain.K - 1))) : float.MaxValue;
                // This is the transducer gain |S21|² in dB. Example: |S21| = 4 gives 20·log10(4) ≈
                // 12.04 dB.
                gain.Gain = 20 * Math.Log10(spara.S21Mag);
            }
            // Both lists get one entry per call, even for one-port rows, so index i of
            // CSGain.CGainParams belongs to index i of CSPlotFile.SPara.
            CSPlotFile.SPara.Add(spara);
            CSGain.CGainParams.Add(gain);
        }

        /// <summary>
        /// The angle in radians, between -π and π.
        /// </summary>
        private static double Angle(CComplex value)
        {
            // Atan2 gives the full-circle angle, and 0 for 0 + j0.
            return Math.Atan2(value.y, value.x);
        }

        private static double ReturnLoss(CComplex value)
        {
            double magnitude = CComplex.cabs(value);
            // A zero magnitude would give log10(0) = −∞, so −100 dB is used as the floor.
            return (magnitude > 0) ? 20 * Math.Log10(magnitude) : -100;
        }

        private static double ToDouble(string text)
        {
            // Invariant culture makes '.' the decimal sign whatever the user's locale. Text that
            // is not a number throws FormatException.
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static bool TryToDouble(string text, out double value)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
