/*
 * Keeps a fixed table of sequence slots, each holding either -1 or an index into the drive's mode
 * setup record list, and steps through them one record at a time. RunNext searches forward from
 * NextPosition for a runnable slot, runs its record, polls drive status, then advances the cursor
 * through SelectNext. When Continuous is set, both the search and the cursor wrap back to slot 0.
 * Otherwise reaching the end clears RunInProgress. Replacing the whole SequenceList raises the
 * update event, but writing single elements does not, so callers that edit slots in place must
 * call TriggerMotionSequencerEvent themselves.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using ACSCommLink;

namespace Fenlenex.ACSModel
{
    public class MotionSequencer
    {
        public delegate void MotionSequencerUpdatedHandler();
        /// <summary>
        /// Raised with no arguments, so handlers must read the sequencer's fields to see what
        /// changed.
        /// </summary>
        public event MotionSequencerUpdatedHandler OnMotionSequencerUpdated;


        /// <summary>
        /// Fixed slot count; Reset always allocates exactly this many entries.
        /// </summary>
        public const int MaxSequences = 16;
        private int[] _sequenceList;
        /// <summary>
        /// Marks an empty slot; the search methods skip any slot holding this value.
        /// </summary>
        public const int UnusedSequence = -1;
        /// <summary>
        /// Excluded from XML serialization, so a deserialized sequencer starts with no run in
        /// progress.
        /// </summary>
        [XmlIgnore]
        public bool RunInProgress;
        /// <summary>
        /// When true, searching and advancing wrap from the last slot back to slot 0 instead of
        /// ending the run.
        /// </summary>
        public bool Continuous;
        /// <summary>
        /// Slot from which RunNext starts searching; after a run it points one past the slot just
        /// run.
        /// </summary>
        public int NextPosition;
        /// <summary>
        /// Slot most recently run; only SelectNext sets it, and neither Reset nor Stop clears it.
        /// </summary>
        public int CurrPosition;

        public bool HasMotionSequencerEventBeenAdded()
        {
            return OnMotionSequencerUpdated != null;
        }

        /// <summary>
        /// Lets callers announce in-place edits to SequenceList elements, which the property setter
        /// cannot see.
        /// </summary>
        public void TriggerMotionSequencerEvent()
        {
            if (OnMotionSequencerUpdated != null)
                OnMotionSequencerUpdated();
        }


        public int[] SequenceList
        {
            get { return _sequenceList; }
            set 
            {
                // Only whole-array assignment reaches this setter; indexing into the returned
                // array bypasses the event.
                _sequenceList = value;
                if (OnMotionSequencerUpdated!=null)
                    OnMotionSequencerUpdated();
            }
        }

        /// <summary>
        /// Does no bounds check, so callers must confirm that i lies within the array first.
        /// </summary>
        private bool isSequenceUnused(int i)
        {
            return SequenceList[i] == UnusedSequence;
        }

        public MotionSequencer()
        {
            // No handler can be attached yet, so the event raised by Reset's array assignment
            // reaches no one here.
            Reset();
        }

        /// <summary>
        /// Empties every slot and rewinds the cursor; Continuous and CurrPosition keep their
        /// values.
        /// </summary>
        public void Reset()
        {
            SequenceList = new int[MaxSequences];
            for (int i = 0; i < SequenceList.Length; i++)
            {
                SequenceList[i] = UnusedSequence;
            }
            RunInProgress = false;
            NextPosition = 0;
        }

        /// <summary>
        /// Returns the lowest empty slot index, or -1 when all 16 slots are in use.
        /// </summary>
        public int NextUnused()
        {
            int i = -1;
            for (int s = 0; s < SequenceList.Length; s++)
            {
                if (isSequenceUnused(s))
                {
                    i = s;
                    break;
                }
            }
            return i;
        }

        /// <summary>
        /// A slot is runnable only if it is in range, non-empty and its record type can actually
        /// execute. Setup-only types are skipped. Motion types also need positive velocity,
        /// acceleration and deceleration; for example Velocity 10 with Accel 0 returns false, so
        /// the sequencer passes over that slot. Types not listed in the switch fall through to
        /// false.
        /// </summary>
        private bool IsRunnable(int index)
        {
            bool result = false;

            // make sure it's valid and used
            if ((isIndexValid(index) == true) && (isSequenceUnused(index) == false))
            {
                ModeSetupRecord modeRec = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[SequenceList[index]];

                switch (modeRec.Type)
                {
                    case ACSCommAPI.MoveType.SET_TORQUE_MODE:
                    case ACSCommAPI.MoveType.NONE:
                    case ACSCommAPI.MoveType.SET_POSITION_VALUE:
                        {
                            result = false;
                            break;
                        }

                    case ACSCommAPI.MoveType.WAIT_FOR_TIME_PERIOD:
                    case ACSCommAPI.MoveType.STREAMING_POSITION_VALUES:
                        {
                            result = true;
                            break;
                        }

                    case ACSCommAPI.MoveType.SET_FORCE_MODE:
                    case ACSCommAPI.MoveType.SET_VELOCITY_MODE:
                    case ACSCommAPI.MoveType.SET_POSITION_MODE:
                    case ACSCommAPI.MoveType.PERFORM_PROFILE:
                    case ACSCommAPI.MoveType.PERFORM_FORCE_MOVE:
                    case ACSCommAPI.MoveType.PERFORM_VELOCITY_MOVE:
                    case ACSCommAPI.MoveType.VelocityRev:
                    case ACSCommAPI.MoveType.PERFORM_POSITION_MOVE:
                    case ACSCommAPI.MoveType.PERFORM_PURE_FORCE_MOVE:
                        {
                            result = (modeRec.Velocity.Value > 0) && (modeRec.Accel.Value > 0) && (modeRec.Decel.Value > 0);
                            break;
                        }
                }
            }

            return result;
        }

        /// <summary>
        /// True only when the current slot holds a velocity, reverse velocity or position move and
        /// the next slot holds one of those or a streaming move. Any other pairing, or an invalid
        /// or empty slot on either side, gives false.
        /// </summary>
        public bool IsInterruptable(int currIndex, int nextIndex)
        {
            bool result = false;

            // make sure it's valid and used
            if ((isIndexValid(currIndex) == true) && (isSequenceUnused(currIndex) == false) && (isIndexValid(nextIndex) == true) && (isSequenceUnused(nextIndex) == false))
            {
                // Only the current record is looked up before the switch; the next record is
                // fetched only in the motion-move case that needs it.
                ModeSetupRecord modeRec = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[SequenceList[currIndex]];

                switch (modeRec.Type)
                {
                    case ACSCommAPI.MoveType.PERFORM_VELOCITY_MOVE:
                    case ACSCommAPI.MoveType.VelocityRev:
                    case ACSCommAPI.MoveType.PERFORM_POSITION_MOVE:
                        {
                            ModeSetupRecord nextmodeRec = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[SequenceList[nextIndex]];
                            if ((nextmodeRec.Type == ACSCommAPI.MoveType.PERFORM_VELOCITY_MOVE) ||
                                (nextmodeRec.Type == ACSCommAPI.MoveType.VelocityRev) ||
                                (nextmodeRec.Type == ACSCommAPI.MoveType.PERFORM_POSITION_MOVE) ||
                                (nextmodeRec.Type == ACSCommAPI.MoveType.STREAMING_POSITION_VALUES))
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                            break;
                        }


                    // these are never interruptable
                    case ACSCommAPI.MoveType.SET_FORCE_MODE:
                    case ACSCommAPI.MoveType.SET_VELOCITY_MODE:
                    case ACSCommAPI.MoveType.SET_POSITION_MODE:
                    case ACSCommAPI.MoveType.PERFORM_PROFILE:
                    case ACSCommAPI.MoveType.PERFORM_FORCE_MOVE:
                    case ACSCommAPI.MoveType.PERFORM_PURE_FORCE_MOVE:
                    case ACSCommAPI.MoveType.WAIT_FOR_TIME_PERIOD:
                    case ACSCommAPI.MoveType.SET_TORQUE_MODE:
                    case ACSCommAPI.MoveType.NONE:
                    case ACSCommAPI.MoveType.STREAMING_POSITION_VALUES:
                    case ACSCommAPI.MoveType.SET_POSITION_VALUE:
                        {
                            result = false;
                            break;
                        }
                }
            }

            return result;
        }

        /// <summary>
        /// Scans from index to the last slot, then, in continuous mode, from 0 up to index minus 1.
        /// For example, with index 5 and only slot 2 runnable, a continuous sequencer returns 2 and
        /// a non-continuous one returns -1.
        /// </summary>
        private int FindNextRunnable(int index)
        {
            int result = -1;

            // go from the passed in into to the end
            for (int i = index; i < SequenceList.Length; i++)
            {
                if (IsRunnable(i) == true)
                {
                    result = i;
                    break;
                }
            }

            // did not find anything and continueous
            if ((result == -1) && (Continuous == true))
            {
                for (int i = 0; i < index; i++)
                {
                    if (IsRunnable(i) == true)
                    {
                        result = i;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the slot that was started, or -1 when nothing runnable remains, in which case
        /// the run ends and the cursor rewinds to 0.
        /// </summary>
        public int RunNext()
        {
            int retVal = -1;

            // Moves the cursor past any empty or non-runnable slots before running.
            NextPosition = FindNextRunnable(NextPosition);

            if (NextPosition == -1)
            {
                // must be the end
                RunInProgress = false;
                NextPosition = 0;
            }
            else
            {
                ModeSetupRecord r = null;
                // FindNextRunnable only returns valid, non-empty slots, so this lookup uses a
                // checked record index.
                r = DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[SequenceList[NextPosition]];

                if (r != null)
                {
                    switch (r.Type)
                    {
                        // only valid items for sequencing
                        case ACSCommAPI.MoveType.SET_FORCE_MODE:
                        case ACSCommAPI.MoveType.SET_VELOCITY_MODE:
                        case ACSCommAPI.MoveType.STREAMING_POSITION_VALUES:
                        case ACSCommAPI.MoveType.SET_POSITION_MODE:
                        case ACSCommAPI.MoveType.PERFORM_PROFILE:
                        case ACSCommAPI.MoveType.WAIT_FOR_TIME_PERIOD:
                        case ACSCommAPI.MoveType.PERFORM_FORCE_MOVE:
                        case ACSCommAPI.MoveType.PERFORM_VELOCITY_MOVE:
                        case ACSCommAPI.MoveType.VelocityRev:
                        case ACSCommAPI.MoveType.PERFORM_POSITION_MOVE:
                        case ACSCommAPI.MoveType.PERFORM_PURE_FORCE_MOVE:
                            {
                                retVal = NextPosition;

                                r.Run();

                                RunInProgress = true;

                                // immediatly take a status update to the UI is not delayed
                                ACSCommAPI.Instance.PollACSStatus();
                                break;
                            }

                        default:
                            {
                                // A type outside the sequencing list stops the run with an
                                // exception rather than being skipped.
                                throw new ApplicationException(String.Format("Invalid MoveType {0}",r.Type));
                            }
                    }
                }
                else
                {
                    throw new ApplicationException(String.Format("Unable to run sequence profile #{0}", SequenceList[NextPosition]));
                }

                // inc next entry
                SelectNext();
            }

            return retVal;
        }

        /// <summary>
        /// An empty slot holds -1, which passes the upper-bound comparison, so callers also check
        /// isSequenceUnused.
        /// </summary>
        private bool isIndexValid(int index)
        {
            return (index >= 0) &&
                ((index < SequenceList.Length) &&
                   (SequenceList[index] < DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords));
        }

        /// <summary>
        /// Records the slot just run, then steps the cursor forward. For example, after slot 15
        /// runs, NextPosition becomes 16 and wraps to 0, and a non-continuous sequencer clears
        /// RunInProgress even though that last record was just started.
        /// </summary>
        private void SelectNext()
        {
            CurrPosition = NextPosition;

            NextPosition++;
            if (NextPosition == SequenceList.Length)
            {
                if (Continuous == false)
                {
                    RunInProgress = false;
                }

                NextPosition = 0;
            }
        }

        /// <summary>
        /// Changes only the sequencer's own fields. It sends nothing to the drive.
        /// </summary>
        public void Stop()
        {
            RunInProgress = false;
            NextPosition = 0;
        }
    }
}
