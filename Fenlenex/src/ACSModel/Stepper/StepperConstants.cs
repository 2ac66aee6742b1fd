/*
 * Holds fixed stepper drive limits and builds the table of move types allowed in each mode select
 * type. A lazily created singleton exposes SupportedMoveTypes, which on every read checks four
 * support flags on DriveRuleSet.Instance and builds a new dictionary from them. Because of that,
 * the result follows whatever the rule set reports at the moment of the call. Several modes are
 * mapped to the very same list object rather than to copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ACSCommLink;
using static ACSCommLink.ACSCommAPI;

namespace Fenlenex.ACSModel.Stepper
{
    public class StepperConstants
    {
        public static List<String> SUPPORTED_MODELS = new List<String>() { "ST0324ED", "ST0324MD", "ST0324SD", "ST1048UD", "ST1048MD", "ST1048ED" };

        public static readonly decimal DRIVE_CURRENT_MIN_DEFAULT = 0.0M;
        public static readonly decimal DRIVE_CURRENT_MAX = 100.0M;
        /// <summary>
        /// 32767 is the largest value a signed 16-bit integer can hold.
        /// </summary>
        public static readonly decimal DRIVE_MAX_REVOLUTIONS = 32767;

        private static StepperConstants _instance;
        /// <summary>
        /// Created on the first read and the same object is returned after that.
        /// </summary>
        public static StepperConstants Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new StepperConstants();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Rebuilt from scratch on each access, so changing a returned list or dictionary does not
        /// affect later reads, but holding one does not see later rule set changes.
        /// </summary>
        public Dictionary<ModeSelectType, List<MoveType>> SupportedMoveTypes
        {
            get
            {
                // The four flags are read once here and reused for every mode below, so all lists
                // in one result reflect the same rule set state.
                bool rotary = DriveRuleSet.Instance.RotaryMoveSupport == DriveRuleSet.Support.Supported;
                bool stop = DriveRuleSet.Instance.StopMoveSupport == DriveRuleSet.Support.Supported;
                bool indexer = DriveRuleSet.Instance.IndexerSupport == DriveRuleSet.Support.Supported;
                bool emode = DriveRuleSet.Instance.ExpandedPneumaticModeSupport == DriveRuleSet.Support.Supported;

                Dictionary<ModeSelectType, List<MoveType>> dict = new Dictionary<ModeSelectType, List<MoveType>>();
                // This first list is discarded unused; each mode section assigns its own new list
                // before adding it.
                List<MoveType> list = new List<MoveType>();

                // FSE
                list = new List<MoveType> {
                    MoveType.MoveAbsolute,
                    MoveType.MoveNegative,
                    MoveType.MovePositive,
                    MoveType.MoveTouch,
                    MoveType.MoveVelocity,
                    MoveType.MoveRelative,
                    MoveType.GoHome
                }; 

                // With both rotary and stop supported, FSE ends up with 7 base types plus 4 rotary
                // types plus Stop, 12 entries in all.
                if (rotary) {
                    list.Add(MoveType.Dwell);
                    list.Add(MoveType.MovePause);
                    list.Add(MoveType.Index);
                    list.Add(MoveType.Rotary);
                }
                if (stop) {
                    list.Add(MoveType.Stop);
                }
                dict.Add(ModeSelectType.FSE, list);

                // Normal
                list = new List<MoveType> {
                    MoveType.MoveAbsolute,
                    MoveType.MoveNegative,
                    MoveType.MovePositive,
                    MoveType.MoveTouch,
                    MoveType.MoveVelocity,
                    MoveType.MoveRelative,
                    MoveType.GoHome
                };
                if (rotary)
                {
                    list.Add(MoveType.Dwell);
                    list.Add(MoveType.MovePause);
                    list.Add(MoveType.Index);
                    list.Add(MoveType.Rotary);
                }
                if(stop) 
                {
                    list.Add(MoveType.Stop);
                }
                dict.Add(ModeSelectType.Normal, list);

                // Normal 3 pos switch
                list = new List<MoveType> {
                    MoveType.MoveAbsolute,
                    MoveType.MoveNegative,
                    MoveType.MovePositive,
                    MoveType.MoveTouch,
                    MoveType.MoveVelocity,
                    MoveType.MoveRelative,
                    MoveType.GoHome
                };
                if (rotary)
                {
                    list.Add(MoveType.Dwell);
                    list.Add(MoveType.MovePause);
                    list.Add(MoveType.Index);
                    list.Add(MoveType.Rotary);
                }
                if (stop) 
                {
                    list.Add(MoveType.Stop);
                }
                dict.Add(ModeSelectType.NormalThreePosition, list);
                
                // Normal 3 pos 24V
                dict.Add(ModeSelectType.ThreePositionSwitch_24V, list); 

                // Normal 5 pos switch
                list = new List<MoveType> {
                    MoveType.MoveAbsolute,
                    MoveType.MoveNegative,
                    MoveType.MovePositive,
                    MoveType.MoveRelative,
                    MoveType.GoHome
                };
                if (rotary)
                {
                    list.Add(MoveType.Dwell);
                    list.Add(MoveType.MovePause);
                    list.Add(MoveType.Index);
                    list.Add(MoveType.Rotary);
                }
                if (stop) 
                {
                    list.Add(MoveType.Stop);
                }
                dict.Add(ModeSelectType.NormalFivePosition, list);
                // Shares the NormalFivePosition list instance, as the 24V three-position entry
                // does above.
                dict.Add(ModeSelectType.FivePositionSwitch_5V, list);

                // Pneumatic
                dict.Add(ModeSelectType.Pneumatic, new List<MoveType> {
                    MoveType.MoveAbsolute,
                    MoveType.GoHome
                });

                // Pneumatic AFR
                dict.Add(ModeSelectType.PneumaticAFR, new List<MoveType> {
                    MoveType.MoveAbsolute,
                    MoveType.GoHome
                });

                // Independent
                list = new List<MoveType> {
                    MoveType.MoveAbsolute,
                    MoveType.GoHome
                };
                // Rotary types are added here only inside the expanded-mode branch, so with rotary
                // supported but expanded mode not, these modes still have just MoveAbsolute and
                // GoHome. With both, they have 12 entries.
                if (emode)
                {
                    list.Add(MoveType.Stop);
                    list.Add(MoveType.MoveNegative);
                    list.Add(MoveType.MovePositive);
                    list.Add(MoveType.MoveTouch);
                    list.Add(MoveType.MoveVelocity);
                    list.Add(MoveType.MoveRelative);
                    if (rotary)
                    {
                        list.Add(MoveType.Dwell);
                        list.Add(MoveType.MovePause);
                        list.Add(MoveType.Index);
                        list.Add(MoveType.Rotary);
                    }
                }
                dict.Add(ModeSelectType.Independent, list);
                // Independent, PulseAndDirection, CWAndCCW and QuadratureMode all map to one
                // shared list instance.
                dict.Add(ModeSelectType.PulseAndDirection, list);
                dict.Add(ModeSelectType.CWAndCCW, list);
                dict.Add(ModeSelectType.QuadratureMode, list);

                // None / IDLE
                dict.Add(ModeSelectType.None, new List<MoveType> {
                    MoveType.GoHome
                });

                // Each dictionary key is added once; a repeated Add of the same key would throw,
                // so each new mode needs its own entry.
                return dict;
             }
        }

    }
}
