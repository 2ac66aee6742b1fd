/*
 * Holds the drive's analog-input configuration and moves it between this model and the connected
 * drive. Each setting is a measurement object with its own Min/Max bounds and IsModified flag.
 * SendSettingsToDrive and ReadSettingsFromDrive pair those objects with ACSCommAPI command
 * descriptors through the inherited SendDriveValue and ReadDriveValue. InputUnits decides whether
 * the voltage or the current set of fields is sent. The two calibration methods send one measured
 * reference point and then read back the matching test value, while the static AIHWStatus flags
 * answer the availability and calibration queries for every instance.
 */
using System.Xml.Serialization;
using ACSCommLink;
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    public class AnalogInputSettings : DriveIO
    {
        /// <summary>
        /// Static, so one hardware status is shared by every instance; XmlSerializer skips static
        /// members, so it is not saved with the settings.
        /// </summary>
        public static ACSCommAPI.HWSTATType AIHWStatus { get; set; }
        /// <summary>
        /// Backing objects for the live readings, kept private and reused so each read updates the
        /// same object the getters return.
        /// </summary>
        private VoltageMeasurement InputVoltageParameter;
        private CurrentMeasurementMilliAmp InputCurrentParameter;

        public bool  isAvailable()
        {
            return AIHWStatus.HasFlag(ACSCommAPI.HWSTATType.AnalogInputAvailable);
        }
        public bool isCalibrated()
        {
            return AIHWStatus.HasFlag(ACSCommAPI.HWSTATType.AnalogInputCalibrated);
        }

        // maps to $UNIT
        public ACSCommAPI.AnalogIOUnits InputUnits { get; set; }

        /// <summary>
        /// XmlIgnore here and on the live and simulated values below keeps them out of serialized
        /// settings, so only configuration and calibration values are written.
        /// </summary>
        [XmlIgnore]
        public ACSCommAPI.AnalogInputSimulationMode AISimulationMode { get; set; }

        //// maps to ?ADC
        [XmlIgnore]
        public VoltageMeasurement InputVoltage
        {
            // Every read does a round trip when a link is connected: it sends the query, stores
            // the decimal reply, clears IsModified so the reading is not treated as an edit, and
            // logs only when the value differs from the previous reading. With no connection it
            // returns the last stored reading.
            get
            {
                if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                {
                    var initialValue = InputVoltageParameter.Value;
                    var response = ACSLinkManager.Instance.CurrentLink().SendString("?" + ACSCommAPI.Instance.ADC.Name, false);
                    InputVoltageParameter.Value = response.ResponseValueDecimal();
                    InputVoltageParameter.IsModified = false;
                    if (initialValue != InputVoltageParameter.Value)
                    {
                        ACSLinkManager.Instance.CurrentLink().LogLine("?" + ACSCommAPI.Instance.ADC.Name + ",==>," + InputVoltageParameter.Value + ";,OK");
                    }
                }
                return InputVoltageParameter;
            }
        }
        [XmlIgnore]
        public VoltageMeasurement InputVoltageSimulated { get; set; }

        [XmlIgnore]
        public CurrentMeasurementMilliAmp InputCurrent
        {
            // Queries the same ADC command as InputVoltage but through ReadDriveValue, so both
            // live getters read one drive value and differ only in the measurement type holding
            // it.
            get
            {
                if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                {
                    this.ReadDriveValue(InputCurrentParameter, ACSCommAPI.Instance.ADC);
                }
                return InputCurrentParameter;
            }
        }

        [XmlIgnore]
        public CurrentMeasurementMilliAmp InputCurrentSimulated { get; set; }

        public VoltageMeasurement InputVoltageTestMin { get; set; }
        public VoltageMeasurement InputVoltageTestMax { get; set; }
        public VoltageMeasurement DeadbandVoltage { get; set; }

        public CurrentMeasurementMilliAmp InputCurrentTestMin { get; set; }
        public CurrentMeasurementMilliAmp InputCurrentTestMax { get; set; }
        public CurrentMeasurementMilliAmp DeadbandCurrent { get; set; }

        public UserDistanceMeasurement PositionMin { get; set; }
        public UserDistanceMeasurement PositionMax { get; set; }

        public UserVelocityMeasurement Velocity { get; set; }

        public UserAccelerationMeasurement Accel { get; set; }
        public UserAccelerationMeasurement Decel { get; set; }

        public PercentMeasurement Force { get; set; }
        public UserVelocityMeasurement VelocityMin { get; set; }
        public UserVelocityMeasurement VelocityMax { get; set; }

        public VoltageMeasurement MeasuredInputVoltageMin { get; set; }
        public VoltageMeasurement MeasuredInputVoltageMax { get; set; }

        public CurrentMeasurementMilliAmp MeasuredInputCurrentMin { get; set; }
        public CurrentMeasurementMilliAmp MeasuredInputCurrentMax { get; set; }

        public LongParameter AnalogPositionUpdateRate { get; set; }
        public LongParameter AnalogInputFilter { get; set; }

        /// <summary>
        /// Defaults give a 0–10 V and 4–20 mA input span. The measured calibration points (2 V/8 V,
        /// 4 mA/16 mA) get wider bounds of -1 to 11 V and 2 to 22 mA, so a reference slightly
        /// outside the nominal span can still be entered. Deadbands default to 0.05 V within
        /// 0.01–1.0 V and 0.1 mA within 0.02–2.0 mA.
        /// </summary>
        public AnalogInputSettings()
        {
            this.InputUnits = ACSCommAPI.AnalogIOUnits.Voltage;
            this.InputVoltageParameter = new VoltageMeasurement { Min = 0.0M, Max = 10.0M };
            this.InputVoltageSimulated = new VoltageMeasurement { Min = 0.0M, Max = 10.0M };
            this.InputVoltageTestMin = new VoltageMeasurement { Min = 0.0M, Max = 10.0M };
            this.InputVoltageTestMax = new VoltageMeasurement { Min = 0.0M, Max = 10.0M };
            this.MeasuredInputVoltageMin = new VoltageMeasurement { Min = -1.0M, Max = 11.0M, Value = 2.0M };
            this.MeasuredInputVoltageMax = new VoltageMeasurement { Min = -1.0M, Max = 11.0M, Value = 8.0M };
            this.AnalogPositionUpdateRate = new LongParameter { };
            this.AnalogInputFilter = new LongParameter { };
            this.DeadbandVoltage = new VoltageMeasurement { Min = 0.01M, Max = 1.0M, Value = 0.05M };

            this.InputCurrentParameter = new CurrentMeasurementMilliAmp { Min = 4.0M, Max = 20.0M };
            this.InputCurrentSimulated = new CurrentMeasurementMilliAmp { Min = 4.0M, Max = 20.0M };
            this.InputCurrentTestMin = new CurrentMeasurementMilliAmp { Min = 4.0M, Max = 20.0M };
            this.InputCurrentTestMax = new CurrentMeasurementMilliAmp { Min = 4.0M, Max = 20.0M };
            this.MeasuredInputCurrentMin = new CurrentMeasurementMilliAmp { Min = 2.0M, Max = 22.0M, Value = 4.0M };
            this.MeasuredInputCurrentMax = new CurrentMeasurementMilliAmp { Min = 2.0M, Max = 22.0M, Value = 16.0M };
            this.DeadbandCurrent = new CurrentMeasurementMilliAmp { Min = 0.02M, Max = 2.0M, Value = 0.1M };

            this.Velocity = new UserVelocityMeasurement();
            this.Accel = new UserAccelerationMeasurement();
            this.Decel = new UserAccelerationMeasurement();
            // Force starts at 100 percent; the motion parameters keep whatever defaults their
            // types give.
            this.Force = new PercentMeasurement { Value = 100.0M };

            this.PositionMin = new UserDistanceMeasurement();
            this.PositionMax = new UserDistanceMeasurement();
            this.VelocityMin = new UserVelocityMeasurement();
            this.VelocityMax = new UserVelocityMeasurement();
        }


        /// <summary>
        /// Sets the flag on all 24 parameter objects the constructor creates, both voltage and
        /// current sets regardless of InputUnits, so one call marks the whole model clean or dirty.
        /// </summary>
        public void SetIsModified(bool IsModified)
        {
            this.AnalogPositionUpdateRate.IsModified = IsModified;
            this.AnalogInputFilter.IsModified = IsModified;
            this.Velocity.IsModified = IsModified;
            this.Accel.IsModified = IsModified;
            this.Decel.IsModified = IsModified;
            this.Force.IsModified = IsModified;

            this.InputCurrentParameter.IsModified = IsModified;
            this.InputCurrentTestMin.IsModified = IsModified;
            this.InputCurrentTestMax.IsModified = IsModified;
            this.InputCurrentSimulated.IsModified = IsModified;
            this.MeasuredInputCurrentMin.IsModified = IsModified;
            this.MeasuredInputCurrentMax.IsModified = IsModified;
            this.DeadbandCurrent.IsModified = IsModified;

            this.InputVoltageParameter.IsModified = IsModified;
            this.InputVoltageTestMin.IsModified = IsModified;
            this.InputVoltageTestMax.IsModified = IsModified;
            this.InputVoltageSimulated.IsModified = IsModified;
            this.MeasuredInputVoltageMin.IsModified = IsModified;
            this.MeasuredInputVoltageMax.IsModified = IsModified;
            this.DeadbandVoltage.IsModified = IsModified;

            this.PositionMax.IsModified = IsModified;
            this.PositionMin.IsModified = IsModified;
            this.VelocityMax.IsModified = IsModified;
            this.VelocityMin.IsModified = IsModified;
        }

        public void SendSettingsToDrive()
        {
            // Nothing is sent unless the inherited okToSend check passes and a link is connected;
            // otherwise the method returns without error.
            if (okToSend() && ACSLinkManager.Instance.CurrentLink().IsConnected())
            {
                // Only the set matching InputUnits is sent: its deadband always, its simulated
                // input only when SimulateSelect is active. Unit values other than Voltage and
                // Current send neither.
                switch (this.InputUnits)
                {
                    case ACSCommAPI.AnalogIOUnits.Voltage:
                        this.SendDriveValue(ACSCommAPI.Instance.ADB, this.DeadbandVoltage);

                        if (this.AISimulationMode == ACSCommAPI.AnalogInputSimulationMode.SimulateSelect)
                        {
                            // In the voltage case a failing simulated-value send is replaced by a
                            // general Exception carrying a warning message, discarding the
                            // original; the current case lets the send's own exception propagate.
                            try
                            {
                                this.SendDriveValue(ACSCommAPI.Instance.SADC, this.InputVoltageSimulated);
                            }
                            catch
                            {
                                throw new System.Exception("Warning: You must be in Analog Mode to use this option");
                            }
                        }
                        break;
                    case ACSCommAPI.AnalogIOUnits.Current:
                        this.SendDriveValue(ACSCommAPI.Instance.ADB, this.DeadbandCurrent);
                        if (this.AISimulationMode == ACSCommAPI.AnalogInputSimulationMode.SimulateSelect)
                            this.SendDriveValue(ACSCommAPI.Instance.SADC, this.InputCurrentSimulated);
                        break;
                }

                // The same AIPARML/AIPARMH pair carries either position or velocity limits, chosen
                // by the drive model's AnalogInputParameterType: 0 sends PositionMin/Max, 1 sends
                // VelocityMin/Max, any other value sends neither.
                if (DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value == 0)
                {
                    this.SendDriveValue(ACSCommAPI.Instance.AIPARML, this.PositionMin);
                    this.SendDriveValue(ACSCommAPI.Instance.AIPARMH, this.PositionMax);
                }
                else if (DriveActuatorMotorAssembly.Instance.Drive.AnalogInputParameterType.Value == 1)
                {
                    this.SendDriveValue(ACSCommAPI.Instance.AIPARML, this.VelocityMin);
                    this.SendDriveValue(ACSCommAPI.Instance.AIPARMH, this.VelocityMax);
                }
                // These motion, force, rate and filter values go out for either unit type.
                this.SendDriveValue(ACSCommAPI.Instance.ANVEL, this.Velocity);
                this.SendDriveValue(ACSCommAPI.Instance.ANACC, this.Accel);
                this.SendDriveValue(ACSCommAPI.Instance.ANDEC, this.Decel);
                this.SendDriveValue(ACSCommAPI.Instance.ANFORCE, this.Force);

                this.SendDriveValue(ACSCommAPI.Instance.APRATE, this.AnalogPositionUpdateRate);
                this.SendDriveValue(ACSCommAPI.Instance.ANFLTR, this.AnalogInputFilter);
            }
        }

        // caller must set the MeasuredInputVoltageMin first only this is sent. 
        // after sending this command read the resulting TestMin from the drive
        public void SendLowCalibration()
        {
            // Example: in voltage mode with the default 2.0 V reference, 2.0 is sent under AICALL
            // and InputVoltageTestMin then receives the AITESTL reply. Unlike SendSettingsToDrive
            // it makes no connection or okToSend check, and unit values other than Voltage and
            // Current do nothing.
            switch (this.InputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    this.SendDriveValue(ACSCommAPI.Instance.AICALL, this.MeasuredInputVoltageMin);
                    this.ReadDriveValue(this.InputVoltageTestMin, ACSCommAPI.Instance.AITESTL);
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    this.SendDriveValue(ACSCommAPI.Instance.AICALL, this.MeasuredInputCurrentMin);
                    this.ReadDriveValue(this.InputCurrentTestMin, ACSCommAPI.Instance.AITESTL);
                    break;
            }
        }

        // caller must set the MeasuredInputVoltageMax first only this is sent. 
        // after sending this command read the resulting TestMAX from the drive
        public void SendHighCalibration()
        {
            // Mirror of SendLowCalibration using AICALH and AITESTH; with voltage defaults 8.0 V
            // is sent and InputVoltageTestMax is refreshed.
            switch (this.InputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    this.SendDriveValue(ACSCommAPI.Instance.AICALH, this.MeasuredInputVoltageMax);
                    this.ReadDriveValue(this.InputVoltageTestMax, ACSCommAPI.Instance.AITESTH);
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    this.SendDriveValue(ACSCommAPI.Instance.AICALH, this.MeasuredInputCurrentMax);
                    this.ReadDriveValue(this.InputCurrentTestMax, ACSCommAPI.Instance.AITESTH);
                    break;
            }

        }

        public void RestoreCalibration()
        {
            var currentAnalogInputStatus = ACSCommAPI.Instance.CurrentHWSTAT();
            // Writes both stored calibration pairs for the active unit, low then high, each
            // reference point followed by its test value, so saved calibration reaches the drive
            // without new measurements.
            switch (this.InputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    this.SendDriveValue(ACSCommAPI.Instance.AICALL, this.MeasuredInputVoltageMin);
                    this.SendDriveValue(ACSCommAPI.Instance.AITESTL, this.InputVoltageTestMin);
                    this.SendDriveValue(ACSCommAPI.Instance.AICALH, this.MeasuredInputVoltageMax);
                    this.SendDriveValue(ACSCommAPI.Instance.AITESTH, this.InputVoltageTestMax);
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    this.SendDriveValue(ACSCommAPI.Instance.AICALL, this.MeasuredInputCurrentMin);
                    this.SendDriveValue(ACSCommAPI.Instance.AITESTL, this.InputCurrentTestMin);
                    this.SendDriveValue(ACSCommAPI.Instance.AICALH, this.MeasuredInputCurrentMax);
                    this.SendDriveValue(ACSCommAPI.Instance.AITESTH, this.InputCurrentTestMax);
                    break;
            }
            currentAnalogInputStatus = ACSCommAPI.Instance.CurrentHWSTAT();
                  
        }

        public void ReadSettingsFromDrive()
        {
            if(!ACSLinkManager.Instance.CurrentLink().IsConnected())
            {
                return;
            }

            // Voltage and current fields share the ADB, AICALL and AICALH commands and both are
            // read regardless of InputUnits, so afterwards each pair holds the same drive value in
            // two measurement types.
            this.ReadDriveValue(DeadbandVoltage, ACSCommAPI.Instance.ADB);
            this.ReadDriveValue(MeasuredInputVoltageMin, ACSCommAPI.Instance.AICALL);
            this.ReadDriveValue(MeasuredInputVoltageMax, ACSCommAPI.Instance.AICALH);

            this.ReadDriveValue(DeadbandCurrent, ACSCommAPI.Instance.ADB);
            this.ReadDriveValue(MeasuredInputCurrentMin, ACSCommAPI.Instance.AICALL);
            this.ReadDriveValue(MeasuredInputCurrentMax, ACSCommAPI.Instance.AICALH);

            // type starts at 0 so drives without analog velocity mode support skip the AIPARMT
            // query and read position limits. With support, a reply of 1 reads velocity limits, 0
            // reads position limits, and any other value reads neither.
            var type = new LongParameter {Value = 0};

            if (DriveRuleSet.Instance.AnalogVelocityModeSupport == DriveRuleSet.Support.Supported)
            {
                this.ReadDriveValue(type, ACSCommAPI.Instance.AIPARMT);

                if (type.Value == 1)
                {
                    this.ReadDriveValue(VelocityMin, ACSCommAPI.Instance.AIPARML);
                    this.ReadDriveValue(VelocityMax, ACSCommAPI.Instance.AIPARMH);
                }
            }
            if (type.Value == 0)
            {
                this.ReadDriveValue(PositionMin, ACSCommAPI.Instance.AIPARML);
                this.ReadDriveValue(PositionMax, ACSCommAPI.Instance.AIPARMH);
            }

            this.ReadDriveValue(Velocity, ACSCommAPI.Instance.ANVEL);
            this.ReadDriveValue(Accel, ACSCommAPI.Instance.ANACC);
            this.ReadDriveValue(Decel, ACSCommAPI.Instance.ANDEC);
            this.ReadDriveValue(Force, ACSCommAPI.Instance.ANFORCE);
            // Refreshes the latched test values as part of a full read; called on its own it makes
            // no connection check.
            this.ReadLatchedCalibrationInputs();

            this.ReadDriveValue(AnalogPositionUpdateRate, ACSCommAPI.Instance.APRATE);
            this.ReadDriveValue(AnalogInputFilter, ACSCommAPI.Instance.ANFLTR);
        }

        public void ReadLatchedCalibrationInputs()
        {
            // As with the calibration points, voltage and current test values come from the same
            // AITESTL/AITESTH commands, so each pair ends with one drive value.
            this.ReadDriveValue(InputVoltageTestMin, ACSCommAPI.Instance.AITESTL);
            this.ReadDriveValue(InputVoltageTestMax, ACSCommAPI.Instance.AITESTH);
            this.ReadDriveValue(InputCurrentTestMin, ACSCommAPI.Instance.AITESTL);
            this.ReadDriveValue(InputCurrentTestMax, ACSCommAPI.Instance.AITESTH);
        }
    }
}
