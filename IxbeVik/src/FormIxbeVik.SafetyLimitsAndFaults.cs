/*
 * Binds the drive model's safety, motion-limit and fault settings to the Safety Limits and Faults
 * tabs and writes user edits back into that model. Initialization hands each measurement to a
 * custom numeric control through AssignMeasurement, skipping optional settings unless DriveRuleSet
 * reports them Supported. Value-updated handlers then push changes back, re-run
 * UpdateSafetySettings and revalidate the tab. The two in-progress flags stop those handlers from
 * acting on updates the code itself makes. The Faults tab rebuilds rows of ControlFaultConfig from
 * the drive's fault flag lists and ties each row to its FaultSettings property by its display
 * name; safety rows are editable, while critical rows are shown disabled.
 */
namespace IxbeVik
{
	using System;

	using System.Collections.Generic;
	using System.Windows.Forms;

	using ACSCommLink;
	using static ACSCommLink.ACSCommAPI;

	using CustomControls;

	using IPAddressControlLib;

	using Fenlenex.ACSModel;
	using Fenlenex.ACSModel.Configuration;

	using Fenlenex.Application;
	using Fenlenex.Units;

	using IxdaTra;

	public partial class FormIxbeVik : Form
	{
		#region TabPage - Safety Limits...
		/// <summary>
		/// UpdateSafetySettings runs before any control is bound. Optional settings (velocity
		/// error, holding, continuous and peak-duration current, eco mode) are bound only when
		/// supported, so their controls keep whatever they held before. The method ends by binding
		/// the motion limits and calling configureMotionParameterControls.
		/// </summary>
		void tabPageSafetyLimitsInitializeFromModel()
		{
			UpdateSafetySettings();

			InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.Position,		controlNumericConfigInPosition );
			InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.SettleTime,		controlNumericConfigSettleTime);
			InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.ForceSettleTime,		controlNumericConfigForceSettleTime);

			InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositionError,						controlNumericConfigPositionError);

			checkBoxMotionEndpointCorrection.Checked = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.EndpointCorrection.Value;

            if (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Supported)
            {
                // The velocity error ceiling is set from the current maximum velocity before the
                // control is bound, so its range is capped by it; with a maximum velocity of 500,
                // the velocity error can be at most 500.
                DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.VelocityError.Max = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity.Value;
                InitializeFromModel(DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.VelocityError, controlNumericConfigVelocityError);
            }

			InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumVelocity,		controlNumericConfigMaxVel);
			InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumAccel,			controlNumericConfigMaxAccelDecel);

			InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentLimit,		controlNumericConfigPeakCurMax );
			if ( DriveRuleSet.Instance.HoldingCurrent == DriveRuleSet.Support.Supported )
			{
				InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.HoldingCurrent,		controlNumericConfigHoldingCurrent );
			}
			if ( DriveRuleSet.Instance.ContinuousCurrentLimit == DriveRuleSet.Support.Supported )
			{
				InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.ContinuousCurrentLimit,	controlNumericConfigContCurrentMax);    
			}
			if ( DriveRuleSet.Instance.PeakCurrentDuration == DriveRuleSet.Support.Supported )
			{
				InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.CurrentLimits.PeakCurrentDuration,	controlNumericConfigPeakCurDuration );
			}

			if ( DriveRuleSet.Instance.EcoMode == DriveRuleSet.Support.Supported )
			{
				// Eco mode is only read here; when it is unsupported the checkbox keeps its
				// previous state.
				checkBoxEcoMode.Checked = DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.EcoMode.Value;
			}

			tabPageMotionSafetyParametersInitializeFromModel();	
			configureMotionParameterControls();
		}

		/// <summary>
		/// Limits are bound only when both the range of motion and the configured stroke are
		/// non-null. While they are assigned, the flag makes the scroll-limit handler skip its
		/// enforce-and-refresh pass.
		/// </summary>
		void tabPageMotionSafetyParametersInitializeFromModel()
		{
            if (DriveActuatorMotorAssembly.Instance.RangeOfMotion != null)
            {
			    UserDistanceMeasurement	strokeLength = DriveActuatorMotorAssembly.Instance.ConfiguredStroke();
                if (strokeLength != null)
                { 
                    UserDistanceMeasurement	rangeOfMotion	  = DriveActuatorMotorAssembly.Instance.RangeOfMotion;

			        this._MotionLimitInitInProgress = true;
			        // enforceMotionLimits runs before the four limits are bound, so the controls
			        // receive the model values as they stand after that call.
			        enforceMotionLimits();
			        InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWPositiveLimit, controlNumericScrollLimitConfigPosSoftwareLimit);
			        InitializeFromModel( DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.SWNegativeLimit, controlNumericScrollLimitConfigNegSoftwareLimit);
                    InitializeFromModel(DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.ZonePositiveLimit, controlNumericScrollLimitConfigPosZone);
                    InitializeFromModel(DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.PositiveNegativeLimits.ZoneNegativeLimit, controlNumericScrollLimitConfigNegZone);

                    updateLimitControlsFromModel(this);
                }
            }
            // The flag is cleared outside both checks, so it is reset on every path, including
            // when nothing was bound.
            this._MotionLimitInitInProgress = false;
		}

		/// <summary>
		/// For a TextBox pair, the label shows the units abbreviation and the text box shows the
		/// measurement's ToString.
		/// </summary>
		void InitializeFromModel( IMeasurement model, TextBox textBox, Label label )
		{
			InitializeMetaDataFromModel( model, textBox, label );
			SetValueFromModel( model, textBox, label );
		}
		void InitializeMetaDataFromModel( IMeasurement view, TextBox textBox, Label label )
		{
			label.Text = view.UnitsAbbreviation();
		}
		void SetValueFromModel( IMeasurement view, TextBox textBox, Label label )
		{
			textBox.Text = view.ToString();
		}

		/// <summary>
		/// The range and decimal places are set before the value, because SetValueFromModel clamps
		/// to the control's new Minimum and Maximum.
		/// </summary>
		void InitializeFromModel( IMeasurement model, NumericUpDown numericUpDown, Label label )
		{
			InitializeMetaDataFromModel( model, numericUpDown, label );
			SetValueFromModel( model, numericUpDown );
		}

        void InitializeFromModel(IMeasurement model,  ControlNumericConfig view)
        {
        	// The ref parameter is this method's own copy, so any reassignment made by
        	// AssignMeasurement does not reach the caller.
        	view.AssignMeasurement(ref model);
        }

        void InitializeFromModel(IMeasurement model,  ControlNumericScrollLimitConfig view)
        {
        	view.AssignMeasurement(ref model);
        }

		/// <summary>
		/// Only the value is refreshed; the range, decimal places, label and tooltip keep what
		/// InitializeMetaDataFromModel last set.
		/// </summary>
		void UpdateFromModel( IMeasurement model, NumericUpDown numericUpDown, Label label )
		{
			SetValueFromModel( model, numericUpDown );
		}

		void InitializeMetaDataFromModel( IMeasurement view, NumericUpDown numericUpDown, Label label )
		{
			// In WinForms, changing Minimum or Maximum can move Value and raise ValueChanged.
			// Handlers such as the accel/decel one check this flag so that such a move is not
			// written into the model.
			_numericUpDownMinMaxUpdateInProgress = true;
			numericUpDown.Minimum = view.Min;
			numericUpDown.Maximum = view.Max;
			numericUpDown.DecimalPlaces = view.DecimalPlaces;
			_numericUpDownMinMaxUpdateInProgress = false;
			label.Text = view.UnitsAbbreviation();
			// Worked example: with DecimalPlaces 2, Minimum 0 and Maximum 1500, the format becomes
			// "{0:F2}...{1:F2}" and the tooltip reads "0.00...1500.00".
			String decimalPlacesFormat = String.Format( "F{0}", view.DecimalPlaces );
			String toolTipFormat = "{0:" + decimalPlacesFormat + "}...{1:" + decimalPlacesFormat + "}";
			toolTip1.SetToolTip( numericUpDown, String.Format( toolTipFormat, numericUpDown.Minimum, numericUpDown.Maximum ) );
		}

		void SetValueFromModel( IMeasurement view, NumericUpDown numericUpDown )
		{
			// The model value is clamped into the control's range. With range 0 to 100, a model
			// value of 120 shows as 100 and -5 shows as 0. Assigning only when the value differs
			// avoids raising ValueChanged for no change.
			decimal updatedValue = Math.Max( numericUpDown.Minimum, Math.Min( view.Value, numericUpDown.Maximum ) );
			if ( updatedValue != numericUpDown.Value )
			{
				numericUpDown.Value = updatedValue;
			}
		}

		/// <summary>
		/// The checkbox state goes straight into the model's endpoint-correction flag.
		/// </summary>
		void _checkBoxMotionEndpointCorrection_CheckedChanged( object sender, EventArgs e )
		{
			DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.EndpointCorrection.Value = checkBoxMotionEndpointCorrection.Checked;
		}

		/// <summary>
		/// The accel control is bound to MaximumAccel, and this handler copies the same value into
		/// MaximumDecel, so deceleration tracks acceleration. The copy is skipped while a min/max
		/// update is in progress, but the safety settings and validation are still refreshed.
		/// </summary>
		void _controlNumericConfigMaxAccelDecel_ValueUpdated( object sender, decimal updatedValue )
		{
			if(_numericUpDownMinMaxUpdateInProgress == false)
			{
				DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.MotionLimits.MaximumDecel.Value = updatedValue;
			}
			UpdateSafetySettings();
			Validate_tabPageSafetyLimits();
		}

		void _controlNumericConfigSafetyLimits_ValueUpdated( object sender, decimal updatedValue )
		{
			UpdateSafetySettings();
			Validate_tabPageSafetyLimits();
		}

		/// <summary>
		/// Ignored during limit initialization. Otherwise the limits are enforced, the other limit
		/// controls are refreshed with the sender passed along, and the safety settings are
		/// updated. This path does not call Validate_tabPageSafetyLimits.
		/// </summary>
		void _controlNumericScrollLimitConfigSafetyLimits_ValueUpdated( object sender, decimal updatedValue )
		{
			if ( _MotionLimitInitInProgress == false )
			{
				enforceMotionLimits();
				updateLimitControlsFromModel( sender );
				UpdateSafetySettings();
			}
		}
		#endregion

		//---------------------------------------------------------------------------
		#region TabPage - Faults ...
		bool isConfigured_tabPageFault()
		{
			// The label is cleared first because the disabled-drive message below is appended with
			// +=, and text from earlier calls would otherwise accumulate.
			labelFaultsConfigured.Text = String.Empty;

			// The expression evaluates as (host in control AND not enabled) OR offline, since &&
			// binds tighter than || and ?: binds lowest. In offline mode the group is therefore
			// editable whatever the drive state.
			bool isConfigured = (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl == true &&
								 DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled == false) ||
                                 _isOfflineMode == true ? 
							     true :
							     false;
			// Allow controls
			if (isConfigured == true)
			{
				groupBoxMonitorSafety.Enabled = true;
				labelFaultsConfigured.Visible = false;
			}
			else
			{
				// Both messages can appear together, each ending in CRLF, when the host is not in
				// control and the drive is enabled.
				if (DriveActuatorMotorAssembly.Instance.MotionManager.HostInControl == false)
				  labelFaultsConfigured.Text = "Drive must be in Software Control to modify Faults" + "\r\n";

				if (DriveActuatorMotorAssembly.Instance.MotionManager.isEnabled == true)
				  labelFaultsConfigured.Text += "Drive must be disabled in order to modify Faults" + "\r\n";

				groupBoxMonitorSafety.Enabled = false;
				labelFaultsConfigured.Visible = true;
			}

			// The result is always true; whether editing is allowed is shown only through the
			// group box's Enabled state.
			return true;
		}

		void ConfigureFaultSafetyDefaults()
		{
			UpdateLimitSwitchFaultControls();
		}

		void UpdateLimitSwitchFaultControls()
		{
			safetyFaults_ = DriveActuatorMotorAssembly.Instance.Drive.SafetyFaultFlags;

			// The controls are copied to an array before disposal, because disposing a WinForms
			// child removes it from its parent's Controls collection while it is being walked.
			Control[] safetyControls = new Control[groupBoxMonitorSafety.Controls.Count];
			groupBoxMonitorSafety.Controls.CopyTo( safetyControls, 0 );
			foreach ( var control in safetyControls )
			{
				((Control)control).Dispose();
			}
			groupBoxMonitorSafety.Controls.Clear();

			foreach ( var faultFlag in (List<FlagState>)safetyFaults_ )
			{
				var cfg = new ControlFaultConfig();
				cfg.Text = faultFlag.Name;

				// Rows are matched by display name. A name not listed here still gets a row with
				// the control's default enabled, checked and index values. These strings must
				// match the ones in cfg_SelectedIndexChanged and cfg_CheckChanged.
				switch ( faultFlag.Name )
				{
				case "Positive Limit":
					cfg.Enabled = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IsMapped( DigitalInputConfiguration.PositiveLimitSW );
					// A limit row can be checked only when its input is mapped. Because of the
					// call to cfg_CheckChanged below, an unmapped positive limit also writes false
					// into PositiveLimitSwitchFaultEnabled.
					cfg.CheckedState = cfg.Enabled && DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositiveLimitSwitchFaultEnabled.Value;
					cfg.SelectedIndex = (int)DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositiveLimitSwitchFaultAction;
					break;

				case "Negative Limit":
					cfg.Enabled = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IsMapped( DigitalInputConfiguration.NegativeLimitSW );
					cfg.CheckedState = cfg.Enabled && DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.NegativeLimitSwitchFaultEnabled.Value;
					cfg.SelectedIndex = (int)DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.NegativeLimitSwitchFaultAction;
					break;

				case "Position Error":
					// The assignment also stores the position-feedback support result in
					// motorHasEncoder_.
					cfg.Enabled = motorHasEncoder_ = (DriveRuleSet.Instance.PositionFeedback == DriveRuleSet.Support.Supported);
					cfg.CheckedState = motorHasEncoder_ && DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositionErrorFaultEnabled.Value;
					cfg.SelectedIndex = (int)DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositionErrorFaultAction;
					break;

				case "Software Stop":
					cfg.Enabled = DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.IsMapped( DigitalInputConfiguration.Estop );
					// Unlike the limit switches, the checked state follows the model whether or
					// not the Estop input is mapped.
					cfg.CheckedState = DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.EStopFaultEnabled.Value;
					cfg.SelectedIndex = (int)DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.EStopFaultAction;
					cfg.TooltipText = "Digital Input Only; Network Mode Automatically Set to Disable Motor";
					break;

				case "Stall Detected":
					cfg.Enabled = DriveRuleSet.Instance.StallDetectionSupport == DriveRuleSet.Support.Supported;
					cfg.CheckedState = DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.StallDetectionEnabled.Value;
					cfg.SelectedIndex = (int)DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.StallDetectionAction;
					break;

				case "I2T Limit":
					cfg.Enabled = DriveRuleSet.Instance.I2TSafetyFaultAllowDisable == DriveRuleSet.Support.Supported;
					cfg.CheckedState = DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.I2TFaultEnabled.Value;
					cfg.SelectedIndex = (int)DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.I2TFaultAction;
					break;
				case "Velocity Error":
					cfg.Enabled = (DriveRuleSet.Instance.VelocityErrorSupport == DriveRuleSet.Support.Supported);
					cfg.CheckedState = DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.VelocityErrorFaultEnabled.Value;
					cfg.SelectedIndex = (int)DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.VelocityErrorFaultAction;
					break;
				}

				cfg.selectItemsEnable = cfg.CheckedState;

				// With Top docking, WinForms docks controls in reverse z-order; BringToFront on
				// each new row stacks the rows downward in list order.
				cfg.Dock = DockStyle.Top;
				groupBoxMonitorSafety.Controls.Add( cfg );
				cfg.BringToFront();

				// The handlers are wired only after the row's properties have been set from the
				// model.
				cfg.CheckChanged += new ControlFaultConfig.CheckChangedHandler( cfg_CheckChanged );  // Apparently easier to handle changes in each slave...
				cfg.SelectedIndexChanged += new ControlFaultConfig.SelectedIndexChangedHandler( cfg_SelectedIndexChanged );
				// Calling the handler directly writes the row's shown checked state back to the
				// model and sets whether its action selector is enabled.
				cfg_CheckChanged( cfg, cfg.CheckedState );
			}

		}

		/// <summary>
		/// The list index is cast straight to FaultSettings.FaultAction, the reverse of the (int)
		/// cast used when building the rows, so the row's item order must follow the enum order.
		/// </summary>
		void cfg_SelectedIndexChanged( object sender, Int32 newIndex )
		{
			ControlFaultConfig cfg = (ControlFaultConfig)sender;

			switch ( cfg.Text )
			{
			case "Positive Limit":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositiveLimitSwitchFaultAction = (FaultSettings.FaultAction)cfg.SelectedIndex;				
				break;
			case "Negative Limit":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.NegativeLimitSwitchFaultAction = (FaultSettings.FaultAction)cfg.SelectedIndex;				
				break;
			case "Position Error":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositionErrorFaultAction = (FaultSettings.FaultAction)cfg.SelectedIndex;
				break;
			case "Software Stop":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.EStopFaultAction = (FaultSettings.FaultAction)cfg.SelectedIndex;
				break;
			case "Stall Detected":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.StallDetectionAction = (FaultSettings.FaultAction)cfg.SelectedIndex;
				break;
			case "I2T Limit":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.I2TFaultAction = (FaultSettings.FaultAction)cfg.SelectedIndex;
				break;
			case "Velocity Error":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.VelocityErrorFaultAction = (FaultSettings.FaultAction)cfg.SelectedIndex;
				break;
			}
		}

		/// <summary>
		/// Writes the check into the matching model enable flag, then enables or disables the row's
		/// action selector to match.
		/// </summary>
		void cfg_CheckChanged( object sender, Boolean changedTo )
		{
			ControlFaultConfig cfg = (ControlFaultConfig)sender;

			switch ( cfg.Text )
			{
			case "Positive Limit":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositiveLimitSwitchFaultEnabled.Value = changedTo;
				break;
			case "Negative Limit":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.NegativeLimitSwitchFaultEnabled.Value = changedTo;
				break;
			case "Position Error":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.PositionErrorFaultEnabled.Value = changedTo;
				break;
			case "Software Stop":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.EStopFaultEnabled.Value = changedTo;
				break;
			case "Stall Detected":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.StallDetectionEnabled.Value = changedTo;
				break;
			case "I2T Limit":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.I2TFaultEnabled.Value = changedTo;
				break;
			case "Velocity Error":
				DriveActuatorMotorAssembly.Instance.Drive.FaultSettings.VelocityErrorFaultEnabled.Value = changedTo;
				break;
			}
			cfg.selectItemsEnable = changedTo;
		}

		void ConfigureFaultCriticalDefaults()
		{
			UpdateCriticalFaultControls();
		}

		void UpdateCriticalFaultControls()
		{
			// Critical rows are read-only. No handlers are attached, so building them never writes
			// to the model.
			criticalFaults_ = DriveActuatorMotorAssembly.Instance.Drive.CriticalFaultFlags;

			Control[] faultControls = new Control[groupBoxMonitorFaults.Controls.Count];
			groupBoxMonitorFaults.Controls.CopyTo( faultControls, 0 );
			foreach ( var control in faultControls )
			{
				((Control)control).Dispose();
			}
			groupBoxMonitorFaults.Controls.Clear();

			foreach ( var faultFlag in (List<FlagState>)criticalFaults_ )
			{
				var cfg = new ControlFaultConfig();
				cfg.Text = faultFlag.Name;

				if ( faultFlag.Name == "Feedback Error" )
				{
					// Feedback Error is shown checked only when position feedback is supported;
					// every other critical row is checked.
					cfg.CheckedState = (DriveRuleSet.Instance.PositionFeedback == DriveRuleSet.Support.Supported);
				}
				else
				{
					// All other pre-initialized faults must always be checked "ON".
					cfg.CheckedState = true;
				}

				// The action index is fixed at 1 for every critical row rather than read from the
				// model.
				cfg.SelectedIndex = 1;
				cfg.Dock = DockStyle.Top;
				groupBoxMonitorFaults.Controls.Add( cfg );
				cfg.BringToFront();
				cfg.Enabled = false;
			}

		}

		void UpdateFaultFeedbackErrorControls()
		{
			// A feedback-error refresh rebuilds the whole critical fault list.
			UpdateCriticalFaultControls();
		}		
		#endregion
		//---------------------------------------------------------------------------
	}
}
