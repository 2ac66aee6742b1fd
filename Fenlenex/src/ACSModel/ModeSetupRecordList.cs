/*
 * Holds the settings of numbered motion records for a drive and moves them between this program
 * and the drive. Each ModeSetupRecord keeps a label, move type, position, velocity, acceleration,
 * deceleration and force percent. It uses its number as the index for every value it writes, reads
 * or runs. SendSettingsToDrive lowers the velocity to what the stroke allows, writes the values in
 * a fixed order and leaves any failure text in _sendError, which Run checks before it starts the
 * record. ModeSetupRecordList builds, limits, writes and reads a set of these records, and its
 * loops pass over every record in the list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Fenlenex.Units;
using ACSCommLink;

namespace Fenlenex.ACSModel
{
    public class ModeSetupRecord : DriveIO
    {
        /// <summary>
        /// Record number. Cast to int, it is the index passed with every drive value and with the
        /// run command.
        /// </summary>
        private UInt32 _positionNumber;
        private StringParameter _positionLabel;
        private LongParameter _typeParameter;
        private UserDistanceMeasurement _distance;
        private UserVelocityMeasurement _velocity;
        private UserAccelerationMeasurement _acceleration;
        private UserAccelerationMeasurement _deceleration;
        private PercentMeasurement _forcePercent;
        /// <summary>
        /// Message of the last failed send, or null after a send that went through. Run reads it
        /// right after calling SendSettingsToDrive.
        /// </summary>
        private string _sendError;

        /// <summary>
        /// The number is left at 0 until Num is set.
        /// </summary>
        public ModeSetupRecord()
        {
            _positionLabel = new StringParameter();
            _typeParameter = new LongParameter();
            _distance = new UserDistanceMeasurement();
            _velocity = new UserVelocityMeasurement();
            _acceleration = new UserAccelerationMeasurement();
            _deceleration = new UserAccelerationMeasurement();
            _forcePercent = new PercentMeasurement();
        }

        /// <summary>
        /// Takes the given objects as they are, without copying them. The move type is stored as
        /// its integer value in a new LongParameter.
        /// </summary>
        public ModeSetupRecord(UInt32 digitalInputTrigger, StringParameter label, ACSCommAPI.MoveType type,
            UserDistanceMeasurement position, UserVelocityMeasurement velocity, UserAccelerationMeasurement acceleration,
            UserAccelerationMeasurement deceleration, PercentMeasurement pushPercent)
        {
            _positionNumber = digitalInputTrigger;
            _positionLabel = label;
            _typeParameter = new LongParameter { Value = (int)type };
            _distance = position;
            _velocity = velocity;
            _acceleration = acceleration;
            _deceleration = deceleration;
            _forcePercent = pushPercent;
        }

        /// <summary>
        /// The label object is shared with the source record, while the type and each measurement
        /// are built through their own copy constructors.
        /// </summary>
        public ModeSetupRecord(ModeSetupRecord val)
        {
            _positionNumber = val._positionNumber;
            _positionLabel = val._positionLabel;
            _typeParameter = new LongParameter(val._typeParameter);
            _distance = new UserDistanceMeasurement(val._distance);
            _velocity = new UserVelocityMeasurement(val._velocity);
            _acceleration = new UserAccelerationMeasurement(val._acceleration);
            _deceleration = new UserAccelerationMeasurement(val._deceleration);
            _forcePercent = new PercentMeasurement(val._forcePercent);
        }

        /// <summary>
        /// Only zero is rejected, so a negative value passes.
        /// </summary>
        private bool isValidValue(decimal value)
        {
            return value != decimal.Zero;
        }

        /// <summary>
        /// Moves in the first group need nonzero velocity, acceleration and deceleration. The
        /// continuous velocity group is accepted as is, and any type not listed returns false. For
        /// example, a PTP record fresh from Initialize, with velocity 0, returns false.
        /// </summary>
        public bool isValid()
        {
            bool isValid = false;
            switch (Type)
            {
                case ACSCommAPI.MoveType.PTP:
                case ACSCommAPI.MoveType.PTP_AUTO_ZERO:
                case ACSCommAPI.MoveType.ABS:
                case ACSCommAPI.MoveType.TRAPVEL:
                case ACSCommAPI.MoveType.PTP_ASSESS_CAM:
                case ACSCommAPI.MoveType.ABS_ASSESS_HOME:
                case ACSCommAPI.MoveType.PTP_UPDATE_CAM:
                case ACSCommAPI.MoveType.ABS_UPDATE_HOME:
                case ACSCommAPI.MoveType.CONT_VEL_AUTO_ZERO:
                case ACSCommAPI.MoveType.ABS_ASSESS_CAM:
                    isValid = isValidValue(Velocity.Value) &&
                              isValidValue(Accel.Value) &&
                              isValidValue(Decel.Value);
                    break;

                case ACSCommAPI.MoveType.CONT_VEL:
                case ACSCommAPI.MoveType.CONT_VEL_NOTCH:
                case ACSCommAPI.MoveType.CONT_VEL_TORQUE:
                    isValid = true;
                    break;
            }
            return isValid;
        }

        public void Run()
        {
            // Settings are always sent first, so the drive runs the values now in this record.
            // They stay sent even if the user declines the unhomed warning below. A record the
            // drive did not take in full is not run with the values it still holds.
            SendSettingsToDrive();
            if (_sendError != null)
            {
                System.Windows.Forms.MessageBox.Show(_sendError, "An Error Occured", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // The move starts without asking when the drive supports rotary moves or the motion
            // manager reports it homed; otherwise the user is asked first.
            if (DriveRuleSet.Instance.RotaryMoveSupport == DriveRuleSet.Support.Supported || DriveActuatorMotorAssembly.Instance.MotionManager.isHomed)
            {
                try
                {
                    SendDriveCommand(ACSCommAPI.Instance.iRUN, (int)Num);
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "An Error Occured", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show("The drive should be homed in order to make this move\r\nMake move anyways?", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.Yes)
                {
                    SendDriveCommand(ACSCommAPI.Instance.iRUN, (int)Num);
                }
            }
        }

        /// <summary>
        /// Copies only the range of the given distance, not its value.
        /// </summary>
        public void UpdateMotionLimits(UserDistanceMeasurement value)
        {
            Distance.Min = value.Min;
            Distance.Max = value.Max;
        }

        /// <summary>
        /// The upper limit is the given measurement's Value, not its Max, and the lower limit is
        /// fixed at 0.
        /// </summary>
        public void UpdateMotionLimits(UserVelocityMeasurement value)
        {
            Velocity.Min = 0;
            Velocity.Max = value.Value;
        }

        /// <summary>
        /// One acceleration limit serves both acceleration and deceleration.
        /// </summary>
        public void UpdateMotionLimits(UserAccelerationMeasurement value)
        {
            Accel.Min = 0;
            Accel.Max = value.Value;
            Decel.Min = 0;
            Decel.Max = value.Value;
        }        
       
        public void SendSettingsToDrive()
        {
            ACSCommAPI api = ACSCommAPI.Instance;
            _sendError = null;

            try
            {
                // Computes a triangular profile over the assembly's full stroke with this record's
                // acceleration, deceleration and velocity, to find the top speed the move can
                // reach within that stroke.
                IxdaTra.ProfileCalculationTriangular check = new IxdaTra.ProfileCalculationTriangular();
                check.SetAccel(System.Convert.ToDouble(Accel.Value));
                check.SetDecel(System.Convert.ToDouble(Decel.Value));
                check.SetConstV(System.Convert.ToDouble(Velocity.Value));
                check.SetStroke(System.Convert.ToDouble(DriveActuatorMotorAssembly.Instance.Stroke.Value));
                check.Calculate();
                // If the requested speed can't be reached, the record's own Velocity is lowered
                // before it is sent, and it stays lowered. For example, a request of 500 with a
                // MaxVelocityReached of 320 sends and keeps 320.
                if (check.MaxVelocityReached < System.Convert.ToDouble(Velocity.Value))
                {
                    Velocity.Value = System.Convert.ToDecimal(check.MaxVelocityReached);
                }

                // Values go out in this order: label, type, position, velocity, acceleration,
                // deceleration, force.
                SendDriveValue(api.iSP, (int)Num, _positionLabel);
                SendDriveValue(api.iMOTT, (int)Num, _typeParameter);
                SendDriveValue(api.iPOS, (int)Num, Distance);
                SendDriveValue(api.iVEL, (int)Num, Velocity);
                SendDriveValue(api.iACC, (int)Num, Accel);
                SendDriveValue(api.iDEC, (int)Num, Decel);
                SendDriveValue(api.iFORCE, (int)Num, ForcePercent);
            }
            catch (Exception e)
            {
                // Failures are traced, and Run does not start the record. Values sent before the
                // failing one stay on the drive.
                System.Diagnostics.Trace.WriteLine(String.Format("exception: {0}", e.Message));
                _sendError = e.Message;
            }
        }

        public void ReadSettingsFromDrive()
        {
            ACSCommAPI api = ACSCommAPI.Instance;

            ReadDriveValue(Label, api.iSP, (int)Num);

            long streamType = 0;
            try
            {
                // A failure whose message contains "parse" gets one more read. A second failure,
                // or any other ApplicationException, goes to the caller.
                streamType = api.iMOTT.Get((int)Num).ResponseValueLong();
            }
            catch (ApplicationException ae)
            {
                if (ae.Message.Contains("parse"))
                {
                    streamType = api.iMOTT.Get((int)Num).ResponseValueLong();
                }
                else
                {
                    throw;
                }
            }

            // The number read from the drive is turned into the enum through its text form.
            Type = (ACSCommAPI.MoveType)Enum.Parse(typeof(ACSCommAPI.MoveType), streamType.ToString());
            ReadDriveValue(Distance, api.iPOS, (int)Num);
            ReadDriveValue(Velocity, api.iVEL, (int)Num);
            ReadDriveValue(Accel, api.iACC, (int)Num);
            ReadDriveValue(Decel, api.iDEC, (int)Num);
            ReadDriveValue(ForcePercent, api.iFORCE, (int)Num);
        }

        public UInt32 Num
        {
            get { return _positionNumber; }
            set { _positionNumber = value; }
        }

        public StringParameter Label
        {
            get { return _positionLabel; }
            set 
            {
                // A null label is replaced by an empty one marked modified, so this setter never
                // stores null.
                if (value != null)
                    _positionLabel = value;
                else
                    _positionLabel = new StringParameter() { IsModified = true };
            }
        }

        /// <summary>
        /// Stored as an int in _typeParameter, which is the object SendSettingsToDrive writes for
        /// the type.
        /// </summary>
        public ACSCommAPI.MoveType Type
        {
            get { return (ACSCommAPI.MoveType)_typeParameter.Value; }
            set { _typeParameter.Value = (int)value; }
        }

        public UserDistanceMeasurement Distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        public UserVelocityMeasurement Velocity
        {
            get { return _velocity; }
            set { _velocity = value; }
        }

        public UserAccelerationMeasurement Accel
        {
            get { return _acceleration; }
            set { _acceleration = value; }
        }

        public UserAccelerationMeasurement Decel
        {
            get { return _deceleration; }
            set { _deceleration = value; }
        }

        public PercentMeasurement ForcePercent
        {
            get { return _forcePercent; }
            set { _forcePercent = value; }
        }
    }


    [Serializable]
    public class ModeSetupRecordList
    {
        /// <summary>
        /// Capacity used when the list is created, and the number of records Initialize adds.
        /// </summary>
        public const Int32 maxNumberOfModeSetupRecords = 16;

        /// <summary>
        /// Kept apart from the list's length. The loops below pass over the whole list and don't
        /// read it.
        /// </summary>
        public UInt32 numberOfModeSetupRecords { get; set; }

        /// <summary>
        /// The list is written as an XML array element named ModeSetupRecord.
        /// </summary>
        [XmlArray("ModeSetupRecord")]
        public List<ModeSetupRecord> modeSetupRecords;

        /// <summary>
        /// Starts with an empty list, though the count already reads 4. Initialize fills the list.
        /// </summary>
        public ModeSetupRecordList()
        {
            modeSetupRecords = new List<ModeSetupRecord>(maxNumberOfModeSetupRecords);
            numberOfModeSetupRecords = 4;
        }

        public ModeSetupRecordList(ModeSetupRecordList value)
        {
            // A new list, but it holds the same record objects as the source, so a change to a
            // record shows in both.
            modeSetupRecords = new List<ModeSetupRecord>(value.modeSetupRecords);
            numberOfModeSetupRecords = value.numberOfModeSetupRecords;
        }

        public void Initialize()
        {
            modeSetupRecords = new List<ModeSetupRecord>(maxNumberOfModeSetupRecords);
            // Numbers run from 1 to 16, so record i sits at list index i - 1.
            for (uint i = 1; i <= maxNumberOfModeSetupRecords; i++)
            {
                modeSetupRecords.Add(new ModeSetupRecord(
                    i,
                    new StringParameter(),
                    ACSCommAPI.MoveType.PTP,
                    new UserDistanceMeasurement() { Value = 0 },
                    new UserVelocityMeasurement() { Value = 0 },
                    new UserAccelerationMeasurement() { Value = 0 },
                    new UserAccelerationMeasurement() { Value = 0 },
                    new PercentMeasurement() { Value = 100, Min = 10, Max = 100, DecimalPlaces = 1 }
                    )
                );
            }

            numberOfModeSetupRecords = 4;
        }

        /// <summary>
        /// Each record gets the same limits; the record's overloads decide how each one is applied.
        /// </summary>
        public void UpdateMotionLimits(UserDistanceMeasurement distance, UserVelocityMeasurement velocity, UserAccelerationMeasurement accel)
        {
            foreach (ModeSetupRecord record in this.modeSetupRecords)
            {
                record.UpdateMotionLimits(distance);
                record.UpdateMotionLimits(velocity);
                record.UpdateMotionLimits(accel);
            }
        }

        /// <summary>
        /// Records are sent one after another. A failed record only sets its own _sendError, so
        /// later records are still sent.
        /// </summary>
        public void SendSettingsToDrive()
        {
            foreach (ModeSetupRecord record in this.modeSetupRecords)
            {
                record.SendSettingsToDrive();
            }
        }

        /// <summary>
        /// An exception from one record's read stops the loop, leaving the later records unread.
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            foreach (ModeSetupRecord record in this.modeSetupRecords)
            {
                record.ReadSettingsFromDrive();
            }
        }
    }
}
