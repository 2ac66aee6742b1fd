/*
 * Talks to a motion drive over the link returned by ACSLinkManager.Instance.CurrentLink(), sending
 * query strings such as "?STAT" and turning the text replies into typed values and events. One
 * shared ACSCommAPI object keeps the last polled position, status, faults, inputs and outputs.
 * Each call to PollACSStatus compares fresh readings with those caches and raises
 * OnACSStatusChanged, OnPositionChanged, OnMotionStarted or OnMotionComplete only on a change or
 * on a periodic heartbeat. CurrentSTAT, CurrentFAULT and the other register readers query the
 * drive directly, while CurrentPosition, CurrentVelocity and CurrentIndex return cached values. A
 * list of up to five extra queries is read by PollUserDefinedParameters into a shared results
 * array, and enums and string tables map the drive's numeric codes, bit masks and mnemonics to
 * names.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;

namespace ACSCommLink
{
    /// <summary>
    /// All drive traffic here goes through the one current link. Of the polling methods, only
    /// PollACSStatus keeps its own re-entry flag; the profile, move-type, index and
    /// command-register polls have none.
    /// </summary>
    public class ACSCommAPI
    {
        /// <summary>
        /// Created on the first read of Instance, and every later read returns the same object.
        /// Caches, custom parameters and event subscriptions are therefore shared by all callers.
        /// </summary>
        private static ACSCommAPI instance_ = null;
        public static ACSCommAPI Instance
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new ACSCommAPI();
                    // Starting as stationary means the first STAT change that carries
                    // DriveInMotion raises OnMotionStarted in CheckForMoveComplete, rather than
                    // being taken as the end of a motion.
                    instance_.MotionComplete = true;
                }

                return instance_;
            }

        }

        /// <summary>
        /// Edge state for CheckForMoveComplete: true while the drive is taken as stationary. It is
        /// public and settable, so setting it from outside changes which edge of DriveInMotion
        /// raises the next motion event.
        /// </summary>
        public bool MotionComplete { get; set; }
        /// <summary>
        /// When set, the next PollACSStatus that reads all six values raises OnACSStatusChanged
        /// even with no change, then clears this flag. A poll that fails before that point leaves
        /// the flag set for the next try.
        /// </summary>
        public bool ForceUpdate_OnACSStatusChanged { get; set; }

        /// <summary>
        /// Codes read back from the CMDREG register by PollCurrentNetworkCommand;
        /// IsValidNetworkCommand compares the raw register integer with these numbers. Invalid
        /// (0xFF) is both the fallback for unknown codes and the starting value held in _cmdReg.
        /// </summary>
        public enum NetworkCommand
        {
            Disable = 0x00,
            Enable = 0x01,
            StartMotion = 0x03,
            Home = 0x05,
            SoftwareStop = 0x08,
            SoftwareStop2 = 0x09,
            StopMotion = 0x11,
            HomeHere = 0x15,      
            Invalid = 0xFF
        };

        /// <summary>
        /// Scans every declared member and returns the first whose integer equals value. Because
        /// Invalid is itself a member, 255 returns true with command set to Invalid. A value such
        /// as 2 matches nothing, so it returns false and leaves command at Invalid. The out value
        /// is set on every path, so callers may read it either way.
        /// </summary>
        public static bool IsValidNetworkCommand(int value, out NetworkCommand command)
        {
            command = NetworkCommand.Invalid;
            NetworkCommand[] vals = (NetworkCommand[])Enum.GetValues(typeof(NetworkCommand));
            foreach (NetworkCommand t in vals)
            {
                if ((int)t == value)
                {
                    command = t;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Values of the LINKCFG setting; NetworkLinkConfigString gives each of the five a display
        /// text.
        /// </summary>
        public enum NetworkLinkConfig
        {
            AutoNegotiate = 0x00,
            FullDuplex_100Mbps = 0x01,
            FullDuplex_10Mbps = 0x02,
            HalfDuplex_100Mbps = 0x03,
            HalfDuplex_10Mbps = 0x04
        };

        /// <summary>
        /// Indexing with a value outside the five members throws KeyNotFoundException. Check a
        /// value that comes from the drive before looking it up.
        /// </summary>
        public static Dictionary<NetworkLinkConfig, string> NetworkLinkConfigString = new Dictionary<NetworkLinkConfig, string>()
        { {NetworkLinkConfig.AutoNegotiate, "Auto Negotiate" }, 
          {NetworkLinkConfig.FullDuplex_100Mbps, "Full Duplex 100Mbps" }, 
          {NetworkLinkConfig.FullDuplex_10Mbps, "Full Duplex 10Mbps" }, 
          {NetworkLinkConfig.HalfDuplex_100Mbps, "Half Duplex 100Mbps" }, 
          {NetworkLinkConfig.HalfDuplex_10Mbps, "Half Duplex 10Mbps" }};

        /// <summary>
        /// Has an entry for every NetworkCommand member, so a lookup after IsValidNetworkCommand
        /// succeeds cannot miss. Both software-stop codes, 0x08 and 0x09, show the same text "SW
        /// Stop", so the text alone cannot tell them apart.
        /// </summary>
        public static Dictionary<NetworkCommand, string> NetworkCommandString = new Dictionary<NetworkCommand, string>() 
        { {NetworkCommand.Disable, "Disable" },
          {NetworkCommand.Enable, "Enable" },
          {NetworkCommand.StartMotion, "StartMotion" },
          {NetworkCommand.Home, "Home" },
          {NetworkCommand.SoftwareStop, "SW Stop" },
          {NetworkCommand.SoftwareStop2, "SW Stop" },
          {NetworkCommand.StopMotion, "StopMotion" },
          {NetworkCommand.HomeHere, "HomeHere" },
          {NetworkCommand.Invalid, "Invalid" } };

        /// <summary>
        /// Reset reasons as codes 0 to 3, with display text in WDTResetString.
        /// </summary>
        public enum WDTResetType
        {
            PowerCycle = 0x00,
            Unexpected = 0x01,
            UserInitiated = 0x02,
            SoftwareInitiated = 0x03
        };

        public static Dictionary<WDTResetType, string> WDTResetString = new Dictionary<WDTResetType, string>()
        { {WDTResetType.PowerCycle, "Power Cycle" }, 
          {WDTResetType.SoftwareInitiated, "Software Initiated" },
          {WDTResetType.Unexpected, "Unexpected" },
          {WDTResetType.UserInitiated, "User Initiated" }};

        /// <summary>
        /// Backing field for PollNumRetries; starts at 5 and is not range-checked.
        /// </summary>
        private int comNumRetries_ = 5;

        #region GLOBAL INTERNALS

        /// <summary>
        /// Move codes as the drive reports them for MOTT. PollCurrentMoveType casts the raw reply
        /// straight to this type, so a reply of 7 or 8, which no member has, still becomes a
        /// MoveType value that prints as the plain number.
        /// </summary>
        public enum MoveType
        {
            Absolute = 0,
            IncrPos = 1,
            IncrNeg = 2,
            JogPos = 3,
            JogNeg = 4,
            Home = 5,
            NoAction = 6,
            Force = 9,
            ForceAutoTuneMove = 10,
            IncrPosRotary = 11,
            IncrNegRotary = 12,
            VelocityFwd = 13,
            VelocityRev = 14,
            VelocityTuneMove = 15,
            StopMove = 16,

            // Names other versions of the model give the drive's moves above: each is that move.
            // The other names further below keep numbers of their own, above StopMove, which the
            // Mode Setup table does not offer.
            MoveAbsolute = Absolute,
            /// <summary>
            /// Each alias shares its target's number, so comparisons treat PTP and Absolute as
            /// equal. Enum.ToString for such a value may return any one of the names that share it.
            /// </summary>
            PTP = Absolute,
            POSITION1 = Absolute,
            PERFORM_POSITION_MOVE = Absolute,
            PERFORM_FORCE_MOVE = Force,
            PERFORM_VELOCITY_MOVE = VelocityFwd,
            NotConfigured = NoAction,
            MovePositive = IncrPos,
            MoveNegative = IncrNeg,
            GoHome = Home,
            NONE = NoAction,
            FORCE = Force,
            Stop = StopMove,
            STOP = StopMove,

            // Stepper moves (StepperConstants)
            MoveTouch = 17,
            MoveVelocity = 18,
            MoveRelative = 19,
            Dwell = 20,
            MovePause = 21,
            Index = 22,
            Rotary = 23,

            // Servo moves (ServoConstants)
            VELOCITY = 25,
            SNAPSHOT = 26,
            GEARING = 27,
            SERVOJOG = 28,
            SERVOOFF = 29,
            FIRMSTOP = 30,
            INDEX8POS = 31,
            INDEX16POS = 32,
            INDEX24POS = 33,
            INDEX32POS = 34,

            // Sequenced steps (MotionSequencer)
            SET_TORQUE_MODE = 35,
            SET_POSITION_VALUE = 36,
            WAIT_FOR_TIME_PERIOD = 37,
            STREAMING_POSITION_VALUES = 38,
            SET_FORCE_MODE = 39,
            SET_VELOCITY_MODE = 40,
            SET_POSITION_MODE = 41,
            PERFORM_PROFILE = 42,
            PERFORM_PURE_FORCE_MOVE = 46,

            // Mode setup record moves (ModeSetupRecord); ABS shares a switch with PTP in isValid
            ABS = 47,
            PTP_AUTO_ZERO = 48,
            TRAPVEL = 49,
            PTP_ASSESS_CAM = 50,
            ABS_ASSESS_HOME = 51,
            PTP_UPDATE_CAM = 52,
            ABS_UPDATE_HOME = 53,
            CONT_VEL_AUTO_ZERO = 54,
            ABS_ASSESS_CAM = 55,
            CONT_VEL = 56,
            CONT_VEL_NOTCH = 57,
            CONT_VEL_TORQUE = 58,

            Triangular = 59,
            AbsoluteInPosition = 60,

            // Main form (mode setup and indexer rows)
            MOVE_TYPE_9_PT = 62,
            MOVE_TYPE_11_PVT = 63,
            MOVE_TYPE_12_PARAMETER_SET_SWITCH = 64,
            MOVE_TYPE_13_MECHANICAL_ZERO = 65,
            MOVE_TYPE_14_ENABLE = 66,
            MOVE_TYPE_16_PT_NO_DWELL = 67,
            VelocityWait = 68,
            SyncMoveAddToQueuePosWait = 69
        };
        /// <summary>
        /// Bit mask of the drive's STAT register. PollACSStatus parses the reply as Int64 and casts
        /// it here, which in the default unchecked context keeps the low 32 bits. A reply of
        /// 2147483648 becomes 0x80000000, which is DriveHostInControl.
        /// </summary>
        [FlagsAttribute]
        public enum STATType
        {
            DriveEnabled = 0x000001,
            DriveHomed = 0x000002,
            DriveInMotion = 0x000004,
            DriveEStop = 0x000008,
            DriveJogging = 0x000010,
            DriveFWLimit = 0x000020,
            DriveRVLimit = 0x000040,
            DriveFWLimitLatch = 0x000080,
            DriveRVLimitLatch = 0x000100,
            DriveUpdateAnalogParam = 0x000200,
            DriveUpdateAnalogPos = 0x000400,
            DriveUpdateOutputs = 0x000800,
            DriveAnalogOutputPres = 0x001000,
            DriveEthernetConn = 0x002000,
            DriveManMode = 0x004000,
            DriveSampingInProg = 0x010000,
            DriveSamplingRTS = 0x020000,
            DriveSamplingTX = 0x040000,
            DriveWDEnabled = 0x080000,
            DriveBrakeNotActive = 0x100000,
            DriveUpdatePosPneumatic = 0x200000,
            DriveEPCorInProgress = 0x400000,
            DriveStopMotionInput = 0x800000,
            DriveIndexing = 0x1000000,
            DriveIndexerPaused = 0x2000000,
            LOCAL = 0x4000000,
            DownloadInitComplete = 0x8000000,

            // Other spellings the model uses for the bits above
            Enabled = DriveEnabled,
            Homed = DriveHomed,
            PointToPointMotion = DriveInMotion,
            Comm_HostControl = DriveHostInControl,
            SUBSRTS = DriveSamplingRTS,
            /// <summary>
            /// READYTO_MOVE is two bits together. Test it with (stat &amp; READYTO_MOVE) ==
            /// READYTO_MOVE, because a plain equality would also demand that every other bit be
            /// clear.
            /// </summary>
            READYTO_MOVE = DriveEnabled | DriveHomed,

            /// <summary>
            /// Written with unchecked because 0x80000000 is above int.MaxValue. As an int it is the
            /// sign bit, so the stored value is -2147483648, and a STAT with this bit set compares
            /// below zero.
            /// </summary>
            DriveHostInControl = unchecked((int)0x80000000)
        };

        /// <summary>
        /// Bit mask of the FAULTS register: several bits can be set at once, and NoFaults (0) means
        /// none.
        /// </summary>
        [FlagsAttribute]
            public enum FAULTType
        {
            NoFaults = 0x00000000,
            SafetyFaultPositiveLimit = 0x00000001,
            SafetyFaultNegativeLimit = 0x00000002,
            SafetyFaultSoftwareStop = 0x00000004,
            SafetyFaultPositionError = 0x00000008,
            CriticalFaultFeedbackError = 0x00000010,
            CriticalFaultOverCurrent = 0x00000020,
            CriticalFaultMotorOverTemp = 0x00000040,
            CriticalFaultDriveOverTemp = 0x00000080,
            CriticalFaultOverVoltage = 0x00000100,
            CriticalFaultUnderVoltage = 0x00000200,
            CriticalFaultFlashError = 0x00000400,
            CriticalFaultI2T = 0x00000800,
            CriticalFaultShortCircuit = 0x00001000,
            CriticalFaultWatchdog = 0x00002000,
            SafetyFaultVelocityError = 0x00004000
        };

        /// <summary>
        /// Every named fault bit ORed together, which is 0x7FFF (bits 0x0001 through 0x4000).
        /// MaskOffNonUserVisbleFaults uses it to drop any other bit.
        /// </summary>
        public const FAULTType allFaults = FAULTType.SafetyFaultPositiveLimit | FAULTType.SafetyFaultNegativeLimit | FAULTType.SafetyFaultSoftwareStop | FAULTType.SafetyFaultPositionError |
            FAULTType.CriticalFaultFeedbackError | FAULTType.CriticalFaultOverCurrent | FAULTType.CriticalFaultMotorOverTemp | FAULTType.CriticalFaultDriveOverTemp |
            FAULTType.CriticalFaultOverVoltage | FAULTType.CriticalFaultUnderVoltage | FAULTType.CriticalFaultFlashError | FAULTType.CriticalFaultI2T | FAULTType.CriticalFaultShortCircuit |
            FAULTType.CriticalFaultWatchdog | FAULTType.SafetyFaultVelocityError;

        /// <summary>
        /// Strips double quotes and semicolons, then accepts the text only if it exactly matches a
        /// member name; Enum.IsDefined on a string checks names, case-sensitively, not numbers. The
        /// reply "mm"; with quotes and a trailing semicolon becomes mm and returns
        /// ActuatorStrokeUnits.mm. Inches returns the value it shares with inch, while MM or 6
        /// return defaultValue. A null string throws at Replace.
        /// </summary>
        public static ActuatorStrokeUnits ToActuatorStrokeUnits(string strEnumValue, ActuatorStrokeUnits defaultValue)
        {
            string unitsName = strEnumValue.Replace("\"", "").Replace(";", "");
            if (!Enum.IsDefined(typeof(ActuatorStrokeUnits), unitsName))
            {
                return defaultValue;
            }
            return (ActuatorStrokeUnits)Enum.Parse(typeof(ActuatorStrokeUnits), unitsName);
        }


        #region [Private]




        /// <summary>
        /// Values from the last PollACSStatus that read all six items; each poll compares against
        /// them to decide what to log and whether to raise events. SimulateStat also writes _stat.
        /// </summary>
        private STATType _stat = 0;
        private FAULTType _faults = 0;
        private INPUTType _inputs = 0;
        private OUTPUTType _outputs = 0;

        /// <summary>
        /// _currentPosition is set by PollACSStatus from ?CPOS and returned by CurrentPosition.
        /// _currentVelocity is set from ?CVEL only while velocity polling is active.
        /// </summary>
        private decimal _currentPosition = 0;
        private decimal _currentVelocity = 0;

        /// <summary>
        /// _velRequest is the last time CurrentVelocity was called, or construction time.
        /// PollACSStatus reads ?CVEL only while less than _velocityTimeout (15 s) has passed since
        /// then. Velocity polling therefore stops 15 s after the last request and resumes on the
        /// first poll after the next CurrentVelocity call.
        /// </summary>
        private DateTime _velRequest = DateTime.Now;
        private TimeSpan _velocityTimeout = new TimeSpan(0, 0, 15);
        /// <summary>
        /// -1 until PollCurrentMotionIndex stores its first ?# reply.
        /// </summary>
        private int _currentIndex = -1;

        /// <summary>
        /// Last CMDREG value read. It starts at 255, the Invalid code, so a first read of any other
        /// code is logged.
        /// </summary>
        private int _cmdReg = 255;


        /// <summary>
        /// When true, PollACSStatus sends nothing and raises nothing, but still clears
        /// PollInProgress.
        /// </summary>
        public bool SilenceACSStatusPoller = false;
        /// <summary>
        /// Heartbeat threshold: the unchanged-poll counter must exceed this value, that is reach
        /// 11, before PollACSStatus raises OnACSStatusChanged anyway.
        /// </summary>
        private const int perodicPollStatForce = 10;
        /// <summary>
        /// Counts consecutive polls with no change. With nothing changing, polls 1 to 11 raise it
        /// from 0 to 11; poll 12 sees 11 &gt; 10, reports, and resets it to 0. A quiet drive is
        /// therefore reported every 12th poll. Calls rejected by PollInProgress add to the same
        /// counter.
        /// </summary>
        private int periodicPollStat_ = 0;
        /// <summary>
        /// Re-entry flag for PollACSStatus; a call that finds it set returns without polling. Once
        /// enough rejected calls push periodicPollStat_ past 10, the flag is cleared, so a poll
        /// that never returned cannot block polling forever.
        /// </summary>
        private bool PollInProgress = false;
        /// <summary>
        /// Last values read by PollCurrentProfile and PollCurrentMoveType, kept only so a log line
        /// is written when a reading changes.
        /// </summary>
        private decimal _position = 0;
        private decimal _velocity = 0;
        private decimal _accel = 0;
        private decimal _decel = 0;
        private decimal _force = 0;
        private MoveType _moveType = MoveType.NoAction;
        private const string assignmentOperator = "=";
        private const string queryOperator = "?";
        private const string separationOperator = ";";
        private const string indexOperator = "# ";
        private const int _parameterLimit = 5;
        /// <summary>
        /// Filled in pairs, one per custom parameter: the even index holds milliseconds since the
        /// first reply and the odd index holds the reply text.
        /// </summary>
        private string[] _customReturnedValues = new string[10];        // 5 parameters + 5 time values
        #endregion [Private]
        #endregion [INTERNALS]

        #region [EVENTS]
        /// <summary>
        /// Raised from PollACSStatus with the decoded values plus the raw Int64 STAT and FAULTS
        /// numbers. It fires before the caches are updated, so a handler reading LastDriveStatus
        /// still sees the previous STAT.
        /// </summary>
        public event ACSStatusChangedHandler OnACSStatusChanged = null;
        /// <summary>
        /// Raised from PollACSStatus only in a poll that reports, when the DriveSamplingRTS bit is
        /// set, just before OnACSStatusChanged.
        /// </summary>
        public event ACSSubscriptionRTSHandler OnACSSubscriptionRTS = null;
        /// <summary>
        /// Raised by the polls when a reply's text contains timeout, and by SignalConnectionLost.
        /// PollACSStatus, PollCurrentProfile, PollCurrentMoveType, PollCurrentMotionIndex and
        /// PollCurrentNetworkCommand only check this after a step has failed.
        /// </summary>
        public event ACS_ConnectionStateChangedHandler OnConnectionLost = null;
        /// <summary>
        /// OnMotionStarted and OnMotionComplete come from CheckForMoveComplete on DriveInMotion
        /// edges. OnPositionChanged is raised after _currentPosition takes a new ?CPOS value and
        /// uses the same parameterless handler type.
        /// </summary>
        public event ACSInMotionChangedHandler OnMotionStarted = null;
        public event ACSInMotionChangedHandler OnMotionComplete = null;
        public event ACSInMotionChangedHandler OnPositionChanged = null;
        /// <summary>
        /// Raised by PollUserDefinedParameters only after every custom query succeeded, passing the
        /// shared _customReturnedValues array itself.
        /// </summary>
        public event ACSCustomSubscriptionUpdatedHandler OnACSSCustomSubscriptionUpdated = null;
        #endregion [EVENTS]

        #region [Public]

        public int PollNumRetries
        {
            get
            {
                return comNumRetries_;
            }
            set
            {
                comNumRetries_ = value;
            }
        }

        /// <summary>
        /// 
        /// Provides access to any ACS user defined polls
        /// 
        /// </summary>
        public string[] ReturnedValues
        {
            // Returns the live array, not a copy, so its contents change under the caller on the
            // next PollUserDefinedParameters. Slots past twice the current parameter count keep
            // whatever an earlier, longer list left there, or null.
            get
            {
                return _customReturnedValues;
            }
        }

        /// <summary>
        /// 
        /// Returns a string list of all custom parameters
        /// 
        /// </summary>
        public string[] CustomParameters
        {
            get
            {
                // ToArray gives a snapshot, so changing the returned array does not change the
                // poll list.
                return _customParameters.ToArray();
            }
        }
        /// <summary>
        /// Order matters: PollUserDefinedParameters queries in list order and stores the results in
        /// that order in _customReturnedValues.
        /// </summary>
        private List<string> _customParameters = new List<string>();      // holds up to 5 custom user poll parameters

        /// <summary>
        /// 
        /// Append a user defined poll parameter
        /// 
        /// </summary>        
        /// <param name="parameter"></param>
        public void AddUserDefinedPollParameter(string parameter)
        {
            // The limit of 5 matches the 10 result slots at two per parameter; a sixth entry would
            // need slots 10 and 11, past the end of the array. Duplicate parameters are accepted.
            if (_customParameters.Count < 5)
            {
                _customParameters.Add(parameter);
                return;
            }
            throw new Exception("Custom Parameter Subscription limited to 5");
        }

        /// <summary>
        /// 
        /// Prepend a user defined poll parameter that will be executed first in the user defined poll list
        /// 
        /// </summary>        
        /// <param name="parameter"></param>
        public void PrependUserDefinedPollParameter(string parameter)
        {
            if (_customParameters.Count < 5)
            {
                // Inserting at index 0 moves every existing parameter's results two slots later
                // from the next poll on.
                _customParameters.Insert(0, parameter);
                return;
            }
            throw new Exception("Custom Parameter Subscription limited to 5");
        }

        /// <summary>
        /// 
        /// Removes all custom parameters from poll list
        /// 
        /// </summary>
        public void ClearUserDefinedPollParameters()
        {
            // Replaces the list instead of clearing it, so a poll already iterating finishes over
            // the old list. Values already stored in _customReturnedValues stay there.
            _customParameters = new List<string>();
        }

        /// <summary>
        /// Sends ? plus each parameter in order and stores elapsed time and reply text in pairs.
        /// With an empty list it does nothing and returns true. It returns false, without raising
        /// OnACSSCustomSubscriptionUpdated, on the first reply that contains timeout (after raising
        /// OnConnectionLost), that reports failure, or whose handling throws. Pairs already written
        /// in that poll stay in the array.
        /// </summary>
        public bool PollUserDefinedParameters()
        {
            if (_customParameters.Count > 0)
            {
                string response = string.Empty;

                bool first = true;
                // Times are measured from just after the first reply, so slot 0 is always near
                // zero. If the second query answers 12.5 ms after the first, slot 2 holds 12.5.
                DateTime firstTimeStamp = DateTime.Now;

                int i = 0;
                foreach (string com in _customParameters)
                {
                    try            
                    {
                        ACSCommandResponse commandResponse = ACSLinkManager.Instance.CurrentLink().SendString("?" + com, true);

                        if (first)
                        {
                            firstTimeStamp = DateTime.Now;
                            first = false;
                        }
                        DateTime now = DateTime.Now;

                        TimeSpan span = now.Subtract(firstTimeStamp);

                        // The reply is lower-cased first, so Timeout or TIMEOUT also counts. This
                        // check comes before WasSuccessful, so a timed-out reply raises
                        // OnConnectionLost rather than just returning false.
                        if (commandResponse.ResponseValueString().ToLower().Contains("timeout"))
                        {
                            OnConnectionLost?.Invoke();
                            return false;
                        }

                        if (!commandResponse.WasSuccessful())
                            return false;

                        // Writes slot i, then slot i+1. For the third parameter i is 4, so slots 4
                        // and 5 take its time and value. TotalMilliseconds.ToString uses the
                        // current culture, so the decimal separator may be a comma.
                        _customReturnedValues[i++] = span.TotalMilliseconds.ToString();
                        _customReturnedValues[i++] = commandResponse.ResponseValueString();
                    }
                    catch
                    {
                        return false;
                    }
                }

                if (OnACSSCustomSubscriptionUpdated != null)
                {
                    OnACSSCustomSubscriptionUpdated(_customReturnedValues);
                }
            }

            return true;
        }

        /// <summary>
        /// 
        /// Mostly used for communication port suspend - tell
        /// state machine to go back to disconnected state
        /// 
        /// </summary>
        public void SignalConnectionLost()
        {
            // Raises OnConnectionLost without any drive traffic; nothing happens when no handler
            // is attached.
            OnConnectionLost?.Invoke();
        }

        /// <summary>
        /// Splits the reply on semicolons, double quotes and carriage returns, expecting the number
        /// first and a piece containing OK second or third. For 5;OK it returns 5. For 5;TIMEOUT
        /// the second piece lacks OK and reading a third throws, so the exception is traced and 0
        /// returned. A negative or non-numeric first piece also gives 0, so a genuine 0 and a
        /// failure look the same to callers.
        /// </summary>
        private UInt32 GetParameterValue(string str)
        {
            char[] delimiterChars = { ';', '"', '\r' };

            string[] responses = str.Split(delimiterChars);
            UInt32 valueres = 0;
            try
            {
                // Here the errorcode is the second arg.   ACSC_NONE OK
                // Possible problems ACSC_NONE TIMEOUT or ACSC_NONE NOTAVAILABLE
                if (responses[1].Contains("OK") || responses[2].Contains("OK"))
                {
                    valueres = UInt32.Parse(responses[0]);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(string.Format("ACSCommAPI.GetParameterValue({0}): exception'{1}'", str, e.Message.ToString()));
                valueres = 0U;
            }
            return valueres;
        }

        public void ReadEthernetDiagnostics()
        {
        }

        #region Drive Parameters and Commands
        /// <summary>
        /// Each field wraps one drive mnemonic, and the string passed in, not the field name, is
        /// what identifies it. HOMEHERE uses HHERE, TEST1 to TEST4 use TESTONE to TESTFOUR, and
        /// DNS1 and DNS2 use DNSONE and DNSTWO.
        /// </summary>
        public ACSReadableWritableParameter PWM = new ACSReadableWritableParameter("PWM");
        public ACSReadableWritableParameter XMVLT = new ACSReadableWritableParameter("XMVLT");
        public ACSReadableWritableParameter OFA = new ACSReadableWritableParameter("OFA");
        public ACSReadableWritableParameter OFB = new ACSReadableWritableParameter("OFB");
        public ACSReadableWritableParameter OFC = new ACSReadableWritableParameter("OFC");
        public ACSReadableWritableParameter IKP = new ACSReadableWritableParameter("IKP");
        public ACSReadableWritableParameter IKI = new ACSReadableWritableParameter("IKI");
        public ACSReadableWritableParameter FPT = new ACSReadableWritableParameter("FPT");
        public ACSReadableWritableParameter FIT = new ACSReadableWritableParameter("FIT");
        public ACSReadableWritableParameter BVOL = new ACSReadableWritableParameter("BVOL");
        public ACSReadableWritableParameter VLFREQ = new ACSReadableWritableParameter("VLFREQ");
        public ACSReadableWritableParameter JRATIO = new ACSReadableWritableParameter("JRATIO");
        public ACSReadableWritableParameter VKP = new ACSReadableWritableParameter("VKP");
        public ACSReadableWritableParameter VKI = new ACSReadableWritableParameter("VKI");
        public ACSReadableWritableParameter FPV = new ACSReadableWritableParameter("FPV");
        public ACSReadableWritableParameter FIV = new ACSReadableWritableParameter("FIV");
        public ACSReadableWritableParameter VKF = new ACSReadableWritableParameter("VKF");
        public ACSReadableWritableParameter BWVFREQ = new ACSReadableWritableParameter("BWVFREQ");
        public ACSReadableWritableParameter BWVRES = new ACSReadableWritableParameter("BWVRES");
        public ACSReadableWritableParameter DPERC = new ACSReadableWritableParameter("DPERC");
        public ACSReadableWritableParameter PSFREQ = new ACSReadableWritableParameter("PSFREQ");
        public ACSReadableWritableParameter PKP = new ACSReadableWritableParameter("PKP");
        public ACSReadableWritableParameter PKI = new ACSReadableWritableParameter("PKI");
        public ACSReadableWritableParameter FPP = new ACSReadableWritableParameter("FPP");
        public ACSReadableWritableParameter FIP = new ACSReadableWritableParameter("FIP");
        public ACSReadableWritableParameter KE = new ACSReadableWritableParameter("KE");
        public ACSReadableWritableParameter KT = new ACSReadableWritableParameter("KT");
        public ACSReadableWritableParameter NPP = new ACSReadableWritableParameter("NPP");
        public ACSReadableWritableParameter CCUR = new ACSReadableWritableParameter("CCUR");
        public ACSReadableWritableParameter DCUR = new ACSReadableWritableParameter("DCUR");
        public ACSReadableWritableParameter PCUR = new ACSReadableWritableParameter("PCUR");
        public ACSReadableWritableParameter CTRQ = new ACSReadableWritableParameter("CTRQ");
        public ACSReadableWritableParameter PTRQ = new ACSReadableWritableParameter("PTRQ");
        public ACSReadableWritableParameter XDCUR = new ACSReadableWritableParameter("XDCUR");
        public ACSReadableWritableParameter ACALMODE = new ACSReadableWritableParameter("ACALMODE");
        public ACSReadableWritableParameter ACC = new ACSReadableWritableParameter("ACC");
        public ACSReadableParameter ACTI = new ACSReadableParameter("ACTI");
        public ACSReadableWritableParameter ADB = new ACSReadableWritableParameter("ADB");
        public ACSReadableWritableParameter ADC = new ACSReadableWritableParameter("ADC");
        public ACSReadableWritableParameter AEN = new ACSReadableWritableParameter("AEN");
        public ACSReadableWritableParameter AICALH = new ACSReadableWritableParameter("AICALH");
        public ACSReadableWritableParameter AICALL = new ACSReadableWritableParameter("AICALL");
        public ACSReadableWritableParameter AIMAX = new ACSReadableWritableParameter("AIMAX");
        public ACSReadableWritableParameter AIMIN = new ACSReadableWritableParameter("AIMIN");
        public ACSReadableWritableParameter AIOUNITS = new ACSReadableWritableParameter("AIOUNITS");
        public ACSReadableWritableParameter AIPARMH = new ACSReadableWritableParameter("AIPARMH");
        public ACSReadableWritableParameter AIPARML = new ACSReadableWritableParameter("AIPARML");
        public ACSReadableWritableParameter AIPARMT = new ACSReadableWritableParameter("AIPARMT");
        public ACSReadableWritableParameter AISIM = new ACSReadableWritableParameter("AISIM");
        public ACSReadableWritableParameter AITESTH = new ACSReadableWritableParameter("AITESTH");
        public ACSReadableWritableParameter AITESTL = new ACSReadableWritableParameter("AITESTL");
        public ACSReadableWritableParameter AMDL = new ACSReadableWritableParameter("AMDL");
        public ACSReadableWritableParameter ANACC = new ACSReadableWritableParameter("ANACC");
        public ACSReadableWritableParameter ANDEC = new ACSReadableWritableParameter("ANDEC");
        public ACSReadableWritableParameter ANFLTR = new ACSReadableWritableParameter("ANFLTR");
        public ACSReadableWritableParameter ANFORCE = new ACSReadableWritableParameter("ANFORCE");
        public ACSReadableWritableParameter ANVEL = new ACSReadableWritableParameter("ANVEL");
        public ACSReadableWritableParameter AOCALH = new ACSReadableWritableParameter("AOCALH");
        public ACSReadableWritableParameter AOCALL = new ACSReadableWritableParameter("AOCALL");
        public ACSReadableWritableParameter AOTESTH = new ACSReadableWritableParameter("AOTESTH");
        public ACSReadableWritableParameter AOTESTL = new ACSReadableWritableParameter("AOTESTL");
        public TBD_ACSReadableWritableParameter AOUNITS = new TBD_ACSReadableWritableParameter("AOUNITS");
        public ACSReadableWritableParameter AOUT = new ACSReadableWritableParameter("AOUT");
        public ACSReadableWritableParameter APRATE = new ACSReadableWritableParameter("APRATE");
        public ACSReadableWritableParameter ASTRK = new ACSReadableWritableParameter("ASTRK");
        public ACSReadableWritableParameter ATPI = new ACSReadableWritableParameter("ATPI");
        public ACSReadableWritableParameter AZNH = new ACSReadableWritableParameter("AZNH");
        public ACSReadableWritableParameter AZNL = new ACSReadableWritableParameter("AZNL");
        public ACSReadableWritableParameter BLEXPLEN = new ACSReadableWritableParameter("BLEXPLEN");
        public ACSReadableParameter BLMAXTFR = new ACSReadableParameter("BLMAXTFR");
        public ACSReadableWritableParameter BLUPDATE = new ACSReadableWritableParameter("BLUPDATE");
        public ACSReadableWritableParameter BLEXPCRC = new ACSReadableWritableParameter("BLEXPCRC");
        public ACSReadableWritableParameter BLAPPLY = new ACSReadableWritableParameter("BLAPPLY");
        public ACSReadableParameter BLCURADDR = new ACSReadableParameter("BLCURADDR");
        public ACSReadableParameter BLCURLEN = new ACSReadableParameter("BLCURLEN");
        public ACSReadableParameter BLCALCRC = new ACSReadableParameter("BLCALCRC");
        public ACSReadableParameter BLTOTALBYTES = new ACSReadableParameter("BLTOTALBYTES");
        public ACSReadableWritableParameter BRDISDLY = new ACSReadableWritableParameter("BRDISDLY");
        public ACSReadableWritableParameter BRDLY = new ACSReadableWritableParameter("BRDLY");
        public ACSReadableWritableParameter BREN = new ACSReadableWritableParameter("BREN");
        public ACSReadableWritableParameter BRENDLY = new ACSReadableWritableParameter("BRENDLY");
        public ACSReadableWritableParameter BRMODE = new ACSReadableWritableParameter("BRMODE");
        public ACSReadableWritableParameter BRP = new ACSReadableWritableParameter("BRP");
        public ACSReadableWritableParameter BRVEL = new ACSReadableWritableParameter("BRVEL");
        public ACSReadableWritableParameter BRNWCTR = new ACSReadableWritableParameter("BRNWCTR");
        public ACSCommand CLFAULTS = new ACSCommand("CLFAULTS");
        public ACSReadableParameter CMDREG = new ACSReadableParameter("CMDREG");
        public ACSReadableParameter CPOS = new ACSReadableParameter("CPOS");
        public ACSReadableParameter CPOSE = new ACSReadableParameter("CPOSE");
        public ACSCommand CTROFF = new ACSCommand("CTROFF");
        public ACSCommand CTRON = new ACSCommand("CTRON");
        public ACSReadableParameter CVEL = new ACSReadableParameter("CVEL");
        public ACSReadableParameter CVELE = new ACSReadableParameter("CVELE");
        public ACSReadableWritableParameter DEC = new ACSReadableWritableParameter("DEC");
        public ACSReadableWritableParameter DIDEB = new ACSReadableWritableParameter("DIDEB");
        public ACSReadableWritableParameter DIEIGHT = new ACSReadableWritableParameter("DIEIGHT");
        public ACSReadableWritableParameter DIFIVE = new ACSReadableWritableParameter("DIFIVE");
        public ACSReadableWritableParameter DIFLAGS = new ACSReadableWritableParameter("DIFLAGS");
        public ACSReadableWritableParameter DIFOUR = new ACSReadableWritableParameter("DIFOUR");
        public ACSReadableWritableParameter DIONE = new ACSReadableWritableParameter("DIONE");
        public ACSReadableWritableParameter DISEVEN = new ACSReadableWritableParameter("DISEVEN");
        public ACSReadableWritableParameter DISIX = new ACSReadableWritableParameter("DISIX");
        public ACSReadableWritableParameter DITHREE = new ACSReadableWritableParameter("DITHREE");
        public ACSReadableWritableParameter DITWO = new ACSReadableWritableParameter("DITWO");
        public ACSReadableWritableParameter DOFLAGS = new ACSReadableWritableParameter("DOFLAGS");
        public ACSReadableWritableParameter DOFOUR = new ACSReadableWritableParameter("DOFOUR");
        public ACSReadableWritableParameter DOONE = new ACSReadableWritableParameter("DOONE");
        public ACSReadableWritableParameter DOTHREE = new ACSReadableWritableParameter("DOTHREE");
        public ACSReadableWritableParameter DOTWO = new ACSReadableWritableParameter("DOTWO");
        public ACSReadableWritableParameter DOSWEN = new ACSReadableWritableParameter("DOSWEN");
        public ACSReadableParameter DRVMDL = new ACSReadableParameter("DRVMDL");
        public ACSReadableWritableParameter DRVNAME = new ACSReadableWritableParameter("DRVNAME");
        public ACSCommand DRVOFF = new ACSCommand("DRVOFF");
        public ACSCommand DRVON = new ACSCommand("DRVON");
        public ACSReadableWritableParameter DRVPART = new ACSReadableWritableParameter("DRVPART");
        public ACSReadableWritableParameter DRVSERIAL = new ACSReadableWritableParameter("DRVSERIAL");
        public ACSReadableWritableParameter ENCP = new ACSReadableWritableParameter("ENCP");
        public ACSReadableWritableParameter ENCRES = new ACSReadableWritableParameter("ENCRES");
        public ACSReadableWritableParameter ENCOFS = new ACSReadableWritableParameter("ENCOFS");
        public ACSReadableWritableParameter ENCHOFS = new ACSReadableWritableParameter("ENCHOFS");
        public ACSReadableWritableParameter ENCIDXG = new ACSReadableWritableParameter("ENCIDXG");
        public ACSReadableWritableParameter ENCINV = new ACSReadableWritableParameter("ENCINV");
        public ACSReadableWritableParameter EPC = new ACSReadableWritableParameter("EPC");
        public ACSReadableWritableParameter ESAC = new ACSReadableWritableParameter("ESAC");
        public ACSReadableWritableParameter ESEN = new ACSReadableWritableParameter("ESEN");
        public ACSReadableWritableParameter ETHBOOT = new ACSReadableWritableParameter("ETHBOOT");
        /// <summary>
        /// FAULTS, STAT, INPUT, OUTPUT, HWSTAT, DHCPSTAT and DIFLAGS are the fields the register
        /// readers below read through Get().Response and GetParameterValue.
        /// </summary>
        public ACSReadableParameter FAULTS = new ACSReadableParameter("FAULTS");
        public ACSCommand FLDEFAULT = new ACSCommand("FLDEFAULT");
        public ACSCommand FLINVAL = new ACSCommand("FLINVAL");
        public ACSCommand FLRET = new ACSCommand("FLRET");
        public ACSCommand FLSTO = new ACSCommand("FLSTO");
        public ACSReadableWritableParameter FORCE = new ACSReadableWritableParameter("FORCE");
        public ACSReadableWritableParameter HACC = new ACSReadableWritableParameter("HACC");
        public ACSReadableWritableParameter HAUTO = new ACSReadableWritableParameter("HAUTO");
        public ACSReadableWritableParameter HCURR = new ACSReadableWritableParameter("HCURR");
        public ACSReadableWritableParameter HDEC = new ACSReadableWritableParameter("HDEC");
        public ACSReadableWritableParameter HDIR = new ACSReadableWritableParameter("HDIR");
        public ACSReadableWritableParameter HEN = new ACSReadableWritableParameter("HEN");
        public ACSReadableWritableParameter HFORCE = new ACSReadableWritableParameter("HFORCE");
        public ACSReadableWritableParameter HMODE = new ACSReadableWritableParameter("HMODE");
        public ACSReadableWritableParameter HOFFS = new ACSReadableWritableParameter("HOFFS");
        public ACSCommand HOME = new ACSCommand("HOME");
        public ACSCommand HOMEHERE = new ACSCommand("HHERE");
        public ACSReadableParameter HWREV = new ACSReadableParameter("HWREV");
        public ACSReadableParameter HWID = new ACSReadableParameter("HWID");
        public ACSReadableWritableParameter HVELO = new ACSReadableWritableParameter("HVELO");
        public ACSReadableWritableParameter HVELS = new ACSReadableWritableParameter("HVELS");
        public ACSReadableParameter HWSTAT = new ACSReadableParameter("HWSTAT");
        public ACSReadableWritableParameter INERT = new ACSReadableWritableParameter("INERT");
        public ACSReadableParameter INPUT = new ACSReadableParameter("INPUT");
        public ACSReadableWritableParameter LINKCFG = new ACSReadableWritableParameter("LINKCFG");
        public ACSReadableParameter LINKSTAT = new ACSReadableParameter("LINKSTAT");
        public ACSReadableParameter LINKDUP = new ACSReadableParameter("LINKDUP");
        public ACSReadableParameter LINKSPEED = new ACSReadableParameter("LINKSPEED");
        public ACSReadableWritableParameter MCONFIG = new ACSReadableWritableParameter("MCONFIG");
        public ACSReadableWritableParameter MCURR = new ACSReadableWritableParameter("MCURR");
        public ACSReadableWritableParameter MDEG = new ACSReadableWritableParameter("MDEG");
        public ACSReadableWritableParameter MIND = new ACSReadableWritableParameter("MIND");
        public ACSReadableWritableParameter MODSEL = new ACSReadableWritableParameter("MODSEL");
        public ACSReadableWritableParameter MSM = new ACSReadableWritableParameter("MSM");
        public ACSReadableWritableParameter BAUDRATE = new ACSReadableWritableParameter("BAUDRATE");
        public ACSReadableWritableParameter MODBUSID = new ACSReadableWritableParameter("MODBUSID");
        public ACSReadableWritableParameter MOTT = new ACSReadableWritableParameter("MOTT");
        public ACSReadableWritableParameter MRES = new ACSReadableWritableParameter("MRES");
        public ACSReadableWritableParameter MRPM = new ACSReadableWritableParameter("MRPM");
        public ACSReadableWritableParameter MRPT = new ACSReadableWritableParameter("MRPT");
        public ACSReadableWritableParameter MTRCFG = new ACSReadableWritableParameter("MTRCFG");
        public ACSReadableParameter NETADDST = new ACSReadableParameter("NETADDST");
        public ACSReadableParameter NETSTAT = new ACSReadableParameter("NETSTAT");
        public ACSReadableParameter NETERR = new ACSReadableParameter("NETERR");
        public ACSReadableWritableParameter NETINONE = new ACSReadableWritableParameter("NETINONE");
        public ACSReadableWritableParameter NETINTWO = new ACSReadableWritableParameter("NETINTWO");
        public ACSReadableWritableParameter NLAC = new ACSReadableWritableParameter("NLAC");
        public ACSReadableWritableParameter NLEN = new ACSReadableWritableParameter("NLEN");
        public ACSReadableWritableParameter OEN = new ACSReadableWritableParameter("OEN");
        public ACSReadableWritableParameter OMEN = new ACSReadableWritableParameter("OMEN");
        public ACSReadableParameter OUTPUT = new ACSReadableParameter("OUTPUT");
        public ACSReadableWritableParameter PEAC = new ACSReadableWritableParameter("PEAC");
        public ACSReadableWritableParameter PEEN = new ACSReadableWritableParameter("PEEN");
        public ACSReadableWritableParameter PFMP = new ACSReadableWritableParameter("PFMP");
        public ACSReadableWritableParameter PLAC = new ACSReadableWritableParameter("PLAC");
        public ACSReadableWritableParameter PLEN = new ACSReadableWritableParameter("PLEN");
        public ACSReadableWritableParameter POS = new ACSReadableWritableParameter("POS");
        public ACSReadableWritableParameter RATD = new ACSReadableWritableParameter("RATD");
        public ACSReadableWritableParameter RATR = new ACSReadableWritableParameter("RATR");
        public ACSCommand RESET = new ACSCommand("RESET");
        /// <summary>
        /// RESET_REASON and the RESET command share the mnemonic RESET and differ only in wrapper
        /// type.
        /// </summary>
        public ACSReadableParameter RESET_REASON = new ACSReadableParameter("RESET");
        public ACSReadableWritableParameter REVDIR = new ACSReadableWritableParameter("REVDIR");
        public ACSReadableWritableParameter ROTM = new ACSReadableWritableParameter("ROTM");
        public ACSCommand RUN = new ACSCommand("RUN");
        public ACSReadableWritableParameter SADC = new ACSReadableWritableParameter("SADC");
        public ACSReadableWritableParameter SDESC = new ACSReadableWritableParameter("SDESC");
        public ACSReadableParameter SER = new ACSReadableParameter("SER");
        public ACSReadableWritableParameter SMDESC = new ACSReadableWritableParameter("SMDESC");
        public ACSReadableWritableParameter SMMOUNT = new ACSReadableWritableParameter("SMMOUNT");
        public ACSReadableWritableParameter SMODEL = new ACSReadableWritableParameter("SMODEL");
        public ACSReadableWritableParameter SMOPT = new ACSReadableWritableParameter("SMOPT");
        public ACSReadableWritableParameter SMTYPE = new ACSReadableWritableParameter("SMTYPE");
        public ACSReadableWritableParameter SPEIGHT = new ACSReadableWritableParameter("SPEIGHT");
        public ACSReadableWritableParameter SPELEVEN = new ACSReadableWritableParameter("SPELEVEN");
        public ACSReadableWritableParameter SPFIFTEEN = new ACSReadableWritableParameter("SPFIFTEEN");
        public ACSReadableWritableParameter SPFIVE = new ACSReadableWritableParameter("SPFIVE");
        public ACSReadableWritableParameter SPFOUR = new ACSReadableWritableParameter("SPFOUR");
        public ACSReadableWritableParameter SPFOURTEEN = new ACSReadableWritableParameter("SPFOURTEEN");
        public ACSReadableWritableParameter SPNINE = new ACSReadableWritableParameter("SPNINE");
        public ACSReadableWritableParameter SPONE = new ACSReadableWritableParameter("SPONE");
        public ACSReadableWritableParameter SPSEVEN = new ACSReadableWritableParameter("SPSEVEN");
        public ACSReadableWritableParameter SPSIX = new ACSReadableWritableParameter("SPSIX");
        public ACSReadableWritableParameter SPSIXTEEN = new ACSReadableWritableParameter("SPSIXTEEN");
        public ACSReadableWritableParameter SPTEN = new ACSReadableWritableParameter("SPTEN");
        public ACSReadableWritableParameter SPTHIRTEEN = new ACSReadableWritableParameter("SPTHIRTEEN");
        public ACSReadableWritableParameter SPTHREE = new ACSReadableWritableParameter("SPTHREE");
        public ACSReadableWritableParameter SPTWELVE = new ACSReadableWritableParameter("SPTWELVE");
        public ACSReadableWritableParameter SPTWO = new ACSReadableWritableParameter("SPTWO");
        public ACSReadableWritableParameter SSIZE = new ACSReadableWritableParameter("SSIZE");
        public ACSReadableWritableParameter SSNL = new ACSReadableWritableParameter("SSNL");
        public ACSReadableWritableParameter STAC = new ACSReadableWritableParameter("STAC");
        public ACSReadableParameter STAT = new ACSReadableParameter("STAT");
        public ACSReadableWritableParameter STEN = new ACSReadableWritableParameter("STEN");
        public ACSCommand STOP = new ACSCommand("STOP");
        public ACSReadableWritableParameter SUNIT = new ACSReadableWritableParameter("SUNIT");
        public ACSReadableParameter TEMP = new ACSReadableParameter("TEMP");
        public ACSReadableWritableParameter TEST1 = new ACSReadableWritableParameter("TESTONE");
        public ACSReadableWritableParameter TEST2 = new ACSReadableWritableParameter("TESTTWO");
        public ACSReadableWritableParameter TEST3 = new ACSReadableWritableParameter("TESTTHREE");
        public ACSReadableWritableParameter TEST4 = new ACSReadableWritableParameter("TESTFOUR");
        public ACSReadableWritableParameter ITAC = new ACSReadableWritableParameter("ITAC");
        public ACSReadableWritableParameter ITEN = new ACSReadableWritableParameter("ITEN");
        public ACSReadableWritableParameter VEAC = new ACSReadableWritableParameter("VEAC");
        public ACSReadableWritableParameter VEEN = new ACSReadableWritableParameter("VEEN");
        public ACSReadableWritableParameter VEL = new ACSReadableWritableParameter("VEL");
        public ACSReadableParameter VER = new ACSReadableParameter("VER");
        public ACSReadableWritableParameter XACC = new ACSReadableWritableParameter("XACC");
        public ACSReadableWritableParameter XDEC = new ACSReadableWritableParameter("XDEC");
        public ACSReadableWritableParameter XIPB = new ACSReadableWritableParameter("XIPB");
        public ACSReadableWritableParameter XMCUR = new ACSReadableWritableParameter("XMCUR");
        public ACSReadableWritableParameter XCCUR = new ACSReadableWritableParameter("XCCUR");
        public ACSReadableWritableParameter XCDUR = new ACSReadableWritableParameter("XCDUR");
        public ACSReadableWritableParameter XMHC = new ACSReadableWritableParameter("XMHC");
        public ACSReadableWritableParameter XMTRQ = new ACSReadableWritableParameter("XMTRQ");
        public ACSReadableWritableParameter XPER = new ACSReadableWritableParameter("XPER");
        public ACSReadableWritableParameter XPESM = new ACSReadableWritableParameter("XPESM");
        public ACSReadableWritableParameter XVESM = new ACSReadableWritableParameter("XVESM");
        public ACSReadableWritableParameter XECOF = new ACSReadableWritableParameter("XECOF");
        public ACSReadableWritableParameter XSETL = new ACSReadableWritableParameter("XSETL");
        public ACSReadableWritableParameter XSETLF = new ACSReadableWritableParameter("XSETLF");
        public ACSReadableWritableParameter XSWN = new ACSReadableWritableParameter("XSWN");
        public ACSReadableWritableParameter XSWP = new ACSReadableWritableParameter("XSWP");
        public ACSReadableWritableParameter XVEL = new ACSReadableWritableParameter("XVEL");
        public ACSReadableWritableParameter XVER = new ACSReadableWritableParameter("XVER");
        public ACSReadableWritableParameter HOSTNAME = new ACSReadableWritableParameter("HOSTNAME");
        public ACSReadableParameter MACADDR = new ACSReadableParameter("MACADDR");
        public ACSReadableWritableParameter IPADDR = new ACSReadableWritableParameter("IPADDR");
        public ACSReadableWritableParameter IPGW = new ACSReadableWritableParameter("IPGW");
        public ACSReadableWritableParameter IPMASK = new ACSReadableWritableParameter("IPMASK");
        public ACSReadableWritableParameter DHCPEN = new ACSReadableWritableParameter("DHCPEN");
        public ACSReadableWritableParameter DHCPSTAT = new ACSReadableWritableParameter("DHCPSTAT");
        public ACSReadableWritableParameter NETVER = new ACSReadableWritableParameter("NETVER");
        public ACSReadableWritableParameter UDPSEN = new ACSReadableWritableParameter("UDPSEN");
        public ACSReadableWritableParameter DNS1 = new ACSReadableWritableParameter("DNSONE");
        public ACSReadableWritableParameter DNS2 = new ACSReadableWritableParameter("DNSTWO");
        public ACSReadableWritableParameter DRVPROTO = new ACSReadableWritableParameter("DRVPROTO");
        public ACSReadableWritableParameter MANMODE = new ACSReadableWritableParameter("MANMODE");
        public ACSReadableWritableParameter MACSETH = new ACSReadableWritableParameter("MACSETH");
        public ACSReadableWritableParameter MACSETL = new ACSReadableWritableParameter("MACSETL");
        public ACSCommand MACCLR = new ACSCommand("MACCLR");
        public ACSCommand SUBSTART = new ACSCommand("SUBSTART");
        public ACSReadableWritableParameter SUBONE = new ACSReadableWritableParameter("SUBONE");
        public ACSReadableWritableParameter SUBTWO = new ACSReadableWritableParameter("SUBTWO");
        public ACSReadableWritableParameter SUBTHREE = new ACSReadableWritableParameter("SUBTHREE");
        public ACSReadableWritableParameter SUBFOUR = new ACSReadableWritableParameter("SUBFOUR");
        public ACSReadableWritableParameter SUBRATE = new ACSReadableWritableParameter("SUBRATE");
        /// <summary>
        /// The i-prefixed fields reuse the mnemonics of MOTT, POS, VEL, ACC, DEC, FORCE and RUN
        /// with indexed wrapper types. SP has no plain field, since SPONE to SPSIXTEEN are separate
        /// mnemonics.
        /// </summary>
        public ACSPseudoIndexedReadableWritableParameter iSP = new ACSPseudoIndexedReadableWritableParameter("SP");
        public ACSIndexedReadableWritableParameter iMOTT = new ACSIndexedReadableWritableParameter("MOTT");
        public ACSIndexedReadableWritableParameter iPOS = new ACSIndexedReadableWritableParameter("POS");
        public ACSIndexedReadableWritableParameter iVEL = new ACSIndexedReadableWritableParameter("VEL");
        public ACSIndexedReadableWritableParameter iACC = new ACSIndexedReadableWritableParameter("ACC");
        public ACSIndexedReadableWritableParameter iDEC = new ACSIndexedReadableWritableParameter("DEC");
        public ACSIndexedReadableWritableParameter iFORCE = new ACSIndexedReadableWritableParameter("FORCE");
        public ACSIndexedCommand iRUN = new ACSIndexedCommand("RUN");
        /// <summary>
        /// Indexer fields use names with the IDXR prefix, while idxPTR uses the single character @.
        /// </summary>
        public ACSIndexerReadableParameter idxCCYC = new ACSIndexerReadableParameter("IDXRCCYC");
        public ACSIndexerReadableWritableParameter idxCIDX = new ACSIndexerReadableWritableParameter("IDXRCIDX");
        public ACSIndexerReadableWritableParameter idxMCYC = new ACSIndexerReadableWritableParameter("IDXRMCYC");
        public ACSIndexerReadableWritableParameter idxNIDX = new ACSIndexerReadableWritableParameter("IDXRNIDX");
        public ACSReadableParameter idxPTR = new ACSReadableParameter("@");
        public ACSReadableWritableParameter idxAUTO = new ACSReadableWritableParameter("IDXRAUTO");
        #endregion

        #region AnalogIO Settings
        /// <summary>
        /// Voltage-mode analog limits in volts: a 0 to 10 V nominal span, a measured span 1 V wider
        /// at each end, a deadband from 0.01 V to 1 V with 0.05 V nominal, and default calibration
        /// points at 2 V and 8 V.
        /// </summary>
        public const decimal AnalogIOVoltageMin = 0M;
        public const decimal AnalogIOVoltageMax = 10.0M;
        
        public const decimal AnalogIOMeasuredVoltageMin = -1.00M;
        public const decimal AnalogIOMeasuredVoltageMax = 11.00M;
        
        public const decimal AnalogIODeadbandVoltageMin = 0.01M;
        public const decimal AnalogIODeadbandVoltageNominal = 0.05M;
        public const decimal AnalogIODeadbandVoltageMax = 1.0M;

        public const decimal AnalogIOVoltageDefaultCalLow = 2M;
        public const decimal AnalogIOVoltageDefaultCalHigh = 8M;

        /// <summary>
        /// Current-mode equivalents in milliamps: 4 to 20 nominal, 2 to 22 measured, a deadband of
        /// 0.02 to 2 with 0.1 nominal, and default calibration at 4 and 16. In both modes the
        /// nominal deadband is five times its minimum.
        /// </summary>
        public const decimal AnalogIOCurrentMilliAmpMin = 4M;
        public const decimal AnalogIOCurrentMilliAmpMax = 20M;

        public const decimal AnalogIOMeasuredCurrentMilliAmpMin = 2.0M;
        public const decimal AnalogIOMeasuredCurrentMilliAmpMax = 22.0M;

        public const decimal AnalogIODeadbandCurrentMilliAmpMin = 0.02M;
        public const decimal AnalogIODeadbandCurrentMilliAmpNominal = 0.1M;
        public const decimal AnalogIODeadbandCurrentMilliAmpMax = 2.0M;

        public const decimal AnalogIOCurrentMilliAmpDefaultCalLow = 4.0M;
        public const decimal AnalogIOCurrentMilliAmpDefaultCalHigh = 16.0M;      
        #endregion

        #region SubClasses / Structures

        /// <summary>
        /// Named dictionary types keyed by string, each mapping a key to a configuration value;
        /// they add no members of their own.
        /// </summary>
        public class DigitalInputConfigurationDictionary : Dictionary<string, DigitalInputConfiguration>
        {
        }

        public class DigitalOutputConfigurationDictionary : Dictionary<string, DigitalOutputConfiguration>
        {
        }

        /// <summary>
        /// One bit per digital input, from Input1 in bit 0 to Input8 in bit 7. PollACSStatus casts
        /// the raw ?INPUT number here, so a reply of 5 reads as Input1 and Input3.
        /// </summary>
        [FlagsAttribute]
        public enum INPUTType
        {
            NoInputs = 0x00,
            NotDefined = NoInputs,
            Input1 = 0x01,
            Input2 = 0x02,
            Input3 = 0x04,
            Input4 = 0x08,
            Input5 = 0x10,
            Input6 = 0x20,
            Input7 = 0x40,
            Input8 = 0x80
        };

        /// <summary>
        /// Four output bits; a reply of 12 reads as Output3 and Output4.
        /// </summary>
        [FlagsAttribute]
        public enum OUTPUTType
        {
            NoOutputs = 0x00,
            Output1 = 0x01,
            Output2 = 0x02,
            Output3 = 0x04,
            Output4 = 0x08
        };

        public enum AnalogIOUnits
        { 
            Voltage = 0,
            Current = 1
        }

        public enum AnalogIOMode
        {
            Position = 0,
            Velocity = 1,
            ANALOG_IO_MODE_0_POSITION = Position,
            ANALOG_IO_MODE_1_VELOCITY = Velocity
        }

        public enum AnalogInputSimulationMode
        {
            Live = 0,
            Simulated = 1,
            Disabled = Live,
            SimulateSelect = Simulated,
            ANALOG_INPUT_SIMULATION_0_SIMULATION_OFF = Live,
            ANALOG_INPUT_SIMULATION_1_SIMULATION_ON = Simulated
        }

        public enum MotorTypeEnum
        {
            Fenlenex = 0,
            Other = 1,
            FenlenexStepper = 2,
            FenlenexMotor = Fenlenex,
            OtherMotor = Other,
            Stepper = FenlenexStepper,
            STEPPER = FenlenexStepper
        }

        /// <summary>
        /// NetworkControlled, Ethernet and ModbusMode all equal 7, so a switch over this type can
        /// list only one of them. A value of 7 may print as any of the three names.
        /// </summary>
        public enum ModeSelectType
        {
            Index4Pos = 0,
            Index8Pos = 1,
            Index16Pos = 2,
            AnalogPosition = 3,
            AnalogVelocity = 4,
            StepDirectionMode = 5,
            Spring = 6,

            // !!!!!    NetworkControlled AND Ethernet Port ARE THE SAME 'MODSEL'
            NetworkControlled = 7,
            Ethernet = 7,

            Pneumatic2Pos2Input = 8,
            Pneumatic3Pos2Input = 9,
            Pneumatic3Pos3Input = 10,
            Indexer = 14,
            IndexerNetwork = 15,
            Undefined = 255,

            // Other spellings the model uses for the modes above
            NotDefined = Undefined,
            PulseAndDirection = StepDirectionMode,

            // Drive (mode setup record counts)
            Digital = 16,
            IO_Point_Table_2 = 17,
            IO_Point_Table_to_Network = 18,
            IO_Point_Table_5 = 19,
            IO_Point_Table_7 = 20,
            IO_Point_Table_3 = 21,
            IO_Point_Table_Indexer = 22,
            IO_Point_Table_Input = 23,
            Network_Point_Table = 24,
            Network_Torque_Mode = 25,
            Network_Velocity_Mode = 26,
            Unconfigured = 27,

            // IOConfiguration
            Velocity7Speeds_Mode0 = 28,
            Velocity15Speeds_Mode1 = 29,
            Push_PullForce_Mode2 = 30,
            Indexer_Mode3 = 31,
            Indexer_7Segment_Mode4 = 32,
            PhoenixModePtCES_Mode5 = 33,
            PhoenixModePt8Inputs_Mode6 = 34,
            PhoenixModePt8Inputs_Mode7 = 35,
            PhoenixModePt9Inputs_Mode8 = 36,
            CommandPositioning_Positioner_Mode14 = 37,
            CommandVelocityForce_Mode15 = 38,
            CommandVelocityForceScaled_Mode16 = 39,

            // Stepper modes (StepperConstants)
            FSE = 40,
            Normal = 41,
            NormalThreePosition = 42,
            ThreePositionSwitch_24V = 43,
            NormalFivePosition = 44,
            FivePositionSwitch_5V = 45,
            Pneumatic = 46,
            PneumaticAFR = 47,
            Independent = 48,
            CWAndCCW = 49,
            QuadratureMode = 50,
            None = 51,

            // Servo modes (ServoConstants)
            Binary4Indexer = 52,
            Basic8Indexer = 53,
            Advanced44Indexer = 54,
            Universal23Expanded = 55,
            UniversalPipeLineExpanded = 56,
            UniversalXY = 57,
            Advanced90Indexer = 58,
            Advanced17Indexer = 59,
            UniversalXExpanded = 60,
            UniversalYExpanded = 61,
            UniversalZExpanded = 62,
            Universal5Expanded = 63,
            ProductSpecificTesting = 64,

            // Main form (FormIxbeVik): other spellings of the modes above
            Index4PosMode = Index4Pos,
            Index8PosMode = Index8Pos,
            Index16PosMode = Index16Pos,
            IndexerMode = Indexer,
            INDEXER = Indexer,
            AnalogMode = AnalogPosition,
            ModbusMode = NetworkControlled,
            PneumaticMode = Pneumatic2Pos2Input,
            PneumaticAdvanceRetractMode = Pneumatic3Pos3Input,

            // Main form (FormIxbeVik)
            Pneumatic4PosMode = 65,
            Pneumatic8PosMode = 66,
            ClosedLoopStepper4PosMode = 67,
            ClosedLoopStepper16PosMode = 68,
            ClosedLoopStepperAnalogMode = 69,
            IncrementalOpenLoopStepperMode = 70,
            InverseResolverLSB = 71,
            INDEX_5_BIT = 72,
            PROFILER_ETHERNET_IP = 73,
            MODE_SWITCH_SPEED_FAULT = 74,
            ClassicRC = 75,
            SingleSpeed25 = 76,
            SingleSpeed37 = 77,
            DualSpeed25 = 78,
            DigitalIO4 = 79,
            DigitalIO8 = 80,
            DigitalIO16 = 81,
            Analog2 = 82,
            Analog3 = 83,
            DriveAndIP = 84,
            Teach = 85,
            PulseTrainAndIP = 86,
            PulseTrainAndIOWithCommonExternalHomeSwitch = 87,
            DriveIndexer = 88,
            DriveIndexerSplit = 89,
            DriveIndexerExtended = 90,
            SMv2LogicEncoder = 91,
            SMv2LogicHallEffect = 92,
            SMv2AnalogHallEffect = 93,
            DriveAndIndexerPulseTrain = 94,
            SMv2Analog = 95,
            TorqueMode = 96,
            VelocityMode = 97,
            DefaultList = 98
        };
        /// <summary>
        /// ToActuatorStrokeUnits matches these names exactly, so the lowercase inch and mm must
        /// keep their spelling for replies in those forms to parse.
        /// </summary>
        public enum ActuatorStrokeUnits
        {
            Unknown = 0,

            SM = 1,

            SK = 2,

            REV = 3,

            DEG = 4,

            inch = 5,
            Inches = inch,

            mm = 6,

            Specific = 7,

            Meters = 8
        };

        public enum ACSI_EncoderResReg
        {
            RES4096 = 0,
            RES2048 = 1,
            RESOLUTION_4096 = RES4096,
            RESOLUTION_2048 = RES2048,
            E_8192 = 2
        };

        /// <summary>
        /// Has no explicit numbers, so the members take 0 to 4 in declaration order and Auto is 4.
        /// Reordering the members changes every value.
        /// </summary>
        public enum EncoderGateConfigs
        {
            PhA_1_PhB_0,
            PhA_1_PhB_1,
            PhA_0_PhB_1,
            PhA_0_PhB_0,
            Auto
        }

        /// <summary>
        /// Function codes for a digital input, where aliases point at the same numbers: InnerLimit
        /// is 8 and OuterLimit is 7. PositionSelect1 and PositionSelect2 are 10 and 11, while
        /// PositionSelect3 and PositionSelect4 are 5 and 6. MoveSelect0 therefore equals
        /// MoveSelectBit1 (10), and the select bits do not follow numeric order.
        /// </summary>
        public enum DigitalInputConfiguration
        {
            NotConfigured = 0,
            Home = 1,
            Estop = 2,
            Enable = 3,
            StopMotion = 4,
            PositionSelect3 = 5,
            PositionSelect4 = 6,
            PositiveLimitSW = 7,
            NegativeLimitSW = 8,
            StartMotion = 9,
            PositionSelect1 = 10,
            PositionSelect2 = 11,
            DirectionInput = 12,
            PauseIndexer = 13,
            EnableAndStartMot = 14,
            None = NotConfigured,
            Ack = 15,
            DisplayEncoder = 16,
            IndexerAdvance = 17,
            IndexerLoadMode = 18,
            IndexerLoadPositionNumber = 19,
            IndexerModifyProfile = 20,
            // The model's inner and outer limit are the limit switches the main form names
            InnerLimit = NegativeLimitSW,
            JogMinus = 22,
            JogPlus = 23,
            Load = 24,
            Marker = 25,
            OuterLimit = PositiveLimitSW,

            // Main form (FormIxbeVik): other spellings of the functions above
            INPUT_CONFIG_NOT_CONFIGURED = NotConfigured,
            EnableAndStartMotion = EnableAndStartMot,
            Start = StartMotion,
            Stop = Estop,
            HomeExt = Home,
            Increment = IndexerAdvance,
            JogIn = JogMinus,
            JogOut = JogPlus,
            MoveSelectBit1 = PositionSelect1,
            MoveSelectBit2 = PositionSelect2,
            MoveSelectBit3 = PositionSelect3,
            MoveSelectBit4 = PositionSelect4,
            MoveSelect0 = PositionSelect1,
            MoveSelect1 = PositionSelect2,
            MoveSelect2 = PositionSelect3,
            PositionBitZero = PositionSelect1,
            PositionBitOne = PositionSelect2,
            PositionBitTwo = PositionSelect3,
            PositionBitThree = PositionSelect4,
            PositionBit1 = PositionSelect1,
            // FormIndexerConfig lights its MS1 to MS4 LEDs for these four
            ModeSetup1 = PositionSelect1,
            ModeSetup2 = PositionSelect2,
            Jog5 = PositionSelect3,
            Jog6 = PositionSelect4,

            // Main form (FormIxbeVik)
            General = 27,
            FaultReset = 28,
            ResetFaultInput = FaultReset,
            Clear = 29,
            Xfr = 30,
            IndexerProfile = 31,
            PositionAsync = 32,
            PositionRequest = 33,
            JogHighLow = 34,
            Retract = 35
        };

        /// <summary>
        /// Output function codes. MotionComplete and MoveComplete are both 2, so they are
        /// interchangeable in comparisons.
        /// </summary>
        public enum DigitalOutputConfiguration
        {
            NotConfigured = 0,
            Zone = 1,
            MotionComplete = 2,
            MoveComplete = 2,
            HomeComplete = 3,
            Fault = 4,
            Software = 5,
            Brake = 6,
            IndexComplete = 7,
            InPosition = 8,
            None = NotConfigured,
            InnerLimit = 9,
            OuterLimit = 10,
            Marker = 11,

            // Main form (FormIxbeVik)
            BRAKE = Brake,
            FaultRelay = Fault,
            MotionCompleteRelay = MotionComplete,
            NetworkFaultRelay = 12,
            OutputC = 13,
            STOCircuit = 14,
            InPosition2 = 15
        }

        public enum EthernetAddressingMode
        {
            Static = 0,
            DHCP = 1,
            NVM = 2,
            EthernetAddressingMode_Static = Static,
            EthernetAddressingMode_Dynamic = DHCP,
            EthernetAddressingMode_StaticFromNvm = NVM
        };

        /// <summary>
        /// Bit mask read by CurrentDIFLAGS. Each named bit is 1 shifted left by the
        /// DigitalInputConfiguration code of the same name, for codes 0 to 13. Home is code 1 and
        /// bit 0x0002, PositiveLimitSW is code 7 and bit 0x0080, and PauseIndexer is code 13 and
        /// bit 0x2000. NotConfigured here is a real bit, 0x0001, not zero.
        /// </summary>
        [FlagsAttribute]
        public enum DIFlagsType
        {
            NotConfigured = 0x0001,
            Home = 0x0002,
            Estop = 0x0004,
            Enable = 0x0008,
            StopMotion = 0x0010,
            PositionSelect3 = 0x0020,
            PositionSelect4 = 0x0040,
            PositiveLimitSW = 0x0080,
            NegativeLimitSW = 0x0100,
            StartMotion = 0x0200,
            PositionSelect1 = 0x0400,
            PositionSelect2 = 0x0800,
            DirectionInput = 0x1000,
            PauseIndexer = 0x2000
        }

        /// <summary>
        /// Hardware capability bits read by CurrentHWSTAT. Bits 0x04, 0x08, 0x40 and 0x80 have no
        /// name here, so if any of them is set, the flags ToString used in the log falls back to
        /// the plain number.
        /// </summary>
        [FlagsAttribute]
        public enum HWSTATType
        {
            AnalogInputUserCalibrated = 0x01,
            DriveHasAnalogInput = 0x02,
            AnalogOutputUserCalibrated = 0x10,
            DriveHasAnalogOutput = 0x20,
            DriveHasEthernet = 0x100,
            DriveHasPHYOverI2C = 0x200,
            DriveHasServoHw = 0x400,
            DriveHasBrakeOutput = 0x0800,

            // Other spellings the model uses for the bits above
            AnalogInputAvailable = DriveHasAnalogInput,
            AnalogInputCalibrated = AnalogInputUserCalibrated,
            AOAVAIL = DriveHasAnalogOutput,
            AOCALIB = AnalogOutputUserCalibrated,
            EthernetPresent = DriveHasEthernet,
            HWSTAT_I2C_EXTENDER_MISSING = DriveHasPHYOverI2C,
            HWSTAT_REVISED_BRAKE_CIRCUIT = DriveHasBrakeOutput,
        }

        /// <summary>
        /// Marked as flags, but the values are sequential status codes from 0 to 5. An exact member
        /// wins in ToString, so 3 prints as DHCPAddressConfiguredNoTimer rather than as a
        /// combination of 1 and 2.
        /// </summary>
        [FlagsAttribute]
        public enum DHCPSTATType
        {
            StaticIPAddress = 0x00,
            DHCPAddressConfigurationInProgress = 0x01,
            DHCPAddressConfigured = 0x02,
            DHCPAddressConfiguredNoTimer = 0x03,
            DHCPAddressConfiguredLinkLocal = 0x04,
            DHCPAddressConfigurationFailed = 0x05,
            DHCPError = DHCPAddressConfigurationFailed
        }

        #endregion SubClasses / Structures

        #region Status Variable Trackers

        /// <summary>
        /// Returns the position cached by the last PollACSStatus, without any drive traffic; it is
        /// 0 before the first successful poll.
        /// </summary>
        public decimal CurrentPosition()
        {
            return _currentPosition;
        }

        /// <summary>
        /// Besides returning the cached velocity, stamps _velRequest so PollACSStatus keeps reading
        /// ?CVEL for the next 15 s. The value returned now can be one poll old, or older if CVEL
        /// polling had lapsed before this call.
        /// </summary>
        public decimal CurrentVelocity()
        {
            _velRequest = DateTime.Now;
            return _currentVelocity;
        }

        /// <summary>
        /// Returns the index last stored by PollCurrentMotionIndex, widened to decimal; it is -1
        /// before any read.
        /// </summary>
        public decimal CurrentIndex()
        {
            return _currentIndex;
        }

        /// <summary>
        /// Queries STAT directly and does not update _stat, so it raises no events. A failed or
        /// unparsable reply gives 0, which reads as no bits set, the same as a drive reporting
        /// none.
        /// </summary>
        public STATType CurrentSTAT()
        {
            string response = STAT.Get().Response;
            return (STATType)GetParameterValue(response);
        }

        /// <summary>
        /// Logs the flag names joined by | and the value in lowercase hex, then returns them. A
        /// value of 0x102 logs the names for 0x100 and 0x02 followed by [0x102].
        /// </summary>
        public HWSTATType CurrentHWSTAT()
        {
            string response = HWSTAT.Get().Response;
            HWSTATType hswStatus = (HWSTATType)GetParameterValue(response);
            ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?HWSTAT,==>,{0}[0x{1:x}]", hswStatus.ToString().Replace(", ", "|"), (int)hswStatus));
            return hswStatus;
        }
        /// <summary>
        /// A failed read returns 0, which is StaticIPAddress, so a failure cannot be told apart
        /// from a static address.
        /// </summary>
        public DHCPSTATType CurrentDHCPSTAT()
        {
            string response = DHCPSTAT.Get().Response;
            DHCPSTATType dhcpStatus = (DHCPSTATType)GetParameterValue(response);
            ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?DHCPSTAT,==>,{0}[0x{1:x}]", dhcpStatus.ToString().Replace(", ", "|"), (int)dhcpStatus));
            return dhcpStatus;
        }

        /// <summary>
        /// 
        /// USED TO ABSTRACT STAT WHEN WE DON'T PROCESS THESE 
        /// ONCE A SECOND SO THINGS LIKE ThreadedSubscriptExec
        /// DON'T LOOK LIKE IN MOTION IMMEDIATELY AND IS FORCED
        /// TO GO INTO HOME ROUTINES EVEN THOUGH NOT HOMING; 
        ///                    
        /// </summary>
        public STATType LastDriveStatus
        {
            get
            {
                return _stat;
            }
        }

        // DO NOT USE THIS TO ADD YOUR OWN STATUS - 
        // THIS IS INTENTED SOLELY FOR THE ThreadedSubscriptExec
        public void SimulateStat(STATType stat)
        {
            // Overwrites the cached STAT that PollACSStatus compares against. The next poll whose
            // real STAT differs treats it as a change: it logs it, raises OnACSStatusChanged and
            // runs CheckForMoveComplete. This method raises no event itself and leaves
            // MotionComplete alone.
            _stat = stat;
        }

        /// <summary>
        /// Live read of FAULTS that keeps bits outside allFaults; pass the result through
        /// MaskOffNonUserVisbleFaults to drop them.
        /// </summary>
        public FAULTType CurrentFAULT()
        {
            string response = FAULTS.Get().Response;
            return (FAULTType)GetParameterValue(response);
        }

        // we are not interested in the follow faults so we will clear them
        public static FAULTType MaskOffNonUserVisbleFaults(FAULTType value)
        {
            // For example, 0x10005 & 0x7FFF gives 0x0005, leaving SafetyFaultPositiveLimit and
            // SafetyFaultSoftwareStop.
            return (FAULTType)((int)value & (int)allFaults);
        }

        /// <summary>
        /// Live read of INPUT. The initial NoInputs is always replaced, and a failed read yields 0,
        /// which is also NoInputs.
        /// </summary>
        public INPUTType CurrentINPUT()
        {
            INPUTType inputs = INPUTType.NoInputs;

            string response = INPUT.Get().Response;
            inputs = (INPUTType)GetParameterValue(response);

            return inputs;
        }

        /// <summary>
        /// Live read of OUTPUT; a failed read yields NoOutputs (0).
        /// </summary>
        public OUTPUTType CurrentOUTPUT()
        {
            OUTPUTType outputs = OUTPUTType.NoOutputs;

            string response = OUTPUT.Get().Response;
            outputs = (OUTPUTType)GetParameterValue(response);

            return outputs;
        }

        /// <summary>
        /// Live read of DIFLAGS; DIFlagsType shows how its bits line up with the input function
        /// codes.
        /// </summary>
        public DIFlagsType CurrentDIFLAGS()
        {
            string response = DIFLAGS.Get().Response;
            return (DIFlagsType)GetParameterValue(response);
        }
        #endregion

        #region Status Poll Monitor

        /// <summary>
        /// One status cycle: reads CVEL (only if requested recently), then CPOS, STAT, FAULTS,
        /// INPUT and OUTPUT. It then decides whether to report, logs changes and refreshes the
        /// caches last. An unsuccessful or unparsable reply throws into the catch, so later steps
        /// are skipped: the caches keep their old values and no status event fires. A velocity
        /// already read in the same call stays stored.
        /// </summary>
        public void PollACSStatus()
        {
            // A call that finds a poll already running does not wait; the else branch at the end
            // shows how it counts toward releasing a stuck flag.
            if (!PollInProgress)
            {
                PollInProgress = true;
                if (!SilenceACSStatusPoller)
                {
                    string cmd = "QueryCommand";
                    string response = "timeout";

                    try
                    {
                        #region GET VELOCITY
                        decimal commandPosition;

                        // When nobody has called CurrentVelocity within 15 s, the CVEL query is
                        // skipped and _currentVelocity keeps its last value.
                        if (DateTime.Now - _velRequest < _velocityTimeout)
                        {
                            // Takes the first number in the reply: optional minus signs, digits,
                            // an optional point and a fraction. A reply beginning -12.50 yields
                            // -12.50. A reply with no digits leaves the group empty, so
                            // Decimal.Parse throws and the catch logs it.
                            Regex regexVel = new Regex(@"(?<cvel>-*[\d]+\.?[\d]*)", RegexOptions.Compiled);

                            cmd = "?CVEL";
                            ACSCommandResponse commandVel = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                            response = commandVel.ResponseValueString();

                            if (!commandVel.WasSuccessful())
                            {
                                // The flag is also cleared after the catch; on a timeout the catch
                                // clears it before returning.
                                PollInProgress = false;
                                throw new Exception("Not Successful");
                            }

                            Match regexValueVel = regexVel.Match(response);
                            // InvariantCulture makes the point the decimal separator whatever the
                            // machine's regional settings.
                            _currentVelocity = Decimal.Parse(regexValueVel.Groups["cvel"].Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                        }
                        #endregion

                        #region GET POSITION
                        Regex regexPos = new Regex(@"(?<cpos>-*[\d]+\.?[\d]*)", RegexOptions.Compiled);

                        cmd = "?CPOS";
                        ACSCommandResponse commandPos = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                        response = commandPos.ResponseValueString();

                        if (!commandPos.WasSuccessful())
                        {
                            PollInProgress = false;
                            throw new Exception("Not Successful");
                        }

                        Match regexValuePos = regexPos.Match(response);
                        // Kept in a local rather than written to _currentPosition yet, because the
                        // change test and the log below compare it with the cached value.
                        commandPosition = Decimal.Parse(regexValuePos.Groups["cpos"].Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                        #endregion

                        #region GET STAT
                        // This pattern has no sign, so the first run of digits is read as an
                        // unsigned number.
                        Regex regexStat = new Regex(@"(?<stat>\d+)", RegexOptions.Compiled);

                        cmd = "?STAT";
                        ACSCommandResponse commandStat = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                        response = commandStat.ResponseValueString();

                        if (!commandStat.WasSuccessful())
                        {
                            PollInProgress = false;
                            throw new Exception("Not Successful");
                        }

                        Match regexValueStat = regexStat.Match(response);
                        // Parsed as Int64 so values up to 0xFFFFFFFF fit. The cast keeps the low
                        // 32 bits, so 4294967295 sets every bit, DriveHostInControl included. The
                        // untruncated number goes to OnACSStatusChanged as raw_status.
                        Int64 stat = Int64.Parse(regexValueStat.Groups["stat"].Value);
                        STATType CommandStat = (STATType)stat;
                        #endregion

                        #region GET FAULTS
                        Regex regexFaults = new Regex(@"(?<faults>\d+)", RegexOptions.Compiled);

                        cmd = "?FAULTS";
                        ACSCommandResponse commandFaults = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                        response = commandFaults.ResponseValueString();

                        if (!commandFaults.WasSuccessful())
                        {
                            PollInProgress = false;
                            throw new Exception("Not Successful");
                        }

                        Match regexValueFaults = regexFaults.Match(response);
                        Int64 faults = Int64.Parse(regexValueFaults.Groups["faults"].Value);
                        // The untruncated number is passed to OnACSStatusChanged as raw_faults.
                        FAULTType CommandFaults = (FAULTType)faults;
                        #endregion

                        #region GET INPUTS
                        Regex regexInput = new Regex(@"(?<input>\d+)", RegexOptions.Compiled);

                        cmd = "?INPUT";
                        ACSCommandResponse commandInput = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                        response = commandInput.ResponseValueString();

                        if (!commandInput.WasSuccessful())
                        {
                            PollInProgress = false;
                            throw new Exception("Not Successful");
                        }

                        Match regexValueInput = regexInput.Match(response);
                        Int64 input = Int64.Parse(regexValueInput.Groups["input"].Value);
                        INPUTType CommandInput = (INPUTType)input;
                        #endregion

                        #region GET OUTPUTS
                        Regex regexOutput = new Regex(@"(?<output>\d+)", RegexOptions.Compiled);

                        cmd = "?OUTPUT";
                        ACSCommandResponse commandOutput = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                        response = commandOutput.ResponseValueString();

                        if (!commandOutput.WasSuccessful())
                        {
                            PollInProgress = false;
                            throw new Exception("Not Successful");
                        }

                        Match regexValueOutput = regexOutput.Match(response);
                        Int64 output = Int64.Parse(regexValueOutput.Groups["output"].Value);
                        OUTPUTType CommandOutput = (OUTPUTType)output;
                        #endregion

                        #region CONDITIONALLY UPDATE
                        // Reports when forced, when position or any of the four registers differs
                        // from its cache, or as a heartbeat once the unchanged counter exceeds 10.
                        // A velocity change alone does not qualify.
                        if (ForceUpdate_OnACSStatusChanged || commandPosition != _currentPosition ||
                            CommandStat != _stat || CommandFaults != _faults ||
                            CommandInput != _inputs || CommandOutput != _outputs
                            || periodicPollStat_ > perodicPollStatForce
                            )
                        {
                            // DriveSamplingRTS is tested only inside the reporting branch. While
                            // that bit stays set and nothing else changes, OnACSSubscriptionRTS
                            // repeats only with the heartbeat.
                            if ((CommandStat & STATType.DriveSamplingRTS) == STATType.DriveSamplingRTS)
                            {
                                if (OnACSSubscriptionRTS != null)
                                {
                                    OnACSSubscriptionRTS(CommandStat);
                                }
                            }
                            // Raised before the caches below are updated, so inside a handler
                            // LastDriveStatus and CurrentPosition still return the previous
                            // readings.
                            OnACSStatusChanged?.Invoke(CommandStat, CommandFaults, CommandInput, CommandOutput,
                               stat, faults);
                            this.periodicPollStat_ = 0;
                            ForceUpdate_OnACSStatusChanged = false;    // reset flag - turn off
                        }
                        else
                        {
                            this.periodicPollStat_++;
                        }
                        #endregion

                        #region LOG IT
                        // Logging compares against the caches before they are refreshed below. If
                        // these lines ran after the refresh, every comparison would be equal and
                        // nothing would be logged. STAT is logged in eight-digit uppercase hex,
                        // the others in lowercase hex.
                        if (commandPosition != _currentPosition) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?CPOS,==>,{0}", commandPosition.ToString()));
                        if (CommandStat != _stat) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?STAT,==>,{0}[0x{1:X8}]", CommandStat.ToString().Replace(", ", "|"), (int)CommandStat));
                        if (CommandFaults != _faults) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?FAULTS,==>,{0}[0x{1:x}]", CommandFaults.ToString().Replace(", ", "|"), (int)CommandFaults));
                        if (CommandInput != _inputs) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?INPUT,==>,{0}[0x{1:x}]", CommandInput.ToString().Replace(", ", "|"), (int)CommandInput));
                        if (CommandOutput != _outputs) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?OUTPUT,==>,{0}[0x{1:x}]", CommandOutput.ToString().Replace(", ", "|"), (int)CommandOutput));
                        #endregion

                        #region RESET CURRENT POS
                        // Position is stored before OnPositionChanged fires, so handlers that call
                        // CurrentPosition get the new value.
                        if (_currentPosition != commandPosition)
                        {
                            _currentPosition = commandPosition;
                            OnPositionChanged?.Invoke();
                        }
                        #endregion

                        #region CHECKS
                        // CheckForMoveComplete runs only when STAT changed, and only after _stat
                        // holds the new value, so motion handlers see the updated LastDriveStatus.
                        // A SimulateStat value equal to the drive's next reading skips it.
                        if (_stat != CommandStat)
                        {
                            _stat = CommandStat;
                            CheckForMoveComplete(CommandStat);
                        }
                        #endregion

                        #region RESET CACHE LAST READ STATUS
                        // Overwritten unconditionally and last, because only the change test and
                        // the log above needed the previous values.
                        _faults = CommandFaults;
                        _inputs = CommandInput;
                        _outputs = CommandOutput;
                        #endregion
                    }
                    catch
                    {
                        // response holds the reply of the step that failed. If a send itself
                        // threw, it still holds the previous step's reply, or the initial timeout
                        // text when the first send threw, which then counts as a timeout. The
                        // match is case-sensitive, unlike in PollUserDefinedParameters. A timeout
                        // raises OnConnectionLost and returns; anything else is logged and falls
                        // through to clear the flag.
                        if (response.Contains("timeout"))
                        {

                            OnConnectionLost?.Invoke();
                            PollInProgress = false;
                            return;
                        }
                        else
                        {
                          ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("Unable to parse response: command='{0}', response='{1}'", cmd, response));
                        }
                    }
                }

                PollInProgress = false;
            }
            else
            {
                // A rejected call counts toward the heartbeat. Once the counter passes 10, the
                // flag is cleared so the next call can poll. The counter is not reset here, so
                // that next poll reports at once as a heartbeat.
                periodicPollStat_++;
                if (periodicPollStat_ > perodicPollStatForce)
                {
                    PollInProgress = false;
                }
            }
        }

        /// <summary>
        /// Runs the profile, move type and index queries in that order, without using
        /// PollInProgress. Each query catches its own errors, so a bad reply does not throw from
        /// here. On failure the outs keep their defaults (0, NoAction, -1) or the values read
        /// before the failing step. A timeout can raise OnConnectionLost up to three times in one
        /// call.
        /// </summary>
        public void PollCurrentMoveStatus(out decimal position, out decimal velocity, out decimal accel, out decimal decel, out decimal force,
            out MoveType moveType, out int index)
        {
            PollCurrentProfile(out position, out velocity, out accel, out decel, out force);
            PollCurrentMoveType(out moveType);
            PollCurrentMotionIndex(out index);
        }

        /// <summary>
        /// Reads CPOS, VEL, ACC, DEC and FORCE in order, assigning each out value as soon as it
        /// parses. If DEC fails, position, velocity and accel hold what was read, decel and force
        /// stay 0, and the _position to _force caches keep the previous set. Its CPOS read does not
        /// touch _currentPosition or raise OnPositionChanged.
        /// </summary>
        private void PollCurrentProfile(out decimal position, out decimal velocity, out decimal accel, out decimal decel, out decimal force)
        {
            string cmd = "QueryCommand";
            string response = "timeout";
            position = 0;
            velocity = 0;
            accel = 0;
            decel = 0;
            force = 0;

            try
            {
                #region GET POSITION
                Regex regexP = new Regex(@"(?<cpos>-*[\d]+\.?[\d]*)", RegexOptions.Compiled);

                cmd = "?CPOS";
                ACSCommandResponse commandP = ACSLinkManager.Instance.CurrentLink().SendString(cmd,false);
                response = commandP.ResponseValueString();

                if (!commandP.WasSuccessful())
                    throw new Exception("Not Successful");

                Match regexValueP = regexP.Match(response);
                position = Decimal.Parse(regexValueP.Groups["cpos"].Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                #endregion
                #region GET VELOCITY
                Regex regexV = new Regex(@"(?<vel>-*[\d]+\.?[\d]*)", RegexOptions.Compiled);

                cmd = "?VEL";
                ACSCommandResponse commandV = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                response = commandV.ResponseValueString();

                if (!commandV.WasSuccessful())
                    throw new Exception("Not Successful");

                regexValueP = regexV.Match(response);
                velocity = Decimal.Parse(regexValueP.Groups["vel"].Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                #endregion
                #region GET ACCEL
                Regex regexAc = new Regex(@"(?<acc>-*[\d]+\.?[\d]*)", RegexOptions.Compiled);

                cmd = "?ACC";
                ACSCommandResponse commandAc = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                response = commandAc.ResponseValueString();

                if (!commandAc.WasSuccessful())
                    throw new Exception("Not Successful");

                regexValueP = regexAc.Match(response);
                accel = Decimal.Parse(regexValueP.Groups["acc"].Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                #endregion
                #region GET DECEL
                Regex regexDc = new Regex(@"(?<dec>-*[\d]+\.?[\d]*)", RegexOptions.Compiled);

                cmd = "?DEC";
                ACSCommandResponse commandDc = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                response = commandDc.ResponseValueString();

                if (!commandDc.WasSuccessful())
                    throw new Exception("Not Successful");

                regexValueP = regexDc.Match(response);
                decel = Decimal.Parse(regexValueP.Groups["dec"].Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                #endregion
                #region GET FORCE
                Regex regexF = new Regex(@"(?<force>-*[\d]+\.?[\d]*)", RegexOptions.Compiled);

                cmd = "?FORCE";
                ACSCommandResponse commandF = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                response = commandF.ResponseValueString();

                if (!commandF.WasSuccessful())
                    throw new Exception("Not Successful");

                regexValueP = regexF.Match(response);
                force = Decimal.Parse(regexValueP.Groups["force"].Value, NumberStyles.Number, CultureInfo.InvariantCulture);
                #endregion

                #region LOG IT
                // Each value is logged only if it differs from the previous successful profile
                // read; the caches are then refreshed so the next call logs only new changes.
                if (position != _position) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?CPOS,==>,{0}", position.ToString()));
                if (velocity != _velocity) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?VEL,==>,{0}", velocity.ToString()));
                if (accel != _accel) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?ACC,==>,{0}", accel.ToString()));
                if (decel != _decel) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?DEC,==>,{0}", decel.ToString()));
                if (force != _force) ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?FORCE,==>,{0}", force.ToString()));
                #endregion

                #region RESET 
                _position = position;
                _velocity = velocity;
                _accel = accel;
                _decel = decel;
                _force = force;
                #endregion
            }
            catch (Exception)
            {
                if (response.Contains("timeout"))
                {

                    OnConnectionLost?.Invoke();
                    return;
                }
                else
                {
            ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("Unable to parse response: command='{0}', response='{1}'", cmd, response));
                }
            }
        }

        private void PollCurrentMoveType(out MoveType moveType)
        {
            // response starts empty here, unlike the timeout text in PollCurrentProfile, so a send
            // that throws is logged as a parse failure rather than a lost connection. The reply
            // number is cast without a range check.
            moveType = MoveType.NoAction;
            string cmd = "?MOTT";
            string response = "";

            try
            {
                Regex regexC = new Regex(@"(?<moveType>\d+)", RegexOptions.Compiled);

                ACSCommandResponse commandC = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                response = commandC.ResponseValueString();

                if (!commandC.WasSuccessful())
                    throw new Exception("Not Successful");

                Match regexValueC = regexC.Match(response);
                moveType = (MoveType)Int32.Parse(regexValueC.Groups["moveType"].Value);
                if (moveType != _moveType)
            ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?MOTT,==>,{0}", moveType.ToString()));
                _moveType = moveType;
            }
            catch (Exception)
            {
                if (response.Contains("timeout"))
                {

                    OnConnectionLost?.Invoke();
                    return;
                }
                else
                {
                ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("Unable to parse response: command='{0}', response='{1}'", cmd, response));
                }
            }
        }

        private void PollCurrentMotionIndex(out int index)
        {
            // -1 marks no value; a failed read leaves it there and keeps _currentIndex unchanged.
            index = -1;
            string cmd = "?#";        // THIS IS THE PARAMETER# COMMAND NOT THE IDX COMMAND
            string response = "";

            try
            {
                Regex regexI = new Regex(@"(?<index>\d+)", RegexOptions.Compiled);

                ACSCommandResponse commandI = ACSLinkManager.Instance.CurrentLink().SendString(cmd,false);
                response = commandI.ResponseValueString();

                if (!commandI.WasSuccessful())
                    throw new Exception("Not Successful");

                Match regexValueI = regexI.Match(response);
                index = Int32.Parse(regexValueI.Groups["index"].Value);
                if (index != _currentIndex)
                    ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?#,==>,{0}", index.ToString()));
                _currentIndex = index;
            }
            catch (Exception)
            {
                if (response.Contains("timeout"))
                {
                    OnConnectionLost?.Invoke();
                    return;
                }
                else
                {
                    ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("Unable to parse response: command='{0}', response='{1}'", cmd, response));
                }
            }
        }

        /// <summary>
        /// Reads CMDREG into cmdreg, which stays 255 on failure, and logs the code with its text
        /// when it changes. Code 3 logs as 3 StartMotion, while 2, which has no NetworkCommand
        /// member, logs as the number followed by an empty name. The only event it can raise is
        /// OnConnectionLost on a timeout.
        /// </summary>
        public void PollCurrentNetworkCommand(out int cmdreg)
        {
            cmdreg = 255;
            string cmd = "?CMDREG";
            string response = "";

            try
            {
                Regex regexB = new Regex(@"(?<cmdreg>\d+)", RegexOptions.Compiled);

                ACSCommandResponse commandB = ACSLinkManager.Instance.CurrentLink().SendString(cmd, false);
                response = commandB.ResponseValueString();

                if (!commandB.WasSuccessful())
                    throw new Exception("Not Successful");

                Match regexValueB = regexB.Match(response);
                cmdreg = Int32.Parse(regexValueB.Groups["cmdreg"].Value);

                NetworkCommand cmdregenum = NetworkCommand.Invalid;
                string ncmdstr = string.Empty;
                if (IsValidNetworkCommand(cmdreg, out cmdregenum))
                {
                    ncmdstr = NetworkCommandString[cmdregenum];
                }

                if (cmdreg != _cmdReg)
                    ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("?CMDREG,==>,{0} {1}", cmdreg.ToString(), ncmdstr));
                _cmdReg = cmdreg;
            }
            catch (Exception)
            {
                if (response.Contains("timeout"))
                {
                    OnConnectionLost?.Invoke();
                    return;
                }
                else
                {
                    ACSLinkManager.Instance.CurrentLink().LogLine(string.Format("Unable to parse response: command='{0}', response='{1}'", cmd, response));
                }
            }
        }


        /// <summary>
        /// Edge detector on DriveInMotion, with MotionComplete as its one bit of state. With
        /// MotionComplete true, a new STAT with DriveInMotion set makes it false and raises
        /// OnMotionStarted. A later STAT without that bit makes it true and raises
        /// OnMotionComplete. A STAT that keeps the same in-motion state raises nothing, even if
        /// other bits changed.
        /// </summary>
        private void CheckForMoveComplete(STATType stat)
        {
            if (MotionComplete)	// stationary
            {
                if ((stat & STATType.DriveInMotion) == STATType.DriveInMotion)
                {
                    MotionComplete = false;
                    if (OnMotionStarted != null)
                        OnMotionStarted();
                }
            }

            else                   // in motion
            {
                if ((stat & STATType.DriveInMotion) != STATType.DriveInMotion)
                {
                    MotionComplete = true;
                    if (OnMotionComplete != null)
                        OnMotionComplete();
                }
            }
        }
        #endregion Status Poll Monitor
        #endregion [Public]            

        #region Delegate Signature Definitions
        /// <summary>
        /// Signatures for the events above. ACSStatusChangedHandler gets both the typed values and
        /// the raw Int64 numbers, which keep any bits beyond the enums' 32-bit range.
        /// </summary>
        public delegate void ACS_ConnectionStateChangedHandler();
        public delegate void ACSStatusChangedHandler(ACSCommAPI.STATType stat, ACSCommAPI.FAULTType faults, ACSCommAPI.INPUTType inputs,
            ACSCommAPI.OUTPUTType outputs, Int64 raw_status, Int64 raw_faults);
        public delegate void ACSSubscriptionRTSHandler(ACSCommAPI.STATType stat);
        /// <summary>
        /// Receives the shared results array, not a copy. Read it within the handler or copy it,
        /// since the next poll overwrites it.
        /// </summary>
        public delegate void ACSCustomSubscriptionUpdatedHandler(string[] returnedValues);
        public delegate void ACSInMotionChangedHandler();
        #endregion
    }
}
