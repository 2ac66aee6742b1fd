/*
 * Holds the analog-input settings of a drive and moves them between this object and the drive,
 * using the DriveIO helpers SendDriveValue and ReadDriveValue with ACSCommAPI parameters.
 * InputUnits chooses which set of values is sent: the voltage set or the current set for the
 * deadband, the simulated input and the calibration points. Calibration uses two points.
 * SendLowCalibration and SendHighCalibration each send a measured input value and then read back
 * the matching test value, and RestoreCalibration writes both pairs back. The settings read and
 * send steps run only while the current link is connected; the calibration methods and
 * ReadLatchedCalibrationInputs make no such check. AIHWStatus is static, so every instance tests
 * the same flags.
 */
using static ACSCommLink.ACSCommAPI;
using Fenlenex.Units;
using System.Xml.Serialization;
using ACSCommLink;

namespace Fenlenex.Model1
{
    public class AnalogInputSettings : DriveIO
    {
        /// <summary>
        /// Backing value for InputVoltage. Its range is fixed at 0 to 10, and its value is
        /// refreshed from ADC whenever the getter runs while connected.
        /// </summary>
        private VoltageMeasurement InputVoltageParameter;
        private CurrentMeasurementMilliAmp InputCurrentParameter;
        /// <summary>
        /// Static and not set in this class; isAvailable and isCalibrated only read it.
        /// </summary>
        static public HWSTATType AIHWStatus { get; set; }

        public bool isAvailable()
        {
            // HasFlag is true only when every bit of Available is set in AIHWStatus.
            return AIHWStatus.HasFlag(HWSTATType.Available);
        }
        public bool isCalibrated()
        {
            return AIHWStatus.HasFlag(HWSTATType.Calibrated);
        }
        public AnalogIOUnits InputUnits { get; set; }
        /// <summary>
        /// Runtime-only values carry XmlIgnore, so they are not saved with the settings.
        /// </summary>
        [XmlIgnore]
        public AnalogInputSimulationMode AISimulationMode { get; set; }

        [XmlIgnore]
        public VoltageMeasurement InputVoltage
        {
            // Every access reads the drive while connected. Otherwise it returns whatever was read
            // last, or the constructor default.
            get
            {
                if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                {
                    // The voltage and current getters read the same ADC parameter into different
                    // measurement types.
                    ReadDriveValue(InputVoltageParameter, ACSCommAPI.Instance.ADC);
                }
                return InputVoltageParameter;
            }
        }

        [XmlIgnore]
        public VoltageMeasurement InputVoltageSimulated { get; set; }
        [XmlIgnore]
        public CurrentMeasurementMilliAmp InputCurrent
        {
            get
            {
                if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                {
                    // Same ADC read as InputVoltage, stored into the milliamp measurement.
                    ReadDriveValue(InputCurrentParameter, ACSCommAPI.Instance.ADC);
                }
                return InputCurrentParameter;
            }
        }

        [XmlIgnore]
        public CurrentMeasurementMilliAmp InputCurrentSimulated { get; set; }
        /// <summary>
        /// The test min and max values are filled by reads of AITESTL and AITESTH. They are not
        /// ignored, so they are saved and can be written back by RestoreCalibration.
        /// </summary>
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
        /// <summary>
        /// Calibration points sent to AICALL and AICALH. Their defaults are 2 V and 8 V within a
        /// range of -10 to 10 V.
        /// </summary>
        public VoltageMeasurement MeasuredInputVoltageMin { get; set; }
        public VoltageMeasurement MeasuredInputVoltageMax { get; set; }
        /// <summary>
        /// Defaults are 4 mA and 16 mA within a range of -2 to 22 mA.
        /// </summary>
        public CurrentMeasurementMilliAmp MeasuredInputCurrentMin { get; set; }
        public CurrentMeasurementMilliAmp MeasuredInputCurrentMax { get; set; }
        public LongParameter AnalogPositionUpdateRate { get; set; }
        public LongParameter AnalogInputFilter { get; set; }





        public AnalogInputSettings()
        {
            InputUnits = AnalogIOUnits.Volts;
            InputVoltageParameter = new VoltageMeasurement() { Min = 0.0M, Max = 10.0M };
            InputVoltageSimulated = new VoltageMeasurement() { Min = 0.0M, Max = 10.0M };
            InputVoltageTestMin = new VoltageMeasurement() { Min = 0.0M, Max = 10.0M };
            InputVoltageTestMax = new VoltageMeasurement() { Min = 0.0M, Max = 10.0M };
            MeasuredInputVoltageMin = new VoltageMeasurement() { Min = -10.0M, Max = 10.0M, Value = 2.0M };
            MeasuredInputVoltageMax = new VoltageMeasurement() { Min = -10.0M, Max = 10.0M, Value = 8.0M };
            AnalogPositionUpdateRate = new LongParameter();
            AnalogInputFilter = new LongParameter();

            // Default deadband is 0.05 V, allowed from 0.01 to 1 V. DeadbandCurrent below defaults
            // to 0.1 mA in a range of 0.002 to 2 mA.
            DeadbandVoltage = new VoltageMeasurement() { Min = 0.01M, Max = 1.0M, Value = 0.05M };


            InputCurrentParameter = new CurrentMeasurementMilliAmp() { Min = 0.0M, Max = 20.0M };
            InputCurrentSimulated = new CurrentMeasurementMilliAmp() { Min = 0.0M, Max = 20.0M };
            InputCurrentTestMin = new CurrentMeasurementMilliAmp() { Min = 0.0M, Max = 20.0M };
            InputCurrentTestMax = new CurrentMeasurementMilliAmp() { Min = 0.0M, Max = 20.0M };
            MeasuredInputCurrentMin = new CurrentMeasurementMilliAmp() { Min = -2.0M, Max = 22.0M, Value = 4.0M };
            MeasuredInputCurrentMax = new CurrentMeasurementMilliAmp() { Min = -2.0M, Max = 22.0M, Value = 16.0M };

            DeadbandCurrent = new CurrentMeasurementMilliAmp() { Min = 0.002M, Max = 2.0M, Value = 0.1M };

            Velocity = new UserVelocityMeasurement();
            Accel = new UserAccelerationMeasurement();
            Decel = new UserAccelerationMeasurement();
            // Force defaults to 100 percent. The motion values start from their types' default
            // constructors.
            Force = new PercentMeasurement() { Value = 100 };
            PositionMin = new UserDistanceMeasurement();
            PositionMax = new UserDistanceMeasurement();
        }


        /// <summary>
        /// Sends only when okToSend passes and the link is connected. The deadband and simulated
        /// input follow InputUnits, while the remaining parameters are always sent.
        /// </summary>
        public void SendSettingsToDrive()
        {
            if (okToSend())
            {
                if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                {
                    // For any InputUnits value other than Volts or Current, neither deadband is
                    // sent.
                    switch (InputUnits)
                    {
                        case AnalogIOUnits.Volts:
                            SendDriveValue(ACSCommAPI.Instance.ADB, DeadbandVoltage);
                            // The simulated input goes to SADC only in SEN mode.
                            if (AISimulationMode == AnalogInputSimulationMode.SEN)
                            {
                                SendDriveValue(ACSCommAPI.Instance.SADC, InputVoltageSimulated);
                            }
                            break;
                        case AnalogIOUnits.Current:
                            SendDriveValue(ACSCommAPI.Instance.ADB, DeadbandCurrent);
                            if (AISimulationMode == AnalogInputSimulationMode.SEN)
                            {
                                SendDriveValue(ACSCommAPI.Instance.SADC, InputCurrentSimulated);
                            }
                            break;
                    }
                    // These motion and filter parameters are sent whatever InputUnits is.
                    SendDriveValue(ACSCommAPI.Instance.AIPARML, PositionMin);
                    SendDriveValue(ACSCommAPI.Instance.AIPARMH, PositionMax);
                    SendDriveValue(ACSCommAPI.Instance.ANVEL, Velocity);
                    SendDriveValue(ACSCommAPI.Instance.ANACC, Accel);
                    SendDriveValue(ACSCommAPI.Instance.ANDEC, Decel);
                    SendDriveValue(ACSCommAPI.Instance.ANFORCE, Force);
                    SendDriveValue(ACSCommAPI.Instance.APRATE, AnalogPositionUpdateRate);
                    SendDriveValue(ACSCommAPI.Instance.ANFLTR, AnalogInputFilter);
                }
            }
        }

        /// <summary>
        /// The order matters: the measured minimum is written to AICALL first, then AITESTL is read
        /// into the matching test minimum.
        /// </summary>
        public void SendLowCalibration()
        {
            switch (InputUnits)
            {
                case AnalogIOUnits.Volts:
                    SendDriveValue(ACSCommAPI.Instance.AICALL, MeasuredInputVoltageMin);
                    ReadDriveValue(InputVoltageTestMin, ACSCommAPI.Instance.AITESTL);
                    break;
                case AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AICALL, MeasuredInputCurrentMin);
                    ReadDriveValue(InputCurrentTestMin, ACSCommAPI.Instance.AITESTL);
                    break;
            }
        }

        /// <summary>
        /// Same pattern as the low point, using AICALH and AITESTH.
        /// </summary>
        public void SendHighCalibration()
        {
            switch (InputUnits)
            {
                case AnalogIOUnits.Volts:
                    SendDriveValue(ACSCommAPI.Instance.AICALH, MeasuredInputVoltageMax);
                    ReadDriveValue(InputVoltageTestMax, ACSCommAPI.Instance.AITESTH);
                    break;
                case AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AICALH, MeasuredInputCurrentMax);
                    ReadDriveValue(InputCurrentTestMax, ACSCommAPI.Instance.AITESTH);
                    break;
            }
        }

        /// <summary>
        /// Writes both calibration points and both test values of the chosen units back to the
        /// drive, for example after loading saved settings.
        /// </summary>
        public void RestoreCalibration()
        {
            // CurrentHWSTAT is called before and after the writes; its return value is not used
            // here.
            ACSCommAPI.Instance.CurrentHWSTAT();
            switch (InputUnits)
            {
                case AnalogIOUnits.Volts:
                    SendDriveValue(ACSCommAPI.Instance.AICALL, MeasuredInputVoltageMin);
                    SendDriveValue(ACSCommAPI.Instance.AITESTL, InputVoltageTestMin);
                    SendDriveValue(ACSCommAPI.Instance.AICALH, MeasuredInputVoltageMax);
                    SendDriveValue(ACSCommAPI.Instance.AITESTH, InputVoltageTestMax);
                    break;
                case AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AICALL, MeasuredInputCurrentMin);
                    SendDriveValue(ACSCommAPI.Instance.AITESTL, InputCurrentTestMin);
                    SendDriveValue(ACSCommAPI.Instance.AICALH, MeasuredInputCurrentMax);
                    SendDriveValue(ACSCommAPI.Instance.AITESTH, InputCurrentTestMax);
                    break;
            }
            ACSCommAPI.Instance.CurrentHWSTAT();
        }

        /// <summary>
        /// Both the voltage and the current copies are read from the same drive parameters (ADB,
        /// AICALL, AICALH). After this call both copies hold the drive's values, whatever
        /// InputUnits is.
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            if (ACSLinkManager.Instance.CurrentLink().IsConnected())
            {
                ReadDriveValue(DeadbandVoltage, ACSCommAPI.Instance.ADB);
                ReadDriveValue(MeasuredInputVoltageMin, ACSCommAPI.Instance.AICALL);
                ReadDriveValue(MeasuredInputVoltageMax, ACSCommAPI.Instance.AICALH);

                ReadDriveValue(DeadbandCurrent, ACSCommAPI.Instance.ADB);
                ReadDriveValue(MeasuredInputCurrentMin, ACSCommAPI.Instance.AICALL);
                ReadDriveValue(MeasuredInputCurrentMax, ACSCommAPI.Instance.AICALH);

                ReadDriveValue(PositionMin, ACSCommAPI.Instance.AIPARML);
                ReadDriveValue(PositionMax, ACSCommAPI.Instance.AIPARMH);
                ReadDriveValue(Velocity, ACSCommAPI.Instance.ANVEL);
                ReadDriveValue(Accel, ACSCommAPI.Instance.ANACC);
                ReadDriveValue(Decel, ACSCommAPI.Instance.ANDEC);
                ReadDriveValue(Force, ACSCommAPI.Instance.ANFORCE);

                // Reads the test values before the update rate and filter.
                ReadLatchedCalibrationInputs();
                ReadDriveValue(AnalogPositionUpdateRate, ACSCommAPI.Instance.APRATE);
                ReadDriveValue(AnalogInputFilter, ACSCommAPI.Instance.ANFLTR);
            }
        }

        /// <summary>
        /// AITESTL and AITESTH are each read twice, into both the voltage and the current test
        /// values. No connection check is made here.
        /// </summary>
        public void ReadLatchedCalibrationInputs()
        {
            ReadDriveValue(InputVoltageTestMin, ACSCommAPI.Instance.AITESTL);
            ReadDriveValue(InputVoltageTestMax, ACSCommAPI.Instance.AITESTH);
            ReadDriveValue(InputCurrentTestMin, ACSCommAPI.Instance.AITESTL);
            ReadDriveValue(InputCurrentTestMax, ACSCommAPI.Instance.AITESTH);
        }

    }
}
