namespace IxbeVik
{
    partial class FormAnalogIOCalibration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAnalogIOCalibration));
            this.groupBoxAnalogInputCalibration = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBarAnalogInputFilter = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.labelUnitsAnalogInputSampledMax = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxAnalogInputSampledMax = new System.Windows.Forms.TextBox();
            this.labelUnitsAnalogInputSampledMin = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxAnalogInputSampledMin = new System.Windows.Forms.TextBox();
            this.labelAnalogInputCalInputMax = new System.Windows.Forms.Label();
            this.labelAnalogInputCalInputMin = new System.Windows.Forms.Label();
            this.buttonAnalogInputCalibrateMax = new System.Windows.Forms.Button();
            this.buttonAnalogInputCalibrateMin = new System.Windows.Forms.Button();
            this.numericUpDownAnalogInputMeasuredMax = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsAnalogInputMeasuredMax = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogInputMeasuredMin = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsAnalogInputMeasuredMin = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.trackBarAnalogInput = new System.Windows.Forms.TrackBar();
            this.numericUpDownAnalogInput = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsAnalogInput = new System.Windows.Forms.Label();
            this.groupBoxAnalogOutputCalibration = new System.Windows.Forms.GroupBox();
            this.richTextBoxOutputCalibrationInstructions = new System.Windows.Forms.RichTextBox();
            this.buttonAnalogOutputCalibrateMax = new System.Windows.Forms.Button();
            this.buttonAnalogOutputCalibrateMin = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.numericUpDownAnalogOutputMeasuredMax = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogOutputTestMax = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsAnalogOutputTestMax = new System.Windows.Forms.Label();
            this.labelUnitsAnalogOutputMeasuredMax = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.buttonCalibrateAOutTestMax = new System.Windows.Forms.Button();
            this.buttonCalibrateAOutTestMin = new System.Windows.Forms.Button();
            this.numericUpDownAnalogOutputMeasuredMin = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownAnalogOutputTestMin = new System.Windows.Forms.NumericUpDown();
            this.labelUnitsAnalogOutputTestMin = new System.Windows.Forms.Label();
            this.labelUnitsAnalogOutputMeasuredMin = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.buttonAnalogIOCalibrationOK = new System.Windows.Forms.Button();
            this.checkBoxAnalogIOCalibration = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxAnalogInputCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogInputFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputMeasuredMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputMeasuredMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInput)).BeginInit();
            this.groupBoxAnalogOutputCalibration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutputMeasuredMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutputTestMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutputMeasuredMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutputTestMin)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAnalogInputCalibration
            // 
            this.groupBoxAnalogInputCalibration.Controls.Add(this.label4);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.label3);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.trackBarAnalogInputFilter);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.label1);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.labelUnitsAnalogInputSampledMax);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.label2);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.textBoxAnalogInputSampledMax);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.labelUnitsAnalogInputSampledMin);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.label17);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.textBoxAnalogInputSampledMin);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.labelAnalogInputCalInputMax);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.labelAnalogInputCalInputMin);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.buttonAnalogInputCalibrateMax);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.buttonAnalogInputCalibrateMin);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.numericUpDownAnalogInputMeasuredMax);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.labelUnitsAnalogInputMeasuredMax);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.label63);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.numericUpDownAnalogInputMeasuredMin);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.labelUnitsAnalogInputMeasuredMin);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.label69);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.label43);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.trackBarAnalogInput);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.numericUpDownAnalogInput);
            this.groupBoxAnalogInputCalibration.Controls.Add(this.labelUnitsAnalogInput);
            this.groupBoxAnalogInputCalibration.Location = new System.Drawing.Point(12, 35);
            this.groupBoxAnalogInputCalibration.Name = "groupBoxAnalogInputCalibration";
            this.groupBoxAnalogInputCalibration.Size = new System.Drawing.Size(567, 185);
            this.groupBoxAnalogInputCalibration.TabIndex = 0;
            this.groupBoxAnalogInputCalibration.TabStop = false;
            this.groupBoxAnalogInputCalibration.Text = "Analog Input Calibration";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(470, 160);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "Max";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(98, 160);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 105;
            this.label3.Text = "Min";
            // 
            // trackBarAnalogInputFilter
            // 
            this.trackBarAnalogInputFilter.AutoSize = false;
            this.trackBarAnalogInputFilter.Location = new System.Drawing.Point(128, 151);
            this.trackBarAnalogInputFilter.Maximum = 30;
            this.trackBarAnalogInputFilter.Minimum = 6;
            this.trackBarAnalogInputFilter.Name = "trackBarAnalogInputFilter";
            this.trackBarAnalogInputFilter.Size = new System.Drawing.Size(336, 28);
            this.trackBarAnalogInputFilter.TabIndex = 104;
            this.trackBarAnalogInputFilter.Value = 6;
            this.trackBarAnalogInputFilter.Scroll += new System.EventHandler(this.trackBarAnalogInputFilter_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 100;
            this.label1.Text = "Filter:";
            // 
            // labelUnitsAnalogInputSampledMax
            // 
            this.labelUnitsAnalogInputSampledMax.AutoSize = true;
            this.labelUnitsAnalogInputSampledMax.Location = new System.Drawing.Point(241, 124);
            this.labelUnitsAnalogInputSampledMax.Name = "labelUnitsAnalogInputSampledMax";
            this.labelUnitsAnalogInputSampledMax.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogInputSampledMax.TabIndex = 98;
            this.labelUnitsAnalogInputSampledMax.Text = "V";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(91, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 97;
            this.label2.Text = "Sampled Max";
            // 
            // textBoxAnalogInputSampledMax
            // 
            this.textBoxAnalogInputSampledMax.Location = new System.Drawing.Point(174, 121);
            this.textBoxAnalogInputSampledMax.Name = "textBoxAnalogInputSampledMax";
            this.textBoxAnalogInputSampledMax.ReadOnly = true;
            this.textBoxAnalogInputSampledMax.Size = new System.Drawing.Size(61, 20);
            this.textBoxAnalogInputSampledMax.TabIndex = 96;
            // 
            // labelUnitsAnalogInputSampledMin
            // 
            this.labelUnitsAnalogInputSampledMin.AutoSize = true;
            this.labelUnitsAnalogInputSampledMin.Location = new System.Drawing.Point(241, 98);
            this.labelUnitsAnalogInputSampledMin.Name = "labelUnitsAnalogInputSampledMin";
            this.labelUnitsAnalogInputSampledMin.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogInputSampledMin.TabIndex = 95;
            this.labelUnitsAnalogInputSampledMin.Text = "V";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(91, 98);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 13);
            this.label17.TabIndex = 94;
            this.label17.Text = "Sampled Min";
            // 
            // textBoxAnalogInputSampledMin
            // 
            this.textBoxAnalogInputSampledMin.Location = new System.Drawing.Point(174, 95);
            this.textBoxAnalogInputSampledMin.Name = "textBoxAnalogInputSampledMin";
            this.textBoxAnalogInputSampledMin.ReadOnly = true;
            this.textBoxAnalogInputSampledMin.Size = new System.Drawing.Size(61, 20);
            this.textBoxAnalogInputSampledMin.TabIndex = 93;
            // 
            // labelAnalogInputCalInputMax
            // 
            this.labelAnalogInputCalInputMax.AutoSize = true;
            this.labelAnalogInputCalInputMax.Location = new System.Drawing.Point(292, 67);
            this.labelAnalogInputCalInputMax.Name = "labelAnalogInputCalInputMax";
            this.labelAnalogInputCalInputMax.Size = new System.Drawing.Size(38, 13);
            this.labelAnalogInputCalInputMax.TabIndex = 92;
            this.labelAnalogInputCalInputMax.Text = "10.0 V";
            // 
            // labelAnalogInputCalInputMin
            // 
            this.labelAnalogInputCalInputMin.AutoSize = true;
            this.labelAnalogInputCalInputMin.Location = new System.Drawing.Point(43, 67);
            this.labelAnalogInputCalInputMin.Name = "labelAnalogInputCalInputMin";
            this.labelAnalogInputCalInputMin.Size = new System.Drawing.Size(32, 13);
            this.labelAnalogInputCalInputMin.TabIndex = 91;
            this.labelAnalogInputCalInputMin.Text = "0.0 V";
            // 
            // buttonAnalogInputCalibrateMax
            // 
            this.buttonAnalogInputCalibrateMax.Location = new System.Drawing.Point(473, 118);
            this.buttonAnalogInputCalibrateMax.Name = "buttonAnalogInputCalibrateMax";
            this.buttonAnalogInputCalibrateMax.Size = new System.Drawing.Size(82, 23);
            this.buttonAnalogInputCalibrateMax.TabIndex = 6;
            this.buttonAnalogInputCalibrateMax.Text = "Calibrate Max";
            this.buttonAnalogInputCalibrateMax.UseVisualStyleBackColor = true;
            this.buttonAnalogInputCalibrateMax.Click += new System.EventHandler(this.buttonAnalogInputCalibrateMax_Click);
            // 
            // buttonAnalogInputCalibrateMin
            // 
            this.buttonAnalogInputCalibrateMin.Location = new System.Drawing.Point(473, 92);
            this.buttonAnalogInputCalibrateMin.Name = "buttonAnalogInputCalibrateMin";
            this.buttonAnalogInputCalibrateMin.Size = new System.Drawing.Size(82, 23);
            this.buttonAnalogInputCalibrateMin.TabIndex = 4;
            this.buttonAnalogInputCalibrateMin.Text = "Calibrate Min";
            this.buttonAnalogInputCalibrateMin.UseVisualStyleBackColor = true;
            this.buttonAnalogInputCalibrateMin.Click += new System.EventHandler(this.buttonAnalogInputCalibrateMin_Click);
            // 
            // numericUpDownAnalogInputMeasuredMax
            // 
            this.numericUpDownAnalogInputMeasuredMax.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogInputMeasuredMax.DecimalPlaces = 3;
            this.numericUpDownAnalogInputMeasuredMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAnalogInputMeasuredMax.Location = new System.Drawing.Point(373, 122);
            this.numericUpDownAnalogInputMeasuredMax.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownAnalogInputMeasuredMax.Name = "numericUpDownAnalogInputMeasuredMax";
            this.numericUpDownAnalogInputMeasuredMax.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownAnalogInputMeasuredMax.TabIndex = 5;
            this.numericUpDownAnalogInputMeasuredMax.Value = new decimal(new int[] {
            973,
            0,
            0,
            131072});
            this.numericUpDownAnalogInputMeasuredMax.ValueChanged += new System.EventHandler(this.ValidateSettings);
            // 
            // labelUnitsAnalogInputMeasuredMax
            // 
            this.labelUnitsAnalogInputMeasuredMax.AutoSize = true;
            this.labelUnitsAnalogInputMeasuredMax.Location = new System.Drawing.Point(440, 124);
            this.labelUnitsAnalogInputMeasuredMax.Name = "labelUnitsAnalogInputMeasuredMax";
            this.labelUnitsAnalogInputMeasuredMax.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogInputMeasuredMax.TabIndex = 84;
            this.labelUnitsAnalogInputMeasuredMax.Text = "V";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(278, 123);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(81, 13);
            this.label63.TabIndex = 83;
            this.label63.Text = "Measured Input";
            // 
            // numericUpDownAnalogInputMeasuredMin
            // 
            this.numericUpDownAnalogInputMeasuredMin.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogInputMeasuredMin.DecimalPlaces = 3;
            this.numericUpDownAnalogInputMeasuredMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAnalogInputMeasuredMin.Location = new System.Drawing.Point(373, 96);
            this.numericUpDownAnalogInputMeasuredMin.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownAnalogInputMeasuredMin.Name = "numericUpDownAnalogInputMeasuredMin";
            this.numericUpDownAnalogInputMeasuredMin.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownAnalogInputMeasuredMin.TabIndex = 3;
            this.numericUpDownAnalogInputMeasuredMin.Value = new decimal(new int[] {
            23,
            0,
            0,
            131072});
            this.numericUpDownAnalogInputMeasuredMin.ValueChanged += new System.EventHandler(this.ValidateSettings);
            // 
            // labelUnitsAnalogInputMeasuredMin
            // 
            this.labelUnitsAnalogInputMeasuredMin.AutoSize = true;
            this.labelUnitsAnalogInputMeasuredMin.Location = new System.Drawing.Point(440, 98);
            this.labelUnitsAnalogInputMeasuredMin.Name = "labelUnitsAnalogInputMeasuredMin";
            this.labelUnitsAnalogInputMeasuredMin.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogInputMeasuredMin.TabIndex = 81;
            this.labelUnitsAnalogInputMeasuredMin.Text = "V";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(278, 97);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(81, 13);
            this.label69.TabIndex = 80;
            this.label69.Text = "Measured Input";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(7, 33);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(31, 13);
            this.label43.TabIndex = 79;
            this.label43.Text = "Input";
            // 
            // trackBarAnalogInput
            // 
            this.trackBarAnalogInput.Enabled = false;
            this.trackBarAnalogInput.Location = new System.Drawing.Point(43, 19);
            this.trackBarAnalogInput.Maximum = 100;
            this.trackBarAnalogInput.Name = "trackBarAnalogInput";
            this.trackBarAnalogInput.Size = new System.Drawing.Size(282, 45);
            this.trackBarAnalogInput.TabIndex = 76;
            this.trackBarAnalogInput.TabStop = false;
            this.trackBarAnalogInput.Value = 42;
            // 
            // numericUpDownAnalogInput
            // 
            this.numericUpDownAnalogInput.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogInput.DecimalPlaces = 3;
            this.numericUpDownAnalogInput.Enabled = false;
            this.numericUpDownAnalogInput.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAnalogInput.Location = new System.Drawing.Point(331, 31);
            this.numericUpDownAnalogInput.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAnalogInput.Name = "numericUpDownAnalogInput";
            this.numericUpDownAnalogInput.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownAnalogInput.TabIndex = 2;
            this.numericUpDownAnalogInput.Value = new decimal(new int[] {
            42,
            0,
            0,
            65536});
            // 
            // labelUnitsAnalogInput
            // 
            this.labelUnitsAnalogInput.AutoSize = true;
            this.labelUnitsAnalogInput.Location = new System.Drawing.Point(398, 33);
            this.labelUnitsAnalogInput.Name = "labelUnitsAnalogInput";
            this.labelUnitsAnalogInput.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogInput.TabIndex = 78;
            this.labelUnitsAnalogInput.Text = "V";
            // 
            // groupBoxAnalogOutputCalibration
            // 
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.richTextBoxOutputCalibrationInstructions);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.buttonAnalogOutputCalibrateMax);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.buttonAnalogOutputCalibrateMin);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.label51);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.numericUpDownAnalogOutputMeasuredMax);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.numericUpDownAnalogOutputTestMax);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.labelUnitsAnalogOutputTestMax);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.labelUnitsAnalogOutputMeasuredMax);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.label62);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.label50);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.buttonCalibrateAOutTestMax);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.buttonCalibrateAOutTestMin);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.numericUpDownAnalogOutputMeasuredMin);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.numericUpDownAnalogOutputTestMin);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.labelUnitsAnalogOutputTestMin);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.labelUnitsAnalogOutputMeasuredMin);
            this.groupBoxAnalogOutputCalibration.Controls.Add(this.label42);
            this.groupBoxAnalogOutputCalibration.Location = new System.Drawing.Point(12, 226);
            this.groupBoxAnalogOutputCalibration.Name = "groupBoxAnalogOutputCalibration";
            this.groupBoxAnalogOutputCalibration.Size = new System.Drawing.Size(568, 161);
            this.groupBoxAnalogOutputCalibration.TabIndex = 1;
            this.groupBoxAnalogOutputCalibration.TabStop = false;
            this.groupBoxAnalogOutputCalibration.Text = "Analog Output Calibration";
            // 
            // richTextBoxOutputCalibrationInstructions
            // 
            this.richTextBoxOutputCalibrationInstructions.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.richTextBoxOutputCalibrationInstructions.Enabled = false;
            this.richTextBoxOutputCalibrationInstructions.Location = new System.Drawing.Point(176, 89);
            this.richTextBoxOutputCalibrationInstructions.Name = "richTextBoxOutputCalibrationInstructions";
            this.richTextBoxOutputCalibrationInstructions.ReadOnly = true;
            this.richTextBoxOutputCalibrationInstructions.Size = new System.Drawing.Size(378, 61);
            this.richTextBoxOutputCalibrationInstructions.TabIndex = 95;
            this.richTextBoxOutputCalibrationInstructions.TabStop = false;
            this.richTextBoxOutputCalibrationInstructions.Text = "";
            // 
            // buttonAnalogOutputCalibrateMax
            // 
            this.buttonAnalogOutputCalibrateMax.Location = new System.Drawing.Point(473, 48);
            this.buttonAnalogOutputCalibrateMax.Name = "buttonAnalogOutputCalibrateMax";
            this.buttonAnalogOutputCalibrateMax.Size = new System.Drawing.Size(82, 23);
            this.buttonAnalogOutputCalibrateMax.TabIndex = 14;
            this.buttonAnalogOutputCalibrateMax.Text = "Calibrate Max";
            this.buttonAnalogOutputCalibrateMax.UseVisualStyleBackColor = true;
            this.buttonAnalogOutputCalibrateMax.Click += new System.EventHandler(this.buttonAnalogOutputCalibrateMax_Click);
            // 
            // buttonAnalogOutputCalibrateMin
            // 
            this.buttonAnalogOutputCalibrateMin.Location = new System.Drawing.Point(473, 19);
            this.buttonAnalogOutputCalibrateMin.Name = "buttonAnalogOutputCalibrateMin";
            this.buttonAnalogOutputCalibrateMin.Size = new System.Drawing.Size(82, 23);
            this.buttonAnalogOutputCalibrateMin.TabIndex = 10;
            this.buttonAnalogOutputCalibrateMin.Text = "Calibrate Min";
            this.buttonAnalogOutputCalibrateMin.UseVisualStyleBackColor = true;
            this.buttonAnalogOutputCalibrateMin.Click += new System.EventHandler(this.buttonAnalogOutputCalibrateMin_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(105, 53);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(63, 13);
            this.label51.TabIndex = 91;
            this.label51.Text = "Test Output";
            // 
            // numericUpDownAnalogOutputMeasuredMax
            // 
            this.numericUpDownAnalogOutputMeasuredMax.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogOutputMeasuredMax.DecimalPlaces = 3;
            this.numericUpDownAnalogOutputMeasuredMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAnalogOutputMeasuredMax.Location = new System.Drawing.Point(373, 51);
            this.numericUpDownAnalogOutputMeasuredMax.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownAnalogOutputMeasuredMax.Name = "numericUpDownAnalogOutputMeasuredMax";
            this.numericUpDownAnalogOutputMeasuredMax.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownAnalogOutputMeasuredMax.TabIndex = 13;
            this.numericUpDownAnalogOutputMeasuredMax.Value = new decimal(new int[] {
            973,
            0,
            0,
            131072});
            this.numericUpDownAnalogOutputMeasuredMax.ValueChanged += new System.EventHandler(this.ValidateSettings);
            // 
            // numericUpDownAnalogOutputTestMax
            // 
            this.numericUpDownAnalogOutputTestMax.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogOutputTestMax.DecimalPlaces = 3;
            this.numericUpDownAnalogOutputTestMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAnalogOutputTestMax.Location = new System.Drawing.Point(174, 51);
            this.numericUpDownAnalogOutputTestMax.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAnalogOutputTestMax.Name = "numericUpDownAnalogOutputTestMax";
            this.numericUpDownAnalogOutputTestMax.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownAnalogOutputTestMax.TabIndex = 12;
            this.numericUpDownAnalogOutputTestMax.Value = new decimal(new int[] {
            99,
            0,
            0,
            65536});
            this.numericUpDownAnalogOutputTestMax.ValueChanged += new System.EventHandler(this.ValidateSettings);
            // 
            // labelUnitsAnalogOutputTestMax
            // 
            this.labelUnitsAnalogOutputTestMax.AutoSize = true;
            this.labelUnitsAnalogOutputTestMax.Location = new System.Drawing.Point(241, 53);
            this.labelUnitsAnalogOutputTestMax.Name = "labelUnitsAnalogOutputTestMax";
            this.labelUnitsAnalogOutputTestMax.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogOutputTestMax.TabIndex = 89;
            this.labelUnitsAnalogOutputTestMax.Text = "V";
            // 
            // labelUnitsAnalogOutputMeasuredMax
            // 
            this.labelUnitsAnalogOutputMeasuredMax.AutoSize = true;
            this.labelUnitsAnalogOutputMeasuredMax.Location = new System.Drawing.Point(440, 53);
            this.labelUnitsAnalogOutputMeasuredMax.Name = "labelUnitsAnalogOutputMeasuredMax";
            this.labelUnitsAnalogOutputMeasuredMax.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogOutputMeasuredMax.TabIndex = 87;
            this.labelUnitsAnalogOutputMeasuredMax.Text = "V";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(278, 53);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(89, 13);
            this.label62.TabIndex = 86;
            this.label62.Text = "Measured Output";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(105, 24);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(63, 13);
            this.label50.TabIndex = 85;
            this.label50.Text = "Test Output";
            // 
            // buttonCalibrateAOutTestMax
            // 
            this.buttonCalibrateAOutTestMax.Location = new System.Drawing.Point(15, 48);
            this.buttonCalibrateAOutTestMax.Name = "buttonCalibrateAOutTestMax";
            this.buttonCalibrateAOutTestMax.Size = new System.Drawing.Size(82, 23);
            this.buttonCalibrateAOutTestMax.TabIndex = 11;
            this.buttonCalibrateAOutTestMax.Text = "Test Max";
            this.buttonCalibrateAOutTestMax.UseVisualStyleBackColor = true;
            this.buttonCalibrateAOutTestMax.Click += new System.EventHandler(this.buttonCalibrateAOutTestMax_Click);
            // 
            // buttonCalibrateAOutTestMin
            // 
            this.buttonCalibrateAOutTestMin.Location = new System.Drawing.Point(15, 19);
            this.buttonCalibrateAOutTestMin.Name = "buttonCalibrateAOutTestMin";
            this.buttonCalibrateAOutTestMin.Size = new System.Drawing.Size(82, 23);
            this.buttonCalibrateAOutTestMin.TabIndex = 7;
            this.buttonCalibrateAOutTestMin.Text = "Test Min";
            this.buttonCalibrateAOutTestMin.UseVisualStyleBackColor = true;
            this.buttonCalibrateAOutTestMin.Click += new System.EventHandler(this.buttonCalibrateAOutTestMin_Click);
            // 
            // numericUpDownAnalogOutputMeasuredMin
            // 
            this.numericUpDownAnalogOutputMeasuredMin.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogOutputMeasuredMin.DecimalPlaces = 3;
            this.numericUpDownAnalogOutputMeasuredMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAnalogOutputMeasuredMin.Location = new System.Drawing.Point(373, 22);
            this.numericUpDownAnalogOutputMeasuredMin.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownAnalogOutputMeasuredMin.Name = "numericUpDownAnalogOutputMeasuredMin";
            this.numericUpDownAnalogOutputMeasuredMin.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownAnalogOutputMeasuredMin.TabIndex = 9;
            this.numericUpDownAnalogOutputMeasuredMin.Value = new decimal(new int[] {
            23,
            0,
            0,
            131072});
            this.numericUpDownAnalogOutputMeasuredMin.ValueChanged += new System.EventHandler(this.ValidateSettings);
            // 
            // numericUpDownAnalogOutputTestMin
            // 
            this.numericUpDownAnalogOutputTestMin.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogOutputTestMin.DecimalPlaces = 3;
            this.numericUpDownAnalogOutputTestMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAnalogOutputTestMin.Location = new System.Drawing.Point(174, 22);
            this.numericUpDownAnalogOutputTestMin.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAnalogOutputTestMin.Name = "numericUpDownAnalogOutputTestMin";
            this.numericUpDownAnalogOutputTestMin.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownAnalogOutputTestMin.TabIndex = 8;
            this.numericUpDownAnalogOutputTestMin.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUpDownAnalogOutputTestMin.ValueChanged += new System.EventHandler(this.ValidateSettings);
            // 
            // labelUnitsAnalogOutputTestMin
            // 
            this.labelUnitsAnalogOutputTestMin.AutoSize = true;
            this.labelUnitsAnalogOutputTestMin.Location = new System.Drawing.Point(241, 24);
            this.labelUnitsAnalogOutputTestMin.Name = "labelUnitsAnalogOutputTestMin";
            this.labelUnitsAnalogOutputTestMin.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogOutputTestMin.TabIndex = 81;
            this.labelUnitsAnalogOutputTestMin.Text = "V";
            // 
            // labelUnitsAnalogOutputMeasuredMin
            // 
            this.labelUnitsAnalogOutputMeasuredMin.AutoSize = true;
            this.labelUnitsAnalogOutputMeasuredMin.Location = new System.Drawing.Point(440, 24);
            this.labelUnitsAnalogOutputMeasuredMin.Name = "labelUnitsAnalogOutputMeasuredMin";
            this.labelUnitsAnalogOutputMeasuredMin.Size = new System.Drawing.Size(14, 13);
            this.labelUnitsAnalogOutputMeasuredMin.TabIndex = 79;
            this.labelUnitsAnalogOutputMeasuredMin.Text = "V";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(278, 24);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(89, 13);
            this.label42.TabIndex = 78;
            this.label42.Text = "Measured Output";
            // 
            // buttonAnalogIOCalibrationOK
            // 
            this.buttonAnalogIOCalibrationOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAnalogIOCalibrationOK.Location = new System.Drawing.Point(424, 393);
            this.buttonAnalogIOCalibrationOK.Name = "buttonAnalogIOCalibrationOK";
            this.buttonAnalogIOCalibrationOK.Size = new System.Drawing.Size(75, 23);
            this.buttonAnalogIOCalibrationOK.TabIndex = 15;
            this.buttonAnalogIOCalibrationOK.Text = "OK";
            this.toolTip1.SetToolTip(this.buttonAnalogIOCalibrationOK, "Accept these calibration settings.");
            this.buttonAnalogIOCalibrationOK.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnalogIOCalibration
            // 
            this.checkBoxAnalogIOCalibration.AutoSize = true;
            this.checkBoxAnalogIOCalibration.Checked = true;
            this.checkBoxAnalogIOCalibration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAnalogIOCalibration.Location = new System.Drawing.Point(12, 12);
            this.checkBoxAnalogIOCalibration.Name = "checkBoxAnalogIOCalibration";
            this.checkBoxAnalogIOCalibration.Size = new System.Drawing.Size(122, 17);
            this.checkBoxAnalogIOCalibration.TabIndex = 1;
            this.checkBoxAnalogIOCalibration.Text = "Calibrate Analog I/O";
            this.checkBoxAnalogIOCalibration.UseVisualStyleBackColor = true;
            this.checkBoxAnalogIOCalibration.CheckedChanged += new System.EventHandler(this.checkBoxAnalogIOCalibration_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCancel.Location = new System.Drawing.Point(505, 393);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.buttonCancel, "Undo this calibration and restore prior settings.");
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormAnalogIOCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 426);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxAnalogIOCalibration);
            this.Controls.Add(this.buttonAnalogIOCalibrationOK);
            this.Controls.Add(this.groupBoxAnalogOutputCalibration);
            this.Controls.Add(this.groupBoxAnalogInputCalibration);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAnalogIOCalibration";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Analog I/O Calibration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Shown += new System.EventHandler(this.FormAnalogIOCalibration_Shown);
            this.groupBoxAnalogInputCalibration.ResumeLayout(false);
            this.groupBoxAnalogInputCalibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogInputFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputMeasuredMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputMeasuredMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInput)).EndInit();
            this.groupBoxAnalogOutputCalibration.ResumeLayout(false);
            this.groupBoxAnalogOutputCalibration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutputMeasuredMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutputTestMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutputMeasuredMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutputTestMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        private System.Windows.Forms.GroupBox groupBoxAnalogInputCalibration;
        private System.Windows.Forms.Button buttonAnalogInputCalibrateMax;
        private System.Windows.Forms.Button buttonAnalogInputCalibrateMin;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogInputMeasuredMax;
        private System.Windows.Forms.Label labelUnitsAnalogInputMeasuredMax;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogInputMeasuredMin;
        private System.Windows.Forms.Label labelUnitsAnalogInputMeasuredMin;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TrackBar trackBarAnalogInput;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogInput;
        private System.Windows.Forms.Label labelUnitsAnalogInput;
        private System.Windows.Forms.GroupBox groupBoxAnalogOutputCalibration;
        private System.Windows.Forms.Label labelAnalogInputCalInputMax;
        private System.Windows.Forms.Label labelAnalogInputCalInputMin;
        private System.Windows.Forms.RichTextBox richTextBoxOutputCalibrationInstructions;
        private System.Windows.Forms.Button buttonAnalogOutputCalibrateMax;
        private System.Windows.Forms.Button buttonAnalogOutputCalibrateMin;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogOutputMeasuredMax;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogOutputTestMax;
        private System.Windows.Forms.Label labelUnitsAnalogOutputTestMax;
        private System.Windows.Forms.Label labelUnitsAnalogOutputMeasuredMax;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button buttonCalibrateAOutTestMax;
        private System.Windows.Forms.Button buttonCalibrateAOutTestMin;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogOutputMeasuredMin;
        private System.Windows.Forms.NumericUpDown numericUpDownAnalogOutputTestMin;
        private System.Windows.Forms.Label labelUnitsAnalogOutputTestMin;
        private System.Windows.Forms.Label labelUnitsAnalogOutputMeasuredMin;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Button buttonAnalogIOCalibrationOK;
        private System.Windows.Forms.CheckBox checkBoxAnalogIOCalibration;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelUnitsAnalogInputSampledMax;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxAnalogInputSampledMax;
        private System.Windows.Forms.Label labelUnitsAnalogInputSampledMin;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxAnalogInputSampledMin;
        private System.Windows.Forms.TrackBar trackBarAnalogInputFilter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCancel;
    }
}
