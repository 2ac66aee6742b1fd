using System.Xml.Serialization;
using ACSCommLink;
using Fenlenex.Units;
using System.ComponentModel;


namespace Fenlenex.Model1
{
    /// <summary>
    /// This class exposes to the model the manipulation of one ACS Drive.
    /// </summary>
    public class MotionManager : DriveIO, INotifyPropertyChanged
    {
        #region Delagates

        /// <summary>
        /// Signature for Drive Changed Calls.
        /// </summary>
        public delegate void MotionManagerStatusChangedHandler();

        /// <summary>
        /// Signature for a teach request.
        /// </summary>
        public delegate void MMTeachHandler();

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets a value indicating whether softmotion enabled state should be on or off. This represents the intent of
        /// the application to have the drive enabled or disabled. It is not the actually enabled state of the drive from device.
        /// </summary>
        [XmlIgnore]
        public bool MotionEnabled
        {
            get { return _MotionEnabled; }
            set 
            {
                // Notifies only on a real change, so setting the same value twice raises nothing.
                if (_MotionEnabled != value)
                {
                    _MotionEnabled = value;
                    OnPropertyChanged(MotionManagerProperty.MotionEnabled);
                }
        	}
		}


        /// <summary>
        /// Gets and sets a value indicating whether the drive is under the control of the tool firmware
        /// Maps to bit 31 of the drive status word. Assumes the status word has already been polled.
        /// To set a new value, use the ACSCommAPI.CTRON and the ACSCommAPI.CTROFF
        /// </summary>
        [XmlIgnore]
        public bool HostInControl
        {
            get { return _HostInControl; }
            set 
            {
                if (value != _HostInControl)
                {
                    // The field is not assigned and no notification is raised here; the value read
                    // back stays unchanged until the next status event reports the new HOSTCTRL
                    // state.
                    if (value)
                        SendDriveCommand(ACSCommLink.ACSCommAPI.Instance.CTRON);
                    else
                        SendDriveCommand(ACSCommLink.ACSCommAPI.Instance.CTROFF);
                }
            }
        }

        /// <summary>
        /// Used for test mode to bypass CTRON and turn on host control
        /// </summary>
        /// <param name="value">new value</param>
        /// <remarks>
        /// Normally called by Machine when it has looped back to the input
        /// </remarks>
        public void SimulateHostInControl(bool value)
        {
            // No notification is raised, and the next status event overwrites this value with the
            // HOSTCTRL bit.
            _HostInControl = value;
        }

        /// <summary>
        /// Gets and sets a value indicating whether drive can currently be operated by the mode
        /// </summary>
        [XmlIgnore]
        public bool MotionManagerControlAllowed
        {
            get { return _MotionManagerControlAllowed; }
            set 
            {
                if (_MotionManagerControlAllowed != value)
                {
                    _MotionManagerControlAllowed = value;
                    OnPropertyChanged(MotionManagerProperty.MotionManagerControlAllowed);
                }
        	}            
        }

        /// <summary>
        ///  Gets and sets a value indicating whether teaching is allowed
        /// </summary>
        [XmlIgnore]
        public bool TeachEnabled
        {
            get { return _TeachEnabled; }
            set 
            { 
                if (_TeachEnabled != value)
                {
                    _TeachEnabled = value;
                    OnPropertyChanged(MotionManagerProperty.TeachEnabled);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating the current move type polled from the actuator if available. If not available the value is unknown.
        /// </summary>
        /// <see cref="PollCurrentMoveStatus"/>
        public ACSCommAPI.MoveType PolledMoveType
        {
            get { return _moveType; }
        }



        #endregion

        /// <summary>
        /// Reads the current move from the drive and copies it into the Polled fields. No
        /// property-change notifications are raised for these values.
        /// </summary>
        public void PollCurrentMoveStatus()
        {
            decimal position = 0;
            decimal velocity = 0;
            decimal acceleration = 0;
            decimal deceleration = 0;
            decimal forcePercent = 0;

            // Each local keeps its zero or default value if the call leaves that ref argument
            // unset.
            ACSCommAPI.MoveType moveType = default(ACSCommAPI.MoveType);
            int moveSegment = 0;

            ACSCommAPI.Instance.PollCurrentMoveStatus(
                                                        ref position,
                                                        ref velocity,
                                                        ref acceleration,
                                                        ref deceleration,
                                                        ref forcePercent,
                                                        ref moveType,
                                                        ref moveSegment);
   
            // Distance, velocity and accelerations are written through SystemValue, while force
            // and segment index are written through Value.
            PolledPosition.SystemValue = position;
            PolledVelocity.SystemValue = velocity;
            PolledAcceleration.SystemValue = acceleration;
            PolledDeceleration.SystemValue = deceleration;
            PolledForcePercent.Value = forcePercent;
            // PolledMoveType reads this field; it stays none until the first poll.
            _moveType = moveType;
            PolledIndex.Value = moveSegment;
        }

        [XmlIgnore]
        public UserDistanceMeasurement PolledPosition;
        [XmlIgnore]   
        public UserVelocityMeasurement PolledVelocity;
        [XmlIgnore]
        public UserAccelerationMeasurement PolledAcceleration;
        [XmlIgnore]
        public UserAccelerationMeasurement PolledDeceleration;
        [XmlIgnore]
        public PercentMeasurement PolledForcePercent;
        /// <summary>
        /// Public despite the underscore name; PolledMoveType returns it.
        /// </summary>
        [XmlIgnore]
        public ACSCommAPI.MoveType _moveType;
        [XmlIgnore]
        public LongParameter PolledIndex;

        #region Member Variables


        private bool _MotionEnabled;
        private bool _HostInControl;
        private bool _MotionManagerControlAllowed;
        private bool _TeachEnabled;

        #endregion


        #region Construction

        /// <summary>
        /// Initialize a new instance of the <see cref="MotionManager"/> class.
        /// </summary>
        public MotionManager()
            :base()
        {
            // Every instance subscribes to the shared Instance, so each one receives every status
            // and position change.
            ACSCommLink.ACSCommAPI.Instance.OnACSStatusChanged += new ACSCommLink.ACSCommAPI.ACSStatusChangedHandler(OnACSStatusChanged);
            ACSCommLink.ACSCommAPI.Instance.OnPositionChanged += new ACSCommLink.ACSCommAPI.ACSInMotionChangedHandler(OnACSPositionChanged);
            // Starts as none so PolledMoveType has a defined value before any poll.
            _moveType = ACSCommAPI.MoveType.none;
            // The field is already false, so this raises no notification.
            MotionEnabled = false;
            // The Polled fields are created here so the first poll can write into them without a
            // null check.
            PolledPosition = new UserDistanceMeasurement();
            PolledVelocity = new UserVelocityMeasurement();
            PolledAcceleration = new UserAccelerationMeasurement();
            PolledDeceleration = new UserAccelerationMeasurement();
            PolledForcePercent = new PercentMeasurement();
            PolledIndex = new LongParameter();
        }


        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Property change events can be subscribed to by the UI.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Events coming from the interface can be subscribed to by the Model.
        /// </summary>
        public event MotionManagerStatusChangedHandler OnMotionManagerStatusChanged;


        /// <summary>
        /// Events coming from the interface can be subscribed to by the Model.
        /// </summary>
        public event MotionManagerStatusChangedHandler OnMotionManagerPositionChanged;
             

        /// <summary>
        /// Event subscription to handle when someone would like to teach a new destination.
        /// </summary>
        public event MMTeachHandler OnMotionManagerTeach;
        

        #endregion

        /// <summary>
        /// Enables the drive if it is not already enabled.  
        /// </summary>
        /// <remarks>While the drive is not enabled, motions commanded will not 
        /// happen and are ignored by the hardware.</remarks>
        /// <example>If a drive is already enabled, sending the Enable Drive
        /// Command has no effect.</example>
        public void EnableDrive()
        {
            // isEnabled reflects the last status event, not a fresh read; before any status
            // arrives it is false, so both commands are sent.
            if (! isEnabled)
            {
                // Faults are cleared first, then DRVON is sent; the two always go together and in
                // this order.
                SendDriveCommand(ACSCommAPI.Instance.CLFAULTS);
                SendDriveCommand(ACSCommAPI.Instance.DRVON);
            }
        }

        /// <summary>
        /// Diables the drive if it is not already disbaled.  
        /// </summary>
        /// <remarks>While the drive is not enabled, motions commanded will not
        /// happen and are ignored by the hardware.</remarks>
        public void DisableDrive()
        {
            if (isEnabled)
            {
                // DRVOFF is sent only when the last status event reported ENABLE set.
                SendDriveCommand(ACSCommAPI.Instance.DRVOFF);
            }
        }

        /// <summary>
        /// Home the drive to set a reference point for which all absolute distance
        /// movements will be away from.
        /// </summary>
        /// <remarks>In the event the drive is currently homed, issuing this
        /// command will re-home the axis from its current location.</remarks>
        public void Home()
        {
            // Sent without checking enabled or homed state; an already homed axis homes again from
            // where it is.
            SendDriveCommand(ACSCommAPI.Instance.HOME);
        }

        /// <summary>
        /// Move the drive to it's new position at the velocity, accel, decel, and 
        /// force specified.
        /// </summary>
        /// <remarks>Call a Get method on the RequestedPosition 
        /// property in order to get the position in one of these measurement 
        /// types:
        /// axis counts
        /// hours
        /// minutes
        /// revolutions
        /// milliseconds
        /// meters per second
        /// meters per second squared
        /// meters
        /// millimeters
        /// inches
        /// percent
        /// </remarks>
        public void Move()
        {
            // Every move parameter is sent before RUN, so the run uses this call's values. The
            // requested fields are not set by the constructor and stay null until assigned.
            SendDriveValue(ACSCommAPI.Instance.POS, RequestedPosition);
            SendDriveValue(ACSCommAPI.Instance.VEL, RequestedVelocity);
            SendDriveValue(ACSCommAPI.Instance.ACC, Acceleration);
            SendDriveValue(ACSCommAPI.Instance.DEC, Deceleration);
            SendDriveValue(ACSCommAPI.Instance.FORCE, ForcePercent);
            // The enum is cast to int and then widened to long, so the drive receives the move
            // type's numeric value.
            SendDriveValue(ACSCommAPI.Instance.MOTT, (long)(int) MoveType);
            SendDriveCommand(ACSCommAPI.Instance.RUN);
        }

        /// <summary>
        /// Gets or sets the requested position.
        /// </summary>
        /// <value>The requested position.</value>
        public UserDistanceMeasurement RequestedPosition
        {
            get { return _RequestedPosition; }
            set 
            {
                // Unlike the status flags, this notifies on every assignment, even when the value
                // is the same.
                _RequestedPosition = value;
                OnPropertyChanged(MotionManagerProperty.RequestedPosition);
            }
         }

        /// <summary>
        /// Gets the position the device is actually at.
        /// </summary>
        /// <value>The actual position.</value>
        /// <remarks> This call polls the device for the current position.</remarks>
        public UserDistanceMeasurement ActualPosition
        {
            get
            {
                // Queries the device on every get and returns a new object each time; nothing is
                // cached and no notification is raised.
                decimal newpos = ACSCommAPI.Instance.CurrentPosition();
                UserDistanceMeasurement pos = new UserDistanceMeasurement(new DistanceMeasurement()
                                        {Value = newpos});
                return pos;
            }
        }

        /// <summary>
        /// Gets or sets the incremental move delta.
        /// </summary>
        /// <value>The index move delta.</value>
        public UserDistanceMeasurement IncrementalMoveDelta
        {
            get { return _IndexMoveDelta; }
            set 
            {
                _IndexMoveDelta = value;
                OnPropertyChanged(MotionManagerProperty.IndexMoveDelta);
                OnPropertyChanged(MotionManagerProperty.IncrementalMoveDelta);
            }
        }

        /// <summary>
        /// Gets or sets the velocity of the requested move.Get in M/S
        /// </summary>
        /// <value>The requested velocity.</value>
        public UserVelocityMeasurement RequestedVelocity
        {
            get { return _RequestedVelocity; }
            set 
            {
                _RequestedVelocity = value;
                OnPropertyChanged(MotionManagerProperty.RequestedVelocity);
            }
        }



        private UserDistanceMeasurement _RequestedPosition;
        private UserDistanceMeasurement _IndexMoveDelta;
        private UserVelocityMeasurement _RequestedVelocity;
        /// <summary>
        /// Not updated by PollCurrentMoveStatus; it changes only when set from outside.
        /// </summary>
        private UserVelocityMeasurement _ActualVelocity;
        private UserAccelerationMeasurement _Acceleration;
        private UserAccelerationMeasurement _Deceleration;
        private PercentMeasurement _ForcePercent;


        /// <summary>
        /// Gets or sets the velocity of the actual move.  Get in M/S
        /// </summary>
        /// <value>The actual velocity.</value>
        public UserVelocityMeasurement ActualVelocity
        {
            get { return _ActualVelocity; }
            set 
            {
                _ActualVelocity = value;
                OnPropertyChanged(MotionManagerProperty.ActualVelocity);
            }
        }


        /// <summary>
        /// Gets or sets the acceleration of the requested move.
        /// </summary>
        /// <value>The requested acceleration.</value>
        public UserAccelerationMeasurement Acceleration
        {
            get { return _Acceleration; }
            set 
            {
                _Acceleration = value;
                OnPropertyChanged(MotionManagerProperty.Acceleration);
            }
        }


        /// <summary>
        /// Gets or sets the deceleration of the requested move.
        /// </summary>
        /// <value>The requested deceleration.</value>
        public UserAccelerationMeasurement Deceleration
        {
            get { return _Deceleration; }
            set 
            {
                _Deceleration = value;
                OnPropertyChanged(MotionManagerProperty.Deceleration);
            }
        }


        /// <summary>
        /// Gets or sets the force of the requested move by percent.
        /// </summary>
        /// <value>The requested force.</value>
        public PercentMeasurement ForcePercent
        {
            get { return _ForcePercent; }
            set 
            {
                _ForcePercent = value;
                OnPropertyChanged(MotionManagerProperty.ForcePercent);
            }
        }

        /// <summary>
        /// Gets or sets the type of the move to be executed with this device.
        /// </summary>
        /// <value>The type of the move.</value>
        public ACSCommAPI.MoveType MoveType { get; set; }

        /// <summary>
        /// Gets or sets the jog velocity.
        /// </summary>
        /// <value>The jog velocity.</value>
        public UserVelocityMeasurement JogVelocity { get; set; }

        /// <summary>
        /// Gets or sets the jog acceleration. Always an acceleration measurement in user 
        /// accepted units and valid range.
        /// </summary>
        /// <value>The jog acceleration.</value>
        public UserAccelerationMeasurement JogAcceleration { get; set; }

        /// <summary>
        /// Gets or sets the jog deceleration.
        /// </summary>
        /// <value>The jog deceleration.</value>
        public UserAccelerationMeasurement JogDeceleration { get; set; }


        /// <summary>
        /// Gets or sets the jog force.
        /// </summary>
        /// <value>The jog force.</value>
        public PercentMeasurement JogForcePercent { get; set; }


        #region Member Variables

        /// <summary>
        /// Gets and sets a value indicating whether host has the drive enabled.
        /// Mapped to the ENABLE bit on the Status Word from the ACS
        /// </summary>
        [XmlIgnore]
        public bool isEnabled
        {
            get { return _isEnabled; }
            set 
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged(MotionManagerProperty.isEnabled);
                }
        	}
        }

        /// <summary>
        /// Gets and sets a value indicating whether host has the drive homed.
        /// Mapped to the HOMED bit on the Status Word from the ACS
        /// </summary>
        [XmlIgnore]
        public bool isHomed
        {
            get { return _isHomed; }
            set 
            {
                if (_isHomed != value)
                {
                    _isHomed = value;
                    OnPropertyChanged(MotionManagerProperty.isHomed);
                }
        	}
        }


        /// <summary>
        /// Gets and sets a value indicating whether host has the drive In position in a move
        /// Mapped to the MOVE bit on the status word
        /// </summary>
        [XmlIgnore]
        public bool isMotionComplete
        {
            get { return _isInPosition; }
            set 
            {
                if (_isInPosition != value)
                {
                    _isInPosition = value;
                    OnPropertyChanged(MotionManagerProperty.isInPosition);
                    OnPropertyChanged(MotionManagerProperty.isMotionComplete);
                }
        	}
        }

#endregion

        private bool _isEnabled;
        private bool _isHomed;
        private bool _isInPosition;


        /// <summary>
        /// Called by the ACS communication layer when the drive status has changed.
        /// </summary>
        private void OnACSStatusChanged(ACSCommAPI.STATType status, ACSCommAPI.FAULTType faults,
        ACSCommAPI.INPUTType inputs, ACSCommAPI.OUTPUTType outputs)
        {
            // Each flag setter raises its own notification only when its bit differs from the
            // stored value.
            isEnabled = (status & ACSCommAPI.STATType.ENABLE) == ACSCommAPI.STATType.ENABLE;
            isHomed = (status & ACSCommAPI.STATType.HOMED) == ACSCommAPI.STATType.HOMED;
            // The MOVE bit is read inverted: motion counts as complete whenever MOVE is clear,
            // including before any move has run.
            isMotionComplete = (status & ACSCommAPI.STATType.MOVE) != ACSCommAPI.STATType.MOVE;
            bool hostInCtrl = (status & ACSCommAPI.STATType.HOSTCTRL) == ACSCommAPI.STATType.HOSTCTRL;
            // The host-control field changes only here, from the HOSTCTRL bit, so the
            // HostInControl setter's CTRON/CTROFF takes visible effect only once a later status
            // report shows it.
            if (hostInCtrl != _HostInControl)
            {
                _HostInControl = hostInCtrl;
                OnPropertyChanged(MotionManagerProperty.HostInControl);
            }

            // Raised after every status event, even when no flag changed.
            if (OnMotionManagerStatusChanged != null)
                OnMotionManagerStatusChanged();

        }


        /// <summary>
        /// Forwards the position event unchanged; no position value is read here.
        /// </summary>
        private void OnACSPositionChanged()
        {
            if (OnMotionManagerPositionChanged != null)
                OnMotionManagerPositionChanged();
        }

        private bool _handlingPropertyChange;

        protected void OnPropertyChanged(MotionManagerProperty property)
        {
            if (PropertyChanged != null)
            {
                // A notification raised by a PropertyChanged handler while this one is being
                // dispatched is dropped, not queued, so handlers that set other properties do not
                // re-enter the UI.
                if (!_handlingPropertyChange)
                {
                    _handlingPropertyChange = true;
                    // The name sent is the enum member's name. IncrementalMoveDelta and
                    // isMotionComplete also raise IndexMoveDelta and isInPosition respectively.
                    PropertyChanged(this, new PropertyChangedEventArgs(property.ToString()));
                    _handlingPropertyChange = false;
                }
            }
        }

        /// <summary>
        /// Send a Stop Command to the drive.
        /// </summary>
        public void Stop()
        {
            // Sent unconditionally, whatever the current motion or enabled state.
            SendDriveCommand(ACSCommAPI.Instance.STOP);
        }


        /// <summary>
        /// A teach command was issued to a device.
        /// Only raised when teaching is enabled on this actuator.
        /// </summary>
        public void Teach()
        {
            // A teach request is silently ignored when teaching is disabled or nobody has
            // subscribed.
            if (TeachEnabled)
            {
                if (OnMotionManagerTeach != null)
                    OnMotionManagerTeach();
            }
        }

        /// <summary>
        /// Defines values by which parents of this clas can subscribe and monitor for changes.
        /// </summary>
        public enum MotionManagerProperty
        {
            /// <summary>
            /// These member names are the strings raised through PropertyChanged; renaming one
            /// changes what listeners receive.
            /// </summary>
            MotionEnabled,
            HostInControl,
            MotionManagerControlAllowed,
            TeachEnabled,
            RequestedPosition,
            IndexMoveDelta,
            RequestedVelocity,
            ActualVelocity,
            Acceleration,
            Deceleration,
            ForcePercent,
            isEnabled,
            isHomed,
            isInPosition,
            IncrementalMoveDelta,
            isMotionComplete,
        }
    }
}
