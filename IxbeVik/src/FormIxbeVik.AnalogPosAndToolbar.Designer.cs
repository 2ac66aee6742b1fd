using System.Windows.Forms;

namespace IxbeVik{
	public partial class FormIxbeVik : Form{
		/// <summary>
		/// Lays out the Ethernet readout row, the AnalogPos tab and the main toolbar, and wires
		/// their events. In each block the starting values are set before the handler is attached,
		/// so those values never reach the handlers.
		/// </summary>
		private void InitializeComponentPart7 ()
		{

			// Loads the toolbar images from the resources embedded for FormIxbeVik. Each
			// GetObject key must match a resource name exactly, or the button is left without an
			// image.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIxbeVik));
			// Every box in the Ethernet row is read-only, so the row can only show values; the
			// user can't type into it.
			this.textBoxEthernetLabel.Name = "textBoxEthernetLabel";
			this.textBoxEthernetLabel.ReadOnly = true;
			this.textBoxEthernetLabel.Size = new System.Drawing.Size(77, 20);
			// Read-only text boxes still take tab stops. TabIndex climbs from Force (44) through
			// Decel, Accel, Velocity and Position to IP index (49), so Tab moves across the row
			// mostly from right to left.
			this.textBoxEthernetLabel.TabIndex = 53;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			// The column captions sit at y 20 and the boxes at y 40. To keep a caption over its
			// box, move both together on the x axis.
			this.label34.Location = new System.Drawing.Point(117, 20);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(33, 13);
			this.label34.TabIndex = 52;
			this.label34.Text = "Label";
			// 
			// textBoxEthernetMoveType
			// 
			this.textBoxEthernetMoveType.Location = new System.Drawing.Point(186, 40);
			this.textBoxEthernetMoveType.Name = "textBoxEthernetMoveType";
			this.textBoxEthernetMoveType.ReadOnly = true;
			this.textBoxEthernetMoveType.Size = new System.Drawing.Size(60, 20);
			this.textBoxEthernetMoveType.TabIndex = 51;
			// 
			// labelMoveType
			// 
			this.labelMoveType.AutoSize = true;
			this.labelMoveType.Location = new System.Drawing.Point(183, 20);
			this.labelMoveType.Name = "labelMoveType";
			this.labelMoveType.Size = new System.Drawing.Size(61, 13);
			this.labelMoveType.TabIndex = 50;
			this.labelMoveType.Text = "Move Type";
			// 
			// textBoxEthernetIPIndex
			// 
			this.textBoxEthernetIPIndex.Location = new System.Drawing.Point(47, 40);
			this.textBoxEthernetIPIndex.Name = "textBoxEthernetIPIndex";
			this.textBoxEthernetIPIndex.ReadOnly = true;
			this.textBoxEthernetIPIndex.Size = new System.Drawing.Size(50, 20);
			this.textBoxEthernetIPIndex.TabIndex = 49;
			// 
			// textBoxEthernetPosition
			// 
			this.textBoxEthernetPosition.Location = new System.Drawing.Point(252, 40);
			this.textBoxEthernetPosition.Name = "textBoxEthernetPosition";
			this.textBoxEthernetPosition.ReadOnly = true;
			this.textBoxEthernetPosition.Size = new System.Drawing.Size(60, 20);
			this.textBoxEthernetPosition.TabIndex = 48;
			// 
			// textBoxEthernetVelocity
			// 
			this.textBoxEthernetVelocity.Location = new System.Drawing.Point(318, 40);
			this.textBoxEthernetVelocity.Name = "textBoxEthernetVelocity";
			this.textBoxEthernetVelocity.ReadOnly = true;
			this.textBoxEthernetVelocity.Size = new System.Drawing.Size(60, 20);
			this.textBoxEthernetVelocity.TabIndex = 47;
			// 
			// textBoxEthernetAccel
			// 
			this.textBoxEthernetAccel.Location = new System.Drawing.Point(384, 40);
			this.textBoxEthernetAccel.Name = "textBoxEthernetAccel";
			this.textBoxEthernetAccel.ReadOnly = true;
			this.textBoxEthernetAccel.Size = new System.Drawing.Size(60, 20);
			this.textBoxEthernetAccel.TabIndex = 46;
			// 
			// textBoxEthernetDecel
			// 
			this.textBoxEthernetDecel.Location = new System.Drawing.Point(450, 40);
			this.textBoxEthernetDecel.Name = "textBoxEthernetDecel";
			this.textBoxEthernetDecel.ReadOnly = true;
			this.textBoxEthernetDecel.Size = new System.Drawing.Size(60, 20);
			this.textBoxEthernetDecel.TabIndex = 45;
			// 
			// textBoxEthernetForce
			// 
			this.textBoxEthernetForce.Location = new System.Drawing.Point(516, 40);
			this.textBoxEthernetForce.Name = "textBoxEthernetForce";
			this.textBoxEthernetForce.ReadOnly = true;
			this.textBoxEthernetForce.Size = new System.Drawing.Size(60, 20);
			this.textBoxEthernetForce.TabIndex = 44;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(524, 20);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(45, 13);
			this.label42.TabIndex = 38;
			this.label42.Text = "Force %";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(469, 20);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(35, 13);
			this.label45.TabIndex = 35;
			this.label45.Text = "Decel";
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(257, 20);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(44, 13);
			this.label47.TabIndex = 32;
			this.label47.Text = "Position";
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(329, 20);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(44, 13);
			this.label51.TabIndex = 26;
			this.label51.Text = "Velocity";
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(402, 20);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(34, 13);
			this.label61.TabIndex = 27;
			this.label61.Text = "Accel";
			// 
			// radioButtonDigitalInputControlled
			// 
			this.radioButtonDigitalInputControlled.AutoSize = true;
			this.radioButtonDigitalInputControlled.Location = new System.Drawing.Point(358, 3);
			this.radioButtonDigitalInputControlled.Name = "radioButtonDigitalInputControlled";
			this.radioButtonDigitalInputControlled.Size = new System.Drawing.Size(131, 17);
			this.radioButtonDigitalInputControlled.TabIndex = 2;
			this.radioButtonDigitalInputControlled.Text = "Digital Input Controlled";
			this.radioButtonDigitalInputControlled.UseVisualStyleBackColor = true;
			// CheckedChanged fires both when this button becomes checked and when it loses the
			// check. The handler has to read Checked to tell which one happened.
			this.radioButtonDigitalInputControlled.CheckedChanged += new System.EventHandler(this.radioButtonDigitalInputControlled_CheckedChanged);
			// 
			// radioButtonSoftwareControlled
			// 
			this.radioButtonSoftwareControlled.AutoSize = true;
			// Checked is set here, before the CheckedChanged handler is attached below. Software
			// control is therefore the starting state and its handler doesn't run for it.
			this.radioButtonSoftwareControlled.Checked = true;
			this.radioButtonSoftwareControlled.Location = new System.Drawing.Point(6, 1);
			this.radioButtonSoftwareControlled.Name = "radioButtonSoftwareControlled";
			this.radioButtonSoftwareControlled.Size = new System.Drawing.Size(117, 17);
			this.radioButtonSoftwareControlled.TabIndex = 1;
			this.radioButtonSoftwareControlled.TabStop = true;
			this.radioButtonSoftwareControlled.Text = "Software Controlled";
			this.radioButtonSoftwareControlled.UseVisualStyleBackColor = true;
			this.radioButtonSoftwareControlled.CheckedChanged += new System.EventHandler(this.radioButtonSoftwareControlled_CheckedChanged);
			// Click is wired as well as CheckedChanged. Clicking this button when it is already
			// checked raises Click but not CheckedChanged.
			this.radioButtonSoftwareControlled.Click += new System.EventHandler(this.radioButtonSoftwareControlled_Click);
			// 
			// tabPageAnalogPosition
			// 
			this.tabPageAnalogPosition.BackColor = System.Drawing.SystemColors.Control;
			this.tabPageAnalogPosition.Controls.Add(this.buttonAnalogPositionCalibrateAnalogIO);
			this.tabPageAnalogPosition.Controls.Add(this.groupBoxAnalogTestAnalog);
			this.tabPageAnalogPosition.Controls.Add(this.buttonAnalogPositionWriteToFlash);
			// Both of these radio buttons sit directly on the tab page, so they form one mutually
			// exclusive pair. The update-interval radio buttons belong to the setup group box, so
			// they form their own group and don't clear this pair.
			this.tabPageAnalogPosition.Controls.Add(this.radioButtonAnalogPosHardwareControlled);
			this.tabPageAnalogPosition.Controls.Add(this.radioButtonAnalogPosSoftwareControlled);
			this.tabPageAnalogPosition.Controls.Add(this.groupBoxAnalogPositionSetup);
			this.tabPageAnalogPosition.Location = new System.Drawing.Point(4, 22);
			this.tabPageAnalogPosition.Name = "tabPageAnalogPosition";
			this.tabPageAnalogPosition.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageAnalogPosition.Size = new System.Drawing.Size(683, 463);
			this.tabPageAnalogPosition.TabIndex = 1;
			this.tabPageAnalogPosition.Text = "AnalogPos";
			// 
			// buttonAnalogPositionCalibrateAnalogIO
			// 
			this.buttonAnalogPositionCalibrateAnalogIO.Location = new System.Drawing.Point(218, 386);
			this.buttonAnalogPositionCalibrateAnalogIO.Name = "buttonAnalogPositionCalibrateAnalogIO";
			this.buttonAnalogPositionCalibrateAnalogIO.Size = new System.Drawing.Size(122, 37);
			this.buttonAnalogPositionCalibrateAnalogIO.TabIndex = 5;
			this.buttonAnalogPositionCalibrateAnalogIO.Text = "Calibrate Analog I/O";
			this.buttonAnalogPositionCalibrateAnalogIO.UseVisualStyleBackColor = true;
			this.buttonAnalogPositionCalibrateAnalogIO.Click += new System.EventHandler(this.buttonAnalogPositionCalibrateAnalogIO_Click);
			// 
			// groupBoxAnalogTestAnalog
			// 
			this.groupBoxAnalogTestAnalog.Controls.Add(this.checkBoxSimulateAnalogInput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelAnalogInputCalUnitsMax);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelAnalogInputCalUnitsMin);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelAnalogInputCalMax);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelAnalogInputCalMin);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.label43);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.trackBarAnalogInput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.numericUpDownAnalogInput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelUnitsAnalogInput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelAnalogOutput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.trackBarAnalogOutput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.numericUpDownAnalogOutput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelUnitsAnalogOutput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelUnitsModeStatusActual);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.labelAnalogUnitsOutput);
			this.groupBoxAnalogTestAnalog.Controls.Add(this.textBoxModeStatusActual);
			// At y 29 the group box clears the radio-button row, which sits at y 6.
			this.groupBoxAnalogTestAnalog.Location = new System.Drawing.Point(6, 29);
			this.groupBoxAnalogTestAnalog.Name = "groupBoxAnalogTestAnalog";
			this.groupBoxAnalogTestAnalog.Size = new System.Drawing.Size(671, 168);
			this.groupBoxAnalogTestAnalog.TabIndex = 81;
			this.groupBoxAnalogTestAnalog.TabStop = false;
			this.groupBoxAnalogTestAnalog.Text = "Test Analog Position";
			// 
			// checkBoxSimulateAnalogInput
			// 
			this.checkBoxSimulateAnalogInput.AutoSize = true;
			this.checkBoxSimulateAnalogInput.Location = new System.Drawing.Point(6, 19);
			this.checkBoxSimulateAnalogInput.Name = "checkBoxSimulateAnalogInput";
			this.checkBoxSimulateAnalogInput.Size = new System.Drawing.Size(129, 17);
			this.checkBoxSimulateAnalogInput.TabIndex = 3;
			this.checkBoxSimulateAnalogInput.Text = "Simulate Analog Input";
			this.checkBoxSimulateAnalogInput.UseVisualStyleBackColor = true;
			this.checkBoxSimulateAnalogInput.CheckedChanged += new System.EventHandler(this.checkBoxSimulateAnalogInput_CheckedChanged);
			// 
			// labelAnalogInputCalUnitsMax
			// 
			this.labelAnalogInputCalUnitsMax.AutoSize = true;
			this.labelAnalogInputCalUnitsMax.Location = new System.Drawing.Point(309, 44);
			this.labelAnalogInputCalUnitsMax.Name = "labelAnalogInputCalUnitsMax";
			this.labelAnalogInputCalUnitsMax.Size = new System.Drawing.Size(33, 13);
			this.labelAnalogInputCalUnitsMax.TabIndex = 100;
			this.labelAnalogInputCalUnitsMax.Text = "3.0 in";
			// 
			// labelAnalogInputCalUnitsMin
			// 
			this.labelAnalogInputCalUnitsMin.AutoSize = true;
			this.labelAnalogInputCalUnitsMin.Location = new System.Drawing.Point(60, 44);
			this.labelAnalogInputCalUnitsMin.Name = "labelAnalogInputCalUnitsMin";
			this.labelAnalogInputCalUnitsMin.Size = new System.Drawing.Size(36, 13);
			this.labelAnalogInputCalUnitsMin.TabIndex = 99;
			this.labelAnalogInputCalUnitsMin.Text = "-1.0 in";
			// 
			// labelAnalogInputCalMax
			// 
			this.labelAnalogInputCalMax.AutoSize = true;
			this.labelAnalogInputCalMax.Location = new System.Drawing.Point(304, 146);
			this.labelAnalogInputCalMax.Name = "labelAnalogInputCalMax";
			this.labelAnalogInputCalMax.Size = new System.Drawing.Size(38, 13);
			this.labelAnalogInputCalMax.TabIndex = 98;
			this.labelAnalogInputCalMax.Text = "10.0 V";
			// 
			// labelAnalogInputCalMin
			// 
			this.labelAnalogInputCalMin.AutoSize = true;
			this.labelAnalogInputCalMin.Location = new System.Drawing.Point(60, 146);
			this.labelAnalogInputCalMin.Name = "labelAnalogInputCalMin";
			this.labelAnalogInputCalMin.Size = new System.Drawing.Size(32, 13);
			this.labelAnalogInputCalMin.TabIndex = 97;
			this.labelAnalogInputCalMin.Text = "0.0 V";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(24, 74);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(31, 13);
			this.label43.TabIndex = 96;
			this.label43.Text = "Input";
			// 
			// trackBarAnalogInput
			// 
			this.trackBarAnalogInput.Location = new System.Drawing.Point(60, 60);
			// Minimum is left at its default of 0, so the slider covers 0 to 100.
			this.trackBarAnalogInput.Maximum = 100;
			this.trackBarAnalogInput.Name = "trackBarAnalogInput";
			this.trackBarAnalogInput.Size = new System.Drawing.Size(282, 45);
			this.trackBarAnalogInput.TabIndex = 93;
			// The slider is kept out of the tab order; the numeric box beside it takes keyboard
			// entry.
			this.trackBarAnalogInput.TabStop = false;
			// Setting Value in code doesn't raise Scroll; only mouse or keyboard moves of the
			// slider do. This starting value of 42 therefore isn't passed on.
			this.trackBarAnalogInput.Value = 42;
			this.trackBarAnalogInput.Scroll += new System.EventHandler(this.trackBarAnalogInput_Scroll);
			// 
			// numericUpDownAnalogInput
			// 
			this.numericUpDownAnalogInput.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogInput.DecimalPlaces = 3;
			// The decimal int[] is {low, mid, high, flags}, and bits 16 to 23 of flags hold the
			// decimal scale. 65536 is 1 << 16, which gives scale 1, so {1,0,0,65536} is 0.1 and
			// each click moves the value by 0.1.
			this.numericUpDownAnalogInput.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numericUpDownAnalogInput.Location = new System.Drawing.Point(348, 72);
			// The box runs from 0 (the default Minimum) to 15. Maximum is set before Value so that
			// the starting value is checked against the final bounds.
			this.numericUpDownAnalogInput.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.numericUpDownAnalogInput.Name = "numericUpDownAnalogInput";
			this.numericUpDownAnalogInput.Size = new System.Drawing.Size(61, 20);
			this.numericUpDownAnalogInput.TabIndex = 0;
			// {42,0,0,65536} with scale 1 is 4.2, which lies inside 0 to 15.
			this.numericUpDownAnalogInput.Value = new decimal(new int[] {
            42,
            0,
            0,
            65536});
			// The handler is attached after Value is set, so the starting 4.2 doesn't raise
			// ValueChanged.
			this.numericUpDownAnalogInput.ValueChanged += new System.EventHandler(this.numericUpDownAnalogInput_ValueChanged);
			// 
			// labelUnitsAnalogInput
			// 
			this.labelUnitsAnalogInput.AutoSize = true;
			this.labelUnitsAnalogInput.Location = new System.Drawing.Point(415, 74);
			this.labelUnitsAnalogInput.Name = "labelUnitsAnalogInput";
			this.labelUnitsAnalogInput.Size = new System.Drawing.Size(14, 13);
			this.labelUnitsAnalogInput.TabIndex = 95;
			this.labelUnitsAnalogInput.Text = "V";
			// 
			// labelAnalogOutput
			// 
			this.labelAnalogOutput.AutoSize = true;
			this.labelAnalogOutput.Location = new System.Drawing.Point(24, 125);
			this.labelAnalogOutput.Name = "labelAnalogOutput";
			this.labelAnalogOutput.Size = new System.Drawing.Size(39, 13);
			this.labelAnalogOutput.TabIndex = 57;
			this.labelAnalogOutput.Text = "Output";
			// 
			// trackBarAnalogOutput
			// 
			this.trackBarAnalogOutput.Location = new System.Drawing.Point(60, 111);
			this.trackBarAnalogOutput.Maximum = 100;
			this.trackBarAnalogOutput.Name = "trackBarAnalogOutput";
			this.trackBarAnalogOutput.Size = new System.Drawing.Size(282, 45);
			this.trackBarAnalogOutput.TabIndex = 54;
			this.trackBarAnalogOutput.TabStop = false;
			// The output slider also runs from 0 to 100 and starts at 24. As with the input
			// slider, this Value doesn't raise Scroll.
			this.trackBarAnalogOutput.Value = 24;
			this.trackBarAnalogOutput.Scroll += new System.EventHandler(this.trackBarAnalogOutput_Scroll);
			// 
			// labelUnitsAnalogOutput
			// 
			this.labelUnitsAnalogOutput.AutoSize = true;
			this.labelUnitsAnalogOutput.Location = new System.Drawing.Point(415, 125);
			this.labelUnitsAnalogOutput.Name = "labelUnitsAnalogOutput";
			this.labelUnitsAnalogOutput.Size = new System.Drawing.Size(14, 13);
			this.labelUnitsAnalogOutput.TabIndex = 3;
			this.labelUnitsAnalogOutput.Text = "V";
			// 
			// labelUnitsModeStatusActual
			// 
			this.labelUnitsModeStatusActual.AutoSize = true;
			this.labelUnitsModeStatusActual.Location = new System.Drawing.Point(573, 74);
			this.labelUnitsModeStatusActual.Name = "labelUnitsModeStatusActual";
			this.labelUnitsModeStatusActual.Size = new System.Drawing.Size(15, 13);
			this.labelUnitsModeStatusActual.TabIndex = 49;
			this.labelUnitsModeStatusActual.Text = "in";
			// 
			// labelAnalogUnitsOutput
			// 
			this.labelAnalogUnitsOutput.AutoSize = true;
			this.labelAnalogUnitsOutput.Location = new System.Drawing.Point(456, 74);
			this.labelAnalogUnitsOutput.Name = "labelAnalogUnitsOutput";
			this.labelAnalogUnitsOutput.Size = new System.Drawing.Size(44, 13);
			this.labelAnalogUnitsOutput.TabIndex = 48;
			this.labelAnalogUnitsOutput.Text = "Position";
			// 
			// textBoxModeStatusActual
			// 
			this.textBoxModeStatusActual.Location = new System.Drawing.Point(506, 71);
			this.textBoxModeStatusActual.Name = "textBoxModeStatusActual";
			// The actual position is read-only, so it can only be shown, never edited.
			this.textBoxModeStatusActual.ReadOnly = true;
			this.textBoxModeStatusActual.Size = new System.Drawing.Size(61, 20);
			this.textBoxModeStatusActual.TabIndex = 1;
			// 
			// radioButtonAnalogPosHardwareControlled
			// 
			this.radioButtonAnalogPosHardwareControlled.AutoSize = true;
			this.radioButtonAnalogPosHardwareControlled.Location = new System.Drawing.Point(491, 6);
			this.radioButtonAnalogPosHardwareControlled.Name = "radioButtonAnalogPosHardwareControlled";
			this.radioButtonAnalogPosHardwareControlled.Size = new System.Drawing.Size(135, 17);
			this.radioButtonAnalogPosHardwareControlled.TabIndex = 1;
			this.radioButtonAnalogPosHardwareControlled.TabStop = true;
			this.radioButtonAnalogPosHardwareControlled.Text = "Analog Input Controlled";
			this.radioButtonAnalogPosHardwareControlled.UseVisualStyleBackColor = true;
			this.radioButtonAnalogPosHardwareControlled.CheckedChanged += new System.EventHandler(this.radioButtonAnalogPosHardwareControlled_CheckedChanged);
			// 
			// radioButtonAnalogPosSoftwareControlled
			// 
			this.radioButtonAnalogPosSoftwareControlled.AutoSize = true;
			// As on the other tab, Software Controlled is checked before its handler is attached.
			// The starting state doesn't run
			// radioButtonAnalogPosSoftwareControlled_CheckedChanged.
			this.radioButtonAnalogPosSoftwareControlled.Checked = true;
			this.radioButtonAnalogPosSoftwareControlled.Location = new System.Drawing.Point(12, 6);
			this.radioButtonAnalogPosSoftwareControlled.Name = "radioButtonAnalogPosSoftwareControlled";
			this.radioButtonAnalogPosSoftwareControlled.Size = new System.Drawing.Size(117, 17);
			this.radioButtonAnalogPosSoftwareControlled.TabIndex = 0;
			this.radioButtonAnalogPosSoftwareControlled.TabStop = true;
			this.radioButtonAnalogPosSoftwareControlled.Text = "Software Controlled";
			this.radioButtonAnalogPosSoftwareControlled.UseVisualStyleBackColor = true;
			this.radioButtonAnalogPosSoftwareControlled.CheckedChanged += new System.EventHandler(this.radioButtonAnalogPosSoftwareControlled_CheckedChanged);
			// 
			// groupBoxAnalogPositionSetup
			// 
			this.groupBoxAnalogPositionSetup.Controls.Add(this.label18);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.labelAnalogModeType);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.labelAnalogInputUnitsHeading);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.label14);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.label48);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.label49);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_100);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogInputValueMin);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogInputValueMax);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_75);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.labelAnalogInputValueMaxUnits);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.labelAnalogInputValueMinUnits);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_50);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.labelAnalogPositionDeadbandUnits);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.label15);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_25);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.label41);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.labelAnalogInputMinUnits);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.labelAnalogUpdateRate);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.radioButtonUpdateInterval_10);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogPositionDeadband);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogValueMin);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.numericUpDownAnalogValueMax);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.labelAnalogInputMaxUnits);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.groupBoxAnalogPositionSetupMotionProfile);
			this.groupBoxAnalogPositionSetup.Controls.Add(this.label36);
			this.groupBoxAnalogPositionSetup.Location = new System.Drawing.Point(6, 203);
			this.groupBoxAnalogPositionSetup.Name = "groupBoxAnalogPositionSetup";
			this.groupBoxAnalogPositionSetup.Size = new System.Drawing.Size(671, 177);
			this.groupBoxAnalogPositionSetup.TabIndex = 38;
			this.groupBoxAnalogPositionSetup.TabStop = false;
			this.groupBoxAnalogPositionSetup.Text = "Analog Position Setup";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(366, 152);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(27, 13);
			this.label18.TabIndex = 109;
			this.label18.Text = "Fast";
			// 
			// labelAnalogModeType
			// 
			this.labelAnalogModeType.AutoSize = true;
			// The bold font marks the column headings: Voltage over the left column and Position
			// over the right.
			this.labelAnalogModeType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAnalogModeType.Location = new System.Drawing.Point(207, 20);
			this.labelAnalogModeType.Name = "labelAnalogModeType";
			this.labelAnalogModeType.Size = new System.Drawing.Size(52, 13);
			this.labelAnalogModeType.TabIndex = 44;
			this.labelAnalogModeType.Text = "Position";
			// 
			// labelAnalogInputUnitsHeading
			// 
			this.labelAnalogInputUnitsHeading.AutoSize = true;
			this.labelAnalogInputUnitsHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAnalogInputUnitsHeading.Location = new System.Drawing.Point(63, 20);
			this.labelAnalogInputUnitsHeading.Name = "labelAnalogInputUnitsHeading";
			this.labelAnalogInputUnitsHeading.Size = new System.Drawing.Size(50, 13);
			this.labelAnalogInputUnitsHeading.TabIndex = 43;
			this.labelAnalogInputUnitsHeading.Text = "Voltage";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(152, 152);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(30, 13);
			this.label14.TabIndex = 108;
			this.label14.Text = "Slow";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			// The "=" labels only display text and hold no logic; they join each voltage box to
			// the position box on the same row.
			this.label48.Location = new System.Drawing.Point(175, 38);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(13, 13);
			this.label48.TabIndex = 1;
			this.label48.Text = "=";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(175, 66);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(13, 13);
			this.label49.TabIndex = 3;
			this.label49.Text = "=";
			// 
			// radioButtonUpdateInterval_100
			// 
			this.radioButtonUpdateInterval_100.AutoSize = true;
			// The five interval buttons have no text. They are ordered 100, 75, 50, 25, 10 from x
			// 201 to x 333, between "Slow" at x 152 and "Fast" at x 366, so the 100 button is the
			// one nearest Slow. None of them is checked here.
			this.radioButtonUpdateInterval_100.Location = new System.Drawing.Point(201, 152);
			this.radioButtonUpdateInterval_100.Name = "radioButtonUpdateInterval_100";
			this.radioButtonUpdateInterval_100.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_100.TabIndex = 107;
			this.radioButtonUpdateInterval_100.TabStop = true;
			this.radioButtonUpdateInterval_100.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_100.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_100_CheckedChanged);
			// 
			// numericUpDownAnalogInputValueMin
			// 
			this.numericUpDownAnalogInputValueMin.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// No Minimum or Maximum is set on the four min/max boxes, so the NumericUpDown
			// defaults of 0 to 100 apply. Values outside that range can't be entered until the
			// bounds are changed.
			this.numericUpDownAnalogInputValueMin.DecimalPlaces = 3;
			this.numericUpDownAnalogInputValueMin.Location = new System.Drawing.Point(66, 36);
			this.numericUpDownAnalogInputValueMin.Name = "numericUpDownAnalogInputValueMin";
			this.numericUpDownAnalogInputValueMin.Size = new System.Drawing.Size(80, 20);
			// Tab order in this group runs: input min (0), input max (2), deadband (4), position
			// min (7), then into the motion profile group (8), and only then position max (9).
			this.numericUpDownAnalogInputValueMin.TabIndex = 0;
			this.numericUpDownAnalogInputValueMin.ValueChanged += new System.EventHandler(this.numericUpDownAnalogInputValueMin_ValueChanged);
			// 
			// numericUpDownAnalogInputValueMax
			// 
			this.numericUpDownAnalogInputValueMax.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogInputValueMax.DecimalPlaces = 3;
			this.numericUpDownAnalogInputValueMax.Location = new System.Drawing.Point(66, 64);
			this.numericUpDownAnalogInputValueMax.Name = "numericUpDownAnalogInputValueMax";
			this.numericUpDownAnalogInputValueMax.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogInputValueMax.TabIndex = 2;
			this.numericUpDownAnalogInputValueMax.ValueChanged += new System.EventHandler(this.numericUpDownAnalogInputValueMax_ValueChanged);
			// 
			// radioButtonUpdateInterval_75
			// 
			this.radioButtonUpdateInterval_75.AutoSize = true;
			this.radioButtonUpdateInterval_75.Location = new System.Drawing.Point(234, 152);
			this.radioButtonUpdateInterval_75.Name = "radioButtonUpdateInterval_75";
			this.radioButtonUpdateInterval_75.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_75.TabIndex = 106;
			this.radioButtonUpdateInterval_75.TabStop = true;
			this.radioButtonUpdateInterval_75.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_75.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_75_CheckedChanged);
			// 
			// labelAnalogInputValueMaxUnits
			// 
			this.labelAnalogInputValueMaxUnits.AutoSize = true;
			this.labelAnalogInputValueMaxUnits.Location = new System.Drawing.Point(296, 66);
			this.labelAnalogInputValueMaxUnits.Name = "labelAnalogInputValueMaxUnits";
			this.labelAnalogInputValueMaxUnits.Size = new System.Drawing.Size(15, 13);
			this.labelAnalogInputValueMaxUnits.TabIndex = 37;
			this.labelAnalogInputValueMaxUnits.Text = "in";
			// 
			// labelAnalogInputValueMinUnits
			// 
			this.labelAnalogInputValueMinUnits.AutoSize = true;
			this.labelAnalogInputValueMinUnits.Location = new System.Drawing.Point(296, 38);
			this.labelAnalogInputValueMinUnits.Name = "labelAnalogInputValueMinUnits";
			this.labelAnalogInputValueMinUnits.Size = new System.Drawing.Size(15, 13);
			this.labelAnalogInputValueMinUnits.TabIndex = 36;
			this.labelAnalogInputValueMinUnits.Text = "in";
			// 
			// radioButtonUpdateInterval_50
			// 
			this.radioButtonUpdateInterval_50.AutoSize = true;
			this.radioButtonUpdateInterval_50.Location = new System.Drawing.Point(267, 152);
			this.radioButtonUpdateInterval_50.Name = "radioButtonUpdateInterval_50";
			this.radioButtonUpdateInterval_50.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_50.TabIndex = 105;
			this.radioButtonUpdateInterval_50.TabStop = true;
			this.radioButtonUpdateInterval_50.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_50.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_50_CheckedChanged);
			// 
			// labelAnalogPositionDeadbandUnits
			// 
			this.labelAnalogPositionDeadbandUnits.AutoSize = true;
			this.labelAnalogPositionDeadbandUnits.Location = new System.Drawing.Point(152, 117);
			this.labelAnalogPositionDeadbandUnits.Name = "labelAnalogPositionDeadbandUnits";
			this.labelAnalogPositionDeadbandUnits.Size = new System.Drawing.Size(22, 13);
			this.labelAnalogPositionDeadbandUnits.TabIndex = 15;
			this.labelAnalogPositionDeadbandUnits.Text = "mV";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(31, 38);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(24, 13);
			this.label15.TabIndex = 4;
			this.label15.Text = "Min";
			// 
			// radioButtonUpdateInterval_25
			// 
			this.radioButtonUpdateInterval_25.AutoSize = true;
			this.radioButtonUpdateInterval_25.Location = new System.Drawing.Point(300, 152);
			this.radioButtonUpdateInterval_25.Name = "radioButtonUpdateInterval_25";
			this.radioButtonUpdateInterval_25.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_25.TabIndex = 104;
			this.radioButtonUpdateInterval_25.TabStop = true;
			this.radioButtonUpdateInterval_25.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_25.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_25_CheckedChanged);
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(6, 117);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(57, 13);
			this.label41.TabIndex = 14;
			this.label41.Text = "Deadband";
			// 
			// labelAnalogInputMinUnits
			// 
			this.labelAnalogInputMinUnits.AutoSize = true;
			this.labelAnalogInputMinUnits.Location = new System.Drawing.Point(152, 38);
			this.labelAnalogInputMinUnits.Name = "labelAnalogInputMinUnits";
			this.labelAnalogInputMinUnits.Size = new System.Drawing.Size(14, 13);
			this.labelAnalogInputMinUnits.TabIndex = 5;
			this.labelAnalogInputMinUnits.Text = "V";
			// 
			// labelAnalogUpdateRate
			// 
			this.labelAnalogUpdateRate.AutoSize = true;
			this.labelAnalogUpdateRate.Location = new System.Drawing.Point(9, 152);
			this.labelAnalogUpdateRate.Name = "labelAnalogUpdateRate";
			this.labelAnalogUpdateRate.Size = new System.Drawing.Size(114, 13);
			this.labelAnalogUpdateRate.TabIndex = 103;
			this.labelAnalogUpdateRate.Text = "Position Update Rate: ";
			// 
			// radioButtonUpdateInterval_10
			// 
			this.radioButtonUpdateInterval_10.AutoSize = true;
			this.radioButtonUpdateInterval_10.Location = new System.Drawing.Point(333, 152);
			this.radioButtonUpdateInterval_10.Name = "radioButtonUpdateInterval_10";
			this.radioButtonUpdateInterval_10.Size = new System.Drawing.Size(14, 13);
			this.radioButtonUpdateInterval_10.TabIndex = 102;
			this.radioButtonUpdateInterval_10.TabStop = true;
			this.radioButtonUpdateInterval_10.UseVisualStyleBackColor = true;
			this.radioButtonUpdateInterval_10.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_10_CheckedChanged);
			// 
			// numericUpDownAnalogPositionDeadband
			// 
			this.numericUpDownAnalogPositionDeadband.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogPositionDeadband.DecimalPlaces = 3;
			// 131072 is 2 << 16, which gives scale 2, so the step is 0.01. The deadband shows 3
			// decimal places, and its unit label reads mV.
			this.numericUpDownAnalogPositionDeadband.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.numericUpDownAnalogPositionDeadband.Location = new System.Drawing.Point(66, 115);
			this.numericUpDownAnalogPositionDeadband.Name = "numericUpDownAnalogPositionDeadband";
			this.numericUpDownAnalogPositionDeadband.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogPositionDeadband.TabIndex = 4;
			this.numericUpDownAnalogPositionDeadband.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionDeadband_ValueChanged);
			// 
			// numericUpDownAnalogValueMin
			// 
			this.numericUpDownAnalogValueMin.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogValueMin.DecimalPlaces = 3;
			this.numericUpDownAnalogValueMin.Location = new System.Drawing.Point(210, 36);
			this.numericUpDownAnalogValueMin.Name = "numericUpDownAnalogValueMin";
			this.numericUpDownAnalogValueMin.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogValueMin.TabIndex = 7;
			// The handler name says AnalogPosition but the control is numericUpDownAnalogValueMin.
			// Search by the handler name when tracing this box; the same applies to the Max box
			// below.
			this.numericUpDownAnalogValueMin.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionValueMin_ValueChanged);
			// 
			// numericUpDownAnalogValueMax
			// 
			this.numericUpDownAnalogValueMax.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogValueMax.DecimalPlaces = 3;
			this.numericUpDownAnalogValueMax.Location = new System.Drawing.Point(210, 64);
			this.numericUpDownAnalogValueMax.Name = "numericUpDownAnalogValueMax";
			this.numericUpDownAnalogValueMax.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogValueMax.TabIndex = 9;
			this.numericUpDownAnalogValueMax.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionValueMax_ValueChanged);
			// 
			// labelAnalogInputMaxUnits
			// 
			this.labelAnalogInputMaxUnits.AutoSize = true;
			this.labelAnalogInputMaxUnits.Location = new System.Drawing.Point(152, 66);
			this.labelAnalogInputMaxUnits.Name = "labelAnalogInputMaxUnits";
			this.labelAnalogInputMaxUnits.Size = new System.Drawing.Size(14, 13);
			this.labelAnalogInputMaxUnits.TabIndex = 11;
			this.labelAnalogInputMaxUnits.Text = "V";
			// 
			// groupBoxAnalogPositionSetupMotionProfile
			// 
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.numericUpDownAnalogPositionForce);
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.label19);
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.label33);
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.numericUpDownAnalogAccelDecel);
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.label35);
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.numericUpDownAnalogVelocity);
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.labelAnalogVelocityUnits);
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.labelVelocity);
			this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.labelAnalogAccelUnits);
			this.groupBoxAnalogPositionSetupMotionProfile.Location = new System.Drawing.Point(348, 19);
			this.groupBoxAnalogPositionSetupMotionProfile.Name = "groupBoxAnalogPositionSetupMotionProfile";
			this.groupBoxAnalogPositionSetupMotionProfile.Size = new System.Drawing.Size(317, 102);
			this.groupBoxAnalogPositionSetupMotionProfile.TabIndex = 8;
			this.groupBoxAnalogPositionSetupMotionProfile.TabStop = false;
			this.groupBoxAnalogPositionSetupMotionProfile.Text = "Motion Profile";
			// 
			// numericUpDownAnalogPositionForce
			// 
			this.numericUpDownAnalogPositionForce.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogPositionForce.DecimalPlaces = 1;
			// Force moves in whole steps of 10, even though one decimal place is shown.
			this.numericUpDownAnalogPositionForce.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownAnalogPositionForce.Location = new System.Drawing.Point(85, 69);
			// Minimum is raised to 10 before Value is set. With the default Maximum of 100, force
			// ranges from 10 to 100 percent of max current.
			this.numericUpDownAnalogPositionForce.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDownAnalogPositionForce.Name = "numericUpDownAnalogPositionForce";
			this.numericUpDownAnalogPositionForce.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogPositionForce.TabIndex = 3;
			// 100 is the default Maximum, so force starts at the top of its range.
			this.numericUpDownAnalogPositionForce.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericUpDownAnalogPositionForce.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionForce_ValueChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(12, 71);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(34, 13);
			this.label19.TabIndex = 45;
			this.label19.Text = "Force";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(170, 70);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(75, 13);
			this.label33.TabIndex = 47;
			this.label33.Text = "% Max Current";
			// 
			// numericUpDownAnalogAccelDecel
			// 
			this.numericUpDownAnalogAccelDecel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogAccelDecel.DecimalPlaces = 1;
			this.numericUpDownAnalogAccelDecel.Location = new System.Drawing.Point(85, 43);
			this.numericUpDownAnalogAccelDecel.Name = "numericUpDownAnalogAccelDecel";
			this.numericUpDownAnalogAccelDecel.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogAccelDecel.TabIndex = 1;
			// {10,0,0,65536} has scale 1, so accel/decel starts at 1.0. It keeps the default range
			// of 0 to 100 and the default step of 1.
			this.numericUpDownAnalogAccelDecel.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.numericUpDownAnalogAccelDecel.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionAccelDecel_ValueChanged);
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(12, 45);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(67, 13);
			this.label35.TabIndex = 38;
			this.label35.Text = "Accel/Decel";
			// 
			// numericUpDownAnalogVelocity
			// 
			this.numericUpDownAnalogVelocity.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownAnalogVelocity.DecimalPlaces = 2;
			this.numericUpDownAnalogVelocity.Location = new System.Drawing.Point(85, 17);
			this.numericUpDownAnalogVelocity.Name = "numericUpDownAnalogVelocity";
			this.numericUpDownAnalogVelocity.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownAnalogVelocity.TabIndex = 0;
			// Velocity starts at 2 (2.00 with two decimals). It also uses the default range of 0
			// to 100 and the default step of 1.
			this.numericUpDownAnalogVelocity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.numericUpDownAnalogVelocity.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionVelocity_ValueChanged);
			// 
			// labelAnalogVelocityUnits
			// 
			this.labelAnalogVelocityUnits.AutoSize = true;
			this.labelAnalogVelocityUnits.Location = new System.Drawing.Point(170, 19);
			this.labelAnalogVelocityUnits.Name = "labelAnalogVelocityUnits";
			this.labelAnalogVelocityUnits.Size = new System.Drawing.Size(37, 13);
			this.labelAnalogVelocityUnits.TabIndex = 40;
			this.labelAnalogVelocityUnits.Text = "in/sec";
			this.labelAnalogVelocityUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelVelocity
			// 
			this.labelVelocity.AutoSize = true;
			this.labelVelocity.Location = new System.Drawing.Point(12, 19);
			this.labelVelocity.Name = "labelVelocity";
			this.labelVelocity.Size = new System.Drawing.Size(44, 13);
			this.labelVelocity.TabIndex = 36;
			this.labelVelocity.Text = "Velocity";
			this.labelVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelAnalogAccelUnits
			// 
			this.labelAnalogAccelUnits.AutoSize = true;
			this.labelAnalogAccelUnits.Location = new System.Drawing.Point(170, 45);
			this.labelAnalogAccelUnits.Name = "labelAnalogAccelUnits";
			this.labelAnalogAccelUnits.Size = new System.Drawing.Size(49, 13);
			this.labelAnalogAccelUnits.TabIndex = 41;
			this.labelAnalogAccelUnits.Text = "in/sec^2";
			this.labelAnalogAccelUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(31, 66);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(27, 13);
			this.label36.TabIndex = 10;
			this.label36.Text = "Max";
			// 
			// toolStrip1
			// 
			this.toolStrip1.ClickThrough = true;
			// The order of this array is the left-to-right order on the toolbar. The separators
			// split it into connection, file, flash, stop/home, motion/tuning, diagnostics and
			// units groups.
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonConnectDisconnect,
            this.toolStripButtonEthernet,
            this.toolStripSeparator8,
            this.toolStripButtonFileOpen,
            this.toolStripButtonFileSave,
            this.toolStripSeparator12,
            this.toolStripButtonDriveRestoreFromFlash,
            this.toolStripButtonDriveFlashWrite,
            this.toolStripSeparator4,
            this.toolStripButtonEStop,
            this.toolStripButtonHome,
            this.toolStripSeparator9,
            this.toolStripButtonMotionManager,
            this.toolStripButtonTuningFilter,
            this.toolStripSeparator10,
            this.toolStripButtonDriveStatus,
            this.toolStripButtonDigitalIO,
            this.toolStripButtonAnalogIO,
            this.toolStripButtonFaultHistory,
            this.toolStripButtonSoftwareOscilloscope,
            this.toolStripSeparator11,
            this.toolStripButtonUserUnits});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(721, 25);
			this.toolStrip1.SuppressHighlighting = false;
			this.toolStrip1.TabIndex = 11;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonConnectDisconnect
			// 
			this.toolStripButtonConnectDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			// With DisplayStyle set to Image no caption is drawn, so Text shows up only as the
			// tooltip.
			this.toolStripButtonConnectDisconnect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonConnectDisconnect.Image")));
			// Pixels of exactly Magenta in the image are drawn as transparent. This applies to
			// every toolbar button here.
			this.toolStripButtonConnectDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonConnectDisconnect.Name = "toolStripButtonConnectDisconnect";
			this.toolStripButtonConnectDisconnect.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonConnectDisconnect.Text = "Connect to Drive";
			this.toolStripButtonConnectDisconnect.Click += new System.EventHandler(this.toolStripButtonConnectDisconnect_Click);
			// 
			// toolStripButtonEthernet
			// 
			this.toolStripButtonEthernet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			// Ethernet, file open/save, stop, home and tuning filter all start disabled. Connect,
			// the two flash buttons, Motion Manager and Drive Status start enabled.
			this.toolStripButtonEthernet.Enabled = false;
			this.toolStripButtonEthernet.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonEthernet.Image")));
			this.toolStripButtonEthernet.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonEthernet.Name = "toolStripButtonEthernet";
			this.toolStripButtonEthernet.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonEthernet.Text = "Configure Ethernet";
			this.toolStripButtonEthernet.Click += new System.EventHandler(this.toolStripButtonEthernet_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonFileOpen
			// 
			this.toolStripButtonFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFileOpen.Enabled = false;
			this.toolStripButtonFileOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileOpen.Image")));
			this.toolStripButtonFileOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonFileOpen.Name = "toolStripButtonFileOpen";
			this.toolStripButtonFileOpen.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonFileOpen.Text = "Open File";
			this.toolStripButtonFileOpen.ToolTipText = "Open File";
			this.toolStripButtonFileOpen.Click += new System.EventHandler(this.toolStripButtonFileOpen_Click);
			// 
			// toolStripButtonFileSave
			// 
			this.toolStripButtonFileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonFileSave.Enabled = false;
			this.toolStripButtonFileSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFileSave.Image")));
			this.toolStripButtonFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonFileSave.Name = "toolStripButtonFileSave";
			this.toolStripButtonFileSave.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonFileSave.Text = "Save File";
			this.toolStripButtonFileSave.Click += new System.EventHandler(this.toolStripButtonFileSave_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonDriveRestoreFromFlash
			// 
			this.toolStripButtonDriveRestoreFromFlash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDriveRestoreFromFlash.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDriveRestoreFromFlash.Image")));
			this.toolStripButtonDriveRestoreFromFlash.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDriveRestoreFromFlash.Name = "toolStripButtonDriveRestoreFromFlash";
			this.toolStripButtonDriveRestoreFromFlash.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonDriveRestoreFromFlash.Text = "Restore Current Settings from Drive Flash";
			// The Click event is wired to a handler named for a menu item. This button and
			// anything else that uses toolStripMenuItemRestoreFromFlash_Click run the same code.
			this.toolStripButtonDriveRestoreFromFlash.Click += new System.EventHandler(this.toolStripMenuItemRestoreFromFlash_Click);
			// 
			// toolStripButtonDriveFlashWrite
			// 
			this.toolStripButtonDriveFlashWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDriveFlashWrite.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDriveFlashWrite.Image")));
			this.toolStripButtonDriveFlashWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDriveFlashWrite.Name = "toolStripButtonDriveFlashWrite";
			this.toolStripButtonDriveFlashWrite.Size = new System.Drawing.Size(23, 22);
			// This button sets only ToolTipText and leaves Text empty, unlike its neighbours. Its
			// hover text comes from that property.
			this.toolStripButtonDriveFlashWrite.ToolTipText = "Write Current Settings to Drive Flash";
			this.toolStripButtonDriveFlashWrite.Click += new System.EventHandler(this.toolStripButtonDriveWrite_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonEStop
			// 
			this.toolStripButtonEStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonEStop.Enabled = false;
			// The stop image comes from the project's Properties.Resources and not from the form's
			// resource file. A different resource file has to be edited to change it.
			this.toolStripButtonEStop.Image = global::IxbeVik.Properties.Resources.sStop16;
			this.toolStripButtonEStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonEStop.Name = "toolStripButtonEStop";
			this.toolStripButtonEStop.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonEStop.Text = "Software Stop";
			this.toolStripButtonEStop.Click += new System.EventHandler(this.toolStripButtonEStop_Click);
			// 
			// toolStripButtonHome
			// 
			this.toolStripButtonHome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonHome.Enabled = false;
			this.toolStripButtonHome.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonHome.Image")));
			this.toolStripButtonHome.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonHome.Name = "toolStripButtonHome";
			this.toolStripButtonHome.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonHome.Text = "Home";
			this.toolStripButtonHome.Click += new System.EventHandler(this.toolStripButtonHome_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonMotionManager
			// 
			this.toolStripButtonMotionManager.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMotionManager.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMotionManager.Image")));
			this.toolStripButtonMotionManager.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMotionManager.Name = "toolStripButtonMotionManager";
			this.toolStripButtonMotionManager.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonMotionManager.Text = "Motion Manager";
			this.toolStripButtonMotionManager.ToolTipText = "Motion Manager";
			this.toolStripButtonMotionManager.Click += new System.EventHandler(this.toolStripButtonMotionManager_Click);
			// 
			// toolStripButtonTuningFilter
			// 
			this.toolStripButtonTuningFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonTuningFilter.Enabled = false;
			this.toolStripButtonTuningFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTuningFilter.Image")));
			this.toolStripButtonTuningFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonTuningFilter.Name = "toolStripButtonTuningFilter";
			this.toolStripButtonTuningFilter.Size = new System.Drawing.Size(23, 22);
			this.toolStripButtonTuningFilter.Text = "Tuning Filter";
			this.toolStripButtonTuningFilter.ToolTipText = "Servo Motor Tuning Filter";
			this.toolStripButtonTuningFilter.Click += new System.EventHandler(this.toolStripButtonTuningFilter_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButtonDriveStatus
			// 
			this.toolStripButtonDriveStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDriveStatus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDriveStatus.Image")));
			this.toolStripButtonDriveStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDriveStatus.Name = "toolStripButtonDriveStatus";
			this.toolStripButtonDriveStatus.Size = new System.Drawing.Size(23, 22);
		}
	}
}
