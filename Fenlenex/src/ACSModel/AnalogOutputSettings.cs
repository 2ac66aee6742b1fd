/*
 * Holds the drive's analog output settings as voltage and current measurement pairs, and moves
 * them to and from the drive over the shared ACSCommAPI instance. OutputUnits selects whether the
 * voltage or the current fields are used when sending the output value or a calibration point.
 * Calibration runs as a low step and a high step: each writes the measured value to the
 * calibration parameter and then reads the drive's test parameter back. RestoreCalibration writes
 * all four saved values again, and ReadSettingsFromDrive fills every field when a link is
 * connected.
 */
using ACSCommLink;
using Fenlenex.Units;
using Fenlenex.ACSModel;
using System.Xml.Serialization;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// This class contains the settings for ACS Analog Output.
    /// </summary>
    public class AnalogOutputSettings : DriveIO
    {
        /// <summary>
        /// Static, so every instance shares one hardware status value; it is not assigned in this
        /// class, and both isAvailable and isCalibrated only test bits in it.
        /// </summary>
        public static ACSCommAPI.HWSTATType AOHWStatus { get; set; }

        /// <summary>
        /// Check if the Analog I/O is available
        /// </summary>
        /// <returns></returns>
        public bool isAvailable()
        {
            // True only when the AOAVAIL bit is set in the shared status; an unset status gives
            // false.
            return AOHWStatus.HasFlag(ACSCommAPI.HWSTATType.AOAVAIL);
        }

        /// <summary>
        /// Check if the Analog I/O is calibrated
        /// </summary>
        /// <returns></returns>
        public bool isCalibrated()
        {
            // True only when the AOCALIB bit is set; it is tested separately from AOAVAIL, so
            // availability does not imply calibration.
            return AOHWStatus.HasFlag(ACSCommAPI.HWSTATType.AOCALIB);
        }

        /// <summary>
        /// Output units
        /// </summary>
        public ACSCommLink.ACSCommAPI.AnalogIOUnits OutputUnits { get; set; }

        /// <summary>
        /// Output simulation mode
        /// </summary>
        [XmlIgnore]
        public ACSCommAPI.AnalogInputSimulationMode AISimulationMode { get; set; }

        /// <summary>
        /// Output voltage
        /// </summary>
        public VoltageMeasurement OutputVoltage { get; set; }

        /// <summary>
        /// Output voltage test minimum
        /// </summary>
        public VoltageMeasurement OutputVoltageTestMin { get; set; }

        /// <summary>
        /// Output voltage test maximum
        /// </summary>
        public VoltageMeasurement OutputVoltageTestMax { get; set; }

        /// <summary>
        /// Measure output voltage minimum
        /// </summary>
        public VoltageMeasurement MeasuredOutputVoltageMin { get; set; }

        /// <summary>
        /// Measure output voltage maximum
        /// </summary>
        public VoltageMeasurement MeasuredOutputVoltageMax { get; set; }

        /// <summary>
        /// Output current
        /// </summary>
        public CurrentMeasurementMilliAmp OutputCurrent { get; set; }

        /// <summary>
        /// Output current test minimum
        /// </summary>
        public CurrentMeasurementMilliAmp OutputCurrentTestMin { get; set; }

        /// <summary>
        /// Output current test maximum
        /// </summary>
        public CurrentMeasurementMilliAmp OutputCurrentTestMax { get; set; }

        /// <summary>
        /// Measure output current minimum
        /// </summary>
        public CurrentMeasurementMilliAmp MeasuredOutputCurrentMin { get; set; }

        /// <summary>
        /// Measure output current maximum
        /// </summary>
        public CurrentMeasurementMilliAmp MeasuredOutputCurrentMax { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public AnalogOutputSettings()
        {
            // Voltage is the default, so a new instance sends and calibrates with the voltage
            // fields until OutputUnits is changed.
            OutputUnits = ACSCommAPI.AnalogIOUnits.Voltage;

            // The output range is 0 to 10 V, and the output starts at 0 V.
            OutputVoltage = new VoltageMeasurement
            {
                Min = 0M,
                Max = 10M,
                Value = 0M
            };

            // Defaults to the bottom of the 0 to 10 V range, matching the low calibration point.
            OutputVoltageTestMin = new VoltageMeasurement
            {
                Min = 0M,
                Max = 10M,
                Value = 0M
            };

            // Defaults to the top of the range (10 V), matching the high calibration point.
            OutputVoltageTestMax = new VoltageMeasurement
            {
                Min = 0M,
                Max = 10M,
                Value = 10M
            };

            // The measured range is wider than the output range by 1 V at each end (-1 to 11 V),
            // so a reading slightly outside 0 to 10 V still fits.
            MeasuredOutputVoltageMin = new VoltageMeasurement
            {
                Min = -1M,
                Max = 11M,
                Value = 0M
            };

            MeasuredOutputVoltageMax = new VoltageMeasurement
            {
                Min = -1M,
                Max = 11M,
                Value = 10M
            };

            // The output range is 4 to 20 mA, and the output starts at the 4 mA low end.
            OutputCurrent = new CurrentMeasurementMilliAmp
            {
                Min = 4M,
                Max = 20M,
                Value = 4M
            };

            OutputCurrentTestMin = new CurrentMeasurementMilliAmp
            {
                Min = 4M,
                Max = 20M,
                Value = 4M
            };

            OutputCurrentTestMax = new CurrentMeasurementMilliAmp
            {
                Min = 4M,
                Max = 20M,
                Value = 20M
            };

            // The measured current range reaches 2 mA beyond each end of the output range (2 to 22
            // mA), with 4 mA and 20 mA as the default readings.
            MeasuredOutputCurrentMin = new CurrentMeasurementMilliAmp
            {
                Min = 2.0M,
                Max = 22.0M,
                Value = 4M
            };

            MeasuredOutputCurrentMax = new CurrentMeasurementMilliAmp
            {
                Min = 2.0M,
                Max = 22.0M,
                Value = 20M
            };
        }

        /// <summary>
        /// Send the properties in this class to the drive
        /// </summary>
        public void SendSettingsToDrive()
        {
        }

        /// <summary>
        /// Send the analog output value only
        /// </summary>
        public void SendOutputValue()
        {
            // Nothing is sent unless simulation is Disabled, so any other mode leaves the drive's
            // output untouched.
            if (AISimulationMode == ACSCommAPI.AnalogInputSimulationMode.Disabled)
            {
                // Both cases write the same AOUT parameter; only the source field differs. A unit
                // value other than Voltage or Current sends nothing.
                switch (OutputUnits)
                {
                    case ACSCommAPI.AnalogIOUnits.Voltage:
                        SendDriveValue(ACSCommAPI.Instance.AOUT, OutputVoltage);
                        break;
                    case ACSCommAPI.AnalogIOUnits.Current:
                        SendDriveValue(ACSCommAPI.Instance.AOUT, OutputCurrent);
                        break;
                }
            }
        }

        /// <summary>
        /// Send to the drive the low calibration value
        /// </summary>
        public void SendLowCalibration()
        {
            // The read runs after the write, so the local test-minimum field holds what the drive
            // reports once the low calibration value has been sent.
            switch (OutputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    SendDriveValue(ACSCommAPI.Instance.AOCALL, MeasuredOutputVoltageMin);
                    ReadDriveValue(OutputVoltageTestMin, ACSCommAPI.Instance.AOTESTL);
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AOCALL, MeasuredOutputCurrentMin);
                    ReadDriveValue(OutputCurrentTestMin, ACSCommAPI.Instance.AOTESTL);
                    break;
            }
        }

        /// <summary>
        /// Send to the drive the high calibration value
        /// </summary>
        public void SendHighCalibration()
        {
            // Mirrors the low step with AOCALH and AOTESTH; calling the low step and then the high
            // step gives the drive both calibration points.
            switch (OutputUnits)
            {
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    SendDriveValue(ACSCommAPI.Instance.AOCALH, MeasuredOutputVoltageMax);
                    ReadDriveValue(OutputVoltageTestMax, ACSCommAPI.Instance.AOTESTH);
                    break;
                case ACSCommAPI.AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AOCALH, MeasuredOutputCurrentMax);
                    ReadDriveValue(OutputCurrentTestMax, ACSCommAPI.Instance.AOTESTH);
                    break;
            }
        }

        /// <summary>
        /// Resend back to the drive the saved properties so that it may be restored
        /// </summary>
        public void RestoreCalibration()
        {
            // CurrentHWSTAT is called both before and after the four writes.
            ACSCommAPI.Instance.CurrentHWSTAT();
            switch (OutputUnits)
            {
                // Unlike the calibration steps, the test values are written instead of read back,
                // so the drive receives the saved pair for each end.
                case ACSCommAPI.AnalogIOUnits.Voltage:
                    SendDriveValue(ACSCommAPI.Instance.AOCALL, MeasuredOutputVoltageMin);
                    SendDriveValue(ACSCommAPI.Instance.AOTESTL, OutputVoltageTestMin);
                    SendDriveValue(ACSCommAPI.Instance.AOCALH, MeasuredOutputVoltageMax);
                    SendDriveValue(ACSCommAPI.Instance.AOTESTH, OutputVoltageTestMax);
                    break;

                case ACSCommAPI.AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AOCALL, MeasuredOutputCurrentMin);
                    SendDriveValue(ACSCommAPI.Instance.AOTESTL, OutputCurrentTestMin);
                    SendDriveValue(ACSCommAPI.Instance.AOCALH, MeasuredOutputCurrentMax);
                    SendDriveValue(ACSCommAPI.Instance.AOTESTH, OutputCurrentTestMax);
                    break;
            }
            ACSCommAPI.Instance.CurrentHWSTAT();
        }

        /// <summary>
        /// Read all properties of this class from the drive
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            // With no connected link the method returns at once and every field keeps its current
            // value.
            if (!ACSLinkManager.Instance.CurrentLink().IsConnected())
                return;

            // The voltage and the current fields read the same five drive parameters, so both sets
            // receive the same raw values whatever OutputUnits is set to.
            ReadDriveValue(OutputVoltageTestMin, ACSCommAPI.Instance.AOTESTL);
            ReadDriveValue(OutputVoltageTestMax, ACSCommAPI.Instance.AOTESTH);
            ReadDriveValue(MeasuredOutputVoltageMin, ACSCommAPI.Instance.AOCALL);
            ReadDriveValue(MeasuredOutputVoltageMax, ACSCommAPI.Instance.AOCALH);
            ReadDriveValue(OutputVoltage, ACSCommAPI.Instance.AOUT);
            ReadDriveValue(OutputCurrentTestMin, ACSCommAPI.Instance.AOTESTL);
            ReadDriveValue(OutputCurrentTestMax, ACSCommAPI.Instance.AOTESTH);
            ReadDriveValue(MeasuredOutputCurrentMin, ACSCommAPI.Instance.AOCALL);
            ReadDriveValue(MeasuredOutputCurrentMax, ACSCommAPI.Instance.AOCALH);
            ReadDriveValue(OutputCurrent, ACSCommAPI.Instance.AOUT);
        }
    }
}
