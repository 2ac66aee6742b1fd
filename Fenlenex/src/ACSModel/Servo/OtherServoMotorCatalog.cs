/*
 * Keeps user-defined servo motors in one shared catalog, keyed by model name, and stores it as XML
 * in the data folder. The Instance getter builds the catalog on first use and calls Deserialize.
 * If the file is there and loads, Deserialize puts the loaded catalog in place of the empty one.
 * AddMotor and Get pass a new MotorServo built from the motor given or stored. UnsavedChanges is
 * set by an add or by a removal that finds its model, and cleared by Serialize.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;

namespace Fenlenex.ACSModel.Servo
{
    /// <summary>
    /// This is the catalog for the user defined servo motors
    /// </summary>
    [Serializable()]
    public class OtherServoMotorCatalog
    {
        /// <summary>
        /// Public, so XmlSerializer writes and reads it with the catalog; each key is a motor's
        /// MotorModel.Value.
        /// </summary>
        public SerializableDictionary<String, MotorServo> _theCatalog;
        public const String defaultFilename = "OtherServoMotorCatalog.xml";

        private static OtherServoMotorCatalog _instance;
        /// <summary>
        /// Not written to the file, so a loaded catalog starts with the flag false.
        /// </summary>
        [XmlIgnore()]
        public bool UnsavedChanges { get; set; }

        private String CatalogPathname()
        {
            return IxbeVik.Environment.DataFolderCatalogPathname(OtherServoMotorCatalog.defaultFilename);
        }

        /// <summary>
        /// Loaded from disk on first use; a missing file or a load failure leaves an empty catalog.
        /// </summary>
        public static OtherServoMotorCatalog Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Assigned before loading so that, if Deserialize throws, Instance still
                    // returns this empty catalog.
                    _instance = new OtherServoMotorCatalog();
                    try
                    {
                        _instance.Deserialize();
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(String.Format("exception: {0}", ex.Message));
                    }
                }
                return _instance;
            }
        }

        public OtherServoMotorCatalog()
        {
            _theCatalog = new SerializableDictionary<String, MotorServo>();
        }

        /// <summary>
        /// Stores a copy; a duplicate model name throws.
        /// </summary>
        public void AddMotor(MotorServo motor)
        {
            // The flag is set only after Add succeeded.
            _theCatalog.Add(motor.MotorModel.Value, new MotorServo(motor));
            UnsavedChanges = true;
        }

        public void RemoveMotor(String model)
        {
            // An unknown model changes nothing and leaves the flag as it was.
            if (_theCatalog.ContainsKey(model))
            {
                _theCatalog.Remove(model);
                UnsavedChanges = true;
            }
        }

        public MotorServo Get(String str)
        {
            // An unknown model throws KeyNotFoundException.
            return new MotorServo(_theCatalog[str]);
        }

        public void Serialize()
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StreamWriter writer = new StreamWriter(CatalogPathname()))
            {
                serializer.Serialize(writer, this);
            }
            // Cleared only after the whole file was written; a failed write throws first and
            // leaves the flag set.
            UnsavedChanges = false;
        }

        public void Deserialize()
        {
            // With no file, nothing changes.
            if (File.Exists(CatalogPathname()))
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                using (StreamReader reader = new StreamReader(CatalogPathname()))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // A file with a DTD fails to load instead of having it processed, and with no
                    // resolver no outside resources are fetched.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    OtherServoMotorCatalog catalog = (OtherServoMotorCatalog)serializer.Deserialize(XmlReader.Create(reader, settings));
                    // Each motor's model name is set from its key, so the dictionary key decides
                    // the name after loading.
                    foreach (KeyValuePair<String, MotorServo> kvp in catalog._theCatalog)
                    {
                        kvp.Value.MotorModel.Value = kvp.Key;
                    }
                    // Replaces the shared instance, not this object, so the getter, reading
                    // _instance afterwards, returns the loaded catalog.
                    _instance = catalog;
                }
            }
        }
    }
}
