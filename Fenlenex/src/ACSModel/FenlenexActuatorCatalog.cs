/*
 * Holds the actuator catalog: a dictionary from model name to a model entry, whose SupportedSizes
 * map a size string to a size entry. Each size entry lists its nut/screw configurations, motor
 * mounts and motor options. Instance loads the catalog lazily from an XML file in the application
 * catalog folder. It does this through Deserialize, which replaces the shared static instance with
 * the object read from the file. Build fills the dictionary in code with three ERD sizes, and
 * Serialize writes the current object as XML, so a catalog built here can be saved and later read
 * back by Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxbeVik;
using System.Xml.Serialization;
using Fenlenex.Units;
using static ACSCommLink.ACSCommAPI;


namespace Fenlenex.ACSModel
{
    [Serializable()]
    public class FenlenexActuatorCatalog
    {
        /// <summary>
        /// Only the file name; CatalogPathname joins it with the application catalog folder.
        /// </summary>
        public const string defaultFilename = "FenlenexActuatorCatalog.xml";
        /// <summary>
        /// Shared catalog. Null means it is not loaded yet; nullifyInstance and a failed load both
        /// set it back to null.
        /// </summary>
        private static FenlenexActuatorCatalog _instance = null;

        /// <summary>
        /// An instance method, although the result depends only on the constant file name; Instance
        /// calls it on the newly created object.
        /// </summary>
        private string CatalogPathname()
        {
            return IxbeVik.Environment.ApplicationFolderCatalogPathname(defaultFilename);
        }

        public static FenlenexActuatorCatalog Instance
        {
            get
            {
                if (_instance == null)
                {
                    // This object is needed only to resolve the path and call Deserialize.
                    _instance = new FenlenexActuatorCatalog();

                    string filename = _instance.CatalogPathname();

                    try
                    {
                        // Deserialize assigns the static _instance itself. After this call,
                        // _instance is the object read from the file, not the one created just
                        // above.
                        _instance.Deserialize(filename);
                    }
                    catch (Exception ex)
                    {
                        // Only the message is traced; the stack trace is kept by the rethrow
                        // below.
                        System.Diagnostics.Trace.WriteLine(string.Format("exception: {0}", ex.Message));
                        // The exception is rethrown after tracing, and _instance is cleared first,
                        // so the next call to Instance retries the load.
                        _instance = null;
                        throw;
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

        /// <summary>
        /// Keyed by ModelName, for example "ERD". It has a public getter and setter so
        /// XmlSerializer can write and read it.
        /// </summary>
        public SerializableDictionary<string, FenlenexActuatorModelCatalogEntry> SupportedModels { get; set; }

        /// <summary>
        /// Stroke maxima in Build are written in inches and stored in the unit returned by
        /// DistanceConversion.ConvertToMM.
        /// </summary>
        public static decimal convertInchesToMillimeters(decimal p)
        {
            return DistanceConversion.ConvertToMM(p, DistanceMeasurement.DistanceUnit.inch);
        }

        public void Build()
        {
            // Build replaces whatever was loaded and starts from an empty dictionary. Calling it
            // again therefore rebuilds the catalog instead of adding to the old one.
            SupportedModels = new SerializableDictionary<string, FenlenexActuatorModelCatalogEntry>();
            //ERD
            FenlenexActuatorModelSizeCatalogEntry erd06 = new FenlenexActuatorModelSizeCatalogEntry()
            {
                ModelName = "ERD",
                Size = "06",
                SupportedNutScrewConfigurations = new NutScrewConfigurationList(),
                SupportedMotorMounts = new MotorMountList(),
                SupportedMotorOptions = new List<String>() { "AMS1A1A1", "AMS1A1C1" }
            };
            // Each size gets its own MotorMountList. Here it holds one mount with a 1:1 reduction.
            erd06.SupportedMotorMounts.Add(
                    new MotorMount()
                    {
                        Name = "LMI",
                        Reduction = new Reduction()
                        {
                            Numerator = 1,
                            Denominator = 1
                        }
                    }
                );
            // Stroke range is 0 to 8 inches. StrokeUnits records inches, while Max holds the
            // converted value.
            StrokeDefinition erd06sd1 = new StrokeDefinition()
            {
                StrokeUnits = ActuatorStrokeUnits.Inches,
                Stroke = new DistanceMeasurement()
                {
                    Min = 0M,
                    Max = convertInchesToMillimeters(8)
                }
            };
            // One list object is shared by all three nut/screw configurations of this size, so a
            // change made through one of them shows in the others.
            StrokeDefinitionList erd06sdl1 = new StrokeDefinitionList();
            erd06sdl1.Add(erd06sd1);
            erd06.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
                {
                    Name = "SN02",
                    TurnsPerInch = 2,
                    MaxSpeedInchesPerSecond = 40.0M,
                    StrokeList = erd06sdl1
                }
            );
            erd06.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
                {
                    Name = "SN04",
                    TurnsPerInch = 4,
                    MaxSpeedInchesPerSecond = 40.0M,
                    StrokeList = erd06sdl1
                }
            );
            erd06.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
                {
                    Name = "SN16",
                    TurnsPerInch = 16,
                    MaxSpeedInchesPerSecond = 40.0M,
                    StrokeList = erd06sdl1
                }
            );
            // All three ERD sizes pass the same image name. Only the first AddActuator call for a
            // model stores its image.
            AddActuator(erd06, "ERD15_193px.jpg");
            FenlenexActuatorModelSizeCatalogEntry erd10 = new FenlenexActuatorModelSizeCatalogEntry()
            {
                ModelName = "ERD",
                Size = "10",
                SupportedNutScrewConfigurations = new NutScrewConfigurationList(),
                SupportedMotorMounts = new MotorMountList(),
                SupportedMotorOptions = new List<String>() { "AMS1B1A1", "AMS1B1C1" }
            };
            // Same pattern as size 06, but with a 10 inch maximum stroke.
            StrokeDefinition erd10sd1 = new StrokeDefinition()
            {
                StrokeUnits = ActuatorStrokeUnits.Inches,
                Stroke = new DistanceMeasurement()
                {
                    Min = 0M,
                    Max = convertInchesToMillimeters(10)
                }
            };
            StrokeDefinitionList erd10sdl1 = new StrokeDefinitionList();
            erd10sdl1.Add(erd10sd1);
            erd10.SupportedMotorMounts.Add(
                    new MotorMount()
                    {
                        Name = "LMI",
                        Reduction = new Reduction()
                        {
                            Numerator = 1,
                            Denominator = 1
                        }
                    }
                );
            // Size 10 offers 1, 2 and 5 turns per inch, where size 06 offers 2, 4 and 16.
            erd10.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
                {
                    Name = "SN01",
                    TurnsPerInch = 1,
                    MaxSpeedInchesPerSecond = 40.0M,
                    StrokeList = erd10sdl1
                }
            );
            erd10.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
                {
                    Name = "SN02",
                    TurnsPerInch = 2,
                    MaxSpeedInchesPerSecond = 40.0M,
                    StrokeList = erd10sdl1
                }
            );
            erd10.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
            {
                Name = "SN05",
                TurnsPerInch = 5,
                MaxSpeedInchesPerSecond = 40.0M,
                StrokeList = erd10sdl1
            }
            );
            AddActuator(erd10, "ERD15_193px.jpg");
            FenlenexActuatorModelSizeCatalogEntry erd15 = new FenlenexActuatorModelSizeCatalogEntry()
            {
                ModelName = "ERD",
                Size = "15",
                SupportedMotorOptions = new List<String>() { "AMS1C1A1", "AMS1C1C1" },
                SupportedNutScrewConfigurations = new NutScrewConfigurationList(),
                SupportedMotorMounts = new MotorMountList()
            };
            // Maximum stroke for size 15 is 12 inches. Its screw choices match size 10.
            StrokeDefinition erd15sd1 = new StrokeDefinition()
            {
                StrokeUnits = ActuatorStrokeUnits.Inches,
                Stroke = new DistanceMeasurement()
                {
                    Min = 0M,
                    Max = convertInchesToMillimeters(12)
                }
            };
            StrokeDefinitionList erd15sdl1 = new StrokeDefinitionList();
            erd15sdl1.Add(erd15sd1);
            erd15.SupportedMotorMounts.Add(
                    new MotorMount()
                    {
                        Name = "LMI",
                        Reduction = new Reduction()
                        {
                            Numerator = 1,
                            Denominator = 1
                        }
                    }
                );
            erd15.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
                {
                    Name = "SN01",
                    TurnsPerInch = 1,
                    MaxSpeedInchesPerSecond = 40.0M,
                    StrokeList = erd15sdl1
                }
            );
            erd15.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
                {
                    Name = "SN02",
                    TurnsPerInch = 2,
                    MaxSpeedInchesPerSecond = 40.0M,
                    StrokeList = erd15sdl1
                }
            );
            erd15.SupportedNutScrewConfigurations.Add(new NutScrewConfiguration()
            {
                Name = "SN05",
                TurnsPerInch = 5,
                MaxSpeedInchesPerSecond = 40.0M,
                StrokeList = erd15sdl1
            }
            );
            AddActuator(erd15, "ERD15_193px.jpg");
        }

        /// <summary>
        /// Groups size entries under their model name. The model entry, and its image name, is
        /// created the first time a model name is seen.
        /// </summary>
        private void AddActuator(FenlenexActuatorModelSizeCatalogEntry entry, string imageFileName)
        {
            // This check means SupportedModels.Add runs only once per model name, so a second size
            // for ERD reuses the existing entry.
            if( !SupportedModels.ContainsKey(entry.ModelName ) ){
                FenlenexActuatorModelCatalogEntry mentry = new FenlenexActuatorModelCatalogEntry() { ImageFileName = imageFileName };
                SupportedModels.Add(entry.ModelName, mentry);
            }
            FenlenexActuatorModelCatalogEntry actuator = SupportedModels[entry.ModelName];
            // The size string, for example "06", becomes the key that Get looks up.
            actuator.SupportedSizes.Add(entry.Size, entry);
        }

        /// <summary>
        /// Looks up the model first, then the size. It passes the stored entry to the size entry's
        /// constructor and returns the new object rather than the stored one.
        /// </summary>
        public FenlenexActuatorModelSizeCatalogEntry Get(string model, string size)
        {
            FenlenexActuatorModelSizeCatalogEntry sizeEntryCopy = new FenlenexActuatorModelSizeCatalogEntry(SupportedModels[model].SupportedSizes[size]);
            return sizeEntryCopy;
        }

        /// <summary>
        /// XmlSerializer works from the runtime type and writes the public properties, which here
        /// means SupportedModels. Close flushes the writer to the file.
        /// </summary>
        public void Serialize(string filename)
        {
            XmlSerializer m = new XmlSerializer(this.GetType());
            StreamWriter sw = new StreamWriter(filename);
            m.Serialize(sw, this);
            sw.Close();
        }
        /// <summary>
        /// The result is not copied into this object. It replaces the shared static instance, so
        /// calling this on any object swaps the catalog that Instance returns.
        /// </summary>
        public void Deserialize(string filename)
        {
            XmlSerializer m = new XmlSerializer(this.GetType());
            StreamReader sr = new StreamReader(filename);
            FenlenexActuatorCatalog newInstance = (FenlenexActuatorCatalog)m.Deserialize(sr);
            _instance = newInstance;
            sr.Close();
        }
    }
}
