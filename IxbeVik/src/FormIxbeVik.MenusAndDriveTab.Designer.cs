using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
using CustomControls;
using System.Drawing;
using System.Security.Cryptography;

using Fenlenex.Units;
using IPAddressControlLib;

using System.Reflection;

namespace IxbeVik
{
    public partial class FormIxbeVik : Form
    {
        /// <summary>
        /// Every control must already be constructed before this runs; AddRange order sets menu
        /// display order.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIxbeVik));
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.motionManagerToolStripMenuItem,
            this.tuningFilterToolStripMenuItem,
            this.indexerConfigToolStripMenuItem,
            this.toolStripSeparator5,
            this.toolStripMenuItemDriveStatus,
            this.toolStripMenuItemDigitalIO,
            this.toolStripMenuItemAnalogIO,
            this.ToolStripMenuItemFaultHistory,
            this.ToolStripMenuItemSoftScope,
            this.ToolStripMenuItemNetworkAssemblyRemap,
            this.toolStripSeparator3,
            this.userUnitsToolStripMenuItem,
            this.toolStripSeparator7,
            this.emergencyStopButtonToolStripMenuItem,
            this.toolStripSeparator17,
            this.toolStripMenuItemEthernetConfiguration,
            this.toolStripMenuItemAdvancedDiagnostics,
            this.communicationsCountersToolStripMenuItem,
            this.toolStripSeparator2,
            this.upgradeACSFirmwareToolStripMenuItem,
            this.audibleFaultAlarmToolStripMenuItem,
            this.testPointsToolStripMenuItem,
            this.toolStripSeparator18,
            this.resetDriveToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(234, 6);
            // 
            // motionManagerToolStripMenuItem
            // 
            this.motionManagerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("motionManagerToolStripMenuItem.Image")));
            this.motionManagerToolStripMenuItem.Name = "motionManagerToolStripMenuItem";
            this.motionManagerToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.motionManagerToolStripMenuItem.Text = "Motion Manager";
            this.motionManagerToolStripMenuItem.Click += new System.EventHandler(this.motionManagerToolStripMenuItem_Click);
            // 
            // tuningFilterToolStripMenuItem
            // 
            this.tuningFilterToolStripMenuItem.Enabled = false;
            this.tuningFilterToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tuningFilterToolStripMenuItem.Image")));
            this.tuningFilterToolStripMenuItem.Name = "tuningFilterToolStripMenuItem";
            this.tuningFilterToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.tuningFilterToolStripMenuItem.Text = "Tuning Filter";
            this.tuningFilterToolStripMenuItem.ToolTipText = "Servo Motor Tuning Filter";
            this.tuningFilterToolStripMenuItem.Click += new System.EventHandler(this.tuningFilterToolStripMenuItem_Click);
            // 
            // indexerConfigToolStripMenuItem
            // 
            this.indexerConfigToolStripMenuItem.Enabled = false;
            this.indexerConfigToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.runner;
            this.indexerConfigToolStripMenuItem.Name = "indexerConfigToolStripMenuItem";
            this.indexerConfigToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.indexerConfigToolStripMenuItem.Text = "Indexer Config";
            this.indexerConfigToolStripMenuItem.Click += new System.EventHandler(this.indexerConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(234, 6);
            // 
            // toolStripMenuItemDriveStatus
            // 
            this.toolStripMenuItemDriveStatus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDriveStatus.Image")));
            this.toolStripMenuItemDriveStatus.Name = "toolStripMenuItemDriveStatus";
            this.toolStripMenuItemDriveStatus.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemDriveStatus.Text = "Drive Status";
            this.toolStripMenuItemDriveStatus.Click += new System.EventHandler(this.driveStatusMonitorToolStripMenuItem_Click);
            // 
            // toolStripMenuItemDigitalIO
            // 
            this.toolStripMenuItemDigitalIO.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemDigitalIO.Image")));
            this.toolStripMenuItemDigitalIO.Name = "toolStripMenuItemDigitalIO";
            this.toolStripMenuItemDigitalIO.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemDigitalIO.Text = "Digital I/O";
            this.toolStripMenuItemDigitalIO.Click += new System.EventHandler(this.iOMonitorToolStripMenuItem_Click);
            // 
            // toolStripMenuItemAnalogIO
            // 
            this.toolStripMenuItemAnalogIO.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAnalogIO.Image")));
            this.toolStripMenuItemAnalogIO.Name = "toolStripMenuItemAnalogIO";
            this.toolStripMenuItemAnalogIO.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemAnalogIO.Text = "Analog I/O";
            this.toolStripMenuItemAnalogIO.ToolTipText = "Analog I/O";
            this.toolStripMenuItemAnalogIO.Click += new System.EventHandler(this.monitorAnalogIOToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemFaultHistory
            // 
            this.ToolStripMenuItemFaultHistory.Enabled = false;
            this.ToolStripMenuItemFaultHistory.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemFaultHistory.Image")));
            this.ToolStripMenuItemFaultHistory.Name = "ToolStripMenuItemFaultHistory";
            this.ToolStripMenuItemFaultHistory.Size = new System.Drawing.Size(237, 22);
            this.ToolStripMenuItemFaultHistory.Text = "Fault History";
            this.ToolStripMenuItemFaultHistory.ToolTipText = "Fault History (not supported at this time)";
            this.ToolStripMenuItemFaultHistory.Click += new System.EventHandler(this.monitorFaultsToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemSoftScope
            // 
            this.ToolStripMenuItemSoftScope.Image = global::IxbeVik.Properties.Resources.oscilliscopeWaveIcon16;
            this.ToolStripMenuItemSoftScope.Name = "ToolStripMenuItemSoftScope";
            this.ToolStripMenuItemSoftScope.Size = new System.Drawing.Size(237, 22);
            this.ToolStripMenuItemSoftScope.Text = "Software Oscilloscope";
            this.ToolStripMenuItemSoftScope.Click += new System.EventHandler(this.softScopeToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemNetworkAssemblyRemap
            // 
            this.ToolStripMenuItemNetworkAssemblyRemap.Image = global::IxbeVik.Properties.Resources.AdvanceDiag;
            this.ToolStripMenuItemNetworkAssemblyRemap.Name = "ToolStripMenuItemNetworkAssemblyRemap";
            this.ToolStripMenuItemNetworkAssemblyRemap.Size = new System.Drawing.Size(237, 22);
            this.ToolStripMenuItemNetworkAssemblyRemap.Text = "Network Assembly Remapping";
            this.ToolStripMenuItemNetworkAssemblyRemap.Click += new System.EventHandler(this.ToolStripMenuItemNetworkAssemblyRemap_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(234, 6);
            // 
            // userUnitsToolStripMenuItem
            // 
            this.userUnitsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userUnitsToolStripMenuItem.Image")));
            this.userUnitsToolStripMenuItem.Name = "userUnitsToolStripMenuItem";
            this.userUnitsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.userUnitsToolStripMenuItem.Text = "User Units";
            this.userUnitsToolStripMenuItem.Click += new System.EventHandler(this.userUnitsToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(234, 6);
            // 
            // emergencyStopButtonToolStripMenuItem
            // 
            this.emergencyStopButtonToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.sStop16;
            this.emergencyStopButtonToolStripMenuItem.Name = "emergencyStopButtonToolStripMenuItem";
            this.emergencyStopButtonToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.emergencyStopButtonToolStripMenuItem.Text = "Software Stop";
            this.emergencyStopButtonToolStripMenuItem.Click += new System.EventHandler(this.emergencyStopButtonToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(234, 6);
            // 
            // toolStripMenuItemEthernetConfiguration
            // 
            this.toolStripMenuItemEthernetConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemEthernetConfiguration.Image")));
            this.toolStripMenuItemEthernetConfiguration.Name = "toolStripMenuItemEthernetConfiguration";
            this.toolStripMenuItemEthernetConfiguration.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemEthernetConfiguration.Text = "Ethernet Setup";
            this.toolStripMenuItemEthernetConfiguration.ToolTipText = "Configure Ethernet";
            this.toolStripMenuItemEthernetConfiguration.Click += new System.EventHandler(this.toolStripMenuItemEthernetConfiguration_Click);
            // 
            // toolStripMenuItemAdvancedDiagnostics
            // 
            this.toolStripMenuItemAdvancedDiagnostics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ethernetMIBCountersToolStripMenuItem,
            this.advancedNetworkCountersToolStripMenuItem});
            this.toolStripMenuItemAdvancedDiagnostics.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemAdvancedDiagnostics.Image")));
            this.toolStripMenuItemAdvancedDiagnostics.Name = "toolStripMenuItemAdvancedDiagnostics";
            this.toolStripMenuItemAdvancedDiagnostics.Size = new System.Drawing.Size(237, 22);
            this.toolStripMenuItemAdvancedDiagnostics.Text = "Advanced Diagnostics";
            // 
            // ethernetMIBCountersToolStripMenuItem
            // 
            this.ethernetMIBCountersToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ethernetMIBCountersToolStripMenuItem.Image")));
            this.ethernetMIBCountersToolStripMenuItem.Name = "ethernetMIBCountersToolStripMenuItem";
            this.ethernetMIBCountersToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.ethernetMIBCountersToolStripMenuItem.Text = "Ethernet MIB Counters";
            this.ethernetMIBCountersToolStripMenuItem.Click += new System.EventHandler(this.ethernetMIBCountersToolStripMenuItem_Click);
            // 
            // advancedNetworkCountersToolStripMenuItem
            // 
            this.advancedNetworkCountersToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.AdvanceDiag;
            this.advancedNetworkCountersToolStripMenuItem.Name = "advancedNetworkCountersToolStripMenuItem";
            this.advancedNetworkCountersToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.advancedNetworkCountersToolStripMenuItem.Text = "Advanced Network Counters";
            this.advancedNetworkCountersToolStripMenuItem.Click += new System.EventHandler(this.advancedNetworkCountersToolStripMenuItem_Click);
            // 
            // communicationsCountersToolStripMenuItem
            // 
            this.communicationsCountersToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.AdvanceDiag;
            this.communicationsCountersToolStripMenuItem.Name = "communicationsCountersToolStripMenuItem";
            this.communicationsCountersToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.communicationsCountersToolStripMenuItem.Text = "Communications Counters";
            this.communicationsCountersToolStripMenuItem.Visible = false;
            this.communicationsCountersToolStripMenuItem.Click += new System.EventHandler(this.communicationsCountersToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(234, 6);
            // 
            // upgradeACSFirmwareToolStripMenuItem
            // 
            this.upgradeACSFirmwareToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("upgradeACSFirmwareToolStripMenuItem.Image")));
            this.upgradeACSFirmwareToolStripMenuItem.Name = "upgradeACSFirmwareToolStripMenuItem";
            this.upgradeACSFirmwareToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.upgradeACSFirmwareToolStripMenuItem.Text = "Upgrade ACS Firmware";
            this.upgradeACSFirmwareToolStripMenuItem.Click += new System.EventHandler(this.upgradeACSFirmwareToolStripMenuItem_Click);
            // 
            // audibleFaultAlarmToolStripMenuItem
            // 
            this.audibleFaultAlarmToolStripMenuItem.Name = "audibleFaultAlarmToolStripMenuItem";
            this.audibleFaultAlarmToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.audibleFaultAlarmToolStripMenuItem.Text = "Fault Alarm";
            this.audibleFaultAlarmToolStripMenuItem.Visible = false;
            this.audibleFaultAlarmToolStripMenuItem.Click += new System.EventHandler(this.audibleFaultAlarmToolStripMenuItem_Click);
            // 
            // testPointsToolStripMenuItem
            // 
            this.testPointsToolStripMenuItem.Name = "testPointsToolStripMenuItem";
            this.testPointsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.testPointsToolStripMenuItem.Text = "Test Points";
            this.testPointsToolStripMenuItem.Visible = false;
            this.testPointsToolStripMenuItem.Click += new System.EventHandler(this.testPointsToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(234, 6);
            // 
            // resetDriveToolStripMenuItem
            // 
            this.resetDriveToolStripMenuItem.Image = global::IxbeVik.Properties.Resources.ConnectedERD16;
            this.resetDriveToolStripMenuItem.Name = "resetDriveToolStripMenuItem";
            this.resetDriveToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.resetDriveToolStripMenuItem.Text = "Reset Drive";
            this.resetDriveToolStripMenuItem.Click += new System.EventHandler(this.resetDriveToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetFormLocationsToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // resetFormLocationsToolStripMenuItem
            // 
            this.resetFormLocationsToolStripMenuItem.Name = "resetFormLocationsToolStripMenuItem";
            this.resetFormLocationsToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.resetFormLocationsToolStripMenuItem.Text = "Reset View";
            this.resetFormLocationsToolStripMenuItem.ToolTipText = "Reset All Accessible Form Windows to the Top Left corner of the Screen";
            this.resetFormLocationsToolStripMenuItem.Click += new System.EventHandler(this.resetFormLocationsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemInstallACSDrivers,
            this.toolStripSeparatorGuides,
            this.toolStripMenuItemHelpACSStepperHardwareInstallationGuide,
            this.aCSServoHardwareInstallationGuideToolStripMenuItem,
            this.toolStripMenuItemACSIHardwareInstallationGuide,
            this.toolStripMenuItemHelpTMISoftwareGuide,
            this.toolStripSeparatorNetworking,
            this.toolStripMenuItemHelpACSEtherNetIPManual,
            this.toolStripMenuItemHelpACSModbusTCPManual,
            this.toolStripMenuItemHelpACSEtherCATManual,
            this.toolStripMenuItemHelpACSProfinetManual,
            this.toolStripSeparatorAbout,
            this.toolStripMenuItemHelpAbout,
            this.toolStripMenuItemEmailProblemReport});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            // 
            // ToolStripMenuItemInstallACSDrivers
            // 
            this.ToolStripMenuItemInstallACSDrivers.Name = "ToolStripMenuItemInstallACSDrivers";
            this.ToolStripMenuItemInstallACSDrivers.Size = new System.Drawing.Size(347, 22);
            this.ToolStripMenuItemInstallACSDrivers.Text = "Install ACS Drivers";
            this.ToolStripMenuItemInstallACSDrivers.Click += new System.EventHandler(this.ToolStripMenuItemInstallACSDrivers_Click);
            // 
            // toolStripSeparatorGuides
            // 
            this.toolStripSeparatorGuides.Name = "toolStripSeparatorGuides";
            this.toolStripSeparatorGuides.Size = new System.Drawing.Size(344, 6);
            // 
            // toolStripMenuItemHelpACSStepperHardwareInstallationGuide
            // 
            this.toolStripMenuItemHelpACSStepperHardwareInstallationGuide.Name = "toolStripMenuItemHelpACSStepperHardwareInstallationGuide";
            this.toolStripMenuItemHelpACSStepperHardwareInstallationGuide.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemHelpACSStepperHardwareInstallationGuide.Text = "ACS Stepper Hardware && Installation Guide";
            this.toolStripMenuItemHelpACSStepperHardwareInstallationGuide.Click += new System.EventHandler(this.toolStripMenuItemHelpACSHardwareInstallationGuide_Click);
            // 
            // aCSServoHardwareInstallationGuideToolStripMenuItem
            // 
            this.aCSServoHardwareInstallationGuideToolStripMenuItem.Name = "aCSServoHardwareInstallationGuideToolStripMenuItem";
            this.aCSServoHardwareInstallationGuideToolStripMenuItem.Size = new System.Drawing.Size(347, 22);
            this.aCSServoHardwareInstallationGuideToolStripMenuItem.Text = "ACS Servo Hardware && Installation Guide";
            this.aCSServoHardwareInstallationGuideToolStripMenuItem.Click += new System.EventHandler(this.aCSServoHardwareInstallationGuideToolStripMenuItem_Click);
            // 
            // toolStripMenuItemACSIHardwareInstallationGuide
            // 
            this.toolStripMenuItemACSIHardwareInstallationGuide.Name = "toolStripMenuItemACSIHardwareInstallationGuide";
            this.toolStripMenuItemACSIHardwareInstallationGuide.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemACSIHardwareInstallationGuide.Text = "ACS Integrated Servo Hardware && Installation Guide";
            this.toolStripMenuItemACSIHardwareInstallationGuide.Click += new System.EventHandler(this.toolStripMenuItemACSIHardwareInstallationGuide_Click);
            // 
            // toolStripMenuItemHelpTMISoftwareGuide
            // 
            this.toolStripMenuItemHelpTMISoftwareGuide.Name = "toolStripMenuItemHelpTMISoftwareGuide";
            this.toolStripMenuItemHelpTMISoftwareGuide.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemHelpTMISoftwareGuide.Text = "TMI Software Guide";
            this.toolStripMenuItemHelpTMISoftwareGuide.Click += new System.EventHandler(this.toolStripMenuItemTMISoftwareGuide_Click);
            // 
            // toolStripSeparatorNetworking
            // 
            this.toolStripSeparatorNetworking.Name = "toolStripSeparatorNetworking";
            this.toolStripSeparatorNetworking.Size = new System.Drawing.Size(344, 6);
            // 
            // toolStripMenuItemHelpACSEtherNetIPManual
            // 
            this.toolStripMenuItemHelpACSEtherNetIPManual.Name = "toolStripMenuItemHelpACSEtherNetIPManual";
            this.toolStripMenuItemHelpACSEtherNetIPManual.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemHelpACSEtherNetIPManual.Text = "ACS EtherNet/IP Manual";
            this.toolStripMenuItemHelpACSEtherNetIPManual.Click += new System.EventHandler(this.toolStripMenuItemHelpACSEtherNetIPManual_Click);
            // 
            // toolStripMenuItemHelpACSModbusTCPManual
            // 
            this.toolStripMenuItemHelpACSModbusTCPManual.Name = "toolStripMenuItemHelpACSModbusTCPManual";
            this.toolStripMenuItemHelpACSModbusTCPManual.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemHelpACSModbusTCPManual.Text = "ACS Modbus TCP Manual";
            this.toolStripMenuItemHelpACSModbusTCPManual.Click += new System.EventHandler(this.toolStripMenuItemHelpACSModbusTCPManual_Click);
            // 
            // toolStripMenuItemHelpACSEtherCATManual
            // 
            this.toolStripMenuItemHelpACSEtherCATManual.Name = "toolStripMenuItemHelpACSEtherCATManual";
            this.toolStripMenuItemHelpACSEtherCATManual.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemHelpACSEtherCATManual.Text = "ACS EtherCAT Manual";
            this.toolStripMenuItemHelpACSEtherCATManual.Click += new System.EventHandler(this.toolStripMenuItemHelpACSEtherCATManual_Click);
            // 
            // toolStripMenuItemHelpACSProfinetManual
            // 
            this.toolStripMenuItemHelpACSProfinetManual.Name = "toolStripMenuItemHelpACSProfinetManual";
            this.toolStripMenuItemHelpACSProfinetManual.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemHelpACSProfinetManual.Text = "ACS PROFINET Manual";
            this.toolStripMenuItemHelpACSProfinetManual.Click += new System.EventHandler(this.toolStripMenuItemHelpACSProfinetManual_Click);
            // 
            // toolStripSeparatorAbout
            // 
            this.toolStripSeparatorAbout.Name = "toolStripSeparatorAbout";
            this.toolStripSeparatorAbout.Size = new System.Drawing.Size(344, 6);
            // 
            // toolStripMenuItemHelpAbout
            // 
            this.toolStripMenuItemHelpAbout.Name = "toolStripMenuItemHelpAbout";
            this.toolStripMenuItemHelpAbout.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemHelpAbout.Text = "About";
            this.toolStripMenuItemHelpAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMenuItemEmailProblemReport
            // 
            this.toolStripMenuItemEmailProblemReport.Name = "toolStripMenuItemEmailProblemReport";
            this.toolStripMenuItemEmailProblemReport.Size = new System.Drawing.Size(347, 22);
            this.toolStripMenuItemEmailProblemReport.Text = "Email Problem Report";
            this.toolStripMenuItemEmailProblemReport.Click += new System.EventHandler(this.toolStripMenuItemEmailProblemReport_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 1000;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // buttonHome
            // 
            this.buttonHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHome.Image = ((System.Drawing.Image)(resources.GetObject("buttonHome.Image")));
            this.buttonHome.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonHome.Location = new System.Drawing.Point(27, 19);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.Size = new System.Drawing.Size(94, 45);
            this.buttonHome.TabIndex = 1;
            this.buttonHome.Text = "Home";
            this.buttonHome.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.buttonHome, "Home");
            this.buttonHome.UseVisualStyleBackColor = true;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // checkBoxMotorReverse
            // 
            this.checkBoxMotorReverse.AutoSize = true;
            this.checkBoxMotorReverse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxMotorReverse.Location = new System.Drawing.Point(419, 72);
            this.checkBoxMotorReverse.Name = "checkBoxMotorReverse";
            this.checkBoxMotorReverse.Size = new System.Drawing.Size(154, 24);
            this.checkBoxMotorReverse.TabIndex = 52;
            this.checkBoxMotorReverse.Text = "Reverse Direction";
            this.toolTip1.SetToolTip(this.checkBoxMotorReverse, "Check to reverse motor direction");
            this.checkBoxMotorReverse.UseVisualStyleBackColor = true;
            this.checkBoxMotorReverse.CheckedChanged += new System.EventHandler(this.checkBoxMotorReverse_CheckedChanged);
            // 
            // buttonModeSetupExecuteMove
            // 
            this.buttonModeSetupExecuteMove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupExecuteMove.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupExecuteMove.Location = new System.Drawing.Point(0, 43);
            this.buttonModeSetupExecuteMove.Name = "buttonModeSetupExecuteMove";
            this.buttonModeSetupExecuteMove.Size = new System.Drawing.Size(75, 47);
            this.buttonModeSetupExecuteMove.TabIndex = 80;
            this.buttonModeSetupExecuteMove.Text = "Execute Move";
            this.toolTip1.SetToolTip(this.buttonModeSetupExecuteMove, "Execute Selected Move");
            this.buttonModeSetupExecuteMove.UseVisualStyleBackColor = true;
            this.buttonModeSetupExecuteMove.Click += new System.EventHandler(this.buttonModeSetupExecuteMove_Click);
            this.buttonModeSetupExecuteMove.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonModeSetupExecuteMove_MouseDown);
            this.buttonModeSetupExecuteMove.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonModeSetupExecuteMove_MouseUp);
            // 
            // buttonModeSetupTeach
            // 
            this.buttonModeSetupTeach.BackColor = System.Drawing.Color.Transparent;
            this.buttonModeSetupTeach.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupTeach.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupTeach.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonModeSetupTeach.Location = new System.Drawing.Point(0, 0);
            this.buttonModeSetupTeach.Name = "buttonModeSetupTeach";
            this.buttonModeSetupTeach.Size = new System.Drawing.Size(75, 43);
            this.buttonModeSetupTeach.TabIndex = 28;
            this.buttonModeSetupTeach.Text = "Teach";
            this.toolTip1.SetToolTip(this.buttonModeSetupTeach, "Add the current Motion Manager settings to the selected row.");
            this.buttonModeSetupTeach.UseVisualStyleBackColor = false;
            this.buttonModeSetupTeach.Click += new System.EventHandler(this.buttonModeSetupTeach_Click);
            // 
            // buttonModeSetupWriteToFlash
            // 
            this.buttonModeSetupWriteToFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupWriteToFlash.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupWriteToFlash.Image = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupWriteToFlash.Image")));
            this.buttonModeSetupWriteToFlash.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonModeSetupWriteToFlash.Location = new System.Drawing.Point(0, 196);
            this.buttonModeSetupWriteToFlash.Name = "buttonModeSetupWriteToFlash";
            this.buttonModeSetupWriteToFlash.Size = new System.Drawing.Size(75, 55);
            this.buttonModeSetupWriteToFlash.TabIndex = 36;
            this.buttonModeSetupWriteToFlash.Text = "Write Flash";
            this.buttonModeSetupWriteToFlash.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.buttonModeSetupWriteToFlash, "Write Current Settings to Drive Flash");
            this.buttonModeSetupWriteToFlash.UseVisualStyleBackColor = true;
            this.buttonModeSetupWriteToFlash.Click += new System.EventHandler(this.buttonModeSetupWriteToFlash_Click);
            // 
            // buttonModeSetupRowMoveUp
            // 
            this.buttonModeSetupRowMoveUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupRowMoveUp.BackgroundImage")));
            this.buttonModeSetupRowMoveUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupRowMoveUp.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupRowMoveUp.Location = new System.Drawing.Point(0, 0);
            this.buttonModeSetupRowMoveUp.Name = "buttonModeSetupRowMoveUp";
            this.buttonModeSetupRowMoveUp.Size = new System.Drawing.Size(50, 30);
            this.buttonModeSetupRowMoveUp.TabIndex = 31;
            this.toolTip1.SetToolTip(this.buttonModeSetupRowMoveUp, "Move Row Up");
            this.buttonModeSetupRowMoveUp.UseVisualStyleBackColor = true;
            this.buttonModeSetupRowMoveUp.Click += new System.EventHandler(this.buttonModeSetupRowMoveUp_Click);
            // 
            // buttonModeSetupRowMoveDown
            // 
            this.buttonModeSetupRowMoveDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupRowMoveDown.BackgroundImage")));
            this.buttonModeSetupRowMoveDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupRowMoveDown.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupRowMoveDown.Location = new System.Drawing.Point(0, 30);
            this.buttonModeSetupRowMoveDown.Name = "buttonModeSetupRowMoveDown";
            this.buttonModeSetupRowMoveDown.Size = new System.Drawing.Size(50, 30);
            this.buttonModeSetupRowMoveDown.TabIndex = 32;
            this.toolTip1.SetToolTip(this.buttonModeSetupRowMoveDown, "Move Row Down");
            this.buttonModeSetupRowMoveDown.UseVisualStyleBackColor = true;
            this.buttonModeSetupRowMoveDown.Click += new System.EventHandler(this.buttonModeSetupRowMoveDown_Click);
            // 
            // buttonModeSetupRowPaste
            // 
            this.buttonModeSetupRowPaste.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupRowPaste.BackgroundImage")));
            this.buttonModeSetupRowPaste.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupRowPaste.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupRowPaste.Location = new System.Drawing.Point(0, 90);
            this.buttonModeSetupRowPaste.Name = "buttonModeSetupRowPaste";
            this.buttonModeSetupRowPaste.Size = new System.Drawing.Size(50, 30);
            this.buttonModeSetupRowPaste.TabIndex = 34;
            this.toolTip1.SetToolTip(this.buttonModeSetupRowPaste, "Paste Row");
            this.buttonModeSetupRowPaste.UseVisualStyleBackColor = true;
            this.buttonModeSetupRowPaste.Click += new System.EventHandler(this.buttonModeSetupRowPaste_Click);
            // 
            // buttonModeSetupRowCut
            // 
            this.buttonModeSetupRowCut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupRowCut.BackgroundImage")));
            this.buttonModeSetupRowCut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupRowCut.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupRowCut.Location = new System.Drawing.Point(0, 120);
            this.buttonModeSetupRowCut.Name = "buttonModeSetupRowCut";
            this.buttonModeSetupRowCut.Size = new System.Drawing.Size(50, 30);
            this.buttonModeSetupRowCut.TabIndex = 35;
            this.toolTip1.SetToolTip(this.buttonModeSetupRowCut, "Cut Row");
            this.buttonModeSetupRowCut.UseVisualStyleBackColor = true;
            this.buttonModeSetupRowCut.Click += new System.EventHandler(this.buttonModeSetupRowCut_Click);
            // 
            // buttonModeSetupRowCopy
            // 
            this.buttonModeSetupRowCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupRowCopy.BackgroundImage")));
            this.buttonModeSetupRowCopy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupRowCopy.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupRowCopy.Location = new System.Drawing.Point(0, 60);
            this.buttonModeSetupRowCopy.Name = "buttonModeSetupRowCopy";
            this.buttonModeSetupRowCopy.Size = new System.Drawing.Size(50, 30);
            this.buttonModeSetupRowCopy.TabIndex = 33;
            this.toolTip1.SetToolTip(this.buttonModeSetupRowCopy, "Copy Row");
            this.buttonModeSetupRowCopy.UseVisualStyleBackColor = true;
            this.buttonModeSetupRowCopy.Click += new System.EventHandler(this.buttonModeSetupRowCopy_Click);
            // 
            // buttonAddToSequences
            // 
            this.buttonAddToSequences.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonAddToSequences.Location = new System.Drawing.Point(339, 50);
            this.buttonAddToSequences.Name = "buttonAddToSequences";
            this.buttonAddToSequences.Size = new System.Drawing.Size(60, 30);
            this.buttonAddToSequences.TabIndex = 24;
            this.buttonAddToSequences.Text = "Add";
            this.toolTip1.SetToolTip(this.buttonAddToSequences, "Add selected row to test sequence");
            this.buttonAddToSequences.UseVisualStyleBackColor = true;
            this.buttonAddToSequences.Click += new System.EventHandler(this.buttonAddToSequences_Click);
            // 
            // buttonModeSetupSequenceNext
            // 
            this.buttonModeSetupSequenceNext.BackColor = System.Drawing.Color.Transparent;
            this.buttonModeSetupSequenceNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupSequenceNext.BackgroundImage")));
            this.buttonModeSetupSequenceNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupSequenceNext.Location = new System.Drawing.Point(147, 19);
            this.buttonModeSetupSequenceNext.Name = "buttonModeSetupSequenceNext";
            this.buttonModeSetupSequenceNext.Size = new System.Drawing.Size(41, 30);
            this.buttonModeSetupSequenceNext.TabIndex = 22;
            this.toolTip1.SetToolTip(this.buttonModeSetupSequenceNext, "Step");
            this.buttonModeSetupSequenceNext.UseVisualStyleBackColor = false;
            this.buttonModeSetupSequenceNext.Click += new System.EventHandler(this.buttonModeSetupSequenceNext_Click);
            // 
            // buttonModeSetupSequencePause
            // 
            this.buttonModeSetupSequencePause.BackColor = System.Drawing.Color.Transparent;
            this.buttonModeSetupSequencePause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupSequencePause.BackgroundImage")));
            this.buttonModeSetupSequencePause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupSequencePause.Location = new System.Drawing.Point(100, 19);
            this.buttonModeSetupSequencePause.Name = "buttonModeSetupSequencePause";
            this.buttonModeSetupSequencePause.Size = new System.Drawing.Size(41, 30);
            this.buttonModeSetupSequencePause.TabIndex = 21;
            this.toolTip1.SetToolTip(this.buttonModeSetupSequencePause, "Pause");
            this.buttonModeSetupSequencePause.UseVisualStyleBackColor = false;
            this.buttonModeSetupSequencePause.Click += new System.EventHandler(this.buttonModeSetupSequencePause_Click);
            // 
            // buttonModeSetupSequenceStop
            // 
            this.buttonModeSetupSequenceStop.BackColor = System.Drawing.Color.Transparent;
            this.buttonModeSetupSequenceStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupSequenceStop.BackgroundImage")));
            this.buttonModeSetupSequenceStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupSequenceStop.Location = new System.Drawing.Point(53, 19);
            this.buttonModeSetupSequenceStop.Name = "buttonModeSetupSequenceStop";
            this.buttonModeSetupSequenceStop.Size = new System.Drawing.Size(41, 30);
            this.buttonModeSetupSequenceStop.TabIndex = 20;
            this.toolTip1.SetToolTip(this.buttonModeSetupSequenceStop, "Stop");
            this.buttonModeSetupSequenceStop.UseVisualStyleBackColor = false;
            this.buttonModeSetupSequenceStop.Click += new System.EventHandler(this.buttonModeSetupSequenceStop_Click);
            // 
            // checkBoxSequencerContinuous
            // 
            this.checkBoxSequencerContinuous.AutoSize = true;
            this.checkBoxSequencerContinuous.Location = new System.Drawing.Point(194, 17);
            this.checkBoxSequencerContinuous.Name = "checkBoxSequencerContinuous";
            this.checkBoxSequencerContinuous.Size = new System.Drawing.Size(79, 30);
            this.checkBoxSequencerContinuous.TabIndex = 18;
            this.checkBoxSequencerContinuous.Text = "Continuous\r\nCycle";
            this.toolTip1.SetToolTip(this.checkBoxSequencerContinuous, "This allows user to press Play and cycle through the setup sequence test");
            this.checkBoxSequencerContinuous.UseVisualStyleBackColor = true;
            this.checkBoxSequencerContinuous.CheckedChanged += new System.EventHandler(this.checkBoxSequencerContinuous_CheckedChanged);
            // 
            // buttonModeSetupSequencePlay
            // 
            this.buttonModeSetupSequencePlay.BackColor = System.Drawing.Color.Transparent;
            this.buttonModeSetupSequencePlay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonModeSetupSequencePlay.BackgroundImage")));
            this.buttonModeSetupSequencePlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupSequencePlay.Location = new System.Drawing.Point(6, 19);
            this.buttonModeSetupSequencePlay.Name = "buttonModeSetupSequencePlay";
            this.buttonModeSetupSequencePlay.Size = new System.Drawing.Size(41, 30);
            this.buttonModeSetupSequencePlay.TabIndex = 19;
            this.toolTip1.SetToolTip(this.buttonModeSetupSequencePlay, "Play Sequence");
            this.buttonModeSetupSequencePlay.UseVisualStyleBackColor = false;
            this.buttonModeSetupSequencePlay.Click += new System.EventHandler(this.buttonModeSetupSequencePlay_Click);
            // 
            // buttonAnalogPositionWriteToFlash
            // 
            this.buttonAnalogPositionWriteToFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonAnalogPositionWriteToFlash.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnalogPositionWriteToFlash.Image")));
            this.buttonAnalogPositionWriteToFlash.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonAnalogPositionWriteToFlash.Location = new System.Drawing.Point(582, 386);
            this.buttonAnalogPositionWriteToFlash.Name = "buttonAnalogPositionWriteToFlash";
            this.buttonAnalogPositionWriteToFlash.Size = new System.Drawing.Size(89, 58);
            this.buttonAnalogPositionWriteToFlash.TabIndex = 2;
            this.buttonAnalogPositionWriteToFlash.Text = "Write Flash";
            this.buttonAnalogPositionWriteToFlash.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.buttonAnalogPositionWriteToFlash, "Write Current Settings to Drive Flash");
            this.buttonAnalogPositionWriteToFlash.UseVisualStyleBackColor = true;
            this.buttonAnalogPositionWriteToFlash.Click += new System.EventHandler(this.buttonAnalogPositionWriteToFlash_Click_1);
            // 
            // numericUpDownModbusRTUDeviceId
            // 
            this.numericUpDownModbusRTUDeviceId.Location = new System.Drawing.Point(195, 110);
            this.numericUpDownModbusRTUDeviceId.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.numericUpDownModbusRTUDeviceId.Name = "numericUpDownModbusRTUDeviceId";
            this.numericUpDownModbusRTUDeviceId.Size = new System.Drawing.Size(47, 20);
            this.numericUpDownModbusRTUDeviceId.TabIndex = 7;
            this.toolTip1.SetToolTip(this.numericUpDownModbusRTUDeviceId, "0..247");
            this.numericUpDownModbusRTUDeviceId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownModbusRTUDeviceId.ValueChanged += new System.EventHandler(this.numericUpDownModbusRTUDeviceId_ValueChanged);
            this.numericUpDownModbusRTUDeviceId.Enter += new System.EventHandler(this.numericUpDownSelectText_OnEnter);
            this.numericUpDownModbusRTUDeviceId.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSelectText_OnClick);
            // 
            // checkboxServoMotorReverse
            // 
            this.checkboxServoMotorReverse.AutoSize = true;
            this.checkboxServoMotorReverse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkboxServoMotorReverse.Location = new System.Drawing.Point(418, 69);
            this.checkboxServoMotorReverse.Name = "checkboxServoMotorReverse";
            this.checkboxServoMotorReverse.Size = new System.Drawing.Size(154, 24);
            this.checkboxServoMotorReverse.TabIndex = 85;
            this.checkboxServoMotorReverse.Text = "Reverse Direction";
            this.toolTip1.SetToolTip(this.checkboxServoMotorReverse, "Check to reverse motor direction");
            this.checkboxServoMotorReverse.UseVisualStyleBackColor = true;
            this.checkboxServoMotorReverse.CheckedChanged += new System.EventHandler(this.checkboxServoMotorReverse_CheckedChanged);
            // 
            // labelServoMotorTotalInchesPerRev
            // 
            this.labelServoMotorTotalInchesPerRev.AutoSize = true;
            this.labelServoMotorTotalInchesPerRev.Location = new System.Drawing.Point(347, 329);
            this.labelServoMotorTotalInchesPerRev.Name = "labelServoMotorTotalInchesPerRev";
            this.labelServoMotorTotalInchesPerRev.Size = new System.Drawing.Size(66, 13);
            this.labelServoMotorTotalInchesPerRev.TabIndex = 101;
            this.labelServoMotorTotalInchesPerRev.Text = "Dist per Rev";
            this.labelServoMotorTotalInchesPerRev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.labelServoMotorTotalInchesPerRev, "Combines Actuator TPI, Motor Mount Reduction, and Motor Gear Reduction");
            //
            // textBoxServoMotorTotalInchesPerRev
            // 
            this.textBoxServoMotorTotalInchesPerRev.Enabled = false;
            this.textBoxServoMotorTotalInchesPerRev.Location = new System.Drawing.Point(418, 326);
            this.textBoxServoMotorTotalInchesPerRev.Name = "textBoxServoMotorTotalInchesPerRev";
            this.textBoxServoMotorTotalInchesPerRev.Size = new System.Drawing.Size(101, 20);
            this.textBoxServoMotorTotalInchesPerRev.TabIndex = 100;
            this.toolTip1.SetToolTip(this.textBoxServoMotorTotalInchesPerRev, "Combines Actuator Inches Per Rev, Motor Mount Reduction, and Motor Gear Reduction");
            // 
            // buttonModeSetupMoveProfile
            // 
            this.buttonModeSetupMoveProfile.BackgroundImage = global::IxbeVik.Properties.Resources.emblem_question_red;
            this.buttonModeSetupMoveProfile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonModeSetupMoveProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonModeSetupMoveProfile.Location = new System.Drawing.Point(0, 150);
            this.buttonModeSetupMoveProfile.Name = "buttonModeSetupMoveProfile";
            this.buttonModeSetupMoveProfile.Size = new System.Drawing.Size(50, 30);
            this.buttonModeSetupMoveProfile.TabIndex = 82;
            this.toolTip1.SetToolTip(this.buttonModeSetupMoveProfile, "Show Current Motion Profile from Current Position");
            this.buttonModeSetupMoveProfile.UseVisualStyleBackColor = true;
            this.buttonModeSetupMoveProfile.Visible = false;
            this.buttonModeSetupMoveProfile.Click += new System.EventHandler(this.buttonModeSetupMoveProfile_Click);
            // 
            // checkBoxEcoMode
            // 
            this.checkBoxEcoMode.AutoSize = true;
            this.checkBoxEcoMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxEcoMode.Image = global::IxbeVik.Properties.Resources.eco_leaf_16;
            this.checkBoxEcoMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxEcoMode.Location = new System.Drawing.Point(3, 44);
            this.checkBoxEcoMode.Name = "checkBoxEcoMode";
            this.checkBoxEcoMode.Padding = new System.Windows.Forms.Padding(88, 3, 0, 3);
            this.checkBoxEcoMode.Size = new System.Drawing.Size(274, 23);
            this.checkBoxEcoMode.TabIndex = 24;
            this.checkBoxEcoMode.Text = "Eco Mode";
            this.checkBoxEcoMode.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.checkBoxEcoMode, "Limits current during rest, allowing for faster motor cool down.  See documentati" +
        "on for more detail.");
            this.checkBoxEcoMode.UseVisualStyleBackColor = true;
            this.checkBoxEcoMode.CheckedChanged += new System.EventHandler(this.checkBoxEcoMode_CheckedChanged);
            // 
            // labelStepperMotorTotalInchesPerRev
            // 
            this.labelStepperMotorTotalInchesPerRev.AutoSize = true;
            this.labelStepperMotorTotalInchesPerRev.Location = new System.Drawing.Point(347, 332);
            this.labelStepperMotorTotalInchesPerRev.Name = "labelStepperMotorTotalInchesPerRev";
            this.labelStepperMotorTotalInchesPerRev.Size = new System.Drawing.Size(66, 13);
            this.labelStepperMotorTotalInchesPerRev.TabIndex = 107;
            this.labelStepperMotorTotalInchesPerRev.Text = "Dist per Rev";
            this.labelStepperMotorTotalInchesPerRev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.labelStepperMotorTotalInchesPerRev, "Combines Actuator TPI, Motor Mount Reduction, and Motor Gear Reduction");
            // 
            // textBoxStepperMotorTotalInchesPerRev
            // 
            this.textBoxStepperMotorTotalInchesPerRev.Enabled = false;
            this.textBoxStepperMotorTotalInchesPerRev.Location = new System.Drawing.Point(419, 329);
            this.textBoxStepperMotorTotalInchesPerRev.Name = "textBoxStepperMotorTotalInchesPerRev";
            this.textBoxStepperMotorTotalInchesPerRev.Size = new System.Drawing.Size(101, 20);
            this.textBoxStepperMotorTotalInchesPerRev.TabIndex = 106;
            this.toolTip1.SetToolTip(this.textBoxStepperMotorTotalInchesPerRev, "Combines Actuator Inches Per Rev, Motor Mount Reduction, and Motor Gear Reduction");
            // 
            // buttonLaunchIndexer
            // 
            this.buttonLaunchIndexer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonLaunchIndexer.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonLaunchIndexer.Image = global::IxbeVik.Properties.Resources.runner;
            this.buttonLaunchIndexer.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonLaunchIndexer.Location = new System.Drawing.Point(0, 142);
            this.buttonLaunchIndexer.Name = "buttonLaunchIndexer";
            this.buttonLaunchIndexer.Size = new System.Drawing.Size(75, 54);
            this.buttonLaunchIndexer.TabIndex = 82;
            this.buttonLaunchIndexer.Text = "Launch Indexer";
            this.buttonLaunchIndexer.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.buttonLaunchIndexer, "Write Current Settings to Drive Flash");
            this.buttonLaunchIndexer.UseVisualStyleBackColor = true;
            this.buttonLaunchIndexer.Click += new System.EventHandler(this.buttonLaunchIndexer_Click);
            // 
            // checkBoxMonitorOnly
            // 
            this.checkBoxMonitorOnly.AutoSize = true;
            this.checkBoxMonitorOnly.Location = new System.Drawing.Point(6, 37);
            this.checkBoxMonitorOnly.Name = "checkBoxMonitorOnly";
            this.checkBoxMonitorOnly.Size = new System.Drawing.Size(85, 17);
            this.checkBoxMonitorOnly.TabIndex = 3;
            this.checkBoxMonitorOnly.Text = "Monitor Only";
            this.toolTip1.SetToolTip(this.checkBoxMonitorOnly, "Only available to be changed when disconncted from drive");
            this.checkBoxMonitorOnly.UseVisualStyleBackColor = true;
            this.checkBoxMonitorOnly.CheckedChanged += new System.EventHandler(this.checkBoxMonitorOnly_CheckedChanged);
            // 
            // checkBoxMonitorOnlyEthernet
            // 
            this.checkBoxMonitorOnlyEthernet.AutoSize = true;
            this.checkBoxMonitorOnlyEthernet.Location = new System.Drawing.Point(6, 37);
            this.checkBoxMonitorOnlyEthernet.Name = "checkBoxMonitorOnlyEthernet";
            this.checkBoxMonitorOnlyEthernet.Size = new System.Drawing.Size(85, 17);
            this.checkBoxMonitorOnlyEthernet.TabIndex = 17;
            this.checkBoxMonitorOnlyEthernet.Text = "Monitor Only";
            this.toolTip1.SetToolTip(this.checkBoxMonitorOnlyEthernet, "Only available to be changed when disconncted from drive");
            this.checkBoxMonitorOnlyEthernet.UseVisualStyleBackColor = true;
            this.checkBoxMonitorOnlyEthernet.CheckedChanged += new System.EventHandler(this.checkBoxMonitorOnlyEthernet_CheckedChanged);
            // 
            // radioButtonActuatorRotary
            // 
            this.radioButtonActuatorRotary.AutoSize = true;
            this.radioButtonActuatorRotary.Location = new System.Drawing.Point(86, 1);
            this.radioButtonActuatorRotary.Name = "radioButtonActuatorRotary";
            this.radioButtonActuatorRotary.Size = new System.Drawing.Size(56, 17);
            this.radioButtonActuatorRotary.TabIndex = 51;
            this.radioButtonActuatorRotary.Text = "Rotary";
            this.toolTip1.SetToolTip(this.radioButtonActuatorRotary, "Basic Rotary Configuration");
            this.radioButtonActuatorRotary.UseVisualStyleBackColor = true;
            this.radioButtonActuatorRotary.Click += new System.EventHandler(this.radioButtonActuatorRotary_Click);
            // 
            // radioButtonActuatorFenlenex
            // 
            this.radioButtonActuatorFenlenex.AutoSize = true;
            this.radioButtonActuatorFenlenex.Checked = true;
            this.radioButtonActuatorFenlenex.Location = new System.Drawing.Point(9, 1);
            this.radioButtonActuatorFenlenex.Name = "radioButtonActuatorFenlenex";
            this.radioButtonActuatorFenlenex.Size = new System.Drawing.Size(71, 17);
            this.radioButtonActuatorFenlenex.TabIndex = 49;
            this.radioButtonActuatorFenlenex.TabStop = true;
            this.radioButtonActuatorFenlenex.Text = "Fenlenex";
            this.toolTip1.SetToolTip(this.radioButtonActuatorFenlenex, "Fenlenex Specific Actuators");
            this.radioButtonActuatorFenlenex.UseVisualStyleBackColor = true;
            this.radioButtonActuatorFenlenex.Click += new System.EventHandler(this.radioButtonActuatorFenlenex_Click);
            // 
            // radioButtonActuatorOther
            // 
            this.radioButtonActuatorOther.AutoSize = true;
            this.radioButtonActuatorOther.Location = new System.Drawing.Point(148, 1);
            this.radioButtonActuatorOther.Name = "radioButtonActuatorOther";
            this.radioButtonActuatorOther.Size = new System.Drawing.Size(95, 17);
            this.radioButtonActuatorOther.TabIndex = 50;
            this.radioButtonActuatorOther.Text = "Custom (Other)";
            this.toolTip1.SetToolTip(this.radioButtonActuatorOther, "Custom Actuators and/or gearboxes, etc.");
            this.radioButtonActuatorOther.UseVisualStyleBackColor = true;
            this.radioButtonActuatorOther.Click += new System.EventHandler(this.radioButtonActuatorOther_Click);
            // 
            // checkBoxUpdatePneumMove
            // 
            this.checkBoxUpdatePneumMove.AutoSize = true;
            this.checkBoxUpdatePneumMove.Location = new System.Drawing.Point(173, 20);
            this.checkBoxUpdatePneumMove.Name = "checkBoxUpdatePneumMove";
            this.checkBoxUpdatePneumMove.Size = new System.Drawing.Size(100, 17);
            this.checkBoxUpdatePneumMove.TabIndex = 26;
            this.checkBoxUpdatePneumMove.Text = "Tru-Pneu Mode";
            this.toolTip1.SetToolTip(this.checkBoxUpdatePneumMove, "Re-scans Digital Inputs after Homing is complete and executes the currently activ" +
        "e Move Definition");
            this.checkBoxUpdatePneumMove.UseVisualStyleBackColor = true;
            this.checkBoxUpdatePneumMove.Visible = false;
            this.checkBoxUpdatePneumMove.CheckedChanged += new System.EventHandler(this.checkBoxUpdatePneumMove_CheckedChanged);
            // 
            // numericUpDownDigitalDebouncing
            // 
            this.numericUpDownDigitalDebouncing.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownDigitalDebouncing.DecimalPlaces = 3;
            this.numericUpDownDigitalDebouncing.Location = new System.Drawing.Point(77, 19);
            this.numericUpDownDigitalDebouncing.Name = "numericUpDownDigitalDebouncing";
            this.numericUpDownDigitalDebouncing.Size = new System.Drawing.Size(51, 20);
            this.numericUpDownDigitalDebouncing.TabIndex = 1;
            this.numericUpDownDigitalDebouncing.ValueChanged += new System.EventHandler(this.numericUpDownDigitalDebouncing_ValueChanged);
            this.numericUpDownDigitalDebouncing.Enter += new System.EventHandler(this.numericUpDownSelectText_OnEnter);
            this.numericUpDownDigitalDebouncing.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericUpDownSelectText_OnClick);
            // 
            // numericUpDownAnalogOutput
            // 
            this.numericUpDownAnalogOutput.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.numericUpDownAnalogOutput.DecimalPlaces = 3;
            this.numericUpDownAnalogOutput.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDownAnalogOutput.Location = new System.Drawing.Point(348, 123);
            this.numericUpDownAnalogOutput.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownAnalogOutput.Name = "numericUpDownAnalogOutput";
            this.numericUpDownAnalogOutput.Size = new System.Drawing.Size(61, 20);
            this.numericUpDownAnalogOutput.TabIndex = 2;
            this.numericUpDownAnalogOutput.Value = new decimal(new int[] {
            24,
            0,
            0,
            65536});
            this.numericUpDownAnalogOutput.ValueChanged += new System.EventHandler(this.numericUpDownAnalogOutput_ValueChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LogoCircleWhiteGlow16x16.gif");
            // 
            // tabControlTMI
            // 
            this.tabControlTMI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabControlTMI.ContextMenuStrip = this.contextMenuStripHelp;
            this.tabControlTMI.Controls.Add(this.tabPageDrive);
            this.tabControlTMI.Controls.Add(this.tabPageActuator);
            this.tabControlTMI.Controls.Add(this.tabPageMotor);
            this.tabControlTMI.Controls.Add(this.tabPageMode);
            this.tabControlTMI.Controls.Add(this.tabPageIO);
            this.tabControlTMI.Controls.Add(this.tabPageFault);
            this.tabControlTMI.Controls.Add(this.tabPageSafetyLimits);
            this.tabControlTMI.Controls.Add(this.tabPageHome);
            this.tabControlTMI.Controls.Add(this.tabPageModeSetup);
            this.tabControlTMI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlTMI.ImageList = this.imageList1;
            this.tabControlTMI.Location = new System.Drawing.Point(12, 56);
            this.tabControlTMI.Name = "tabControlTMI";
            this.tabControlTMI.SelectedIndex = 7;
            this.tabControlTMI.SelectedTabColor = System.Drawing.Color.LightSkyBlue;
            this.tabControlTMI.SelectedTabFontStyle = FontStyle.Bold;
            this.tabControlTMI.ShowToolTips = true;
            this.tabControlTMI.Size = new System.Drawing.Size(705, 524);
            this.tabControlTMI.TabIndex = 0;
            this.tabControlTMI.UseVisualStyles = false;
            this.tabControlTMI.Click += new System.EventHandler(this.tabControlTMI_Click);
            // 
            // contextMenuStripHelp
            // 
            this.contextMenuStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabHelpToolStripMenuItem});
            this.contextMenuStripHelp.Name = "contextMenuStripHelp";
            this.contextMenuStripHelp.Size = new System.Drawing.Size(123, 26);
            // 
            // tabHelpToolStripMenuItem
            // 
            this.tabHelpToolStripMenuItem.Name = "tabHelpToolStripMenuItem";
            this.tabHelpToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.tabHelpToolStripMenuItem.Text = "Tab Help";
            this.tabHelpToolStripMenuItem.Click += new System.EventHandler(this.tabHelpToolStripMenuItem_Click);
            // 
            // tabPageDrive
            // 
            this.tabPageDrive.ContextMenuStrip = this.contextMenuStripHelp;
            this.tabPageDrive.Controls.Add(this.groupBox9);
            this.tabPageDrive.Controls.Add(this.groupBox7);
            this.tabPageDrive.ImageIndex = 0;
            this.tabPageDrive.Location = new System.Drawing.Point(4, 25);
            this.tabPageDrive.Name = "tabPageDrive";
            this.tabPageDrive.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDrive.Size = new System.Drawing.Size(697, 495);
            this.tabPageDrive.TabIndex = 4;
            this.tabPageDrive.Text = "Drive";
            this.tabPageDrive.ToolTipText = "Connect drive.";
            this.tabPageDrive.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.splitContainerDriveInfo);
            this.groupBox9.Controls.Add(this.label44);
            this.groupBox9.Controls.Add(this.label40);
            this.groupBox9.Controls.Add(this.comboBoxBusVoltage);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Controls.Add(this.textBoxDriveName);
            this.groupBox9.Location = new System.Drawing.Point(309, 7);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(382, 482);
            this.groupBox9.TabIndex = 11;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Drive Info";
            // 
            // splitContainerDriveInfo
            // 
            this.splitContainerDriveInfo.Location = new System.Drawing.Point(6, 44);
            this.splitContainerDriveInfo.Name = "splitContainerDriveInfo";
            this.splitContainerDriveInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDriveInfo.Panel1
            // 
            this.splitContainerDriveInfo.Panel1.Controls.Add(this.richTextBoxDriveInfo);
            // 
            // splitContainerDriveInfo.Panel2
            // 
            this.splitContainerDriveInfo.Panel2.Controls.Add(this.splitContainerDriveInfo2);
            this.splitContainerDriveInfo.Size = new System.Drawing.Size(370, 432);
            this.splitContainerDriveInfo.SplitterDistance = 123;
            this.splitContainerDriveInfo.TabIndex = 12;
            // 
            // richTextBoxDriveInfo
            // 
            this.richTextBoxDriveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxDriveInfo.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxDriveInfo.Name = "richTextBoxDriveInfo";
            this.richTextBoxDriveInfo.ReadOnly = true;
            this.richTextBoxDriveInfo.Size = new System.Drawing.Size(370, 123);
            this.richTextBoxDriveInfo.TabIndex = 1;
            this.richTextBoxDriveInfo.TabStop = false;
            this.richTextBoxDriveInfo.Text = "";
            // 
            // splitContainerDriveInfo2
            // 
            this.splitContainerDriveInfo2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDriveInfo2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerDriveInfo2.Name = "splitContainerDriveInfo2";
            this.splitContainerDriveInfo2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDriveInfo2.Panel1
            // 
            this.splitContainerDriveInfo2.Panel1.Controls.Add(this.richTextBoxNetworkAddress);
            // 
            // splitContainerDriveInfo2.Panel2
            // 
            this.splitContainerDriveInfo2.Panel2.Controls.Add(this.pictureBoxDriveModel);
            this.splitContainerDriveInfo2.Size = new System.Drawing.Size(370, 305);
            this.splitContainerDriveInfo2.SplitterDistance = 84;
            this.splitContainerDriveInfo2.TabIndex = 0;
            // 
            // richTextBoxNetworkAddress
            // 
            this.richTextBoxNetworkAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxNetworkAddress.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxNetworkAddress.Name = "richTextBoxNetworkAddress";
            this.richTextBoxNetworkAddress.ReadOnly = true;
            this.richTextBoxNetworkAddress.Size = new System.Drawing.Size(370, 84);
            this.richTextBoxNetworkAddress.TabIndex = 11;
            this.richTextBoxNetworkAddress.TabStop = false;
            this.richTextBoxNetworkAddress.Text = "";
            // 
            // pictureBoxDriveModel
            // 
            this.pictureBoxDriveModel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDriveModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxDriveModel.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxDriveModel.Name = "pictureBoxDriveModel";
            this.pictureBoxDriveModel.Size = new System.Drawing.Size(370, 217);
            this.pictureBoxDriveModel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDriveModel.TabIndex = 7;
            this.pictureBoxDriveModel.TabStop = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(362, 18);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(14, 13);
            this.label44.TabIndex = 37;
            this.label44.Text = "V";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(290, 18);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(25, 13);
            this.label40.TabIndex = 36;
            this.label40.Text = "Bus";
            // 
            // comboBoxBusVoltage
            // 
            this.comboBoxBusVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBusVoltage.Enabled = false;
            this.comboBoxBusVoltage.FormattingEnabled = true;
            this.comboBoxBusVoltage.Items.AddRange(new object[] {
            "12",
            "24",
            "36",
            "48"});
            this.comboBoxBusVoltage.Location = new System.Drawing.Point(321, 15);
            this.comboBoxBusVoltage.Name = "comboBoxBusVoltage";
            this.comboBoxBusVoltage.Size = new System.Drawing.Size(40, 21);
            this.comboBoxBusVoltage.TabIndex = 35;
            this.comboBoxBusVoltage.SelectedIndexChanged += new System.EventHandler(this.comboBoxBusVoltage_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 18);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 9;
            this.label16.Text = "Name";
            // 
            // textBoxDriveName
            // 
            this.textBoxDriveName.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxDriveName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxDriveName.Location = new System.Drawing.Point(47, 15);
            this.textBoxDriveName.MaxLength = 28;
            this.textBoxDriveName.Name = "textBoxDriveName";
            this.textBoxDriveName.Size = new System.Drawing.Size(219, 20);
            this.textBoxDriveName.TabIndex = 10;
            this.textBoxDriveName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxSelectText_OnClick);
            this.textBoxDriveName.TextChanged += new System.EventHandler(this.textBoxDriveName_TextChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.buttonDriveConnect);
            this.groupBox7.Controls.Add(this.tabControlCommunication);
            this.groupBox7.Location = new System.Drawing.Point(6, 7);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(297, 482);
            this.groupBox7.TabIndex = 8;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Communication";
            // 
            // buttonDriveConnect
            // 
            this.buttonDriveConnect.Enabled = false;
            this.buttonDriveConnect.Location = new System.Drawing.Point(91, 148);
            this.buttonDriveConnect.Name = "buttonDriveConnect";
            this.buttonDriveConnect.Size = new System.Drawing.Size(100, 50);
            this.buttonDriveConnect.TabIndex = 0;
            this.buttonDriveConnect.Text = "Connect";
            this.buttonDriveConnect.UseVisualStyleBackColor = true;
            this.buttonDriveConnect.Click += new System.EventHandler(this.buttonDriveConnect_Click);
            // 
            // tabControlCommunication
            // 
            this.tabControlCommunication.Controls.Add(this.tabPageUSB);
            this.tabControlCommunication.Controls.Add(this.tabPageEthernet);
            this.tabControlCommunication.Controls.Add(this.tabPageOffline);
            this.tabControlCommunication.Location = new System.Drawing.Point(6, 19);
            this.tabControlCommunication.Name = "tabControlCommunication";
            this.tabControlCommunication.SelectedIndex = 2;
            this.tabControlCommunication.Size = new System.Drawing.Size(284, 123);
            this.tabControlCommunication.TabIndex = 11;
            this.tabControlCommunication.TabStop = false;
            this.tabControlCommunication.SelectedIndexChanged += new System.EventHandler(this.tabControlCommunication_SelectedIndexChanged);
            // 
            // tabPageUSB
            // 
            this.tabPageUSB.Controls.Add(this.checkBoxMonitorOnly);
            this.tabPageUSB.Controls.Add(this.comboBoxRS232Baud);
            this.tabPageUSB.Controls.Add(this.label10);
            this.tabPageUSB.Controls.Add(this.label11);
            this.tabPageUSB.Controls.Add(this.comboBoxRS232Port);
            this.tabPageUSB.Location = new System.Drawing.Point(4, 25);
            this.tabPageUSB.Name = "tabPageUSB";
            this.tabPageUSB.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUSB.Size = new System.Drawing.Size(276, 94);
            this.tabPageUSB.TabIndex = 0;
            this.tabPageUSB.Text = "USB / Serial";
            this.tabPageUSB.UseVisualStyleBackColor = true;
            // 
            // comboBoxRS232Baud
            // 
            this.comboBoxRS232Baud.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.comboBoxRS232Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRS232Baud.Enabled = false;
            this.comboBoxRS232Baud.FormattingEnabled = true;
            this.comboBoxRS232Baud.Items.AddRange(new object[] {
            "38400"});
            this.comboBoxRS232Baud.Location = new System.Drawing.Point(180, 35);
            this.comboBoxRS232Baud.Name = "comboBoxRS232Baud";
        }
    }
}
