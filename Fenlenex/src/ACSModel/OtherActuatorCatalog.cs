/*
 * Holds one shared, lazily loaded catalog of actuator models keyed by model name, and saves it to
 * and loads it from an XML file in the data catalog folder. On first access, Instance creates an
 * object and calls Deserialize, which swaps _instance for the object read from disk. If loading
 * throws, the first object gets an empty dictionary through Build instead. AddActuator and
 * RemoveActuator set UnsavedChanges. Serialize and a successful load clear it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    [Serializable]
    public class OtherActuatorCatalog
    {
        public const string defaultFilename = "OtherActuatorCatalog.xml";
        
        /// <summary>
        /// Starts false, so a catalog built empty after a failed load reports no unsaved changes
        /// until something is added.
        /// </summary>
        private bool UnsavedChanges_ = false;
        
        public bool UnsavedChanges
        {
            set
            {
                UnsavedChanges_ = value;
            }

            get
            {
                return (UnsavedChanges_);
            }
        }

        private static OtherActuatorCatalog _instance = null;

        /// <summary>
        /// Public so XmlSerializer writes and reads it. It is null until Build or a load supplies
        /// it.
        /// </summary>
        public SerializableDictionary<string, OtherActuator> _theCatalog;

        private string CatalogPathname()
        {
            return IxbeVik.Environment.DataFolderCatalogPathname(defaultFilename);
        }

        public static OtherActuatorCatalog Instance
        {
            get
            {
                // Deserialize assigns _instance itself, so after a good load the object returned
                // below is the one read from the file, not the one just created.
                if( _instance == null )
                {
                    _instance = new OtherActuatorCatalog();
                    try
                    {
                        _instance.Deserialize(_instance.CatalogPathname());
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(String.Format("exception: {0}", e.Message));
                        // Runs on the object created above, which is still in _instance, so a
                        // missing or unreadable file gives an empty catalog rather than a null.
                        _instance.Build();
                    }
                }

                return _instance;
            }
        }

        public void Build()
        {
            _theCatalog = new SerializableDictionary<string, OtherActuator>();
        }

        public void AddActuator(string model, string description, UserDistanceMeasurement stroke, UserDistanceMeasurement ratioDistance, UserAngularMeasurement ratioRevolutions, BoolParameter isRotary)
        {
            OtherActuator oa = new OtherActuator
                {
                    ModelName = model,
                    Description = description,
                    Stroke = stroke,
                    RatioDistance = ratioDistance,
                    RatioRevolutions = ratioRevolutions,
                    IsRotary = isRotary
                };
            // The model name is both the key and ModelName, so a lookup by Get uses the same
            // string that was passed here.
            _theCatalog.Add(model, oa);

            UnsavedChanges = true;
        }

        public void RemoveActuator(string model)
        {
            // The flag is set only when something was actually removed, so removing an unknown
            // model leaves UnsavedChanges as it was.
            if (_theCatalog.ContainsKey(model))
            {
                _theCatalog.Remove(model);
                UnsavedChanges = true;
            }
        }

        public OtherActuator Get( string str )
        {
            // Callers get a new OtherActuator built from the stored entry, not the dictionary's
            // own object.
            OtherActuator oa = new OtherActuator(_theCatalog[str]);

            return (oa);
        }

        public void Serialize()
        {
            XmlSerializer xs = new XmlSerializer(this.GetType());
            var tw = new StreamWriter(CatalogPathname());
            xs.Serialize(tw, this);
            tw.Close();
            // Cleared only after the writer is closed, so an exception while writing leaves the
            // catalog marked unsaved.
            UnsavedChanges = false;
        }

        public void Deserialize(string filename)
        {
            XmlSerializer xs = new XmlSerializer(this.GetType());
            using (var tr = new StreamReader(CatalogPathname()))
            {
                OtherActuatorCatalog cat = (OtherActuatorCatalog)xs.Deserialize(tr);
                // The loaded object matches the file, so it starts with no unsaved changes.
                cat.UnsavedChanges = false;
                _instance = cat;
            }
        }
    }//class
}
