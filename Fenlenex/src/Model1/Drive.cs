/*
 * Models one drive's settings as a tree of parameter sections and moves them between this model
 * and the connected drive. SendSettingsToDrive writes the drive's own parameters and then each
 * section in a fixed order. ReadSettingsFromDrive reads them back in a similar order and re-runs
 * setters so that dependent sections stay in step. Changes to mode, analog units, analog range and
 * simulation mode are pushed from Drive into the IO configuration, the mode record list and the
 * analog input and output settings, which take their limits from Drive. The network type comes
 * from the model string the drive reports, is cached, and decides whether the Ethernet or the
 * RS485 section is transferred.
 */
using System;
using System.Xml.Serialization;
using Fenlenex;
using Fenlenex.Units;
using ACSCommLink;

namespace Fenlenex.Model1
{
	/// <summary>
	/// Encapsulates the Drive Object. Keeps track of all the seperate pieces of the drives functionality.
	/// </summary>
    public class Drive:DriveIO
    {
		/// <summary>
		/// the type of object is defined here
		/// it is necessary for VCAPS processing
		/// </summary>
		/// <value>The name.</value>
		public StringParameter Name { get; set; }
        /// <summary>
        /// Hardware status shared with the analog, Ethernet and RS485 sections; only
        /// SimulateHWStatus and UpdateHWStatus assign it, and both copy it into all four sections
        /// at once.
        /// </summary>
        private ACSCommAPI.HWSTATType _HWStatus { get;  set; }
		/// <summary>
		/// Gets the HWStatus object.
		/// </summary>
		/// <value>The HWStatus object.</value>
		public ACSCommAPI.HWSTATType HWStatus
		{
			get { return _HWStatus; }
		}

		/// <summary>
		/// Manual mode, when offline
		/// </summary>
		public void SimulateHWStatus()
		{
			// Offline there is no drive to ask, so ENABLED is assumed and pushed to the same four
			// sections that UpdateHWStatus updates.
			_HWStatus = ACSCommAPI.HWSTATType.ENABLED;
			AnalogInputSettings.AIHWStatus = _HWStatus;
			AnalogOutputSettings.AOHWStatus = _HWStatus;
			EthernetSettings.HWStatus = _HWStatus;
			RS485Settings.HWStatus = _HWStatus;
        }

		/// <summary>
		/// Updates the object from current drive values
		/// </summary>
		/// <returns>the updated HWStatus</returns>
		public ACSCommAPI.HWSTATType UpdateHWStatus()
		{
			// Queries the link's current hardware status and copies it into each section, so every
			// section reports the same status as the drive.
			_HWStatus = ACSCommAPI.Instance.CurrentHWSTAT();
			AnalogInputSettings.AIHWStatus = _HWStatus;
			AnalogOutputSettings.AOHWStatus = _HWStatus;
			EthernetSettings.HWStatus = _HWStatus;
			RS485Settings.HWStatus = _HWStatus;
			return _HWStatus;
		}

        /// <summary>
        /// Holds the mode as a long so it can be sent and read like any other drive parameter; the
        /// constructor creates it, so the getter can cast it directly.
        /// </summary>
        private LongParameter ModeSelectTypeParameter { get; set; }
        public ACSCommAPI.ModeSelectType ModeSelectType
        {
            get { return (ACSCommAPI.ModeSelectType)ModeSelectTypeParameter.Value; }
            set 
            {
                // The null check lets the setter run even before the parameter exists, for example
                // if a serializer sets the property first.
                if(null == ModeSelectTypeParameter)
                {
                    ModeSelectTypeParameter = new LongParameter();
                }
                ModeSelectTypeParameter.Value = (int)value;
                // Every mode change is copied into the IO configuration and resizes the mode setup
                // record list, so these three never disagree.
                IOConfiguration.ModeSelectType = value;
                // The record count comes from NumberOfIndexPositions; for example, PTP_MODE7 gives
                // 4 records and VEL_MODE1 gives 0.
                ModeSetupRecordList.numberOfModeSetupRecords = NumberOfIndexPositions(value);
            }
        }

        //used to look up network type later
        public StringParameter DriveModel { get; set; }//dynamic value queried from drive

        /// <summary>
        /// Maps the model string read from the drive to a network type by an exact, case-sensitive
        /// match; any other string, including an empty one, gives Unspecified.
        /// </summary>
        public ACSNetworkType refreshACSNetworkType() {
            StringParameter part = DriveModel;

            if(part.Value.Equals("ST0324ED"))
            {//Ethernet EIP
                return ACSNetworkType.EthernetIP;
            }
            else if (part.Value.Equals("ST0324MD"))
            {//Modbus TCP
                return ACSNetworkType.ModbusTCP;
            }
            else if (part.Value.Equals("ST0324SD"))
            {//Modbus RTU
                return ACSNetworkType.ModbusRTU;
            }
            
            return ACSNetworkType.Unspecified;
        }

        //used to remember of working online
        public enum ACSNetworkType { Unspecified, ModbusRTU, EthernetIP, ModbusTCP }
        /// <summary>
        /// Cached network type; Unspecified means not yet known, and currentACSNetworkType queries
        /// the model again in that case.
        /// </summary>
        private ACSNetworkType _currentACSNetworkType;
        public void forceACSNetworkType(ACSNetworkType simulatedPart)
        {
            // Sets the type without asking the drive, for simulated work; forcing Unspecified
            // makes the next currentACSNetworkType call query the model again.
            _currentACSNetworkType = simulatedPart;
        }
        public ACSNetworkType forceQueryACSNetworkType()
        {
            // Re-derives the type from whatever DriveModel holds now, so DriveModel should be read
            // from the drive first, as ReadSettingsFromDrive does.
            _currentACSNetworkType = refreshACSNetworkType();
            return _currentACSNetworkType;
        }
        public ACSNetworkType currentACSNetworkType()
        {
            // Lazy lookup: if the model matches none of the known strings, the cache stays
            // Unspecified and every call queries again.
            if(ACSNetworkType.Unspecified == _currentACSNetworkType)
            {
                forceQueryACSNetworkType();
            }
            return _currentACSNetworkType;
        }

        /// <summary>
        /// Readonly, so only the constructor assigns it; it starts at VDC, and the getter below
        /// depends on that.
        /// </summary>
        private readonly LongParameter AnalogIOUnitsParameter;
        public ACSCommAPI.AnalogIOUnits AnalogIOUnits
        {
			get { return (ACSCommAPI.AnalogIOUnits)AnalogIOUnitsParameter.Value; }
            set
            {
                // Only an actual change of units does anything, so setting the same units again
                // leaves the input and output settings untouched.
                if (AnalogIOUnitsParameter.Value != (int)value)
                {
                    AnalogIOUnitsParameter.Value = (int)value;

                    // The input and output sections receive the new units here so their own ranges
                    // follow the unit choice.
                    AnalogInputSettings.InputUnits = value;
                    AnalogOutputSettings.OutputUnits = value;

                    switch (value)
                    {
                        case ACSCommAPI.AnalogIOUnits.VDC:
                            _AnalogIOVoltageMin.Value = _AnalogIOVoltageMin.Value;
                            // Switching to volts puts the range maximum back at 10.
                            _AnalogIOVoltageMax.Value = (decimal)10.0;
                            break;

                        case ACSCommAPI.AnalogIOUnits.MA:
                            _AnalogIOCurrentMin.Value = (decimal)_AnalogIOCurrentMin.Value;
                            _AnalogIOCurrentMax.Value = (decimal)_AnalogIOCurrentMax.Value;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// XmlIgnore keeps the simulation mode out of saved XML; the parameter still goes to the
        /// drive and comes back in the transfer methods.
        /// </summary>
        private LongParameter AISimulationModeParameter { get; set; }
        [XmlIgnore]
        public ACSCommAPI.AnalogInputSimulationMode AISimulationMode
        {
            get { return (ACSCommAPI.AnalogInputSimulationMode)AISimulationModeParameter.Value; }
            set
            {
                if (null == AISimulationModeParameter)
                {
                    AISimulationModeParameter = new LongParameter();
                }
                AISimulationModeParameter.Value = (int)value;
                // Marked modified explicitly so the new value counts as changed for later sends.
                AISimulationModeParameter.IsModified = true;
                // Both analog sections are told the simulation mode, because each keeps its own
                // copy.
                AnalogInputSettings.AISimulationMode = value;
                AnalogOutputSettings.AISimulationMode = value;
            }
        }

        public LongParameter AnalogCalMode{get; set;}

        /// <summary>
        /// Fields that hold the live voltage range; the public getters below hand out new
        /// VoltageMeasurement objects built from them.
        /// </summary>
        public VoltageMeasurement _AnalogIOVoltageMin;
        public VoltageMeasurement _AnalogIOVoltageMax;

        public VoltageMeasurement AnalogIOVoltageMin
        {
            get
            {
                return new VoltageMeasurement(_AnalogIOVoltageMin);
            }
        }

        public VoltageMeasurement AnalogIOVoltageMax
        {
            get
            {
                return new VoltageMeasurement(_AnalogIOVoltageMax);
            }
        }

		/// <summary>
		/// Live milliamp range fields, used in place of the voltage fields when the units are MA.
		/// </summary>
		public CurrentMeasurementMilliAmp _AnalogIOCurrentMin;
		public CurrentMeasurementMilliAmp _AnalogIOCurrentMax;

        public CurrentMeasurementMilliAmp AnalogIOCurrentMin
        {
			get { return new CurrentMeasurementMilliAmp(_AnalogIOCurrentMin); }
        }

		public CurrentMeasurementMilliAmp AnalogIOCurrentMax
		{
			get { return new CurrentMeasurementMilliAmp(_AnalogIOCurrentMax); }
		}

        
        /// <summary>
        /// Re-applies the dependent limits with force set, so they are pushed even when the range
        /// value has not changed, and then pins the allowed range of both range fields and the
        /// deadband limits for the current units.
        /// </summary>
        public void SetAnalogIOMinMax()
        {
            switch (AnalogIOUnits)
            {
                case ACSCommAPI.AnalogIOUnits.MA:
                    {
                        // Min is set first; in MA both current range fields may then hold 0 to 20,
                        // and the current deadband may hold 0.02 to 2.0.
                        SetAnalogIOMin(_AnalogIOCurrentMin.Value, true);
                        _AnalogIOCurrentMin.Min = (decimal)0.0;
                        _AnalogIOCurrentMax.Min = _AnalogIOCurrentMin.Min;

                        SetAnalogIOMax(_AnalogIOCurrentMax.Value, true);
                        _AnalogIOCurrentMax.Max = (decimal)20.0;
                        _AnalogIOCurrentMin.Max = _AnalogIOCurrentMax.Max;

                        AnalogInputSettings.DeadbandCurrent.Min = (decimal)0.02;
                        AnalogInputSettings.DeadbandCurrent.Max = (decimal)2.0;
                    }
                    break;

                case ACSCommAPI.AnalogIOUnits.VDC:
                    {
                        // In VDC both voltage range fields may hold 0 to 10, and the voltage
                        // deadband may hold 0.01 to 1.0.
                        SetAnalogIOMin(_AnalogIOVoltageMin.Value, true);
                        _AnalogIOVoltageMin.Min = (decimal)0.0;
                        _AnalogIOVoltageMax.Min = _AnalogIOVoltageMin.Min;

                        SetAnalogIOMax(_AnalogIOVoltageMax.Value, true);
                        _AnalogIOVoltageMax.Max = (decimal)10.0;
                        _AnalogIOVoltageMin.Max = _AnalogIOVoltageMax.Max;

                        AnalogInputSettings.DeadbandVoltage.Min = (decimal)0.01;
                        AnalogInputSettings.DeadbandVoltage.Max = (decimal)1.0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stores a new range minimum for the current units and spreads it as the lower limit of
        /// every related input and output parameter; without force it does nothing when the value
        /// is unchanged.
        /// </summary>
        public void SetAnalogIOMin(decimal value, bool force = false)
        {
            switch (AnalogIOUnits)
            {
                case ACSCommAPI.AnalogIOUnits.MA:
                    if(force || _AnalogIOCurrentMin.Value != value)
                        {
                            _AnalogIOCurrentMin.Value = value;

                            // Measured values may read 10 percent below the range minimum; for
                            // example, a minimum of 4 mA allows measured values down to 3.6 mA.
                            AnalogInputSettings.MeasuredInputCurrentMin.Min = value - (decimal).1 * value;
                            AnalogInputSettings.MeasuredInputCurrentMax.Min = AnalogInputSettings.MeasuredInputCurrentMin.Min;

                            AnalogInputSettings.InputCurrent.Min = value;
                            AnalogInputSettings.InputCurrentSimulated.Min = value;
                            AnalogInputSettings.InputCurrentTestMax.Min = value;
                            AnalogInputSettings.InputCurrentTestMin.Min = value;

                            // The output side gets the same 10 percent margin below the minimum as
                            // the input side.
                            AnalogOutputSettings.MeasuredOutputCurrentMin.Min = value - (decimal).1 * value;
                            AnalogOutputSettings.MeasuredOutputCurrentMax.Min = AnalogOutputSettings.MeasuredOutputCurrentMin.Min;

                            AnalogOutputSettings.OutputCurrent.Min = value;
                            AnalogOutputSettings.OutputCurrentTestMax.Min = value;
                            AnalogOutputSettings.OutputCurrentTestMin.Min = value;
                        }
                    break;

                case ACSCommAPI.AnalogIOUnits.VDC:
                    if(force || _AnalogIOVoltageMin.Value != value)
                        {
                            _AnalogIOVoltageMin.Value = value;

                            // The same 10 percent margin as for current; a minimum of 2 V gives a
                            // measured lower limit of 1.8 V.
                            AnalogInputSettings.MeasuredInputVoltageMin.Min = value - (decimal).1 * value;
                            AnalogInputSettings.MeasuredInputVoltageMax.Min = AnalogInputSettings.MeasuredInputVoltageMin.Min;
                            
                            AnalogInputSettings.InputVoltage.Min = value;
                            AnalogInputSettings.InputVoltageSimulated.Min = value;
                            AnalogInputSettings.InputVoltageTestMax.Min = value;
                            AnalogInputSettings.InputVoltageTestMin.Min = value;

                            // Both output measured voltage parameters end up with the same lower
                            // limit, the 10 percent reduced minimum.
                            AnalogOutputSettings.MeasuredOutputVoltageMax.Min = value - (decimal).1 * value;
                            AnalogOutputSettings.MeasuredOutputVoltageMin.Min = AnalogOutputSettings.MeasuredOutputVoltageMax.Min;

                            AnalogOutputSettings.OutputVoltage.Min = value;
                            AnalogOutputSettings.OutputVoltageTestMax.Min = value;
                            AnalogOutputSettings.OutputVoltageTestMin.Min = value;
                        }
                    break;
            }
        }

        /// <summary>
        /// Mirror of SetAnalogIOMin for the upper end: it stores the range maximum and makes it the
        /// upper limit of every related parameter.
        /// </summary>
        public void SetAnalogIOMax(decimal value, bool force = false)
        {
            switch (AnalogIOUnits)
            {
                case ACSCommAPI.AnalogIOUnits.MA:
                    if (force || _AnalogIOCurrentMax.Value != value)
                    {
                        _AnalogIOCurrentMax.Value = value;

                        // Measured values may read 10 percent above the range maximum; for
                        // example, a maximum of 20 mA allows measured values up to 22 mA.
                        AnalogInputSettings.MeasuredInputCurrentMax.Max = value + (decimal).1 * value;
                        AnalogInputSettings.MeasuredInputCurrentMin.Max = AnalogInputSettings.MeasuredInputCurrentMax.Max;
                       
                        AnalogInputSettings.InputCurrent.Max = value;
                        AnalogInputSettings.InputCurrentSimulated.Max = value;
                        AnalogInputSettings.InputCurrentTestMax.Max = value;
                        AnalogInputSettings.InputCurrentTestMin.Max = value;

                        AnalogOutputSettings.MeasuredOutputCurrentMax.Max = value + (decimal).1 * value;
                        AnalogOutputSettings.MeasuredOutputCurrentMin.Max = AnalogOutputSettings.MeasuredOutputCurrentMax.Max;

                        AnalogOutputSettings.OutputCurrent.Max = value;
                        AnalogOutputSettings.OutputCurrentTestMax.Max = value;
                        AnalogOutputSettings.OutputCurrentTestMin.Max = value;
                    }
                    break;

                case ACSCommAPI.AnalogIOUnits.VDC:
                    if (force || _AnalogIOVoltageMax.Value != value)
                    {
                        _AnalogIOVoltageMax.Value = value;

                        // For volts, a maximum of 10 V allows measured values up to 11 V.
                        AnalogInputSettings.MeasuredInputVoltageMax.Max = value + (decimal).1 * value;
                        AnalogInputSettings.MeasuredInputVoltageMin.Max = AnalogInputSettings.MeasuredInputVoltageMax.Max;
                        
                        AnalogInputSettings.InputVoltage.Max = value;
                        AnalogInputSettings.InputVoltageSimulated.Max = value;
                        AnalogInputSettings.InputVoltageTestMax.Max = value;
                        AnalogInputSettings.InputVoltageTestMin.Max = value;

                        AnalogOutputSettings.MeasuredOutputVoltageMax.Max = value + (decimal).1 * value;
                        AnalogOutputSettings.MeasuredOutputVoltageMin.Max = AnalogOutputSettings.MeasuredOutputVoltageMax.Max;

                        AnalogOutputSettings.OutputVoltage.Max = value;
                        AnalogOutputSettings.OutputVoltageTestMax.Max = value;
                        AnalogOutputSettings.OutputVoltageTestMin.Max = value;
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps a position linearly onto the analog range to produce a simulated input. It does
        /// nothing unless positionMin is below positionMax, which also rules out dividing by zero.
        /// </summary>
        public void DeriveSimulatedInputFromPosition(decimal currentPositionInSystemUnits)
        {
			decimal positionMin = AnalogInputSettings.PositionMin.SystemValue;
			decimal positionMax = AnalogInputSettings.PositionMax.SystemValue;
			if(positionMin < positionMax)
            {
                decimal aiMin, aiMax, inputScaler, newValue;
                switch (AnalogInputSettings.InputUnits)
                {
                    case ACSCommAPI.AnalogIOUnits.VDC:
                        aiMin = AnalogIOVoltageMin.Value;
                        aiMax = AnalogIOVoltageMax.Value;
                        // Worked example: positions 0 to 100 and a 0 to 10 V range give a scaler
                        // of 0.1, so position 50 gives 5 V and position 150 gives 15 V, clamped to
                        // 10 V.
                        inputScaler = (aiMax - aiMin) / (positionMax - positionMin);
                        newValue = (inputScaler * (currentPositionInSystemUnits - positionMin)) + aiMin;
                        // Math.Min clamps only the upper end, so a position below positionMin
                        // yields a value below aiMin.
                        AnalogInputSettings.InputVoltageSimulated.Value = Math.Min(newValue, aiMax);
                        break;

                    case ACSCommAPI.AnalogIOUnits.MA:
                        aiMin = AnalogIOCurrentMin.Value;
                        aiMax = AnalogIOCurrentMax.Value;
                        inputScaler = (aiMax - aiMin) / (positionMax - positionMin);
                        newValue = (inputScaler * (currentPositionInSystemUnits - positionMin)) + aiMin;
                        AnalogInputSettings.InputCurrentSimulated.Value = Math.Min(newValue, aiMax);
                        break;
                }
            }
        }

        /// <summary>
        /// Number of mode setup records each mode needs; any mode not listed here, BlankMSType
        /// included, gets 0.
        /// </summary>
        private static uint NumberOfIndexPositions(ACSCommAPI.ModeSelectType value)
        {
            uint numberOfIndices = 0;
            switch (value)
            {
                case ACSCommAPI.ModeSelectType.VEL_MODE1:
                    numberOfIndices = 0;
                    break;

                case ACSCommAPI.ModeSelectType.STEP_AND_DIR:
                case ACSCommAPI.ModeSelectType.STEP_AND_DIR_TASKED:
                    numberOfIndices = 2;
                    break;

                case ACSCommAPI.ModeSelectType.PTP_MODE5:
                case ACSCommAPI.ModeSelectType.PTP_MODE6:
                    numberOfIndices = 3;
                    break;

                case ACSCommAPI.ModeSelectType.PTP_MODE7:
                    numberOfIndices = 4;
                    break;

                case ACSCommAPI.ModeSelectType.PTP_MODE8:
                    numberOfIndices = 8;
                    break;

                case ACSCommAPI.ModeSelectType.PTP_MODE9:
                case ACSCommAPI.ModeSelectType.PTP_MODE4:
                    numberOfIndices = 16;
                    break;
            }
            return numberOfIndices;
        }

        public IOConfiguration IOConfiguration { get; set; }
        public HomeSettings HomeSettings { get; set; }
        public FaultSettings FaultSettings { get; set; }
        public SafetyAndMotionSettings SafetyAndMotionSettings { get; set; }
        public ModeSetupRecordList ModeSetupRecordList { get; set; }
        public MotionSequencer MotionSequencer { get; set; }
        public AnalogInputSettings AnalogInputSettings { get; set; }
        public AnalogOutputSettings AnalogOutputSettings { get; set; }
        public EthernetSettings EthernetSettings { get; set; }
        public RS485Settings RS485Settings { get; set; }

        public Drive()
            : base()
        {
            //type-determining value
            Name = new StringParameter();
            // The model string starts empty, so the network type stays Unspecified until the model
            // is read from the drive.
            DriveModel = new StringParameter();

            ModeSelectTypeParameter = new LongParameter();//drive side of type-determining value

            //settings, values to send to drive
            IOConfiguration = new IOConfiguration();
            HomeSettings = new HomeSettings();
            FaultSettings = new FaultSettings();
            SafetyAndMotionSettings = new SafetyAndMotionSettings();
            ModeSetupRecordList = new ModeSetupRecordList();
            MotionSequencer = new MotionSequencer();
            EthernetSettings = new EthernetSettings();
			RS485Settings = new RS485Settings();
            
            // Units default to VDC, so the setters and SendSettingsToDrive use the voltage fields
            // until units are read or set.
            AnalogIOUnitsParameter = new LongParameter() { Value = (int)ACSCommAPI.AnalogIOUnits.VDC };

            AISimulationModeParameter = new LongParameter() { Value = (int)ACSCommAPI.AnalogInputSimulationMode.OFF };

            // Default ranges are 0 to 10 V and 0 to 20 mA, with each field's value at its end of
            // the range.
            _AnalogIOVoltageMin = new VoltageMeasurement() { Min = (decimal)0.0, Value = (decimal)0.0, Max = (decimal)10.0 };
            _AnalogIOVoltageMax = new VoltageMeasurement() { Min = (decimal)0.0, Value = (decimal)10.0, Max = (decimal)10.0 };

            _AnalogIOCurrentMin = new CurrentMeasurementMilliAmp() { Min = (decimal)0.0, Value = (decimal)0.0, Max = (decimal)20 };
            _AnalogIOCurrentMax = new CurrentMeasurementMilliAmp() { Min = (decimal)0.0, Value = (decimal)20, Max = (decimal)20 };

            // The analog sections are created after the range fields, and the range setters are
            // not run here, so their limits are not yet derived from the range.
            AnalogInputSettings = new AnalogInputSettings();
            AnalogOutputSettings = new AnalogOutputSettings();

            AnalogCalMode = new LongParameter();
        }

        /// <summary>
        /// Writes all the parameters that were set to the Drives non-volatile memory.
        /// </summary>
        public void WriteParametersToFlash()
        {
			SendDriveCommand(ACSCommLink.ACSCommAPI.Instance.FLSTO);
        }

        /// <summary>
        /// Reads all the parameters from the Drives non-volatile memory to the simulated part values.
        /// </summary>
        public void ReadParametersFromFlash()
        {
			SendDriveCommand(ACSCommLink.ACSCommAPI.Instance.FLRET);
        }

        /// <summary>
        /// Sets all the parameters of the drive to the factory defaults in the non-volatile memory.
        /// </summary>
        public void RestoreFactoryDefaults()
        {
			SendDriveCommand(ACSCommLink.ACSCommAPI.Instance.FLDEFAULT);
        }

        /// <summary>
        /// Sends the setting to the drive associated with the DriveModel
        /// </summary>
        public void SendSettingsToDrive()
        {
			// Nothing is sent unless okToSend allows it and the current link reports a connection;
			// in any other case the call does nothing.
			if(okToSend() && ACSCommLink.ACSLinkManager.Instance.CurrentLink().IsConnected())
			{
				SendDriveValue(ACSCommLink.ACSCommAPI.Instance.DRVNAME, Name);
				if (ACSCommAPI.ModeSelectType.BlankMSType == ModeSelectType)
				{//drive does not accept motSetting 255
					// A copy is sent, so the model keeps BlankMSType while the drive receives
					// VEL_MODE1.
					LongParameter forced0 = new LongParameter(ModeSelectTypeParameter);
					forced0.Value = (int)ACSCommAPI.ModeSelectType.VEL_MODE1;
					SendDriveValue(ACSCommLink.ACSCommAPI.Instance.MODSEL, forced0);
				}
				else
				{
					SendDriveValue(ACSCommLink.ACSCommAPI.Instance.MODSEL, ModeSelectTypeParameter);
				}
				IOConfiguration.SendSettingsToDrive();
				HomeSettings.SendSettingsToDrive();
				FaultSettings.SendSettingsToDrive();
				SafetyAndMotionSettings.SendSettingsToDrive();
				ModeSetupRecordList.SendSettingsToDrive();

				// Units are sent before the range values, and the range fields picked below follow
				// the same units.
				SendDriveValue(ACSCommLink.ACSCommAPI.Instance.AIOUNITS, AnalogIOUnitsParameter);

                switch (AnalogIOUnits)
                {
                    case ACSCommAPI.AnalogIOUnits.VDC:
                        SendDriveValue(ACSCommLink.ACSCommAPI.Instance.AIMIN, _AnalogIOVoltageMin);
                        SendDriveValue(ACSCommLink.ACSCommAPI.Instance.AIMAX, _AnalogIOVoltageMax);
                        break;

                    case ACSCommAPI.AnalogIOUnits.MA:
                        SendDriveValue(ACSCommLink.ACSCommAPI.Instance.AIMIN, _AnalogIOCurrentMin);
                        SendDriveValue(ACSCommLink.ACSCommAPI.Instance.AIMAX, _AnalogIOCurrentMax);
                        break;
                }

				SendDriveValue(ACSCommLink.ACSCommAPI.Instance.AISIM, AISimulationModeParameter);
				AnalogInputSettings.SendSettingsToDrive();
				AnalogOutputSettings.SendSettingsToDrive();

				SendDriveValue(ACSCommLink.ACSCommAPI.Instance.ACALMODE, AnalogCalMode);

				// Only the network section that matches the drive's type is sent; an Unspecified
				// type sends neither.
				switch (currentACSNetworkType())
				{
					case ACSNetworkType.EthernetIP:
					case ACSNetworkType.ModbusTCP:
						EthernetSettings.SendSettingsToDrive();
						break;
					case ACSNetworkType.ModbusRTU:
						RS485Settings.SendSettingsToDrive();
						break;
					default: break;
				}
			}
		}

		public void ReadDriveModelFromDrive()
		{
			// Reads the model string that refreshACSNetworkType and currentACSNetworkType depend
			// on.
			ReadDriveValue(DriveModel, ACSCommLink.ACSCommAPI.Instance.DRVPART);
		}

		/// <summary>
		/// Reads the values from the drive for the DriveModel.
		/// </summary>
		public void ReadSettingsFromDrive()
		{
            ReadDriveValue(Name, ACSCommLink.ACSCommAPI.Instance.DRVNAME);
            ReadDriveModelFromDrive();

            // When drive IO is simulated, the type set by forceACSNetworkType is kept rather than
            // replaced by a query.
            if (!isDriveIOSimulated)
            {
                forceQueryACSNetworkType();
            }

			ReadDriveValue(ModeSelectTypeParameter, ACSCommLink.ACSCommAPI.Instance.MODSEL);
            // Reading fills the parameter directly, which skips the setter, so assigning the
            // property to itself re-runs it to update the IO configuration and the record count.
            ModeSelectType = ModeSelectType;//auto resync dynamic

			UpdateHWStatus();
			IOConfiguration.ReadSettingsFromDrive();

			//dynamic
			if (ModeSelectType == ACSCommAPI.ModeSelectType.VEL_MODE1
				&& IOConfiguration.DigIn1 == ACSCommAPI.DigitalInputOneConfiguration.ENABLE)
			{
				// VEL_MODE1 with digital input 1 enabled is shown as BlankMSType in the model;
				// SendSettingsToDrive turns that back into VEL_MODE1.
				ModeSelectType = ACSCommAPI.ModeSelectType.BlankMSType;
			}

			HomeSettings.ReadSettingsFromDrive();
            FaultSettings.ReadSettingsFromDrive();
            SafetyAndMotionSettings.ReadSettingsFromDrive();
            
            ModeSetupRecordList.ReadSettingsFromDrive();

			// Units must be read before the range calls below, because SetAnalogIOMin and
			// SetAnalogIOMax pick current or voltage fields by AnalogIOUnits.
			ReadDriveValue(AnalogIOUnitsParameter, ACSCommLink.ACSCommAPI.Instance.AIOUNITS);

			// The range values are fetched directly and applied without force, so the dependent
			// limits change only when the value differs from the model.
			SetAnalogIOMin(ACSCommLink.ACSCommAPI.Instance.AIMIN.Get().ResponseValueDecimal());
			SetAnalogIOMax(ACSCommLink.ACSCommAPI.Instance.AIMAX.Get().ResponseValueDecimal());

			// Each analog section is given the units just read before its own read runs.
			AnalogInputSettings.InputUnits = AnalogIOUnits;
			AnalogInputSettings.ReadSettingsFromDrive();
			AnalogOutputSettings.OutputUnits = AnalogIOUnits;
			AnalogOutputSettings.ReadSettingsFromDrive();

			ReadDriveValue(AISimulationModeParameter, ACSCommLink.ACSCommAPI.Instance.AISIM);
			// Reading into the parameter bypasses the AISimulationMode setter, so the output
			// section is updated here by hand.
			AnalogOutputSettings.AISimulationMode = AISimulationMode;//force update dynamic

			ReadDriveValue(AnalogCalMode, ACSCommLink.ACSCommAPI.Instance.ACALMODE);

			// As when sending, only the section matching the network type is read.
			switch (currentACSNetworkType())
			{
				case ACSNetworkType.EthernetIP:
				case ACSNetworkType.ModbusTCP:
					EthernetSettings.ReadSettingsFromDrive();
					break;
				case ACSNetworkType.ModbusRTU:
					RS485Settings.ReadSettingsFromDrive();
					break;
				default: break;
			}
		}

		/// <summary>
		/// allow explicit networked or not
		/// </summary>
		public bool driveSupportsNetworkControl()
		{
			// True for any of the three known network types; Unspecified gives false.
			bool retVal = false;
			switch (currentACSNetworkType())
			{
				case ACSNetworkType.ModbusRTU:
				case ACSNetworkType.EthernetIP:
				case ACSNetworkType.ModbusTCP:
					retVal = true;
					break;
				default: break;
			}
			return retVal;
		}

		public bool driveSupportsEthernet()
		{
			// True only for the two Ethernet-based types; ModbusRTU and Unspecified give false.
			bool retVal = false;
			switch (currentACSNetworkType())
			{
				case ACSNetworkType.EthernetIP:
				case ACSNetworkType.ModbusTCP:
					retVal = true;
					break;
				default: break;
			}
			return retVal;
		}
    }
}
