/*
 * Models one motor drive's settings and keeps them in step with the hardware through ACSCommAPI.
 * ReadSettingsFromDrive pulls name, model, mode, network type, hardware status, bus voltage and
 * current limits, then most of the settings groups this object owns. SendSettingsToDrive pushes
 * them back in a similar fixed order, and only while the current link is connected. The drive
 * model string decides stepper versus servo, which picks the flag collections, move-type tables,
 * current ranges and Ethernet settings class. Analog I/O bounds live in four private measurements;
 * SetAnalogIOMin and SetAnalogIOMax spread each change to the input and output settings ranges and
 * refresh the public AIO_* mirrors.
 */
using ACSCommLink;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Fenlenex.Units;
using Fenlenex.ACSModel.Configuration;
using Fenlenex.ACSModel.Servo;
using MoveType = ACSCommLink.ACSCommAPI.MoveType;
using ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType;
using HWSTATType = ACSCommLink.ACSCommAPI.HWSTATType;
using STATType = ACSCommLink.ACSCommAPI.STATType;
using AnalogIOUnits = ACSCommLink.ACSCommAPI.AnalogIOUnits;
using AnalogInputSimulationMode = ACSCommLink.ACSCommAPI.AnalogInputSimulationMode;
using DigitalInputConfiguration = ACSCommLink.ACSCommAPI.DigitalInputConfiguration;

namespace Fenlenex.ACSModel
{
	/// <summary>
	/// One instance holds a whole drive configuration; the constructor and field initializers
	/// create every settings group, so those properties are non-null unless a caller later assigns
	/// null.
	/// </summary>
	public class Drive : DriveIO
	{
		/// <summary>
		/// Read from and sent to the drive as DRVNAME.
		/// </summary>
		public StringParameter Name { get; set; }

		/// <summary>
		/// Filled from the text of the VER response; empty until a read happens.
		/// </summary>
		public string Version { get; set; }

		/// <summary>
		/// Backs DriveModel; ReadDriveModelFromDrive fills it from DRVPART, and its Value drives
		/// SupportedMotorClass().
		/// </summary>
		StringParameter _DriveModel { get; set; }

		public StringParameter DriveModel
		{
			get { return _DriveModel; }
			set { _DriveModel = value; }
		}

		/// <summary>
		/// All three collections start as stepper defaults; ReinitializeBasedOnDriveType replaces
		/// them once the model is known.
		/// </summary>
		FlagStateCollection statusFlags_ = FlagStateCollections.DefaultStepperStatusBits;
		
		public FlagStateCollection StatusFlags
		{
			get { return statusFlags_; }
			set { statusFlags_ = value; }
		}

		FlagStateCollection safetyFaultFlags_ = FlagStateCollections.DefaultStepperSafetyFaultBits;
	
		public FlagStateCollection SafetyFaultFlags
		{
			get { return safetyFaultFlags_; }
			set { safetyFaultFlags_ = value; }
		}

		FlagStateCollection criticalFaultFlags_ = FlagStateCollections.DefaultStepperCriticalFaultBits;
	
		public FlagStateCollection CriticalFaultFlags
		{
			get { return criticalFaultFlags_; }
			set { criticalFaultFlags_ = value; }
		}

		/// <summary>
		/// Stepper and Servo take 0 and 1 by position; Unspecified is pinned to 254.
		/// </summary>
		public enum SupportedMotorClassEnum
		{
			Stepper,
			Servo,
			Unspecified = 254
		}

		/// <summary>
		/// The stepper model list is checked before the servo list, so a model in both counts as a
		/// stepper. An empty string, which DriveModel holds before anything is read, also maps to
		/// Stepper; any other unknown model gives Unspecified.
		/// </summary>
		public SupportedMotorClassEnum SupportedMotorClass(string driveModel)
		{
			if (Stepper.StepperConstants.SUPPORTED_MODELS.Contains(driveModel))
				return SupportedMotorClassEnum.Stepper;
			else if (Servo.ServoConstants.SUPPORTED_MODELS.Contains(driveModel))
				return SupportedMotorClassEnum.Servo;
			// handle not having a link to the drive. Default to stepper
			else if (driveModel == string.Empty)
				return SupportedMotorClassEnum.Stepper;
			// end handle not having a link to the drive
			else
				return SupportedMotorClassEnum.Unspecified;
		}

		/// <summary>
		/// Uses whatever DriveModel holds now, so the answer changes only after
		/// ReadDriveModelFromDrive or an assignment to DriveModel.
		/// </summary>
		public SupportedMotorClassEnum SupportedMotorClass()
		{	// use last loaded drive model
			return SupportedMotorClass(DriveModel.Value);
		}

		// when the drive is changed - update peakCurrent/continuousCurrent upper ranges
		public void resetStepperServo()
		{
			// Zeroing both values makes the next read of PeakCurrentMax and ContinuousCurrentMax
			// rebuild their ranges from DriveRuleSet, since each getter re-derives only while
			// Value is 0.
			_PeakCurrentMax.Value = 0;
			_ContinuousCurrentMax.Value = 0;
		}



		/// <summary>
		/// Looks the mode up in the constants table for the model's motor class. A mode missing
		/// from that table, or an Unspecified model, yields a new one-element list holding
		/// NotConfigured rather than null or an empty list.
		/// </summary>
		public List<MoveType> SupportedMoveTypes(string driveModel, ModeSelectType driveMode)
		{
			if (SupportedMotorClass(driveModel) == SupportedMotorClassEnum.Stepper)
			{   // map modes to types
				if (Stepper.StepperConstants.Instance.SupportedMoveTypes.ContainsKey(driveMode))
					return Stepper.StepperConstants.Instance.SupportedMoveTypes[driveMode];
			}
			else if (SupportedMotorClass(driveModel) == SupportedMotorClassEnum.Servo)
			{   // map modes to types
				if (Servo.ServoConstants.Instance.SupportedMoveTypes.ContainsKey(driveMode))
					return Servo.ServoConstants.Instance.SupportedMoveTypes[driveMode];
			}
			// default if not supported
			return new List<MoveType>() { MoveType.NotConfigured };
		}

		/// <summary>
		/// Same lookup as the overload above, but with the stored DriveModel and the current
		/// ModeSelectType, which reads ModeSelectTypeParameter.
		/// </summary>
		public List<MoveType> SupportedMoveTypes()
		{   // map modes to types
			if (SupportedMotorClass(DriveModel.Value) == SupportedMotorClassEnum.Stepper)
			{   // map modes to types
				if (Stepper.StepperConstants.Instance.SupportedMoveTypes.ContainsKey(ModeSelectType))
					return Stepper.StepperConstants.Instance.SupportedMoveTypes[ModeSelectType];
			}
			else if (SupportedMotorClass(DriveModel.Value) == SupportedMotorClassEnum.Servo)
			{   // map modes to types
				if (Servo.ServoConstants.Instance.SupportedMoveTypes.ContainsKey(ModeSelectType))
					return Servo.ServoConstants.Instance.SupportedMoveTypes[ModeSelectType];
			}
			// default if not supported
			return new List<MoveType>() { MoveType.NotConfigured };
		}

		#region HWStat Methods

		/// <summary>
		/// Set only by UpdateHWStatus or SimulateHWStatus; HWStatus exposes it without a setter.
		/// </summary>
		HWSTATType _HWStatus { get; set; }

		public HWSTATType HWStatus
		{
			get { return _HWStatus; }
		}

		/// <summary>
		/// Uses a fixed status value and hands it to the same four settings groups as
		/// UpdateHWStatus, so the simulated and live paths leave them in the same state.
		/// </summary>
		public void SimulateHWStatus()
		{
			_HWStatus = (HWSTATType)290;
			AnalogInputSettings.AIHWStatus = _HWStatus;
			AnalogOutputSettings.AOHWStatus = _HWStatus;
			EthernetSettings.HWStatus = _HWStatus;
			RS485Settings.HWStatus = _HWStatus;

		}

		public HWSTATType UpdateHWStatus()
		{
			// Asks the comm API for the current status. Each settings group below is given the
			// status separately and is not updated from here any other way, so all four
			// assignments must follow whenever _HWStatus changes.
			_HWStatus = ACSCommAPI.Instance.CurrentHWSTAT();
			AnalogInputSettings.AIHWStatus = _HWStatus;
			AnalogOutputSettings.AOHWStatus = _HWStatus;
			EthernetSettings.HWStatus = _HWStatus;
			RS485Settings.HWStatus = _HWStatus;

			return _HWStatus;
		}

		#endregion

		public void SimulateStatus()
		{
			// Only asks the comm layer to report a ready-to-move status; nothing on this object
			// changes.
			ACSCommAPI.Instance.SimulateStat(STATType.READYTO_MOVE);
		}

		/// <summary>
		/// Holds the mode as the raw long that is read from and sent as MODSEL.
		/// </summary>
		LongParameter ModeSelectTypeParameter { get; set; }

		public ModeSelectType ModeSelectType
		{
			get { return (ModeSelectType)ModeSelectTypeParameter.Value; }
			// Stores the mode, passes it to IOConfiguration and sets the mode setup record count
			// from it; for example IO_Point_Table_5 gives 3 records. Assigning the same mode again
			// still reruns all three steps, which ReadSettingsFromDrive relies on after reading
			// the raw parameter.
			set
			{
				if (ModeSelectTypeParameter == null)
					ModeSelectTypeParameter = new LongParameter();   // default

				ModeSelectTypeParameter.Value = (long)value;
				IOConfiguration.ModeSelectType = value;

				// update ModeSetupRecordList count value
				ModeSetupRecordList.numberOfModeSetupRecords = NumberOfIndexPositions(value);
			}
		}

		/// <summary>
		/// Primary members are powers of two, and later members reuse their values as aliases:
		/// ENET_IP, EtherNetIP and EthernetIP all equal 4 and match the same switch case. The
		/// values above PROFINET have no case in SendSettingsToDrive and fall to EthernetSettings
		/// in ReadSettingsFromDrive.
		/// </summary>
		public enum ACSNetworkType
		{
			Unspecified = 0,
			ModbusRTU = 1,
			ModbusTCP = 2,
			EthernetIP = 4,
			EtherCAT = 8,
			PROFINET = 16,

			// Main form (FormIxbeVik)
			BASIC = Unspecified,
			ACSNT_RS485 = ModbusRTU,
			EtherNetIP = EthernetIP,
			ENET_IP = EthernetIP,
			Profinet = PROFINET,
			ACSNT_ETHERNET_UDP_ASCII = 32,
			DEVICENET = 64,
			ESI = 128,
			SynqNet = 256,
			kCANopen = 512
		}

		/// <summary>
		/// Holds the network type as a long, filled from DRVPROTO or guessed from the model name in
		/// ReadACSNetworkTypeFromDrive.
		/// </summary>
		LongParameter DriveProtoTypeParameter { get; set; }

		public ACSNetworkType CurrentACSNetworkType
		{
			get { return (ACSNetworkType)DriveProtoTypeParameter.Value; }
			// Convert.ToInt64 yields the enum's underlying number, so PROFINET is stored as 16.
			set { DriveProtoTypeParameter.Value = Convert.ToInt64(value); }
		}

		/// <summary>
		/// Set to Voltage in the constructor and sent as AIOUNITS; the AnalogIOUnits property
		/// converts it to and from the enum.
		/// </summary>
		private readonly LongParameter AnalogIOUnitsParameter;

		/// <summary>
		/// Only read or sent when DriveRuleSet reports analog velocity mode support.
		/// </summary>
		private LongParameter _analogInputParameterType = new LongParameter() { Value = 0 }; // user writable for drives that support it

		public LongParameter AnalogInputParameterType
		{
			get { return _analogInputParameterType; }
			// Only the Value is copied into the parameter already held, so this property keeps the
			// same instance across assignments.
			set { _analogInputParameterType.Value = value.Value; }
		}
		
		public AnalogIOUnits AnalogIOUnits
		{
			get { return (AnalogIOUnits)AnalogIOUnitsParameter.Value; }
			// Acts only when the units actually change: it stores them, tells both analog settings
			// groups, then assigns each stored bound of the newly chosen units to itself so it
			// passes through its Value setter again. The bounds of the other units are left
			// untouched, and setting the same units twice does nothing the second time.
			set
			{
				if (AnalogIOUnitsParameter.Value != (int)value)
				{
					AnalogIOUnitsParameter.Value = (long)value;

					// move some elements to AnalogInputSettings class to keep settings together
					AnalogInputSettings.InputUnits = value;

					// move some elements to AnalogInputSettings class to keep settings together
					AnalogOutputSettings.OutputUnits = value;

					switch (value)
					{
						case AnalogIOUnits.Voltage:

							// simply resetting the value keeps the underlying min value in sync
							_AnalogIOVoltageMin.Value = _AnalogIOVoltageMin.Value;
							_AnalogIOVoltageMax.Value = _AnalogIOVoltageMax.Value;

							break;
						case AnalogIOUnits.Current:  // 4mA to 20mA

							// simply resetting the value keeps the underlying min value in sync
							_AnalogIOCurrentMin.Value = _AnalogIOCurrentMin.Value;
							_AnalogIOCurrentMax.Value = _AnalogIOCurrentMax.Value;

							break;
					}
				}
			}
		}

		/// <summary>
		/// Raw value sent as AISIM; the constructor starts it at Disabled.
		/// </summary>
		private LongParameter AISimulationModeParameter { get; set; }

		/// <summary>
		/// Left out of XML serialization. The setter marks the parameter modified and passes the
		/// mode to both analog settings groups.
		/// </summary>
		[XmlIgnore]
		public AnalogInputSimulationMode AISimulationMode
		{
			get { return (AnalogInputSimulationMode)AISimulationModeParameter.Value; }
			set
			{
				// move some elements to AnalogInputSettings class to keep settings together
				if (AISimulationModeParameter == null)
					AISimulationModeParameter = new LongParameter();   // default

				AISimulationModeParameter.Value = (long)value;
				AISimulationModeParameter.IsModified = true;

				AnalogInputSettings.AISimulationMode = value;
				AnalogOutputSettings.AISimulationMode = value;
			}
		}

		// move some elements to Analog(Input/Output)Settings class to keep settings together
		public LongParameter AnalogCalMode { get; set; }

		/// <summary>
		/// Analog Voltage Min
		/// </summary>
		private Fenlenex.Units.VoltageMeasurement _AnalogIOVoltageMin;

		// move some elements to Analog(Input/Output)Settings class to keep settings together
		public VoltageMeasurement AIO_VMIN
		{
			// Public mirror of _AnalogIOVoltageMin; SetAnalogIOMin, SetAnalogIOMinMax,
			// SyncAnalogIOMinMax and SendSettingsToDrive replace it with a measurement built from
			// the stored bound.
			get { return _aIOVMin; }
			set { _aIOVMin = value; }
		}
		/// <summary>
		/// Keeps this initializer value until one of those methods replaces it.
		/// </summary>
		private Fenlenex.Units.VoltageMeasurement _aIOVMin = new Fenlenex.Units.VoltageMeasurement() { Max = 10, Min = 0, Value = 0 };

		/// <summary>
		/// Analog Voltage Max
		/// </summary>
		private Fenlenex.Units.VoltageMeasurement _AnalogIOVoltageMax;

		// move some elements to Analog(Input/Output)Settings class to keep settings together
		public VoltageMeasurement AIO_VMAX
		{
			// Public mirror of _AnalogIOVoltageMax, refreshed by the same methods as AIO_VMIN.
			get { return _aIOVMax; }
			set { _aIOVMax = value; }
		}
		private Fenlenex.Units.VoltageMeasurement _aIOVMax = new Fenlenex.Units.VoltageMeasurement() { Max = 10, Min = 0, Value = 10 };

		/// <summary>
		/// Analog Current Min
		/// </summary>
		private Fenlenex.Units.CurrentMeasurementMilliAmp _AnalogIOCurrentMin;

		// move some elements to Analog(Input/Output)Settings class to keep settings together
		public CurrentMeasurementMilliAmp AIO_CMIN
		{
			// Public mirror of _AnalogIOCurrentMin, refreshed by the same methods, which build it
			// from the stored bound.
			get { return _aIOCMin; }
			set { _aIOCMin = value; }
		}
		private Fenlenex.Units.CurrentMeasurementMilliAmp _aIOCMin = new Fenlenex.Units.CurrentMeasurementMilliAmp() { Max = 20, Min = 0, Value = 0 };

		/// <summary>
		/// Analog Current Max
		/// </summary>
		private Fenlenex.Units.CurrentMeasurementMilliAmp _AnalogIOCurrentMax;

		// move some elements to Analog(Input/Output)Settings class to keep settings together
		public CurrentMeasurementMilliAmp AIO_CMAX
		{
			// Public mirror of _AnalogIOCurrentMax, refreshed the same way.
			get { return _aIOCMax; }
			set { _aIOCMax = value; }
		}
		private Fenlenex.Units.CurrentMeasurementMilliAmp _aIOCMax = new Fenlenex.Units.CurrentMeasurementMilliAmp() { Max = 20, Min = 0, Value = 20 };

		// Synchronized fields and properties

		public VoltageMeasurement AnalogIOVoltageMin
		{
			// Each read returns a new measurement built from the stored bound rather than the
			// stored object, so a caller changes the bound through SetAnalogIOMin or
			// SetAnalogIOMax.
			get { return new VoltageMeasurement(_AnalogIOVoltageMin); }
		}

		public VoltageMeasurement AnalogIOVoltageMax
		{
			get { return new VoltageMeasurement(this._AnalogIOVoltageMax); }
		}

		public CurrentMeasurementMilliAmp AnalogIOCurrentMin
		{
			get { return new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMin); }
		}

		public CurrentMeasurementMilliAmp AnalogIOCurrentMax
		{
			get { return new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMax); }
		}


		/// <summary>
		/// Starts with Value 0, which makes the getter derive the range on first read.
		/// </summary>
		private Fenlenex.Units.CurrentMeasurement _PeakCurrentMax = new Fenlenex.Units.CurrentMeasurement() { Min = 0, Max = 0, Value = 0.0M };  // MAX value for Peak current (Read-Only) from drive

		public CurrentMeasurement PeakCurrentMax
		{
			get
			{
				// While Value is 0 the range comes from DriveRuleSet: a stepper gets 0..100 with
				// Value 0, a servo the servo constants. The stepper branch leaves Value at 0, so
				// it is rebuilt on each read until a drive value or an assignment makes it
				// nonzero. If neither class is supported, the zero object is returned as it is.
				if (_PeakCurrentMax.Value == 0)
				{   //  execute once, if needed
					if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Supported)
						_PeakCurrentMax = new Fenlenex.Units.CurrentMeasurement() { Min = 0, Value = 0, Max = 100 };
					else if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
						_PeakCurrentMax = new Fenlenex.Units.CurrentMeasurement() { Min = ServoConstants.DRIVE_CURRENT_MIN_DEFAULT, Value = ServoConstants.DRIVE_PEAKCURRENT_DEFAULT, Max = ServoConstants.DRIVE_CURRENT_MAX };
				}
				return _PeakCurrentMax;
			}
			set { _PeakCurrentMax = value; }
		}


		private Fenlenex.Units.CurrentMeasurement _ContinuousCurrentMax = new Fenlenex.Units.CurrentMeasurement() { Min = 0, Max = 0, Value = 0.0M };  // MAX value for Conti current (Read-Only) from drive

		public CurrentMeasurement ContinuousCurrentMax
		{
			get
			{
				// Same lazy rule as PeakCurrentMax, but servos get the continuous-current default
				// as Value.
				if (_ContinuousCurrentMax.Value == 0)
				{   //  execute once, if needed
					if (DriveRuleSet.Instance.StepperSpecific == DriveRuleSet.Support.Supported)
						_ContinuousCurrentMax = new Fenlenex.Units.CurrentMeasurement() { Min = 0, Value = 0, Max = 100 };
					else if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
						_ContinuousCurrentMax = new Fenlenex.Units.CurrentMeasurement() { Min = ServoConstants.DRIVE_CURRENT_MIN_DEFAULT, Value = ServoConstants.DRIVE_CONTCURRENT_DEFAULT, Max = ServoConstants.DRIVE_CURRENT_MAX };
				}
				return _ContinuousCurrentMax;
			}
			set { _ContinuousCurrentMax = value; }
		}

		public void SyncAnalogIOMinMax()
		{
			// Rebuilds all four public mirrors from the stored bounds, for both units regardless
			// of which are selected.
			AIO_CMIN = new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMin);
			AIO_CMAX = new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMax);
			AIO_VMIN = new VoltageMeasurement(this._AnalogIOVoltageMin);
			AIO_VMAX = new VoltageMeasurement(this._AnalogIOVoltageMax);
		}

		public void SetAnalogIOMinMax()
		{
			// Forces the current min and max of the selected units through SetAnalogIOMin and
			// SetAnalogIOMax, then fixes the allowed ranges at 0..10 V or 4..20 mA and the
			// deadband range at 0.01..1 V or 0.02..2 mA. Each range is written after its forced
			// call, so it governs later edits rather than the value just forced. Other unit values
			// change nothing.
			switch (AnalogIOUnits)
			{
				case AnalogIOUnits.Voltage:
					SetAnalogIOMin(_AnalogIOVoltageMin.Value, true);
					_AnalogIOVoltageMin.Min = 0;	// should be fixed based on user model - settable range
					// Both voltage bounds get the same lower limit, and below the same upper
					// limit, so min and max share one range.
					_AnalogIOVoltageMax.Min = _AnalogIOVoltageMin.Min;
					SetAnalogIOMax(_AnalogIOVoltageMax.Value, true);
					_AnalogIOVoltageMax.Max = 10.0M;// should be fixed based on user model - settable range
					_AnalogIOVoltageMin.Max = _AnalogIOVoltageMax.Max;
					AIO_VMIN = new VoltageMeasurement(this._AnalogIOVoltageMin);
					AIO_VMAX = new VoltageMeasurement(this._AnalogIOVoltageMax);
					// The deadband range scales with the units: 0.01..1 V here against 0.02..2 mA
					// for current.
					AnalogInputSettings.DeadbandVoltage.Min = 0.01M;
					AnalogInputSettings.DeadbandVoltage.Max = 1.0M;
					break;
				case AnalogIOUnits.Current:
					SetAnalogIOMin(_AnalogIOCurrentMin.Value, true);
					_AnalogIOCurrentMin.Min = 4.0M;// should be fixed based on user model - settable range
					_AnalogIOCurrentMax.Min = _AnalogIOCurrentMin.Min;
					SetAnalogIOMax(_AnalogIOCurrentMax.Value, true);
					_AnalogIOCurrentMax.Max = 20.0M;// should be fixed based on user model - settable range
					_AnalogIOCurrentMin.Max = _AnalogIOCurrentMax.Max;

					AIO_CMIN = new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMin);
					AIO_CMAX = new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMax);
					AnalogInputSettings.DeadbandCurrent.Min = 0.02M;
					AnalogInputSettings.DeadbandCurrent.Max = 2.0M;
					break;
			}
		}

        /// <summary>
        /// Applies a new lower bound for the selected units, doing nothing when the value is
        /// unchanged unless force is set. Measured-value ranges get a 10% margin below the bound,
        /// so 4 mA gives 3.6 mA and 0 V gives 0 V, while the command, simulated and test values
        /// start exactly at the bound.
        /// </summary>
        public void SetAnalogIOMin(decimal value, bool force = false)
        {
            switch (AnalogIOUnits)
            {
                case AnalogIOUnits.Voltage:
                    if (force || _AnalogIOVoltageMin.Value != value)
                    {   // update composite value
                        _AnalogIOVoltageMin.Value = value;
                        AIO_VMIN = new VoltageMeasurement(this._AnalogIOVoltageMin);

                        // update hysteresis - as a function of the current setting
                        AnalogInputSettings.MeasuredInputVoltageMin.Min = value - 0.1M * value;
                        // The measured min and max share the same lower limit.
                        AnalogInputSettings.MeasuredInputVoltageMax.Min = AnalogInputSettings.MeasuredInputVoltageMin.Min;

                        AnalogInputSettings.InputVoltage.Min = value;
                        AnalogInputSettings.InputVoltageSimulated.Min = value;
                        AnalogInputSettings.InputVoltageTestMax.Min = value;
                        AnalogInputSettings.InputVoltageTestMin.Min = value;

                        // The output side computes the limit on the measured max first and copies
                        // it to the measured min, the reverse of the input lines, with the same
                        // result.
                        AnalogOutputSettings.MeasuredOutputVoltageMax.Min = value - 0.1M * value;
                        AnalogOutputSettings.MeasuredOutputVoltageMin.Min = AnalogOutputSettings.MeasuredOutputVoltageMax.Min;

                        AnalogOutputSettings.OutputVoltage.Min = value;
                        AnalogOutputSettings.OutputVoltageTestMax.Min = value;
                        AnalogOutputSettings.OutputVoltageTestMin.Min = value;
                    }
                    break;
                case AnalogIOUnits.Current:
                    // Same steps in milliamps; the constructor's default lower bound of 4 mA puts
                    // the measured limits at 3.6 mA.
                    if (force || _AnalogIOCurrentMin.Value != value)
                    {   // update composite value
                        _AnalogIOCurrentMin.Value = value;
                        AIO_CMIN = new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMin);

                        // update hysteresis - as a function of the current setting
                        AnalogInputSettings.MeasuredInputCurrentMin.Min = value - 0.1M * value;
                        AnalogInputSettings.MeasuredInputCurrentMax.Min = AnalogInputSettings.MeasuredInputCurrentMin.Min;

                        // update test/command in case new hysteris is broken
                        AnalogInputSettings.InputCurrent.Min = value;
                        AnalogInputSettings.InputCurrentSimulated.Min = value;
                        AnalogInputSettings.InputCurrentTestMax.Min = value;
                        AnalogInputSettings.InputCurrentTestMin.Min = value;

                        // update hysteresis - as a function of the current setting
                        AnalogOutputSettings.MeasuredOutputCurrentMin.Min = value - 0.1M * value;
                        AnalogOutputSettings.MeasuredOutputCurrentMax.Min = AnalogOutputSettings.MeasuredOutputCurrentMin.Min;

                        // update test/command in case new hysteris is broken
                        AnalogOutputSettings.OutputCurrent.Min = value;
                        AnalogOutputSettings.OutputCurrentTestMax.Min = value;
                        AnalogOutputSettings.OutputCurrentTestMin.Min = value;
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirror of SetAnalogIOMin for the upper bound: measured ranges get 10% headroom above it,
        /// so 10 V gives 11 V and 20 mA gives 22 mA, while command, simulated and test values stop
        /// at the bound.
        /// </summary>
        public void SetAnalogIOMax(decimal value, bool force = false)
        {
            switch (AnalogIOUnits)
            {
                case AnalogIOUnits.Voltage:

                    if (force || _AnalogIOVoltageMax.Value != value)
                    {   // update composite value
                        _AnalogIOVoltageMax.Value = value;
                        AIO_VMAX = new VoltageMeasurement(this._AnalogIOVoltageMax);

                        // update hysteresis - as a function of the current setting
                        AnalogInputSettings.MeasuredInputVoltageMax.Max = value + 0.1M * value;
                        AnalogInputSettings.MeasuredInputVoltageMin.Max = AnalogInputSettings.MeasuredInputVoltageMax.Max;

                        // update test/command in case new hysteris is broken
                        AnalogInputSettings.InputVoltage.Max = value;
                        AnalogInputSettings.InputVoltageSimulated.Max = value;
                        AnalogInputSettings.InputVoltageTestMax.Max = value;
                        AnalogInputSettings.InputVoltageTestMin.Max = value;

                        // update hysteresis - as a function of the current setting
                        AnalogOutputSettings.MeasuredOutputVoltageMax.Max = value + 0.1M * value;
                        AnalogOutputSettings.MeasuredOutputVoltageMin.Max = AnalogOutputSettings.MeasuredOutputVoltageMax.Max;

                        // update test/command in case new hysteris is broken
                        AnalogOutputSettings.OutputVoltage.Max = value;
                        AnalogOutputSettings.OutputVoltageTestMax.Max = value;
                        AnalogOutputSettings.OutputVoltageTestMin.Max = value;
                    }
                    break;
                case AnalogIOUnits.Current:
                    // Same steps in milliamps; with the default 20 mA upper bound the measured
                    // limits reach 22 mA.
                    if (force || _AnalogIOCurrentMax.Value != value)
                    {   // update composite value
                        _AnalogIOCurrentMax.Value = value;
                        AIO_CMAX = new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMax);

                        // update hysteresis - as a function of the current setting
                        AnalogInputSettings.MeasuredInputCurrentMax.Max = value + 0.1M * value;
                        AnalogInputSettings.MeasuredInputCurrentMin.Max = AnalogInputSettings.MeasuredInputCurrentMax.Max;

                        // update test/command in case new hysteris is broken
                        AnalogInputSettings.InputCurrent.Max = value;
                        AnalogInputSettings.InputCurrentSimulated.Max = value;
                        AnalogInputSettings.InputCurrentTestMax.Max = value;
                        AnalogInputSettings.InputCurrentTestMin.Max = value;

                        // update hysteresis - as a function of the current setting
                        AnalogOutputSettings.MeasuredOutputCurrentMax.Max = value + 0.1M * value;
                        AnalogOutputSettings.MeasuredOutputCurrentMin.Max = AnalogOutputSettings.MeasuredOutputCurrentMax.Max;

                        // update test/command in case new hysteris is broken
                        AnalogOutputSettings.OutputCurrent.Max = value;
                        AnalogOutputSettings.OutputCurrentTestMax.Max = value;
                        AnalogOutputSettings.OutputCurrentTestMin.Max = value;
                    }
                    break;
            }
        }


		/// <summary>
		/// Maps a position linearly onto the analog range of the input's units and stores it as the
		/// simulated input. With positions 0..100 and 0..10 V, position 25 gives 2.5 V, and
		/// position 150 gives 15 V, which Math.Min caps at 10 V. Only the top is capped, so a
		/// position below positionMin gives a value below the range minimum.
		/// </summary>
		public void DeriveSimulatedInputFromPosition(decimal currentPositionInSystemUnits)
		{
			decimal positionMin = (decimal)AnalogInputSettings.PositionMin.SystemValue;
			decimal positionMax = (decimal)AnalogInputSettings.PositionMax.SystemValue;

			// An empty or inverted position range skips everything, which also keeps the division
			// below from dividing by zero.
			if (positionMin < positionMax)
			{   // avoid divide by zero and non-edit of min/max position values
				decimal aIomin;
				decimal aIomax;

				// Switches on AnalogInputSettings.InputUnits, which the AnalogIOUnits setter and
				// ReadSettingsFromDrive set to the drive's units.
				switch (AnalogInputSettings.InputUnits)
				{
					case AnalogIOUnits.Voltage:
						// Goes through the public getters, which return new measurements built
						// from the stored bounds.
						aIomin = AnalogIOVoltageMin.Value;
						aIomax = AnalogIOVoltageMax.Value;
						decimal v = ((aIomax - aIomin) / (positionMax - positionMin)) * (currentPositionInSystemUnits - positionMin) + aIomin;
						AnalogInputSettings.InputVoltageSimulated.Value = Math.Min(v, aIomax);
						break;
					case AnalogIOUnits.Current:
						aIomin = AnalogIOCurrentMin.Value;
						aIomax = AnalogIOCurrentMax.Value;
						decimal c = ((aIomax - aIomin) / (positionMax - positionMin)) * (currentPositionInSystemUnits - positionMin) + aIomin;
						AnalogInputSettings.InputCurrentSimulated.Value = Math.Min(c, aIomax);
						break;
					default:
						// error - invalid
						break;
				}
			}
		}

		/// <summary>
		/// Gives the number of mode setup records a mode uses, for example 16 for Indexer and 3 for
		/// Pneumatic3Pos2Input; a mode with no case keeps the initial 0.
		/// </summary>
		static uint NumberOfIndexPositions(ModeSelectType value)
		{
			uint ret = 0;
			switch(value)
			{
				case ModeSelectType.Digital:  // not configured - from digital input or default
					ret = 0;
					break;
				case ModeSelectType.IO_Point_Table_2:  // IO, 2-Speed-Off
				case ModeSelectType.IO_Point_Table_to_Network:  // IO, Net Point Table
					ret = 2;
					break;
				case ModeSelectType.IO_Point_Table_5:  // IO, 5-Speed-Off
				case ModeSelectType.IO_Point_Table_7:  // IO, 7-Speed Table
					ret = 3;
					break;
				case ModeSelectType.IO_Point_Table_3:  // IO, 3-Speed-On
					ret = 4;
					break;
				case ModeSelectType.IO_Point_Table_Indexer:  // IO, Indexer Mode
					ret = 8;
					break;
				case ModeSelectType.IO_Point_Table_Input:    // IO, Pos & Vel As Inp
				case ModeSelectType.Network_Point_Table:     // Network Point Table
				case ModeSelectType.Network_Torque_Mode:     // Network Torque Mode
				case ModeSelectType.Network_Velocity_Mode:   // Network Velocity Mode
				// the modes the main form selects, each with the positions its name gives
				case ModeSelectType.Index16Pos:
				case ModeSelectType.NetworkControlled:
				case ModeSelectType.Indexer:
				case ModeSelectType.IndexerNetwork:
					ret = 16;
					break;
				case ModeSelectType.Pneumatic2Pos2Input:
					ret = 2;
					break;
				case ModeSelectType.Pneumatic3Pos2Input:
				case ModeSelectType.Pneumatic3Pos3Input:
					ret = 3;
					break;
				case ModeSelectType.Index4Pos:
				case ModeSelectType.Pneumatic4PosMode:
					ret = 4;
					break;
				case ModeSelectType.Index8Pos:
				case ModeSelectType.Pneumatic8PosMode:
					ret = 8;
					break;
			}
			return ret;
		}

		/// <summary>
		/// Has no public setter; ReadMotorPartNumberFromDrive fills it from MTRCFG when
		/// DriveRuleSet supports the motor part number check.
		/// </summary>
		public LongParameter MotorPartNumber
		{
			get { return _motorPartNum; }
		}
		private LongParameter _motorPartNum = new LongParameter() { Value = 0 };  // factory readonly

		/// <summary>
		/// The constructor starts it at 24; sending writes it as XMVLT and compares it with the
		/// measured BVOL reading.
		/// </summary>
		private LongParameter _busVoltage;
		public LongParameter BusVoltage
		{
			get { return _busVoltage; }
			set { _busVoltage = value; }
		}

		public IOConfiguration IOConfiguration { get; set; }
		public HomeSettings HomeSettings { get; set; }

		public FaultSettings FaultSettings { get; set; }
		public SafetyAndMotionSettings SafetyAndMotionSettings { get; set; }
		public ModeSetupRecordList ModeSetupRecordList { get; set; }
		/// <summary>
		/// The constructor assigns a new list as well, so this initializer's instance is replaced
		/// at construction.
		/// </summary>
		private IndexerSetupRecordList _indexerSetupRecordList = new IndexerSetupRecordList();
		public IndexerSetupRecordList IndexerSetupRecordList
		{
			get { return _indexerSetupRecordList; }
			set { _indexerSetupRecordList = value; }
		}
		public MotionSequencer MotionSequencer { get; set; }
		public AnalogInputSettings AnalogInputSettings { get; set; }
		public AnalogOutputSettings AnalogOutputSettings { get; set; }
		public EthernetSettings EthernetSettings { get; set; }
		/// <summary>
		/// Unlike most groups, created only by this initializer.
		/// </summary>
		private BrakeSettings _brakeSettings = new BrakeSettings();
		public BrakeSettings BrakeSettings
		{
			get { return _brakeSettings; }
			set { _brakeSettings = value; }
		}
		public RS485Settings RS485Settings { get; set; }
		/// <summary>
		/// Starts at long.MaxValue, meaning no reset reason has been read.
		/// </summary>
		private LongParameter resetReason_ { get; set; }

		public string ResetReason
		{
			// Empty while the long.MaxValue marker is still in place or when WDTResetString has no
			// entry for the code; otherwise the matching text.
			get
			{
				if (resetReason_.Value != long.MaxValue && ACSCommAPI.WDTResetString.ContainsKey((ACSCommAPI.WDTResetType)resetReason_.Value))
					return ACSCommAPI.WDTResetString[(ACSCommAPI.WDTResetType)resetReason_.Value];
				return string.Empty;
			}
		}

		// Constructors
		public Drive()
		{
			// Sets the defaults the rest of the class starts from: a 24 V bus, Voltage units,
			// simulation Disabled, and bounds of 0..10 V and 4..20 mA.
			Name = new StringParameter();
			DriveModel = new StringParameter();
			Version = "";
			ModeSelectTypeParameter = new LongParameter();
			BusVoltage = new LongParameter() { Value = 24 };
			resetReason_ = new LongParameter() { Value = long.MaxValue };

			IOConfiguration = new IOConfiguration();
			HomeSettings = new HomeSettings();
			FaultSettings = new FaultSettings();
			SafetyAndMotionSettings = new SafetyAndMotionSettings();
			ModeSetupRecordList = new ModeSetupRecordList();
			IndexerSetupRecordList = new IndexerSetupRecordList();
			MotionSequencer = new MotionSequencer();

			DriveProtoTypeParameter = new LongParameter();
			EthernetSettings = new EthernetSettings();
			RS485Settings = new RS485Settings();
			// AnalogIOUnitsParameter and the four stored bounds must exist before anything reads
			// AnalogIOUnits or runs SetAnalogIOMin, SetAnalogIOMax or the Analog*Min/Max getters.
			AnalogIOUnitsParameter = new LongParameter() { Value = (long)AnalogIOUnits.Voltage };
			AISimulationModeParameter = new LongParameter() { Value = (long)AnalogInputSimulationMode.Disabled };

			_AnalogIOVoltageMin = new VoltageMeasurement() { Min = 0.0M, Value = 0.0M, Max = 10.0M };
			_AnalogIOVoltageMax = new VoltageMeasurement() { Min = 0.0M, Value = 10.0M, Max = 10.0M };
			_AnalogIOCurrentMin = new CurrentMeasurementMilliAmp() { Min = 4.0M, Value = 4.0M, Max = 20.0M };
			_AnalogIOCurrentMax = new CurrentMeasurementMilliAmp() { Min = 4.0M, Value = 20.0M, Max = 20.0M };

			// The analog settings groups are created last, so UpdateHWStatus, the AnalogIOUnits
			// setter and the SetAnalogIO methods cannot be called from earlier in the constructor.
			AnalogInputSettings = new AnalogInputSettings();
			AnalogOutputSettings = new AnalogOutputSettings();
			AnalogCalMode = new LongParameter();
		}

		/// <summary>
		/// Static, so once the user chooses to ignore bus voltage mismatches the choice holds for
		/// every Drive in the process.
		/// </summary>
		public static bool ignoreBusVoltageMismatch = false;
		/// <summary>
		/// Allowed gap in volts between BusVoltage and the BVOL reading before the user is asked.
		/// </summary>
		private decimal busVoltageTolerance = 8.0M;

		/// <summary>
		/// Resets the servo motor catalog, then picks the flag collections and Ethernet settings
		/// class from SupportedMotorClass(); Unspecified takes the stepper branch through the
		/// default label. The type checks are exact, so only a plain EthernetSettings becomes
		/// ServoEthernetSettings and back, and the new default object does not carry over the old
		/// one's values.
		/// </summary>
		public void ReinitializeBasedOnDriveType()
		{
			FenlenexServoMotorCatalog.nullifyInstance();	// new ACSCommAPI. Instance does not guarantee servo motor catalog is loaded.

			switch (SupportedMotorClass())
			{
				case SupportedMotorClassEnum.Stepper:
				default:
					statusFlags_ = FlagStateCollections.DefaultStepperStatusBits;
					safetyFaultFlags_ = FlagStateCollections.DefaultStepperSafetyFaultBits;
					criticalFaultFlags_ = FlagStateCollections.DefaultStepperCriticalFaultBits;

					// compatible class selection
					if (EthernetSettings.GetType() == typeof(ServoEthernetSettings))
						EthernetSettings = new EthernetSettings();

					break;
				case SupportedMotorClassEnum.Servo:
					statusFlags_ = FlagStateCollections.DefaultServoStatusBits;
					safetyFaultFlags_ = FlagStateCollections.DefaultServoSafetyFaultBits;
					criticalFaultFlags_ = FlagStateCollections.DefaultServoCriticalFaultBits;

					// restore class for servo support
					if (EthernetSettings.GetType() == typeof(EthernetSettings))
						EthernetSettings = new ServoEthernetSettings();
					break;
			}
		}


		// Methods
		public void WriteParametersToFlash()
		{
			// Each of these three sends one flash command through SendDriveCommand and changes no
			// fields of this object.
			SendDriveCommand(ACSCommAPI.Instance.FLSTO);
		}
		public void ReadParametersFromFlash()
		{
			SendDriveCommand(ACSCommAPI.Instance.FLRET);
		}
		public void RestoreFactoryDefaults()
		{
			SendDriveCommand(ACSCommAPI.Instance.FLDEFAULT);
		}

		/// <summary>
		/// Writes nothing unless okToSend() is true and the current link reports connected. The
		/// order is fixed: name, mode, bus voltage, the settings groups, analog units with their
		/// bounds, the analog groups, network settings for the current type, and brake last.
		/// </summary>
		public void SendSettingsToDrive()
		{
			if (okToSend())
			{
				if (ACSLinkManager.Instance.CurrentLink().IsConnected())
				{
					//  send / write to drive

					SendDriveValue(ACSCommAPI.Instance.DRVNAME, Name);

					if (ModeSelectType == ModeSelectType.Unconfigured)
					{   // special up: Unconfigured may be set via Digital Input so typecast "0" == "Unconfigured" will be sent to drive
						// A separate parameter built from ModeSelectTypeParameter carries the 0,
						// so the stored mode stays Unconfigured.
						LongParameter workMode = new LongParameter(ModeSelectTypeParameter);
						workMode.Value = 0;
						SendDriveValue(ACSCommAPI.Instance.MODSEL, workMode);
					}
					else
						// normal sequence
						SendDriveValue(ACSCommAPI.Instance.MODSEL, ModeSelectTypeParameter);	// AIO: Flash & write/send - wait
						
					if (DriveRuleSet.Instance.BusVoltageUpdate == DriveRuleSet.Support.Supported)
					{
						SendDriveValue(ACSCommAPI.Instance.XMVLT, BusVoltage);	// (20M - 130M) : writeable legacy command

						if (!ignoreBusVoltageMismatch)
						{
							Fenlenex.Units.DecimalParameter busVoltageReadback = new DecimalParameter() { Value = 24.0M };
							ReadDriveValue(busVoltageReadback, ACSCommAPI.Instance.BVOL);

							// A reading of 6 V or less skips the check. Otherwise the user is
							// asked when the two differ by more than busVoltageTolerance: with
							// BusVoltage 48 and a reading of 24, 48 is above 32, so the prompt
							// shows; a reading of 44 allows 36..52, which contains 48, so nothing
							// is shown.
							if (busVoltageReadback.Value > 6.0M)
								if (BusVoltage.Value > busVoltageReadback.Value + busVoltageTolerance || BusVoltage.Value < busVoltageReadback.Value - busVoltageTolerance)
								{
									// No is the default button; only Yes sets the static flag that
									// skips this check from then on.
									if (MessageBox.Show("Bus Voltage Mismatch Detected.\r\nExpected Bus Voltage:" + BusVoltage.Value.ToString() + " volts\r\nMeasured Bus Voltage:" + busVoltageReadback.Value.ToString("0.#") + " volts\r\nIgnore future mismatches?", "Bus Voltage Mismatch", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
										ignoreBusVoltageMismatch = true;
								}
						}
					}

					IOConfiguration.SendSettingsToDrive();
					HomeSettings.SendSettingsToDrive();
					FaultSettings.SendSettingsToDrive();
					SafetyAndMotionSettings.SendSettingsToDrive();

					ModeSetupRecordList.SendSettingsToDrive();
					if (DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported)
						IndexerSetupRecordList.SendSettingsToDrive();

					// AIO Abstract
					SendDriveValue(ACSCommAPI.Instance.AIOUNITS, AnalogIOUnitsParameter);

					// immediately follow AIOUNITS with AIMIN/AIMAX for drive's unit conversion
					switch ((AnalogIOUnits)AnalogIOUnitsParameter.Value)
					{
						// Only the selected units' bounds are sent as AIMIN and AIMAX, and their
						// public mirrors are refreshed; the other units' bounds stay local.
						case AnalogIOUnits.Voltage:
							SendDriveValue(ACSCommAPI.Instance.AIMIN, _AnalogIOVoltageMin);
							AIO_VMIN = new VoltageMeasurement(this._AnalogIOVoltageMin);
							SendDriveValue(ACSCommAPI.Instance.AIMAX, _AnalogIOVoltageMax);
							AIO_VMAX = new VoltageMeasurement(this._AnalogIOVoltageMax);
							break;
						case AnalogIOUnits.Current:
							SendDriveValue(ACSCommAPI.Instance.AIMIN, _AnalogIOCurrentMin);
							AIO_CMIN = new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMin);
							SendDriveValue(ACSCommAPI.Instance.AIMAX, _AnalogIOCurrentMax);
							AIO_CMAX = new CurrentMeasurementMilliAmp(this._AnalogIOCurrentMax);
							break;
					}
					SendDriveValue(ACSCommAPI.Instance.AISIM, AISimulationModeParameter);

					AnalogInputSettings.SendSettingsToDrive();  // AI_*
					AnalogOutputSettings.SendSettingsToDrive(); // AO_*
					SendDriveValue(ACSCommAPI.Instance.ACALMODE, AnalogCalMode);

					// AIPARMT is sent only when DriveRuleSet reports analog velocity mode support.
					if (DriveRuleSet.Instance.AnalogVelocityModeSupport == DriveRuleSet.Support.Supported)
						SendDriveValue(ACSCommAPI.Instance.AIPARMT, AnalogInputParameterType);

					// At most one network group is sent: RS485 for ModbusRTU, Ethernet for the
					// four Ethernet-based types; Unspecified and the other enum values send
					// neither.
					switch (CurrentACSNetworkType)
					{
						case ACSNetworkType.ModbusRTU:
							RS485Settings.SendSettingsToDrive();
							break;
						case ACSNetworkType.ModbusTCP:
						case ACSNetworkType.EthernetIP:
						case ACSNetworkType.EtherCAT:
						case ACSNetworkType.PROFINET:
							EthernetSettings.SendSettingsToDrive();
							break;
					}
					
					BrakeSettings.SendSettingsToDrive();// version is settable
				}
			}
		}

		/// <summary>
		/// Reads model and version, then reselects stepper or servo defaults; it must run before
		/// anything that depends on SupportedMotorClass().
		/// </summary>
		public void ReadDriveModelFromDrive()
		{
			ReadDriveValue(DriveModel, ACSCommAPI.Instance.DRVPART);
			Version = ACSCommAPI.Instance.VER.Get().ResponseValueString();
			//We have drivemodel and version now. We can determine stepper/servo.
			ReinitializeBasedOnDriveType();
		}

		public void ReadACSNetworkTypeFromDrive()
		{
			// The DRVPROTO read is gated on DriveRuleSet.
			if (DriveRuleSet.Instance.DriveProtocolQuery == DriveRuleSet.Support.Supported)
			{
				ReadDriveValue(DriveProtoTypeParameter, ACSCommAPI.Instance.DRVPROTO); //OPCODE 0
			}

			// In simulation, or when the drive cannot be asked, the type is guessed from the
			// lowercased model name, overwriting any value just read. The tests run in order, so a
			// name containing both "ed" and "sd" becomes EthernetIP, and a name with none of the
			// four substrings gives Unspecified.
			if (Fenlenex.ACSModel.DriveIO.isDriveIOSimulated || DriveRuleSet.Instance.DriveProtocolQuery == DriveRuleSet.Support.NotSupported)
			{
				if (DriveModel.Value.ToLower().Contains("ed"))
					DriveProtoTypeParameter.Value = (long)ACSNetworkType.EthernetIP; // EIP
				else if (DriveModel.Value.ToLower().Contains("md"))
					DriveProtoTypeParameter.Value = (long)ACSNetworkType.ModbusTCP; // Modbus TCP
				else if (DriveModel.Value.ToLower().Contains("sd"))
					DriveProtoTypeParameter.Value = (long)ACSNetworkType.ModbusRTU; // RS485 Modbus RTU

				else if (DriveModel.Value.ToLower().Contains("ud"))
					DriveProtoTypeParameter.Value = (long)ACSNetworkType.ModbusRTU; // RS485 Modbus RTU usd

				else
					DriveProtoTypeParameter.Value = (long)ACSNetworkType.Unspecified; // none found
			}
		}

		public void ReadResetReasonFromDrive()
		{
			if (DriveRuleSet.Instance.ResetReasonQuery == DriveRuleSet.Support.Supported)
			{
				// When not supported, the long.MaxValue marker stays, so ResetReason stays empty.
				ReadDriveValue(resetReason_, ACSCommAPI.Instance.RESET_REASON); // more specific WDT reset reason
			}
		}


		public void ReadMotorPartNumberFromDrive()
		{
			if (DriveRuleSet.Instance.MotorPartNumberCheckSupport == DriveRuleSet.Support.Supported)
				ReadDriveValue(_motorPartNum, ACSCommAPI.Instance.MTRCFG);
		}

		/// <summary>
		/// The order matters: the model comes first so stepper or servo defaults are set, the mode
		/// is read before IOConfiguration so it can be changed afterwards, and AIOUNITS is read
		/// before AIMIN and AIMAX so the bounds land in the fields of the right units.
		/// </summary>
		public void ReadSettingsFromDrive()
		{
			ReadDriveValue(Name, ACSCommAPI.Instance.DRVNAME);

			ReadDriveModelFromDrive();

			// Version is read a second time here, after ReadDriveModelFromDrive has already set
			// it.
			Version = ACSCommAPI.Instance.VER.Get().ResponseValueString();

			ReadResetReasonFromDrive();

			ReadDriveValue(ModeSelectTypeParameter, ACSCommAPI.Instance.MODSEL);
			// set public property forcing validation and setting of sub range values
			ModeSelectType = ModeSelectType;

			ReadACSNetworkTypeFromDrive();

			// Hands the hardware status to the analog, Ethernet and RS485 groups before they read
			// their own settings.
			UpdateHWStatus();

			if (DriveRuleSet.Instance.BusVoltageUpdate == DriveRuleSet.Support.Supported)
				ReadDriveValue(BusVoltage, ACSCommAPI.Instance.XMVLT);	// (20M - 130M)
			else
				BusVoltage.Value = 24;

			// Both branches go through the ContinuousCurrentMax getter, so the lazy range is built
			// first and the drive value, or the fallback of 2, lands in that object; a nonzero
			// Value then stops later re-derivation.
			if (DriveRuleSet.Instance.ContinuousCurrentMaxUpdate == DriveRuleSet.Support.Supported)
				ReadDriveValue(ContinuousCurrentMax, ACSCommAPI.Instance.DCUR);	// vendor specific
			else
				ContinuousCurrentMax.Value = 2;

			// No fallback here: without support, PeakCurrentMax keeps its lazily derived range.
			if (DriveRuleSet.Instance.PeakCurrentMaxUpdate == DriveRuleSet.Support.Supported)
				ReadDriveValue(PeakCurrentMax, ACSCommAPI.Instance.XDCUR);      // vendor specific

			// handle sequential exceptions (ie Mode Selection & IO Config)
			IOConfiguration.ReadSettingsFromDrive();
			// IO_Point_Table_3 with digital input 1 set to None is treated as Unconfigured, and
			// the setter reruns the IOConfiguration and record count updates for the new mode.
			if (ModeSelectType == ModeSelectType.IO_Point_Table_3 && IOConfiguration.DigIn1 == DigitalInputConfiguration.None)
			{
				ModeSelectType = ModeSelectType.Unconfigured;
			}

			HomeSettings.ReadSettingsFromDrive();
			FaultSettings.ReadSettingsFromDrive();
			SafetyAndMotionSettings.ReadSettingsFromDrive();
			ModeSetupRecordList.ReadSettingsFromDrive();
			if (DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported)
				IndexerSetupRecordList.ReadSettingsFromDrive();

			// AIO Abstract
			ReadDriveValue(AnalogIOUnitsParameter, ACSCommAPI.Instance.AIOUNITS);

			// AIMIN and AIMAX are read straight from the comm layer and applied without force, so
			// only changed bounds spread to the analog groups. An ApplicationException whose
			// message contains "parse" gets one retry of both reads; other ApplicationExceptions
			// are dropped, and other exception types propagate.
			try
			{
				// immediately follow AIOUNITS with AIMIN/AIMAX for drive's unit conversion
				SetAnalogIOMin(((ACSReadableParameter)ACSCommAPI.Instance.AIMIN).Get().ResponseValueDecimal(), false);
				SetAnalogIOMax(((ACSReadableParameter)ACSCommAPI.Instance.AIMAX).Get().ResponseValueDecimal(), false);
			}
			catch (System.ApplicationException ax)
			{
				if (ax.Message.Contains("parse"))
				{  // special update when AIO unit is not at voltage_V for the first read
					SetAnalogIOMin(((ACSReadableParameter)ACSCommAPI.Instance.AIMIN).Get().ResponseValueDecimal(), false);
					SetAnalogIOMax(((ACSReadableParameter)ACSCommAPI.Instance.AIMAX).Get().ResponseValueDecimal(), false);
				}
			}

			if (DriveRuleSet.Instance.AnalogVelocityModeSupport == DriveRuleSet.Support.Supported)
				ReadDriveValue(AnalogInputParameterType, ACSCommAPI.Instance.AIPARMT);

			// Both analog groups get the units before they read, so their reads use the drive's
			// units.
			AnalogInputSettings.InputUnits = AnalogIOUnits;
			AnalogInputSettings.ReadSettingsFromDrive();
			AnalogOutputSettings.OutputUnits = AnalogIOUnits;
			AnalogOutputSettings.ReadSettingsFromDrive();

			ReadDriveValue(AISimulationModeParameter, ACSCommAPI.Instance.AISIM);
			// Reading the raw parameter bypasses the AISimulationMode setter, so the output group
			// is given the mode explicitly here.
			AnalogOutputSettings.AISimulationMode = AISimulationMode;  // both inputs & outputs need this as well - set during input read

			ReadDriveValue(AnalogCalMode, ACSCommAPI.Instance.ACALMODE);

			// Unlike sending, every type other than ModbusRTU reads EthernetSettings, Unspecified
			// included.
			switch (CurrentACSNetworkType)
			{
				case ACSNetworkType.ModbusRTU:
					RS485Settings.ReadSettingsFromDrive();
					break;
				default:
					EthernetSettings.ReadSettingsFromDrive();   // ModbusTCP, EthernetIP
					break;
			}
			BrakeSettings.ReadSettingsFromDrive(); // version is settable
		}

		/// <summary>
		/// True for the five listed network types, or whenever the mode is Network_Point_Table,
		/// whatever the network type.
		/// </summary>
		public bool driveSupportsNetworkControl()
		{
			bool isNetwork = false;
			switch (CurrentACSNetworkType)
			{
				case ACSNetworkType.ModbusRTU:
				case ACSNetworkType.ModbusTCP:
				case ACSNetworkType.EthernetIP:
				case ACSNetworkType.EtherCAT:
				case ACSNetworkType.PROFINET:
					isNetwork = true;
					break;
			}
			if (ModeSelectType == ModeSelectType.Network_Point_Table)
				isNetwork = true;
			return isNetwork;
		}

		/// <summary>
		/// Same as driveSupportsNetworkControl except that ModbusRTU does not count, so an RS485
		/// drive returns false unless its mode is Network_Point_Table.
		/// </summary>
		public bool driveSupportsEthernet()
		{
			bool isEthernet = false;
			switch (CurrentACSNetworkType)
			{
				case ACSNetworkType.ModbusTCP:
				case ACSNetworkType.EthernetIP:
				case ACSNetworkType.EtherCAT:
				case ACSNetworkType.PROFINET:
					isEthernet = true;
					break;
			}
			if (ModeSelectType == ModeSelectType.Network_Point_Table)
				isEthernet = true;
			return isEthernet;
		}
	}
}
