namespace IxbeVik
{
    partial class FormIxbeVik
    {
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIxbeVik));
            // 
            // toolStripButtonDriveStatus
            // 
            this.toolStripButtonDriveStatus.Text = "Drive Status";
            this.toolStripButtonDriveStatus.ToolTipText = "Drive Status";
            this.toolStripButtonDriveStatus.Click += new System.EventHandler(this.toolStripButtonMonitorStatus_Click);
            // 
            // toolStripButtonDigitalIO
            // 
            this.toolStripButtonDigitalIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDigitalIO.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDigitalIO.Image")));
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
            this.toolStripButtonAnalogIO.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAnalogIO.Image")));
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
            this.toolStripButtonFaultHistory.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFaultHistory.Image")));
            this.toolStripButtonFaultHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFaultHistory.Name = "toolStripButtonFaultHistory";
            this.toolStripButtonFaultHistory.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFaultHistory.Text = "Fault History";
            this.toolStripButtonFaultHistory.ToolTipText = "Fault History (not supported at this time)";
            this.toolStripButtonFaultHistory.Click += new System.EventHandler(this.toolStripButtonMonitorFaultHistory_Click);
            // 
            // toolStripButtonSoftwareOscilloscope
            // 
            this.toolStripButtonSoftwareOscilloscope.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSoftwareOscilloscope.Enabled = false;
            this.toolStripButtonSoftwareOscilloscope.Image = global::IxbeVik.Properties.Resources.oscilliscopeWaveIcon16;
            this.toolStripButtonSoftwareOscilloscope.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSoftwareOscilloscope.Name = "toolStripButtonSoftwareOscilloscope";
            this.toolStripButtonSoftwareOscilloscope.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSoftwareOscilloscope.Text = "toolStripButton1";
            this.toolStripButtonSoftwareOscilloscope.ToolTipText = "Software Oscilloscope";
            this.toolStripButtonSoftwareOscilloscope.Click += new System.EventHandler(this.toolStripButtonSoftwareOscilloscope_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonUserUnits
            // 
            this.toolStripButtonUserUnits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserUnits.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUserUnits.Image")));
            this.toolStripButtonUserUnits.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUserUnits.Name = "toolStripButtonUserUnits";
            this.toolStripButtonUserUnits.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonUserUnits.Text = "User Units";
            this.toolStripButtonUserUnits.ToolTipText = "User Units";
            this.toolStripButtonUserUnits.Click += new System.EventHandler(this.toolStripButtonUserUnits_Click);
            // 
            // timerMoveDelay
            // 
            this.timerMoveDelay.Tick += new System.EventHandler(this.timerMoveDelay_Tick);
            // 
            // checkBoxAutoHomeOnEnable
            // 
            this.checkBoxAutoHomeOnEnable.AutoSize = true;
            this.checkBoxAutoHomeOnEnable.Location = new System.Drawing.Point(15, 42);
            this.checkBoxAutoHomeOnEnable.Name = "checkBoxAutoHomeOnEnable";
            this.checkBoxAutoHomeOnEnable.Size = new System.Drawing.Size(170, 17);
            this.checkBoxAutoHomeOnEnable.TabIndex = 2;
            this.checkBoxAutoHomeOnEnable.Text = "Automatically Home on Enable";
            this.toolTip1.SetToolTip(this.checkBoxAutoHomeOnEnable, "When drive is enabled, the drive will execute the homing routine");
            this.checkBoxAutoHomeOnEnable.UseVisualStyleBackColor = true;
            this.checkBoxAutoHomeOnEnable.CheckedChanged += new System.EventHandler(this.checkBoxAutoHomeOnEnable_CheckedChanged);
            // 
            // FormIxbeVik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 607);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControlTMI);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximumSize = new System.Drawing.Size(737, 699);
            this.MinimumSize = new System.Drawing.Size(737, 619);
            this.Name = "FormIxbeVik";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = FormTitle;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSmartActuatorSetup_FormClosing);
            this.Load += new System.EventHandler(this.FormIxbeVik_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownModbusRTUDeviceId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDigitalDebouncing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogOutput)).EndInit();
            this.tabControlTMI.ResumeLayout(false);
            this.contextMenuStripHelp.ResumeLayout(false);
            this.tabPageDrive.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.splitContainerDriveInfo.Panel1.ResumeLayout(false);
            this.splitContainerDriveInfo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDriveInfo)).EndInit();
            this.splitContainerDriveInfo.ResumeLayout(false);
            this.splitContainerDriveInfo2.Panel1.ResumeLayout(false);
            this.splitContainerDriveInfo2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDriveInfo2)).EndInit();
            this.splitContainerDriveInfo2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDriveModel)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.tabControlCommunication.ResumeLayout(false);
            this.tabPageUSB.ResumeLayout(false);
            this.tabPageUSB.PerformLayout();
            this.tabPageEthernet.ResumeLayout(false);
            this.tabPageEthernet.PerformLayout();
            this.tabPageOffline.ResumeLayout(false);
            this.tabPageOffline.PerformLayout();
            this.tabPageActuator.ResumeLayout(false);
            this.panelReflectedInertiaActuatorTab.ResumeLayout(false);
            this.panelReflectedInertiaActuatorTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInertiaActuatorTab)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.tabControlActuatorModel.ResumeLayout(false);
            this.tabPageActuatorModelFenlenex.ResumeLayout(false);
            this.GroupBoxConfigurationString.ResumeLayout(false);
            this.GroupBoxConfigurationString.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActuatorFenlenex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownActuatorFenlenexStroke)).EndInit();
            this.tabPageActuatorModelCustom.ResumeLayout(false);
            this.GroupBoxOtherActuator.ResumeLayout(false);
            this.GroupBoxOtherActuator.PerformLayout();
            this.tabPageActuatorModelRotary.ResumeLayout(false);
            this.GroupBoxRotaryActuator.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panelRotaryMotorOption.ResumeLayout(false);
            this.panelRotaryMotorOption.PerformLayout();
            this.panelRotaryMotorMount.ResumeLayout(false);
            this.panelRotaryMotorMount.PerformLayout();
            this.panelRotaryModel.ResumeLayout(false);
            this.panelRotaryModel.PerformLayout();
            this.tabPageMotor.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabControlMotorSetup.ResumeLayout(false);
            this.tabPageStepperSetup.ResumeLayout(false);
            this.groupBoxStepperSettings.ResumeLayout(false);
            this.groupBoxStepperSettings.PerformLayout();
            this.tabPageServoSetup.ResumeLayout(false);
            this.groupBoxServoSettings.ResumeLayout(false);
            this.groupBoxServoSettings.PerformLayout();
            this.tabPageMode.ResumeLayout(false);
            this.groupBoxOperatingMode.ResumeLayout(false);
            this.groupBoxOperatingMode.PerformLayout();
            this.tabPageIO.ResumeLayout(false);
            this.groupBoxIOCommands.ResumeLayout(false);
            this.groupBoxBrakeConfig.ResumeLayout(false);
            this.groupBoxDigitalInputControl.ResumeLayout(false);
            this.groupBoxDigitalInputControl.PerformLayout();
            this.groupBoxDigitalOutputs.ResumeLayout(false);
            this.groupBoxDigitalOutputs.PerformLayout();
            this.groupBoxDigitalInputs.ResumeLayout(false);
            this.groupBoxDigitalInputs.PerformLayout();
            this.tabPageFault.ResumeLayout(false);
            this.tabPageSafetyLimits.ResumeLayout(false);
            this.tabPageSafetyLimits.PerformLayout();
            this.groupBoxSafetyLimits.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBoxMotionInPositionCriteria.ResumeLayout(false);
            this.groupBoxMotionInPositionCriteria.PerformLayout();
            this.tabPageHome.ResumeLayout(false);
            this.tabPageHome.PerformLayout();
            this.groupBoxMMControls.ResumeLayout(false);
            this.groupBoxMMControls.PerformLayout();
            this.groupBoxHomeMotionProfile.ResumeLayout(false);
            this.groupBoxHomeMotionProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeForcePercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeAccel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeVelocityToOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHomeVelocityToHome)).EndInit();
            this.groupBoxHomeAdditionalSettings.ResumeLayout(false);
            this.groupBoxHomeAdditionalSettings.PerformLayout();
            this.groupBoxHomeDirection.ResumeLayout(false);
            this.groupBoxHomeDirection.PerformLayout();
            this.tabPageModeSetup.ResumeLayout(false);
            this.tabControlModeSetup.ResumeLayout(false);
            this.tabPageIndexSetup.ResumeLayout(false);
            this.tabPageIndexSetup.PerformLayout();
            this.panelModeSetupTools.ResumeLayout(false);
            this.panelMoveDefTableControls.ResumeLayout(false);
            this.groupBoxMoveDefinitions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewModeSetupPositions)).EndInit();
            this.contextMenuStripModeSetupPositions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.modeSetupRecordBindingSource)).EndInit();
            this.tabControlModeSetupTop.ResumeLayout(false);
            this.tabPageModeSetupTopIndex.ResumeLayout(false);
            this.groupBoxSoftwareControlledSequence.ResumeLayout(false);
            this.groupBoxSoftwareControlledSequence.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.groupBoxDigitalInputControlledSequence.ResumeLayout(false);
            this.groupBoxDigitalInputControlledSequence.PerformLayout();
            this.tabPageModeSetupEthernet.ResumeLayout(false);
            this.groupBoxEthernet.ResumeLayout(false);
            this.groupBoxEthernet.PerformLayout();
            this.tabPageAnalogPosition.ResumeLayout(false);
            this.tabPageAnalogPosition.PerformLayout();
            this.groupBoxAnalogTestAnalog.ResumeLayout(false);
            this.groupBoxAnalogTestAnalog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarAnalogOutput)).EndInit();
            this.groupBoxAnalogPositionSetup.ResumeLayout(false);
            this.groupBoxAnalogPositionSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputValueMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogInputValueMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionDeadband)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogValueMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogValueMax)).EndInit();
            this.groupBoxAnalogPositionSetupMotionProfile.ResumeLayout(false);
            this.groupBoxAnalogPositionSetupMotionProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogPositionForce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogAccelDecel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAnalogVelocity)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
