using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Diagnostics;

namespace Fenlenex.Model1
{
    [Serializable()]
    public class OtherStepperMotorCatalog
    {
        /// <summary>
        /// Set by AddMotor and RemoveMotor, and cleared only by Serialize and the initial load.
        /// </summary>
        public bool UnsavedChanges { get; set; }
        public const string defaultFilename = "OtherStepperMotorCatalog.xml";
        private string CatalogPathname()
        {
            return IxbeVik.Environment.DataFolderCatalogPathname(defaultFilename);
        }

        public SerializableDictionary<string, MotorStepper> _theCatalog;

        private static OtherStepperMotorCatalog _instance;//Singleton
        /// <summary>
        /// Created lazily. If loading the file fails, the error is traced and the catalog stays
        /// empty, so a missing file is not an error to callers.
        /// </summary>
        public static OtherStepperMotorCatalog Instance
        {
            get
            {
                if (null == _instance)
                {
                    _instance = new OtherStepperMotorCatalog();
                    _instance._theCatalog = new SerializableDictionary<string, MotorStepper>();
                    try
                    {
                        _instance.UnsavedChanges = false;
                        // Deserialize replaces _instance with the loaded object, so this getter
                        // returns that object. Any reference taken before a later Deserialize call
                        // still points to the old catalog.
                        Instance.Deserialize();
                    }
                    catch (Exception blah)
                    {
                        System.Diagnostics.Trace.WriteLine(string.Format("exception: {0}", blah.Message));
                    }
                }
                return _instance;
            }
        }

        //private lockout instance
        private OtherStepperMotorCatalog()
        {
            _theCatalog = new SerializableDictionary<string, MotorStepper>();
        }

        public void AddMotor(MotorStepper motor)
        {
            // Stores a copy keyed by the motor model, so later edits to the caller's object do not
            // reach the catalog.
            _theCatalog.Add(motor.MotorModel.Value, new MotorStepper(motor));
            UnsavedChanges = true;
        }

        public void RemoveMotor(string model)
        {
            if (_theCatalog.ContainsKey(model))
            {
                _theCatalog.Remove(model);
                UnsavedChanges = true;
            }
        }

        public bool ContainsKey(string str)
        {
            return _theCatalog.ContainsKey(str);
        }

        public MotorStepper Get(string str)
        {
            // Returns a copy, so editing the result does not change the catalog until it is added
            // again.
            MotorStepper p = new MotorStepper(_theCatalog[str]);
            return p;
        }

        public void Serialize()
        {
            // Create an XmlSerializer and a StreamWriter
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            // The file is overwritten completely at the data folder path.
            StreamWriter writer = new StreamWriter(CatalogPathname());

            // Call the Serialize method to save the object's state to the file
            // The serializer will write out the XML representation of the object into the file
            serializer.Serialize(writer, this);

            // Close the writer
            writer.Close();
            UnsavedChanges = false;
        }

        public void Deserialize()
        {
            // Create an XmlSerializer and a StreamReader
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            StreamReader reader = new StreamReader(CatalogPathname());

            // Call the Deserialize method to load the object's state from the file
            // The XmlSerializer will read the XML representation of the object from the file
            // and construct a copy of this object
            OtherStepperMotorCatalog clipboard = (OtherStepperMotorCatalog)serializer.Deserialize(reader);
            // Each entry's model name is reset to its key, so lookups and stored names always
            // agree after a load.
            foreach (KeyValuePair<string, MotorStepper> p in clipboard._theCatalog)
            {
                p.Value.MotorModel.Value = p.Key;
            }
            // Replaces the singleton rather than filling this object, so calling Deserialize on a
            // held reference does not change that reference.
            _instance = clipboard;//swap copy into singleton

            // Close the reader
            reader.Close();
        }
    }
}
