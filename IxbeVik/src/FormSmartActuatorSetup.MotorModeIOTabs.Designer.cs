namespace IxbeVik
{
    partial class FormSmartActuatorSetup
    {
        private void InitializeComponentPart3()
        {
            this.radioButtonMotorStepper3rdParty.Text = "Other Motor - Stepper";
            this.radioButtonMotorStepper3rdParty.UseVisualStyleBackColor = true;
            this.radioButtonMotorStepper3rdParty.CheckedChanged += new System.EventHandler(this.radioButtonMotorStepper3rdParty_CheckedChanged);

            #region Tab Setup

            // 
            // tabControlMotorSetup
            // 
            this.tabControlMotorSetup.Controls.Add(this.tabPageStepperSetup);
            this.tabControlMotorSetup.Controls.Add(this.tabPageServoSetup);
            this.tabControlMotorSetup.Location = new System.Drawing.Point(10, 34);
            this.tabControlMotorSetup.Name = "tabControlMotorSetup";
            this.tabControlMotorSetup.SelectedIndex = 0;
            this.tabControlMotorSetup.ShowTabHeaders = false;
            this.tabControlMotorSetup.Size = new System.Drawing.Size(464, 430);
            this.tabControlMotorSetup.TabIndex = 4;
            // 
            // tabPageStepperSetup
            // 
            this.tabPageStepperSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageStepperSetup.Controls.Add(this.groupBoxStepperSettings);
            this.tabPageStepperSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageStepperSetup.Name = "tabPageStepperSetup";
            this.tabPageStepperSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStepperSetup.Size = new System.Drawing.Size(456, 404);
            this.tabPageStepperSetup.TabIndex = 0;
            this.tabPageStepperSetup.Text = "Stepper";
            // 
            // groupBoxStepperSettings
            // 
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperMaxHoldingCurrent);
            this.groupBoxStepperSettings.Controls.Add(this.label9);
            this.groupBoxStepperSettings.Controls.Add(this.label12);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperLinesPerRev);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxMaxTorque);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperContinuousCurrent);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperMaxRPM);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperInertia);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperInductance);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperResistance);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperStepAngle);
            this.groupBoxStepperSettings.Controls.Add(this.checkBoxMotorReverse);
            this.groupBoxStepperSettings.Controls.Add(this.buttonStepperMotorNew);
            this.groupBoxStepperSettings.Controls.Add(this.buttonStepperMotorDelete);
            this.groupBoxStepperSettings.Controls.Add(this.buttonStepperMotorEdit);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperMotorDescription);
            this.groupBoxStepperSettings.Controls.Add(this.comboBoxStepperMotorModel);
            this.groupBoxStepperSettings.Controls.Add(this.labelModel);
            this.groupBoxStepperSettings.Controls.Add(this.labelMotorDescription);
            this.groupBoxStepperSettings.Controls.Add(this.label95);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsDownMaxTorque);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperStepCount);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperStepCount);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperStepAngle);
            this.groupBoxStepperSettings.Controls.Add(this.label83);
            this.groupBoxStepperSettings.Controls.Add(this.label32);
            this.groupBoxStepperSettings.Controls.Add(this.label30);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperMaxRPM);
            this.groupBoxStepperSettings.Controls.Add(this.label91);
            this.groupBoxStepperSettings.Controls.Add(this.label29);
            this.groupBoxStepperSettings.Controls.Add(this.textBoxStepperCountsPerRev);
            this.groupBoxStepperSettings.Controls.Add(this.label31);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperCountsPerRev);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperLinesPerRev);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperResistance);
            this.groupBoxStepperSettings.Controls.Add(this.checkBoxStepperEncoder);
            this.groupBoxStepperSettings.Controls.Add(this.label28);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperContinuousCurrent);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperInductance);
            this.groupBoxStepperSettings.Controls.Add(this.labelUnitsStepperInertia);
            this.groupBoxStepperSettings.Location = new System.Drawing.Point(6, 6);
            this.groupBoxStepperSettings.Name = "groupBoxStepperSettings";
            this.groupBoxStepperSettings.Size = new System.Drawing.Size(439, 392);
            this.groupBoxStepperSettings.TabIndex = 55;
            this.groupBoxStepperSettings.TabStop = false;
            this.groupBoxStepperSettings.Text = "Stepper Settings";
            // 
            // textBoxStepperMaxHoldingCurrent
            // 
            this.textBoxStepperMaxHoldingCurrent.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperMaxHoldingCurrent.Enabled = false;
            this.textBoxStepperMaxHoldingCurrent.Location = new System.Drawing.Point(132, 249);
            this.textBoxStepperMaxHoldingCurrent.Name = "textBoxStepperMaxHoldingCurrent";
            this.textBoxStepperMaxHoldingCurrent.ReadOnly = true;
            this.textBoxStepperMaxHoldingCurrent.Size = new System.Drawing.Size(122, 20);
            this.textBoxStepperMaxHoldingCurrent.TabIndex = 78;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 252);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(103, 13);
            this.label9.TabIndex = 76;
            this.label9.Text = "Max Holding Current";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(260, 252);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 77;
            this.label12.Text = "% (max current)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStepperLinesPerRev
            // 
            this.textBoxStepperLinesPerRev.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperLinesPerRev.Enabled = false;
            this.textBoxStepperLinesPerRev.Location = new System.Drawing.Point(132, 303);
            this.textBoxStepperLinesPerRev.Name = "textBoxStepperLinesPerRev";
            this.textBoxStepperLinesPerRev.ReadOnly = true;
            this.textBoxStepperLinesPerRev.Size = new System.Drawing.Size(122, 20);
            this.textBoxStepperLinesPerRev.TabIndex = 75;
            // 
            // textBoxMaxTorque
            // 
            this.textBoxMaxTorque.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxMaxTorque.Enabled = false;
            this.textBoxMaxTorque.Location = new System.Drawing.Point(132, 275);
            this.textBoxMaxTorque.Name = "textBoxMaxTorque";
            this.textBoxMaxTorque.ReadOnly = true;
            this.textBoxMaxTorque.Size = new System.Drawing.Size(122, 20);
            this.textBoxMaxTorque.TabIndex = 74;
            // 
            // textBoxStepperContinuousCurrent
            // 
            this.textBoxStepperContinuousCurrent.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperContinuousCurrent.Enabled = false;
            this.textBoxStepperContinuousCurrent.Location = new System.Drawing.Point(132, 223);
            this.textBoxStepperContinuousCurrent.Name = "textBoxStepperContinuousCurrent";
            this.textBoxStepperContinuousCurrent.ReadOnly = true;
            this.textBoxStepperContinuousCurrent.Size = new System.Drawing.Size(122, 20);
            this.textBoxStepperContinuousCurrent.TabIndex = 73;
            // 
            // textBoxStepperMaxRPM
            // 
            this.textBoxStepperMaxRPM.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperMaxRPM.Enabled = false;
            this.textBoxStepperMaxRPM.Location = new System.Drawing.Point(132, 197);
            this.textBoxStepperMaxRPM.Name = "textBoxStepperMaxRPM";
            this.textBoxStepperMaxRPM.ReadOnly = true;
            this.textBoxStepperMaxRPM.Size = new System.Drawing.Size(122, 20);
            this.textBoxStepperMaxRPM.TabIndex = 72;
            // 
            // textBoxStepperInertia
            // 
            this.textBoxStepperInertia.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperInertia.Enabled = false;
            this.textBoxStepperInertia.Location = new System.Drawing.Point(132, 171);
            this.textBoxStepperInertia.Name = "textBoxStepperInertia";
            this.textBoxStepperInertia.ReadOnly = true;
            this.textBoxStepperInertia.Size = new System.Drawing.Size(122, 20);
            this.textBoxStepperInertia.TabIndex = 71;
            // 
            // textBoxStepperInductance
            // 
            this.textBoxStepperInductance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperInductance.Enabled = false;
            this.textBoxStepperInductance.Location = new System.Drawing.Point(132, 147);
            this.textBoxStepperInductance.Name = "textBoxStepperInductance";
            this.textBoxStepperInductance.ReadOnly = true;
            this.textBoxStepperInductance.Size = new System.Drawing.Size(122, 20);
            this.textBoxStepperInductance.TabIndex = 70;
            // 
            // textBoxStepperResistance
            // 
            this.textBoxStepperResistance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperResistance.Enabled = false;
            this.textBoxStepperResistance.Location = new System.Drawing.Point(132, 121);
            this.textBoxStepperResistance.Name = "textBoxStepperResistance";
            this.textBoxStepperResistance.ReadOnly = true;
            this.textBoxStepperResistance.Size = new System.Drawing.Size(122, 20);
            this.textBoxStepperResistance.TabIndex = 69;
            // 
            // textBoxStepperStepAngle
            // 
            this.textBoxStepperStepAngle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperStepAngle.Enabled = false;
            this.textBoxStepperStepAngle.Location = new System.Drawing.Point(132, 69);
            this.textBoxStepperStepAngle.Name = "textBoxStepperStepAngle";
            this.textBoxStepperStepAngle.ReadOnly = true;
            this.textBoxStepperStepAngle.Size = new System.Drawing.Size(122, 20);
            this.textBoxStepperStepAngle.TabIndex = 68;
            // 
            // buttonStepperMotorNew
            // 
            this.buttonStepperMotorNew.Location = new System.Drawing.Point(188, 363);
            this.buttonStepperMotorNew.Name = "buttonStepperMotorNew";
            this.buttonStepperMotorNew.Size = new System.Drawing.Size(75, 23);
            this.buttonStepperMotorNew.TabIndex = 67;
            this.buttonStepperMotorNew.Text = "New";
            this.buttonStepperMotorNew.UseVisualStyleBackColor = true;
            this.buttonStepperMotorNew.Click += new System.EventHandler(this.buttonStepperMotorNew_Click);
            // 
            // buttonStepperMotorDelete
            // 
            this.buttonStepperMotorDelete.Location = new System.Drawing.Point(350, 363);
            this.buttonStepperMotorDelete.Name = "buttonStepperMotorDelete";
            this.buttonStepperMotorDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonStepperMotorDelete.TabIndex = 66;
            this.buttonStepperMotorDelete.Text = "Delete";
            this.buttonStepperMotorDelete.UseVisualStyleBackColor = true;
            this.buttonStepperMotorDelete.Click += new System.EventHandler(this.buttonStepperMotorDelete_Click);
            // 
            // buttonStepperMotorEdit
            // 
            this.buttonStepperMotorEdit.Location = new System.Drawing.Point(269, 363);
            this.buttonStepperMotorEdit.Name = "buttonStepperMotorEdit";
            this.buttonStepperMotorEdit.Size = new System.Drawing.Size(75, 23);
            this.buttonStepperMotorEdit.TabIndex = 65;
            this.buttonStepperMotorEdit.Text = "Edit";
            this.buttonStepperMotorEdit.UseVisualStyleBackColor = true;
            this.buttonStepperMotorEdit.Click += new System.EventHandler(this.buttonStepperMotorEdit_Click);
            // 
            // textBoxStepperMotorDescription
            // 
            this.textBoxStepperMotorDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperMotorDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxStepperMotorDescription.Enabled = false;
            this.textBoxStepperMotorDescription.Location = new System.Drawing.Point(132, 42);
            this.textBoxStepperMotorDescription.MaxLength = 28;
            this.textBoxStepperMotorDescription.Name = "textBoxStepperMotorDescription";
            this.textBoxStepperMotorDescription.ReadOnly = true;
            this.textBoxStepperMotorDescription.Size = new System.Drawing.Size(293, 20);
            this.textBoxStepperMotorDescription.TabIndex = 64;
            // 
            // comboBoxStepperMotorModel
            // 
            this.comboBoxStepperMotorModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStepperMotorModel.FormattingEnabled = true;
            this.comboBoxStepperMotorModel.Location = new System.Drawing.Point(132, 15);
            this.comboBoxStepperMotorModel.Name = "comboBoxStepperMotorModel";
            this.comboBoxStepperMotorModel.Size = new System.Drawing.Size(293, 21);
            this.comboBoxStepperMotorModel.TabIndex = 1;
            this.comboBoxStepperMotorModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxStepperMotorModel_SelectedIndexChanged);
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(89, 18);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(36, 13);
            this.labelModel.TabIndex = 0;
            this.labelModel.Text = "Model";
            // 
            // labelMotorDescription
            // 
            this.labelMotorDescription.AutoSize = true;
            this.labelMotorDescription.Location = new System.Drawing.Point(65, 45);
            this.labelMotorDescription.Name = "labelMotorDescription";
            this.labelMotorDescription.Size = new System.Drawing.Size(60, 13);
            this.labelMotorDescription.TabIndex = 63;
            this.labelMotorDescription.Text = "Description";
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(62, 280);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(64, 13);
            this.label95.TabIndex = 60;
            this.label95.Text = "Max Torque";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsDownMaxTorque
            // 
            this.labelUnitsDownMaxTorque.AutoSize = true;
            this.labelUnitsDownMaxTorque.Location = new System.Drawing.Point(260, 280);
            this.labelUnitsDownMaxTorque.Name = "labelUnitsDownMaxTorque";
            this.labelUnitsDownMaxTorque.Size = new System.Drawing.Size(31, 13);
            this.labelUnitsDownMaxTorque.TabIndex = 62;
            this.labelUnitsDownMaxTorque.Text = "in-lbs";
            this.labelUnitsDownMaxTorque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStepperStepCount
            // 
            this.textBoxStepperStepCount.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperStepCount.Enabled = false;
            this.textBoxStepperStepCount.Location = new System.Drawing.Point(174, 94);
            this.textBoxStepperStepCount.Name = "textBoxStepperStepCount";
            this.textBoxStepperStepCount.ReadOnly = true;
            this.textBoxStepperStepCount.Size = new System.Drawing.Size(80, 20);
            this.textBoxStepperStepCount.TabIndex = 59;
            // 
            // labelUnitsStepperStepCount
            // 
            this.labelUnitsStepperStepCount.AutoSize = true;
            this.labelUnitsStepperStepCount.Location = new System.Drawing.Point(260, 98);
            this.labelUnitsStepperStepCount.Name = "labelUnitsStepperStepCount";
            this.labelUnitsStepperStepCount.Size = new System.Drawing.Size(32, 13);
            this.labelUnitsStepperStepCount.TabIndex = 58;
            this.labelUnitsStepperStepCount.Text = "steps";
            // 
            // labelUnitsStepperStepAngle
            // 
            this.labelUnitsStepperStepAngle.AutoSize = true;
            this.labelUnitsStepperStepAngle.Location = new System.Drawing.Point(260, 72);
            this.labelUnitsStepperStepAngle.Name = "labelUnitsStepperStepAngle";
            this.labelUnitsStepperStepAngle.Size = new System.Drawing.Size(45, 13);
            this.labelUnitsStepperStepAngle.TabIndex = 57;
            this.labelUnitsStepperStepAngle.Text = "degrees";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(53, 72);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(72, 13);
            this.label83.TabIndex = 55;
            this.label83.Text = "Degrees/step";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(114, 98);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(54, 13);
            this.label32.TabIndex = 30;
            this.label32.Text = "Steps/rev";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(65, 150);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(61, 13);
            this.label30.TabIndex = 34;
            this.label30.Text = "Inductance";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsStepperMaxRPM
            // 
            this.labelUnitsStepperMaxRPM.AutoSize = true;
            this.labelUnitsStepperMaxRPM.Location = new System.Drawing.Point(260, 200);
            this.labelUnitsStepperMaxRPM.Name = "labelUnitsStepperMaxRPM";
            this.labelUnitsStepperMaxRPM.Size = new System.Drawing.Size(31, 13);
            this.labelUnitsStepperMaxRPM.TabIndex = 53;
            this.labelUnitsStepperMaxRPM.Text = "RPM";
            this.labelUnitsStepperMaxRPM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(71, 200);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(54, 13);
            this.label91.TabIndex = 51;
            this.label91.Text = "Max RPM";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(90, 174);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(36, 13);
            this.label29.TabIndex = 36;
            this.label29.Text = "Inertia";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxStepperCountsPerRev
            // 
            this.textBoxStepperCountsPerRev.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxStepperCountsPerRev.Enabled = false;
            this.textBoxStepperCountsPerRev.Location = new System.Drawing.Point(142, 332);
            this.textBoxStepperCountsPerRev.Name = "textBoxStepperCountsPerRev";
            this.textBoxStepperCountsPerRev.ReadOnly = true;
            this.textBoxStepperCountsPerRev.Size = new System.Drawing.Size(112, 20);
            this.textBoxStepperCountsPerRev.TabIndex = 50;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(66, 124);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 13);
            this.label31.TabIndex = 31;
            this.label31.Text = "Resistance";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsStepperCountsPerRev
            // 
            this.labelUnitsStepperCountsPerRev.AutoSize = true;
            this.labelUnitsStepperCountsPerRev.Enabled = false;
            this.labelUnitsStepperCountsPerRev.Location = new System.Drawing.Point(260, 332);
            this.labelUnitsStepperCountsPerRev.Name = "labelUnitsStepperCountsPerRev";
            this.labelUnitsStepperCountsPerRev.Size = new System.Drawing.Size(59, 13);
            this.labelUnitsStepperCountsPerRev.TabIndex = 49;
            this.labelUnitsStepperCountsPerRev.Text = "counts/rev";
            // 
            // labelUnitsStepperLinesPerRev
            // 
            this.labelUnitsStepperLinesPerRev.AutoSize = true;
            this.labelUnitsStepperLinesPerRev.Location = new System.Drawing.Point(260, 306);
            this.labelUnitsStepperLinesPerRev.Name = "labelUnitsStepperLinesPerRev";
            this.labelUnitsStepperLinesPerRev.Size = new System.Drawing.Size(48, 13);
            this.labelUnitsStepperLinesPerRev.TabIndex = 47;
            this.labelUnitsStepperLinesPerRev.Text = "lines/rev";
            // 
            // labelUnitsStepperResistance
            // 
            this.labelUnitsStepperResistance.AutoSize = true;
            this.labelUnitsStepperResistance.Location = new System.Drawing.Point(260, 122);
            this.labelUnitsStepperResistance.Name = "labelUnitsStepperResistance";
            this.labelUnitsStepperResistance.Size = new System.Drawing.Size(34, 13);
            this.labelUnitsStepperResistance.TabIndex = 41;
            this.labelUnitsStepperResistance.Text = "Ohms";
            this.labelUnitsStepperResistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxStepperEncoder
            // 
            this.checkBoxStepperEncoder.AutoSize = true;
            this.checkBoxStepperEncoder.Enabled = false;
            this.checkBoxStepperEncoder.Location = new System.Drawing.Point(60, 305);
            this.checkBoxStepperEncoder.Name = "checkBoxStepperEncoder";
            this.checkBoxStepperEncoder.Size = new System.Drawing.Size(66, 17);
            this.checkBoxStepperEncoder.TabIndex = 45;
            this.checkBoxStepperEncoder.Text = "Encoder";
            this.checkBoxStepperEncoder.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 226);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 13);
            this.label28.TabIndex = 38;
            this.label28.Text = "Max Continuous Current";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsStepperContinuousCurrent
            // 
            this.labelUnitsStepperContinuousCurrent.AutoSize = true;
            this.labelUnitsStepperContinuousCurrent.Location = new System.Drawing.Point(260, 226);
            this.labelUnitsStepperContinuousCurrent.Name = "labelUnitsStepperContinuousCurrent";
            this.labelUnitsStepperContinuousCurrent.Size = new System.Drawing.Size(55, 13);
            this.labelUnitsStepperContinuousCurrent.TabIndex = 44;
            this.labelUnitsStepperContinuousCurrent.Text = "Amp RMS";
            this.labelUnitsStepperContinuousCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsStepperInductance
            // 
            this.labelUnitsStepperInductance.AutoSize = true;
            this.labelUnitsStepperInductance.Location = new System.Drawing.Point(260, 148);
            this.labelUnitsStepperInductance.Name = "labelUnitsStepperInductance";
            this.labelUnitsStepperInductance.Size = new System.Drawing.Size(23, 13);
            this.labelUnitsStepperInductance.TabIndex = 42;
            this.labelUnitsStepperInductance.Text = "mH";
            this.labelUnitsStepperInductance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsStepperInertia
            // 
            this.labelUnitsStepperInertia.AutoSize = true;
            this.labelUnitsStepperInertia.Location = new System.Drawing.Point(260, 174);
            this.labelUnitsStepperInertia.Name = "labelUnitsStepperInertia";
            this.labelUnitsStepperInertia.Size = new System.Drawing.Size(46, 13);
            this.labelUnitsStepperInertia.TabIndex = 43;
            this.labelUnitsStepperInertia.Text = "lb x in^2";
            this.labelUnitsStepperInertia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPageServoSetup
            // 
            this.tabPageServoSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageServoSetup.Controls.Add(this.groupBox12);
            this.tabPageServoSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageServoSetup.Name = "tabPageServoSetup";
            this.tabPageServoSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageServoSetup.Size = new System.Drawing.Size(456, 404);
            this.tabPageServoSetup.TabIndex = 1;
            this.tabPageServoSetup.Text = "Servo";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.comboBoxServoMotorModel);
            this.groupBox12.Controls.Add(this.label8);
            this.groupBox12.Controls.Add(this.buttonServoMotorDelete);
            this.groupBox12.Controls.Add(this.buttonServoMotorSave);
            this.groupBox12.Controls.Add(this.textBoxServoDescription);
            this.groupBox12.Controls.Add(this.label6);
            this.groupBox12.Controls.Add(this.label20);
            this.groupBox12.Controls.Add(this.textBoxServoCountsPerRev);
            this.groupBox12.Controls.Add(this.label21);
            this.groupBox12.Controls.Add(this.label79);
            this.groupBox12.Controls.Add(this.numericUpDownServoKe);
            this.groupBox12.Controls.Add(this.labelUnitsServoCountsPerRev);
            this.groupBox12.Controls.Add(this.numericUpDownServoKt);
            this.groupBox12.Controls.Add(this.labelUnitsServoLinesPerRev);
            this.groupBox12.Controls.Add(this.label22);
            this.groupBox12.Controls.Add(this.numericUpDownServoLinesPerRev);
            this.groupBox12.Controls.Add(this.numericUpDownServoResistance);
            this.groupBox12.Controls.Add(this.labelUnitsServoPeakTorque);
            this.groupBox12.Controls.Add(this.label23);
            this.groupBox12.Controls.Add(this.labelUnitsServoContinuousTorque);
            this.groupBox12.Controls.Add(this.numericUpDownServoInductance);
            this.groupBox12.Controls.Add(this.labelUnitsServoMaxRPM);
            this.groupBox12.Controls.Add(this.label24);
            this.groupBox12.Controls.Add(this.labelUnitsServoInertia);
            this.groupBox12.Controls.Add(this.numericUpDownServoInertia);
            this.groupBox12.Controls.Add(this.labelUnitsServoInductance);
            this.groupBox12.Controls.Add(this.label25);
            this.groupBox12.Controls.Add(this.labelUnitsServoResistance);
            this.groupBox12.Controls.Add(this.numericUpDownServoMaxRPM);
            this.groupBox12.Controls.Add(this.labelUnitsServoKt);
            this.groupBox12.Controls.Add(this.label26);
            this.groupBox12.Controls.Add(this.labelUnitsServoKe);
            this.groupBox12.Controls.Add(this.numericUpDownServoContinuousTorque);
            this.groupBox12.Controls.Add(this.numericUpDownServoPeakTorque);
            this.groupBox12.Controls.Add(this.label27);
            this.groupBox12.Location = new System.Drawing.Point(6, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(431, 355);
            this.groupBox12.TabIndex = 56;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Servo Settings";
            // 
            // comboBoxServoMotorModel
            // 
            this.comboBoxServoMotorModel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxServoMotorModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxServoMotorModel.FormattingEnabled = true;
            this.comboBoxServoMotorModel.Location = new System.Drawing.Point(108, 13);
            this.comboBoxServoMotorModel.Name = "comboBoxServoMotorModel";
            this.comboBoxServoMotorModel.Size = new System.Drawing.Size(150, 21);
            this.comboBoxServoMotorModel.TabIndex = 70;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(65, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 69;
            this.label8.Text = "Model";
            // 
            // buttonServoMotorDelete
            // 
            this.buttonServoMotorDelete.Location = new System.Drawing.Point(302, 326);
            this.buttonServoMotorDelete.Name = "buttonServoMotorDelete";
            this.buttonServoMotorDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonServoMotorDelete.TabIndex = 68;
            this.buttonServoMotorDelete.Text = "Delete";
            this.buttonServoMotorDelete.UseVisualStyleBackColor = true;
            this.buttonServoMotorDelete.Click += new System.EventHandler(this.buttonServoMotorDelete_Click);
            // 
            // buttonServoMotorSave
            // 
            this.buttonServoMotorSave.Location = new System.Drawing.Point(221, 326);
            this.buttonServoMotorSave.Name = "buttonServoMotorSave";
            this.buttonServoMotorSave.Size = new System.Drawing.Size(75, 23);
            this.buttonServoMotorSave.TabIndex = 67;
            this.buttonServoMotorSave.Text = "Save";
            this.buttonServoMotorSave.UseVisualStyleBackColor = true;
            this.buttonServoMotorSave.Click += new System.EventHandler(this.buttonServoMotorSave_Click);
            // 
            // textBoxServoDescription
            // 
            this.textBoxServoDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxServoDescription.Location = new System.Drawing.Point(108, 40);
            this.textBoxServoDescription.Name = "textBoxServoDescription";
            this.textBoxServoDescription.Size = new System.Drawing.Size(187, 20);
            this.textBoxServoDescription.TabIndex = 66;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(41, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 65;
            this.label6.Text = "Description";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(82, 68);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(20, 13);
            this.label20.TabIndex = 25;
            this.label20.Text = "Ke";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxServoCountsPerRev
            // 
            this.textBoxServoCountsPerRev.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxServoCountsPerRev.Enabled = false;
            this.textBoxServoCountsPerRev.Location = new System.Drawing.Point(151, 300);
            this.textBoxServoCountsPerRev.Name = "textBoxServoCountsPerRev";
            this.textBoxServoCountsPerRev.Size = new System.Drawing.Size(79, 20);
            this.textBoxServoCountsPerRev.TabIndex = 55;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(84, 94);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 13);
            this.label21.TabIndex = 26;
            this.label21.Text = "Kt";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(32, 276);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(47, 13);
            this.label79.TabIndex = 54;
            this.label79.Text = "Encoder";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownServoKe
            // 
            this.numericUpDownServoKe.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoKe.DecimalPlaces = 3;
            this.numericUpDownServoKe.Location = new System.Drawing.Point(108, 66);
            this.numericUpDownServoKe.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownServoKe.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownServoKe.Name = "numericUpDownServoKe";
            this.numericUpDownServoKe.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoKe.TabIndex = 27;
            this.numericUpDownServoKe.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labelUnitsServoCountsPerRev
            // 
            this.labelUnitsServoCountsPerRev.AutoSize = true;
            this.labelUnitsServoCountsPerRev.Enabled = false;
            this.labelUnitsServoCountsPerRev.Location = new System.Drawing.Point(236, 303);
            this.labelUnitsServoCountsPerRev.Name = "labelUnitsServoCountsPerRev";
            this.labelUnitsServoCountsPerRev.Size = new System.Drawing.Size(59, 13);
            this.labelUnitsServoCountsPerRev.TabIndex = 53;
            this.labelUnitsServoCountsPerRev.Text = "counts/rev";
            // 
            // numericUpDownServoKt
            // 
            this.numericUpDownServoKt.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoKt.DecimalPlaces = 3;
            this.numericUpDownServoKt.Location = new System.Drawing.Point(108, 92);
            this.numericUpDownServoKt.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownServoKt.Name = "numericUpDownServoKt";
            this.numericUpDownServoKt.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoKt.TabIndex = 28;
            this.numericUpDownServoKt.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // labelUnitsServoLinesPerRev
            // 
            this.labelUnitsServoLinesPerRev.AutoSize = true;
            this.labelUnitsServoLinesPerRev.Location = new System.Drawing.Point(236, 276);
            this.labelUnitsServoLinesPerRev.Name = "labelUnitsServoLinesPerRev";
            this.labelUnitsServoLinesPerRev.Size = new System.Drawing.Size(48, 13);
            this.labelUnitsServoLinesPerRev.TabIndex = 51;
            this.labelUnitsServoLinesPerRev.Text = "lines/rev";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(41, 120);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 13);
            this.label22.TabIndex = 29;
            this.label22.Text = "Resistance";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownServoLinesPerRev
            // 
            this.numericUpDownServoLinesPerRev.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoLinesPerRev.Location = new System.Drawing.Point(108, 274);
            this.numericUpDownServoLinesPerRev.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownServoLinesPerRev.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownServoLinesPerRev.Name = "numericUpDownServoLinesPerRev";
            this.numericUpDownServoLinesPerRev.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoLinesPerRev.TabIndex = 50;
            this.numericUpDownServoLinesPerRev.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // numericUpDownServoResistance
            // 
            this.numericUpDownServoResistance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoResistance.DecimalPlaces = 3;
            this.numericUpDownServoResistance.Location = new System.Drawing.Point(108, 118);
            this.numericUpDownServoResistance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownServoResistance.Name = "numericUpDownServoResistance";
            this.numericUpDownServoResistance.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoResistance.TabIndex = 30;
            this.numericUpDownServoResistance.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            // 
            // labelUnitsServoPeakTorque
            // 
            this.labelUnitsServoPeakTorque.AutoSize = true;
            this.labelUnitsServoPeakTorque.Location = new System.Drawing.Point(236, 250);
            this.labelUnitsServoPeakTorque.Name = "labelUnitsServoPeakTorque";
            this.labelUnitsServoPeakTorque.Size = new System.Drawing.Size(31, 13);
            this.labelUnitsServoPeakTorque.TabIndex = 48;
            this.labelUnitsServoPeakTorque.Text = "in-lbs";
            this.labelUnitsServoPeakTorque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(40, 146);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(61, 13);
            this.label23.TabIndex = 31;
            this.label23.Text = "Inductance";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsServoContinuousTorque
            // 
            this.labelUnitsServoContinuousTorque.AutoSize = true;
            this.labelUnitsServoContinuousTorque.Location = new System.Drawing.Point(236, 224);
            this.labelUnitsServoContinuousTorque.Name = "labelUnitsServoContinuousTorque";
            this.labelUnitsServoContinuousTorque.Size = new System.Drawing.Size(31, 13);
            this.labelUnitsServoContinuousTorque.TabIndex = 47;
            this.labelUnitsServoContinuousTorque.Text = "in-lbs";
            this.labelUnitsServoContinuousTorque.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownServoInductance
            // 
            this.numericUpDownServoInductance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoInductance.DecimalPlaces = 3;
            this.numericUpDownServoInductance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownServoInductance.Location = new System.Drawing.Point(108, 144);
            this.numericUpDownServoInductance.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownServoInductance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownServoInductance.Name = "numericUpDownServoInductance";
            this.numericUpDownServoInductance.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoInductance.TabIndex = 32;
            this.numericUpDownServoInductance.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // labelUnitsServoMaxRPM
            // 
            this.labelUnitsServoMaxRPM.AutoSize = true;
            this.labelUnitsServoMaxRPM.Location = new System.Drawing.Point(236, 198);
            this.labelUnitsServoMaxRPM.Name = "labelUnitsServoMaxRPM";
            this.labelUnitsServoMaxRPM.Size = new System.Drawing.Size(31, 13);
            this.labelUnitsServoMaxRPM.TabIndex = 46;
            this.labelUnitsServoMaxRPM.Text = "RPM";
            this.labelUnitsServoMaxRPM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(65, 172);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(36, 13);
            this.label24.TabIndex = 33;
            this.label24.Text = "Inertia";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsServoInertia
            // 
            this.labelUnitsServoInertia.AutoSize = true;
            this.labelUnitsServoInertia.Location = new System.Drawing.Point(236, 172);
            this.labelUnitsServoInertia.Name = "labelUnitsServoInertia";
            this.labelUnitsServoInertia.Size = new System.Drawing.Size(46, 13);
            this.labelUnitsServoInertia.TabIndex = 45;
            this.labelUnitsServoInertia.Text = "lb x in^2";
            this.labelUnitsServoInertia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownServoInertia
            // 
            this.numericUpDownServoInertia.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoInertia.DecimalPlaces = 3;
            this.numericUpDownServoInertia.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownServoInertia.Location = new System.Drawing.Point(108, 170);
            this.numericUpDownServoInertia.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownServoInertia.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numericUpDownServoInertia.Name = "numericUpDownServoInertia";
            this.numericUpDownServoInertia.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoInertia.TabIndex = 34;
            this.numericUpDownServoInertia.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            // 
            // labelUnitsServoInductance
            // 
            this.labelUnitsServoInductance.AutoSize = true;
            this.labelUnitsServoInductance.Location = new System.Drawing.Point(236, 146);
            this.labelUnitsServoInductance.Name = "labelUnitsServoInductance";
            this.labelUnitsServoInductance.Size = new System.Drawing.Size(23, 13);
            this.labelUnitsServoInductance.TabIndex = 44;
            this.labelUnitsServoInductance.Text = "mH";
            this.labelUnitsServoInductance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(47, 198);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 13);
            this.label25.TabIndex = 35;
            this.label25.Text = "Max RPM";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsServoResistance
            // 
            this.labelUnitsServoResistance.AutoSize = true;
            this.labelUnitsServoResistance.Location = new System.Drawing.Point(236, 120);
            this.labelUnitsServoResistance.Name = "labelUnitsServoResistance";
            this.labelUnitsServoResistance.Size = new System.Drawing.Size(34, 13);
            this.labelUnitsServoResistance.TabIndex = 43;
            this.labelUnitsServoResistance.Text = "Ohms";
            this.labelUnitsServoResistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownServoMaxRPM
            // 
            this.numericUpDownServoMaxRPM.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoMaxRPM.DecimalPlaces = 3;
            this.numericUpDownServoMaxRPM.Location = new System.Drawing.Point(108, 196);
            this.numericUpDownServoMaxRPM.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.numericUpDownServoMaxRPM.Name = "numericUpDownServoMaxRPM";
            this.numericUpDownServoMaxRPM.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoMaxRPM.TabIndex = 36;
            // 
            // labelUnitsServoKt
            // 
            this.labelUnitsServoKt.AutoSize = true;
            this.labelUnitsServoKt.Location = new System.Drawing.Point(236, 94);
            this.labelUnitsServoKt.Name = "labelUnitsServoKt";
            this.labelUnitsServoKt.Size = new System.Drawing.Size(84, 13);
            this.labelUnitsServoKt.TabIndex = 42;
            this.labelUnitsServoKt.Text = "in-lbs/Amp RMS";
            this.labelUnitsServoKt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(4, 224);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(97, 13);
            this.label26.TabIndex = 37;
            this.label26.Text = "Continuous Torque";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUnitsServoKe
            // 
            this.labelUnitsServoKe.AutoSize = true;
            this.labelUnitsServoKe.Location = new System.Drawing.Point(236, 68);
            this.labelUnitsServoKe.Name = "labelUnitsServoKe";
            this.labelUnitsServoKe.Size = new System.Drawing.Size(81, 13);
            this.labelUnitsServoKe.TabIndex = 41;
            this.labelUnitsServoKe.Text = "Vpk / 1000 rpm";
            this.labelUnitsServoKe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDownServoContinuousTorque
            // 
            this.numericUpDownServoContinuousTorque.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoContinuousTorque.DecimalPlaces = 3;
            this.numericUpDownServoContinuousTorque.Location = new System.Drawing.Point(108, 222);
            this.numericUpDownServoContinuousTorque.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownServoContinuousTorque.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownServoContinuousTorque.Name = "numericUpDownServoContinuousTorque";
            this.numericUpDownServoContinuousTorque.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoContinuousTorque.TabIndex = 38;
            this.numericUpDownServoContinuousTorque.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // numericUpDownServoPeakTorque
            // 
            this.numericUpDownServoPeakTorque.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownServoPeakTorque.DecimalPlaces = 3;
            this.numericUpDownServoPeakTorque.Location = new System.Drawing.Point(108, 248);
            this.numericUpDownServoPeakTorque.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDownServoPeakTorque.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownServoPeakTorque.Name = "numericUpDownServoPeakTorque";
            this.numericUpDownServoPeakTorque.Size = new System.Drawing.Size(122, 20);
            this.numericUpDownServoPeakTorque.TabIndex = 40;
            this.numericUpDownServoPeakTorque.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(32, 250);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(69, 13);
            this.label27.TabIndex = 39;
            this.label27.Text = "Peak Torque";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            #endregion

            #region Mode Select
            // 
            // tabPageMode
            // 
            this.tabPageMode.Controls.Add(this.groupBoxOperatingMode);
            this.tabPageMode.Location = new System.Drawing.Point(4, 25);
            this.tabPageMode.Name = "tabPageMode";
            this.tabPageMode.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMode.Size = new System.Drawing.Size(697, 470);
            this.tabPageMode.TabIndex = 6;
            this.tabPageMode.Text = "Mode Select";
            this.tabPageMode.UseVisualStyleBackColor = true;
            // 
            // groupBoxOperatingMode
            // 
            this.groupBoxOperatingMode.Controls.Add(this.comboBoxAnalogIOUnits);
            this.groupBoxOperatingMode.Controls.Add(this.comboBoxIndexMoveNumPositions);
            this.groupBoxOperatingMode.Controls.Add(this.radioButtonAnalogPosition);
            this.groupBoxOperatingMode.Controls.Add(this.radioButtonIndexMove);
            this.groupBoxOperatingMode.Location = new System.Drawing.Point(6, 6);
            this.groupBoxOperatingMode.Name = "groupBoxOperatingMode";
            this.groupBoxOperatingMode.Size = new System.Drawing.Size(518, 240);
            this.groupBoxOperatingMode.TabIndex = 1;
            this.groupBoxOperatingMode.TabStop = false;
            this.groupBoxOperatingMode.Text = "Operating Mode";
            // 
            // comboBoxAnalogIOUnits
            // 
            this.comboBoxAnalogIOUnits.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxAnalogIOUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAnalogIOUnits.FormattingEnabled = true;
            this.comboBoxAnalogIOUnits.Items.AddRange(new object[] {
            "Voltage",
            "Current"});
            this.comboBoxAnalogIOUnits.Location = new System.Drawing.Point(121, 46);
            this.comboBoxAnalogIOUnits.Name = "comboBoxAnalogIOUnits";
            this.comboBoxAnalogIOUnits.Size = new System.Drawing.Size(121, 21);
            this.comboBoxAnalogIOUnits.TabIndex = 5;
            this.comboBoxAnalogIOUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxAnalogIOUnits_SelectedIndexChanged);
            // 
            // comboBoxIndexMoveNumPositions
            // 
            this.comboBoxIndexMoveNumPositions.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxIndexMoveNumPositions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIndexMoveNumPositions.FormattingEnabled = true;
            this.comboBoxIndexMoveNumPositions.Items.AddRange(new object[] {
            "4 Move Commands (2 inputs)",
            "8 Move Commands (3 inputs)",
            "16 Move Commands (4 inputs)"});
            this.comboBoxIndexMoveNumPositions.Location = new System.Drawing.Point(121, 19);
            this.comboBoxIndexMoveNumPositions.Name = "comboBoxIndexMoveNumPositions";
            this.comboBoxIndexMoveNumPositions.Size = new System.Drawing.Size(227, 21);
            this.comboBoxIndexMoveNumPositions.TabIndex = 4;
            this.comboBoxIndexMoveNumPositions.SelectedIndexChanged += new System.EventHandler(this.comboBoxIndexMoveNumPositions_SelectedIndexChanged);
            // 
            // radioButtonAnalogPosition
            // 
            this.radioButtonAnalogPosition.AutoSize = true;
            this.radioButtonAnalogPosition.Location = new System.Drawing.Point(6, 50);
            this.radioButtonAnalogPosition.Name = "radioButtonAnalogPosition";
            this.radioButtonAnalogPosition.Size = new System.Drawing.Size(98, 17);
            this.radioButtonAnalogPosition.TabIndex = 3;
            this.radioButtonAnalogPosition.TabStop = true;
            this.radioButtonAnalogPosition.Text = "Analog Position";
            this.radioButtonAnalogPosition.UseVisualStyleBackColor = true;
            this.radioButtonAnalogPosition.CheckedChanged += new System.EventHandler(this.radioButtonAnalogPosition_CheckedChanged);
            // 
            // radioButtonIndexMove
            // 
            this.radioButtonIndexMove.AutoSize = true;
            this.radioButtonIndexMove.Checked = true;
            this.radioButtonIndexMove.Location = new System.Drawing.Point(6, 19);
            this.radioButtonIndexMove.Name = "radioButtonIndexMove";
            this.radioButtonIndexMove.Size = new System.Drawing.Size(81, 17);
            this.radioButtonIndexMove.TabIndex = 0;
            this.radioButtonIndexMove.TabStop = true;
            this.radioButtonIndexMove.Text = "Index Move";
            this.radioButtonIndexMove.UseVisualStyleBackColor = true;
            this.radioButtonIndexMove.CheckedChanged += new System.EventHandler(this.radioButtonIndexMove_CheckedChanged);
            #endregion

            #region IO Tab Setup

            // 
            // tabPageIO
            // 
            this.tabPageIO.Controls.Add(this.groupBox4);
            this.tabPageIO.Controls.Add(this.groupBox3);
            this.tabPageIO.Location = new System.Drawing.Point(4, 25);
            this.tabPageIO.Name = "tabPageIO";
            this.tabPageIO.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIO.Size = new System.Drawing.Size(697, 470);
            this.tabPageIO.TabIndex = 7;
            this.tabPageIO.Text = "I/O";
            this.tabPageIO.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBoxOutput4);
            this.groupBox4.Controls.Add(this.label64);
            this.groupBox4.Controls.Add(this.comboBoxOutput3);
            this.groupBox4.Controls.Add(this.label65);
            this.groupBox4.Controls.Add(this.comboBoxOutput2);
            this.groupBox4.Controls.Add(this.label66);
            this.groupBox4.Controls.Add(this.comboBoxOutput1);
            this.groupBox4.Controls.Add(this.label67);
            this.groupBox4.Location = new System.Drawing.Point(184, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(172, 252);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Digital Outputs";
            // 
            // comboBoxOutput4
            // 
            this.comboBoxOutput4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxOutput4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput4.FormattingEnabled = true;
            this.comboBoxOutput4.Items.AddRange(new object[] {
            "Not Configured",
            "Zone"});
            this.comboBoxOutput4.Location = new System.Drawing.Point(26, 106);
            this.comboBoxOutput4.Name = "comboBoxOutput4";
            this.comboBoxOutput4.Size = new System.Drawing.Size(140, 21);
            this.comboBoxOutput4.TabIndex = 7;
            this.comboBoxOutput4.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutput4_SelectedIndexChanged);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(7, 110);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(13, 13);
            this.label64.TabIndex = 6;
            this.label64.Text = "4";
            // 
            // comboBoxOutput3
            // 
            this.comboBoxOutput3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxOutput3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput3.FormattingEnabled = true;
            this.comboBoxOutput3.Location = new System.Drawing.Point(26, 79);
            this.comboBoxOutput3.Name = "comboBoxOutput3";
            this.comboBoxOutput3.Size = new System.Drawing.Size(140, 21);
            this.comboBoxOutput3.TabIndex = 5;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(7, 83);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(13, 13);
            this.label65.TabIndex = 4;
            this.label65.Text = "3";
            // 
            // comboBoxOutput2
            // 
            this.comboBoxOutput2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxOutput2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput2.FormattingEnabled = true;
            this.comboBoxOutput2.Location = new System.Drawing.Point(26, 52);
            this.comboBoxOutput2.Name = "comboBoxOutput2";
            this.comboBoxOutput2.Size = new System.Drawing.Size(140, 21);
            this.comboBoxOutput2.TabIndex = 3;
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
            // comboBoxOutput1
            // 
            this.comboBoxOutput1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxOutput1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput1.FormattingEnabled = true;
            this.comboBoxOutput1.Location = new System.Drawing.Point(26, 25);
            this.comboBoxOutput1.Name = "comboBoxOutput1";
            this.comboBoxOutput1.Size = new System.Drawing.Size(140, 21);
            this.comboBoxOutput1.TabIndex = 1;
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBoxInput8);
            this.groupBox3.Controls.Add(this.label56);
            this.groupBox3.Controls.Add(this.comboBoxInput7);
            this.groupBox3.Controls.Add(this.label57);
            this.groupBox3.Controls.Add(this.comboBoxInput6);
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.comboBoxInput5);
            this.groupBox3.Controls.Add(this.label59);
            this.groupBox3.Controls.Add(this.comboBoxInput4);
            this.groupBox3.Controls.Add(this.label54);
            this.groupBox3.Controls.Add(this.comboBoxInput3);
            this.groupBox3.Controls.Add(this.label55);
            this.groupBox3.Controls.Add(this.comboBoxInput2);
            this.groupBox3.Controls.Add(this.label53);
            this.groupBox3.Controls.Add(this.comboBoxInput1);
            this.groupBox3.Controls.Add(this.label52);
            this.groupBox3.Location = new System.Drawing.Point(7, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(171, 252);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Digital Inputs";
            // 
            // comboBoxInput8
            // 
            this.comboBoxInput8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxInput8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInput8.FormattingEnabled = true;
            this.comboBoxInput8.Location = new System.Drawing.Point(26, 214);
            this.comboBoxInput8.Name = "comboBoxInput8";
            this.comboBoxInput8.Size = new System.Drawing.Size(140, 21);
            this.comboBoxInput8.TabIndex = 15;
            this.comboBoxInput8.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput8_SelectedIndexChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(7, 218);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(13, 13);
            this.label56.TabIndex = 14;
            this.label56.Text = "8";
            // 
            // comboBoxInput7
            // 
            this.comboBoxInput7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxInput7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInput7.FormattingEnabled = true;
            this.comboBoxInput7.Location = new System.Drawing.Point(26, 187);
            this.comboBoxInput7.Name = "comboBoxInput7";
            this.comboBoxInput7.Size = new System.Drawing.Size(140, 21);
            this.comboBoxInput7.TabIndex = 13;
            this.comboBoxInput7.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput7_SelectedIndexChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(7, 191);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(13, 13);
            this.label57.TabIndex = 12;
            this.label57.Text = "7";
            // 
            // comboBoxInput6
            // 
            this.comboBoxInput6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxInput6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInput6.FormattingEnabled = true;
            this.comboBoxInput6.Location = new System.Drawing.Point(26, 160);
            this.comboBoxInput6.Name = "comboBoxInput6";
            this.comboBoxInput6.Size = new System.Drawing.Size(140, 21);
            this.comboBoxInput6.TabIndex = 11;
            this.comboBoxInput6.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput6_SelectedIndexChanged);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(7, 164);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(13, 13);
            this.label58.TabIndex = 10;
            this.label58.Text = "6";
            // 
            // comboBoxInput5
            // 
            this.comboBoxInput5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxInput5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInput5.FormattingEnabled = true;
            this.comboBoxInput5.Location = new System.Drawing.Point(26, 133);
            this.comboBoxInput5.Name = "comboBoxInput5";
            this.comboBoxInput5.Size = new System.Drawing.Size(140, 21);
            this.comboBoxInput5.TabIndex = 9;
            this.comboBoxInput5.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput5_SelectedIndexChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(7, 137);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(13, 13);
            this.label59.TabIndex = 8;
            this.label59.Text = "5";
            // 
            // comboBoxInput4
            // 
            this.comboBoxInput4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxInput4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInput4.FormattingEnabled = true;
            this.comboBoxInput4.Location = new System.Drawing.Point(26, 106);
            this.comboBoxInput4.Name = "comboBoxInput4";
            this.comboBoxInput4.Size = new System.Drawing.Size(140, 21);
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
            // comboBoxInput3
            // 
            this.comboBoxInput3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxInput3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInput3.FormattingEnabled = true;
            this.comboBoxInput3.Location = new System.Drawing.Point(26, 79);
            this.comboBoxInput3.Name = "comboBoxInput3";
            this.comboBoxInput3.Size = new System.Drawing.Size(140, 21);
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
            // comboBoxInput2
            // 
            this.comboBoxInput2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxInput2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInput2.FormattingEnabled = true;
            this.comboBoxInput2.Location = new System.Drawing.Point(26, 52);
            this.comboBoxInput2.Name = "comboBoxInput2";
            this.comboBoxInput2.Size = new System.Drawing.Size(140, 21);
            this.comboBoxInput2.TabIndex = 3;
            this.comboBoxInput2.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput2_SelectedIndexChanged);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            #endregion
        }
    }
}
