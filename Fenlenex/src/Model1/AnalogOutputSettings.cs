/*
 * Holds the analog output's value and calibration points, in both voltage (0 to 10 V) and current
 * (4 to 20 mA) forms, and moves them to and from the drive. OutputUnits picks which set the send
 * methods use. ReadSettingsFromDrive fills both sets from the same drive parameters. The low and
 * high calibration methods each write a measured point and then read back the matching test point.
 * RestoreCalibration writes all four points for the chosen units. Hardware status lives in a
 * static property, so every instance shares it.
 */
using System;
using ACSCommLink;
using static ACSCommLink.ACSCommAPI;
using ACSModel;
using Fenlenex.Core;
using Fenlenex.Units;

namespace Fenlenex.Model1
{
    public class AnalogOutputSettings : DriveIO
    {
        /// <summary>
        /// Static, so one status value is shared by all instances. The two checks below read
        /// separate flag bits from it.
        /// </summary>
        public static HWSTATType AOHWStatus
        {
            get;
            set;
        }

        public bool isAvailable()
        {
            // True only when the AON bit is set, whatever other bits are set.
            return (AOHWStatus & HWSTATType.AON) == HWSTATType.AON;
        }

        public bool isCalibrated()
        {
            return (AOHWStatus & HWSTATType.ACAL) == HWSTATType.ACAL;
        }

        public AnalogIOUnits OutputUnits
        {
            get;
            set;
        }

        // voltage output (0-10V)
        // the current value being produced by the analog output
        public VoltageMeasurement OutputVoltage
        {
            get;
            set;
        }

        // current output (4-20mA)
        // the current value being produced by the analog output
        public CurrentMeasurementMilliAmp OutputCurrent
        {
            get;
            set;
        }

        /// <summary>
        /// Not written to XML, so a restored object starts with the enum's default value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public AnalogInputSimulationMode AISimulationMode
        {
            get;
            set;
        }
        
        
        // (0-10V calibration)
        public VoltageMeasurement OutputVoltageTestMin
        {
            get;
            set;
        }
        public VoltageMeasurement OutputVoltageTestMax
        {
            get;
            set;
        }
        public VoltageMeasurement MeasuredOutputVoltageMin
        {
            get;
            set;
        }
        public VoltageMeasurement MeasuredOutputVoltageMax
        {
            get;
            set;
        }

        // (4-20mA)
        public CurrentMeasurementMilliAmp OutputCurrentTestMin
        {
            get;
            set;
        }
        public CurrentMeasurementMilliAmp OutputCurrentTestMax
        {
            get;
            set;
        }
        public CurrentMeasurementMilliAmp MeasuredOutputCurrentMin
        {
            get;
            set;
        }
        public CurrentMeasurementMilliAmp MeasuredOutputCurrentMax
        {
            get;
            set;
        }

        public AnalogOutputSettings()
        {
            OutputUnits = AnalogIOUnits.Voltage;

            // The commanded value is limited to the nominal 0 to 10 V range and starts at 0 V.
            OutputVoltage = new VoltageMeasurement
               {
                   Min = 0,
                   Max = 10.0m,
                   Value = 0,
               };

            OutputVoltageTestMin = new VoltageMeasurement
            {
                Min = 0,
                Max = 10.0m,
                Value = 0,
            };

            OutputVoltageTestMax = new VoltageMeasurement
            {
                Min = 0,
                Max = 10.0m,
                Value = 10.0m,
            };

            // The measured points allow -1 to 11 V, wider than the test points, so a meter reading
            // a little past either end can still be entered.
            MeasuredOutputVoltageMin = new VoltageMeasurement
            {
                Min = -1.00m,
                Max = 11.00m,
                Value = 0,
            };

            MeasuredOutputVoltageMax = new VoltageMeasurement
            {
                Min = -1.00m,
                Max = 11.00m,
                Value = 10.0m,
            };

            // Decimal.Zero + 20 is just 20m, so this range is 0 to 20 mA.
            OutputCurrent = new CurrentMeasurementMilliAmp
            {
                Min = 0,
                Max = Decimal.Zero + 20,
                Value = 0,
            };

            OutputCurrentTestMin = new CurrentMeasurementMilliAmp
            {
                Min = 0,
                Max = Decimal.Zero + 20,
                Value = 0,
            };

            OutputCurrentTestMax = new CurrentMeasurementMilliAmp
            {
                Min = 0,
                Max = Decimal.Zero + 20,
                Value = Decimal.Zero + 20,
            };

            // Likewise, the measured current points allow 2 mA past each end of the 0 to 20 mA
            // range.
            MeasuredOutputCurrentMin = new CurrentMeasurementMilliAmp
            {
                Min = -2.0m,
                Max = 22.0m,
                Value = 0,
            };

            MeasuredOutputCurrentMax = new CurrentMeasurementMilliAmp
            {
                Min = -2.0m,
                Max = 22.0m,
                Value = Decimal.Zero + 20,
            };
        }

        public void SendSettingsToDrive()
        {

        }

        public void SendOutputValue()
        {
            // In any other simulation mode nothing is sent. A unit value not covered by the switch
            // also sends nothing.
            if(AISimulationMode == AnalogInputSimulationMode.Normal)
            {
                switch(OutputUnits)
                {
                    case AnalogIOUnits.Voltage:
                        SendDriveValue(ACSCommAPI.Instance.AOUT, OutputVoltage);
                        break;
                    case AnalogIOUnits.Current:
                        SendDriveValue(ACSCommAPI.Instance.AOUT, OutputCurrent);
                        break;
                }
            }
        }

        public void SendLowCalibration()
        {
            switch (OutputUnits)
            {
                case AnalogIOUnits.Voltage:
                    // The measured low point is sent first. The test low value is then read back
                    // into the object, so it reflects what the drive holds after the write.
                    SendDriveValue(ACSCommAPI.Instance.AOCALL, MeasuredOutputVoltageMin);
                    ReadDriveValue(OutputVoltageTestMin, ACSCommAPI.Instance.AOTESTL);
                    break;
                case AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AOCALL, MeasuredOutputCurrentMin);
                    ReadDriveValue(OutputCurrentTestMin, ACSCommAPI.Instance.AOTESTL);
                    break;
            }
        }

        public void SendHighCalibration()
        {
            switch (OutputUnits)
            {
                case AnalogIOUnits.Voltage:
                    // The high point uses the same write-then-read order as the low point, on the
                    // high parameters.
                    SendDriveValue(ACSCommAPI.Instance.AOCALH, MeasuredOutputVoltageMax);
                    ReadDriveValue(OutputVoltageTestMax, ACSCommAPI.Instance.AOTESTH);
                    break;
                case AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AOCALH, MeasuredOutputCurrentMax);
                    ReadDriveValue(OutputCurrentTestMax, ACSCommAPI.Instance.AOTESTH);
                    break;
            }
        }

        public void RestoreCalibration()
        {
            // Since we are restoring calibration this might affect the existence of the calibration feature.
            // We will reset the HW status in the DRIVE so we can check it can re-ready.
            ACSCommAPI.Instance.CurrentHWSTAT();

            // Only the set matching OutputUnits is written, in the order low measured, low test,
            // high measured, high test.
            switch (OutputUnits)
            {
                case AnalogIOUnits.Voltage:
                    SendDriveValue(ACSCommAPI.Instance.AOCALL, MeasuredOutputVoltageMin);
                    SendDriveValue(ACSCommAPI.Instance.AOTESTL, OutputVoltageTestMin);

                    SendDriveValue(ACSCommAPI.Instance.AOCALH, MeasuredOutputVoltageMax);
                    SendDriveValue(ACSCommAPI.Instance.AOTESTH, OutputVoltageTestMax);
                    break;
                case AnalogIOUnits.Current:
                    SendDriveValue(ACSCommAPI.Instance.AOCALL, MeasuredOutputCurrentMin);
                    SendDriveValue(ACSCommAPI.Instance.AOTESTL, OutputCurrentTestMin);

                    SendDriveValue(ACSCommAPI.Instance.AOCALH, MeasuredOutputCurrentMax);
                    SendDriveValue(ACSCommAPI.Instance.AOTESTH, OutputCurrentTestMax);
                    break;
            }

            // Called again after all writes so the drive's hardware status is refreshed once the
            // restored calibration is in place.
            ACSCommAPI.Instance.CurrentHWSTAT();
        }

        public void ReadSettingsFromDrive()
        {
            // Without a connected link, every stored value stays as it is.
            if (!ACSLinkManager.Instance.CurrentLink().IsConnected())
            {
                return;
            }

            ReadDriveValue(OutputVoltageTestMin, ACSCommAPI.Instance.AOTESTL);
            ReadDriveValue(OutputVoltageTestMax, ACSCommAPI.Instance.AOTESTH);
            ReadDriveValue(MeasuredOutputVoltageMin, ACSCommAPI.Instance.AOCALL);
            ReadDriveValue(MeasuredOutputVoltageMax, ACSCommAPI.Instance.AOCALH);
            ReadDriveValue(OutputVoltage, ACSCommAPI.Instance.AOUT);

            // The current set reads the same parameters as the voltage set, so both hold the
            // drive's values whichever units are in use.
            ReadDriveValue(OutputCurrentTestMin, ACSCommAPI.Instance.AOTESTL);
            ReadDriveValue(OutputCurrentTestMax, ACSCommAPI.Instance.AOTESTH);
            ReadDriveValue(MeasuredOutputCurrentMin, ACSCommAPI.Instance.AOCALL);
            ReadDriveValue(MeasuredOutputCurrentMax, ACSCommAPI.Instance.AOCALH);
            ReadDriveValue(OutputCurrent, ACSCommAPI.Instance.AOUT);
        }


    }
}
