/*
 * Loads a catalog of stepper motors, keyed by model name, from an XML file in the application's
 * catalog folder and serves it as one lazily created shared instance. The Instance getter creates
 * a temporary object only to resolve the path and call Deserialize, which is what actually assigns
 * _instance. After nullifyInstance, the next Instance access reads the file again. Get hands out a
 * new MotorStepper constructed from the stored entry, and Serialize writes the whole object back
 * with XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections;
using System.Xml.Serialization;
using Fenlenex.Application;

namespace Fenlenex.ACSModel
{     
    [Serializable()]
    public class FenlenexStepperMotorCatalog
    {
        public const string defaultFilename = "FenlenexStepperMotorCatalog.xml";

        private static FenlenexStepperMotorCatalog _instance;

        /// <summary>
        /// Public so XmlSerializer includes it when reading and writing the catalog file.
        /// </summary>
        public SerializableDictionary<string, MotorStepper> _theCatalog;

        private string CatalogPathname()
        {
            return IxbeVik.Environment.ApplicationFolderCatalogPathname(defaultFilename);
        }

        public static FenlenexStepperMotorCatalog Instance
        {
            get
            {
                if (_instance == null)
                {
                    FenlenexStepperMotorCatalog catalog = new FenlenexStepperMotorCatalog();

                    // Deserialize from XML
                    string pathname = catalog.CatalogPathname();
                    // The object built just above is discarded: Deserialize sets _instance to the
                    // object read from XML, which is what the getter then returns.
                    catalog.Deserialize(pathname);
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

        private FenlenexStepperMotorCatalog()
        {
            _theCatalog = new SerializableDictionary<string, MotorStepper>();
        }

        /// <summary>
        /// Makes the catalog usable in foreach; each item is a KeyValuePair&lt;string,
        /// MotorStepper&gt; typed as object, so callers must cast it.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (KeyValuePair<string, MotorStepper> kvPair in _theCatalog)
		    {
                yield return kvPair;
            }
        }

        public bool ContainsKey(string str)
        {
            return _theCatalog.ContainsKey(str);
        }

        /// <summary>
        /// Returns a new MotorStepper constructed from the stored entry rather than the entry
        /// itself; callers can check ContainsKey first.
        /// </summary>
        public MotorStepper Get(string str)
        {
            MotorStepper motor = new MotorStepper(_theCatalog[str]);
            return motor;
        }

        public void Serialize(string filename)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            StreamWriter writer = new StreamWriter(filename);
            serializer.Serialize(writer, this);
            writer.Close();
        }

        public void Deserialize(string filename)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
            StreamReader reader = new StreamReader(filename);
            FenlenexStepperMotorCatalog deserializedCatalog = (FenlenexStepperMotorCatalog)serializer.Deserialize(reader);

            foreach (KeyValuePair<string, MotorStepper> kvPair in deserializedCatalog._theCatalog)
            {
                // Overwrites each motor's model value with its dictionary key, so the two always
                // agree whatever the XML held for that field.
                kvPair.Value.MotorModel.Value = kvPair.Key;  
            }

            _instance = deserializedCatalog;
            reader.Close();
        }
    }
                  
}
