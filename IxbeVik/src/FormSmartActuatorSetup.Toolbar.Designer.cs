namespace IxbeVik {
    public partial class FormSmartActuatorSetup : System.Windows.Forms.Form {
        private void InitializeComponentPart6() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSmartActuatorSetup));
            //
            // radioButtonUpdateInterval_10
            //
            this.radioButtonUpdateInterval_10.UseVisualStyleBackColor = true;
            this.radioButtonUpdateInterval_10.CheckedChanged += new System.EventHandler(this.radioButtonUpdateInterval_10_CheckedChanged);
            //
            // numericUpDownAnalogPositionDeadband
            //
            this.numericUpDownAnalogPositionDeadband.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogPositionDeadband.DecimalPlaces = 3;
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
            // numericUpDownAnalogPositionValueMin
            //
            this.numericUpDownAnalogPositionValueMin.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogPositionValueMin.DecimalPlaces = 3;
            this.numericUpDownAnalogPositionValueMin.Location = new System.Drawing.Point(210, 36);
            this.numericUpDownAnalogPositionValueMin.Name = "numericUpDownAnalogPositionValueMin";
            this.numericUpDownAnalogPositionValueMin.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAnalogPositionValueMin.TabIndex = 7;
            this.numericUpDownAnalogPositionValueMin.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionValueMin_ValueChanged);
            //
            // numericUpDownAnalogPositionValueMax
            //
            this.numericUpDownAnalogPositionValueMax.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogPositionValueMax.DecimalPlaces = 3;
            this.numericUpDownAnalogPositionValueMax.Location = new System.Drawing.Point(210, 64);
            this.numericUpDownAnalogPositionValueMax.Name = "numericUpDownAnalogPositionValueMax";
            this.numericUpDownAnalogPositionValueMax.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAnalogPositionValueMax.TabIndex = 9;
            this.numericUpDownAnalogPositionValueMax.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionValueMax_ValueChanged);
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
            this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.numericUpDownAnalogPositionAccelDecel);
            this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.label35);
            this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.numericUpDownAnalogPositionVelocity);
            this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.labelAnalogPositionVelocityUnits);
            this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.label38);
            this.groupBoxAnalogPositionSetupMotionProfile.Controls.Add(this.labelAnalogPositionAccelUnits);
            this.groupBoxAnalogPositionSetupMotionProfile.Location = new System.Drawing.Point(333, 19);
            this.groupBoxAnalogPositionSetupMotionProfile.Name = "groupBoxAnalogPositionSetupMotionProfile";
            this.groupBoxAnalogPositionSetupMotionProfile.Size = new System.Drawing.Size(254, 102);
            this.groupBoxAnalogPositionSetupMotionProfile.TabIndex = 8;
            this.groupBoxAnalogPositionSetupMotionProfile.TabStop = false;
            this.groupBoxAnalogPositionSetupMotionProfile.Text = "Motion Profile";
            //
            // numericUpDownAnalogPositionForce
            //
            this.numericUpDownAnalogPositionForce.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogPositionForce.DecimalPlaces = 1;
            this.numericUpDownAnalogPositionForce.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAnalogPositionForce.Location = new System.Drawing.Point(85, 69);
            this.numericUpDownAnalogPositionForce.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAnalogPositionForce.Name = "numericUpDownAnalogPositionForce";
            this.numericUpDownAnalogPositionForce.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAnalogPositionForce.TabIndex = 3;
            this.numericUpDownAnalogPositionForce.Value = this.numericUpDownAnalogPositionForce.Maximum;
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
            // numericUpDownAnalogPositionAccelDecel
            //
            this.numericUpDownAnalogPositionAccelDecel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogPositionAccelDecel.DecimalPlaces = 1;
            this.numericUpDownAnalogPositionAccelDecel.Location = new System.Drawing.Point(85, 43);
            this.numericUpDownAnalogPositionAccelDecel.Name = "numericUpDownAnalogPositionAccelDecel";
            this.numericUpDownAnalogPositionAccelDecel.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAnalogPositionAccelDecel.TabIndex = 1;
            this.numericUpDownAnalogPositionAccelDecel.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numericUpDownAnalogPositionAccelDecel.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionAccelDecel_ValueChanged);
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
            // numericUpDownAnalogPositionVelocity
            //
            this.numericUpDownAnalogPositionVelocity.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogPositionVelocity.DecimalPlaces = 2;
            this.numericUpDownAnalogPositionVelocity.Location = new System.Drawing.Point(85, 17);
            this.numericUpDownAnalogPositionVelocity.Name = "numericUpDownAnalogPositionVelocity";
            this.numericUpDownAnalogPositionVelocity.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownAnalogPositionVelocity.TabIndex = 0;
            this.numericUpDownAnalogPositionVelocity.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownAnalogPositionVelocity.ValueChanged += new System.EventHandler(this.numericUpDownAnalogPositionVelocity_ValueChanged);
            //
            // labelAnalogPositionVelocityUnits
            //
            this.labelAnalogPositionVelocityUnits.AutoSize = true;
            this.labelAnalogPositionVelocityUnits.Location = new System.Drawing.Point(170, 19);
            this.labelAnalogPositionVelocityUnits.Name = "labelAnalogPositionVelocityUnits";
            this.labelAnalogPositionVelocityUnits.Size = new System.Drawing.Size(37, 13);
            this.labelAnalogPositionVelocityUnits.TabIndex = 40;
            this.labelAnalogPositionVelocityUnits.Text = "in/sec";
            this.labelAnalogPositionVelocityUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 19);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(44, 13);
            this.label38.TabIndex = 36;
            this.label38.Text = "Velocity";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // labelAnalogPositionAccelUnits
            //
            this.labelAnalogPositionAccelUnits.AutoSize = true;
            this.labelAnalogPositionAccelUnits.Location = new System.Drawing.Point(170, 45);
            this.labelAnalogPositionAccelUnits.Name = "labelAnalogPositionAccelUnits";
            this.labelAnalogPositionAccelUnits.Size = new System.Drawing.Size(49, 13);
            this.labelAnalogPositionAccelUnits.TabIndex = 41;
            this.labelAnalogPositionAccelUnits.Text = "in/sec^2";
            this.labelAnalogPositionAccelUnits.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonConnectDisconnect,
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
            this.toolStripSeparator11,
            this.toolStripButtonUserUnits});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(729, 25);
            this.toolStrip1.SuppressHighlighting = false;
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            //
            // toolStripButtonConnectDisconnect
            //
            this.toolStripButtonConnectDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonConnectDisconnect.Image = Properties.Resources.UnconnectedERD16;
            this.toolStripButtonConnectDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConnectDisconnect.Name = "toolStripButtonConnectDisconnect";
            this.toolStripButtonConnectDisconnect.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonConnectDisconnect.Text = "Connect to Drive";
            this.toolStripButtonConnectDisconnect.Click += new System.EventHandler(this.toolStripButtonConnectDisconnect_Click);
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
            this.toolStripButtonFileOpen.Image = Properties.Resources.OpenFile16;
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
            this.toolStripButtonFileSave.Image = Properties.Resources.Floppy16;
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
            this.toolStripButtonDriveRestoreFromFlash.Image = Properties.Resources.TransFromFlash2_16;
            this.toolStripButtonDriveRestoreFromFlash.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDriveRestoreFromFlash.Name = "toolStripButtonDriveRestoreFromFlash";
            this.toolStripButtonDriveRestoreFromFlash.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDriveRestoreFromFlash.Text = "Restore Current Settings from Drive Flash";
            this.toolStripButtonDriveRestoreFromFlash.Click += new System.EventHandler(this.toolStripMenuItemRestoreFromFlash_Click);
            //
            // toolStripButtonDriveFlashWrite
            //
            this.toolStripButtonDriveFlashWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDriveFlashWrite.Image = Properties.Resources.SaveToFlash2_16;
            this.toolStripButtonDriveFlashWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDriveFlashWrite.Name = "toolStripButtonDriveFlashWrite";
            this.toolStripButtonDriveFlashWrite.Size = new System.Drawing.Size(23, 22);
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
            this.toolStripButtonEStop.Image = Properties.Resources.estop16;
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
            this.toolStripButtonHome.Image = Properties.Resources.Home16;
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
            this.toolStripButtonMotionManager.Image = Properties.Resources.runner21;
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
            this.toolStripButtonTuningFilter.Image = Properties.Resources.TuningFilter16;
            this.toolStripButtonTuningFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTuningFilter.Name = "toolStripButtonTuningFilter";
            this.toolStripButtonTuningFilter.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTuningFilter.Text = "Tuning Filter";
            this.toolStripButtonTuningFilter.ToolTipText = "Servo Motor Tuning Filter (not supported at this time)";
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
            this.toolStripButtonDriveStatus.Image = Properties.Resources.statusMonitor16;
            this.toolStripButtonDriveStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDriveStatus.Name = "toolStripButtonDriveStatus";
            this.toolStripButtonDriveStatus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDriveStatus.Text = "Drive Status";
            this.toolStripButtonDriveStatus.ToolTipText = "Drive Status";
            this.toolStripButtonDriveStatus.Click += new System.EventHandler(this.toolStripButtonMonitorStatus_Click);
            //
            // toolStripButtonDigitalIO
            //
            this.toolStripButtonDigitalIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDigitalIO.Image = Properties.Resources.i_o_digital16;
            this.toolStripButtonDigitalIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDigitalIO.Name = "toolStripButtonDigitalIO";
            this.toolStripButtonDigitalIO.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDigitalIO.Text = "Digital I/O";
            this.toolStripButtonDigitalIO.ToolTipText = "Digital I/O";
            this.toolStripButtonDigitalIO.Click += new System.EventHandler(this.toolStripButtonMonitorDigitalIO_Click);
            //
            // toolStripButtonAnalogIO
            //
            this.toolStripButtonAnalogIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAnalogIO.Enabled = false;
            this.toolStripButtonAnalogIO.Image = Properties.Resources.i_o_16;
            this.toolStripButtonAnalogIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAnalogIO.Name = "toolStripButtonAnalogIO";
            this.toolStripButtonAnalogIO.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAnalogIO.Text = "Analog I/O";
            this.toolStripButtonAnalogIO.ToolTipText = "Analog I/O";
            this.toolStripButtonAnalogIO.Click += new System.EventHandler(this.toolStripButtonMonitorAnalogIO_Click);
            //
            // toolStripButtonFaultHistory
            //
            this.toolStripButtonFaultHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFaultHistory.Enabled = false;
            this.toolStripButtonFaultHistory.Image = Properties.Resources.faulthistory16;
            this.toolStripButtonFaultHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFaultHistory.Name = "toolStripButtonFaultHistory";
            this.toolStripButtonFaultHistory.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFaultHistory.Text = "Fault History";
            this.toolStripButtonFaultHistory.ToolTipText = "Fault History (not supported at this time)";
            this.toolStripButtonFaultHistory.Click += new System.EventHandler(this.toolStripButtonMonitorFaultHistory_Click);
            //
            // toolStripSeparator11
            //
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            //
            // toolStripButtonUserUnits
            //
            this.toolStripButtonUserUnits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserUnits.Image = Properties.Resources.units16;
            this.toolStripButtonUserUnits.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserUnits.Name = "toolStripButtonUserUnits";
            this.toolStripButtonUserUnits.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserUnits.Text = "User Units";
            this.toolStripButtonUserUnits.ToolTipText = "User Units";
            this.toolStripButtonUserUnits.Click += new System.EventHandler(this.toolStripButtonUserUnits_Click);
            //
            // FormSmartActuatorSetup
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 586);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControlSmartActuator);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormSmartActuatorSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IxbeVik";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSmartActuatorSetup_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionInPositionDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionPositionErrorDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionMaxVel)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionMaxAccelDecel)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionOvercurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionHoldingCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionSoftwareLimPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionSoftwareLimNeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionCurrentLimit)).EndInit();
            this.tabControlSmartActuator.ResumeLayout(false);
            this.tabPageDrive.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxDriveModel)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.tabControlCommunication.ResumeLayout(false);
            this.tabPageRS232.ResumeLayout(false);
            this.tabPageRS232.PerformLayout();
            this.tabPageOffline.ResumeLayout(false);
            this.tabPageOffline.PerformLayout();
            this.tabPageActuator.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabControlActuatorModel.ResumeLayout(false);
            this.tabPageActuatorModelFenlenex.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxActuatorFenlenex)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownActuatorFenlenexStroke)).EndInit();
            this.tabPageActuatorModelCustom.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.tabPageMotor.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabControlMotorSetup.ResumeLayout(false);
            this.tabPageStepperSetup.ResumeLayout(false);
            this.groupBoxStepperSettings.ResumeLayout(false);
            this.groupBoxStepperSettings.PerformLayout();
            this.tabPageServoSetup.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoKe)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoKt)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoLinesPerRev)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoResistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoInductance)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoInertia)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoMaxRPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoContinuousTorque)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownServoPeakTorque)).EndInit();
            this.tabPageMode.ResumeLayout(false);
            this.groupBoxOperatingMode.ResumeLayout(false);
            this.groupBoxOperatingMode.PerformLayout();
            this.tabPageIO.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPageFault.ResumeLayout(false);
            this.groupBoxMonitorSafety.ResumeLayout(false);
            this.groupBoxMonitorSafety.PerformLayout();
            this.groupBoxMonitorFaults.ResumeLayout(false);
            this.groupBoxMonitorFaults.PerformLayout();
            this.tabPageSafetyLimits.ResumeLayout(false);
            this.groupBoxSafetyLimits.ResumeLayout(false);
            this.groupBoxSafetyLimits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarMotionSoftwareLimPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarMotionSoftwareLimNeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarMotionZoneMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarMotionZoneMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionZoneMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionZoneMin)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBoxMotionInPositionCriteria.ResumeLayout(false);
            this.groupBoxMotionInPositionCriteria.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownMotionInPositionSettleTime)).EndInit();
            this.tabPageHome.ResumeLayout(false);
            this.tabPageHome.PerformLayout();
            this.groupBoxMMControls.ResumeLayout(false);
            this.groupBoxMMControls.PerformLayout();
            this.groupBoxHomeMotionProfile.ResumeLayout(false);
            this.groupBoxHomeMotionProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownHomeForcePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownHomeOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownHomeAccel)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownHomeVelocityToOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownHomeVelocityToHome)).EndInit();
            this.groupBoxHomeAdditionalSettings.ResumeLayout(false);
            this.groupBoxHomeAdditionalSettings.PerformLayout();
            this.groupBoxHomeDirection.ResumeLayout(false);
            this.groupBoxHomeDirection.PerformLayout();
            this.tabPageModeSetup.ResumeLayout(false);
            this.tabControlModeSetup.ResumeLayout(false);
            this.tabPageIndexSetup.ResumeLayout(false);
            this.tabPageIndexSetup.PerformLayout();
            this.groupBoxDigitalInputControlledSequence.ResumeLayout(false);
            this.groupBoxDigitalInputControlledSequence.PerformLayout();
            this.groupBoxMoveDefinitions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.dataGridViewModeSetupPositions)).EndInit();
            this.contextMenuStripModeSetupPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.modeSetupRecordBindingSource)).EndInit();
            this.groupBoxSoftwareControlledSequence.ResumeLayout(false);
            this.groupBoxSoftwareControlledSequence.PerformLayout();
            this.tabPageAnalogPosition.ResumeLayout(false);
            this.tabPageAnalogPosition.PerformLayout();
            this.groupBoxAnalogPosTestAnalogPosition.ResumeLayout(false);
            this.groupBoxAnalogPosTestAnalogPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarAnalogInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarAnalogOutput)).EndInit();
            this.groupBoxAnalogPosAnalogPositionSetup.ResumeLayout(false);
            this.groupBoxAnalogPosAnalogPositionSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogInputValueMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogInputValueMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogPositionDeadband)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogPositionValueMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogPositionValueMax)).EndInit();
            this.groupBoxAnalogPositionSetupMotionProfile.ResumeLayout(false);
            this.groupBoxAnalogPositionSetupMotionProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogPositionForce)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogPositionAccelDecel)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDownAnalogPositionVelocity)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
