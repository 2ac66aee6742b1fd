/*
 * Manages one drive axis through the ACSCommAPI singleton. It holds the requested motion
 * parameters (position, velocity, acceleration, deceleration, force and move type), writes them to
 * the drive, and issues drive commands through SendDriveCommand and SendDriveValue from DriveIO.
 * Drive state comes back through ACSCommAPI events that the constructor subscribes to: each status
 * event refreshes the enabled, homed, motion-complete and host-control flags, and then raises
 * OnMotionManagerStatusChanged. PollCurrentMoveStatus copies the drive's current move settings
 * into the Polled* fields. Move reads the requested values, so they have to be assigned before it
 * is called.
 */
using System;
using System.ComponentModel;
using Fenlenex;
using Fenlenex.Units;
using System.Xml.Serialization;
using System.Windows.Forms;
using ACSCommLink;
using System.Windows.Forms.DataVisualization.Charting;
using IxdaTra;
namespace Fenlenex.ACSModel
{
    public class MotionManager : DriveIO, INotifyPropertyChanged
    {
        #region PublicConstants
        /// <summary>
        /// Each member's ToString() becomes the PropertyChanged name in OnPropertyChanged, so
        /// renaming a member changes the name that bindings see.
        /// </summary>
        public enum MotionManagerProperty
        {
            MotionEnabled,
            HostInControl,
            MotionManagerControlAllowed,
            TeachEnabled,
            RequestedPosition,
            IncrementalMoveDelta,
            RequestedVelocity,
            ActualVelocity,
            Acceleration,
            Deceleration,
            ForcePercent,
            isEnabled,
            isHomed,
            isMotionComplete,
            AbsMoveRequestedPosition
        }
        #endregion

        #region PublicGlobals
        /// <summary>
        /// Raised on every drive status event, after the cached status flags have been refreshed
        /// from that event.
        /// </summary>
        public event MotionManagerStatusChangedHandler OnMotionManagerStatusChanged;
        /// <summary>
        /// Forwarded unchanged from the ACSCommAPI position-changed event by OnACSPositionChanged.
        /// </summary>
        public event MotionManagerStatusChangedHandler OnMotionManagerPositionChanged;
        /// <summary>
        /// Raised only by Teach, and only while TeachEnabled is true.
        /// </summary>
        public event MMTeachHandler OnMotionManagerTeach;
        #endregion

        #region PrivateGlobals
        private bool _MotionEnabled;
        private bool _HostInControl;
        private bool _MotionManagerControlAllowed;
        private bool _TeachEnabled;

        /// <summary>
        /// The Polled* fields reflect what the drive currently holds, as opposed to the Requested*
        /// values this class sends. They are overwritten by each PollCurrentMoveStatus call and
        /// excluded from XML serialization.
        /// </summary>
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
        /// Holds the last polled move type, starting as Triangular from the constructor. It is
        /// separate from MoveType, which is the value Move writes to the drive.
        /// </summary>
        [XmlIgnore]
        public ACSCommAPI.MoveType _moveType;
        [XmlIgnore]
        public LongParameter PolledIndex;
        [XmlIgnore]
        public LongParameter PolledNetworkCommand;
        /// <summary>
        /// Set while the "should be homed" dialog in Move is open. A second Move call during that
        /// time skips both the prompt and RUN, and still returns true.
        /// </summary>
        private bool moveQShowing = false;

        /// <summary>
        /// These backing fields stay null until assigned through their properties. The public
        /// properties around them lack XmlIgnore, so XmlSerializer includes them.
        /// </summary>
        private UserDistanceMeasurement _RequestedPosition;
        private UserDistanceMeasurement _IndexMoveDelta;
        private UserDistanceMeasurement _AbsMoveRequestedPosition;
        private UserVelocityMeasurement _RequestedVelocity;
        private UserAccelerationMeasurement _Acceleration;
        private UserAccelerationMeasurement _Deceleration;
        private PercentMeasurement _ForcePercent;
        private bool _isEnabled;
        private bool _isHomed;
        private bool _isInPosition;
        #endregion
        #region PublicFunction

        public event PropertyChangedEventHandler PropertyChanged;      
        public delegate void MotionManagerStatusChangedHandler();
        public delegate void MMTeachHandler();
        public MotionManager()
        {
            // The singleton events are wired up here, so the instance starts tracking drive status
            // as soon as it is constructed.
            ACSCommAPI.Instance.OnACSStatusChanged += new ACSCommAPI.ACSStatusChangedHandler(OnACSStatusChanged);
            ACSCommAPI.Instance.OnPositionChanged += new ACSCommAPI.ACSInMotionChangedHandler(OnACSPositionChanged);
            _moveType = ACSCommAPI.MoveType.Triangular;
            // _MotionEnabled already defaults to false, so this assignment raises no
            // PropertyChanged.
            MotionEnabled = false;
            PolledPosition = new UserDistanceMeasurement();
            PolledVelocity = new UserVelocityMeasurement();
            PolledAcceleration = new UserAccelerationMeasurement();
            PolledDeceleration = new UserAccelerationMeasurement();
            PolledForcePercent = new PercentMeasurement();
            PolledIndex = new LongParameter();
            PolledNetworkCommand = new LongParameter();
        }

        [XmlIgnore]
        public bool MotionEnabled
        {
            get
            {
                return _MotionEnabled;
            }
            set
            {
                // Notifies only on a real change, so assigning the same value again raises no
                // event.
                if (_MotionEnabled != value)
                {
                    _MotionEnabled = value;
                    OnPropertyChanged(MotionManagerProperty.MotionEnabled);
                }
            }
        }

        [XmlIgnore]
        public bool HostInControl
        {
            get
            {
                return _HostInControl;
            }
            set
            {
                // The setter never stores value. It only sends CTRON or CTROFF. _HostInControl
                // changes, and HostInControl is notified, when the next status event reports the
                // Comm_HostControl flag in OnACSStatusChanged.
                if (value != _HostInControl)
                {
                    if (value)
                    {
                        SendDriveCommand(ACSCommAPI.Instance.CTRON);
                    }
                    else
                    {
                        SendDriveCommand(ACSCommAPI.Instance.CTROFF);
                    }
                }
            }
        }
 
        /// <summary>
        /// Writes the field directly, without sending a command or raising PropertyChanged. The
        /// next status event overwrites it with the flag reported by the drive.
        /// </summary>
        public void SimulateHostInControl(bool value)
        {
            _HostInControl = value;
        }

        [XmlIgnore]
        public bool MotionManagerControlAllowed
        {
            get
            {
                return _MotionManagerControlAllowed;
            }
            set
            {
                if (_MotionManagerControlAllowed != value)
                {
                    _MotionManagerControlAllowed = value;
                    OnPropertyChanged(MotionManagerProperty.MotionManagerControlAllowed);
                }
            }
        }
        [XmlIgnore]
        public bool TeachEnabled
        {
            get
            {
                return _TeachEnabled;
            }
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
        /// Returns the move type from the most recent poll, or Triangular if no poll has run yet.
        /// </summary>
        public ACSCommAPI.MoveType PolledMoveType
        {
            get { return _moveType; }
        }

        public void PollCurrentMoveStatus()
        {
            decimal Position, Velocity, Acceleration, Deceleration, Force;
            ACSCommAPI.MoveType polledMoveType;
            int polledIndex;
            int polledNetCom;

            // A single call fills all seven out values.
            ACSCommAPI.Instance.PollCurrentMoveStatus(out Position, out Velocity, out Acceleration, out Deceleration, out Force, out polledMoveType, out polledIndex);
            // The network command register is read only when the rule set reports support.
            // Otherwise PolledNetworkCommand keeps its previous value, which starts as a fresh
            // LongParameter.
            if(DriveRuleSet.Instance.CommandRegSupport== DriveRuleSet.Support.Supported)
            {
                ACSCommAPI.Instance.PollCurrentNetworkCommand(out polledNetCom);
                PolledNetworkCommand.Value = polledNetCom;
            }
            

            // Unit-bearing measurements are assigned through SystemValue, while the percentage and
            // long parameters take Value directly.
            PolledPosition.SystemValue = Position;
            PolledVelocity.SystemValue = Velocity;
            PolledAcceleration.SystemValue = Acceleration;
            PolledDeceleration.SystemValue = Deceleration;
            PolledForcePercent.Value = Force;
            _moveType = polledMoveType;
            PolledIndex.Value=polledIndex;
        }

        public void EnableDrive()
        {
            // The check uses the cached isEnabled from the last status event, so if that event is
            // stale, DRVON may be skipped.
            if (!isEnabled)
            {
                SendDriveCommand(ACSCommAPI.Instance.DRVON);
            }
        }

        public void DisableDrive()
        {
            if (isEnabled)
            {
                SendDriveCommand(ACSCommAPI.Instance.DRVOFF);
            }
            
        }

        public void Home()
        {
            SendDriveCommand(ACSCommAPI.Instance.HOME);
        }

        /// <summary>
        /// Returns false only when the user declines the unhomed-move warning. In every other path,
        /// including a drive that is not enabled and receives no RUN, it returns true.
        /// </summary>
        public bool Move()
        {
            // The target position is written before the velocity is limited, so it always reaches
            // the drive whatever the profile calculation yields.
            SendDriveValue(ACSCommAPI.Instance.POS, RequestedPosition);
            // Computes a triangular profile over the full actuator stroke, using the requested
            // acceleration, deceleration and velocity.
            ProfileCalculationTriangular ptt = new ProfileCalculationTriangular();
            ptt.SetAccel(Convert.ToDouble(Acceleration.Value));
            ptt.SetDecel(Convert.ToDouble(Deceleration.Value));
            ptt.SetConstV(Convert.ToDouble(RequestedVelocity.Value));
            ptt.SetStroke(Convert.ToDouble(DriveActuatorMotorAssembly.Instance.Stroke.Value));
            ptt.Calculate();
            // Example: if MaxVelocityReached is 150 and RequestedVelocity is 200,
            // RequestedVelocity.Value becomes 150 before VEL is sent. At 250, the 200 stays. The
            // clamp changes the shared object in place and bypasses the setter, so no
            // PropertyChanged is raised.
            if (ptt.MaxVelocityReached < Convert.ToDouble(RequestedVelocity.Value))
                RequestedVelocity.Value = Convert.ToDecimal(ptt.MaxVelocityReached);

            SendDriveValue(ACSCommAPI.Instance.VEL, RequestedVelocity);
            SendDriveValue(ACSCommAPI.Instance.ACC, Acceleration);
            SendDriveValue(ACSCommAPI.Instance.DEC, Deceleration);
            SendDriveValue(ACSCommAPI.Instance.FORCE, ForcePercent);
            // The MoveType enum is sent as its underlying numeric value.
            SendDriveValue(ACSCommAPI.Instance.MOTT, (long)MoveType);


            // Tests the API's LastDriveStatus rather than isEnabled. When the drive is not
            // enabled, the parameters above are still written but RUN is not sent.
            if(( ACSCommAPI.Instance.LastDriveStatus & ACSCommAPI.STATType.Enabled) == ACSCommAPI.STATType.Enabled)
            {
                // Homing is read from DriveActuatorMotorAssembly.Instance.MotionManager, not from
                // this instance's isHomed.
                if( DriveRuleSet.Instance.RotaryMoveSupport== DriveRuleSet.Support.Supported  ||  DriveActuatorMotorAssembly.Instance.MotionManager.isHomed )
                {
                    SendDriveCommand(ACSCommAPI.Instance.RUN);
                }
                else
                {
                    // When the drive is unhomed, only Absolute and AbsoluteInPosition moves ask
                    // for confirmation. Every other move type runs straight away.
                    if( MoveType == ACSCommAPI.MoveType.Absolute || MoveType== ACSCommAPI.MoveType.AbsoluteInPosition )
                    {
                        if( moveQShowing==false )
                        {
                            moveQShowing = true;
                            // The modal dialog blocks the calling thread until the user answers.
                            // Both answers clear moveQShowing before continuing.
                            if( MessageBox.Show( "The drive should be homed in order to make this move\r\nMake move anyways?" , "Warning" , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                moveQShowing = false;
                                SendDriveCommand(ACSCommAPI.Instance.RUN);
                            }
                            else
                            {
                                moveQShowing=false;
                                return false;
                            }
                        }
                       
                    }
                    else
                        SendDriveCommand(ACSCommAPI.Instance.RUN);
                }
            }
            return true;

        }

        public ACSCommAPI.MoveType MoveType
        {
            get;
            set;
        }

        public UserDistanceMeasurement RequestedPosition
        {
            get
            {
                return _RequestedPosition;
            }
            set
            {
                _RequestedPosition = value;
                OnPropertyChanged(MotionManagerProperty.RequestedPosition);
            }
        }

        /// <summary>
        /// Queries the drive on each get and wraps the result in a new object, so the value is
        /// never cached.
        /// </summary>
        public UserDistanceMeasurement ActualPosition
        {
            get
            {
                decimal current = ACSCommAPI.Instance.CurrentPosition();
                return new UserDistanceMeasurement(new DistanceMeasurement(){Value = current});
            }
        }

        /// <summary>
        /// Like ActualPosition, this reads the drive on every access and never notifies.
        /// </summary>
        public UserVelocityMeasurement ActualVelocity
        {
            get
            {
                decimal current = ACSCommAPI.Instance.CurrentVelocity();
                return new UserVelocityMeasurement(new VelocityMeasurement() { Value = current });
            }
        }

        public UserDistanceMeasurement IncrementalMoveDelta
        {
            get
            {
                return _IndexMoveDelta;
            }
            set
            {
                _IndexMoveDelta = value;
                OnPropertyChanged(MotionManagerProperty.IncrementalMoveDelta);
            }
        }

        public UserDistanceMeasurement AbsMoveRequestedPosition
        {
            get
            {
                // On first read, this becomes a copy built from the current _RequestedPosition.
                // After that it does not follow later changes to RequestedPosition.
                if (_AbsMoveRequestedPosition == null)
                {
                    _AbsMoveRequestedPosition = new UserDistanceMeasurement(_RequestedPosition);
                }
                return _AbsMoveRequestedPosition;
            }
            set
            {
                _AbsMoveRequestedPosition = value;
                OnPropertyChanged(MotionManagerProperty.AbsMoveRequestedPosition);
            }
        }
        public UserVelocityMeasurement RequestedVelocity
        {
            get
            {
                return _RequestedVelocity;
            }
            set
            {
                _RequestedVelocity = value;
                OnPropertyChanged(MotionManagerProperty.RequestedVelocity);
            }
        }

        public UserAccelerationMeasurement Acceleration
        {
            get
            {
                return _Acceleration;
            }
            set
            {
                _Acceleration = value;
                OnPropertyChanged(MotionManagerProperty.Acceleration);
            }
        }

        public UserAccelerationMeasurement Deceleration
        {
            get
            {
                return _Deceleration;
            }
            set
            {
                _Deceleration = value;
                OnPropertyChanged(MotionManagerProperty.Deceleration);
            }
        }

        public PercentMeasurement ForcePercent
        {
            get
            {
                return _ForcePercent;
            }
            set
            {
                _ForcePercent = value;
                OnPropertyChanged(MotionManagerProperty.ForcePercent);
            }
        }

        /// <summary>
        /// The jog settings are plain auto-properties with no change notification, and no method in
        /// this class reads them.
        /// </summary>
        public UserVelocityMeasurement JogVelocity { get; set; }
        public UserAccelerationMeasurement JogAcceleration { get; set; }
        public UserAccelerationMeasurement JogDeceleration { get; set; }
        public PercentMeasurement JogForcePercent { get; set; }

        [XmlIgnore]
        public bool isEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged(MotionManagerProperty.isEnabled);
                }
            }
        }
        [XmlIgnore]
        public bool isHomed
        {
            get
            {
                return _isHomed;
            }
            set
            {
                if (_isHomed != value)
                {
                    _isHomed = value;
                    OnPropertyChanged(MotionManagerProperty.isHomed);
                }
            }
        }
        [XmlIgnore]
        public bool isMotionComplete
        {
            get
            {
                return _isInPosition;
            }
            set
            {
                if (_isInPosition != value)
                {
                    _isInPosition = value;
                    OnPropertyChanged(MotionManagerProperty.isMotionComplete);
                }
            }
        }

        private void OnACSStatusChanged(ACSCommAPI.STATType status, ACSCommAPI.FAULTType faults, ACSCommAPI.INPUTType inputs, ACSCommAPI.OUTPUTType outputs, long rawStatus, long rawFaults)
        {
            // These three setters raise PropertyChanged only for flags that actually changed in
            // this status word.
            isEnabled = status.HasFlag(ACSCommAPI.STATType.Enabled);
            isHomed = status.HasFlag(ACSCommAPI.STATType.Homed);
            // Motion counts as complete whenever the point-to-point motion flag is clear.
            isMotionComplete = !(status.HasFlag(ACSCommAPI.STATType.PointToPointMotion));
            // Host control is updated here through the field, because the public setter would send
            // a command instead.
            bool hostInControl = status.HasFlag(ACSCommAPI.STATType.Comm_HostControl);
            if (hostInControl != _HostInControl)
            {
                _HostInControl = hostInControl;
                OnPropertyChanged(MotionManagerProperty.HostInControl);
            }

            // Raised on every status event, even when none of the flags changed.
            if (OnMotionManagerStatusChanged != null)
            {
                OnMotionManagerStatusChanged();
            }
        }

        private void OnACSPositionChanged()
        {
            if (OnMotionManagerPositionChanged != null)
            {
                OnMotionManagerPositionChanged();
            }
        }
        /// <summary>
        /// A reentrancy guard. If a PropertyChanged handler sets another property, that nested
        /// notification is dropped rather than queued.
        /// </summary>
        bool _handlingPropertyChange = false;
        protected void OnPropertyChanged(MotionManagerProperty property)
        {
            if (PropertyChanged != null && !_handlingPropertyChange)
            {
                _handlingPropertyChange = true;
                // Event names come from enum member names, which must match the public property
                // names for binding to work.
                PropertyChanged(this, new PropertyChangedEventArgs(property.ToString()));
                _handlingPropertyChange = false;
            }
        }

        public void Stop()
        {
            SendDriveCommand(ACSCommAPI.Instance.STOP);
        }

        public void Teach()
        {
            if (TeachEnabled)
            {
                if(OnMotionManagerTeach!=null)
                {
                    OnMotionManagerTeach();
                }
            }
        }

        /// <summary>
        /// Zeroes force and velocity, then briefly runs and stops an enabled drive so it acts on
        /// those zero values. It then selects mode 0 and reads the mode back from the drive. The
        /// returned value, also stored on Drive.ModeSelectType, is what the drive reports rather
        /// than the 0 that was written.
        /// </summary>
        public ACSCommAPI.ModeSelectType ForceDriveToDefaultSafeMode()
        {
            // Set the analog command value to 0 and move to zero - ensures that we are not 
            // running to sink on reboot
            SendDriveValue(ACSCommAPI.Instance.FORCE, 0.0M);
            SendDriveValue(ACSCommAPI.Instance.VEL, 0.0M);
            // RUN and STOP are sent only when the last status shows the drive enabled. Otherwise
            // only the register writes take place.
            if ((ACSCommAPI.Instance.LastDriveStatus & ACSCommAPI.STATType.Enabled) == ACSCommAPI.STATType.Enabled)
            {
                // Calls Send() directly instead of SendDriveCommand, and sends STOP immediately
                // after RUN.
                ACSCommAPI.Instance.RUN.Send();
                ACSCommAPI.Instance.STOP.Send();
           }
            SendDriveValue(ACSCommAPI.Instance.MODSEL, 0);

            // The MODSEL parameter is cast to ACSReadableParameter so its current value can be
            // read back as a long and converted to ModeSelectType.
            DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType = (ACSCommAPI.ModeSelectType)((ACSReadableParameter)ACSCommAPI.Instance.MODSEL).Get().ResponseValueLong();
    
            return DriveActuatorMotorAssembly.Instance.Drive.ModeSelectType;
        }
        #endregion
    }
}
