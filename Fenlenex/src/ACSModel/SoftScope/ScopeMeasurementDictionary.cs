/*
 * Maps scope channel names to objects describing each channel's measurement and units. The
 * constructor fills a fixed table whose unit sources come from settings of the current drive
 * singleton. repopulateDictionaryWithDriveModel replaces that table with one generic decimal entry
 * per numeric parameter listed in the catalog for the drive's model. Both methods assign a new
 * dictionary rather than clearing the old one.
 */
using System;
using System.Linq;
using Fenlenex.Units;
using Fenlenex.ACSModel.ModelParameterCatalog;

namespace Fenlenex.ACSModel.SoftScope
{
    public class ScopeMeasurementDictionary
    {
        /// <summary>
        /// Public field that each populate method reassigns, so a reference taken earlier keeps the
        /// old contents.
        /// </summary>
        public SerializableDictionary<string, object> MeasurementDictionary = new SerializableDictionary<string, object>();
        public ScopeMeasurementDictionary()
        {
            populateDictionary();
        }

        /// <summary>
        /// Needs DriveActuatorMotorAssembly.Instance.Drive to be set up, since most entries read
        /// its settings when they are created.
        /// </summary>
        public void populateDictionary()
        {
            MeasurementDictionary = new SerializableDictionary<string, object>();

            // Distance channels take the in-position criteria setting, velocity channels the home
            // offset velocity, and acceleration channels the home accel or decel setting. These
            // values are passed to the measurement constructors, and several names share the same
            // source.
            MeasurementDictionary.Add("POS", new UserDistanceMeasurement(DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.Position));
            MeasurementDictionary.Add("PVEL", new UserVelocityMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToOffset));
            MeasurementDictionary.Add("ACC", new UserAccelerationMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel));
            MeasurementDictionary.Add("DEC", new UserAccelerationMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Decel));
            MeasurementDictionary.Add("CPOS", new UserDistanceMeasurement(DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.Position));
            MeasurementDictionary.Add("CMDP", new UserDistanceMeasurement(DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.Position));
            MeasurementDictionary.Add("CPOSE", new UserDistanceMeasurement(DriveActuatorMotorAssembly.Instance.Drive.SafetyAndMotionSettings.InPositionCriteria.Position));
            MeasurementDictionary.Add("CVEL", new UserVelocityMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToOffset));
            MeasurementDictionary.Add("CVELE", new UserVelocityMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToOffset));
            MeasurementDictionary.Add("CMDV", new UserVelocityMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToOffset));
            MeasurementDictionary.Add("VEL", new UserVelocityMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.VelocityToOffset));
            MeasurementDictionary.Add("CACC", new UserAccelerationMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Accel));
            MeasurementDictionary.Add("CDEC", new UserAccelerationMeasurement(DriveActuatorMotorAssembly.Instance.Drive.HomeSettings.Decel));

            // manually add measurements that are zero-indexed..  The xml catalog appears to be one-indexed
            MeasurementDictionary.Add("COILONE", new AdcMeasurement());
            MeasurementDictionary.Add("COILTWO", new AdcMeasurement());

            // Current channels, including ADC and AOUT, all use a default current measurement.
            MeasurementDictionary.Add("ACTI", new UserCurrentMeasurement());
            MeasurementDictionary.Add("CMDI", new UserCurrentMeasurement());
            MeasurementDictionary.Add("ADC", new UserCurrentMeasurement());
            MeasurementDictionary.Add("AOUT", new UserCurrentMeasurement());
            // The digital input and output channels map to null, so readers of the dictionary must
            // handle a null value.
            MeasurementDictionary.Add(ScopeChannelDictionary.DIGITAL_INPUTS, null);
            MeasurementDictionary.Add(ScopeChannelDictionary.DIGITAL_OUTPUTS, null);
            // ITACC and ITLIM use a plain decimal entry that carries only the units text amp^2.
            MeasurementDictionary.Add("ITACC", new DecimalParameter() { Units = "amp^2" });
            MeasurementDictionary.Add("ITLIM", new DecimalParameter() { Units = "amp^2" });
            MeasurementDictionary.Add("BVOL", new VoltageMeasurement());
            MeasurementDictionary.Add("TEMP", new UserTemperatureMeasurement());


            // populate parameters not currently catalogged with generic units
            MeasurementDictionary.Add("SMALLBUF", new DecimalParameter() { Units = "Counts" });
            MeasurementDictionary.Add("SMALLBUFAVAIL", new DecimalParameter() { Units = "Counts" });
            MeasurementDictionary.Add("SMALLBUFUSED", new DecimalParameter() { Units = "Counts" });
            MeasurementDictionary.Add("SOCKAVAIL", new DecimalParameter() { Units = "Counts" });
            MeasurementDictionary.Add("SOCKNUM", new DecimalParameter() { Units = "Counts" });
            MeasurementDictionary.Add("SOCKUSED", new DecimalParameter() { Units = "Counts" });
            MeasurementDictionary.Add("LARGEBUF", new DecimalParameter() { Units = "Counts" });
            MeasurementDictionary.Add("LARGEBUFAVAIL", new DecimalParameter() { Units = "Counts" });
            MeasurementDictionary.Add("LARGEBUFUSED", new DecimalParameter() { Units = "Counts" });
            // LINKSTAT's units text names its two states rather than a scale.
            MeasurementDictionary.Add("LINKSTAT", new DecimalParameter() { Units = "Online/Offline" });
        }




        public void repopulateDictionaryWithDriveModel()
        {
            // The fixed entries from populateDictionary are dropped, and only catalog entries
            // remain.
            MeasurementDictionary = new SerializableDictionary<string, object>();

            // The catalog is queried with the current drive's model value.
            foreach (ACS_Drive_Parameter parameter in DriveActuatorModelParameterCatalog.Instance.GetDriveParameters(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value))
            {
                String dType = parameter.DataType;
                switch (dType)
                {
                    // Only "float" and "long" entries are kept; any other data type adds nothing.
                    case "float":
                    case "long":
                        {
                            String unitsString = String.Empty;
                            // A missing unit becomes an empty units string rather than null.
                            if (parameter.Units != null)
                            {
                                unitsString = parameter.Units;
                            }
                            // Double quotes are stripped from names, so "\"VEL\"" is stored as
                            // VEL. Names still containing "#" after stripping are left out.
                            if (!parameter.Name.Replace("\"", String.Empty).Contains("#"))
                            {
                                MeasurementDictionary.Add(parameter.Name.Replace("\"", String.Empty), new DecimalParameter() { Units = unitsString});
                            }
                            break;
                        }
                }
            }
        }
    }
}
