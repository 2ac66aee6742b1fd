/*
 * Holds a drive's digital I/O assignments: one function for each of digital inputs 1 to 8 and for
 * digital output 4, plus the mode that limits which input functions are allowed. Setting
 * ModeSelectType clears input functions the new mode does not support. The two
 * Unmapped…ConfigSettings methods build the lists of functions that are still free to assign. A
 * private IsModified flag is set by every property change and cleared after a full send or read.
 * SendSettingsToDrive writes the settings only when the flag is set, and ReadSettingsFromDrive
 * reloads them from the drive and clears the flag.
 */
namespace Fenlenex.Model1
{
    using ACSCommLink;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class IOConfiguration : DriveIO
    {
        /// <summary>
        /// Backing field for ModeSelectType. The constructor starts it at UNDEFINED, and
        /// ReadSettingsFromDrive never reloads it from the drive.
        /// </summary>
        private ACSCommAPI.ModeSelectType _ModeSelectTypeParameter;
        /// <summary>
        /// Input 1 uses its own enum, so IsMapped and the unmapped-input list never look at it.
        /// </summary>
        private ACSCommAPI.DigitalInputOneConfiguration _DigIn1;
        private ACSCommAPI.DigitalInputConfiguration _DigIn2;
        private ACSCommAPI.DigitalInputConfiguration _DigIn3;
        private ACSCommAPI.DigitalInputConfiguration _DigIn4;
        private ACSCommAPI.DigitalInputConfiguration _DigIn5;
        private ACSCommAPI.DigitalInputConfiguration _DigIn6;
        private ACSCommAPI.DigitalInputConfiguration _DigIn7;
        private ACSCommAPI.DigitalInputConfiguration _DigIn8;
        /// <summary>
        /// The constructor never sets this, so it keeps the enum's zero value until it is assigned
        /// or read.
        /// </summary>
        private ACSCommAPI.DigitalOutputConfiguration _DigOut4;

        /// <summary>
        /// Inputs 2 to 8 start Unassigned and input 1 starts NO_NEW_MOTION.
        /// </summary>
        public IOConfiguration()
        {
            this._ModeSelectTypeParameter = ACSCommAPI.ModeSelectType.UNDEFINED;
            this._DigIn1 = ACSCommAPI.DigitalInputOneConfiguration.NO_NEW_MOTION;
            this._DigIn2 = ACSCommAPI.DigitalInputConfiguration.Unassigned;
            this._DigIn3 = ACSCommAPI.DigitalInputConfiguration.Unassigned;
            this._DigIn4 = ACSCommAPI.DigitalInputConfiguration.Unassigned;
            this._DigIn5 = ACSCommAPI.DigitalInputConfiguration.Unassigned;
            this._DigIn6 = ACSCommAPI.DigitalInputConfiguration.Unassigned;
            this._DigIn7 = ACSCommAPI.DigitalInputConfiguration.Unassigned;
            this._DigIn8 = ACSCommAPI.DigitalInputConfiguration.Unassigned;
            // Starts as modified, so the first SendSettingsToDrive writes every value even if no
            // property was changed.
            this.IsModified = true;
        }

        /// <summary>
        /// XmlIgnore keeps the mode out of XML, so an instance built by XmlSerializer keeps the
        /// constructor's UNDEFINED mode.
        /// </summary>
        [XmlIgnore]
        public ACSCommAPI.ModeSelectType ModeSelectType
        {
            get
            {
                return this._ModeSelectTypeParameter;
            }
            set
            {
                // The mode is stored before any input is cleared, and storing it does not set
                // IsModified. The flag changes only if one of the DigIn setters below actually
                // clears an input.
                this._ModeSelectTypeParameter = value;
                // Each case clears any of inputs 5 to 8 that holds a function the mode does not
                // support. Inputs 2 to 4 are never touched. For example, switching to
                // TRIGGERED_MOVES with DigIn7 = DEMAND_ONLY and DigIn6 = TWO_SPEED_JOG sets DigIn7
                // to Unassigned and leaves DigIn6 as it is.
                switch (value)
                {
                    case ACSCommAPI.ModeSelectType.FIELD_LOADING:
                        this.DigIn6 = this.UnconfigureThis(this.DigIn6, ACSCommAPI.DigitalInputConfiguration.TWO_SPEED_JOG);
                        this.DigIn7 = this.UnconfigureThis(this.DigIn7, ACSCommAPI.DigitalInputConfiguration.DEMAND_ONLY);
                        this.DigIn8 = this.UnconfigureThis(this.DigIn8, ACSCommAPI.DigitalInputConfiguration.LOAD_ON_ACCEL);
                        return;

                    case ACSCommAPI.ModeSelectType.TRIGGERED_MOVES:
                    case ACSCommAPI.ModeSelectType.PRESS_TO_POSITION:
                        this.DigIn7 = this.UnconfigureThis(this.DigIn7, ACSCommAPI.DigitalInputConfiguration.DEMAND_ONLY);
                        this.DigIn8 = this.UnconfigureThis(this.DigIn8, ACSCommAPI.DigitalInputConfiguration.LOAD_ON_ACCEL);
                        return;

                    case ACSCommAPI.ModeSelectType.BASIC_INDEXING:
                        this.DigIn8 = this.UnconfigureThis(this.DigIn8, ACSCommAPI.DigitalInputConfiguration.LOAD_ON_ACCEL);
                        return;

                    case ACSCommAPI.ModeSelectType.VARIABLE_VELOCITY:
                        this.DigIn7 = this.UnconfigureThis(this.DigIn7, ACSCommAPI.DigitalInputConfiguration.DEMAND_ONLY);
                        this.DigIn8 = this.UnconfigureThis(this.DigIn8, ACSCommAPI.DigitalInputConfiguration.LOAD_ON_ACCEL);
                        return;

                    case ACSCommAPI.ModeSelectType.FIXED_VELOCITY_REVERSIBLE:
                        this.DigIn8 = this.UnconfigureThis(this.DigIn8, ACSCommAPI.DigitalInputConfiguration.LOAD_ON_ACCEL);
                        return;

                    // This mode keeps every current assignment.
                    case ACSCommAPI.ModeSelectType.FIXED_VELOCITY_NON_REVERSIBLE:
                        break;

                    // Reached for UNDEFINED, TIME_OUT and every mode not listed above. It clears
                    // whichever of inputs 5 to 8 holds its mode-specific function.
                    default:
                        this.DigIn5 = this.UnconfigureThis(this.DigIn5, ACSCommAPI.DigitalInputConfiguration.AUTO_TUNE_INOUT_START);
                        this.DigIn6 = this.UnconfigureThis(this.DigIn6, ACSCommAPI.DigitalInputConfiguration.TWO_SPEED_JOG);
                        this.DigIn7 = this.UnconfigureThis(this.DigIn7, ACSCommAPI.DigitalInputConfiguration.DEMAND_ONLY);
                        this.DigIn8 = this.UnconfigureThis(this.DigIn8, ACSCommAPI.DigitalInputConfiguration.LOAD_ON_ACCEL);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns Unassigned when the input holds testValue, and otherwise returns the input
        /// unchanged. Callers assign the result back, so nothing changes when there is no match.
        /// </summary>
        private ACSCommAPI.DigitalInputConfiguration UnconfigureThis(ACSCommAPI.DigitalInputConfiguration currentValue, ACSCommAPI.DigitalInputConfiguration testValue)
        {
            if (currentValue == testValue)
            {
                return ACSCommAPI.DigitalInputConfiguration.Unassigned;
            }
            return currentValue;
        }

        /// <summary>
        /// Builds the choices offered for an input: Unassigned first, then each candidate function
        /// for the current mode that none of inputs 2 to 8 holds yet. For example, in
        /// BASIC_INDEXING with DigIn3 = TEACH the result is Unassigned, CCW_JOG, CLEAR_ERRORS,
        /// PAUSE_MOTION, STOP_MOTION.
        /// </summary>
        public List<ACSCommAPI.DigitalInputConfiguration> UnmappedInputConfigSettings()
        {
            // Unassigned is added before any check, so it is always offered even though several
            // inputs may hold it.
            List<ACSCommAPI.DigitalInputConfiguration> list = new List<ACSCommAPI.DigitalInputConfiguration> {
                ACSCommAPI.DigitalInputConfiguration.Unassigned
            };
            List<ACSCommAPI.DigitalInputConfiguration> result = list;
            switch (this.ModeSelectType)
            {
                case ACSCommAPI.ModeSelectType.TIME_OUT:
                {
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.CLEAR_ERRORS);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.PAUSE_MOTION);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.STOP_MOTION);
                    break;
                }
                case ACSCommAPI.ModeSelectType.FIELD_LOADING:
                case ACSCommAPI.ModeSelectType.TRIGGERED_MOVES:
                case ACSCommAPI.ModeSelectType.PRESS_TO_POSITION:
                case ACSCommAPI.ModeSelectType.BASIC_INDEXING:
                {
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.CCW_JOG);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.CLEAR_ERRORS);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.TEACH);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.PAUSE_MOTION);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.STOP_MOTION);
                    break;
                }
                // Every mode not listed above, UNDEFINED included, also offers AUTO_HOMING.
                default:
                {
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.AUTO_HOMING);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.CCW_JOG);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.CLEAR_ERRORS);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.TEACH);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.PAUSE_MOTION);
                    this.AddIfUnmapped(result, ACSCommAPI.DigitalInputConfiguration.STOP_MOTION);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// True when any of inputs 2 to 8 holds the given function. Input 1 is not checked because
        /// its property uses a different enum.
        /// </summary>
        public bool IsMapped(ACSCommAPI.DigitalInputConfiguration iOConfigSetting)
        {
            return (((((this.DigIn2 == iOConfigSetting) || (this.DigIn3 == iOConfigSetting)) || ((this.DigIn4 == iOConfigSetting) || (this.DigIn5 == iOConfigSetting))) || (((this.DigIn6 == iOConfigSetting) || (this.DigIn7 == iOConfigSetting)) || (this.DigIn8 == iOConfigSetting))));
        }

        /// <summary>
        /// Adds the function only when IsMapped reports it free, so a function already on one input
        /// is not offered again.
        /// </summary>
        private void AddIfUnmapped(List<ACSCommAPI.DigitalInputConfiguration> result, ACSCommAPI.DigitalInputConfiguration inputConfigSetting)
        {
            if (!this.IsMapped(inputConfigSetting))
            {
                result.Add(inputConfigSetting);
            }
        }

        /// <summary>
        /// Private, so XmlSerializer neither writes nor restores it.
        /// </summary>
        private bool IsModified { get; set; }

        /// <summary>
        /// Each DigIn/DigOut setter sets IsModified only when the value really changes. Writing the
        /// same value again does not cause a resend.
        /// </summary>
        public ACSCommAPI.DigitalInputOneConfiguration DigIn1
        {
            get
            {
                return this._DigIn1;
            }
            set
            {
                if (this._DigIn1 != value)
                {
                    this._DigIn1 = value;
                    this.IsModified = true;
                }
            }
        }

        public ACSCommAPI.DigitalInputConfiguration DigIn2
        {
            get
            {
                return this._DigIn2;
            }
            set
            {
                if (this._DigIn2 != value)
                {
                    this._DigIn2 = value;
                    this.IsModified = true;
                }
            }
        }

        public ACSCommAPI.DigitalInputConfiguration DigIn3
        {
            get
            {
                return this._DigIn3;
            }
            set
            {
                if (this._DigIn3 != value)
                {
                    this._DigIn3 = value;
                    this.IsModified = true;
                }
            }
        }

        public ACSCommAPI.DigitalInputConfiguration DigIn4
        {
            get
            {
                return this._DigIn4;
            }
            set
            {
                if (this._DigIn4 != value)
                {
                    this._DigIn4 = value;
                    this.IsModified = true;
                }
            }
        }

        public ACSCommAPI.DigitalInputConfiguration DigIn5
        {
            get
            {
                return this._DigIn5;
            }
            set
            {
                if (this._DigIn5 != value)
                {
                    this._DigIn5 = value;
                    this.IsModified = true;
                }
            }
        }

        public ACSCommAPI.DigitalInputConfiguration DigIn6
        {
            get
            {
                return this._DigIn6;
            }
            set
            {
                if (this._DigIn6 != value)
                {
                    this._DigIn6 = value;
                    this.IsModified = true;
                }
            }
        }

        public ACSCommAPI.DigitalInputConfiguration DigIn7
        {
            get
            {
                return this._DigIn7;
            }
            set
            {
                if (this._DigIn7 != value)
                {
                    this._DigIn7 = value;
                    this.IsModified = true;
                }
            }
        }

        public ACSCommAPI.DigitalInputConfiguration DigIn8
        {
            get
            {
                return this._DigIn8;
            }
            set
            {
                if (this._DigIn8 != value)
                {
                    this._DigIn8 = value;
                    this.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Off is always offered, and DRIVE_FAULT is added only when output 4 does not already have
        /// it.
        /// </summary>
        public List<ACSCommAPI.DigitalOutputConfiguration> UnmappedOutputConfigSettings()
        {
            List<ACSCommAPI.DigitalOutputConfiguration> list = new List<ACSCommAPI.DigitalOutputConfiguration> {
                ACSCommAPI.DigitalOutputConfiguration.Off
            };
            List<ACSCommAPI.DigitalOutputConfiguration> result = list;
            this.AddIfUnmapped(result, ACSCommAPI.DigitalOutputConfiguration.DRIVE_FAULT);
            return result;
        }

        /// <summary>
        /// Output 4 is the only configurable output, so this is a single comparison.
        /// </summary>
        public bool IsMapped(ACSCommAPI.DigitalOutputConfiguration outputConfigSetting)
        {
            return (this.DigOut4 == outputConfigSetting);
        }

        private void AddIfUnmapped(List<ACSCommAPI.DigitalOutputConfiguration> result, ACSCommAPI.DigitalOutputConfiguration iOConfigSetting)
        {
            if (!this.IsMapped(iOConfigSetting))
            {
                result.Add(iOConfigSetting);
            }
        }

        public ACSCommAPI.DigitalOutputConfiguration DigOut4
        {
            get
            {
                return this._DigOut4;
            }
            set
            {
                if (this._DigOut4 != value)
                {
                    this._DigOut4 = value;
                    this.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Sends nothing unless base.okToSend() allows it and something changed since the last send
        /// or read.
        /// </summary>
        public void SendSettingsToDrive()
        {
            if (!base.okToSend() || !this.IsModified)
            {
                return;
            }
            ACSCommAPI.Instance.CurrentDIFLAGS();
            // Inputs 2 to 8 are each written as 0 before they get their new values, so every input
            // goes through 0 during the send.
            this.UnmapAllDigitalInputs();
            // Each enum is sent as its underlying integer, widened to long.
            base.SendDriveValue(ACSCommAPI.Instance.DITWO, (long) ((int) this.DigIn2));
            base.SendDriveValue(ACSCommAPI.Instance.DITHREE, (long) ((int) this.DigIn3));
            base.SendDriveValue(ACSCommAPI.Instance.DIFOUR, (long) ((int) this.DigIn4));
            base.SendDriveValue(ACSCommAPI.Instance.DIFIVE, (long) ((int) this.DigIn5));
            base.SendDriveValue(ACSCommAPI.Instance.DISIX, (long) ((int) this.DigIn6));
            base.SendDriveValue(ACSCommAPI.Instance.DISEVEN, (long) ((int) this.DigIn7));
            base.SendDriveValue(ACSCommAPI.Instance.DIEIGHT, (long) ((int) this.DigIn8));
            base.SendDriveValue(ACSCommAPI.Instance.DOFOUR, (long) ((int) this.DigOut4));
            // Input 1 is written after all the other inputs and output 4.
            base.SendDriveValue(ACSCommAPI.Instance.DIONE, (long) ((int) this.DigIn1));
            ACSCommAPI.Instance.CurrentDIFLAGS();
            // The flag is cleared only after every write has returned. If a write throws, the flag
            // stays set and the next call sends everything again.
            this.IsModified = false;
        }

        /// <summary>
        /// Writes 0 to inputs 2 to 8 only. Input 1 and output 4 are left alone.
        /// </summary>
        private void UnmapAllDigitalInputs()
        {
            base.SendDriveValue(ACSCommAPI.Instance.DITWO, (long) 0L);
            base.SendDriveValue(ACSCommAPI.Instance.DITHREE, (long) 0L);
            base.SendDriveValue(ACSCommAPI.Instance.DIFOUR, (long) 0L);
            base.SendDriveValue(ACSCommAPI.Instance.DIFIVE, (long) 0L);
            base.SendDriveValue(ACSCommAPI.Instance.DISIX, (long) 0L);
            base.SendDriveValue(ACSCommAPI.Instance.DISEVEN, (long) 0L);
            base.SendDriveValue(ACSCommAPI.Instance.DIEIGHT, (long) 0L);
        }

        /// <summary>
        /// Unlike SendSettingsToDrive, this checks neither okToSend nor IsModified before reading.
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            ACSCommAPI instance = ACSCommAPI.Instance;
            // Assigning through the properties sets IsModified for each value that differs from
            // the current one.
            this.DigIn2 = this.GetAndParseDigitalInput(instance.DITWO);
            this.DigIn3 = this.GetAndParseDigitalInput(instance.DITHREE);
            this.DigIn4 = this.GetAndParseDigitalInput(instance.DIFOUR);
            this.DigIn5 = this.GetAndParseDigitalInput(instance.DIFIVE);
            this.DigIn6 = this.GetAndParseDigitalInput(instance.DISIX);
            this.DigIn7 = this.GetAndParseDigitalInput(instance.DISEVEN);
            this.DigIn8 = this.GetAndParseDigitalInput(instance.DIEIGHT);
            // Enum.Parse accepts any numeric string, so a drive value with no matching enum member
            // still converts and is stored as that number.
            this.DigOut4 = (ACSCommAPI.DigitalOutputConfiguration) Enum.Parse(typeof(ACSCommAPI.DigitalOutputConfiguration), ((ACSReadableParameter) instance.DOFOUR).Get().ResponseValueLong().ToString());
            this.DigIn1 = (ACSCommAPI.DigitalInputOneConfiguration) Enum.Parse(typeof(ACSCommAPI.DigitalInputOneConfiguration), ((ACSReadableParameter) instance.DIONE).Get().ResponseValueLong().ToString());
            // Cleared after all reads, so values just read from the drive are not sent back unless
            // changed later. A failing read throws before this line and leaves the flag as it was.
            this.IsModified = false;
        }

        /// <summary>
        /// Reads the parameter as a long, turns it into its decimal string and parses that string
        /// into the input enum.
        /// </summary>
        private ACSCommAPI.DigitalInputConfiguration GetAndParseDigitalInput(ACSReadableWritableParameter param)
        {
            return (ACSCommAPI.DigitalInputConfiguration) Enum.Parse(typeof(ACSCommAPI.DigitalInputConfiguration), ((ACSReadableParameter) param).Get().ResponseValueLong().ToString());
        }
    }
}
