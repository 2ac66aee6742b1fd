using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

namespace IxbeVik
{
    public partial class FormIxbeVik
    {
		#region Windows Form Designer generated code

		/// <summary>
		/// The rest of the I/O tab, the Fault and Safety Limits tabs and the first half of the Home
		/// tab; InitializeComponentPart6 goes on with the Home tab.
		/// </summary>
		private void InitializeComponentPart5()
		{
			this.tabPageIO.Controls.Add(this.groupBoxDigitalInputControl);
			this.tabPageIO.Controls.Add(this.groupBoxDigitalOutputs);
			this.tabPageIO.Controls.Add(this.groupBoxDigitalInputs);
			this.tabPageIO.Location = new System.Drawing.Point(4, 25);
			this.tabPageIO.Name = "tabPageIO";
			this.tabPageIO.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageIO.Size = new System.Drawing.Size(697, 495);
			this.tabPageIO.TabIndex = 7;
			this.tabPageIO.Text = "I/O";
			this.tabPageIO.UseVisualStyleBackColor = true;
			// 
			// groupBoxIOCommands
			// 
			this.groupBoxIOCommands.Controls.Add(this.buttonDefaultIOSettings);
			this.groupBoxIOCommands.Location = new System.Drawing.Point(498, 6);
			this.groupBoxIOCommands.Name = "groupBoxIOCommands";
			this.groupBoxIOCommands.Size = new System.Drawing.Size(193, 60);
			this.groupBoxIOCommands.TabIndex = 3;
			this.groupBoxIOCommands.TabStop = false;
			this.groupBoxIOCommands.Text = "I/O Commands";
			// 
			// buttonDefaultIOSettings
			// 
			this.buttonDefaultIOSettings.Location = new System.Drawing.Point(6, 19);
			this.buttonDefaultIOSettings.Name = "buttonDefaultIOSettings";
			this.buttonDefaultIOSettings.Size = new System.Drawing.Size(181, 30);
			this.buttonDefaultIOSettings.TabIndex = 0;
			this.buttonDefaultIOSettings.Text = "Restore Default I/O Settings";
			this.buttonDefaultIOSettings.UseVisualStyleBackColor = true;
			this.buttonDefaultIOSettings.Click += new System.EventHandler(this.buttonDefaultIOSettings_Click);
			// 
			// labelIO_IsNotConfiguredReason
			// 
			this.labelIO_IsNotConfiguredReason.AutoSize = true;
			this.labelIO_IsNotConfiguredReason.Location = new System.Drawing.Point(6, 440);
			this.labelIO_IsNotConfiguredReason.Name = "labelIO_IsNotConfiguredReason";
			this.labelIO_IsNotConfiguredReason.Size = new System.Drawing.Size(0, 13);
			this.labelIO_IsNotConfiguredReason.TabIndex = 4;
			this.labelIO_IsNotConfiguredReason.Text = "";
			this.labelIO_IsNotConfiguredReason.ForeColor = System.Drawing.Color.Red;
			// 
			// groupBoxBrakeConfig
			// 
			this.groupBoxBrakeConfig.Controls.Add(this.controlBrakeSettingsUser);
			this.groupBoxBrakeConfig.Location = new System.Drawing.Point(252, 230);
			this.groupBoxBrakeConfig.Name = "groupBoxBrakeConfig";
			this.groupBoxBrakeConfig.Size = new System.Drawing.Size(439, 110);
			this.groupBoxBrakeConfig.TabIndex = 5;
			this.groupBoxBrakeConfig.TabStop = false;
			this.groupBoxBrakeConfig.Text = "Brake";
			// 
			// controlBrakeSettingsUser
			// 
			this.controlBrakeSettingsUser.Location = new System.Drawing.Point(6, 19);
			this.controlBrakeSettingsUser.Name = "controlBrakeSettingsUser";
			this.controlBrakeSettingsUser.Size = new System.Drawing.Size(427, 85);
			this.controlBrakeSettingsUser.TabIndex = 0;
			// 
			// groupBoxDigitalInputControl
			// 
			this.groupBoxDigitalInputControl.Controls.Add(this.checkBoxUpdatePneumMove);
			this.groupBoxDigitalInputControl.Controls.Add(this.checkBoxIndexerOnPowerup);
			this.groupBoxDigitalInputControl.Controls.Add(this.labelDIDebouncing);
			this.groupBoxDigitalInputControl.Controls.Add(this.numericUpDownDigitalDebouncing);
			this.groupBoxDigitalInputControl.Controls.Add(this.labelUnitsDigitalDebouncing);
			this.groupBoxDigitalInputControl.Location = new System.Drawing.Point(252, 152);
			this.groupBoxDigitalInputControl.Name = "groupBoxDigitalInputControl";
			this.groupBoxDigitalInputControl.Size = new System.Drawing.Size(439, 72);
			this.groupBoxDigitalInputControl.TabIndex = 2;
			this.groupBoxDigitalInputControl.TabStop = false;
			this.groupBoxDigitalInputControl.Text = "Digital Input Control";
			// 
			// checkBoxIndexerOnPowerup
			// 
			this.checkBoxIndexerOnPowerup.AutoSize = true;
			this.checkBoxIndexerOnPowerup.Location = new System.Drawing.Point(6, 45);
			this.checkBoxIndexerOnPowerup.Name = "checkBoxIndexerOnPowerup";
			this.checkBoxIndexerOnPowerup.Size = new System.Drawing.Size(140, 17);
			this.checkBoxIndexerOnPowerup.TabIndex = 4;
			this.checkBoxIndexerOnPowerup.Text = "Start Indexer on Power Up";
			this.checkBoxIndexerOnPowerup.UseVisualStyleBackColor = true;
			this.checkBoxIndexerOnPowerup.CheckedChanged += new System.EventHandler(this.checkBoxIndexerOnPowerup_CheckedChanged);
			// 
			// labelDIDebouncing
			// 
			this.labelDIDebouncing.AutoSize = true;
			this.labelDIDebouncing.Location = new System.Drawing.Point(6, 21);
			this.labelDIDebouncing.Name = "labelDIDebouncing";
			this.labelDIDebouncing.Size = new System.Drawing.Size(62, 13);
			this.labelDIDebouncing.TabIndex = 0;
			this.labelDIDebouncing.Text = "Debouncing";
			// 
			// labelUnitsDigitalDebouncing
			// 
			this.labelUnitsDigitalDebouncing.AutoSize = true;
			this.labelUnitsDigitalDebouncing.Location = new System.Drawing.Point(131, 21);
			this.labelUnitsDigitalDebouncing.Name = "labelUnitsDigitalDebouncing";
			this.labelUnitsDigitalDebouncing.Size = new System.Drawing.Size(20, 13);
			this.labelUnitsDigitalDebouncing.TabIndex = 2;
			this.labelUnitsDigitalDebouncing.Text = "ms";
			// 
			// groupBoxDigitalOutputs
			// 
			this.groupBoxDigitalOutputs.Controls.Add(this.comboBoxOutput4);
			this.groupBoxDigitalOutputs.Controls.Add(this.labelDO4);
			this.groupBoxDigitalOutputs.Controls.Add(this.comboBoxOutput3);
			this.groupBoxDigitalOutputs.Controls.Add(this.labelDO3);
			this.groupBoxDigitalOutputs.Controls.Add(this.comboBoxOutput2);
			this.groupBoxDigitalOutputs.Controls.Add(this.label66);
			this.groupBoxDigitalOutputs.Controls.Add(this.comboBoxOutput1);
			this.groupBoxDigitalOutputs.Controls.Add(this.label67);
			this.groupBoxDigitalOutputs.Location = new System.Drawing.Point(252, 6);
			this.groupBoxDigitalOutputs.Name = "groupBoxDigitalOutputs";
			this.groupBoxDigitalOutputs.Size = new System.Drawing.Size(240, 140);
			this.groupBoxDigitalOutputs.TabIndex = 1;
			this.groupBoxDigitalOutputs.TabStop = false;
			this.groupBoxDigitalOutputs.Text = "Digital Outputs";
			// 
			// comboBoxOutput1
			// 
			this.comboBoxOutput1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxOutput1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutput1.FormattingEnabled = true;
			this.comboBoxOutput1.Location = new System.Drawing.Point(26, 25);
			this.comboBoxOutput1.Name = "comboBoxOutput1";
			this.comboBoxOutput1.Size = new System.Drawing.Size(205, 21);
			this.comboBoxOutput1.TabIndex = 1;
			this.comboBoxOutput1.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutput1_SelectedIndexChanged);
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(7, 29);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(13, 13);
			this.label67.TabIndex = 0;
			this.label67.Text = "1";
			// 
			// comboBoxOutput2
			// 
			this.comboBoxOutput2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxOutput2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutput2.FormattingEnabled = true;
			this.comboBoxOutput2.Location = new System.Drawing.Point(26, 52);
			this.comboBoxOutput2.Name = "comboBoxOutput2";
			this.comboBoxOutput2.Size = new System.Drawing.Size(205, 21);
			this.comboBoxOutput2.TabIndex = 3;
			this.comboBoxOutput2.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutput2_SelectedIndexChanged);
			// 
			// label66
			// 
			this.label66.AutoSize = true;
			this.label66.Location = new System.Drawing.Point(7, 56);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(13, 13);
			this.label66.TabIndex = 2;
			this.label66.Text = "2";
			// 
			// comboBoxOutput3
			// 
			this.comboBoxOutput3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxOutput3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutput3.FormattingEnabled = true;
			this.comboBoxOutput3.Location = new System.Drawing.Point(26, 79);
			this.comboBoxOutput3.Name = "comboBoxOutput3";
			this.comboBoxOutput3.Size = new System.Drawing.Size(205, 21);
			this.comboBoxOutput3.TabIndex = 5;
			this.comboBoxOutput3.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutput3_SelectedIndexChanged);
			// 
			// labelDO3
			// 
			this.labelDO3.AutoSize = true;
			this.labelDO3.Location = new System.Drawing.Point(7, 83);
			this.labelDO3.Name = "labelDO3";
			this.labelDO3.Size = new System.Drawing.Size(13, 13);
			this.labelDO3.TabIndex = 4;
			this.labelDO3.Text = "3";
			// 
			// comboBoxOutput4
			// 
			this.comboBoxOutput4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxOutput4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutput4.FormattingEnabled = true;
			this.comboBoxOutput4.Location = new System.Drawing.Point(26, 106);
			this.comboBoxOutput4.Name = "comboBoxOutput4";
			this.comboBoxOutput4.Size = new System.Drawing.Size(205, 21);
			this.comboBoxOutput4.TabIndex = 7;
			this.comboBoxOutput4.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutput4_SelectedIndexChanged);
			// 
			// labelDO4
			// 
			this.labelDO4.AutoSize = true;
			this.labelDO4.Location = new System.Drawing.Point(7, 110);
			this.labelDO4.Name = "labelDO4";
			this.labelDO4.Size = new System.Drawing.Size(13, 13);
			this.labelDO4.TabIndex = 6;
			this.labelDO4.Text = "4";
			// 
			// groupBoxDigitalInputs
			// 
			this.groupBoxDigitalInputs.Controls.Add(this.comboBoxInput8);
			this.groupBoxDigitalInputs.Controls.Add(this.labelDI8);
			this.groupBoxDigitalInputs.Controls.Add(this.comboBoxInput7);
			this.groupBoxDigitalInputs.Controls.Add(this.labelDI7);
			this.groupBoxDigitalInputs.Controls.Add(this.comboBoxInput6);
			this.groupBoxDigitalInputs.Controls.Add(this.labelDI6);
			this.groupBoxDigitalInputs.Controls.Add(this.comboBoxInput5);
			this.groupBoxDigitalInputs.Controls.Add(this.labelDI5);
			this.groupBoxDigitalInputs.Controls.Add(this.comboBoxInput4);
			this.groupBoxDigitalInputs.Controls.Add(this.label54);
			this.groupBoxDigitalInputs.Controls.Add(this.comboBoxInput3);
			this.groupBoxDigitalInputs.Controls.Add(this.label55);
			this.groupBoxDigitalInputs.Controls.Add(this.comboBoxInput2);
			this.groupBoxDigitalInputs.Controls.Add(this.label53);
			this.groupBoxDigitalInputs.Controls.Add(this.comboBoxInput1);
			this.groupBoxDigitalInputs.Controls.Add(this.label52);
			this.groupBoxDigitalInputs.Location = new System.Drawing.Point(6, 6);
			this.groupBoxDigitalInputs.Name = "groupBoxDigitalInputs";
			this.groupBoxDigitalInputs.Size = new System.Drawing.Size(240, 252);
			this.groupBoxDigitalInputs.TabIndex = 0;
			this.groupBoxDigitalInputs.TabStop = false;
			this.groupBoxDigitalInputs.Text = "Digital Inputs";
			// 
			// comboBoxInput1
			// 
			this.comboBoxInput1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxInput1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput1.FormattingEnabled = true;
			this.comboBoxInput1.Location = new System.Drawing.Point(26, 25);
			this.comboBoxInput1.Name = "comboBoxInput1";
			this.comboBoxInput1.Size = new System.Drawing.Size(205, 21);
			this.comboBoxInput1.TabIndex = 1;
			this.comboBoxInput1.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput1_SelectedIndexChanged);
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(7, 29);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(13, 13);
			this.label52.TabIndex = 0;
			this.label52.Text = "1";
			// 
			// comboBoxInput2
			// 
			this.comboBoxInput2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxInput2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput2.FormattingEnabled = true;
			this.comboBoxInput2.Location = new System.Drawing.Point(26, 52);
			this.comboBoxInput2.Name = "comboBoxInput2";
			this.comboBoxInput2.Size = new System.Drawing.Size(205, 21);
			this.comboBoxInput2.TabIndex = 3;
			this.comboBoxInput2.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput2_SelectedIndexChanged);
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(7, 56);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(13, 13);
			this.label53.TabIndex = 2;
			this.label53.Text = "2";
			// 
			// comboBoxInput3
			// 
			this.comboBoxInput3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxInput3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput3.FormattingEnabled = true;
			this.comboBoxInput3.Location = new System.Drawing.Point(26, 79);
			this.comboBoxInput3.Name = "comboBoxInput3";
			this.comboBoxInput3.Size = new System.Drawing.Size(205, 21);
			this.comboBoxInput3.TabIndex = 5;
			this.comboBoxInput3.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput3_SelectedIndexChanged);
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(7, 83);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(13, 13);
			this.label55.TabIndex = 4;
			this.label55.Text = "3";
			// 
			// comboBoxInput4
			// 
			this.comboBoxInput4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxInput4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput4.FormattingEnabled = true;
			this.comboBoxInput4.Location = new System.Drawing.Point(26, 106);
			this.comboBoxInput4.Name = "comboBoxInput4";
			this.comboBoxInput4.Size = new System.Drawing.Size(205, 21);
			this.comboBoxInput4.TabIndex = 7;
			this.comboBoxInput4.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput4_SelectedIndexChanged);
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(7, 110);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(13, 13);
			this.label54.TabIndex = 6;
			this.label54.Text = "4";
			// 
			// comboBoxInput5
			// 
			this.comboBoxInput5.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxInput5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput5.FormattingEnabled = true;
			this.comboBoxInput5.Location = new System.Drawing.Point(26, 133);
			this.comboBoxInput5.Name = "comboBoxInput5";
			this.comboBoxInput5.Size = new System.Drawing.Size(205, 21);
			this.comboBoxInput5.TabIndex = 9;
			this.comboBoxInput5.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput5_SelectedIndexChanged);
			// 
			// labelDI5
			// 
			this.labelDI5.AutoSize = true;
			this.labelDI5.Location = new System.Drawing.Point(7, 137);
			this.labelDI5.Name = "labelDI5";
			this.labelDI5.Size = new System.Drawing.Size(13, 13);
			this.labelDI5.TabIndex = 8;
			this.labelDI5.Text = "5";
			// 
			// comboBoxInput6
			// 
			this.comboBoxInput6.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxInput6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput6.FormattingEnabled = true;
			this.comboBoxInput6.Location = new System.Drawing.Point(26, 160);
			this.comboBoxInput6.Name = "comboBoxInput6";
			this.comboBoxInput6.Size = new System.Drawing.Size(205, 21);
			this.comboBoxInput6.TabIndex = 11;
			this.comboBoxInput6.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput6_SelectedIndexChanged);
			// 
			// labelDI6
			// 
			this.labelDI6.AutoSize = true;
			this.labelDI6.Location = new System.Drawing.Point(7, 164);
			this.labelDI6.Name = "labelDI6";
			this.labelDI6.Size = new System.Drawing.Size(13, 13);
			this.labelDI6.TabIndex = 10;
			this.labelDI6.Text = "6";
			// 
			// comboBoxInput7
			// 
			this.comboBoxInput7.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxInput7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput7.FormattingEnabled = true;
			this.comboBoxInput7.Location = new System.Drawing.Point(26, 187);
			this.comboBoxInput7.Name = "comboBoxInput7";
			this.comboBoxInput7.Size = new System.Drawing.Size(205, 21);
			this.comboBoxInput7.TabIndex = 13;
			this.comboBoxInput7.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput7_SelectedIndexChanged);
			// 
			// labelDI7
			// 
			this.labelDI7.AutoSize = true;
			this.labelDI7.Location = new System.Drawing.Point(7, 191);
			this.labelDI7.Name = "labelDI7";
			this.labelDI7.Size = new System.Drawing.Size(13, 13);
			this.labelDI7.TabIndex = 12;
			this.labelDI7.Text = "7";
			// 
			// comboBoxInput8
			// 
			this.comboBoxInput8.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.comboBoxInput8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput8.FormattingEnabled = true;
			this.comboBoxInput8.Location = new System.Drawing.Point(26, 214);
			this.comboBoxInput8.Name = "comboBoxInput8";
			this.comboBoxInput8.Size = new System.Drawing.Size(205, 21);
			this.comboBoxInput8.TabIndex = 15;
			this.comboBoxInput8.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput8_SelectedIndexChanged);
			// 
			// labelDI8
			// 
			this.labelDI8.AutoSize = true;
			this.labelDI8.Location = new System.Drawing.Point(7, 218);
			this.labelDI8.Name = "labelDI8";
			this.labelDI8.Size = new System.Drawing.Size(13, 13);
			this.labelDI8.TabIndex = 14;
			this.labelDI8.Text = "8";
			// 
			// tabPageFault
			// 
			this.tabPageFault.ContextMenuStrip = this.contextMenuStripHelp;
			this.tabPageFault.Controls.Add(this.labelFaultsConfigured);
			this.tabPageFault.Controls.Add(this.groupBoxMonitorSafety);
			this.tabPageFault.Controls.Add(this.groupBoxMonitorFaults);
			this.tabPageFault.Location = new System.Drawing.Point(4, 25);
			this.tabPageFault.Name = "tabPageFault";
			this.tabPageFault.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageFault.Size = new System.Drawing.Size(697, 495);
			this.tabPageFault.TabIndex = 8;
			this.tabPageFault.Text = "Fault";
			this.tabPageFault.UseVisualStyleBackColor = true;
			// 
			// labelFaultsConfigured
			// 
			this.labelFaultsConfigured.AutoSize = true;
			this.labelFaultsConfigured.Location = new System.Drawing.Point(6, 452);
			this.labelFaultsConfigured.Name = "labelFaultsConfigured";
			this.labelFaultsConfigured.Size = new System.Drawing.Size(0, 13);
			this.labelFaultsConfigured.TabIndex = 2;
			this.labelFaultsConfigured.Text = "";
			this.labelFaultsConfigured.ForeColor = System.Drawing.Color.Red;
			// 
			// groupBoxMonitorSafety
			// 
			this.groupBoxMonitorSafety.Location = new System.Drawing.Point(6, 6);
			this.groupBoxMonitorSafety.Name = "groupBoxMonitorSafety";
			this.groupBoxMonitorSafety.Size = new System.Drawing.Size(340, 440);
			this.groupBoxMonitorSafety.TabIndex = 0;
			this.groupBoxMonitorSafety.TabStop = false;
			this.groupBoxMonitorSafety.Text = "Safety Monitoring";
			// 
			// groupBoxMonitorFaults
			// 
			this.groupBoxMonitorFaults.Location = new System.Drawing.Point(352, 6);
			this.groupBoxMonitorFaults.Name = "groupBoxMonitorFaults";
			this.groupBoxMonitorFaults.Size = new System.Drawing.Size(339, 440);
			this.groupBoxMonitorFaults.TabIndex = 1;
			this.groupBoxMonitorFaults.TabStop = false;
			this.groupBoxMonitorFaults.Text = "Fault Monitoring";
			// 
			// tabPageSafetyLimits
			// 
			this.tabPageSafetyLimits.ContextMenuStrip = this.contextMenuStripHelp;
			this.tabPageSafetyLimits.Controls.Add(this.labelHasEncoderInformation);
			this.tabPageSafetyLimits.Controls.Add(this.groupBoxSafetyLimits);
			this.tabPageSafetyLimits.Controls.Add(this.groupBox14);
			this.tabPageSafetyLimits.Controls.Add(this.groupBoxMotionInPositionCriteria);
			this.tabPageSafetyLimits.Controls.Add(this.groupBox13);
			this.tabPageSafetyLimits.Controls.Add(this.groupBox17);
			this.tabPageSafetyLimits.Location = new System.Drawing.Point(4, 25);
			this.tabPageSafetyLimits.Name = "tabPageSafetyLimits";
			this.tabPageSafetyLimits.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSafetyLimits.Size = new System.Drawing.Size(697, 495);
			this.tabPageSafetyLimits.TabIndex = 9;
			this.tabPageSafetyLimits.Text = "Safety Limits";
			this.tabPageSafetyLimits.UseVisualStyleBackColor = true;
			this.tabPageSafetyLimits.Enter += new System.EventHandler(this.tabPageSafetyLimits_Enter);
			// 
			// labelHasEncoderInformation
			// 
			this.labelHasEncoderInformation.AutoSize = true;
			this.labelHasEncoderInformation.Location = new System.Drawing.Point(9, 468);
			this.labelHasEncoderInformation.Name = "labelHasEncoderInformation";
			this.labelHasEncoderInformation.Size = new System.Drawing.Size(0, 13);
			this.labelHasEncoderInformation.TabIndex = 5;
			this.labelHasEncoderInformation.Text = "Position and velocity error limits need an encoder.";
			// 
			// groupBoxSafetyLimits
			// 
			this.groupBoxSafetyLimits.Controls.Add(this.checkBoxEcoMode);
			this.groupBoxSafetyLimits.Controls.Add(this.controlNumericScrollLimitConfigPosSoftwareLimit);
			this.groupBoxSafetyLimits.Controls.Add(this.controlNumericScrollLimitConfigNegSoftwareLimit);
			this.groupBoxSafetyLimits.Controls.Add(this.controlNumericScrollLimitConfigPosZone);
			this.groupBoxSafetyLimits.Controls.Add(this.controlNumericScrollLimitConfigNegZone);
			this.groupBoxSafetyLimits.Location = new System.Drawing.Point(6, 6);
			this.groupBoxSafetyLimits.Name = "groupBoxSafetyLimits";
			this.groupBoxSafetyLimits.Size = new System.Drawing.Size(685, 218);
			this.groupBoxSafetyLimits.TabIndex = 0;
			this.groupBoxSafetyLimits.TabStop = false;
			this.groupBoxSafetyLimits.Text = "Position Limits";
			// 
			// controlNumericScrollLimitConfigPosSoftwareLimit
			// 
			this.controlNumericScrollLimitConfigPosSoftwareLimit.Location = new System.Drawing.Point(6, 70);
			this.controlNumericScrollLimitConfigPosSoftwareLimit.Name = "controlNumericScrollLimitConfigPosSoftwareLimit";
			this.controlNumericScrollLimitConfigPosSoftwareLimit.Size = new System.Drawing.Size(673, 34);
			this.controlNumericScrollLimitConfigPosSoftwareLimit.TabIndex = 1;
			this.controlNumericScrollLimitConfigPosSoftwareLimit.Text = "Positive Software Limit";
			this.controlNumericScrollLimitConfigPosSoftwareLimit.ValueUpdated += this.controlNumericScrollLimitConfigPosSoftwareLimit_ValueUpdated;
			// 
			// controlNumericScrollLimitConfigNegSoftwareLimit
			// 
			this.controlNumericScrollLimitConfigNegSoftwareLimit.Location = new System.Drawing.Point(6, 106);
			this.controlNumericScrollLimitConfigNegSoftwareLimit.Name = "controlNumericScrollLimitConfigNegSoftwareLimit";
			this.controlNumericScrollLimitConfigNegSoftwareLimit.Size = new System.Drawing.Size(673, 34);
			this.controlNumericScrollLimitConfigNegSoftwareLimit.TabIndex = 2;
			this.controlNumericScrollLimitConfigNegSoftwareLimit.Text = "Negative Software Limit";
			this.controlNumericScrollLimitConfigNegSoftwareLimit.ValueUpdated += this.controlNumericScrollLimitConfigNegSoftwareLimit_ValueUpdated;
			// 
			// controlNumericScrollLimitConfigPosZone
			// 
			this.controlNumericScrollLimitConfigPosZone.Location = new System.Drawing.Point(6, 142);
			this.controlNumericScrollLimitConfigPosZone.Name = "controlNumericScrollLimitConfigPosZone";
			this.controlNumericScrollLimitConfigPosZone.Size = new System.Drawing.Size(673, 34);
			this.controlNumericScrollLimitConfigPosZone.TabIndex = 3;
			this.controlNumericScrollLimitConfigPosZone.Text = "Positive Zone";
			this.controlNumericScrollLimitConfigPosZone.ValueUpdated += this.controlNumericScrollLimitConfigPosZone_ValueUpdated;
			// 
			// controlNumericScrollLimitConfigNegZone
			// 
			this.controlNumericScrollLimitConfigNegZone.Location = new System.Drawing.Point(6, 178);
			this.controlNumericScrollLimitConfigNegZone.Name = "controlNumericScrollLimitConfigNegZone";
			this.controlNumericScrollLimitConfigNegZone.Size = new System.Drawing.Size(673, 34);
			this.controlNumericScrollLimitConfigNegZone.TabIndex = 4;
			this.controlNumericScrollLimitConfigNegZone.Text = "Negative Zone";
			this.controlNumericScrollLimitConfigNegZone.ValueUpdated += this.controlNumericScrollLimitConfigNegZone_ValueUpdated;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.controlNumericConfigMaxVel);
			this.groupBox14.Controls.Add(this.controlNumericConfigMaxAccelDecel);
			this.groupBox14.Location = new System.Drawing.Point(6, 230);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(340, 86);
			this.groupBox14.TabIndex = 1;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Motion Limits";
			// 
			// controlNumericConfigMaxVel
			// 
			this.controlNumericConfigMaxVel.Location = new System.Drawing.Point(6, 19);
			this.controlNumericConfigMaxVel.Name = "controlNumericConfigMaxVel";
			this.controlNumericConfigMaxVel.Size = new System.Drawing.Size(328, 30);
			this.controlNumericConfigMaxVel.TabIndex = 0;
			this.controlNumericConfigMaxVel.Text = "Maximum Velocity";
			this.controlNumericConfigMaxVel.ValueUpdated += this.controlNumericConfigMaxVel_ValueUpdated;
			// 
			// controlNumericConfigMaxAccelDecel
			// 
			this.controlNumericConfigMaxAccelDecel.Location = new System.Drawing.Point(6, 50);
			this.controlNumericConfigMaxAccelDecel.Name = "controlNumericConfigMaxAccelDecel";
			this.controlNumericConfigMaxAccelDecel.Size = new System.Drawing.Size(328, 30);
			this.controlNumericConfigMaxAccelDecel.TabIndex = 1;
			this.controlNumericConfigMaxAccelDecel.Text = "Maximum Accel/Decel";
			this.controlNumericConfigMaxAccelDecel.ValueUpdated += this.controlNumericConfigMaxAccelDecel_ValueUpdated;
			// 
			// groupBoxMotionInPositionCriteria
			// 
			this.groupBoxMotionInPositionCriteria.Controls.Add(this.checkBoxMotionEndpointCorrection);
			this.groupBoxMotionInPositionCriteria.Controls.Add(this.controlNumericConfigForceSettleTime);
			this.groupBoxMotionInPositionCriteria.Controls.Add(this.controlNumericConfigSettleTime);
			this.groupBoxMotionInPositionCriteria.Controls.Add(this.controlNumericConfigInPosition);
			this.groupBoxMotionInPositionCriteria.Location = new System.Drawing.Point(6, 322);
			this.groupBoxMotionInPositionCriteria.Name = "groupBoxMotionInPositionCriteria";
			this.groupBoxMotionInPositionCriteria.Size = new System.Drawing.Size(340, 140);
			this.groupBoxMotionInPositionCriteria.TabIndex = 2;
			this.groupBoxMotionInPositionCriteria.TabStop = false;
			this.groupBoxMotionInPositionCriteria.Text = "In Position Criteria";
			// 
			// controlNumericConfigInPosition
			// 
			this.controlNumericConfigInPosition.Location = new System.Drawing.Point(6, 19);
			this.controlNumericConfigInPosition.Name = "controlNumericConfigInPosition";
			this.controlNumericConfigInPosition.Size = new System.Drawing.Size(328, 30);
			this.controlNumericConfigInPosition.TabIndex = 0;
			this.controlNumericConfigInPosition.Text = "In Position Distance";
			this.controlNumericConfigInPosition.ValueUpdated += this.controlNumericConfigInPosition_ValueUpdated;
			// 
			// controlNumericConfigSettleTime
			// 
			this.controlNumericConfigSettleTime.Location = new System.Drawing.Point(6, 50);
			this.controlNumericConfigSettleTime.Name = "controlNumericConfigSettleTime";
			this.controlNumericConfigSettleTime.Size = new System.Drawing.Size(328, 30);
			this.controlNumericConfigSettleTime.TabIndex = 1;
			this.controlNumericConfigSettleTime.Text = "Settle Time";
			this.controlNumericConfigSettleTime.ValueUpdated += this.controlNumericConfigSettleTime_ValueUpdated;
			// 
			// controlNumericConfigForceSettleTime
			// 
			this.controlNumericConfigForceSettleTime.Location = new System.Drawing.Point(6, 81);
			this.controlNumericConfigForceSettleTime.Name = "controlNumericConfigForceSettleTime";
			this.controlNumericConfigForceSettleTime.Size = new System.Drawing.Size(328, 30);
			this.controlNumericConfigForceSettleTime.TabIndex = 2;
			this.controlNumericConfigForceSettleTime.Text = "Force Move Settle Time";
			this.controlNumericConfigForceSettleTime.ValueUpdated += this.controlNumericConfigForceSettleTime_ValueUpdated;
			// 
			// checkBoxMotionEndpointCorrection
			// 
			this.checkBoxMotionEndpointCorrection.AutoSize = true;
			this.checkBoxMotionEndpointCorrection.Location = new System.Drawing.Point(9, 115);
			this.checkBoxMotionEndpointCorrection.Name = "checkBoxMotionEndpointCorrection";
			this.checkBoxMotionEndpointCorrection.Size = new System.Drawing.Size(150, 17);
			this.checkBoxMotionEndpointCorrection.TabIndex = 3;
			this.checkBoxMotionEndpointCorrection.Text = "Endpoint Correction";
			this.checkBoxMotionEndpointCorrection.UseVisualStyleBackColor = true;
			this.checkBoxMotionEndpointCorrection.CheckedChanged += new System.EventHandler(this.checkBoxMotionEndpointCorrection_CheckedChanged);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.controlNumericConfigHoldingCurrent);
			this.groupBox13.Controls.Add(this.controlNumericConfigContCurrentMax);
			this.groupBox13.Controls.Add(this.controlNumericConfigPeakCurDuration);
			this.groupBox13.Controls.Add(this.controlNumericConfigPeakCurMax);
			this.groupBox13.Location = new System.Drawing.Point(352, 230);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(339, 150);
			this.groupBox13.TabIndex = 3;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Current Limits";
			// 
			// controlNumericConfigPeakCurMax
			// 
			this.controlNumericConfigPeakCurMax.Location = new System.Drawing.Point(6, 19);
			this.controlNumericConfigPeakCurMax.Name = "controlNumericConfigPeakCurMax";
			this.controlNumericConfigPeakCurMax.Size = new System.Drawing.Size(327, 30);
			this.controlNumericConfigPeakCurMax.TabIndex = 0;
			this.controlNumericConfigPeakCurMax.Text = "Peak Current";
			this.controlNumericConfigPeakCurMax.ValueUpdated += this.controlNumericConfigPeakCurMax_ValueUpdated;
			// 
			// controlNumericConfigPeakCurDuration
			// 
			this.controlNumericConfigPeakCurDuration.Location = new System.Drawing.Point(6, 50);
			this.controlNumericConfigPeakCurDuration.Name = "controlNumericConfigPeakCurDuration";
			this.controlNumericConfigPeakCurDuration.Size = new System.Drawing.Size(327, 30);
			this.controlNumericConfigPeakCurDuration.TabIndex = 1;
			this.controlNumericConfigPeakCurDuration.Text = "Peak Current Duration";
			this.controlNumericConfigPeakCurDuration.ValueUpdated += this.controlNumericConfigPeakCurDuration_ValueUpdated;
			// 
			// controlNumericConfigContCurrentMax
			// 
			this.controlNumericConfigContCurrentMax.Location = new System.Drawing.Point(6, 81);
			this.controlNumericConfigContCurrentMax.Name = "controlNumericConfigContCurrentMax";
			this.controlNumericConfigContCurrentMax.Size = new System.Drawing.Size(327, 30);
			this.controlNumericConfigContCurrentMax.TabIndex = 2;
			this.controlNumericConfigContCurrentMax.Text = "Continuous Current";
			this.controlNumericConfigContCurrentMax.ValueUpdated += this.controlNumericConfigContCurrentMax_ValueUpdated;
			// 
			// controlNumericConfigHoldingCurrent
			// 
			this.controlNumericConfigHoldingCurrent.Location = new System.Drawing.Point(6, 112);
			this.controlNumericConfigHoldingCurrent.Name = "controlNumericConfigHoldingCurrent";
			this.controlNumericConfigHoldingCurrent.Size = new System.Drawing.Size(327, 30);
			this.controlNumericConfigHoldingCurrent.TabIndex = 3;
			this.controlNumericConfigHoldingCurrent.Text = "Holding Current";
			this.controlNumericConfigHoldingCurrent.ValueUpdated += this.controlNumericConfigHoldingCurrent_ValueUpdated;
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.controlNumericConfigVelocityError);
			this.groupBox17.Controls.Add(this.controlNumericConfigPositionError);
			this.groupBox17.Location = new System.Drawing.Point(352, 386);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(339, 86);
			this.groupBox17.TabIndex = 4;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Following Error";
			// 
			// controlNumericConfigPositionError
			// 
			this.controlNumericConfigPositionError.Location = new System.Drawing.Point(6, 19);
			this.controlNumericConfigPositionError.Name = "controlNumericConfigPositionError";
			this.controlNumericConfigPositionError.Size = new System.Drawing.Size(327, 30);
			this.controlNumericConfigPositionError.TabIndex = 0;
			this.controlNumericConfigPositionError.Text = "Position Error";
			this.controlNumericConfigPositionError.ValueUpdated += this.controlNumericConfigPositionError_ValueUpdated;
			// 
			// controlNumericConfigVelocityError
			// 
			this.controlNumericConfigVelocityError.Location = new System.Drawing.Point(6, 50);
			this.controlNumericConfigVelocityError.Name = "controlNumericConfigVelocityError";
			this.controlNumericConfigVelocityError.Size = new System.Drawing.Size(327, 30);
			this.controlNumericConfigVelocityError.TabIndex = 1;
			this.controlNumericConfigVelocityError.Text = "Velocity Error";
			this.controlNumericConfigVelocityError.ValueUpdated += this.controlNumericConfigVelocityError_ValueUpdated;
			// 
			// tabPageHome
			// 
			this.tabPageHome.ContextMenuStrip = this.contextMenuStripHelp;
			this.tabPageHome.Controls.Add(this.groupBoxMMControls);
			this.tabPageHome.Controls.Add(this.groupBoxHomeMotionProfile);
			this.tabPageHome.Controls.Add(this.groupBoxHomeAdditionalSettings);
			this.tabPageHome.Controls.Add(this.groupBoxHomeDirection);
			this.tabPageHome.Controls.Add(this.comboBoxHomeMethod);
			this.tabPageHome.Controls.Add(this.label78);
			this.tabPageHome.Location = new System.Drawing.Point(4, 25);
			this.tabPageHome.Name = "tabPageHome";
			this.tabPageHome.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageHome.Size = new System.Drawing.Size(697, 495);
			this.tabPageHome.TabIndex = 10;
			this.tabPageHome.Text = "Home";
			this.tabPageHome.UseVisualStyleBackColor = true;
			// 
			// groupBoxMMControls
			// 
			this.groupBoxMMControls.Controls.Add(this.buttonHome);
			this.groupBoxMMControls.Controls.Add(this.pictureBoxHomeStatusEnabled);
			this.groupBoxMMControls.Controls.Add(this.labelEnabled);
			this.groupBoxMMControls.Controls.Add(this.pictureBoxHomeStatusHomed);
			this.groupBoxMMControls.Controls.Add(this.label7);
			this.groupBoxMMControls.Controls.Add(this.labelHomeStatusActualPosition);
			this.groupBoxMMControls.Controls.Add(this.textBoxHomeStatusActualPosition);
			this.groupBoxMMControls.Controls.Add(this.labelUnitsHomeStatusActualPosition);
			this.groupBoxMMControls.Location = new System.Drawing.Point(310, 8);
			this.groupBoxMMControls.Name = "groupBoxMMControls";
			this.groupBoxMMControls.Size = new System.Drawing.Size(250, 110);
			this.groupBoxMMControls.TabIndex = 5;
			this.groupBoxMMControls.TabStop = false;
			this.groupBoxMMControls.Text = "Home Status";
			// 
			// pictureBoxHomeStatusEnabled
			// 
			this.pictureBoxHomeStatusEnabled.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxHomeStatusEnabled.Location = new System.Drawing.Point(140, 22);
			this.pictureBoxHomeStatusEnabled.Name = "pictureBoxHomeStatusEnabled";
			this.pictureBoxHomeStatusEnabled.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxHomeStatusEnabled.TabIndex = 2;
			this.pictureBoxHomeStatusEnabled.State = UserControlLED.LEDState.Off;
			this.pictureBoxHomeStatusEnabled.TabStop = false;
			// 
			// labelEnabled
			// 
			this.labelEnabled.AutoSize = true;
			this.labelEnabled.Location = new System.Drawing.Point(165, 25);
			this.labelEnabled.Name = "labelEnabled";
			this.labelEnabled.Size = new System.Drawing.Size(46, 13);
			this.labelEnabled.TabIndex = 3;
			this.labelEnabled.Text = "Enabled";
			// 
			// pictureBoxHomeStatusHomed
			// 
			this.pictureBoxHomeStatusHomed.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxHomeStatusHomed.Location = new System.Drawing.Point(140, 47);
			this.pictureBoxHomeStatusHomed.Name = "pictureBoxHomeStatusHomed";
			this.pictureBoxHomeStatusHomed.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxHomeStatusHomed.TabIndex = 4;
			this.pictureBoxHomeStatusHomed.State = UserControlLED.LEDState.Off;
			this.pictureBoxHomeStatusHomed.TabStop = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(165, 50);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(43, 13);
			this.label7.TabIndex = 5;
			this.label7.Text = "Homed";
			// 
			// labelHomeStatusActualPosition
			// 
			this.labelHomeStatusActualPosition.AutoSize = true;
			this.labelHomeStatusActualPosition.Location = new System.Drawing.Point(6, 82);
			this.labelHomeStatusActualPosition.Name = "labelHomeStatusActualPosition";
			this.labelHomeStatusActualPosition.Size = new System.Drawing.Size(80, 13);
			this.labelHomeStatusActualPosition.TabIndex = 6;
			this.labelHomeStatusActualPosition.Text = "Actual Position";
			// 
			// textBoxHomeStatusActualPosition
			// 
			this.textBoxHomeStatusActualPosition.Location = new System.Drawing.Point(100, 79);
			this.textBoxHomeStatusActualPosition.Name = "textBoxHomeStatusActualPosition";
			this.textBoxHomeStatusActualPosition.Size = new System.Drawing.Size(80, 20);
			this.textBoxHomeStatusActualPosition.TabIndex = 7;
			this.textBoxHomeStatusActualPosition.ReadOnly = true;
			// 
			// labelUnitsHomeStatusActualPosition
			// 
			this.labelUnitsHomeStatusActualPosition.AutoSize = true;
			this.labelUnitsHomeStatusActualPosition.Location = new System.Drawing.Point(185, 82);
			this.labelUnitsHomeStatusActualPosition.Name = "labelUnitsHomeStatusActualPosition";
			this.labelUnitsHomeStatusActualPosition.Size = new System.Drawing.Size(15, 13);
			this.labelUnitsHomeStatusActualPosition.TabIndex = 8;
			this.labelUnitsHomeStatusActualPosition.Text = "in";
			// 
			// groupBoxHomeMotionProfile
			// 
			this.groupBoxHomeMotionProfile.Controls.Add(this.numericUpDownHomeForcePercent);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelMMForcePercent);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelUnitsHomeForce);
			this.groupBoxHomeMotionProfile.Controls.Add(this.numericUpDownHomeOffset);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelHomeOffset);
			this.groupBoxHomeMotionProfile.Controls.Add(this.numericUpDownHomeAccel);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelHomeAccel);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelUnitsHomeVelocityToHome);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelUnitsHomeOffset);
			this.groupBoxHomeMotionProfile.Controls.Add(this.numericUpDownHomeVelocityToOffset);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelUnitsHomeVToOffset);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelHomeVToOffset);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelUnitsHomeAccel);
			this.groupBoxHomeMotionProfile.Controls.Add(this.labelHomeVelocityToHome);
			this.groupBoxHomeMotionProfile.Controls.Add(this.numericUpDownHomeVelocityToHome);
			this.groupBoxHomeMotionProfile.Location = new System.Drawing.Point(6, 95);
			this.groupBoxHomeMotionProfile.Name = "groupBoxHomeMotionProfile";
			this.groupBoxHomeMotionProfile.Size = new System.Drawing.Size(295, 158);
			this.groupBoxHomeMotionProfile.TabIndex = 3;
			this.groupBoxHomeMotionProfile.TabStop = false;
			this.groupBoxHomeMotionProfile.Text = "Motion Profile";
			// 
			// numericUpDownHomeForcePercent
			// 
			this.numericUpDownHomeForcePercent.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownHomeForcePercent.DecimalPlaces = 0;
			this.numericUpDownHomeForcePercent.Location = new System.Drawing.Point(131, 127);
			this.numericUpDownHomeForcePercent.Name = "numericUpDownHomeForcePercent";
			this.numericUpDownHomeForcePercent.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownHomeForcePercent.TabIndex = 5;
			this.numericUpDownHomeForcePercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericUpDownHomeForcePercent.ValueChanged += new System.EventHandler(this.numericUpDownHomeForcePercent_ValueChanged);
			this.numericUpDownHomeForcePercent.Enter += new System.EventHandler(this.numericUpDownSelectText_OnEnter);
			numericUpDownHomeForcePercent.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSelectText_OnClick);
			// 
			// labelMMForcePercent
			// 
			this.labelMMForcePercent.AutoSize = true;
			this.labelMMForcePercent.Location = new System.Drawing.Point(86, 129);
			this.labelMMForcePercent.Name = "labelMMForcePercent";
			this.labelMMForcePercent.Size = new System.Drawing.Size(34, 13);
			this.labelMMForcePercent.TabIndex = 29;
			this.labelMMForcePercent.Text = "Force";
			this.labelMMForcePercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelUnitsHomeForce
			// 
			this.labelUnitsHomeForce.AutoSize = true;
			this.labelUnitsHomeForce.Location = new System.Drawing.Point(216, 129);
			this.labelUnitsHomeForce.Name = "labelUnitsHomeForce";
			this.labelUnitsHomeForce.Size = new System.Drawing.Size(15, 13);
			this.labelUnitsHomeForce.TabIndex = 30;
			this.labelUnitsHomeForce.Text = "%";
			this.labelUnitsHomeForce.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericUpDownHomeOffset
			// 
			this.numericUpDownHomeOffset.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.numericUpDownHomeOffset.DecimalPlaces = 3;
			this.numericUpDownHomeOffset.Location = new System.Drawing.Point(131, 101);
			this.numericUpDownHomeOffset.Name = "numericUpDownHomeOffset";
			this.numericUpDownHomeOffset.Size = new System.Drawing.Size(80, 20);
			this.numericUpDownHomeOffset.TabIndex = 4;
			this.numericUpDownHomeOffset.ValueChanged += new System.EventHandler(this.numericUpDownHomeOffset_ValueChanged);
			this.numericUpDownHomeOffset.Enter += new System.EventHandler(this.numericUpDownSelectText_OnEnter);
		}

		#endregion
    }
}
