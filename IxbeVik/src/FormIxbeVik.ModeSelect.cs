using CustomControls;
using ACSCommLink;
using IxdaTra;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Servo;

namespace IxbeVik
{
	public partial class FormIxbeVik : System.Windows.Forms.Form
	{
		#region private member functions
		private void UpdateModeSelectConfigurationFromModel()
		{
			// The list is rebuilt on every refresh from the rule set. The 4-position entry is
			// always present, and the others appear only when the drive supports them, in this
			// fixed order.
			this.comboBoxIndexMoveNumPositions.Items.Clear();
			this.comboBoxIndexMoveNumPositions.Items.Add(FormIxbeVik.st_index_4_pos);
			if (DriveRuleSet.Instance.Index8PosSupport == DriveRuleSet.Support.Supported)
			{
				this.comboBoxIndexMoveNumPositions.Items.Add(FormIxbeVik.st_index_8_pos);
			}

			if (DriveRuleSet.Instance.Index16PosSupport == DriveRuleSet.Support.Supported)
			{
				this.comboBoxIndexMoveNumPositions.Items.Add(FormIxbeVik.st_index_16_pos);
			}

			if (DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported)
			{
				this.comboBoxIndexMoveNumPositions.Items.Add(FormIxbeVik.st_indexer);
			}

			bool isHomeOnPowerUpEnabled = false;

			switch (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType)
			{
				case ACSCommLink.ACSCommAPI.ModeSelectType.Index4PosMode:
					// Selection is by string value, so these cases depend on the same constants
					// that were used to fill the list above. A mode whose entry was not added
					// because it is unsupported has no matching item.
					this.comboBoxIndexMoveNumPositions.SelectedItem = FormIxbeVik.st_index_4_pos;
					radioButtonIndexMove.Checked = true;
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.Index8PosMode:
					this.comboBoxIndexMoveNumPositions.SelectedItem = FormIxbeVik.st_index_8_pos;
					radioButtonIndexMove.Checked = true;
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.Index16PosMode:
					this.comboBoxIndexMoveNumPositions.SelectedItem = FormIxbeVik.st_index_16_pos;
					radioButtonIndexMove.Checked = true;
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.IndexerMode:
					this.comboBoxIndexMoveNumPositions.SelectedItem = FormIxbeVik.st_indexer;
					radioButtonIndexMove.Checked = true;
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.PneumaticMode:
					// Indices 0 to 3 must match the item order of comboBoxPneumaticMode and the
					// index switch in UpdateDriveModeSelectFromGUI. Reordering the combo items
					// without changing both places maps modes to the wrong entries.
					this.comboBoxPneumaticMode.SelectedIndex = 0;
					radioButtonPneumaticMode.Checked = true;
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.PneumaticAdvanceRetractMode:
					this.comboBoxPneumaticMode.SelectedIndex = 1;
					radioButtonPneumaticMode.Checked = true;
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.Pneumatic4PosMode:
					this.comboBoxPneumaticMode.SelectedIndex = 2;
					radioButtonPneumaticMode.Checked = true;
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.Pneumatic8PosMode:
					this.comboBoxPneumaticMode.SelectedIndex = 3;
					radioButtonPneumaticMode.Checked = true;
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.AnalogMode:
					radioButtonAnalogMode.Checked = true;
					switch (DriveActuatorMotorAssembly.Instance.Drive.AnalogInputSettings.InputUnits)
					{
						case ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage:
							// Index 0 is Voltage and 1 is Current, the same mapping the
							// GUI-to-drive path uses. A units value outside these two leaves the
							// combo selection unchanged.
							this.comboBoxAnalogIOUnits.SelectedIndex = 0;
							break;
						case ACSCommLink.ACSCommAPI.AnalogIOUnits.Current:
							this.comboBoxAnalogIOUnits.SelectedIndex = 1;
							break;
					}
					if (DriveRuleSet.Instance.AnalogVelocityModeSupport == DriveRuleSet.Support.Supported)
					{
						// The stored parameter type is a long and is narrowed to int before the
						// enum cast. It is only read when velocity mode is supported. Otherwise
						// the mode combo keeps its previous selection.
						switch((ACSCommLink.ACSCommAPI.AnalogIOMode)(int)DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value)
						{
							case ACSCommLink.ACSCommAPI.AnalogIOMode.Position:
								this.comboBoxAnalogIOMode.SelectedIndex = 0;
								break;
							case ACSCommLink.ACSCommAPI.AnalogIOMode.Velocity:
								this.comboBoxAnalogIOMode.SelectedIndex = 1;
								break;
							default:
								break;
						}
					}
					break;
				case ACSCommLink.ACSCommAPI.ModeSelectType.ModbusMode:
					switch (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType) 
					{
						case Fenlenex.ACSModel.Drive.ACSNetworkType.ModbusRTU:
							this.labelModbusRTUDeviceIDOrIPAddr.Text = "Device ID";
							this.numericUpDownModbusRTUDeviceId.Value = DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusID.Value;
							this.comboBoxModbusRTUBaud.SelectedItem = DriveActuatorMotorAssembly.Instance.Drive.RS485Settings.ModbusBaud.ToString();
							break;

						case Fenlenex.ACSModel.Drive.ACSNetworkType.ModbusTCP:
						case Fenlenex.ACSModel.Drive.ACSNetworkType.ENET_IP:
						case Fenlenex.ACSModel.Drive.ACSNetworkType.Profinet:
						case Fenlenex.ACSModel.Drive.ACSNetworkType.ESI:
							// An IP address whose text form is empty triggers a read of the
							// Ethernet settings from the drive before the address is shown.
							if ((DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.ToString() == string.Empty))
							{
								Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.ReadSettingsFromDrive();
							}
							// For Ethernet-based networks the same label shows the IP address
							// instead of the "Device ID" caption. When NVM Ethernet is supported
							// the label is hidden.
							this.labelModbusRTUDeviceIDOrIPAddr.Text = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.EthernetSettings.IPAddr.ToString();
							this.labelModbusRTUDeviceIDOrIPAddr.Visible = (Fenlenex.ACSModel.DriveRuleSet.Instance.NVMEthernetSupport != Fenlenex.ACSModel.DriveRuleSet.Support.Supported);
							break;

						case Fenlenex.ACSModel.Drive.ACSNetworkType.SynqNet:
						default:
							this.labelModbusRTUDeviceIDOrIPAddr.Visible = false;
							break;
					}

					this.radioButtonNetworkControl.Checked = true;
					break;
				// An undefined mode clears every radio button, so no mode group is shown as
				// selected.
				case ACSCommLink.ACSCommAPI.ModeSelectType.Undefined:
					this.radioButtonIndexMove.Checked = false;
					this.radioButtonPneumaticMode.Checked = false;
					this.radioButtonAnalogMode.Checked = false;
					this.radioButtonNetworkControl.Checked = false;
					break;

				// Stepper modes change no controls here; the form keeps whatever state it already
				// had.
				case ACSCommLink.ACSCommAPI.ModeSelectType.ClosedLoopStepper4PosMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.ClosedLoopStepper16PosMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.ClosedLoopStepperAnalogMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.IncrementalOpenLoopStepperMode:
					break;
				default:
					break;
			}
			// Keep the auto home on power up setting across the mode change handling
			isHomeOnPowerUpEnabled = DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp;
			// The handler is called directly with null sender and arguments, so it must not read
			// either of them. It re-applies whichever mode the radio buttons now show, which is
			// why all the radio and combo state has to be set first.
			radioButtonIndexMove_CheckedChanged(null, null);
			DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.AutomaticallyHomeOnPowerUp= isHomeOnPowerUpEnabled;
		}
		/// <summary>
		/// At most one of the four classifiers is true for a given mode, because the categories
		/// share no members. So only one group of controls ends up visible. The index, network and
		/// pneumatic updaters each force the analog parameter type to Position when their group is
		/// visible; the analog updater never does.
		/// </summary>
		private void UpdateDependentModeSelectControls(ACSCommLink.ACSCommAPI.ModeSelectType modeType)
		{
			UpdateModeSelectIndexedControls(this.isModeSelectIndexed(modeType));
			UpdateModeSelectAnalogControls(this.isModeSelectAnalog(modeType));
			UpdateModeSelectNetworkControls(this.isModeSelectNetworkControlled(modeType));
			UpdateModeSelectPneumaticControls(this.isModeSelectPneumatic(modeType));
		}

		private void UpdateModeSelectIndexedControls(bool isVisible)
		{
			this.comboBoxIndexMoveNumPositions.Visible = isVisible;
			if ((isVisible == true) && (DriveRuleSet.Instance.AnalogVelocityModeSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Supported))
			{
				// Whenever a non-analog group is shown and velocity mode is supported, the analog
				// parameter type is reset to Position. A Velocity choice therefore lasts only
				// while analog mode is selected.
				Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value = (long)ACSCommLink.ACSCommAPI.AnalogIOMode.Position;
			}
		}
		private void UpdateModeSelectAnalogControls(bool isVisible)
		{
			this.comboBoxAnalogIOUnits.Visible = isVisible;
			// The analog position/velocity chooser is shown only when both velocity and rotary
			// moves are supported. The radio caption changes to match, and in every other case the
			// chooser is hidden and the caption names position only.
			if ((DriveRuleSet.Instance.AnalogVelocityModeSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Supported)
				&&	(DriveRuleSet.Instance.RotaryMoveSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Supported))
			{
				this.comboBoxAnalogIOMode.Visible = isVisible;
				this.radioButtonAnalogMode.Text = "Analog Control";
			}
			else
			{
				this.comboBoxAnalogIOMode.Visible = false;
				this.radioButtonAnalogMode.Text = "Analog Position";
			}
		}
		private void UpdateModeSelectNetworkControls(bool isVisible)
		{
			// The shared label is visible only in network mode on drives without NVM Ethernet
			// support.
			this.labelModbusRTUDeviceIDOrIPAddr.Visible = (isVisible
					&&	(DriveRuleSet.Instance.NVMEthernetSupport != DriveRuleSet.Support.Supported));

			switch (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.CurrentACSNetworkType) 
			{
				case Fenlenex.ACSModel.Drive.ACSNetworkType.ModbusRTU:
					// For Modbus RTU the label is drawn as a plain caption matching the baud
					// label. The Ethernet types below give it a white, bordered look because it
					// then displays the address value.
					this.labelModbusRTUDeviceIDOrIPAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
					this.labelModbusRTUDeviceIDOrIPAddr.BackColor = this.labelModbusRTUBaud.BackColor;

					this.numericUpDownModbusRTUDeviceId.Visible = isVisible;
					this.labelModbusRTUBaud.Visible = isVisible;
					this.comboBoxModbusRTUBaud.Visible = isVisible;
					break;

				case Fenlenex.ACSModel.Drive.ACSNetworkType.ModbusTCP:
				case Fenlenex.ACSModel.Drive.ACSNetworkType.ENET_IP:
				case Fenlenex.ACSModel.Drive.ACSNetworkType.Profinet:
				case Fenlenex.ACSModel.Drive.ACSNetworkType.ESI:
					this.labelModbusRTUDeviceIDOrIPAddr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
					this.labelModbusRTUDeviceIDOrIPAddr.BackColor = Color.White;

					this.numericUpDownModbusRTUDeviceId.Visible = false;
					this.labelModbusRTUBaud.Visible = false;
					this.comboBoxModbusRTUBaud.Visible = false;
					break;

				case Fenlenex.ACSModel.Drive.ACSNetworkType.SynqNet:
				default:
					this.numericUpDownModbusRTUDeviceId.Visible = false;
					this.labelModbusRTUBaud.Visible = false;
					this.comboBoxModbusRTUBaud.Visible = false;
					break;
			}

			if ((isVisible == true) && (DriveRuleSet.Instance.AnalogVelocityModeSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Supported))
			{
				Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value = (long)ACSCommLink.ACSCommAPI.AnalogIOMode.Position;
			}
		}

		private void UpdateModeSelectPneumaticControls(bool isVisible)
		{
			this.comboBoxPneumaticMode.Visible = isVisible;
			if ((isVisible == true) && (DriveRuleSet.Instance.AnalogVelocityModeSupport == Fenlenex.ACSModel.DriveRuleSet.Support.Supported))
			{
				Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value = (long)ACSCommLink.ACSCommAPI.AnalogIOMode.Position;
			}
		}

		/// <summary>
		/// The parameterless overloads classify the drive's current ModeSelectType; the overloads
		/// taking a mode classify a candidate mode instead.
		/// </summary>
		private bool isModeSelectIndexed()
		{
			return (isModeSelectIndexed(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType));
		}

		private bool isModeSelectIndexed(ACSCommLink.ACSCommAPI.ModeSelectType modeType)
		{
			bool isIndexMode = false;
			switch (modeType)
			{
				case ACSCommLink.ACSCommAPI.ModeSelectType.Index4PosMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.Index8PosMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.Index16PosMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.IndexerMode:
					isIndexMode = true;
					break;
				default:
					break;

			}
			return isIndexMode;
		}

		private bool isModeSelectPneumatic()
		{
			return (isModeSelectPneumatic(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType));
		}

		private bool isModeSelectPneumatic(ACSCommLink.ACSCommAPI.ModeSelectType modeType)
		{
			bool isPneumaticMode = false;
			switch (modeType)
			{
				case ACSCommLink.ACSCommAPI.ModeSelectType.PneumaticMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.PneumaticAdvanceRetractMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.Pneumatic4PosMode:
				case ACSCommLink.ACSCommAPI.ModeSelectType.Pneumatic8PosMode:
					isPneumaticMode = true;
					break;
				default:
					break;

			}
			return isPneumaticMode;
		}

		private bool isModeSelectNetworkControlled()
		{
			return (isModeSelectNetworkControlled(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType));
		}

		private bool isModeSelectNetworkControlled(ACSCommLink.ACSCommAPI.ModeSelectType modeType)
		{
			bool isNetworkControlMode = false;
			switch (modeType)
			{
				case ACSCommLink.ACSCommAPI.ModeSelectType.ModbusMode:
					isNetworkControlMode = true;
					break;
				default:
					break;

			}
			return isNetworkControlMode;
		}

		private bool isModeSelectAnalog()
		{
			return (isModeSelectAnalog(Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType));
		}

		private bool isModeSelectAnalog(ACSCommLink.ACSCommAPI.ModeSelectType modeType)
		{
			bool isAnalogMode = false;
			switch (modeType)
			{
				case ACSCommLink.ACSCommAPI.ModeSelectType.AnalogMode:
					isAnalogMode = true;
					break;
				default:
					break;
			}
			return isAnalogMode;
		}

		private void UpdateModeSetupDependentControls()
		{
			ConfigureTabIOControls();
			updateConfigurableIOControls();
			updateFormMonitorDigitalIOLabels();
			UpdateMainTabsEnabled();
		}

		private void UpdateDriveModeSelectFromGUI()
		{
			if (this.radioButtonIndexMove.Checked)
			{
				// This flag is read before ModeSelectType is overwritten, so it reflects the
				// drive's previous mode. The input hardwiring below runs only when the drive was
				// not already in an indexed mode. Switching between 4, 8, 16 positions and indexer
				// keeps the user's input configuration.
				bool isModeChange = this.isDriveModeIndexed();
				// A null selection casts to a null string, matches no case and leaves
				// ModeSelectType unchanged.
				switch ((string)this.comboBoxIndexMoveNumPositions.SelectedItem)
				{
					case FormIxbeVik.st_index_4_pos:
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.Index4PosMode;
						break;
					case FormIxbeVik.st_index_8_pos:
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.Index8PosMode;
						break;
					case FormIxbeVik.st_index_16_pos:
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.Index16PosMode;
						break;
					case FormIxbeVik.st_indexer:
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.IndexerMode;
						break;
				}
				if (isModeChange == false)
				{
					// Drives with eight digital inputs get Start on input 4 and inputs 7 and 8
					// cleared. Smaller drives get Home on input 4 instead.
					if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
					{
						this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.MoveSelect1)); //Configure Input 2 as Move Select 1
						this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.MoveSelect0)); //Configure Input 3 as Move Select 0
						this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Start));		 //Configure Input 4 as Start
						this.hardwireIOConfiguration(this.comboBoxInput7, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		 //Configure Input 7 as NONE
						this.hardwireIOConfiguration(this.comboBoxInput8, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		 //Configure Input 8 as NONE
					}
					else
					{
						this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.MoveSelect1)); //Configure Input 2 as Move Select 1
						this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.MoveSelect0)); //Configure Input 3 as Move Select 0
						this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Home));		 //Configure Input 4 as Home
					}
				}
			}
			else if (this.radioButtonPneumaticMode.Checked)
			{
				bool isModeChange = this.isDriveModePneumatic();
				// Both the category flag and the exact previous mode are captured before the combo
				// is applied. Hardwiring then runs on entry into pneumatic mode and also when
				// moving between pneumatic variants, because each variant wires inputs 1 to 4
				// differently.
				ACSCommLink.ACSCommAPI.ModeSelectType prevMode = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType;
				// A selection index of -1, meaning nothing is selected, matches no case and leaves
				// the drive mode as it was.
				switch (this.comboBoxPneumaticMode.SelectedIndex)
				{
					case 0: // Pneumatic Actuator
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.PneumaticMode;
						break;
					case 1: // Pneumatic Actuator - Advance Home
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.PneumaticAdvanceRetractMode;
						break;
					case 2: // Pneumatic Actuator - 4 Pos
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.Pneumatic4PosMode;
						break;
					case 3: // Pneumatic Actuator - 8 Pos
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.Pneumatic8PosMode;
						break;
				}
				if ((isModeChange == false) || (prevMode != Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType))
				{
					// On eight-input drives only inputs 3, 4, 7 and 8 are cleared. Inputs 1 and 2
					// keep their current configuration for every pneumatic variant.
					if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
					{
						this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 3 configuration to NONE
						this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 4 configuration to NONE
						this.hardwireIOConfiguration(this.comboBoxInput7, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 7 configuration to NONE
						this.hardwireIOConfiguration(this.comboBoxInput8, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 8 configuration to NONE
					}
					else
					{
						switch (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType)
						{
							case ACSCommLink.ACSCommAPI.ModeSelectType.PneumaticMode:
								this.hardwireIOConfiguration(this.comboBoxInput1, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Home));		//Hardwire Input 1 as Home
								this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Start));	//Hardwire Input 2 as Start
								this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 3 configuration to NONE
								this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 4 configuration to NONE
								break;
							case ACSCommLink.ACSCommAPI.ModeSelectType.PneumaticAdvanceRetractMode:
							case ACSCommLink.ACSCommAPI.ModeSelectType.Pneumatic4PosMode:
								this.hardwireIOConfiguration(this.comboBoxInput1, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Home));		//Hardwire Input 1 as Home
								this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Retract));	//Hardwire Input 2 as Retract
								this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Start));	//Hardwire Input 3 as Start
								this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 4 configuration to NONE
								break;
							case ACSCommLink.ACSCommAPI.ModeSelectType.Pneumatic8PosMode:
								this.hardwireIOConfiguration(this.comboBoxInput1, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Home));		//Hardwire Input 1 as Home
								this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Retract));	//Hardwire Input 2 as Retract
								this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.MoveSelect2));	//Hardwire Input 3 as Move Select 2
								this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Start));		//Hardwire Input 4 as Start
								break;
							default:
								this.hardwireIOConfiguration(this.comboBoxInput1, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 1 configuration to NONE
								this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 2 configuration to NONE
								this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 3 configuration to NONE
								this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 4 configuration to NONE
								break;
						}
					}
				}
			}
			else if (this.radioButtonAnalogMode.Checked)
			{
				bool isModeChange = this.isDriveModeAnalog();
				// The mode is written unconditionally. Units are written only for index 0 or 1, so
				// with no selection the drive keeps its previous units.
				Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.AnalogMode;
				switch (this.comboBoxAnalogIOUnits.SelectedIndex)
				{
					case 0:
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.AnalogIOUnits = ACSCommLink.ACSCommAPI.AnalogIOUnits.Voltage;
						break;
					case 1:
						Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.AnalogIOUnits = ACSCommLink.ACSCommAPI.AnalogIOUnits.Current;
						break;
				}
				if (isModeChange == false)
				{
					this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.MoveSelect1)); //Configure Input 2 as Move Select 1
					this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.MoveSelect0)); //Configure Input 3 as Move Select 0
					this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.Start));		 //Configure Input 4 as Start
					// Analog mode sets inputs as follows:
					//		[5].Input.Configuration = None;
					//		[6].Input.Configuration = None;
					//		[7].Input.Configuration = None;
					//		[8].Input.Configuration = None;
					this.hardwireIOConfiguration(this.comboBoxInput5, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 5 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput6, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 6 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput7, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 7 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput8, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 8 configuration to NONE
					// Analog min/max limits are applied only when entering analog mode from
					// another mode, after the inputs have been hardwired.
					Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.SetAnalogIOMinMax();
				}
			}
			else if (this.radioButtonNetworkControl.Checked)
			{
				bool isModeChange = this.isDriveModeNetworkControlled();
				// Entering network control clears all eight inputs. Staying in network mode leaves
				// them untouched.
				Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType.ModbusMode;
				if (isModeChange == false)
				{
					this.hardwireIOConfiguration(this.comboBoxInput1, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 1 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput2, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 2 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput3, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 3 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput4, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 4 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput5, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 5 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput6, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 6 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput7, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 7 configuration to NONE
					this.hardwireIOConfiguration(this.comboBoxInput8, this.inputConfigSettingToString(ACSCommLink.ACSCommAPI.DigitalInputConfiguration.None));		//Hardwire Input 8 configuration to NONE
				}
			}
		}

		/// <summary>
		/// Returns true when the drive is neither servo- nor stepper-specific. Otherwise it returns
		/// false if the motor's model name is not an exact entry in the model combo or the motor
		/// fails its own validity check. The servo check takes precedence when both rule flags are
		/// set.
		/// </summary>
		private bool isConfigured_tabPageMotor()
		{
			bool isConfigured = true;
			if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
			{
				MotorServo motor = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor;
				if ((comboBoxServoMotorModel.FindStringExact(motor.MotorModel.Value) < 0)
					|| motor.IsValid()==false)
				{
					isConfigured = false;
				}                    
			}
			else if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Supported)
			{
				MotorStepper motor = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.StepperMotor;
				if ((comboBoxStepperMotorModel.FindStringExact(motor.MotorModel.Value) < 0)
					|| motor.IsValid()==false)
				{
					isConfigured = false;
				}                    
			}
			return isConfigured;
		}

		/// <summary>
		/// CheckedChanged fires on both check and uncheck. Only the newly checked button acts, so
		/// switching motor type runs one handler's work, not two.
		/// </summary>
		private void _radioButtonMotorFenlenex_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.radioButtonMotorFenlenex.Checked)
			{
				Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ConfiguredMotorType = ACSCommLink.ACSCommAPI.MotorTypeEnum.FenlenexMotor;

				// Stepper support is tested before servo, so a drive flagged for both is
				// configured as a stepper.
				if (DriveRuleSet.Instance.StepperSpecific == Fenlenex.ACSModel.DriveRuleSet.Support.Supported)
				{
					configureStepperMotorModelList();
					configureStepperParameters();					
					updateStepperMotorEditorButtons();
				}
				else if (DriveRuleSet.Instance.ServoSpecific == Fenlenex.ACSModel.DriveRuleSet.Support.Supported)
				{
					this.configureServoMotorModelList();
					this.configureServoParameters();
				}
			}
		}

		private void _radioButtonMotor3rdParty_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.radioButtonMotor3rdParty.Checked)
			{
				Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ConfiguredMotorType = ACSCommLink.ACSCommAPI.MotorTypeEnum.OtherMotor;
				if (DriveRuleSet.Instance.StepperSpecific == Fenlenex.ACSModel.DriveRuleSet.Support.Supported)
				{
					this.configureStepperMotorModelList();
					// The model list is rebuilt before the current model is selected, so the
					// selection can match an entry in the fresh list. A null motor leaves the
					// combo selection as the rebuild left it.
					if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.StepperMotor != null)
					{
						this.comboBoxStepperMotorModel.SelectedItem = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.StepperMotor.MotorModel.Value;
					}
					// The actuator option is set to the other-motor entry before the parameters
					// are configured, so that configuration sees the third-party choice.
					this.comboBoxActuatorFenlenexMotorOption.SelectedItem = FenlenexActuatorOtherMotorString;
					configureStepperParameters();
					updateStepperMotorEditorButtons();
				}
				else if (DriveRuleSet.Instance.ServoSpecific == Fenlenex.ACSModel.DriveRuleSet.Support.Supported)
				{
					this.configureServoMotorModelList();
					if (Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor != null)
					{
						this.comboBoxServoMotorModel.SelectedItem = Fenlenex.ACSModel.DriveActuatorMotorAssembly.Instance.ServoMotor.MotorModel.Value;
					}
					this.comboBoxActuatorFenlenexMotorOption.SelectedItem = FenlenexActuatorOtherMotorString;
					this.configureServoParameters();
					updateServoMotorEditorButtons();
				}
			}
		}
		#endregion // private member functions
	}
}
