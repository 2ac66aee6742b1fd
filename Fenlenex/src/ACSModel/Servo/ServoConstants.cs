/*
 * Holds shared servo limits and model identifiers as static fields, plus a singleton whose
 * SupportedMoveTypes property maps each mode-select type to the move types that mode offers. Every
 * read of that property rebuilds the map from the current DriveRuleSet.Instance support flags.
 * Callers therefore see flag changes only on their next read, and a map they keep does not update.
 */
namespace Fenlenex.ACSModel.Servo
{
    using System.Collections.Generic;
    using static ACSCommLink.ACSCommAPI;

    /// <summary>
    /// Collection of centralized servo values
    /// </summary>
    public class ServoConstants
    {
        /// <summary>
        /// Two times PI
        /// </summary>
        public static decimal TWO_PI = 6.28318530717959M;

        /// <summary>
        /// Default min peak current limit in Amps
        /// </summary>
        public static decimal DRIVE_CURRENT_MIN_DEFAULT = 0;

        /// <summary>
        /// Maximum peak current limit
        /// </summary>
        public static decimal DRIVE_CURRENT_MAX = 20;
        
        /// <summary>
        /// Default continuous current
        /// </summary>
        public static decimal DRIVE_CONTCURRENT_DEFAULT = 10;

        /// <summary>
        /// Default peak current in Amps
        /// </summary>
        public static decimal DRIVE_PEAKCURRENT_DEFAULT = 20;

        /// <summary>
        /// Maximum allowable revolutions
        /// </summary>
        public static decimal DRIVE_MAX_REVOLUTIONS = 32767;

        /// <summary>
        /// Model identifiers as a public, mutable static list; an entry added or removed through
        /// this field is seen by every caller in the process.
        /// </summary>
        public static List<string> SUPPORTED_MODELS = new List<string> {
            "SV2048UD", 
            "SV2048ED", 
            "SV2048MD",
            "ACSI-BASE",
            "ACSI-EIP",
            "ACSI-MBTCP",
            "ACSI-PNET",
            "ACSI-ECAT"
        };

        /// <summary>
        /// Null until Instance is first read.
        /// </summary>
        private static ServoConstants _instance;

        /// <summary>
        /// Created on the first get and returned unchanged on every later get.
        /// </summary>
        public static ServoConstants Instance
        {
            get
            {
                if (_instance == null) { _instance = new ServoConstants(); }
                return _instance;
            }
        }

        /// <summary>
        /// Returns a new dictionary with 13 keys on every get. A mode that is not among them throws
        /// KeyNotFoundException when looked up with the indexer, so use TryGetValue for other
        /// modes. Of the six flags read below, only the rotary-move, stop-move and
        /// expanded-pneumatic flags change any list.
        /// </summary>
        public Dictionary<ModeSelectType, List<MoveType>> SupportedMoveTypes
        {
            get
            {
                // Rotary-move support adds all four INDEX*POS types together; it never adds only
                // some of them.
                bool indexMoveOptions = DriveRuleSet.Instance.RotaryMoveSupport == DriveRuleSet.Support.Supported;
                bool indexer = DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported;
                bool stopmove = DriveRuleSet.Instance.StopMoveSupport == DriveRuleSet.Support.Supported;
                bool indexer8Pos = DriveRuleSet.Instance.Index8PosSupport == DriveRuleSet.Support.Supported;
                bool indexer16Pos = DriveRuleSet.Instance.Index16PosSupport == DriveRuleSet.Support.Supported;
                bool pnuematicModes = DriveRuleSet.Instance.ExpandedPneumaticModeSupport == DriveRuleSet.Support.Supported;

                // Dictionary.Add throws on a duplicate key, so each mode below may be added only
                // once.
                Dictionary<ModeSelectType, List<MoveType>> moveTypeModeDict = new Dictionary<ModeSelectType, List<MoveType>>();

                List<MoveType> moveTypeList = new List<MoveType>();

                //indexers
                moveTypeList = new List<MoveType>
                {
                    MoveType.POSITION1,
                    MoveType.VELOCITY,
                    MoveType.SNAPSHOT,
                    MoveType.FORCE,
                    MoveType.GEARING,
                    MoveType.SERVOJOG,
                    MoveType.SERVOOFF,
                    MoveType.FIRMSTOP
                };

                // Worked count: with rotary and stop support both on, Binary4Indexer gets 8 base
                // entries, 4 index entries and STOP, which is 13.
                if (indexMoveOptions)
                {
                    moveTypeList.Add(MoveType.INDEX8POS);
                    moveTypeList.Add(MoveType.INDEX16POS);
                    moveTypeList.Add(MoveType.INDEX24POS);
                    moveTypeList.Add(MoveType.INDEX32POS);
                }

                // STOP is added after the index types, so it is the last entry whenever it is
                // present.
                if (stopmove)
                {
                    moveTypeList.Add(MoveType.STOP);
                }

                // The variable is then pointed at a new list, so this mode's list is not shared
                // with the modes added after it.
                moveTypeModeDict.Add(ModeSelectType.Binary4Indexer, moveTypeList);

                // Same contents as the Binary4Indexer list, but a separate instance, so changing
                // one does not change the other.
                moveTypeList = new List<MoveType>
                {
                    MoveType.POSITION1,
                    MoveType.VELOCITY, 
                    MoveType.SNAPSHOT, 
                    MoveType.FORCE, 
                    MoveType.GEARING,
                    MoveType.SERVOJOG,
                    MoveType.SERVOOFF,
                    MoveType.FIRMSTOP,
                };

                if (indexMoveOptions)
                {
                    moveTypeList.Add(MoveType.INDEX8POS);
                    moveTypeList.Add(MoveType.INDEX16POS);
                    moveTypeList.Add(MoveType.INDEX24POS);
                    moveTypeList.Add(MoveType.INDEX32POS);
                }

                if (stopmove)
                {
                    moveTypeList.Add(MoveType.STOP);
                }

                moveTypeModeDict.Add(ModeSelectType.Basic8Indexer, moveTypeList);

                moveTypeList = new List<MoveType>
                {
                    MoveType.POSITION1,
                    MoveType.VELOCITY, 
                    MoveType.SNAPSHOT, 
                    MoveType.FORCE, 
                    MoveType.GEARING,
                    MoveType.SERVOJOG,
                    MoveType.SERVOOFF,
                    MoveType.FIRMSTOP,
                };

                if (indexMoveOptions)
                {
                    moveTypeList.Add(MoveType.INDEX8POS);
                    moveTypeList.Add(MoveType.INDEX16POS);
                    moveTypeList.Add(MoveType.INDEX24POS);
                    moveTypeList.Add(MoveType.INDEX32POS);
                }

                if (stopmove)
                {
                    moveTypeList.Add(MoveType.STOP);
                }

                // Advanced44Indexer and Universal23Expanded get the same list object, so a change
                // made through either key shows under both.
                moveTypeModeDict.Add(ModeSelectType.Advanced44Indexer, moveTypeList);
                moveTypeModeDict.Add(ModeSelectType.Universal23Expanded, moveTypeList);

                // This base list leaves out FORCE and GEARING and has 6 entries, or 11 with rotary
                // and stop support both on.
                moveTypeList = new List<MoveType>
                {
                    MoveType.POSITION1,
                    MoveType.VELOCITY, 
                    MoveType.SNAPSHOT, 
                    MoveType.SERVOJOG,
                    MoveType.SERVOOFF,
                    MoveType.FIRMSTOP,
                };

                if (indexMoveOptions)
                {
                    moveTypeList.Add(MoveType.INDEX8POS);
                    moveTypeList.Add(MoveType.INDEX16POS);
                    moveTypeList.Add(MoveType.INDEX24POS);
                    moveTypeList.Add(MoveType.INDEX32POS);
                }

                if (stopmove)
                {
                    moveTypeList.Add(MoveType.STOP);
                }

                // UniversalPipeLineExpanded and UniversalXY share this one list object.
                moveTypeModeDict.Add(ModeSelectType.UniversalPipeLineExpanded, moveTypeList);
                moveTypeModeDict.Add(ModeSelectType.UniversalXY, moveTypeList);

                //indexers
                moveTypeModeDict.Add(ModeSelectType.Advanced90Indexer, new List<MoveType>() { MoveType.POSITION1, MoveType.FIRMSTOP });
                // These two indexer modes get fixed lists that no support flag changes, and each
                // gets its own list.
                moveTypeModeDict.Add(ModeSelectType.Advanced17Indexer, new List<MoveType>() { MoveType.POSITION1, MoveType.FIRMSTOP });

                //Universal expanded
                moveTypeList = new List<MoveType>
                {
                    MoveType.POSITION1,
                    MoveType.SERVOOFF,
                    MoveType.FIRMSTOP
                };

                // Without pneumatic support these modes offer only POSITION1, SERVOOFF and
                // FIRMSTOP, and rotary support adds nothing to them. Here STOP comes before
                // VELOCITY, unlike the other lists. With pneumatic and rotary support both on, the
                // list has 3 + 6 + 4 = 13 entries.
                if (pnuematicModes)
                {
                    moveTypeList.Add(MoveType.STOP);
                    moveTypeList.Add(MoveType.VELOCITY);
                    moveTypeList.Add(MoveType.SNAPSHOT);
                    moveTypeList.Add(MoveType.FORCE);
                    moveTypeList.Add(MoveType.GEARING);
                    moveTypeList.Add(MoveType.SERVOJOG);

                    // Index types are added here only when the pneumatic flag is also on.
                    if (indexMoveOptions)
                    {
                        moveTypeList.Add(MoveType.INDEX8POS);
                        moveTypeList.Add(MoveType.INDEX16POS);
                        moveTypeList.Add(MoveType.INDEX24POS);
                        moveTypeList.Add(MoveType.INDEX32POS);
                    }

                }

                // The X, Y, Z and 5 expanded modes all share this single list object.
                moveTypeModeDict.Add(ModeSelectType.UniversalXExpanded, moveTypeList);
                moveTypeModeDict.Add(ModeSelectType.UniversalYExpanded, moveTypeList);
                moveTypeModeDict.Add(ModeSelectType.UniversalZExpanded, moveTypeList);
                moveTypeModeDict.Add(ModeSelectType.Universal5Expanded, moveTypeList);

                //product
                moveTypeModeDict.Add(ModeSelectType.ProductSpecificTesting, new List<MoveType>() { MoveType.FIRMSTOP });

                // ProductSpecificTesting was added with FIRMSTOP as its only move type, whatever
                // the flags. The dictionary and its lists are rebuilt on each read, so a caller
                // may change them without affecting the next read.
                return moveTypeModeDict;
            }

        }
    }
}
