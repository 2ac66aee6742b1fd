using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

using ACSCommLink;
using ModeSelectType = ACSCommLink.ACSCommAPI.ModeSelectType;
using DigitalInputConfiguration = ACSCommLink.ACSCommAPI.DigitalInputConfiguration;
using DigitalOutputConfiguration = ACSCommLink.ACSCommAPI.DigitalOutputConfiguration;
using INPUTType = ACSCommLink.ACSCommAPI.INPUTType;

using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// Class that knows how to set I/O configuration lines, process them and  read and write to drive
    /// </summary>
    public class IOConfiguration : DriveIO
    {
        #region Event

        /// <summary>
        /// A delegate to describe the format that the IOConfigurationUpdated event will use.  
        /// </summary>
        public delegate void IOConfigurationUpdatedHandler();

        /// <summary>
        /// An event to occur whenever the io config has been updated.  Can be used to update the UI.
        /// 
        /// To use, simply add it to a method in your page class using the same signature that is used here.
        /// 
        /// Also, be sure to add the handler to the page class.
        /// </summary>
        public event IOConfigurationUpdatedHandler OnIOConfigurationUpdated;

        /// <summary>
        /// Used to find out if the IOConfigurationUpdated event has had an 
        /// event handler attached to it.
        /// </summary>
        /// <returns>True if some object has registered to handle the event.  False if it is not hooked up.</returns>
        public bool HasIOConfigEventBeenAdded()
        {
            bool result;

            if (this.OnIOConfigurationUpdated == null)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }
        #endregion

        #region private data 

        /// <summary>
        /// Starts as NotDefined so that the first ModeSelectType assignment runs the default branch
        /// of the setter unless a specific mode is given.
        /// </summary>
        private ModeSelectType _ModeSelectTypeParameter = ModeSelectType.NotDefined;
        
        //backing member for DigitalInputDebounce
        private UserTimeMeasurement _DigitalInputDebounce;

        //indexer on startup setting
        private BoolParameter _indexerOnStartup = new BoolParameter() { Value = false };
        //Pneumatic mode after homing setting
        private BoolParameter _pneumaticMoveAfterHome = new BoolParameter() { Value = false };


        private DigitalInputConfiguration _DigIn1 = DigitalInputConfiguration.None;
        private DigitalInputConfiguration _DigIn2 = DigitalInputConfiguration.None;
        private DigitalInputConfiguration _DigIn3 = DigitalInputConfiguration.None;
        private DigitalInputConfiguration _DigIn4 = DigitalInputConfiguration.None;
        private DigitalInputConfiguration _DigIn5 = DigitalInputConfiguration.None;
        private DigitalInputConfiguration _DigIn6 = DigitalInputConfiguration.None;
        private DigitalInputConfiguration _DigIn7 = DigitalInputConfiguration.None;
        private DigitalInputConfiguration _DigIn8 = DigitalInputConfiguration.None;

        private DigitalOutputConfiguration _DigOut1 = DigitalOutputConfiguration.None;
        private DigitalOutputConfiguration _DigOut2 = DigitalOutputConfiguration.None;
        private DigitalOutputConfiguration _DigOut3 = DigitalOutputConfiguration.None;
        private DigitalOutputConfiguration _DigOut4 = DigitalOutputConfiguration.None;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor - sets all DIn's to DigitalInputConfiguration.None and marks data as modified.
        /// Doesn't read from drive, so UpdateFromDrive process is needed to get them later.
        /// </summary>
        public IOConfiguration()
        {
            _ModeSelectTypeParameter = ModeSelectType.NotDefined;

            //init the parameters that didn't get decalred out of the gate.
            _DigIn1 = DigitalInputConfiguration.None;
            _DigIn2 = DigitalInputConfiguration.None;
            _DigIn3 = DigitalInputConfiguration.None;
            _DigIn4 = DigitalInputConfiguration.None;
            _DigIn5 = DigitalInputConfiguration.None;
            _DigIn6 = DigitalInputConfiguration.None;
            _DigIn7 = DigitalInputConfiguration.None;
            _DigIn8 = DigitalInputConfiguration.None;

            // Marked as modified from the start so the first SendSettingsToDrive writes the full
            // mapping, even if no line was changed after construction.
            this.IsModified = true;
        }

        #endregion

        #region Public methods
        /// <summary>
        /// In 1.1 DigitalInput mapping, specific inputs could indicate specific modes of operation,
        /// making that mode of operation default - or set to that mode - and not configurable at the user level.
        /// This is true in modes like 3 and 4 for example.
        /// 
        /// In 1.2, this is not the case.  For any Phoenix Motion Mode, the user can map an input to perform any
        /// function available to any IO mapping.
        /// 
        /// The way that we let them do this in the UI is that if they choose PhoenixMotion3 mode, they initially govern
        /// the mapping of inputs according to the defaults for that mode.  If they subsequently choose a command mode where
        /// the inputs change their meaning to command (jog plus, etc) or to the defaults of a specific layout, like 7segment, we
        /// warn them, then we unmap all possible input combinations from the drive, and go on.
        /// 
        /// This assists us greatly on the client side, because we no longer have to be involved in the "What does this mode of
        /// operation mean to how inputs and outputs are DEAD on arrival, and how they must be assigned in the UI.  
        /// 
        /// That's why this function exists: because we want to be able to set the ModeSelectType and have the various shortcuts make
        /// the right adjustments to the current mapping.
        /// </summary>
        [XmlIgnore]
        public ModeSelectType ModeSelectType
        {
            get
            {
                return this._ModeSelectTypeParameter;
            }
            set
            {
                // Use a state-machine of sorts, "unhook" DigIn mappings that only make sense for a specific ModeSelect value type.  That way
                // changing to a new Mode unhooks the inputs which were hooked before by a totally different mode. 
                // For example - when PFCE was in place - mode four was 7 inputs and switching from PFC to PFCE would leave an extraneous
                // input mapped mysteriously to outer limiit or something.  This way, this kind of issue is resolved. This is a key point for SPTe!
                this._ModeSelectTypeParameter = value;

                // Each case clears only the functions that the new mode takes over on those lines.
                // A line holding any other function keeps it.
                switch (value)
                {
                    case ModeSelectType.PhoenixModePtCES_Mode5:
                        // Inputs 6 to 8 exist only on drives with eight inputs, so nothing is
                        // cleared on smaller drives.
                        if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                        {
                            // Chained calls clear the line if it holds any one of the listed
                            // functions. Example: DigIn6 = Marker becomes None, and DigIn6 = Load
                            // is left as Load.
                            this.DigIn6 = this.UnconfigureThis(DigIn6, DigitalInputConfiguration.JogMinus);
                            this.DigIn6 = this.UnconfigureThis(DigIn6, DigitalInputConfiguration.InnerLimit);
                            this.DigIn6 = this.UnconfigureThis(DigIn6, DigitalInputConfiguration.Marker);
                            this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.JogMinus);
                            this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.InnerLimit);
                            this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.Marker);
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.JogMinus);
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.InnerLimit);
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.Marker);
                        }
                        break;

                    case ModeSelectType.PhoenixModePt8Inputs_Mode6:
                    case ModeSelectType.PhoenixModePt8Inputs_Mode7:
                        if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                        {
                            this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.InnerLimit);
                            this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.Marker);
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.InnerLimit);
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.Marker);
                        }
                        break;

                    case ModeSelectType.PhoenixModePt9Inputs_Mode8:
                        if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                        {
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.Marker);
                        }
                        break;
                    
                    case ModeSelectType.Velocity7Speeds_Mode0:
                        if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                        {
                            this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.InnerLimit);
                            this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.Marker);
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.InnerLimit);
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.Marker);
                        }
                        break;

                    case ModeSelectType.Velocity15Speeds_Mode1:
                        if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                        {
                            this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.Marker);
                        }
                        break;

                    case ModeSelectType.Push_PullForce_Mode2:
                        // Nothing gets automatically unmapped for mode 2 so leave as is.
                        break;
                    // Every mode not listed, including the command modes, clears jog, inner limit
                    // and marker from inputs 5 to 8. There is no eight-input check here; the
                    // setters only store the value.
                    default:
                        this.DigIn5 = this.UnconfigureThis(DigIn5, DigitalInputConfiguration.JogPlus);
                        this.DigIn5 = this.UnconfigureThis(DigIn5, DigitalInputConfiguration.JogMinus);
                        this.DigIn5 = this.UnconfigureThis(DigIn5, DigitalInputConfiguration.InnerLimit);
                        this.DigIn5 = this.UnconfigureThis(DigIn5, DigitalInputConfiguration.Marker);

                        this.DigIn6 = this.UnconfigureThis(DigIn6, DigitalInputConfiguration.JogPlus);
                        this.DigIn6 = this.UnconfigureThis(DigIn6, DigitalInputConfiguration.JogMinus);
                        this.DigIn6 = this.UnconfigureThis(DigIn6, DigitalInputConfiguration.InnerLimit);
                        this.DigIn6 = this.UnconfigureThis(DigIn6, DigitalInputConfiguration.Marker);

                        this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.JogPlus);
                        this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.JogMinus);
                        this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.InnerLimit);
                        this.DigIn7 = this.UnconfigureThis(DigIn7, DigitalInputConfiguration.Marker);

                        this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.JogPlus);
                        this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.JogMinus);
                        this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.InnerLimit);
                        this.DigIn8 = this.UnconfigureThis(DigIn8, DigitalInputConfiguration.Marker);

                        break;
                }

                // And if the event is live -and someone is ready for it to be triggered, then trigger it so the pages
                // can go bind/load the drive values under the new mapping.
                if (OnIOConfigurationUpdated != null)
                {
                    OnIOConfigurationUpdated();
                }
            }
        }

        /// <summary>
        /// This method provides a way to tell whether there is a DigitalConfig for an input and which one it is
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public INPUTType GetInput(DigitalInputConfiguration config)
        {
            // Returned when no line holds the function.
            INPUTType input = INPUTType.NotDefined;

            // The lines are checked from 1 to 8 and the first match wins. A function mapped to two
            // lines reports only the lower one. Passing None returns the first free line.
            if (this.DigIn1 == config)
            {
                input = INPUTType.Input1;
            }
            else if (this.DigIn2 == config)
            {
                input = INPUTType.Input2;
            }
            else if (this.DigIn3 == config)
            {
                input = INPUTType.Input3;
            }
            else if (this.DigIn4 == config)
            {
                input = INPUTType.Input4;
            }
            else if (this.DigIn5 == config)
            {
                input = INPUTType.Input5;
            }
            else if (this.DigIn6 == config)
            {
                input = INPUTType.Input6;
            }
            else if (this.DigIn7 == config)
            {
                input = INPUTType.Input7;
            }
            else if (this.DigIn8 == config)
            {
                input = INPUTType.Input8;
            }

            return input;
        }


        /// <summary>
        /// Used for undoing actions
        /// </summary>
        private DigitalInputConfiguration UnconfigureThis(DigitalInputConfiguration currentValue, DigitalInputConfiguration testValue)
        {
            // Returns None only when the line holds exactly the tested function. Otherwise the
            // current value comes back unchanged, so the setter sees no change and raises no
            // event.
            if (currentValue == testValue)
            {
                return DigitalInputConfiguration.None;
            }
            else
            {
                return currentValue;
            }
        }

        /// <summary>
        /// This method returns a list of all the DIN configuration settings that are not already used
        /// </summary>
        public List<DigitalInputConfiguration> UnmappedInputConfigSettings()
        {
            // None is always first, so the list is never empty and a line can always be cleared,
            // even though None is usually already mapped.
            List<DigitalInputConfiguration> result = new List<DigitalInputConfiguration>();

            result.Add(DigitalInputConfiguration.None);

            // The offered functions depend on the mode. Modes 14 and 16 get only three functions.
            // The indexer load functions appear only in the default branch.
            switch (this.ModeSelectType)
            {
                case ModeSelectType.CommandPositioning_Positioner_Mode14:
                case ModeSelectType.CommandVelocityForceScaled_Mode16:
                    this.AddIfUnmapped(result, DigitalInputConfiguration.StartMotion);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.DisplayEncoder);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Load);
                    break;
                case ModeSelectType.PhoenixModePt8Inputs_Mode6:
                case ModeSelectType.PhoenixModePt8Inputs_Mode7:
                case ModeSelectType.PhoenixModePt9Inputs_Mode8:
                case ModeSelectType.PhoenixModePtCES_Mode5:
                    this.AddIfUnmapped(result, DigitalInputConfiguration.OuterLimit);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.StartMotion);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Ack);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.DisplayEncoder);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Load);
                    // Jog, inner limit and marker are offered only when the drive allows any
                    // function on any input.
                    if (DriveRuleSet.Instance.DigitalInputAnyMapSupport == DriveRuleSet.Support.Supported)
                    {
                        this.AddIfUnmapped(result, DigitalInputConfiguration.JogPlus);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.JogMinus);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.InnerLimit);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.Marker);
                    }
                    break;
                case ModeSelectType.Indexer_Mode3:
                case ModeSelectType.Indexer_7Segment_Mode4:
                    this.AddIfUnmapped(result, DigitalInputConfiguration.IndexerAdvance);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.OuterLimit);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.StartMotion);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Ack);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.DisplayEncoder);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Load);
                    break;
                case ModeSelectType.Velocity7Speeds_Mode0:
                case ModeSelectType.Velocity15Speeds_Mode1:
                case ModeSelectType.Push_PullForce_Mode2:
                    this.AddIfUnmapped(result, DigitalInputConfiguration.IndexerAdvance);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.OuterLimit);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.StartMotion);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Ack);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.DisplayEncoder);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Load);
                    if (DriveRuleSet.Instance.DigitalInputAnyMapSupport == DriveRuleSet.Support.Supported)
                    {
                        this.AddIfUnmapped(result, DigitalInputConfiguration.JogPlus);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.JogMinus);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.InnerLimit);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.Marker);
                    }
                    break;
                default:
                    this.AddIfUnmapped(result, DigitalInputConfiguration.IndexerAdvance);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.OuterLimit);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.StartMotion);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Ack);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.DisplayEncoder);
                    this.AddIfUnmapped(result, DigitalInputConfiguration.Load);
                    if (DriveRuleSet.Instance.DigitalInputAnyMapSupport == DriveRuleSet.Support.Supported)
                    {
                        this.AddIfUnmapped(result, DigitalInputConfiguration.JogPlus);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.JogMinus);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.InnerLimit);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.Marker);
                    }

                    if (DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported)
                    {
                        this.AddIfUnmapped(result, DigitalInputConfiguration.IndexerLoadPositionNumber);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.IndexerLoadMode);
                        this.AddIfUnmapped(result, DigitalInputConfiguration.IndexerModifyProfile);
                    }

                    break;
            }

            return result;
        }

        /// <summary>
        /// Determines if an input is mapped to any of the 8 inputs, or not.  Useful and used when reading in inputs from drive
        /// where we want to make sure to NOT replace a known "command-based" input with a random fixed-function mode input
        /// that we don't know about in the UI.
        /// </summary>
        /// <param name="iOConfigSetting"></param>
        /// <returns></returns>
        public bool IsMapped(DigitalInputConfiguration iOConfigSetting)
        {
            // Covers all eight lines whatever the drive supports. A value left on an unsupported
            // line still counts as mapped.
            bool result = this.DigIn1 == iOConfigSetting ||
                this.DigIn2 == iOConfigSetting ||
                this.DigIn3 == iOConfigSetting ||
                    this.DigIn4 == iOConfigSetting ||
                    this.DigIn5 == iOConfigSetting ||
                    this.DigIn6 == iOConfigSetting ||
                    this.DigIn7 == iOConfigSetting ||
                    this.DigIn8 == iOConfigSetting;
            return result;
        }

        /// <summary>
        /// A helper method to build a list of all modes which have not yet been setup.
        /// This method was created to assist with the Methodology/Shortcut issues when it 
        /// comes time to show users a list of input flag settings, and how the "shortcut" 
        /// modes, like PFC, could show up there, at the drive level, and how we remove those
        /// inputs which would be mapped to clear up the display.
        /// </summary>
        /// <param name="result">the list where the mode will be inserted, if not mapped.</param>
        private void AddIfUnmapped(List<DigitalInputConfiguration> result, DigitalInputConfiguration inputConfigSetting)
        {
            // Skips functions already on a line, so no function is offered twice.
            if (!this.IsMapped(inputConfigSetting))
            {
                result.Add(inputConfigSetting);
            }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the digital input debounce.
        /// </summary>
        /// <value>The digital input debounce.</value>
        public UserTimeMeasurement DigitalInputDebounce
        {
            get
            {
                // Created lazily with limits of 1 ms to 29 ms and a default of 6 ms, given in
                // seconds.
                if (this._DigitalInputDebounce == null)
                {
                    this._DigitalInputDebounce = new UserTimeMeasurement(new TimeMeasurement()
                    {
                        Min = 1e-3M,
                        Max = 29e-3M,
                        Value = 6e-3M
                    });

                    // Precision follows the display unit. Example: the 6 ms default shows as 6.0
                    // in msec, or as 0.0060 in seconds.
                    if (this._DigitalInputDebounce.UnitsAbbreviation().ToLower().Contains("msec"))
                    {
                        this._DigitalInputDebounce.DecimalPlaces = 1;
                    }
                    else
                    {
                        this._DigitalInputDebounce.DecimalPlaces = 4;
                    }
                }

                return this._DigitalInputDebounce;
            }
            set
            {
                // Same lazy set-up as the getter, so the comparison below always has an existing
                // value to compare against.
                if (this._DigitalInputDebounce == null)
                {
                    this._DigitalInputDebounce = 
                        new UserTimeMeasurement(new TimeMeasurement() { Min = 1e-3M, Max = 29e-3M, Value = 6e-3M });
                    if (this._DigitalInputDebounce.UnitsAbbreviation().ToLower().Contains("msec"))
                    {
                        this._DigitalInputDebounce.DecimalPlaces = 1;
                    }
                    else
                    {
                        this._DigitalInputDebounce.DecimalPlaces = 4;
                    }
                }
                // Only the numeric value is compared. An equal value keeps the old object and
                // leaves the modified flag alone, so reading from the drive with the same value
                // does not force a resend.
                if (this._DigitalInputDebounce.Value != value.Value)
                {
                    this._DigitalInputDebounce = value;
                    this.IsModified = true;
                }
            }
        }

        /// <summary>
        /// True when the settings have changed since they were last read from or sent to the drive.
        /// </summary>
        private bool IsModified
        {
            get;
            set;
        }

        /// <summary>
        /// True to have the drive send indexer to the preferred closest home on powerup.
        /// </summary>
        public BoolParameter IndexerOnStartup
        {
            get
            {
                return this._indexerOnStartup;
            }
            set
            {
                this._indexerOnStartup = value;
            }
        }

        /// <summary>
        /// True to have drive move to last position after powerup when in a pneumatic mode.
        /// </summary>
        public BoolParameter PneumaticMoveAfterHome
        {
            get
            {
                return this._pneumaticMoveAfterHome;
            }
            set
            {
                this._pneumaticMoveAfterHome = value;
            }
        }
        #endregion

        #region Digital I/O lines
        /// <summary>
        /// What function do you want associated with DigIn1
        /// </summary>
        public DigitalInputConfiguration DigIn1
        {
            get
            {
                return this._DigIn1;
            }
            set
            {
                // Assigning the current value does nothing, so no event fires and the modified
                // flag stays as it is.
                if (this._DigIn1 != value)
                {
                    this._DigIn1 = value;
                    this.IsModified = true;
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigIn2
        /// </summary>
        public DigitalInputConfiguration DigIn2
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
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigIn3
        /// </summary>
        public DigitalInputConfiguration DigIn3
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
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigIn4
        /// </summary>
        public DigitalInputConfiguration DigIn4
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
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigIn5
        /// </summary>
        public DigitalInputConfiguration DigIn5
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
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigIn6
        /// </summary>
        public DigitalInputConfiguration DigIn6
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
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigIn7
        /// </summary>
        public DigitalInputConfiguration DigIn7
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
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigIn8
        /// </summary>
        public DigitalInputConfiguration DigIn8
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
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }

        #endregion

        #region Digital Output lines
        /// <summary>
        /// This method returns a list of all the Digital Output configuration settings that are not already used
        /// </summary>
        public List<DigitalOutputConfiguration> UnmappedOutputConfigSettings()
        {
            List<DigitalOutputConfiguration> result = new List<DigitalOutputConfiguration>();

            result.Add(DigitalOutputConfiguration.None);

            // Brake is offered only when the drive both allows any output mapping and supports a
            // brake output.
            if (DriveRuleSet.Instance.DigitalOutputAnyMapSupport == DriveRuleSet.Support.Supported &&
                DriveRuleSet.Instance.DigitalOutputBrakeSupport == DriveRuleSet.Support.Supported)
            {
                this.AddIfUnmapped(result, DigitalOutputConfiguration.Brake);
            }

            // In command modes 14 and 16 only None and, where supported, Brake are offered.
            if (DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType != ModeSelectType.CommandPositioning_Positioner_Mode14 &&
                DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType != ModeSelectType.CommandPositioning_Positioner_Mode14 &&
                DriveActuatorMotorAssembly.Instance.Drive.IOConfiguration.ModeSelectType != ModeSelectType.CommandVelocityForceScaled_Mode16)
            {
                this.AddIfUnmapped(result, DigitalOutputConfiguration.InnerLimit);

                if (DriveRuleSet.Instance.DigitalOutputAnyMapSupport == DriveRuleSet.Support.Supported)
                {
                    this.AddIfUnmapped(result, DigitalOutputConfiguration.OuterLimit);
                    this.AddIfUnmapped(result, DigitalOutputConfiguration.Fault);
                    this.AddIfUnmapped(result, DigitalOutputConfiguration.Marker);
                }

                if (DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported)
                {
                    // This test uses the drive's mode rather than this object's ModeSelectType.
                    if (DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ModeSelectType.CommandVelocityForce_Mode15 ||
                        DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType == ModeSelectType.CommandVelocityForceScaled_Mode16)
                    {
                        this.AddIfUnmapped(result, DigitalOutputConfiguration.IndexComplete);
                    }
                }

                if (DriveRuleSet.Instance.InPositionOutputSupport == DriveRuleSet.Support.Supported)
                {
                    this.AddIfUnmapped(result, DigitalOutputConfiguration.InPosition);
                }
            }

            return result;
        }

        /// <summary>
        /// Determines if an output setting is mapped to any of the available outputs, or not.
        /// </summary>
        /// <param name="outputConfigSetting"></param>
        /// <returns></returns>
        public bool IsMapped(DigitalOutputConfiguration outputConfigSetting)
        {
            bool result;
            // Outputs 3 and 4 count only on four-output drives. On two-output drives any values
            // left there are ignored.
            if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
            {
                result = this.DigOut1 == outputConfigSetting ||
                    this.DigOut2 == outputConfigSetting ||
                    this.DigOut3 == outputConfigSetting ||
                    this.DigOut4 == outputConfigSetting;
            }
            else
            {
                result = this.DigOut1 == outputConfigSetting ||
                    this.DigOut2 == outputConfigSetting;
            }
            return result;
        }

        /// <summary>
        /// A helper method to build a list of all Digital Output modes which have not yet been setup.
        /// This method was created to assist with the Methodology/Shortcut issues when it 
        /// comes time to show users a list of flag settings, and how the "shortcut" 
        /// modes, like PFC, could show up there, at the drive level, and how we remove those
        /// inputs which would be mapped to clear up the display.
        /// </summary>
        /// <param name="result">the list where the mode will be inserted, if not mapped.</param>
        private void AddIfUnmapped(List<DigitalOutputConfiguration> result, DigitalOutputConfiguration iOConfigSetting)
        {
            // Skips functions already on an output, so no function is offered twice.
            if (!this.IsMapped(iOConfigSetting))
            {
                result.Add(iOConfigSetting);
            }
        }

        /// <summary>
        /// What function do you want associated with DigOut1
        /// </summary>
        public DigitalOutputConfiguration DigOut1
        {
            get
            {
                return this._DigOut1;
            }
            set
            {
                if (this._DigOut1 != value)
                {
                    this._DigOut1 = value;
                    this.IsModified = true;
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigOut2
        /// </summary>
        public DigitalOutputConfiguration DigOut2
        {
            get
            {
                return this._DigOut2;
            }
            set
            {
                if (this._DigOut2 != value)
                {
                    this._DigOut2 = value;
                    this.IsModified = true;
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigOut3
        /// </summary>
        public DigitalOutputConfiguration DigOut3
        {
            get
            {
                return this._DigOut3;
            }
            set
            {
                if (this._DigOut3 != value)
                {
                    this._DigOut3 = value;
                    this.IsModified = true;
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        /// <summary>
        /// What function do you want associated with DigOut4
        /// </summary>
        public DigitalOutputConfiguration DigOut4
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
                    if (this.OnIOConfigurationUpdated != null)
                    {
                        this.OnIOConfigurationUpdated();
                    }
                }
            }
        }
        #endregion

        #region Methods - write to drive
        /// <summary>
        /// Send settings to drive
        /// </summary>
        public void SendSettingsToDrive()
        {
            // The debounce is written whenever sending is allowed, whether or not anything
            // changed.
            if (this.okToSend())
            {
                ACSCommAPI api = ACSCommAPI.Instance;
                this.SendDriveValue(api.DIDEB, this.DigitalInputDebounce);
            }

            // The start-up options are written whenever the drive supports them, without checking
            // okToSend or the modified flag.
            if (DriveRuleSet.Instance.IndexerOnPowerupSupport == DriveRuleSet.Support.Supported)
            {
                ACSCommAPI api = ACSCommAPI.Instance;
                this.SendDriveValue(api.idxAUTO, this.IndexerOnStartup);
            }

            if (DriveRuleSet.Instance.PneumaticMoveToInputAtPower == DriveRuleSet.Support.Supported)
            {
                ACSCommAPI api = ACSCommAPI.Instance;
                this.SendDriveValue(api.PFMP, this.PneumaticMoveAfterHome);
            }

            // The line mapping is rewritten only when something changed since the last read or
            // send.
            if (okToSend() && this.IsModified)
            {
                ACSCommAPI acsApi = ACSCommAPI.Instance; // alias this object for make code writing a bit quicker in the block below.

                acsApi.CurrentDIFLAGS();
                // Every input is first set to 0. That way no function is held by an old line while
                // it is being written to a new one, for example when two inputs swap functions.
                this.UnmapAllDigitalInputs();
                acsApi.CurrentDIFLAGS();

                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported ||
                    DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                {
                    // Input 1 is written later, after the outputs, once all other lines have their
                    // new functions.
                    SendDriveValue(acsApi.DITWO, (long)this.DigIn2);
                    SendDriveValue(acsApi.DITHREE, (long)this.DigIn3);
                    SendDriveValue(acsApi.DIFOUR, (long)this.DigIn4);
                }

                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(acsApi.DIFIVE, (long)this.DigIn5);
                    SendDriveValue(acsApi.DISIX, (long)this.DigIn6);
                    SendDriveValue(acsApi.DISEVEN, (long)this.DigIn7);
                    SendDriveValue(acsApi.DIEIGHT, (long)this.DigIn8);
                }

                // Outputs are cleared the same way before they are rewritten.
                this.UnmapAllDigitalOutputs();
                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(acsApi.DOONE, (long)this.DigOut1);
                    SendDriveValue(acsApi.DOTWO, (long)this.DigOut2);
                }
                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(acsApi.DOTHREE, (long)this.DigOut3);
                    SendDriveValue(acsApi.DOFOUR, (long)this.DigOut4);
                }
                // only for SPT-E 30.6+
                // Command Velocity mode dynamically remaps digin1 thru to reference/jog clear/jog occurs 
                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported ||
                    DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                {
                    SendDriveValue(acsApi.DIONE, (long)this.DigIn1);
                }

                acsApi.CurrentDIFLAGS();
                // Cleared only after every write, so an exception during the writes leaves the
                // flag set and the next send tries again.
                this.IsModified = false;
            }
        }

        /// <summary>
        /// Unmap the digital inputs so that they can be re-assigned.
        /// </summary>
        private void UnmapAllDigitalInputs()
        {
            if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported ||
                    DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
            {
                ACSCommAPI acsApi = ACSCommAPI.Instance; // alias this object for make code writing a bit quicker in the block below.

                // 0 is written as the raw value for an unassigned line.
                SendDriveValue(acsApi.DIONE, 0L);
                SendDriveValue(acsApi.DITWO, 0L);
                SendDriveValue(acsApi.DITHREE, 0L);
                SendDriveValue(acsApi.DIFOUR, 0L);
            }
            if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
            {
                ACSCommAPI acsApi = ACSCommAPI.Instance; // alias this object for make code writing a bit quicker in the block below.

                SendDriveValue(acsApi.DIFIVE, 0L);
                SendDriveValue(acsApi.DISIX, 0L);
                SendDriveValue(acsApi.DISEVEN, 0L);
                SendDriveValue(acsApi.DIEIGHT, 0L);
            }

            // Raise the event in the model letting subscribers know that we did something interesting
            // with the IOConfiguration.
            if (this.OnIOConfigurationUpdated != null)
            {
                // Subscribers are told here, but the fields still hold the user's mapping. Only
                // the drive was cleared.
                OnIOConfigurationUpdated();
            }
        }

        /// <summary>
        /// Unmap the digital outputs so that they can be re-assigned.
        /// </summary>
        private void UnmapAllDigitalOutputs()
        {
            if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported ||
                    DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
            {
                ACSCommAPI acsApi = ACSCommAPI.Instance; 

                // Outputs 1 and 2 are cleared when either two or four outputs are supported.
                SendDriveValue(acsApi.DOONE, 0L);
                SendDriveValue(acsApi.DOTWO, 0L);
            }
            if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
            {
                ACSCommAPI acsApi = ACSCommAPI.Instance; 

                SendDriveValue(acsApi.DOTHREE, 0L);
                SendDriveValue(acsApi.DOFOUR, 0L);
            }

            // Raise the event in the model letting subscribers know that we did something interesting
            // with the IOConfiguration.
            if (this.OnIOConfigurationUpdated != null)
            {
                OnIOConfigurationUpdated();
            }
        }
        #endregion

        #region Methods - read from drive

        /// <summary>
        /// Read settings from drive
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            ACSCommAPI api = ACSCommAPI.Instance;

            // The debounce is read on every drive. The mapped inputs and outputs depend on the
            // supported line count.
            ReadDriveValue(this.DigitalInputDebounce, api.DIDEB);

            if (DriveRuleSet.Instance.IndexerOnPowerupSupport == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(this.IndexerOnStartup, api.idxAUTO);
            }

            if (DriveRuleSet.Instance.PneumaticMoveToInputAtPower == DriveRuleSet.Support.Supported)
            {
                ReadDriveValue(this.PneumaticMoveAfterHome, api.PFMP);
            }

            if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported ||
                    DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
            {
                // The values go through the setters, which raise the update event and set the
                // modified flag for each line that changes. The flag is reset at the end.
                this.DigIn2 = this.GetAndParseDigitalInput(api.DITWO);
                this.DigIn3 = this.GetAndParseDigitalInput(api.DITHREE);
                this.DigIn4 = this.GetAndParseDigitalInput(api.DIFOUR);
            }

            if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported)
            {
                this.DigIn5 = this.GetAndParseDigitalInput(api.DIFIVE);
                this.DigIn6 = this.GetAndParseDigitalInput(api.DISIX);
                this.DigIn7 = this.GetAndParseDigitalInput(api.DISEVEN);
                this.DigIn8 = this.GetAndParseDigitalInput(api.DIEIGHT);
            }
            // Outputs and input 1 are read inside the try block. Only an ApplicationException
            // whose message contains "parse" triggers a second read of the same values.
            try
            {
                if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                {
                    this.DigOut1 = (DigitalOutputConfiguration)Enum.Parse(typeof(DigitalOutputConfiguration), ((ACSReadableParameter)api.DOONE).Get().ResponseValueLong().ToString());
                    this.DigOut2 = (DigitalOutputConfiguration)Enum.Parse(typeof(DigitalOutputConfiguration), ((ACSReadableParameter)api.DOTWO).Get().ResponseValueLong().ToString());
                }

                if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                {
                    this.DigOut3 = (DigitalOutputConfiguration)Enum.Parse(typeof(DigitalOutputConfiguration), ((ACSReadableParameter)api.DOTHREE).Get().ResponseValueLong().ToString());
                    this.DigOut4 = (DigitalOutputConfiguration)Enum.Parse(typeof(DigitalOutputConfiguration), ((ACSReadableParameter)api.DOFOUR).Get().ResponseValueLong().ToString());
                }
                if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported ||
                    DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                {
                    this.DigIn1 = (DigitalInputConfiguration)Enum.Parse(typeof(DigitalInputConfiguration), ((ACSReadableParameter)api.DIONE).Get().ResponseValueLong().ToString());
                }

            }
            catch (System.ApplicationException appEx)
            {
                /* Trying to get the IO settings from drive, and if mode is not setup for Drive at that time, can get exception
                downstream in UI when trying to set the DIO variables based on UPDATED flags.
                 This only appplies to SPT drives supporting the inputs and outputs, so guard and capture, then retry.
                 */
                if (appEx.Message.Contains("parse"))
                {
                    if (DriveRuleSet.Instance.DigitalOutputTwoSupport == DriveRuleSet.Support.Supported)
                    {
                        this.DigOut1 = (DigitalOutputConfiguration)Enum.Parse(typeof(DigitalOutputConfiguration), ((ACSReadableParameter)api.DOONE).Get().ResponseValueLong().ToString());
                        this.DigOut2 = (DigitalOutputConfiguration)Enum.Parse(typeof(DigitalOutputConfiguration), ((ACSReadableParameter)api.DOTWO).Get().ResponseValueLong().ToString());
                    }

                    if (DriveRuleSet.Instance.DigitalOutputFourSupport == DriveRuleSet.Support.Supported)
                    {
                        this.DigOut3 = (DigitalOutputConfiguration)Enum.Parse(typeof(DigitalOutputConfiguration), ((ACSReadableParameter)api.DOTHREE).Get().ResponseValueLong().ToString());
                        this.DigOut4 = (DigitalOutputConfiguration)Enum.Parse(typeof(DigitalOutputConfiguration), ((ACSReadableParameter)api.DOFOUR).Get().ResponseValueLong().ToString());
                    }
                    if (DriveRuleSet.Instance.DigitalInputEightSupport == DriveRuleSet.Support.Supported ||
                        DriveRuleSet.Instance.DigitalInputFourSupport == DriveRuleSet.Support.Supported)
                    {
                        this.DigIn1 = (DigitalInputConfiguration)Enum.Parse(typeof(DigitalInputConfiguration), ((ACSReadableParameter)api.DIONE).Get().ResponseValueLong().ToString());
                    }
                }
                else
                {
                    throw;
                }
            }
            // What was just read matches the drive, so nothing is pending to send.
            this.IsModified = false;
        }


        /// <summary>
        /// Parse the digital input readback into an enumeration type, check and handle any bad parse assignments from 
        /// bad or garbled drive data so the user isn't blocked from editing or a dialog appear that they wouldn
        /// need to dismiss.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private DigitalInputConfiguration GetAndParseDigitalInput(ACSReadableWritableParameter param)
        {
            // An ApplicationException whose message does not mention "parse" propagates to the caller.
            // The value read is then parsed into the enum.
            long controllerValue = 0;

            try
            {
                controllerValue = ((ACSReadableParameter)param).Get().ResponseValueLong();
            }
            catch (ApplicationException e)
            {
                // A parse failure on the response is retried once with a fresh read. A second
                // failure propagates to the caller.
                if (e.Message.Contains("parse"))
                {
                    controllerValue = ((ACSReadableParameter)param).Get().ResponseValueLong();
                }
                else
                {
                    throw;
                }
            }
            // Enum.Parse accepts any numeric string, so a number with no named member is still
            // stored and does not throw.
            return (DigitalInputConfiguration)Enum.Parse(typeof(DigitalInputConfiguration), controllerValue.ToString());
        }
        #endregion
    }
}
