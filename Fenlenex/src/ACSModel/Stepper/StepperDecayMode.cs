/*
 * Holds one stepper drive setup as raw integer codes (the System properties) plus derived
 * properties that convert those codes to and from scaled values. The table-based setters round
 * down to the nearest table entry. The linear ones clamp and then round to the nearest code, so a
 * value read back can differ slightly from what was written. Setting StepMode also sets
 * SystemMicroStep, but writing SystemStepMode directly does not.
 */
using System;

namespace Fenlenex.ACSModel.Stepper
{
    public class StepperDecayMode
    {
        public int SystemStepMode { get; set; }
        public int SystemMicroStep { get; set; }
        public int SystemDeadtime { get; set; }
        public int SystemTorque{ get; set; }
        public int SystemOfftime { get; set; }
        public int SystemBlanktime { get; set; }
        public int SystemDecayTransitionTime { get; set; }
        public int SystemDecayMode { get; set; }
        public int SystemEMFSampleTime { get; set; }
        public int SystemStallThreshold { get; set; }
        public int SystemAdaptiveBlanking { get; set; }
        public int MinimumRPM { get; set; }
        public int MaximumRPM { get; set; }
        public string ModeTitle { get; set; }


        #region derived properties

        public int Deadtime
        {
            get
            {
                if (SystemDeadtime == 0)
                {
                    // Codes 0, 1 and 2 map to 400, 450 and 650, and any other code, negative ones
                    // included, reads as 850.
                    return 400;
                }
                else if (SystemDeadtime == 1)
                {
                    return 450;
                }
                else if (SystemDeadtime == 2)
                {
                    return 650;
                }
                else
                {   // 3
                    return 850;
                }
            }
            set
            {
                // Rounds down to a table entry: 500 stores code 1 and reads back as 450, and
                // anything under 450 stores code 0.
                if (value < 450)
                {
                    SystemDeadtime = 0; // 400;
                }
                else if (value < 650)
                {
                    SystemDeadtime = 1; // 450;
                }
                else if (value < 850)
                {
                    SystemDeadtime = 2; // 650;
                }
                else
                {
                    SystemDeadtime = 3; // 850;
                }
            }
        }

        public double Torque
        {
            get
            {
                // 0 - 27.4 [A]
                return 27.4/255*Convert.ToDouble(SystemTorque);
            }
            set
            {
                // Only the top is clamped, so a negative value gives a negative code.
                // Convert.ToInt16 rounds to nearest: 10 gives 10 / 0.10745 = 93.07, stored as 93,
                // which reads back as about 9.99.
                if (value > 27.4)
                {
                    value = 27.4;
                }
                double divisor = 27.4 / 255;
                double torqueValue = value / divisor;
                SystemTorque = Convert.ToInt16(torqueValue);
            }
        }

        public double Offtime
        {
            get
            {
                // Code n reads as 0.5 * n + 0.5, so code 0 is 0.5 and code 255 is 128.
                return 0.5 * Convert.ToDouble(SystemOfftime) + 0.5;
            }
            set
            {
                // Clamps to 0.5 through 128, then inverts the getter: 24.5 / 0.5 - 1 = 48, the
                // constructor default.
                if (value < 0.5)
                {
                    value = 0.5;
                }
                if (value > 128)
                {
                    value = 128;
                }
                double divisor = 0.5;
                double offtimeValue = value / divisor;
                offtimeValue = offtimeValue - 1;
                SystemOfftime = Convert.ToInt16(offtimeValue);
            }
        }

        public double Blanktime
        {
            get
            {
                // Code 0 to 255 spans 1 to 5.12. The default code 128 reads as 4.12 * 128 / 255 +
                // 1, which is about 3.07.
                return 4.12 / 255 * Convert.ToDouble(SystemBlanktime) + 1;
            }
            set
            {
                if (value < 1)
                {
                    value = 1;
                }
                if (value > 5.12)
                {
                    value = 5.12;
                }
                double divisor = 4.12 / 255;
                // Subtracts the offset of 1 before dividing, so 1 stores code 0 and 5.12 stores
                // code 255.
                double blanktimeValue = (value - 1) / divisor;
                SystemBlanktime = Convert.ToInt16(blanktimeValue);
            }
        }

        public double DecayTransitionTime
        {
            get
            {
                // Same scale as Offtime: the default code 16 reads as 8.5.
                return 0.5 * Convert.ToDouble(SystemDecayTransitionTime) + 0.5;
            }
            set
            {
                if (value < 0.5)
                {
                    value = 0.5;
                }
                if (value > 128)
                {
                    value = 128;
                }
                double divisor = 0.5;
                double transitionValue = value / divisor;
                transitionValue = transitionValue - 1;
                SystemDecayTransitionTime = Convert.ToInt16(transitionValue);
            }
        }

        // 0-50, 1-100, 2-200, 3-300, 4-400, 5-600, 6-800, 7-1000 
        public double EMFSampleTime
        {
            get
            {
                // Codes 0 to 6 follow the table above, and any other code reads as 1000.
                if (SystemEMFSampleTime == 0)
                {
                    return 50;
                }
                else if (SystemEMFSampleTime == 1)
                {
                    return 100;
                }
                else if (SystemEMFSampleTime == 2)
                {
                    return 200;
                }
                else if (SystemEMFSampleTime == 3)
                {
                    return 300;
                }
                else if (SystemEMFSampleTime == 4)
                {
                    return 400;
                }
                else if (SystemEMFSampleTime == 5)
                {
                    return 600;
                }
                else if (SystemEMFSampleTime == 6)
                {
                    return 800;
                }
                else
                {
                    return 1000;
                }
            }
            set
            {
                // Rounds down to a table entry: 250 stores code 2 and reads back as 200, and
                // anything under 100 stores code 0, which reads as 50.
                if (value < 100)
                {
                    SystemEMFSampleTime = 0;
                }
                else if (value < 200)
                {
                    SystemEMFSampleTime = 1;
                }
                else if (value < 300)
                {
                    SystemEMFSampleTime = 2;
                }
                else if (value < 400)
                {
                    SystemEMFSampleTime = 3;
                }
                else if (value < 600)
                {
                    SystemEMFSampleTime = 4;
                }
                else if (value < 800)
                {
                    SystemEMFSampleTime = 5;
                }
                else if (value < 1000)
                {
                    SystemEMFSampleTime = 6;
                }
                else
                {
                    SystemEMFSampleTime = 7;
                }
            }
        }

        // 0-255
        public int StallThreshold
        {
            get
            {
                return SystemStallThreshold;
            }
            set
            {
                // Clamps to 0 through 255 and then stores the value unchanged, so the getter
                // returns the raw code.
                if (value > 255)
                {
                    value = 255;
                }
                if (value < 0)
                {
                    value = 0;
                }
                SystemStallThreshold = value;
            }
        }

        public int StepMode
        {
            get
            {
                return SystemStepMode;
            }
            set
            {
                SystemStepMode = value;
                // 0-full1/1, 1-half1/2, 2-quarter1/4, 3-eight1/8, 4-sixteenth1/16, 
                // 5-thirtysecond1/32, 6-sixtyfourth1/64, 7-onetwentyeighth1/128
                switch (value)
                {
                    // Each mode n from 0 to 7 stores a divisor of 2 to the power n, so mode 3
                    // gives 8. Any other mode stores 0.
                    case 0:
                        SystemMicroStep = 1;
                        break;
                    case 1:
                        SystemMicroStep = 2;
                        break;
                    case 2:
                        SystemMicroStep = 4;
                        break;
                    case 3:
                        SystemMicroStep = 8;
                        break;
                    case 4:
                        SystemMicroStep = 16;
                        break;
                    case 5:
                        SystemMicroStep = 32;
                        break;
                    case 6:
                        SystemMicroStep = 64;
                        break;
                    case 7:
                        SystemMicroStep = 128;
                        break;
                    default:
                        SystemMicroStep = 0;
                        break;
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Defaults to quarter step: SystemStepMode 2 with its divisor 4, as the StepMode setter
        /// pairs them.
        /// </summary>
        public StepperDecayMode()
        {
            SystemStepMode = 2;
            SystemMicroStep = 4;
            // With these codes the derived values read as Deadtime 850, Torque 27.4, Offtime 24.5,
            // Blanktime about 3.07, DecayTransitionTime 8.5 and EMFSampleTime 100.
            SystemDeadtime = 3;
            SystemTorque = 0xff;
            SystemOfftime = 0x30;   // dec 48
            SystemBlanktime = 128;
            SystemDecayTransitionTime = 16;
            SystemDecayMode = 1;
            SystemEMFSampleTime = 1;
            SystemStallThreshold = 64;
            SystemAdaptiveBlanking = 0;
            MinimumRPM = 0;
            MaximumRPM = 5000;
            ModeTitle = string.Empty;
        }
    }
}
