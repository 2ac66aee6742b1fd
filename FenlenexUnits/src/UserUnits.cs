using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace Fenlenex.Units
{
    /// <summary>
    /// singleton class that holds user units settings
    /// There are a couple of gross features:
    /// - settings are validated against a specific version using a string, because sharing version numbers is so hard
    /// - Allows the union of all user units in a singleton class
    /// - Allows user unit configuration via a class, and then single-stepping serialization / deserialization via xml
    /// - Allows diagnostic messages when various contortions on the xml don't work well
    /// - Issues queued reload events to all registered consumers
    /// - Providers some crude conversion values that can be used to move between units of measurement three specific classes of units (SI, US, and US Rotary)
    /// 
    /// In this example, an XML serialized version of UserUnitsSettings is deserialized to insure we feed a coherent stream of user units to all our consumers
    ///    string sUserUnitsFile = m_path + @"Resources\UserUnits.xml";
    ///    if (UserUnits.Instance.Deserialize(sUserUnitsFile, m_version) == false)
    ///    {
    ///        UserUnits.Instance.SILinear();
    ///        string msg = String.Format("Units file: {0} does not exist. Loading factory defaults.\nPlease check your installation\nand contact applications to resolve this error.", sUserUnitsFile);
    ///        MessageBox.Show(msg, m_strAppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    ///    }
    /// 
    /// Once UserUnits are initialized, a simple setting to the enumerated types in UserUnits.Instance will change the units
    /// 
    ///    _myUnits.Text = temp.ToStringExplicitUnits();
    ///    _myUnits.MaxLength = 10;
    ///    UserUnits.Instance.DistanceUnit = DistanceMeasurement.DistanceUnit.inch;
    ///
    /// </summary>
    public sealed class UserUnits
    {
        #region Lifetime
        // Singleton Code
        private static UserUnits _instance;

        /// <summary>
        /// Created on first access with US linear defaults. A successful Deserialize replaces the
        /// instance, so a reference held from before still points at the old settings and its event
        /// subscribers.
        /// </summary>
        public static UserUnits Instance
        {
            get
            {
                if (_instance == null) _instance = new UserUnits();
                return _instance;
            }
        }

        private UserUnits()
        {
            // US linear is the starting preset until a file is loaded or another preset is chosen.
            USLinear();
            SerializedFileName = "UserUnits.xml";
        }
        #endregion

        #region Methods

        /// <summary>
        /// sets all the user units to a couple defined sets (Cannot do so in the constructor because of serialization)
        /// </summary>
        public void SILinear()
        {
            // The group field is set directly rather than through ConfiguredUserUnitGroup, so
            // calling a preset on its own raises no change event. The same holds in the three
            // presets below.
            _configuredUserUnitGroup = UserUnitGroup.SI;
            DistanceUnit = DistanceMeasurement.DistanceUnit.millimeter;
            VelocityUnit = VelocityMeasurement.VelocityUnit.mmPerSec;
            AccelerationUnit = AccelerationMeasurement.AccelerationUnit.mmPerSec2;
            AngularVelocityUnit = AngularVelocityMeasurement.AngularVelocityUnit.RPM;
            TimeUnit = TimeMeasurement.TimeUnit.msec;
            ForceUnit = ForceMeasurement.ForceUnit.N;
            InertiaUnit = InertiaMeasurement.InertiaUnit.kg_m2;
            TorqueUnit = TorqueMeasurement.TorqueUnit.N_m;
            CurrentUnit = CurrentMeasurement.CurrentUnit.Amp;
            InductanceUnit = InductanceMeasurement.InductanceUnit.mH;
            ResistanceUnit = ResistanceMeasurement.ResistanceUnit.Ohm;
            AngleUnit = AngleMeasurement.AngleUnit.Degrees;
            TempUnit = TemperatureMeasurement.TemperatureUnit.celsius;
        }

        /// <summary>
        /// sets all the user units to a couple defined sets (Cannot do so in the constructor because of serialization)
        /// </summary>
        public void USLinear()
        {
            _configuredUserUnitGroup = UserUnitGroup.US;
            DistanceUnit = DistanceMeasurement.DistanceUnit.inch;
            VelocityUnit = VelocityMeasurement.VelocityUnit.inPerSec;
            AccelerationUnit = AccelerationMeasurement.AccelerationUnit.inPerSec2;
            AngularVelocityUnit = AngularVelocityMeasurement.AngularVelocityUnit.RPM;
            TimeUnit = TimeMeasurement.TimeUnit.msec;
            ForceUnit = ForceMeasurement.ForceUnit.lb;
            InertiaUnit = InertiaMeasurement.InertiaUnit.lb_in2;
            TorqueUnit = TorqueMeasurement.TorqueUnit.in_lb;
            CurrentUnit = CurrentMeasurement.CurrentUnit.Amp;
            InductanceUnit = InductanceMeasurement.InductanceUnit.mH;
            ResistanceUnit = ResistanceMeasurement.ResistanceUnit.Ohm;
            AngleUnit = AngleMeasurement.AngleUnit.Degrees;
            TempUnit = TemperatureMeasurement.TemperatureUnit.celsius;
        }

        /// <summary>
        /// sets all the user units to a couple defined sets (Cannot do so in the constructor because of serialization)
        /// </summary>
        public void SIRotary()
        {
            _configuredUserUnitGroup = UserUnitGroup.SI_Rotary;
            // The rotary choice is kept across calls. Only UNDEFINED falls back to REV, and REV
            // shares its branch with any unknown value.
            if(_configuredUserUnitRotaryGroup == UserUnitRotaryGroup.UNDEFINED)
            {
				_configuredUserUnitRotaryGroup = UserUnitRotaryGroup.REV;
			}
		    switch (_configuredUserUnitRotaryGroup)
			{
                case UserUnitRotaryGroup.DEGREE:
					DistanceUnit = DistanceMeasurement.DistanceUnit.degree;
					VelocityUnit = VelocityMeasurement.VelocityUnit.degreePerSec;
					AccelerationUnit = AccelerationMeasurement.AccelerationUnit.degreePerSec2;
					break;
                case UserUnitRotaryGroup.REV:
                default:
                    DistanceUnit = DistanceMeasurement.DistanceUnit.rev;
					VelocityUnit = VelocityMeasurement.VelocityUnit.revPerSec;
					AccelerationUnit = AccelerationMeasurement.AccelerationUnit.revPerSec2;
					break;
			}
			// Apart from distance, velocity and acceleration, the SI rotary preset matches SI
			// linear.
			AngularVelocityUnit = AngularVelocityMeasurement.AngularVelocityUnit.RPM;
            TimeUnit = TimeMeasurement.TimeUnit.msec;
            ForceUnit = ForceMeasurement.ForceUnit.N;
            InertiaUnit = InertiaMeasurement.InertiaUnit.kg_m2;
            TorqueUnit = TorqueMeasurement.TorqueUnit.N_m;
            CurrentUnit = CurrentMeasurement.CurrentUnit.Amp;
            InductanceUnit = InductanceMeasurement.InductanceUnit.mH;
            ResistanceUnit = ResistanceMeasurement.ResistanceUnit.Ohm;
            AngleUnit = AngleMeasurement.AngleUnit.Degrees;
            TempUnit = TemperatureMeasurement.TemperatureUnit.celsius;
        }

        /// <summary>
        /// sets all the user units to a couple defined sets (Cannot do so in the constructor because of serialization)
        /// </summary>
        public void USRotary()
        {
            _configuredUserUnitGroup = UserUnitGroup.US_Rotary;
            if(_configuredUserUnitRotaryGroup == UserUnitRotaryGroup.UNDEFINED)
            {
				_configuredUserUnitRotaryGroup = UserUnitRotaryGroup.REV;
			}
		    switch (_configuredUserUnitRotaryGroup)
			{
					case UserUnitRotaryGroup.DEGREE:
					DistanceUnit = DistanceMeasurement.DistanceUnit.degree;
					VelocityUnit = VelocityMeasurement.VelocityUnit.degreePerSec;
					AccelerationUnit = AccelerationMeasurement.AccelerationUnit.degreePerSec2;
					break;
					case UserUnitRotaryGroup.REV:
			        default:
                    DistanceUnit = DistanceMeasurement.DistanceUnit.rev;
					VelocityUnit = VelocityMeasurement.VelocityUnit.revPerSec;
					AccelerationUnit = AccelerationMeasurement.AccelerationUnit.revPerSec2;
					break;
			}
			// Apart from distance, velocity and acceleration, the US rotary preset matches US
			// linear.
			AngularVelocityUnit = AngularVelocityMeasurement.AngularVelocityUnit.RPM;
            TimeUnit = TimeMeasurement.TimeUnit.msec;
            ForceUnit = ForceMeasurement.ForceUnit.lb;
            InertiaUnit = InertiaMeasurement.InertiaUnit.lb_in2;
            TorqueUnit = TorqueMeasurement.TorqueUnit.in_lb;
            CurrentUnit = CurrentMeasurement.CurrentUnit.Amp;
            InductanceUnit = InductanceMeasurement.InductanceUnit.mH;
            ResistanceUnit = ResistanceMeasurement.ResistanceUnit.Ohm;
            AngleUnit = AngleMeasurement.AngleUnit.Degrees;
            TempUnit = TemperatureMeasurement.TemperatureUnit.celsius;
        }

        /// <summary>
        /// serializes all UserUnits settings to the specified filename
        /// Allows us to specify a path for future use
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="validationVersion"></param>
        /// <returns></returns>
        public bool Serialize(string filename, string validationVersion)
        {
            bool _isSerialized = false;

            // This is set true before writing, so the saved file records IsInitialized as true.
            // Afterwards it reflects whether the write succeeded.
            IsInitialized = true;
            // Stamping the version here lets a later Deserialize with the same string pass
            // IsValid.
            UnitsVersion = validationVersion;
            try
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                System.IO.StreamWriter writer = new System.IO.StreamWriter(filename);
                serializer.Serialize(writer, this);
                writer.Close();
                _isSerialized = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Serialize({0}: exception'{1}'", filename, ex.Message));
            }
            IsInitialized = _isSerialized;

            return _isSerialized;
        }

        /// <summary>
        /// deserialize UserUnits from a saved file, but ONLY if the target OOB file passes an integrity check based on a Version string
        /// returns false if the OOB file is missing or the validationString fails 
        /// </summary>
        /// <param name="pathname"></param>
        /// <param name="validationVersion"></param>
        /// <returns></returns>
        public bool Deserialize(string pathname, string validationVersion)
        {
            bool isOkay = false;

            try
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                System.IO.StreamReader reader = new System.IO.StreamReader(pathname);
                // This static flag stops the rotary setter from reapplying a whole preset as each
                // element is read. It is cleared again in the catch, so a failed read does not
                // leave it set.
                DeserializationInProgress = true;
                object newUserUnits = serializer.Deserialize(reader);
                DeserializationInProgress = false;
                if (newUserUnits != null)
                {
                    UserUnits tmp = (UserUnits)newUserUnits;
                    // Only a file whose version matches replaces the singleton. Otherwise the
                    // current settings stay and false is returned. No change event is raised here.
                    if (tmp.IsValid(validationVersion))
                    {
                        _instance = (UserUnits)newUserUnits;
                        isOkay = true;
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                DeserializationInProgress = false;
                Trace.WriteLine(string.Format("Deserialize({0}): exception'{1}'", pathname, ex.Message));
            }

            return isOkay;
        }

        /// <summary>
        /// True means a version match - set when serializing against OTHER units
        /// </summary>
        /// <returns></returns>
        public bool IsValid(string version)
        {
            // The match is case-insensitive, so "V1.2" equals "v1.2". A null argument throws;
            // within Deserialize that lands in the catch and yields false.
            return (_version.ToLower() == version.ToLower());
        }
        #endregion


        #region Data

        /// <summary>
        /// enum of all the units we might want to work in
        /// Specifically limits our ability to select different units for rotary values
        /// </summary>
        public enum UserUnitGroup
        {
            US,
            SI,
            US_Rotary,
            SI_Rotary,
        };

        /// <summary>
        /// enum of all the units we might want to use for DistanceUnit only (removes the ability to mix different rotary units)
        /// </summary>
        public enum UserUnitRotaryGroup
        {
            UNDEFINED,
	        REV,
	        DEGREE,
        };

        /// <summary>
        /// Unit of measurement groups - these are the only ones really required
        /// </summary>
        [XmlText]
        private UserUnitGroup _configuredUserUnitGroup;

        [XmlText]
        private UserUnitRotaryGroup _configuredUserUnitRotaryGroup;

        /// <summary>
        /// temperature supercedes (for now) metric/rotary group settings, and is neither of the two
        /// </summary>
        private TemperatureMeasurement.TemperatureUnit _tempUnit;

        /// <summary>
        /// string that indicates the validation of the current UserUnits.Instance
        /// Used by xml serializer/deserializer
        /// Specifically, the UserUnits.Deserialize() method can ensure the integrity of the current machine ([rather].xml) file
        /// </summary>
        private string _version = String.Empty;

        //provided for conversion purposes. Shouldn't be necessary if the driveService expected axis2 scaling to match the screw pitch...
        //(ie we should allow no scaling, and thus when a driveService gives us rev/sec, it would mean revs for each unit of axis1)
        public decimal ActuatorTurnsPerInch
        {
            get 
            { 
                // A zero turns-per-inch reads back as 1, so callers never get zero from this
                // property.
                if (revPerInch == 0) return 1;
                else return revPerInch; 
            }
            set { revPerInch = (decimal)value; }
        }

        public static decimal BaseDegreesTPI = 0.0705556m;
        public static decimal BaseRevsTPI = 0.254m;

        private decimal revPerInch = 1m;

        #endregion

        /// <summary>
        /// ConfiguredUserRotaryUnitGroup property.
        /// </summary>
        public UserUnitRotaryGroup ConfiguredUserUnitRotaryGroup
        {
            get { return _configuredUserUnitRotaryGroup; }
            set 
            { 
                // Outside deserialization, choosing a rotary unit moves the current SI or US
                // family to its rotary preset. That reloads the units and raises
                // OnUserUnitsChanged. During deserialization only the field is stored, so the
                // group read from the file is kept.
                _configuredUserUnitRotaryGroup = value;
                if (DeserializationInProgress == false) // Bug ACE 924
                {
                    switch (_configuredUserUnitGroup)
                    {
                        case UserUnitGroup.SI:
                        case UserUnitGroup.SI_Rotary:
                            ConfiguredUserUnitGroup = UserUnitGroup.SI_Rotary;
                            break;
                        case UserUnitGroup.US:
                        case UserUnitGroup.US_Rotary:
                            ConfiguredUserUnitGroup = UserUnitGroup.US_Rotary;
                            break;
                        default:
                            throw new NotSupportedException(string.Format("ConfiguredUserUnitGroup: invalid value: {0}", (int)value));
                    }
                }
            }
        }

        // Bug ACE 924 - The deserializer keeps calling these the Setters every time a subsequent parameter is deserialized.
        // Bug ACE 941 - The editor doesn't have a lock on this thing so if it changes it messes things up
        // This is a hack solution until the real complex one is in place for the editor and drive service
        public static bool DeserializationInProgress = false;

        /// <summary>
        /// ConfiguredUserUnitGroup property. 
        /// This property determines the nominal unit groupings for all other user unit properties
        /// </summary>
        public UserUnitGroup ConfiguredUserUnitGroup
        {
            set
            {
                // Each group reapplies its whole preset, overwriting any single unit set before.
                // For example, DistanceUnit set to millimeter and then group US gives inch again.
                switch (value)
                {
                    case UserUnitGroup.SI:
                    SILinear();
                    break;
                    case UserUnitGroup.US:
                    USLinear();
                    break;
                    case UserUnitGroup.SI_Rotary:
                    SIRotary();
                    break;
                    case UserUnitGroup.US_Rotary:
                    USRotary();
                    break;
                    default:
                    throw new NotSupportedException(string.Format("ConfiguredUserUnitGroup: invalid value: {0}", (int)value));
                }
                // if ConfiguredUserUnitGroup property has changed then all the other properties change
				// Bugfix ACE 975. Pass self as sender to event now.
                if (OnUserUnitsChanged != null) 
                    OnUserUnitsChanged(this, null);
            }
            get { return _configuredUserUnitGroup; }
        }

        /// <summary>
        /// ForceOnUnitsChanged()
        /// Bugfix ACE 975
        /// provides a hook for temperary independent temperature viewing.
        /// When the view modes change, we can call ForceOnUnitsChanged() to simulate a change in temp unit that affects only the stationary classes responsible for the temperature display.
        /// Also provides a cleaner more generic hook for event invokation
        /// </summary>
        public void ForceOnUnitsChanged()
        {
			// Subscribers get the same sender and null arguments as a real group change, though no
			// unit has changed.
			if (OnUserUnitsChanged != null) 
                    OnUserUnitsChanged(this, null);
        }

        /// <summary>
        /// returns the appropriate abbreviation for the specified user unit group
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string ToAbbrevString(UserUnitGroup value)
        {
            string _output;
            switch(value)
            {
                case UserUnitGroup.US:
                _output = "US Linear";
                break;
                case UserUnitGroup.SI:
                _output = "SI Linear";
                break;
                case UserUnitGroup.US_Rotary:
                _output = "US Rotary";
                break;
                case UserUnitGroup.SI_Rotary:
                _output = "SI Rotary";
                break;
                default:
                throw new NotSupportedException(string.Format("UserUnitGroup: invalid value: {0}", (int)value));
            }
            return _output;
        }

        /// <summary>
        /// sets default units based on an existing calculation structure in the old rotary units
        /// </summary>
        public void DefaultRotaryUnits()
		{
		    // Only distance, velocity and acceleration change here. The group and the other units
		    // are left as they were.
		    DistanceUnit = DistanceMeasurement.DistanceUnit.rev;
		    VelocityUnit = VelocityMeasurement.VelocityUnit.revPerSec;
		    AccelerationUnit = AccelerationMeasurement.AccelerationUnit.revPerSec2;
		}

        #region Events

        /// <summary>
        /// UserUnitsChange event handler type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void UserUnitsChangeHandler(object sender, EventArgs e);

        /// <summary>
        /// @UserUnitsChange Event
        /// </summary>
        public event UserUnitsChangeHandler OnUserUnitsChanged;

        #endregion

        #region Properties 

        /// <summary>
        /// UnitsVersion property
        /// </summary>
        public string UnitsVersion
        {
            // The version string compared by IsValid and written into the XML by Serialize.
            set { _version = value; }
            get { return _version; }
        }

        // Distance: inch, degree, rev, mm, radian
        public DistanceMeasurement.DistanceUnit DistanceUnit { get; set; }

        // Velocity: in/sec, deg/sec, rev/sec, mm/sec, rad/sec
        public VelocityMeasurement.VelocityUnit VelocityUnit { get; set; }

        // Acceleration: in/sec2, deg/sec2, rev/sec2, mm/sec2, rad/sec2
        public AccelerationMeasurement.AccelerationUnit AccelerationUnit { get; set; }

        // AngularVelocity: RPM, rad/sec
        public AngularVelocityMeasurement.AngularVelocityUnit AngularVelocityUnit { get; set; }

        // Angular: Degrees, revs, radians
        public AngularMeasurement.AngularUnit AngularUnit { get; set; }

        // Time: msec, sec
        public TimeMeasurement.TimeUnit TimeUnit { get; set; }

        // Force: N, lb
        public ForceMeasurement.ForceUnit ForceUnit { get; set; }

        // Inertia: lb-in/sec2, kg-m2
        public InertiaMeasurement.InertiaUnit InertiaUnit { get; set; }

        // Torque: in-oz, N-m
        public TorqueMeasurement.TorqueUnit TorqueUnit { get; set; }

        // Current: Amps, Watts
        public CurrentMeasurement.CurrentUnit CurrentUnit { get; set; }

        // Inductance: mH
        public InductanceMeasurement.InductanceUnit InductanceUnit { get; set; }

        // Resistance: Ohm
        public ResistanceMeasurement.ResistanceUnit ResistanceUnit { get; set; }

        // AngleMeasurement: 100mDeg
        public AngleMeasurement.AngleUnit AngleUnit { get; set; }

        // TemperatureMeasurement: dC, dF, dK
        public TemperatureMeasurement.TemperatureUnit TempUnit
        {
            get { return _tempUnit; }
            set { _tempUnit = value; }
        }

        public string SerializedFileName { get; set; }

        /// <summary>
        /// indicator that UserUnits.Deserialize() successfully worked (or is currently in process)
        /// </summary>
        public bool IsInitialized { get; set; }

        #endregion

    }
}
