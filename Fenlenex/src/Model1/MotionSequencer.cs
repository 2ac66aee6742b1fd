/*
 * Steps through a fixed list of slots, each either unused (-1) or an index into the drive's mode
 * setup records, running one record per call. RunNext searches from NextPosition for a slot whose
 * record is runnable, runs it, and moves NextPosition past it. When the search finds nothing, the
 * run ends and the position goes back to the first slot. With Continuous set, both the search and
 * the advance wrap around to the start. RunInProgress is left out of XML serialization, but the
 * list, Continuous and NextPosition are not.
 */
using System;
using System.Xml.Serialization;
using ACSCommLink;
using Fenlenex.Application;
using Fenlenex.Units;

namespace Fenlenex.Model1
{
    public class MotionSequencer
    {
        public const int MaxSequences = 16;
        public const int UnusedSequence = -1;

        /// <summary>
        /// Reset replaces this with a new array of MaxSequences entries, so it is never null after
        /// construction.
        /// </summary>
        public int[] SequenceList = null; //array of mode setup record index numbers (-1 = Unused)
        [XmlIgnore]
        public bool RunInProgress = false;

        public bool Continuous = false;
        public int NextPosition = 0; // index location within SequenceList[] array, next spot to run

        private bool isSequenceUnused(int i)
        {
            return SequenceList[i] == UnusedSequence;
        }

        public MotionSequencer()
        {
            // Reset allocates the list, so a new sequencer starts with all sixteen slots unused.
            Reset();
        }

        public void Reset()
        {
            SequenceList = new int[MaxSequences];

            //Init to unused
            for (int x = 0; x < SequenceList.Length; x++)
            {
                SequenceList[x] = UnusedSequence;
            }

            RunInProgress = false;
            NextPosition = 0;
        }

        /// <summary>
        /// Returns the first unused slot, or -1 when every slot is filled; for example, with slots
        /// 0 to 2 filled it returns 3.
        /// </summary>
        public int NextUnused()
        {
            int i = UnusedSequence;

            for (int x = 0; x < SequenceList.Length; x++)
            {
                if (isSequenceUnused(x))
                {
                    i = x;
                    break;
                }
            }

            return i;
        }

        /// <summary>
        /// check to see if specified index is runnable
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private bool IsRunnable(int index)
        {
            bool result = false;

            if (isIndexValid(index))
            {
                if (false == isSequenceUnused(index))
                {
                    ModeSetupRecord mode =
                        ((DriveActuatorMotorAssembly.Instance)
                        .Drive.ModeSetupRecordList.modeSetupRecords[SequenceList[index]]);
                    // The point-to-curve, point-to-time and point-idle-point types are never
                    // runnable, and cycle start/stop always is. The three distance moves need
                    // positive velocity, accel and decel. Any other type hits default and stays
                    // false.
                    switch (mode.Type)
                    {
                        case ACSCommAPI.MoveType.POINT_TO_VCURVE:
                        case ACSCommAPI.MoveType.POINT_TO_VTIME:
                        case ACSCommAPI.MoveType.POINT_IDLE_POINT:
                            result = false;
                            break;

                        case ACSCommAPI.MoveType.CYCLESTARTSTOP:
                            result = true;
                            break;

                        case ACSCommAPI.MoveType.VSTAR_D_T:
                        case ACSCommAPI.MoveType.VSTAR_D_P:
                        case ACSCommAPI.MoveType.PTP_D_T:
                            result = (mode.Velocity.Value > 0) && (mode.Accel.Value > 0) && (mode.Decel.Value > 0);
                            break;

                        default:
                            break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Searches from index to the end, then, only if Continuous is set, from 0 up to index - 1.
        /// For example, with index 14 and only slot 3 runnable, the forward pass finds nothing and
        /// the wrap finds 3; without Continuous the result is -1.
        /// </summary>
        private int FindNextRunnable(int index)
        {
            int i = UnusedSequence;

            for (int x = index; x < SequenceList.Length; x++)
            {
                if (IsRunnable(x))
                {
                    i = x;
                    break;
                }
            }

            //if not found, and continuous flag is set and
            //index was not 0 then start search over at 0
            if((UnusedSequence == i) && (Continuous))
            {
                for (int x = 0; x < index; x++)
                {
                    if (IsRunnable(x))
                    {
                        i = x;
                        break;
                    }
                }
            }

            return i;
        }

        public int RunNext()
        {
            int lastRunNumber = UnusedSequence;

            //find next runnable
            NextPosition = FindNextRunnable(NextPosition);

            // -1 means no runnable slot remains, so the run ends and the next call searches from
            // the first slot.
            if (UnusedSequence == NextPosition)
            {
                //end of line
                RunInProgress = false;
                NextPosition = 0;
            }
            else
            {
                ModeSetupRecord mode = (DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.modeSetupRecords[SequenceList[NextPosition]]);
                if (null != mode)
                {
                    // Only these four types are run; any other type raises ApplicationException.
                    switch (mode.Type)
                    {
                        //valid runnable types
                        case ACSCommAPI.MoveType.VSTAR_D_T:
                        case ACSCommAPI.MoveType.VSTAR_D_P:
                        case ACSCommAPI.MoveType.PTP_D_T:
                        case ACSCommAPI.MoveType.CYCLESTARTSTOP:
                            lastRunNumber = NextPosition;
                            mode.Run();
                            RunInProgress = true;
                            break;

                        default:
                            throw new ApplicationException(string.Format("Invalid MoveType {0}", mode.Type));
                    }
                }
                else
                {
                    throw new ApplicationException(string.Format("Unable to run sequence profile #{0}", SequenceList[NextPosition]));
                }

                // Moves past the slot just run, so the next call starts its search at the
                // following slot.
                SelectNext();
            }

            // Gives the slot index just run, or -1 when nothing ran.
            return lastRunNumber;
        }

        private bool isIndexValid(int index)
        {
            // Also requires the slot's stored record index to be below the drive's record count;
            // an unused slot (-1) passes this check and is rejected by the caller afterwards.
            return((index >= 0) &&
                (index <= SequenceList.Length) &&
                (SequenceList[index] < DriveActuatorMotorAssembly.Instance.Drive.ModeSetupRecordList.numberOfModeSetupRecords));
        }

        private void SelectNext()
        {
            NextPosition++;
            // Passing the last slot wraps the position to 0. Without Continuous this also clears
            // RunInProgress, which ends the run.
            if (NextPosition == SequenceList.Length)
            {
                if (false == Continuous)
                {
                    RunInProgress = false;
                }

                NextPosition = 0;
            }
        }

        /// <summary>
        /// Clears the run flag and returns to the first slot. Unlike Reset, it keeps the slot
        /// contents and Continuous.
        /// </summary>
        public void Stop()
        {
            RunInProgress = false;
            NextPosition = 0;
        }
    }
}
