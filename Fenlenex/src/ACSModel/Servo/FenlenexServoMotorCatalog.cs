using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Fenlenex.ACSModel.Servo
{
    /// <summary>
    /// Process-wide catalog of the Fenlenex servo motors keyed by model name, with the default
    /// tuning values the servo loops fall back on; loaded from XML on first access.
    /// </summary>
    [Serializable()]
    public class FenlenexServoMotorCatalog
    {
        public const string defaultFilename = "FenlenexServoMotorCatalog.xml";

        private static FenlenexServoMotorCatalog _instance;

        public SerializableDictionary<string, MotorServo> _theCatalog = new SerializableDictionary<string, MotorServo>();

        public decimal TuningDefaultBusVoltage { get; set; } = 24M;
        public decimal TuningDefaultFpi { get; set; } = 1000M;
        public decimal TuningDefaultFii { get; set; } = 100M;
        public decimal TuningDefaultFpv { get; set; } = 50M;
        public decimal TuningDefaultJRatio { get; set; } = 5M;
        public decimal TuningDefaultFvcScalar { get; set; } = 50M;
        public decimal TuningDefaultVKP_DragScalar { get; set; } = 0.80M;
        public decimal TuningDefaultVKI_DragScalar { get; set; } = 0.60M;
        public decimal TuningDefaultLmDig { get; set; } = 0.74M;
        public decimal TuningDefaultWmDig { get; set; } = 500M;
        public decimal TuningDefaultVbmDig { get; set; } = 0.010M;

        /// <summary>
        /// A missing or unreadable file is traced and leaves an empty catalog with the tuning
        /// defaults above, since every MotorServo reads them.
        /// </summary>
        public static FenlenexServoMotorCatalog Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The motors read while loading ask for Instance too and get this object.
                    _instance = new FenlenexServoMotorCatalog();
                    try
                    {
                        _instance.Deserialize(IxbeVik.Environment.ApplicationFolderCatalogPathname(defaultFilename));
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("exception: {0}", ex.Message));
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// The next Instance loads the file again.
        /// </summary>
        public static void nullifyInstance()
        {
            _instance = null;
        }

        public bool ContainsKey(string str)
        {
            return _theCatalog.ContainsKey(str);
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the catalog; an unknown key throws.
        /// </summary>
        public MotorServo Get(string str)
        {
            return new MotorServo(_theCatalog[str]);
        }

        public void Deserialize(string filename)
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StreamReader reader = new StreamReader(filename))
            {
                FenlenexServoMotorCatalog catalog = (FenlenexServoMotorCatalog)serializer.Deserialize(reader);
                // The key is the model name.
                foreach (KeyValuePair<string, MotorServo> kvp in catalog._theCatalog)
                {
                    kvp.Value.MotorModel.Value = kvp.Key;
                }
                _instance = catalog;
            }
        }
    }
}
