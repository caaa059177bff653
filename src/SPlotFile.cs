/*
 * Shows a small read-only window that reports the Smith chart cursor's impedance, admittance,
 * reflection coefficient, Q, VSWR and return loss, and declares static holders for file state,
 * S-parameter and noise records, colors, line widths, and an index-range event argument. A caller
 * creates FrmCurrentPoint, shows it, and then calls SetParamValueCallbackFn each time the cursor
 * moves. That method reads Settings.Default.DefaultZ0 and the datapoint list on every call, so
 * changes to either show up on the next call. The static classes hold process-wide values that any
 * code can read or overwrite at any time.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Smith_Chart
{
    /// <summary>
    /// A tool window with no control box that stays out of the taskbar and uses a manual start
    /// position, so its owner must set Location before showing it. Every value box is read-only, so
    /// only SetParamValueCallbackFn fills them.
    /// </summary>
    public class FrmCurrentPoint : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null in this form because InitializeComponent never assigns it, which is why
        /// Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblReturnLoss;
        private System.Windows.Forms.Label lblVSWR;
        /// <summary>
        /// Return loss in dB, computed from fReflex in SetParamValueCallbackFn.
        /// </summary>
        private System.Windows.Forms.TextBox tbCurrentPointReturnLoss;
        /// <summary>
        /// VSWR text with a " :1" suffix.
        /// </summary>
        private System.Windows.Forms.TextBox tbCurrentPointVSWR;
        /// <summary>
        /// Ratio |X/R|, shown with two decimals.
        /// </summary>
        private System.Windows.Forms.TextBox tbCurrentPointQ;
        private System.Windows.Forms.Label lblQ;
        /// <summary>
        /// Reflection coefficient shown as magnitude and angle, labelled by lblr.
        /// </summary>
        private System.Windows.Forms.TextBox tbCurrentPointr;
        /// <summary>
        /// Starts with no text and zero width; CurrentPoint_Load sets its text, and AutoSize then
        /// sizes it.
        /// </summary>
        private System.Windows.Forms.Label lblr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbCurrentPointZ;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Frequency of the start datapoint; left unchanged while the datapoint list is empty.
        /// </summary>
        private System.Windows.Forms.TextBox tbCurrentPointFreq;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbCurrentPointY;
        /// <summary>
        /// Reference impedance from Settings.Default.DefaultZ0, rewritten on every callback.
        /// </summary>
        private System.Windows.Forms.TextBox tbCurrentPointZ0;

        /// <summary>
        /// Builds and lays out the controls. All boxes stay empty until the first
        /// SetParamValueCallbackFn call.
        /// </summary>
        public FrmCurrentPoint()
        {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call. On the finalizer path, managed
            // members are left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form disposes the child controls added to Controls in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblReturnLoss = new System.Windows.Forms.Label();
            this.lblVSWR = new System.Windows.Forms.Label();
            this.tbCurrentPointReturnLoss = new System.Windows.Forms.TextBox();
            this.tbCurrentPointVSWR = new System.Windows.Forms.TextBox();
            this.tbCurrentPointQ = new System.Windows.Forms.TextBox();
            this.lblQ = new System.Windows.Forms.Label();
            this.tbCurrentPointr = new System.Windows.Forms.TextBox();
            this.lblr = new System.Windows.Forms.Label();
            this.tbCurrentPointY = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCurrentPointZ = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCurrentPointZ0 = new System.Windows.Forms.TextBox();
            this.tbCurrentPointFreq = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblReturnLoss
            // 
            this.lblReturnLoss.AutoSize = true;
            this.lblReturnLoss.Location = new System.Drawing.Point(7, 15);
            this.lblReturnLoss.Name = "lblReturnLoss";
            this.lblReturnLoss.Size = new System.Drawing.Size(64, 13);
            this.lblReturnLoss.TabIndex = 0;
            this.lblReturnLoss.Text = "Return Loss";
            // 
            // lblVSWR
            // 
            this.lblVSWR.AutoSize = true;
            this.lblVSWR.Location = new System.Drawing.Point(229, 15);
            this.lblVSWR.Name = "lblVSWR";
            this.lblVSWR.Size = new System.Drawing.Size(40, 13);
            this.lblVSWR.TabIndex = 1;
            this.lblVSWR.Text = "VSWR";
            // 
            // tbCurrentPointReturnLoss
            // 
            this.tbCurrentPointReturnLoss.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tbCurrentPointReturnLoss.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentPointReturnLoss.ForeColor = System.Drawing.Color.Black;
            this.tbCurrentPointReturnLoss.Location = new System.Drawing.Point(77, 12);
            this.tbCurrentPointReturnLoss.Name = "tbCurrentPointReturnLoss";
            this.tbCurrentPointReturnLoss.ReadOnly = true;
            this.tbCurrentPointReturnLoss.Size = new System.Drawing.Size(130, 20);
            this.tbCurrentPointReturnLoss.TabIndex = 2;
            // 
            // tbCurrentPointVSWR
            // 
            this.tbCurrentPointVSWR.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentPointVSWR.ForeColor = System.Drawing.Color.Black;
            this.tbCurrentPointVSWR.Location = new System.Drawing.Point(275, 12);
            this.tbCurrentPointVSWR.Name = "tbCurrentPointVSWR";
            this.tbCurrentPointVSWR.ReadOnly = true;
            this.tbCurrentPointVSWR.Size = new System.Drawing.Size(130, 20);
            this.tbCurrentPointVSWR.TabIndex = 3;
            // 
            // tbCurrentPointQ
            // 
            this.tbCurrentPointQ.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentPointQ.ForeColor = System.Drawing.Color.Black;
            this.tbCurrentPointQ.Location = new System.Drawing.Point(77, 37);
            this.tbCurrentPointQ.Name = "tbCurrentPointQ";
            this.tbCurrentPointQ.ReadOnly = true;
            this.tbCurrentPointQ.Size = new System.Drawing.Size(130, 20);
            this.tbCurrentPointQ.TabIndex = 5;
            // 
            // lblQ
            // 
            this.lblQ.AutoSize = true;
            this.lblQ.Location = new System.Drawing.Point(56, 39);
            this.lblQ.Name = "lblQ";
            this.lblQ.Size = new System.Drawing.Size(15, 13);
            this.lblQ.TabIndex = 4;
            this.lblQ.Text = "Q";
            // 
            // tbCurrentPointr
            // 
            this.tbCurrentPointr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentPointr.ForeColor = System.Drawing.Color.Black;
            this.tbCurrentPointr.Location = new System.Drawing.Point(275, 36);
            this.tbCurrentPointr.Name = "tbCurrentPointr";
            this.tbCurrentPointr.ReadOnly = true;
            this.tbCurrentPointr.Size = new System.Drawing.Size(130, 20);
            this.tbCurrentPointr.TabIndex = 7;
            // 
            // lblr
            // 
            this.lblr.AutoSize = true;
            this.lblr.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblr.Location = new System.Drawing.Point(259, 40);
            this.lblr.Name = "lblr";
            this.lblr.Size = new System.Drawing.Size(0, 13);
            this.lblr.TabIndex = 6;
            // 
            // tbCurrentPointY
            // 
            this.tbCurrentPointY.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentPointY.ForeColor = System.Drawing.Color.Black;
            this.tbCurrentPointY.Location = new System.Drawing.Point(77, 62);
            this.tbCurrentPointY.Name = "tbCurrentPointY";
            this.tbCurrentPointY.ReadOnly = true;
            this.tbCurrentPointY.Size = new System.Drawing.Size(130, 20);
            this.tbCurrentPointY.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Y";
            // 
            // tbCurrentPointZ
            // 
            this.tbCurrentPointZ.AcceptsReturn = true;
            this.tbCurrentPointZ.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentPointZ.ForeColor = System.Drawing.Color.Black;
            this.tbCurrentPointZ.Location = new System.Drawing.Point(275, 62);
            this.tbCurrentPointZ.Name = "tbCurrentPointZ";
            this.tbCurrentPointZ.ReadOnly = true;
            this.tbCurrentPointZ.Size = new System.Drawing.Size(130, 20);
            this.tbCurrentPointZ.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Z";
            // 
            // tbCurrentPointZ0
            // 
            this.tbCurrentPointZ0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentPointZ0.ForeColor = System.Drawing.Color.Black;
            this.tbCurrentPointZ0.Location = new System.Drawing.Point(77, 88);
            this.tbCurrentPointZ0.Name = "tbCurrentPointZ0";
            this.tbCurrentPointZ0.ReadOnly = true;
            this.tbCurrentPointZ0.Size = new System.Drawing.Size(130, 20);
            this.tbCurrentPointZ0.TabIndex = 12;
            // 
            // tbCurrentPointFreq
            // 
            this.tbCurrentPointFreq.AcceptsReturn = true;
            this.tbCurrentPointFreq.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCurrentPointFreq.ForeColor = System.Drawing.Color.Black;
            this.tbCurrentPointFreq.Location = new System.Drawing.Point(275, 88);
            this.tbCurrentPointFreq.Name = "tbCurrentPointFreq";
            this.tbCurrentPointFreq.ReadOnly = true;
            this.tbCurrentPointFreq.Size = new System.Drawing.Size(130, 20);
            this.tbCurrentPointFreq.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(57, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Zo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(241, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Freq";
            // 
            // FrmCurrentPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(421, 140);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbCurrentPointFreq);
            this.Controls.Add(this.tbCurrentPointZ0);
            this.Controls.Add(this.tbCurrentPointZ);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCurrentPointY);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbCurrentPointr);
            this.Controls.Add(this.lblr);
            this.Controls.Add(this.tbCurrentPointQ);
            this.Controls.Add(this.lblQ);
            this.Controls.Add(this.tbCurrentPointVSWR);
            this.Controls.Add(this.tbCurrentPointReturnLoss);
            this.Controls.Add(this.lblVSWR);
            this.Controls.Add(this.lblReturnLoss);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCurrentPoint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Cursor";
            this.Load += new System.EventHandler(this.CurrentPoint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Fills every box from one cursor position: fR/fX give Z, fG/fB give Y, fReflex/fPhi give
        /// the reflection coefficient, and Q, VSWR and return loss are derived here from fR, fX and
        /// fReflex. The number strings come from the CMath helpers, and this method only adds the
        /// sign, the j, brackets and a unit suffix. Each call overwrites the earlier text. The
        /// exceptions are the frequency box when no datapoints exist and the Y box when fB is NaN.
        /// </summary>
        public void SetParamValueCallbackFn(double fR, double fX, double fG, double fB, double fPhi, double fReflex)
        {
            // These two strings are reused for the real and imaginary parts of Z and then of Y.
            string StrOne = "", StrTwo = "";
            CDatapoint StartDatapoint;

            // Frequency is refreshed only when datapoints exist. Otherwise the box keeps its
            // previous text, which is empty before the first successful call.
            if (CArrayList.Datapoint.Count > 0)
            {
                StartDatapoint = new CDatapoint();
                // The object built on the line above is replaced by FindStartDatapoint's result,
                // whose Frequency is then formatted with the unit Hz.
                StartDatapoint = CGlobalFunctions.FindStartDatapoint();
                tbCurrentPointFreq.Text = string.Format("{0}", CMath.FloatToString(StartDatapoint.Frequency, 1, "Hz"));
            }

            // Re-read on every call, so a changed DefaultZ0 appears the next time the cursor
            // moves.
            tbCurrentPointZ0.Text = string.Format("{0}", CMath.FloatToString(Settings.Default.DefaultZ0, 1, "Ω"));

            // The sign of fX picks the + or - form. A value of exactly zero takes the + form. A
            // NaN fX fails this test and takes the - branch.
            if (fX >= 0)
            {
                // The returned strings go in as they are. The {0:0.00} format items have no effect
                // on string arguments, because string does not implement IFormattable.
                StrOne = CMath.FormatToStringCurrentPoint(fR, 2, "Ω");
                StrTwo = CMath.FormatToStringCurrentPoint(fX, 2, "Ω");

                // Only the unit suffix depends on DefaultZ0: below 500 it is Ω, and from 500 up it
                // is kΩ. The numbers are not rescaled here. For example, Z0 = 50 gives "(…+j…)Ω"
                // and Z0 = 600 gives "(…+j…)kΩ". The single & evaluates both comparisons, which
                // gives the same result as && here.
                if (Settings.Default.DefaultZ0 < 20)
                    tbCurrentPointZ.Text = string.Format("({0:0.00}+j{1:0.00})Ω", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 20 & Settings.Default.DefaultZ0 < 500)
                    tbCurrentPointZ.Text = string.Format("({0:0.00}+j{1:0.00})Ω", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 500 & Settings.Default.DefaultZ0 < 10000)
                    tbCurrentPointZ.Text = string.Format("({0:0.00}+j{1:0.00})kΩ", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 10000)
                    tbCurrentPointZ.Text = string.Format("({0:0.00}+j{1:0.00})kΩ", StrOne, StrTwo);
            }

            else
            {
                StrOne = CMath.FormatToStringCurrentPoint(fR, 2, "Ω");
                // The magnitude is passed so the minus sign appears only once. For example, fX =
                // -25 is formatted from 25 and shown after "-j".
                StrTwo = CMath.FormatToStringCurrentPoint(Math.Abs(fX), 2, "Ω");

                // Uses the same DefaultZ0 bands and suffixes as the positive branch, with "-j" in
                // place of "+j".
                if (Settings.Default.DefaultZ0 < 20)
                    tbCurrentPointZ.Text = string.Format("({0:0.00}-j{1:0.00})Ω", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 20 & Settings.Default.DefaultZ0 < 500)
                    tbCurrentPointZ.Text = string.Format("({0:0.00}-j{1:0.00})Ω", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 500 & Settings.Default.DefaultZ0 < 10000)
                    tbCurrentPointZ.Text = string.Format("({0:0.00}-j{1:0.00})kΩ", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 10000)
                    tbCurrentPointZ.Text = string.Format("({0:0.00}-j{1:0.00})kΩ", StrOne, StrTwo);
            }

            // Y suffix bands by DefaultZ0: below 20 gives S, 20 up to but not including 10000
            // gives mS, and 10000 and above gives a micro-siemens suffix. For example, Z0 = 50
            // gives mS. A susceptance of exactly zero takes this + form.
            if (fB >= 0)
            {
                StrOne = CMath.FormatToStringCurrentPointSiemens(fG, 2, "S");
                StrTwo = CMath.FormatToStringCurrentPointSiemens(fB, 2, "S");

                if (Settings.Default.DefaultZ0 < 20)
                    tbCurrentPointY.Text = string.Format("({0:0.00}+j{1:0.00})S", StrOne, StrTwo);    
                else if (Settings.Default.DefaultZ0 >= 20 & Settings.Default.DefaultZ0 < 500)
                    tbCurrentPointY.Text = string.Format("({0:0.00}+j{1:0.00})mS", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 500 & Settings.Default.DefaultZ0 < 10000)
                    tbCurrentPointY.Text = string.Format("({0:0.00}+j{1:0.00})mS", StrOne, StrTwo); 
                else if (Settings.Default.DefaultZ0 >= 10000)
                    tbCurrentPointY.Text = string.Format("({0:0.00}+j{1:0.00})μS", StrOne, StrTwo); 
            }

            // This is a separate test, not an else. A NaN fB matches neither test, so the Y box
            // then keeps its previous text.
            if (fB < 0)
            {
                StrOne = CMath.FormatToStringCurrentPointSiemens(fG, 2, "S");
                // Magnitude of fB, so the minus appears only in the "-j" text.
                StrTwo = CMath.FormatToStringCurrentPointSiemens(Math.Abs(fB), 2, "S");

                if (Settings.Default.DefaultZ0 < 20)
                    tbCurrentPointY.Text = string.Format("({0:0.00}-j{1:0.00})S", StrOne, StrTwo);    
                else if (Settings.Default.DefaultZ0 >= 20 & Settings.Default.DefaultZ0 < 500)
                    tbCurrentPointY.Text = string.Format("({0:0.00}-j{1:0.00})mS", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 500 & Settings.Default.DefaultZ0 < 10000)
                    tbCurrentPointY.Text = string.Format("({0:0.00}-j{1:0.00})mS", StrOne, StrTwo);
                else if (Settings.Default.DefaultZ0 >= 10000)
                    tbCurrentPointY.Text = string.Format("({0:0.00}-j{1:0.00})uS", StrOne, StrTwo);
            }
            
            // Magnitude and angle each use three decimals in the current culture's number format.
            // For example, fReflex = 0.5 and fPhi = 30 give "0.500 / 30.000 °".
            tbCurrentPointr.Text = (fReflex.ToString("0.000") + " /" + " " + fPhi.ToString("0.000") + " " + "°");

            // Q = |X / R|. The tiny positive offset keeps fR = 0 from dividing by zero. For
            // example, fR = 50 and fX = 25 give 0.50. fR = 0 with fX = 1 gives a huge finite value
            // of about 8.5e37 instead of infinity, and fR = fX = 0 gives 0.
            double Quality = Math.Abs(fX / (fR + 1.1754943508222875e-38));
            tbCurrentPointQ.Text = Quality.ToString("0.00");

            // VSWR = (1 + |Γ|) / (1 - |Γ|), with the same offset in the denominator. For example,
            // fReflex = 0.5 gives 1.5 / 0.5 = "3.00 :1", fReflex = 0 gives "1.00 :1", and fReflex
            // = 1 gives a huge finite value rather than infinity.
            double VSWR = (1 + fReflex) / ((1 - fReflex) + 1.1754943508222875e-38);
            tbCurrentPointVSWR.Text = VSWR.ToString("0.00") + " :1";

            // Return loss = -20·log10|Γ|. For example, fReflex = 0.5 gives 6.02 dB and fReflex = 1
            // gives 0.00 dB. fReflex = 0 has no offset, so Log10 returns negative infinity and the
            // result is positive infinity.
            double ReturnLoss = -20 * Math.Log10(fReflex);
            tbCurrentPointReturnLoss.Text = ReturnLoss.ToString("0.00") + " dB";
            // Repaints the form and its children right away instead of waiting for the next idle
            // paint, so the text follows the cursor.
            this.Refresh();            
        }
        public static void SetParamValueCallbackFn2()
        {
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs once before the form is first shown.
        /// </summary>
        private void CurrentPoint_Load(object sender, EventArgs e)
        {
            // lblr uses the Symbol font, where the letter G renders as the Greek capital gamma.
            lblr.Text = 'G'.ToString();
        }
    }

    class CDelegate
    {
        public CDelegate()
        {
        }

        public void Callback()
        {
        }
    }

    /// <summary>
    /// A static-only store for the open S-parameter file: its name, open flag, frequency unit,
    /// reference resistance, line count and the parsed lists. The private constructor keeps
    /// instances from being created, so all access goes through the static members.
    /// </summary>
    public class CSPlotFile
    {
        /// <summary>
        /// Name set through FileName. It is null until first assigned.
        /// </summary>
        private static string sFilename;
        /// <summary>
        /// Flag exposed through SPlotFileOpen. Nothing here ties it to sFilename, so callers must
        /// keep the two consistent.
        /// </summary>
        private static bool bSPlotFileOpen;
        /// <summary>
        /// Plain int with no range check on set. Its meaning is decided by the code that assigns
        /// and reads it.
        /// </summary>
        private static int iFreqUnit;
        private static double fRref;
        private static int iNrOfDataLines;
        /// <summary>
        /// A public, replaceable list. Inside this class the name SPara refers to this field, not
        /// to the SPara class below.
        /// </summary>
        public static ArrayList SPara = new ArrayList();
        /// <summary>
        /// Also a public, replaceable list, which likewise hides the SNoisePara class name within
        /// this class.
        /// </summary>
        public static ArrayList SNoisePara = new ArrayList();
        /// <summary>
        /// Exposed only through the get-only CompleteData, so the reference cannot be swapped from
        /// outside.
        /// </summary>
        private static ArrayList completeData = new ArrayList();
        /// <summary>
        /// Exposed only through the get-only Noise.
        /// </summary>
        private static ArrayList noise = new ArrayList();
        private CSPlotFile()
        {
        }

        /// <summary>
        /// Returns the shared list itself, so callers can add, remove or clear items. Only the
        /// reference is protected.
        /// </summary>
        public static ArrayList Noise
        {
            get
            {
                return noise;
            }
        }

        /// <summary>
        /// Same as Noise: the contents can be changed through the returned reference.
        /// </summary>
        public static ArrayList CompleteData
        {
            get
            {
                return completeData;
            }
        }

        public static double Rref
        {
            get
            {
                return fRref;
            }
            set
            {
                fRref = value;
            }
        }

        public static int FreqUnit
        {
            get
            {
                return iFreqUnit;
            }
            set
            {
                iFreqUnit = value;
            }
        }

        public static bool SPlotFileOpen
        {
            get
            {
                return bSPlotFileOpen;
            }
            set
            {
                bSPlotFileOpen = value;
            }
        }

        /// <summary>
        /// Stored as given, with nothing here keeping it equal to the count of any list.
        /// </summary>
        public static int NrOfDataLines
        {
            get
            {
                return iNrOfDataLines;
            }
            set
            {
                iNrOfDataLines = value;
            }
        }

        public static string FileName
        {
            get 
            {
                return sFilename;
            }
            set
            {
                sFilename = value;
            }
        }
    }

    /// <summary>
    /// One record per frequency. S11 and S22 are stored as real and imaginary parts, while S12 and
    /// S21 are stored as magnitude and angle. All values are floats with no checks on set.
    /// </summary>
    class SPara
    {
        private float fFreq;
        private float fS11Real;
        private float fS11Imag;
        private float fS12Mag;
        private float fS12Ang;
        private float fS21Mag;
        private float fS21Ang;
        private float fS22Real;
        private float fS22Imag;
        /// <summary>
        /// The four Exist flags are static, so they describe the whole data set rather than one
        /// record. Setting one affects every instance.
        /// </summary>
        private static bool bS11Exist;
        private static bool bS12Exist;
        private static bool bS21Exist;
        private static bool bS22Exist;

        public static bool S22Exist
        {
            get
            {
                return bS22Exist;
            }
            set
            {
                bS22Exist = value;
            }
        }

        public static bool S21Exist
        {
            get
            {
                return bS21Exist;
            }
            set
            {
                bS21Exist = value;
            }
        }

        public static bool S12Exist
        {
            get
            {
                return bS12Exist;
            }
            set
            {
                bS12Exist = value;
            }
        }

        public static bool S11Exist
        {
            get
            {
                return bS11Exist;
            }
            set
            {
                bS11Exist = value;
            }
        }

        public float S22Imag
        {
            get
            {
                return fS22Imag;
            }
            set
            {
                fS22Imag = value;
            }
        }

        public float S22Real
        {
            get
            {
                return fS22Real;
            }
            set
            {
                fS22Real = value;
            }
        }

        public float S21Ang
        {
            get
            {
                return fS21Ang;
            }
            set
            {
                fS21Ang = value;
            }
        }

        public float S21Mag
        {
            get
            {
                return fS21Mag;
            }
            set
            {
                fS21Mag = value;
            }
        }

        public float S12Ang
        {
            get
            {
                return fS12Ang;
            }
            set
            {
                fS12Ang = value;
            }
        }

        public float S12Mag
        {
            get
            {
                return fS12Mag;
            }
            set
            {
                fS12Mag = value;
            }
        }
 
        public float S11Imag
        {
            get
            {
                return fS11Imag;
            }
            set
            {
                fS11Imag = value;
            }
        }

        public float S11Real
        {
            get
            {
                return fS11Real;
            }
            set
            {
                fS11Real = value;
            }
        }

        public float Freq
        {
            get
            {
                return fFreq;
            }
            set
            {
                fFreq = value;
            }
        }
    }

    /// <summary>
    /// One noise record per frequency, holding five float values stored without validation.
    /// Instances are kept as plain objects with no link to the matching SPara record other than
    /// Freq.
    /// </summary>
    class SNoisePara
    {
        private float fFreq;
        private float fFMin;
        private float fGammaOpt1;
        private float fGammaOpt2;
        private float fRn;

        public float Rn
        {
            get
            {
                return fRn;
            }
            set
            {
                fRn = value;
            }
        }

        public float GammaOpt2
        {
            get
            {
                return fGammaOpt2;
            }
            set
            {
                fGammaOpt2 = value;
            }
        }

        public float Freq
        {
            get
            {
                return fFreq;
            }
            set
            {
                fFreq = value;
            }
        }

        public float FMin
        {
            get
            {
                return fFMin;
            }
            set
            {
                fFMin = value;
            }
        }

        public float GammaOpt1
        {
            get
            {
                return fGammaOpt1;
            }
            set
            {
                fGammaOpt1 = value;
            }
        }
    }

    /// <summary>
    /// Process-wide plot colors. Each one reads as the default Color value, Color.Empty, until code
    /// assigns it.
    /// </summary>
    static class CColors
    {
        private static System.Drawing.Color ColorZPlane;
        private static System.Drawing.Color ColorYPlane;
        private static System.Drawing.Color ColorTemporaryLines;
        private static System.Drawing.Color ColorReturnLossLineS11;
        private static System.Drawing.Color ColorReturnLossLineS22;
        private static System.Drawing.Color ColorKLine;
        private static System.Drawing.Color ColorMueLine;
        private static System.Drawing.Color ColorMAG;
        private static System.Drawing.Color ColorMSG;
        private static System.Drawing.Color ColorPolardiagramm;
        private static System.Drawing.Color ColorReferenceZCircle;
        private static System.Drawing.Color ColorGamma1Circle;
        private static System.Drawing.Color ColorElementLines;

        /// <summary>
        /// Plain get and set with no notification, so a new color takes effect only when drawing
        /// code next reads it.
        /// </summary>
        public static System.Drawing.Color ElementLines
        {
            get
            {
                return ColorElementLines;
            }
            set
            {
                ColorElementLines = value;
            }
        }

        public static System.Drawing.Color Gamma1Circle
        {
            get
            {
                return ColorGamma1Circle;
            }
            set
            {
                ColorGamma1Circle = value;
            }
        }
        
        public static System.Drawing.Color ReferenceZCircle
        {
            get
            {
                return ColorReferenceZCircle;
            }
            set
            {
                ColorReferenceZCircle = value;
            }
        }

        public static System.Drawing.Color Polardiagramm
        {
            get
            {
                return ColorPolardiagramm;
            }
            set
            {
                ColorPolardiagramm = value;
            }
        }

        public static System.Drawing.Color MSG
        {
            get
            {
                return ColorMSG;
            }
            set
            {
                ColorMSG = value;
            }
        }

        public static System.Drawing.Color MAG
        {
            get
            {
                return ColorMAG;
            }
            set
            {
                ColorMAG = value;
            }
        }

        public static System.Drawing.Color MueLine
        {
            get
            {
                return ColorMueLine;
            }
            set
            {
                ColorMueLine = value;
            }
        }

        public static System.Drawing.Color KLine
        {
            get
            {
                return ColorKLine;
            }
            set
            {
                ColorKLine = value;
            }
        }

        public static System.Drawing.Color ReturnLossLineS22
        {
            get
            {
                return ColorReturnLossLineS22;
            }
            set
            {
                ColorReturnLossLineS22 = value;
            }
        }

        public static System.Drawing.Color ReturnLossLineS11
        {
            get
            {
                return ColorReturnLossLineS11;
            }
            set
            {
                ColorReturnLossLineS11 = value;
            }
        }
        
        public static System.Drawing.Color TemporaryLines
        {
            get
            {
                return ColorTemporaryLines;
            }
            set
            {
                ColorTemporaryLines = value;
            }
        }

        public static System.Drawing.Color ZPlane
        {
            get
            {
                return ColorZPlane;
            }
            set
            {
                ColorZPlane = value;
            }
        }

        public static System.Drawing.Color YPlane
        {
            get
            {
                return ColorYPlane;
            }
            set
            {
                ColorYPlane = value;
            }
        }
    }

    /// <summary>
    /// Process-wide pen widths stored as ints. Each reads 0 until assigned, and no setter checks
    /// the range.
    /// </summary>
    static class CLineWidth
    {
        private static int WidthZPlane;
        private static int WidthYPlane;
        private static int WidthDatapoints;
        private static int WidthQEllipses;
        private static int WidthStabilityCircles;
        private static int WidthGainCircles;
        private static int WidthVSWRCircles;
        private static int WidthNoiseCircles;
        private static int WidthWidebandLines;
        private static int WidthFrequencySweep;
        private static int WidthTemporaryLines;
        private static int WidthElementLines;
        private static int WidthKLine;
        private static int WidthMueLine;
        private static int WidthMAG;
        private static int WidthMSG;
        private static int WidthReferenceZCircle;
        private static int WidthReferenceYCircle;
        private static int WidthReturnLossLineS11;
        private static int WidthReturnLossLineS22;
        private static int WidthGamma1Circle;
        private static int WidthPolarDiagrammCircle;
        private static int WidthDatapointLines;
        private static int WidthGainGraphLines;
        private static int WidthReturnLossGraphLines;

        /// <summary>
        /// Like every width here, the value is stored as given. Whether zero or a negative value is
        /// usable depends on the drawing code.
        /// </summary>
        public static int Gamma1Circle
        {
            get
            {
                return WidthGamma1Circle;
            }
            set
            {
                WidthGamma1Circle = value;
            }
        }

        public static int ReturnLossGraphLines
        {
            get
            {
                return WidthReturnLossGraphLines;
            }
            set
            {
                WidthReturnLossGraphLines = value;
            }
        }

        public static int GainGraphLines
        {
            get
            {
                return WidthGainGraphLines;
            }
            set
            {
                WidthGainGraphLines = value;
            }
        }

        public static int DatapointLines
        {
            get
            {
                return WidthDatapointLines;
            }
            set
            {
                WidthDatapointLines = value;
            }
        }

        public static int PolarDiagrammCircle
        {
            get
            {
                return WidthPolarDiagrammCircle;
            }
            set
            {
                WidthPolarDiagrammCircle = value;
            }
        }

        public static int ReturnLossLineS22
        {
            get
            {
                return WidthReturnLossLineS22;
            }
            set
            {
                WidthReturnLossLineS22 = value;
            }
        }
        
        public static int ReturnLossLineS11
        {
            get
            {
                return WidthReturnLossLineS11;
            }
            set
            {
                WidthReturnLossLineS11 = value;
            }
        }

        public static int ReferenceYCircle
        {
            get
            {
                return WidthReferenceYCircle;
            }
            set
            {
                WidthReferenceYCircle = value;
            }
        }

        public static int ReferenceZCircle
        {
            get
            {
                return WidthReferenceZCircle;
            }
            set
            {
                WidthReferenceZCircle = value;
            }
        }

        public static int MSG
        {
            get
            {
                return WidthMSG;
            }
            set
            {
                WidthMSG = value;
            }
        }

        public static int MAG
        {
            get
            {
                return WidthMAG;
            }
            set
            {
                WidthMAG = value;
            }
        }

        public static int MueLine
        {
            get
            {
                return WidthMueLine;
            }
            set
            {
                WidthMueLine = value;
            }
        }

        public static int KLine
        {
            get
            {
                return WidthKLine;
            }
            set
            {
                WidthKLine = value;
            }
        }

        public static int ElementLines
        {
            get
            {
                return WidthElementLines;
            }
            set
            {
                WidthElementLines = value;
            }
        }

        public static int TemporaryLines
        {
            get
            {
                return WidthTemporaryLines;
            }
            set
            {
                WidthTemporaryLines = value;
            }
        }

        public static int FrequencySweep
        {
            get
            {
                return WidthFrequencySweep;
            }
            set
            {
                WidthFrequencySweep = value;
            }
        }

        public static int WidebandLines
        {
            get
            {
                return WidthWidebandLines;
            }
            set
            {
                WidthWidebandLines = value;
            }
        }
 
        public static int NoiseCircles
        {
            get
            {
                return WidthNoiseCircles;
            }
            set
            {
                WidthNoiseCircles = value;
            }
        }

        public static int VSWRCircles
        {
            get
            {
                return WidthVSWRCircles;
            }
            set
            {
                WidthVSWRCircles = value;
            }
        }

        public static int GainCircles
        {
            get
            {
                return WidthGainCircles;
            }
            set
            {
                WidthGainCircles = value;
            }
        }

        public static int StabilityCircles
        {
            get
            {
                return WidthStabilityCircles;
            }
            set
            {
                WidthStabilityCircles = value;
            }
        }

        public static int QEllipses
        {
            get
            {
                return WidthQEllipses;
            }
            set
            {
                WidthQEllipses = value;
            }
        }

        public static int Datapoints
        {
            get
            {
                return WidthDatapoints;
            }
            set
            {
                WidthDatapoints = value;
            }
        }

        public static int YPlane
        {
            get
            {
                return WidthYPlane;
            }
            set
            {
                WidthYPlane = value;
            }
        }

        public static int ZPlane
        {
            get
            {
                return WidthZPlane;
            }
            set
            {
                WidthZPlane = value;
            }
        }
 
    }

    /// <summary>
    /// Event data carrying a from and to index. Both are fixed at construction because the
    /// properties have no setters.
    /// </summary>
    public class ValueChangedEventArgs : System.EventArgs
    {
        private int fromIndex;
        private int toIndex;

        public int FromIndex
        { 
            get
            {
                return fromIndex;
            }
        }

        /// <summary>
        /// Note the lowercase i in Toindex. Callers must use this exact casing.
        /// </summary>
        public int Toindex
        {
            get
            {
                return toIndex;
            }
        }

        /// <summary>
        /// No validation: negative values and from greater than to are stored unchanged.
        /// </summary>
        public ValueChangedEventArgs(int from, int to)
        {
            fromIndex = from;
            toIndex = to;
        }
    }
}
