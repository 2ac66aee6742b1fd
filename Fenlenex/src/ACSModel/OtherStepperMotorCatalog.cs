/*
 * Keeps one shared catalog of user-defined stepper motors keyed by motor model name, loaded from
 * and saved to an XML file in the data catalog folder. The first use of Instance creates an empty
 * catalog and loads the file if it exists. AddMotor and Get pass new MotorStepper objects built
 * from the given or stored motor, and UnsavedChanges tracks edits until Serialize writes the file.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// This is the catalog for the user defined stepper motors
    /// </summary>
    [Serializable()]
    public class OtherStepperMotorCatalog
    {
        /// <summary>
        /// Public so that XmlSerializer writes and reads it; the keys are motor model names.
        /// </summary>
        public SerializableDictionary<String, MotorStepper> _theCatalog;
        public const String defaultFilename = "OtherStepperMotorCatalog.xml";

        private static OtherStepperMotorCatalog _instance;
        [XmlIgnore()]
        public bool UnsavedChanges { get; set; }

        private String CatalogPathname()
        {
            return IxbeVik.Environment.DataFolderCatalogPathname(OtherStepperMotorCatalog.defaultFilename);
        }
        public static OtherStepperMotorCatalog Instance
        {
            get
            {
               // If loading throws, the error is traced and the empty catalog created here is
               // kept.
               if(_instance == null)
               {
                   _instance = new OtherStepperMotorCatalog();
                   _instance._theCatalog = new SerializableDictionary<String,MotorStepper>();
                   try
                   {
                       _instance.UnsavedChanges = false;
                       // Deserialize replaces _instance itself, so whenever the file exists the
                       // object returned is the loaded catalog, not the one just created.
                       Instance.Deserialize();
                   }
                   catch (Exception ex)
                   {
                       Trace.WriteLine(String.Format("exception: {0}", ex.Message));
                   }
               }
               return _instance;
            }
        }

        public OtherStepperMotorCatalog()
        {
            _theCatalog = new SerializableDictionary<String, MotorStepper>();
        }

        public void AddMotor(MotorStepper motor)
        {
            // Keyed by the motor's MotorModel value. A new MotorStepper built from the argument is
            // stored, not the argument itself.
            _theCatalog.Add(motor.MotorModel.Value, new MotorStepper(motor));
            UnsavedChanges = true;
        }

        public void RemoveMotor(String model)
        {
            if (_theCatalog.ContainsKey(model))
            {
                _theCatalog.Remove(model);
                UnsavedChanges = true;
            }
        }

        public bool ContainsKey(String str)
        {
            return _theCatalog.ContainsKey(str); 
        }

        public MotorStepper Get(String str)
        {
            // Uses the indexer directly, so callers check ContainsKey first. The caller receives a
            // new MotorStepper, never the stored object.
            return new MotorStepper(_theCatalog[str]);
        }

        /// <summary>
        /// Convert this object into XML
        /// </summary>
        public void Serialize()
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            // Overwrites the whole file. If serialization throws, UnsavedChanges keeps its
            // previous value.
            StreamWriter writer = new StreamWriter(CatalogPathname());
            serializer.Serialize(writer, this);
            writer.Close();

            // saved to disk, no unsaved changes
            UnsavedChanges = false; 
        }
        /// <summary>
        /// Read the XML file to setup this object
        /// </summary>
        /// <returns></returns>
        public void Deserialize()
        {
            // Our file is local and automatically configured to exist
            // Prevent exceptions when file does not exist.
            if (File.Exists(CatalogPathname()))
            {
                XmlSerializer serializer = new XmlSerializer(GetType());
                using (StreamReader reader = new StreamReader(CatalogPathname()))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are rejected and no external resources are resolved while the file is
                    // read.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    OtherStepperMotorCatalog catalog = (OtherStepperMotorCatalog)serializer.Deserialize(XmlReader.Create(reader, settings));

                    foreach (KeyValuePair<String, MotorStepper> kvp in catalog._theCatalog)
                    {
                        // Each motor's model name is reset to its dictionary key so that keys and
                        // stored models agree.
                        kvp.Value.MotorModel.Value = kvp.Key;
                    }

                    // Replaces the singleton, not this object. The loaded catalog's UnsavedChanges
                    // starts false because that property is not in the XML.
                    _instance = catalog;
                }
            }
        }
    }
}
