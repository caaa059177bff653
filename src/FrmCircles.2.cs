/*
 * Builds the five-tab circles dialog and wires its controls' event handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using Smith_Chart.Properties;

namespace Smith_Chart
{
    public partial class FrmCircles : Form
    {
        /// <summary>
        /// The Gain and Stability import buttons share button9_Click as their handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageQ = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonQClearAll = new System.Windows.Forms.Button();
            this.checkBoxQ02 = new System.Windows.Forms.CheckBox();
            this.checkBoxQ05 = new System.Windows.Forms.CheckBox();
            this.buttonQSelectall = new System.Windows.Forms.Button();
            this.checkBoxQ1 = new System.Windows.Forms.CheckBox();
            this.checkBoxQ2 = new System.Windows.Forms.CheckBox();
            this.checkBoxQ5 = new System.Windows.Forms.CheckBox();
            this.checkBoxQ10 = new System.Windows.Forms.CheckBox();
            this.tabPageGain = new System.Windows.Forms.TabPage();
            this.groupBox40 = new System.Windows.Forms.GroupBox();
            this.textBoxFrequency = new System.Windows.Forms.TextBox();
            this.groupBox36 = new System.Windows.Forms.GroupBox();
            this.groupBox39 = new System.Windows.Forms.GroupBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.groupBox38 = new System.Windows.Forms.GroupBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.textBoxK = new System.Windows.Forms.TextBox();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.groupBox45 = new System.Windows.Forms.GroupBox();
            this.radioButton15 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.groupBox42 = new System.Windows.Forms.GroupBox();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton14 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.groupBox44 = new System.Windows.Forms.GroupBox();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.groupBox31 = new System.Windows.Forms.GroupBox();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.groupBox43 = new System.Windows.Forms.GroupBox();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.button5 = new System.Windows.Forms.Button();
            this.tabPageVSWR = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.button11 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.checkBoxVSWR12 = new System.Windows.Forms.CheckBox();
            this.checkBoxVSWR15 = new System.Windows.Forms.CheckBox();
            this.checkBoxVSWR2 = new System.Windows.Forms.CheckBox();
            this.checkBoxVSWR3 = new System.Windows.Forms.CheckBox();
            this.checkBoxVSWR5 = new System.Windows.Forms.CheckBox();
            this.checkBoxVSWR10 = new System.Windows.Forms.CheckBox();
            this.tabPageStability = new System.Windows.Forms.TabPage();
            this.groupBox41 = new System.Windows.Forms.GroupBox();
            this.textBoxFrequency2 = new System.Windows.Forms.TextBox();
            this.button16 = new System.Windows.Forms.Button();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.btnImportSParameter = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.groupBox50 = new System.Windows.Forms.GroupBox();
            this.radioButton18 = new System.Windows.Forms.RadioButton();
            this.rbS22Cartesian = new System.Windows.Forms.RadioButton();
            this.rbS22Polar = new System.Windows.Forms.RadioButton();
            this.gBS22Angle = new System.Windows.Forms.GroupBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.gBS22Magnitude = new System.Windows.Forms.GroupBox();
            this.Magnitude = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.gBS21Angle = new System.Windows.Forms.GroupBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.groupBox46 = new System.Windows.Forms.GroupBox();
            this.rbS21Cartesian = new System.Windows.Forms.RadioButton();
            this.radioButton17 = new System.Windows.Forms.RadioButton();
            this.rbS21Polar = new System.Windows.Forms.RadioButton();
            this.gBS21Magnitude = new System.Windows.Forms.GroupBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox49 = new System.Windows.Forms.GroupBox();
            this.radioButton19 = new System.Windows.Forms.RadioButton();
            this.rbS12Polar = new System.Windows.Forms.RadioButton();
            this.rbS12Cartesian = new System.Windows.Forms.RadioButton();
            this.gBS12Angle = new System.Windows.Forms.GroupBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.gBS12Magnitude = new System.Windows.Forms.GroupBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox48 = new System.Windows.Forms.GroupBox();
            this.radioButton16 = new System.Windows.Forms.RadioButton();
            this.rbS11Cartesian = new System.Windows.Forms.RadioButton();
            this.rbS11Polar = new System.Windows.Forms.RadioButton();
            this.gBS11Angle = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.gBS11Magnitude = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnInputPlane = new System.Windows.Forms.Button();
            this.btnOutputPlane = new System.Windows.Forms.Button();
            this.tabPageNoiseFigure = new System.Windows.Forms.TabPage();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.btnImportSParams = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.tb_IDC_NF = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.btnNotNormalized = new System.Windows.Forms.RadioButton();
            this.tb_R_NOISE = new System.Windows.Forms.TextBox();
            this.btnNormalized = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox47 = new System.Windows.Forms.GroupBox();
            this.radioButton20 = new System.Windows.Forms.RadioButton();
            this.btnCartesian = new System.Windows.Forms.RadioButton();
            this.btnPolar = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.tb_R_NF_MIN_SECOND = new System.Windows.Forms.TextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tb_R_NF_MIN_FIRST = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.tbMinimumNoiseFigure = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageQ.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageGain.SuspendLayout();
            this.groupBox40.SuspendLayout();
            this.groupBox36.SuspendLayout();
            this.groupBox39.SuspendLayout();
            this.groupBox38.SuspendLayout();
            this.groupBox37.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox45.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox42.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.groupBox44.SuspendLayout();
            this.groupBox31.SuspendLayout();
            this.groupBox32.SuspendLayout();
            this.groupBox33.SuspendLayout();
            this.groupBox43.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.tabPageVSWR.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPageStability.SuspendLayout();
            this.groupBox41.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox50.SuspendLayout();
            this.gBS22Angle.SuspendLayout();
            this.gBS22Magnitude.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.gBS21Angle.SuspendLayout();
            this.groupBox46.SuspendLayout();
            this.gBS21Magnitude.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox49.SuspendLayout();
            this.gBS12Angle.SuspendLayout();
            this.gBS12Magnitude.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox48.SuspendLayout();
            this.gBS11Angle.SuspendLayout();
            this.gBS11Magnitude.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPageNoiseFigure.SuspendLayout();
            this.groupBox34.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox47.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageQ);
            this.tabControl1.Controls.Add(this.tabPageGain);
            this.tabControl1.Controls.Add(this.tabPageVSWR);
            this.tabControl1.Controls.Add(this.tabPageStability);
            this.tabControl1.Controls.Add(this.tabPageNoiseFigure);
            this.tabControl1.Location = new System.Drawing.Point(1, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(631, 534);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageQ
            // 
            this.tabPageQ.Controls.Add(this.groupBox2);
            this.tabPageQ.Controls.Add(this.groupBox1);
            this.tabPageQ.Location = new System.Drawing.Point(4, 22);
            this.tabPageQ.Name = "tabPageQ";
            this.tabPageQ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQ.Size = new System.Drawing.Size(623, 508);
            this.tabPageQ.TabIndex = 0;
            this.tabPageQ.Text = "Q";
            this.tabPageQ.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox16);
            this.groupBox2.Controls.Add(this.listBox1);
            this.groupBox2.Controls.Add(this.button8);
            this.groupBox2.Controls.Add(this.button7);
            this.groupBox2.Controls.Add(this.button6);
            this.groupBox2.Location = new System.Drawing.Point(247, 38);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(265, 172);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select other";
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(6, 19);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(125, 20);
            this.textBox16.TabIndex = 11;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(6, 39);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(125, 121);
            this.listBox1.TabIndex = 10;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // button8
            // 
            this.button8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button8.Location = new System.Drawing.Point(168, 100);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(75, 25);
            this.button8.TabIndex = 9;
            this.button8.Text = "Clear all";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button7
            // 
            this.button7.Enabled = false;
            this.button7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button7.Location = new System.Drawing.Point(168, 71);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 25);
            this.button7.TabIndex = 8;
            this.button7.Text = "Delete";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.DataBindings.Add(new System.Windows.Forms.Binding("Size", global::Smith_Chart.Settings.Default, "SizeButtonOk", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.button6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button6.Location = new System.Drawing.Point(168, 42);
            this.button6.Name = "button6";
            this.button6.Size = global::Smith_Chart.Settings.Default.SizeButtonOk;
            this.button6.TabIndex = 7;
            this.button6.Text = "Insert";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonQClearAll);
            this.groupBox1.Controls.Add(this.checkBoxQ02);
            this.groupBox1.Controls.Add(this.checkBoxQ05);
            this.groupBox1.Controls.Add(this.buttonQSelectall);
            this.groupBox1.Controls.Add(this.checkBoxQ1);
            this.groupBox1.Controls.Add(this.checkBoxQ2);
            this.groupBox1.Controls.Add(this.checkBoxQ5);
            this.groupBox1.Controls.Add(this.checkBoxQ10);
            this.groupBox1.Location = new System.Drawing.Point(28, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 172);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Defined";
            // 
            // buttonQClearAll
            // 
            this.buttonQClearAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonQClearAll.Location = new System.Drawing.Point(104, 88);
            this.buttonQClearAll.Name = "buttonQClearAll";
            this.buttonQClearAll.Size = new System.Drawing.Size(75, 25);
            this.buttonQClearAll.TabIndex = 7;
            this.buttonQClearAll.Text = "Clear all";
            this.buttonQClearAll.UseVisualStyleBackColor = true;
            this.buttonQClearAll.Click += new System.EventHandler(this.button5_Click);
            // 
            // checkBoxQ02
            // 
            this.checkBoxQ02.AutoSize = true;
            this.checkBoxQ02.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxQ02.Location = new System.Drawing.Point(6, 134);
            this.checkBoxQ02.Name = "checkBoxQ02";
            this.checkBoxQ02.Size = new System.Drawing.Size(41, 17);
            this.checkBoxQ02.TabIndex = 5;
            this.checkBoxQ02.Text = "0.2";
            this.checkBoxQ02.UseVisualStyleBackColor = true;
            this.checkBoxQ02.CheckedChanged += new System.EventHandler(this.checkBoxQ02_CheckedChanged);
            // 
            // checkBoxQ05
            // 
            this.checkBoxQ05.AutoSize = true;
            this.checkBoxQ05.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxQ05.Location = new System.Drawing.Point(6, 111);
            this.checkBoxQ05.Name = "checkBoxQ05";
            this.checkBoxQ05.Size = new System.Drawing.Size(41, 17);
            this.checkBoxQ05.TabIndex = 4;
            this.checkBoxQ05.Text = "0.5";
            this.checkBoxQ05.UseVisualStyleBackColor = true;
            this.checkBoxQ05.CheckedChanged += new System.EventHandler(this.checkBoxQ05_CheckedChanged);
            // 
            // buttonQSelectall
            // 
            this.buttonQSelectall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonQSelectall.Location = new System.Drawing.Point(104, 59);
            this.buttonQSelectall.Name = "buttonQSelectall";
            this.buttonQSelectall.Size = new System.Drawing.Size(75, 25);
            this.buttonQSelectall.TabIndex = 6;
            this.buttonQSelectall.Text = "Select all";
            this.buttonQSelectall.UseVisualStyleBackColor = true;
            this.buttonQSelectall.Click += new System.EventHandler(this.buttonQSelectall_Click);
            // 
            // checkBoxQ1
            // 
            this.checkBoxQ1.AutoSize = true;
            this.checkBoxQ1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxQ1.Location = new System.Drawing.Point(6, 88);
            this.checkBoxQ1.Name = "checkBoxQ1";
            this.checkBoxQ1.Size = new System.Drawing.Size(41, 17);
            this.checkBoxQ1.TabIndex = 3;
            this.checkBoxQ1.Text = "1.0";
            this.checkBoxQ1.UseVisualStyleBackColor = true;
            this.checkBoxQ1.CheckedChanged += new System.EventHandler(this.checkBoxQ1_CheckedChanged);
            // 
            // checkBoxQ2
            // 
            this.checkBoxQ2.AutoSize = true;
            this.checkBoxQ2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxQ2.Location = new System.Drawing.Point(6, 65);
            this.checkBoxQ2.Name = "checkBoxQ2";
            this.checkBoxQ2.Size = new System.Drawing.Size(41, 17);
            this.checkBoxQ2.TabIndex = 2;
            this.checkBoxQ2.Text = "2.0";
            this.checkBoxQ2.UseVisualStyleBackColor = true;
            this.checkBoxQ2.CheckedChanged += new System.EventHandler(this.checkBoxQ2_CheckedChanged);
            // 
            // checkBoxQ5
            // 
            this.checkBoxQ5.AutoSize = true;
            this.checkBoxQ5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxQ5.Location = new System.Drawing.Point(6, 42);
            this.checkBoxQ5.Name = "checkBoxQ5";
            this.checkBoxQ5.Size = new System.Drawing.Size(41, 17);
            this.checkBoxQ5.TabIndex = 1;
            this.checkBoxQ5.Text = "5.0";
            this.checkBoxQ5.UseVisualStyleBackColor = true;
            this.checkBoxQ5.CheckedChanged += new System.EventHandler(this.checkBoxQ5_CheckedChanged);
            // 
            // checkBoxQ10
            // 
            this.checkBoxQ10.AutoSize = true;
            this.checkBoxQ10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxQ10.Location = new System.Drawing.Point(6, 19);
            this.checkBoxQ10.Name = "checkBoxQ10";
            this.checkBoxQ10.Size = new System.Drawing.Size(38, 17);
            this.checkBoxQ10.TabIndex = 0;
            this.checkBoxQ10.Text = "10";
            this.checkBoxQ10.UseVisualStyleBackColor = true;
            this.checkBoxQ10.CheckedChanged += new System.EventHandler(this.checkBoxQ10_CheckedChanged);
            // 
            // tabPageGain
            // 
            this.tabPageGain.Controls.Add(this.groupBox40);
            this.tabPageGain.Controls.Add(this.groupBox36);
            this.tabPageGain.Controls.Add(this.groupBox35);
            this.tabPageGain.Controls.Add(this.button18);
            this.tabPageGain.Controls.Add(this.groupBox22);
            this.tabPageGain.Controls.Add(this.groupBox25);
            this.tabPageGain.Controls.Add(this.groupBox28);
            this.tabPageGain.Controls.Add(this.groupBox31);
            this.tabPageGain.Controls.Add(this.groupBox21);
            this.tabPageGain.Location = new System.Drawing.Point(4, 22);
            this.tabPageGain.Name = "tabPageGain";
            this.tabPageGain.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGain.Size = new System.Drawing.Size(623, 508);
            this.tabPageGain.TabIndex = 1;
            this.tabPageGain.Text = "Gain";
            this.tabPageGain.UseVisualStyleBackColor = true;
            // 
            // groupBox40
            // 
            this.groupBox40.Controls.Add(this.textBoxFrequency);
            this.groupBox40.Location = new System.Drawing.Point(6, 153);
            this.groupBox40.Name = "groupBox40";
            this.groupBox40.Size = new System.Drawing.Size(137, 56);
            this.groupBox40.TabIndex = 17;
            this.groupBox40.TabStop = false;
            this.groupBox40.Text = "Frequency";
            // 
            // textBoxFrequency
            // 
            this.textBoxFrequency.Enabled = false;
            this.textBoxFrequency.Location = new System.Drawing.Point(12, 19);
            this.textBoxFrequency.Name = "textBoxFrequency";
            this.textBoxFrequency.Size = new System.Drawing.Size(114, 20);
            this.textBoxFrequency.TabIndex = 0;
            // 
            // groupBox36
            // 
            this.groupBox36.Controls.Add(this.groupBox39);
            this.groupBox36.Controls.Add(this.groupBox38);
            this.groupBox36.Controls.Add(this.groupBox37);
            this.groupBox36.Location = new System.Drawing.Point(312, 82);
            this.groupBox36.Name = "groupBox36";
            this.groupBox36.Size = new System.Drawing.Size(282, 130);
            this.groupBox36.TabIndex = 16;
            this.groupBox36.TabStop = false;
            this.groupBox36.Text = "Gain to show";
            // 
            // groupBox39
            // 
            this.groupBox39.Controls.Add(this.textBox19);
            this.groupBox39.Location = new System.Drawing.Point(143, 17);
            this.groupBox39.Name = "groupBox39";
            this.groupBox39.Size = new System.Drawing.Size(129, 48);
            this.groupBox39.TabIndex = 3;
            this.groupBox39.TabStop = false;
            this.groupBox39.Text = "Power gain [dB]";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(6, 19);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(113, 20);
            this.textBox19.TabIndex = 0;
            this.textBox19.TextChanged += new System.EventHandler(this.textBox19_TextChanged);
            // 
            // groupBox38
            // 
            this.groupBox38.Controls.Add(this.textBox18);
            this.groupBox38.Location = new System.Drawing.Point(12, 71);
            this.groupBox38.Name = "groupBox38";
            this.groupBox38.Size = new System.Drawing.Size(125, 48);
            this.groupBox38.TabIndex = 2;
            this.groupBox38.TabStop = false;
            this.groupBox38.Text = "Gmax [dB]";
            // 
            // textBox18
            // 
            this.textBox18.Enabled = false;
            this.textBox18.Location = new System.Drawing.Point(9, 18);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(110, 20);
            this.textBox18.TabIndex = 0;
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.textBoxK);
            this.groupBox37.Location = new System.Drawing.Point(11, 17);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(126, 48);
            this.groupBox37.TabIndex = 1;
            this.groupBox37.TabStop = false;
            this.groupBox37.Text = "K";
            // 
            // textBoxK
            // 
            this.textBoxK.Enabled = false;
            this.textBoxK.Location = new System.Drawing.Point(9, 18);
            this.textBoxK.Name = "textBoxK";
            this.textBoxK.Size = new System.Drawing.Size(111, 20);
            this.textBoxK.TabIndex = 0;
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.button9);
            this.groupBox35.Location = new System.Drawing.Point(312, 11);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(282, 59);
            this.groupBox35.TabIndex = 15;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "Import";
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Transparent;
            this.button9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button9.Location = new System.Drawing.Point(7, 19);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(124, 30);
            this.button9.TabIndex = 2;
            this.button9.Text = "S-Parameter";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button18
            // 
            this.button18.BackColor = System.Drawing.Color.LightGreen;
            this.button18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button18.Location = new System.Drawing.Point(312, 460);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(282, 30);
            this.button18.TabIndex = 0;
            this.button18.Text = "Draw";
            this.button18.UseVisualStyleBackColor = false;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.groupBox23);
            this.groupBox22.Controls.Add(this.groupBox24);
            this.groupBox22.Controls.Add(this.groupBox45);
            this.groupBox22.Location = new System.Drawing.Point(312, 338);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(282, 112);
            this.groupBox22.TabIndex = 12;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "S22";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.textBox8);
            this.groupBox23.Location = new System.Drawing.Point(143, 19);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(129, 49);
            this.groupBox23.TabIndex = 11;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Angle[°]";
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(6, 15);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(113, 20);
            this.textBox8.TabIndex = 0;
            this.textBox8.Text = "-0.18760";
            this.textBox8.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
            this.textBox8.Leave += new System.EventHandler(this.textBox8_Leave);
            this.textBox8.Enter += new System.EventHandler(this.textBox8_Enter);
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.textBox9);
            this.groupBox24.Location = new System.Drawing.Point(12, 19);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(125, 49);
            this.groupBox24.TabIndex = 10;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Magnitude";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(6, 17);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(113, 20);
            this.textBox9.TabIndex = 0;
            this.textBox9.Text = "0.9221";
            this.textBox9.TextChanged += new System.EventHandler(this.textBox9_TextChanged);
            this.textBox9.Leave += new System.EventHandler(this.textBox9_Leave);
            this.textBox9.Enter += new System.EventHandler(this.textBox9_Enter);
            // 
            // groupBox45
            // 
            this.groupBox45.Controls.Add(this.radioButton15);
            this.groupBox45.Controls.Add(this.radioButton5);
            this.groupBox45.Controls.Add(this.radioButton4);
            this.groupBox45.Location = new System.Drawing.Point(13, 68);
            this.groupBox45.Name = "groupBox45";
            this.groupBox45.Size = new System.Drawing.Size(259, 36);
            this.groupBox45.TabIndex = 15;
            this.groupBox45.TabStop = false;
            // 
            // radioButton15
            // 
            this.radioButton15.AutoSize = true;
            this.radioButton15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton15.Location = new System.Drawing.Point(136, 13);
            this.radioButton15.Name = "radioButton15";
            this.radioButton15.Size = new System.Drawing.Size(38, 17);
            this.radioButton15.TabIndex = 14;
            this.radioButton15.TabStop = true;
            this.radioButton15.Text = "dB";
            this.radioButton15.UseVisualStyleBackColor = true;
            this.radioButton15.CheckedChanged += new System.EventHandler(this.radioButton15_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Checked = true;
            this.radioButton5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton5.Location = new System.Drawing.Point(8, 13);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(49, 17);
            this.radioButton5.TabIndex = 6;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "Polar";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged_2);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton4.Location = new System.Drawing.Point(63, 13);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(69, 17);
            this.radioButton4.TabIndex = 7;
            this.radioButton4.Text = "Cartesian";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged_1);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.groupBox42);
            this.groupBox25.Controls.Add(this.groupBox26);
            this.groupBox25.Controls.Add(this.groupBox27);
            this.groupBox25.Location = new System.Drawing.Point(7, 338);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(276, 112);
            this.groupBox25.TabIndex = 11;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "S21";
            // 
            // groupBox42
            // 
            this.groupBox42.Controls.Add(this.radioButton6);
            this.groupBox42.Controls.Add(this.radioButton14);
            this.groupBox42.Controls.Add(this.radioButton7);
            this.groupBox42.Location = new System.Drawing.Point(7, 68);
            this.groupBox42.Name = "groupBox42";
            this.groupBox42.Size = new System.Drawing.Size(255, 36);
            this.groupBox42.TabIndex = 15;
            this.groupBox42.TabStop = false;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton6.Location = new System.Drawing.Point(60, 10);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(69, 17);
            this.radioButton6.TabIndex = 1;
            this.radioButton6.Text = "Cartesian";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged_1);
            // 
            // radioButton14
            // 
            this.radioButton14.AutoSize = true;
            this.radioButton14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton14.Location = new System.Drawing.Point(130, 10);
            this.radioButton14.Name = "radioButton14";
            this.radioButton14.Size = new System.Drawing.Size(38, 17);
            this.radioButton14.TabIndex = 0;
            this.radioButton14.TabStop = true;
            this.radioButton14.Text = "dB";
            this.radioButton14.UseVisualStyleBackColor = true;
            this.radioButton14.CheckedChanged += new System.EventHandler(this.radioButton14_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Checked = true;
            this.radioButton7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton7.Location = new System.Drawing.Point(5, 10);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(49, 17);
            this.radioButton7.TabIndex = 6;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "Polar";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged_1);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.textBox10);
            this.groupBox26.Location = new System.Drawing.Point(137, 19);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(125, 49);
            this.groupBox26.TabIndex = 11;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Angle [°]";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(6, 17);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(113, 20);
            this.textBox10.TabIndex = 0;
            this.textBox10.Text = "2.8710";
            this.textBox10.TextChanged += new System.EventHandler(this.textBox10_TextChanged);
            this.textBox10.Leave += new System.EventHandler(this.textBox10_Leave);
            this.textBox10.Enter += new System.EventHandler(this.textBox10_Enter);
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.textBox11);
            this.groupBox27.Location = new System.Drawing.Point(6, 19);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(125, 49);
            this.groupBox27.TabIndex = 10;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Magnitude";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(6, 17);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(113, 20);
            this.textBox11.TabIndex = 0;
            this.textBox11.Text = "12.673";
            this.textBox11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
            this.textBox11.Leave += new System.EventHandler(this.textBox11_Leave);
            this.textBox11.Enter += new System.EventHandler(this.textBox11_Enter);
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.groupBox29);
            this.groupBox28.Controls.Add(this.groupBox30);
            this.groupBox28.Controls.Add(this.groupBox44);
            this.groupBox28.Location = new System.Drawing.Point(312, 218);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(282, 111);
            this.groupBox28.TabIndex = 10;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "S12";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.textBox12);
            this.groupBox29.Location = new System.Drawing.Point(143, 19);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(129, 49);
            this.groupBox29.TabIndex = 11;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "Angle[°]";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(6, 15);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(113, 20);
            this.textBox12.TabIndex = 0;
            this.textBox12.Text = "1.3840";
            this.textBox12.TextChanged += new System.EventHandler(this.textBox12_TextChanged);
            this.textBox12.Leave += new System.EventHandler(this.textBox12_Leave);
            this.textBox12.Enter += new System.EventHandler(this.textBox12_Enter);
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.textBox13);
            this.groupBox30.Location = new System.Drawing.Point(12, 19);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(125, 49);
            this.groupBox30.TabIndex = 12;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Magnitude";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(6, 17);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(113, 20);
            this.textBox13.TabIndex = 0;
            this.textBox13.Text = "0.012";
            this.textBox13.TextChanged += new System.EventHandler(this.textBox13_TextChanged);
            this.textBox13.Leave += new System.EventHandler(this.textBox13_Leave);
            this.textBox13.Enter += new System.EventHandler(this.textBox13_Enter);
            // 
            // groupBox44
            // 
            this.groupBox44.Controls.Add(this.radioButton13);
            this.groupBox44.Controls.Add(this.radioButton9);
            this.groupBox44.Controls.Add(this.radioButton8);
            this.groupBox44.Location = new System.Drawing.Point(13, 68);
            this.groupBox44.Name = "groupBox44";
            this.groupBox44.Size = new System.Drawing.Size(259, 36);
            this.groupBox44.TabIndex = 14;
            this.groupBox44.TabStop = false;
            // 
            // radioButton13
            // 
            this.radioButton13.AutoSize = true;
            this.radioButton13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton13.Location = new System.Drawing.Point(130, 13);
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.Size = new System.Drawing.Size(38, 17);
            this.radioButton13.TabIndex = 13;
            this.radioButton13.TabStop = true;
            this.radioButton13.Text = "dB";
            this.radioButton13.UseVisualStyleBackColor = true;
            this.radioButton13.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Checked = true;
            this.radioButton9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton9.Location = new System.Drawing.Point(5, 13);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(49, 17);
            this.radioButton9.TabIndex = 6;
            this.radioButton9.TabStop = true;
            this.radioButton9.Text = "Polar";
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton8.Location = new System.Drawing.Point(60, 13);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(69, 17);
            this.radioButton8.TabIndex = 7;
            this.radioButton8.Text = "Cartesian";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // groupBox31
            // 
            this.groupBox31.Controls.Add(this.groupBox32);
            this.groupBox31.Controls.Add(this.groupBox33);
            this.groupBox31.Controls.Add(this.groupBox43);
            this.groupBox31.Location = new System.Drawing.Point(7, 218);
            this.groupBox31.Name = "groupBox31";
            this.groupBox31.Size = new System.Drawing.Size(276, 111);
            this.groupBox31.TabIndex = 9;
            this.groupBox31.TabStop = false;
            this.groupBox31.Text = "S11";
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.textBox14);
            this.groupBox32.Location = new System.Drawing.Point(137, 19);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(125, 49);
            this.groupBox32.TabIndex = 11;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Angle [°]";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(6, 17);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(113, 20);
            this.textBox14.TabIndex = 0;
            this.textBox14.Text = "-0.1676";
            this.textBox14.TextChanged += new System.EventHandler(this.textBox14_TextChanged);
            this.textBox14.Leave += new System.EventHandler(this.textBox14_Leave);
            this.textBox14.Enter += new System.EventHandler(this.textBox14_Enter);
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.textBox15);
            this.groupBox33.Location = new System.Drawing.Point(6, 19);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(125, 49);
            this.groupBox33.TabIndex = 10;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Magnitude";
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(6, 17);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(113, 20);
            this.textBox15.TabIndex = 0;
            this.textBox15.Text = "0.79552";
            this.textBox15.TextChanged += new System.EventHandler(this.textBox15_TextChanged);
            this.textBox15.Leave += new System.EventHandler(this.textBox15_Leave);
            this.textBox15.Enter += new System.EventHandler(this.textBox15_Enter);
            // 
            // groupBox43
            // 
            this.groupBox43.Controls.Add(this.radioButton12);
            this.groupBox43.Controls.Add(this.radioButton11);
            this.groupBox43.Controls.Add(this.radioButton10);
            this.groupBox43.Location = new System.Drawing.Point(6, 68);
            this.groupBox43.Name = "groupBox43";
            this.groupBox43.Size = new System.Drawing.Size(256, 36);
            this.groupBox43.TabIndex = 13;
            this.groupBox43.TabStop = false;
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton12.Location = new System.Drawing.Point(130, 13);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(38, 17);
            this.radioButton12.TabIndex = 12;
            this.radioButton12.Text = "dB";
            this.radioButton12.UseVisualStyleBackColor = true;
            this.radioButton12.CheckedChanged += new System.EventHandler(this.radioButton12_CheckedChanged);
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Checked = true;
            this.radioButton11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton11.Location = new System.Drawing.Point(6, 13);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(49, 17);
            this.radioButton11.TabIndex = 6;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "Polar";
            this.radioButton11.UseVisualStyleBackColor = true;
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged_1);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton10.Location = new System.Drawing.Point(60, 13);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(69, 17);
            this.radioButton10.TabIndex = 7;
            this.radioButton10.Text = "Cartesian";
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.radioButton1);
            this.groupBox21.Controls.Add(this.radioButton3);
            this.groupBox21.Controls.Add(this.groupBox20);
            this.groupBox21.Location = new System.Drawing.Point(7, 11);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(276, 136);
            this.groupBox21.TabIndex = 8;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Select gain";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton1.Location = new System.Drawing.Point(7, 25);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(126, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Available Power Gain";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton3.Location = new System.Drawing.Point(141, 25);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(129, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Operating Power Gain";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.button4);
            this.groupBox20.Controls.Add(this.radioButton2);
            this.groupBox20.Controls.Add(this.button5);
            this.groupBox20.Location = new System.Drawing.Point(0, 47);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(276, 89);
            this.groupBox20.TabIndex = 4;
            this.groupBox20.TabStop = false;
            // 
            // button4
            // 
            this.button4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button4.Location = new System.Drawing.Point(6, 41);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(124, 30);
            this.button4.TabIndex = 1;
            this.button4.Text = "Source";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton2.Location = new System.Drawing.Point(106, 18);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(69, 17);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Unilateral";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // button5
            // 
            this.button5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button5.Location = new System.Drawing.Point(138, 41);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(124, 30);
            this.button5.TabIndex = 2;
            this.button5.Text = "Load";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // tabPageVSWR
            // 
            this.tabPageVSWR.Controls.Add(this.groupBox3);
            this.tabPageVSWR.Controls.Add(this.groupBox4);
            this.tabPageVSWR.Location = new System.Drawing.Point(4, 22);
            this.tabPageVSWR.Name = "tabPageVSWR";
            this.tabPageVSWR.Size = new System.Drawing.Size(623, 508);
            this.tabPageVSWR.TabIndex = 2;
            this.tabPageVSWR.Text = "VSWR";
            this.tabPageVSWR.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox17);
            this.groupBox3.Controls.Add(this.listBox2);
            this.groupBox3.Controls.Add(this.button11);
            this.groupBox3.Controls.Add(this.button12);
            this.groupBox3.Controls.Add(this.button13);
            this.groupBox3.Location = new System.Drawing.Point(246, 35);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(265, 172);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Select other";
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(6, 19);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(125, 20);
            this.textBox17.TabIndex = 12;
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(6, 39);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(125, 121);
            this.listBox2.TabIndex = 10;
            // 
            // button11
            // 
            this.button11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button11.Location = new System.Drawing.Point(168, 100);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(75, 23);
            this.button11.TabIndex = 9;
            this.button11.Text = "Clear all";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button12
            // 
            this.button12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button12.Location = new System.Drawing.Point(168, 71);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(75, 23);
            this.button12.TabIndex = 8;
            this.button12.Text = "Delete";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button13
            // 
            this.button13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button13.Location = new System.Drawing.Point(168, 42);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(75, 23);
            this.button13.TabIndex = 7;
            this.button13.Text = "Insert";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button14);
            this.groupBox4.Controls.Add(this.button15);
            this.groupBox4.Controls.Add(this.checkBoxVSWR12);
            this.groupBox4.Controls.Add(this.checkBoxVSWR15);
            this.groupBox4.Controls.Add(this.checkBoxVSWR2);
            this.groupBox4.Controls.Add(this.checkBoxVSWR3);
            this.groupBox4.Controls.Add(this.checkBoxVSWR5);
            this.groupBox4.Controls.Add(this.checkBoxVSWR10);
            this.groupBox4.Location = new System.Drawing.Point(27, 35);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 172);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Defined";
            // 
            // button14
            // 
            this.button14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button14.Location = new System.Drawing.Point(104, 88);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(75, 23);
            this.button14.TabIndex = 7;
            this.button14.Text = "Clear all";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button15
            // 
            this.button15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button15.Location = new System.Drawing.Point(104, 59);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(75, 23);
            this.button15.TabIndex = 6;
            this.button15.Text = "Select all";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // checkBoxVSWR12
            // 
            this.checkBoxVSWR12.AutoSize = true;
            this.checkBoxVSWR12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxVSWR12.Location = new System.Drawing.Point(6, 134);
            this.checkBoxVSWR12.Name = "checkBoxVSWR12";
            this.checkBoxVSWR12.Size = new System.Drawing.Size(41, 17);
            this.checkBoxVSWR12.TabIndex = 5;
            this.checkBoxVSWR12.Text = "1.2";
            this.checkBoxVSWR12.UseVisualStyleBackColor = true;
            this.checkBoxVSWR12.CheckedChanged += new System.EventHandler(this.checkBoxVSWR12_CheckedChanged);
            // 
            // checkBoxVSWR15
            // 
            this.checkBoxVSWR15.AutoSize = true;
            this.checkBoxVSWR15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxVSWR15.Location = new System.Drawing.Point(6, 111);
            this.checkBoxVSWR15.Name = "checkBoxVSWR15";
            this.checkBoxVSWR15.Size = new System.Drawing.Size(41, 17);
            this.checkBoxVSWR15.TabIndex = 4;
            this.checkBoxVSWR15.Text = "1.5";
            this.checkBoxVSWR15.UseVisualStyleBackColor = true;
            this.checkBoxVSWR15.CheckedChanged += new System.EventHandler(this.checkBoxVSWR15_CheckedChanged);
            // 
            // checkBoxVSWR2
            // 
            this.checkBoxVSWR2.AutoSize = true;
            this.checkBoxVSWR2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxVSWR2.Location = new System.Drawing.Point(6, 88);
            this.checkBoxVSWR2.Name = "checkBoxVSWR2";
            this.checkBoxVSWR2.Size = new System.Drawing.Size(41, 17);
            this.checkBoxVSWR2.TabIndex = 3;
            this.checkBoxVSWR2.Text = "2.0";
            this.checkBoxVSWR2.UseVisualStyleBackColor = true;
            this.checkBoxVSWR2.CheckedChanged += new System.EventHandler(this.checkBoxVSWR2_CheckedChanged);
            // 
            // checkBoxVSWR3
            // 
            this.checkBoxVSWR3.AutoSize = true;
            this.checkBoxVSWR3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxVSWR3.Location = new System.Drawing.Point(6, 65);
            this.checkBoxVSWR3.Name = "checkBoxVSWR3";
            this.checkBoxVSWR3.Size = new System.Drawing.Size(41, 17);
            this.checkBoxVSWR3.TabIndex = 2;
            this.checkBoxVSWR3.Text = "3.0";
            this.checkBoxVSWR3.UseVisualStyleBackColor = true;
            this.checkBoxVSWR3.CheckedChanged += new System.EventHandler(this.checkBoxVSWR3_CheckedChanged);
            // 
            // checkBoxVSWR5
            // 
            this.checkBoxVSWR5.AutoSize = true;
            this.checkBoxVSWR5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxVSWR5.Location = new System.Drawing.Point(6, 42);
            this.checkBoxVSWR5.Name = "checkBoxVSWR5";
            this.checkBoxVSWR5.Size = new System.Drawing.Size(41, 17);
            this.checkBoxVSWR5.TabIndex = 1;
            this.checkBoxVSWR5.Text = "5.0";
            this.checkBoxVSWR5.UseVisualStyleBackColor = true;
            this.checkBoxVSWR5.CheckedChanged += new System.EventHandler(this.checkBoxVSWR5_CheckedChanged);
            // 
            // checkBoxVSWR10
            // 
            this.checkBoxVSWR10.AutoSize = true;
            this.checkBoxVSWR10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxVSWR10.Location = new System.Drawing.Point(6, 19);
            this.checkBoxVSWR10.Name = "checkBoxVSWR10";
            this.checkBoxVSWR10.Size = new System.Drawing.Size(38, 17);
            this.checkBoxVSWR10.TabIndex = 0;
            this.checkBoxVSWR10.Text = "10";
            this.checkBoxVSWR10.UseVisualStyleBackColor = true;
            this.checkBoxVSWR10.CheckedChanged += new System.EventHandler(this.checkBoxVSWR10_CheckedChanged);
            // 
            // tabPageStability
            // 
            this.tabPageStability.Controls.Add(this.groupBox41);
            this.tabPageStability.Controls.Add(this.button16);
            this.tabPageStability.Controls.Add(this.groupBox18);
            this.tabPageStability.Controls.Add(this.groupBox15);
            this.tabPageStability.Controls.Add(this.groupBox12);
            this.tabPageStability.Controls.Add(this.groupBox7);
            this.tabPageStability.Controls.Add(this.groupBox6);
            this.tabPageStability.Controls.Add(this.groupBox5);
            this.tabPageStability.Location = new System.Drawing.Point(4, 22);
            this.tabPageStability.Name = "tabPageStability";
            this.tabPageStability.Size = new System.Drawing.Size(623, 508);
            this.tabPageStability.TabIndex = 3;
            this.tabPageStability.Text = "Stability";
            this.tabPageStability.UseVisualStyleBackColor = true;
            // 
            // groupBox41
            // 
            this.groupBox41.Controls.Add(this.textBoxFrequency2);
            this.groupBox41.Location = new System.Drawing.Point(7, 106);
            this.groupBox41.Name = "groupBox41";
            this.groupBox41.Size = new System.Drawing.Size(136, 56);
            this.groupBox41.TabIndex = 18;
            this.groupBox41.TabStop = false;
            this.groupBox41.Text = "Frequency";
            // 
            // textBoxFrequency2
            // 
            this.textBoxFrequency2.Enabled = false;
            this.textBoxFrequency2.Location = new System.Drawing.Point(12, 19);
            this.textBoxFrequency2.Name = "textBoxFrequency2";
            this.textBoxFrequency2.Size = new System.Drawing.Size(113, 20);
            this.textBoxFrequency2.TabIndex = 1;
            // 
            // button16
            // 
            this.button16.BackColor = System.Drawing.Color.LightGreen;
            this.button16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button16.Location = new System.Drawing.Point(310, 432);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(278, 30);
            this.button16.TabIndex = 10;
            this.button16.Text = "Draw";
            this.button16.UseVisualStyleBackColor = false;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.btnImportSParameter);
            this.groupBox18.Location = new System.Drawing.Point(312, 13);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(278, 77);
            this.groupBox18.TabIndex = 9;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Import";
            // 
            // btnImportSParameter
            // 
            this.btnImportSParameter.BackColor = System.Drawing.Color.Transparent;
            this.btnImportSParameter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImportSParameter.Location = new System.Drawing.Point(7, 29);
            this.btnImportSParameter.Name = "btnImportSParameter";
            this.btnImportSParameter.Size = new System.Drawing.Size(124, 30);
            this.btnImportSParameter.TabIndex = 2;
            this.btnImportSParameter.Text = "S-Parameter";
            this.btnImportSParameter.UseVisualStyleBackColor = false;
            this.btnImportSParameter.Click += new System.EventHandler(this.button9_Click);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.groupBox50);
            this.groupBox15.Controls.Add(this.gBS22Angle);
            this.groupBox15.Controls.Add(this.gBS22Magnitude);
            this.groupBox15.Location = new System.Drawing.Point(312, 298);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(276, 112);
            this.groupBox15.TabIndex = 8;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "S22";
            // 
            // groupBox50
            // 
            this.groupBox50.Controls.Add(this.radioButton18);
            this.groupBox50.Controls.Add(this.rbS22Cartesian);
            this.groupBox50.Controls.Add(this.rbS22Polar);
            this.groupBox50.Location = new System.Drawing.Point(7, 70);
            this.groupBox50.Name = "groupBox50";
            this.groupBox50.Size = new System.Drawing.Size(259, 36);
            this.groupBox50.TabIndex = 21;
            this.groupBox50.TabStop = false;
            // 
            // radioButton18
            // 
            this.radioButton18.AutoSize = true;
            this.radioButton18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton18.Location = new System.Drawing.Point(128, 13);
            this.radioButton18.Name = "radioButton18";
            this.radioButton18.Size = new System.Drawing.Size(38, 17);
            this.radioButton18.TabIndex = 14;
            this.radioButton18.TabStop = true;
            this.radioButton18.Text = "dB";
            this.radioButton18.UseVisualStyleBackColor = true;
            this.radioButton18.CheckedChanged += new System.EventHandler(this.radioButton18_CheckedChanged);
            // 
            // rbS22Cartesian
            // 
            this.rbS22Cartesian.AutoSize = true;
            this.rbS22Cartesian.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbS22Cartesian.Location = new System.Drawing.Point(59, 13);
            this.rbS22Cartesian.Name = "rbS22Cartesian";
            this.rbS22Cartesian.Size = new System.Drawing.Size(69, 17);
            this.rbS22Cartesian.TabIndex = 7;
            this.rbS22Cartesian.Text = "Cartesian";
            this.rbS22Cartesian.UseVisualStyleBackColor = true;
            this.rbS22Cartesian.CheckedChanged += new System.EventHandler(this.rbS22Cartesian_CheckedChanged);
            // 
            // rbS22Polar
            // 
            this.rbS22Polar.AutoSize = true;
            this.rbS22Polar.Checked = true;
            this.rbS22Polar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbS22Polar.Location = new System.Drawing.Point(4, 13);
            this.rbS22Polar.Name = "rbS22Polar";
            this.rbS22Polar.Size = new System.Drawing.Size(49, 17);
            this.rbS22Polar.TabIndex = 6;
            this.rbS22Polar.TabStop = true;
            this.rbS22Polar.Text = "Polar";
            this.rbS22Polar.UseVisualStyleBackColor = true;
            this.rbS22Polar.CheckedChanged += new System.EventHandler(this.rbS22Polar_CheckedChanged);
            // 
            // gBS22Angle
            // 
            this.gBS22Angle.Controls.Add(this.textBox7);
            this.gBS22Angle.Location = new System.Drawing.Point(137, 21);
            this.gBS22Angle.Name = "gBS22Angle";
            this.gBS22Angle.Size = new System.Drawing.Size(129, 47);
            this.gBS22Angle.TabIndex = 11;
            this.gBS22Angle.TabStop = false;
            this.gBS22Angle.Text = "Angle[°]";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(6, 15);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(113, 20);
            this.textBox7.TabIndex = 11;
            this.textBox7.TextChanged += new System.EventHandler(this.textBox7_TextChanged);
            // 
            // gBS22Magnitude
            // 
            this.gBS22Magnitude.Controls.Add(this.Magnitude);
            this.gBS22Magnitude.Location = new System.Drawing.Point(6, 19);
            this.gBS22Magnitude.Name = "gBS22Magnitude";
            this.gBS22Magnitude.Size = new System.Drawing.Size(125, 49);
            this.gBS22Magnitude.TabIndex = 10;
            this.gBS22Magnitude.TabStop = false;
            this.gBS22Magnitude.Text = "Magnitude";
            // 
            // Magnitude
            // 
            this.Magnitude.Location = new System.Drawing.Point(7, 17);
            this.Magnitude.Name = "Magnitude";
            this.Magnitude.Size = new System.Drawing.Size(112, 20);
            this.Magnitude.TabIndex = 11;
            this.Magnitude.TextChanged += new System.EventHandler(this.Magnitude_TextChanged);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.gBS21Angle);
            this.groupBox12.Controls.Add(this.groupBox46);
            this.groupBox12.Controls.Add(this.gBS21Magnitude);
            this.groupBox12.Location = new System.Drawing.Point(5, 298);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(276, 112);
            this.groupBox12.TabIndex = 7;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "S21";
            // 
            // gBS21Angle
            // 
            this.gBS21Angle.Controls.Add(this.textBox5);
            this.gBS21Angle.Location = new System.Drawing.Point(137, 19);
            this.gBS21Angle.Name = "gBS21Angle";
            this.gBS21Angle.Size = new System.Drawing.Size(125, 49);
            this.gBS21Angle.TabIndex = 11;
            this.gBS21Angle.TabStop = false;
            this.gBS21Angle.Text = "Angle [°]";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(6, 17);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(113, 20);
            this.textBox5.TabIndex = 10;
            this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
            // 
            // groupBox46
            // 
            this.groupBox46.Controls.Add(this.rbS21Cartesian);
            this.groupBox46.Controls.Add(this.radioButton17);
            this.groupBox46.Controls.Add(this.rbS21Polar);
            this.groupBox46.Location = new System.Drawing.Point(6, 70);
            this.groupBox46.Name = "groupBox46";
            this.groupBox46.Size = new System.Drawing.Size(256, 36);
            this.groupBox46.TabIndex = 19;
            this.groupBox46.TabStop = false;
            // 
            // rbS21Cartesian
            // 
            this.rbS21Cartesian.AutoSize = true;
            this.rbS21Cartesian.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbS21Cartesian.Location = new System.Drawing.Point(60, 13);
            this.rbS21Cartesian.Name = "rbS21Cartesian";
            this.rbS21Cartesian.Size = new System.Drawing.Size(69, 17);
            this.rbS21Cartesian.TabIndex = 7;
            this.rbS21Cartesian.Text = "Cartesian";
            this.rbS21Cartesian.UseVisualStyleBackColor = true;
            this.rbS21Cartesian.CheckedChanged += new System.EventHandler(this.rbS21Cartesian_CheckedChanged);
            // 
            // radioButton17
            // 
            this.radioButton17.AutoSize = true;
            this.radioButton17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton17.Location = new System.Drawing.Point(130, 13);
            this.radioButton17.Name = "radioButton17";
            this.radioButton17.Size = new System.Drawing.Size(38, 17);
            this.radioButton17.TabIndex = 14;
            this.radioButton17.TabStop = true;
            this.radioButton17.Text = "dB";
            this.radioButton17.UseVisualStyleBackColor = true;
            this.radioButton17.CheckedChanged += new System.EventHandler(this.radioButton17_CheckedChanged);
            // 
            // rbS21Polar
            // 
            this.rbS21Polar.AutoSize = true;
            this.rbS21Polar.Checked = true;
            this.rbS21Polar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbS21Polar.Location = new System.Drawing.Point(5, 13);
            this.rbS21Polar.Name = "rbS21Polar";
            this.rbS21Polar.Size = new System.Drawing.Size(49, 17);
            this.rbS21Polar.TabIndex = 6;
            this.rbS21Polar.TabStop = true;
            this.rbS21Polar.Text = "Polar";
            this.rbS21Polar.UseVisualStyleBackColor = true;
            this.rbS21Polar.CheckedChanged += new System.EventHandler(this.rbS21Polar_CheckedChanged);
            // 
            // gBS21Magnitude
            // 
            this.gBS21Magnitude.Controls.Add(this.textBox6);
            this.gBS21Magnitude.Location = new System.Drawing.Point(6, 19);
            this.gBS21Magnitude.Name = "gBS21Magnitude";
            this.gBS21Magnitude.Size = new System.Drawing.Size(125, 49);
            this.gBS21Magnitude.TabIndex = 10;
            this.gBS21Magnitude.TabStop = false;
            this.gBS21Magnitude.Text = "Magnitude";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(6, 17);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(113, 20);
            this.textBox6.TabIndex = 9;
            this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.groupBox49);
            this.groupBox7.Controls.Add(this.gBS12Angle);
            this.groupBox7.Controls.Add(this.gBS12Magnitude);
            this.groupBox7.Location = new System.Drawing.Point(312, 168);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(276, 112);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "S12";
            // 
            // groupBox49
            // 
            this.groupBox49.Controls.Add(this.radioButton19);
            this.groupBox49.Controls.Add(this.rbS12Polar);
            this.groupBox49.Controls.Add(this.rbS12Cartesian);
            this.groupBox49.Location = new System.Drawing.Point(7, 69);
            this.groupBox49.Name = "groupBox49";
            this.groupBox49.Size = new System.Drawing.Size(259, 36);
            this.groupBox49.TabIndex = 21;
            this.groupBox49.TabStop = false;
            // 
            // radioButton19
            // 
            this.radioButton19.AutoSize = true;
            this.radioButton19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton19.Location = new System.Drawing.Point(130, 13);
            this.radioButton19.Name = "radioButton19";
            this.radioButton19.Size = new System.Drawing.Size(38, 17);
            this.radioButton19.TabIndex = 14;
            this.radioButton19.TabStop = true;
            this.radioButton19.Text = "dB";
            this.radioButton19.UseVisualStyleBackColor = true;
            this.radioButton19.CheckedChanged += new System.EventHandler(this.radioButton19_CheckedChanged);
            // 
            // rbS12Polar
            // 
            this.rbS12Polar.AutoSize = true;
            this.rbS12Polar.Checked = true;
            this.rbS12Polar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbS12Polar.Location = new System.Drawing.Point(6, 13);
            this.rbS12Polar.Name = "rbS12Polar";
            this.rbS12Polar.Size = new System.Drawing.Size(49, 17);
            this.rbS12Polar.TabIndex = 6;
            this.rbS12Polar.TabStop = true;
            this.rbS12Polar.Text = "Polar";
            this.rbS12Polar.UseVisualStyleBackColor = true;
            this.rbS12Polar.CheckedChanged += new System.EventHandler(this.rbS12Polar_CheckedChanged);
            // 
            // rbS12Cartesian
            // 
            this.rbS12Cartesian.AutoSize = true;
            this.rbS12Cartesian.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbS12Cartesian.Location = new System.Drawing.Point(61, 13);
            this.rbS12Cartesian.Name = "rbS12Cartesian";
            this.rbS12Cartesian.Size = new System.Drawing.Size(69, 17);
            this.rbS12Cartesian.TabIndex = 7;
            this.rbS12Cartesian.Text = "Cartesian";
            this.rbS12Cartesian.UseVisualStyleBackColor = true;
            this.rbS12Cartesian.CheckedChanged += new System.EventHandler(this.rbS12Cartesian_CheckedChanged);
            // 
            // gBS12Angle
            // 
            this.gBS12Angle.Controls.Add(this.textBox3);
            this.gBS12Angle.Location = new System.Drawing.Point(137, 21);
            this.gBS12Angle.Name = "gBS12Angle";
            this.gBS12Angle.Size = new System.Drawing.Size(129, 47);
            this.gBS12Angle.TabIndex = 11;
            this.gBS12Angle.TabStop = false;
            this.gBS12Angle.Text = "Angle[°]";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(6, 15);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(113, 20);
            this.textBox3.TabIndex = 10;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // gBS12Magnitude
            // 
            this.gBS12Magnitude.Controls.Add(this.textBox4);
            this.gBS12Magnitude.Location = new System.Drawing.Point(6, 19);
            this.gBS12Magnitude.Name = "gBS12Magnitude";
            this.gBS12Magnitude.Size = new System.Drawing.Size(125, 49);
            this.gBS12Magnitude.TabIndex = 12;
            this.gBS12Magnitude.TabStop = false;
            this.gBS12Magnitude.Text = "Magnitude";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(6, 17);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(113, 20);
            this.textBox4.TabIndex = 9;
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox48);
            this.groupBox6.Controls.Add(this.gBS11Angle);
            this.groupBox6.Controls.Add(this.gBS11Magnitude);
            this.groupBox6.Location = new System.Drawing.Point(7, 168);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(274, 112);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "S11";
            // 
            // groupBox48
            // 
            this.groupBox48.Controls.Add(this.radioButton16);
            this.groupBox48.Controls.Add(this.rbS11Cartesian);
            this.groupBox48.Controls.Add(this.rbS11Polar);
            this.groupBox48.Location = new System.Drawing.Point(6, 70);
            this.groupBox48.Name = "groupBox48";
            this.groupBox48.Size = new System.Drawing.Size(256, 36);
            this.groupBox48.TabIndex = 21;
            this.groupBox48.TabStop = false;
            // 
            // radioButton16
            // 
            this.radioButton16.AutoSize = true;
            this.radioButton16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton16.Location = new System.Drawing.Point(132, 13);
            this.radioButton16.Name = "radioButton16";
            this.radioButton16.Size = new System.Drawing.Size(38, 17);
            this.radioButton16.TabIndex = 14;
            this.radioButton16.TabStop = true;
            this.radioButton16.Text = "dB";
            this.radioButton16.UseVisualStyleBackColor = true;
            this.radioButton16.CheckedChanged += new System.EventHandler(this.radioButton16_CheckedChanged);
            // 
            // rbS11Cartesian
            // 
            this.rbS11Cartesian.AutoSize = true;
            this.rbS11Cartesian.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbS11Cartesian.Location = new System.Drawing.Point(62, 13);
            this.rbS11Cartesian.Name = "rbS11Cartesian";
            this.rbS11Cartesian.Size = new System.Drawing.Size(69, 17);
            this.rbS11Cartesian.TabIndex = 7;
            this.rbS11Cartesian.Text = "Cartesian";
            this.rbS11Cartesian.UseVisualStyleBackColor = true;
            this.rbS11Cartesian.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // rbS11Polar
            // 
            this.rbS11Polar.AutoSize = true;
            this.rbS11Polar.Checked = true;
            this.rbS11Polar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbS11Polar.Location = new System.Drawing.Point(7, 13);
            this.rbS11Polar.Name = "rbS11Polar";
            this.rbS11Polar.Size = new System.Drawing.Size(49, 17);
            this.rbS11Polar.TabIndex = 6;
            this.rbS11Polar.TabStop = true;
            this.rbS11Polar.Text = "Polar";
            this.rbS11Polar.UseVisualStyleBackColor = true;
            this.rbS11Polar.CheckedChanged += new System.EventHandler(this.rbS11Polar_CheckedChanged);
            // 
            // gBS11Angle
            // 
            this.gBS11Angle.Controls.Add(this.textBox2);
            this.gBS11Angle.Location = new System.Drawing.Point(137, 19);
            this.gBS11Angle.Name = "gBS11Angle";
            this.gBS11Angle.Size = new System.Drawing.Size(125, 49);
            this.gBS11Angle.TabIndex = 11;
            this.gBS11Angle.TabStop = false;
            this.gBS11Angle.Text = "Angle [°]";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(6, 17);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(113, 20);
            this.textBox2.TabIndex = 10;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // gBS11Magnitude
            // 
            this.gBS11Magnitude.Controls.Add(this.textBox1);
            this.gBS11Magnitude.Location = new System.Drawing.Point(6, 19);
            this.gBS11Magnitude.Name = "gBS11Magnitude";
            this.gBS11Magnitude.Size = new System.Drawing.Size(125, 49);
            this.gBS11Magnitude.TabIndex = 10;
            this.gBS11Magnitude.TabStop = false;
            this.gBS11Magnitude.Text = "Magnitude";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(6, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(113, 20);
            this.textBox1.TabIndex = 9;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnInputPlane);
            this.groupBox5.Controls.Add(this.btnOutputPlane);
            this.groupBox5.Location = new System.Drawing.Point(7, 13);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(274, 77);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Select Plane";
            // 
            // btnInputPlane
            // 
            this.btnInputPlane.BackColor = System.Drawing.Color.Transparent;
            this.btnInputPlane.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnInputPlane.Location = new System.Drawing.Point(7, 29);
            this.btnInputPlane.Name = "btnInputPlane";
            this.btnInputPlane.Size = new System.Drawing.Size(124, 30);
            this.btnInputPlane.TabIndex = 2;
            this.btnInputPlane.Text = "Input";
            this.btnInputPlane.UseVisualStyleBackColor = false;
            this.btnInputPlane.Click += new System.EventHandler(this.btnInputPlane_Click);
            // 
            // btnOutputPlane
            // 
            this.btnOutputPlane.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOutputPlane.Location = new System.Drawing.Point(137, 29);
            this.btnOutputPlane.Name = "btnOutputPlane";
            this.btnOutputPlane.Size = new System.Drawing.Size(124, 30);
            this.btnOutputPlane.TabIndex = 3;
            this.btnOutputPlane.Text = "Output";
            this.btnOutputPlane.UseVisualStyleBackColor = true;
            this.btnOutputPlane.Click += new System.EventHandler(this.btnOutputPlane_Click);
            // 
            // tabPageNoiseFigure
            // 
            this.tabPageNoiseFigure.Controls.Add(this.groupBox34);
            this.tabPageNoiseFigure.Controls.Add(this.button17);
            this.tabPageNoiseFigure.Controls.Add(this.groupBox19);
            this.tabPageNoiseFigure.Controls.Add(this.groupBox9);
            this.tabPageNoiseFigure.Controls.Add(this.groupBox8);
            this.tabPageNoiseFigure.Location = new System.Drawing.Point(4, 22);
            this.tabPageNoiseFigure.Name = "tabPageNoiseFigure";
            this.tabPageNoiseFigure.Size = new System.Drawing.Size(623, 508);
            this.tabPageNoiseFigure.TabIndex = 4;
            this.tabPageNoiseFigure.Text = "NoiseFigure";
            this.tabPageNoiseFigure.UseVisualStyleBackColor = true;
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.btnImportSParams);
            this.groupBox34.Location = new System.Drawing.Point(367, 16);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(173, 141);
            this.groupBox34.TabIndex = 12;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "Import";
            // 
            // btnImportSParams
            // 
            this.btnImportSParams.BackColor = System.Drawing.Color.Transparent;
            this.btnImportSParams.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImportSParams.Location = new System.Drawing.Point(6, 19);
            this.btnImportSParams.Name = "btnImportSParams";
            this.btnImportSParams.Size = new System.Drawing.Size(124, 30);
            this.btnImportSParams.TabIndex = 2;
            this.btnImportSParams.Text = "S-Parameter";
            this.btnImportSParams.UseVisualStyleBackColor = false;
            this.btnImportSParams.Click += new System.EventHandler(this.btnImportSParams_Click);
            // 
            // button17
            // 
            this.button17.BackColor = System.Drawing.Color.LightGreen;
            this.button17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button17.Location = new System.Drawing.Point(367, 235);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(173, 30);
            this.button17.TabIndex = 11;
            this.button17.Text = "Draw";
            this.button17.UseVisualStyleBackColor = false;
            this.button17.Click += new System.EventHandler(this.listBox3_SelectedIndexChanged);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.groupBox17);
            this.groupBox19.Location = new System.Drawing.Point(367, 163);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(173, 66);
            this.groupBox19.TabIndex = 4;
            this.groupBox19.TabStop = false;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.tb_IDC_NF);
            this.groupBox17.Location = new System.Drawing.Point(6, 13);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(147, 47);
            this.groupBox17.TabIndex = 3;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Noise figure to show [dB]";
            // 
            // tb_IDC_NF
            // 
            this.tb_IDC_NF.Location = new System.Drawing.Point(6, 19);
            this.tb_IDC_NF.Name = "tb_IDC_NF";
            this.tb_IDC_NF.Size = new System.Drawing.Size(100, 20);
            this.tb_IDC_NF.TabIndex = 3;
            this.tb_IDC_NF.Text = "2.000";
            this.tb_IDC_NF.TextChanged += new System.EventHandler(this.tb_IDC_NF_TextChanged);
            this.tb_IDC_NF.Leave += new System.EventHandler(this.tb_IDC_NF_Leave);
            this.tb_IDC_NF.Enter += new System.EventHandler(this.tb_IDC_NF_Enter);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox16);
            this.groupBox9.Controls.Add(this.groupBox11);
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Location = new System.Drawing.Point(16, 163);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(337, 265);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.btnNotNormalized);
            this.groupBox16.Controls.Add(this.tb_R_NOISE);
            this.groupBox16.Controls.Add(this.btnNormalized);
            this.groupBox16.Location = new System.Drawing.Point(6, 190);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(320, 57);
            this.groupBox16.TabIndex = 4;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Equivalent input noise resistance";
            // 
            // btnNotNormalized
            // 
            this.btnNotNormalized.AutoSize = true;
            this.btnNotNormalized.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNotNormalized.Location = new System.Drawing.Point(202, 22);
            this.btnNotNormalized.Name = "btnNotNormalized";
            this.btnNotNormalized.Size = new System.Drawing.Size(95, 17);
            this.btnNotNormalized.TabIndex = 11;
            this.btnNotNormalized.Text = "Not normalized";
            this.btnNotNormalized.UseVisualStyleBackColor = true;
            // 
            // tb_R_NOISE
            // 
            this.tb_R_NOISE.Location = new System.Drawing.Point(12, 19);
            this.tb_R_NOISE.Name = "tb_R_NOISE";
            this.tb_R_NOISE.Size = new System.Drawing.Size(100, 20);
            this.tb_R_NOISE.TabIndex = 3;
            this.tb_R_NOISE.Text = "7.500";
            this.tb_R_NOISE.TextChanged += new System.EventHandler(this.tb_R_NOISE_TextChanged);
            this.tb_R_NOISE.Leave += new System.EventHandler(this.tb_R_NOISE_Leave);
            this.tb_R_NOISE.Enter += new System.EventHandler(this.tb_R_NOISE_Enter);
            // 
            // btnNormalized
            // 
            this.btnNormalized.AutoSize = true;
            this.btnNormalized.Checked = true;
            this.btnNormalized.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnNormalized.Location = new System.Drawing.Point(121, 22);
            this.btnNormalized.Name = "btnNormalized";
            this.btnNormalized.Size = new System.Drawing.Size(77, 17);
            this.btnNormalized.TabIndex = 10;
            this.btnNormalized.TabStop = true;
            this.btnNormalized.Text = "Normalized";
            this.btnNormalized.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.groupBox47);
            this.groupBox11.Controls.Add(this.groupBox14);
            this.groupBox11.Controls.Add(this.groupBox13);
            this.groupBox11.Location = new System.Drawing.Point(6, 72);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(320, 111);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Reflection coefficient corresponding to NFmin";
            // 
            // groupBox47
            // 
            this.groupBox47.Controls.Add(this.radioButton20);
            this.groupBox47.Controls.Add(this.btnCartesian);
            this.groupBox47.Controls.Add(this.btnPolar);
            this.groupBox47.Location = new System.Drawing.Point(6, 69);
            this.groupBox47.Name = "groupBox47";
            this.groupBox47.Size = new System.Drawing.Size(254, 36);
            this.groupBox47.TabIndex = 21;
            this.groupBox47.TabStop = false;
            // 
            // radioButton20
            // 
            this.radioButton20.AutoSize = true;
            this.radioButton20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton20.Location = new System.Drawing.Point(130, 13);
            this.radioButton20.Name = "radioButton20";
            this.radioButton20.Size = new System.Drawing.Size(38, 17);
            this.radioButton20.TabIndex = 14;
            this.radioButton20.TabStop = true;
            this.radioButton20.Text = "dB";
            this.radioButton20.UseVisualStyleBackColor = true;
            this.radioButton20.CheckedChanged += new System.EventHandler(this.radioButton20_CheckedChanged);
            // 
            // btnCartesian
            // 
            this.btnCartesian.AutoSize = true;
            this.btnCartesian.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCartesian.Location = new System.Drawing.Point(61, 13);
            this.btnCartesian.Name = "btnCartesian";
            this.btnCartesian.Size = new System.Drawing.Size(69, 17);
            this.btnCartesian.TabIndex = 9;
            this.btnCartesian.Text = "Cartesian";
            this.btnCartesian.UseVisualStyleBackColor = true;
            this.btnCartesian.CheckedChanged += new System.EventHandler(this.btnCartesian_CheckedChanged);
            // 
            // btnPolar
            // 
            this.btnPolar.AutoSize = true;
            this.btnPolar.Checked = true;
            this.btnPolar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnPolar.Location = new System.Drawing.Point(6, 13);
            this.btnPolar.Name = "btnPolar";
            this.btnPolar.Size = new System.Drawing.Size(49, 17);
            this.btnPolar.TabIndex = 8;
            this.btnPolar.TabStop = true;
            this.btnPolar.Text = "Polar";
            this.btnPolar.UseVisualStyleBackColor = true;
            this.btnPolar.CheckedChanged += new System.EventHandler(this.btnPolar_CheckedChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.tb_R_NF_MIN_SECOND);
            this.groupBox14.Location = new System.Drawing.Point(141, 19);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(119, 50);
            this.groupBox14.TabIndex = 3;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Angle [°]";
            // 
            // tb_R_NF_MIN_SECOND
            // 
            this.tb_R_NF_MIN_SECOND.Location = new System.Drawing.Point(6, 19);
            this.tb_R_NF_MIN_SECOND.Name = "tb_R_NF_MIN_SECOND";
            this.tb_R_NF_MIN_SECOND.Size = new System.Drawing.Size(100, 20);
            this.tb_R_NF_MIN_SECOND.TabIndex = 3;
            this.tb_R_NF_MIN_SECOND.Text = "151.000";
            this.tb_R_NF_MIN_SECOND.TextChanged += new System.EventHandler(this.tb_R_NF_MIN_SECOND_TextChanged);
            this.tb_R_NF_MIN_SECOND.Leave += new System.EventHandler(this.tb_R_NF_MIN_SECOND_Leave);
            this.tb_R_NF_MIN_SECOND.Enter += new System.EventHandler(this.tb_R_NF_MIN_SECOND_Enter);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.tb_R_NF_MIN_FIRST);
            this.groupBox13.Location = new System.Drawing.Point(6, 19);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(129, 50);
            this.groupBox13.TabIndex = 2;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Magnitude";
            // 
            // tb_R_NF_MIN_FIRST
            // 
            this.tb_R_NF_MIN_FIRST.Location = new System.Drawing.Point(6, 19);
            this.tb_R_NF_MIN_FIRST.Name = "tb_R_NF_MIN_FIRST";
            this.tb_R_NF_MIN_FIRST.Size = new System.Drawing.Size(100, 20);
            this.tb_R_NF_MIN_FIRST.TabIndex = 2;
            this.tb_R_NF_MIN_FIRST.Text = "0.580";
            this.tb_R_NF_MIN_FIRST.TextChanged += new System.EventHandler(this.tb_R_NF_MIN_FIRST_TextChanged);
            this.tb_R_NF_MIN_FIRST.Leave += new System.EventHandler(this.tb_R_NF_MIN_FIRST_Leave);
            this.tb_R_NF_MIN_FIRST.Enter += new System.EventHandler(this.tb_R_NF_MIN_FIRST_Enter);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.tbMinimumNoiseFigure);
            this.groupBox10.Location = new System.Drawing.Point(6, 19);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(320, 47);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Minimum noise figure NFmin [dB]";
            // 
            // tbMinimumNoiseFigure
            // 
            this.tbMinimumNoiseFigure.Location = new System.Drawing.Point(12, 19);
            this.tbMinimumNoiseFigure.Name = "tbMinimumNoiseFigure";
            this.tbMinimumNoiseFigure.Size = new System.Drawing.Size(100, 20);
            this.tbMinimumNoiseFigure.TabIndex = 3;
            this.tbMinimumNoiseFigure.Text = "1.900";
            this.tbMinimumNoiseFigure.TextChanged += new System.EventHandler(this.tbMinimumNoiseFigure_TextChanged);
            this.tbMinimumNoiseFigure.Leave += new System.EventHandler(this.tbMinimumNoiseFigure_Leave);
            this.tbMinimumNoiseFigure.Enter += new System.EventHandler(this.tbMinimumNoiseFigure_Enter);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.listBox4);
            this.groupBox8.Controls.Add(this.listBox3);
            this.groupBox8.Location = new System.Drawing.Point(16, 16);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(337, 141);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Open file in S-Plot mode to see list of Noise parameters";
            // 
            // listBox4
            // 
            this.listBox4.Enabled = false;
            this.listBox4.FormattingEnabled = true;
            this.listBox4.Location = new System.Drawing.Point(6, 19);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(320, 17);
            this.listBox4.TabIndex = 13;
            // 
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Location = new System.Drawing.Point(6, 35);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(320, 95);
            this.listBox3.TabIndex = 3;
            this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectionChanged);
            // 
            // button3
            // 
            this.button3.Image = global::Smith_Chart.Properties.Resources.Help_18x18;
            this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button3.Location = new System.Drawing.Point(553, 543);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "Help";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Image = global::Smith_Chart.Properties.Resources.Cancel_20x20;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(472, 543);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "Cancel";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.Image = global::Smith_Chart.Properties.Resources.OK_20x20;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(391, 543);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmCircles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 613);
            this.ControlBox = false;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCircles";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Circles";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmCircles_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmCircles_Paint);
            this.tabControl1.ResumeLayout(false);
            this.tabPageQ.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageGain.ResumeLayout(false);
            this.groupBox40.ResumeLayout(false);
            this.groupBox40.PerformLayout();
            this.groupBox36.ResumeLayout(false);
            this.groupBox39.ResumeLayout(false);
            this.groupBox39.PerformLayout();
            this.groupBox38.ResumeLayout(false);
            this.groupBox38.PerformLayout();
            this.groupBox37.ResumeLayout(false);
            this.groupBox37.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.groupBox24.ResumeLayout(false);
            this.groupBox24.PerformLayout();
            this.groupBox45.ResumeLayout(false);
            this.groupBox45.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox42.ResumeLayout(false);
            this.groupBox42.PerformLayout();
            this.groupBox26.ResumeLayout(false);
            this.groupBox26.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            this.groupBox28.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.groupBox29.PerformLayout();
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.groupBox44.ResumeLayout(false);
            this.groupBox44.PerformLayout();
            this.groupBox31.ResumeLayout(false);
            this.groupBox32.ResumeLayout(false);
            this.groupBox32.PerformLayout();
            this.groupBox33.ResumeLayout(false);
            this.groupBox33.PerformLayout();
            this.groupBox43.ResumeLayout(false);
            this.groupBox43.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.tabPageVSWR.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPageStability.ResumeLayout(false);
            this.groupBox41.ResumeLayout(false);
            this.groupBox41.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox50.ResumeLayout(false);
            this.groupBox50.PerformLayout();
            this.gBS22Angle.ResumeLayout(false);
            this.gBS22Angle.PerformLayout();
            this.gBS22Magnitude.ResumeLayout(false);
            this.gBS22Magnitude.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.gBS21Angle.ResumeLayout(false);
            this.gBS21Angle.PerformLayout();
            this.groupBox46.ResumeLayout(false);
            this.groupBox46.PerformLayout();
            this.gBS21Magnitude.ResumeLayout(false);
            this.gBS21Magnitude.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox49.ResumeLayout(false);
            this.groupBox49.PerformLayout();
            this.gBS12Angle.ResumeLayout(false);
            this.gBS12Angle.PerformLayout();
            this.gBS12Magnitude.ResumeLayout(false);
            this.gBS12Magnitude.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox48.ResumeLayout(false);
            this.groupBox48.PerformLayout();
            this.gBS11Angle.ResumeLayout(false);
            this.gBS11Angle.PerformLayout();
            this.gBS11Magnitude.ResumeLayout(false);
            this.gBS11Magnitude.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.tabPageNoiseFigure.ResumeLayout(false);
            this.groupBox34.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox47.ResumeLayout(false);
            this.groupBox47.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
