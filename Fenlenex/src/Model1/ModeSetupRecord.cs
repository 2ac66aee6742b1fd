/*
 * Holds motion presets for a drive and moves them between the model and the drive. Each
 * ModeSetupRecord keeps a slot number, a label, a move type and the distance, velocity,
 * acceleration, deceleration and force-percent values. SendSettingsToDrive writes each value to an
 * indexed drive parameter keyed by the slot number, and ReadSettingsFromDrive reads them back into
 * the record. Run writes first and issues the run command only if every write succeeded.
 * ModeSetupRecordList owns a list of records, fills it with sixteen defaults in Initialize, and
 * fans limit updates and drive transfers out to each record.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using Fenlenex.Units;
using ACSCommLink;

namespace Fenlenex.Model1
{
    public class ModeSetupRecord : DriveIO
    {
        private uint _positionNumber;
        private StringParameter _positionLabel;
        private LongParameter _typeParameter;
        private UserDistanceMeasurement _distance;
        private UserVelocityMeasurement _velocity;
        private UserAccelerationMeasurement _acceleration;
        private UserAccelerationMeasurement _deceleration;
        private PercentMeasurement _forcePercent;
        /// <summary>
        /// Set by SendSettingsToDrive when a write throws; Run reads it to decide whether the run
        /// command may be sent.
        /// </summary>
        private bool _sendFailed;

        /// <summary>
        /// Leaves the slot number at 0 and gives every parameter a fresh empty object, so no
        /// property returns null.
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
        /// The measurement objects are kept as given, so later changes through the caller's
        /// references show up here; only the move type is wrapped in a new LongParameter.
        /// </summary>
        public ModeSetupRecord(uint digitalInputTrigger, StringParameter label, ACSCommAPI.MoveType type,
                               UserDistanceMeasurement position, UserVelocityMeasurement velocity,
                               UserAccelerationMeasurement acceleration, UserAccelerationMeasurement deceleration,
                               PercentMeasurement pushPercent)
        {
            _positionNumber = digitalInputTrigger;
            _positionLabel = label;
            _typeParameter = new LongParameter() { Value = (int)type };
            _distance = position;
            _velocity = velocity;
            _acceleration = acceleration;
            _deceleration = deceleration;
            _forcePercent = pushPercent;
        }

        /// <summary>
        /// Type and measurements go through their own copy constructors, while the label is
        /// assigned directly.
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
        /// Only zero is rejected; negative values count as valid.
        /// </summary>
        private bool isValidValue(decimal value)
        {
            return (0 != value);
        }

        /// <summary>
        /// Move types that travel need nonzero velocity, acceleration and deceleration, so velocity
        /// 10 with acceleration 0 gives false. Jog types pass without checks, and any MoveType
        /// value not listed falls through to false. Distance and force are never checked.
        /// </summary>
        public bool isValid()
        {
            bool retVal = false;

            switch (this.Type)
            {
                case ACSCommAPI.MoveType.Absolute:
                case ACSCommAPI.MoveType.Incremental:
                case ACSCommAPI.MoveType.IncrementalPush:
                case ACSCommAPI.MoveType.AbsolutePush:
                case ACSCommAPI.MoveType.Push:
                    retVal = isValidValue(this.Velocity.Value) && isValidValue(this.Accel.Value) && isValidValue(this.Decel.Value);
                    break;
                case ACSCommAPI.MoveType.Jog:
                case ACSCommAPI.MoveType.JogPush:
                    retVal = true;
                    break;
            }

            return retVal;
        }

        public void Run()
        {
            SendSettingsToDrive();
            // Writes before the failing one were already sent, so the drive may hold a partly
            // written preset; running it is refused.
            if (_sendFailed)
                throw new InvalidOperationException("The preset could not be written to the drive.");
            // The slot number goes with the run command, so the drive runs the preset just
            // written.
            SendDriveCommand(ACSCommAPI.Instance.iRUN, (int)this.Num);
        }

        public void UpdateMotionLimits(UserDistanceMeasurement value)
        {
            // Distance takes both bounds straight from the given limits.
            this.Distance.Min = value.Min;
            this.Distance.Max = value.Max;
        }

        public void UpdateMotionLimits(UserVelocityMeasurement value)
        {
            // The given measurement's current Value becomes the ceiling, so a Value of 500 yields
            // the range 0 to 500.
            this.Velocity.Min = 0;
            this.Velocity.Max = value.Value;
        }

        public void UpdateMotionLimits(UserAccelerationMeasurement value)
        {
            // Acceleration and deceleration share the same ceiling from one measurement.
            this.Accel.Min = 0;
            this.Accel.Max = value.Value;

            this.Decel.Min = 0;
            this.Decel.Max = value.Value;
        }

        /// <summary>
        /// upload model-based values to drive
        /// </summary>
        public void SendSettingsToDrive()
        {
            ACSCommAPI acs = ACSCommAPI.Instance;
            // Cleared first so a failure from an earlier call does not block a later Run.
            _sendFailed = false;
            try
            {
                // Writes run in a fixed order; the first exception skips all later writes.
                SendDriveValue(acs.iSP, (int)this.Num, this._positionLabel );
                SendDriveValue(acs.iMOTT, (int)this.Num, this._typeParameter);
                SendDriveValue(acs.iPOS, (int)this.Num, this.Distance );
                SendDriveValue(acs.iVEL, (int)this.Num, this.Velocity );
                SendDriveValue(acs.iACC, (int)this.Num, this.Accel );
                SendDriveValue(acs.iDEC, (int)this.Num, this.Decel );
                SendDriveValue(acs.iFORCE, (int)this.Num, this.ForcePercent );
            }
            catch (Exception ex)
            {
                // The exception is swallowed here; callers learn of it only through Run or the
                // trace output.
                _sendFailed = true;
                Trace.WriteLine(string.Format("exception: {0}", ex.Message));
            }
        }

        /// <summary>
        /// upload drive-based values to model
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            // Has no exception handling, so a failed read propagates and leaves later values
            // unread.
            ACSCommAPI acs = ACSCommAPI.Instance;

            ReadDriveValue(this.Label, acs.iSP, (int)this.Num);
            // The type comes back as a long, is turned into text and parsed; Enum.Parse accepts
            // numbers that match no named MoveType, and isValid then returns false.
            this.Type = (ACSCommAPI.MoveType)Enum.Parse(typeof(ACSCommAPI.MoveType), ((ACSIndexedReadableParameter)acs.iMOTT).Get((int)this.Num).ResponseValueLong().ToString());
            ReadDriveValue(this.Distance, acs.iPOS, (int)this.Num);
            ReadDriveValue(this.Velocity, acs.iVEL, (int)this.Num);
            ReadDriveValue(this.Accel, acs.iACC, (int)this.Num);
            ReadDriveValue(this.Decel, acs.iDEC, (int)this.Num);
            ReadDriveValue(this.ForcePercent, acs.iFORCE, (int)this.Num);
        }

        public uint Num
        {
            get { return _positionNumber; }
            set { _positionNumber = value; }
        }

        public StringParameter Label
        {
            get { return _positionLabel; }
            set
            {
                // A null label is replaced with an empty one flagged as modified instead of being
                // stored.
                if (null != value)
                {
                    _positionLabel = value;
                }
                else
                {
                    _positionLabel = new StringParameter();
                    _positionLabel.IsModified = true;
                }
            }
        }

        public ACSCommAPI.MoveType Type
        {
            // The enum is kept as a long inside a LongParameter so it can be sent like any other
            // parameter.
            get { return (ACSCommAPI.MoveType)_typeParameter.Value; }
            set { _typeParameter.Value = (long)value; }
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
        /// Used as the initial list capacity and as the count Initialize creates.
        /// </summary>
        public const int maxNumberOfModeSetupRecords = 16;

        [XmlArray("ModeSetupRecord")]
        public List<ModeSetupRecord> modeSetupRecords;

        /// <summary>
        /// Kept apart from the list length; both constructors and Initialize set it to 4 whatever
        /// the list holds.
        /// </summary>
        public uint numberOfModeSetupRecords
        {
            get;
            set;
        }

        /// <summary>
        /// Starts with an empty list; records appear only through Initialize or by adding them to
        /// the public list.
        /// </summary>
        public ModeSetupRecordList()
        {
            modeSetupRecords = new List<ModeSetupRecord>(maxNumberOfModeSetupRecords);
            numberOfModeSetupRecords = 4;
        }

        public ModeSetupRecordList(ModeSetupRecordList value)
        {
            // The new list holds the same record objects, so edits to a record show in both lists.
            modeSetupRecords = new List<ModeSetupRecord>(value.modeSetupRecords);
            numberOfModeSetupRecords = value.numberOfModeSetupRecords;
        }

        public void Initialize()
        {
            modeSetupRecords = new List<ModeSetupRecord>(maxNumberOfModeSetupRecords);

            // Slot numbers run from 1 to 16 inclusive, never 0.
            for (uint i = 1; i <= maxNumberOfModeSetupRecords; i++)
            {
                // Defaults are an absolute move with zero motion values and force at 100 percent
                // in the range 10 to 100 with one decimal place; zero velocity makes isValid false
                // until values are set.
                modeSetupRecords.Add(new ModeSetupRecord(
                    i,
                    new StringParameter(),
                    ACSCommAPI.MoveType.Absolute,
                    new UserDistanceMeasurement() { Value = 0 },
                    new UserVelocityMeasurement() { Value = 0 },
                    new UserAccelerationMeasurement() { Value = 0 },
                    new UserAccelerationMeasurement() { Value = 0 },
                    new PercentMeasurement()
                    {
                        Value = 100,
                        Min = 10,
                        Max = 100,
                        DecimalPlaces = 1
                    }));
            }

            numberOfModeSetupRecords = 4;
        }

        public void UpdateMotionLimits(UserDistanceMeasurement distance, UserVelocityMeasurement velocity, UserAccelerationMeasurement accel)
        {
            // Every record in the list is updated, not just the first numberOfModeSetupRecords.
            foreach (var recordIdx in modeSetupRecords)
            {
                recordIdx.UpdateMotionLimits(distance);
                recordIdx.UpdateMotionLimits(velocity);
                recordIdx.UpdateMotionLimits(accel);
            }
        }

        /// <summary>
        /// upload model-based values to drive
        /// </summary>
        public void SendSettingsToDrive()
        {
            // Each record catches its own write failures, so one failing record does not stop the
            // rest.
            foreach (ModeSetupRecord record in modeSetupRecords)
                record.SendSettingsToDrive();
        }

        /// <summary>
        /// upload drive-based values to model
        /// </summary>
        public void ReadSettingsFromDrive()
        {
            // A read exception from one record ends the loop and leaves later records unread.
            foreach (ModeSetupRecord record in modeSetupRecords)
                record.ReadSettingsFromDrive();
        }
    }
}
