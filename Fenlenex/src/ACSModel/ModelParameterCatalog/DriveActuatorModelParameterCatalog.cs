/*
 * Loads drive parameter, error-message and PHY counter definitions from an XML file into one
 * shared catalog and answers lookups against it. The Instance property creates the object on first
 * use and tries to load the file at CatalogPathname. Any load failure is discarded, which leaves
 * the empty catalog built by the constructor. GetDriveParameter, GetErrorMessage and
 * GetPhyFunction each build a dictionary from the loaded lists on their first call and reuse it
 * afterward, so a later Deserialize replaces the lists but not those dictionaries. Serialize
 * writes the current catalog back to the same path.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using IxbeVik;

namespace Fenlenex.ACSModel.ModelParameterCatalog
{
    [Serializable()]
    public class DriveActuatorModelParameterCatalog
    {
        /// <summary>
        /// File name used to derive the path when CatalogPathname has not been set.
        /// </summary>
        public const string defaultFilename = "FenlenexDriveActuatorModelParameters.xml";
        public const string defaultSchemaFilename = "FenlenexDAMParametersExcelMap.xsd";
        /// <summary>
        /// Empty means not set, and the getter then derives a path from defaultFilename. Setting it
        /// back to empty restores the default.
        /// </summary>
        private static string catalogPathname = string.Empty;

        public static string CatalogPathname
        {
            get
            {
                if (catalogPathname == string.Empty)
                {
                    return IxbeVik.Environment.ApplicationFolderCatalogPathname(defaultFilename);
                }

                return catalogPathname;
            }
            set
            {
                catalogPathname = value;
            }
        }

        /// <summary>
        /// The single shared object. It can only be created through Instance, because the
        /// constructor is private.
        /// </summary>
        private static DriveActuatorModelParameterCatalog instance_;

        /// <summary>
        /// Root object mapped to and from the XML file. It starts as an empty ACS_Drive, so lookups
        /// work even when no file was loaded.
        /// </summary>
        private ACS_Drive theCatalog_;

        /// <summary>
        /// Lookup caches keyed by parameter name, error bit number and PHY counter index
        /// respectively. Each stays null until its matching Get method first runs.
        /// </summary>
        private Dictionary<string, ACS_Drive_Parameter> driveParameterLookup_;
        private Dictionary<int, ACS_Drive_Error_Message> driveErrorLookup_;
        private Dictionary<int, ACS_Drive_PHY_FUNCTION> drivePhyLookup_;

        public static DriveActuatorModelParameterCatalog Instance
        {
            get
            {
                if (instance_ == null)
                {
                    instance_ = new DriveActuatorModelParameterCatalog();
                    // A malformed or unreadable file throws inside Deserialize. The exception is
                    // discarded here, so callers still get an instance holding the empty catalog.
                    try
                    {
                        instance_.Deserialize();
                    }
                    catch
                    {
                    }
                }

                return instance_;
            }
        }

        private DriveActuatorModelParameterCatalog()
        {
            theCatalog_ = new ACS_Drive();
        }

        /// <summary>
        /// Writes the shared instance's catalog to CatalogPathname, creating the file or
        /// overwriting an existing one.
        /// </summary>
        public void Serialize()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ACS_Drive));
            StreamWriter sw = new StreamWriter(CatalogPathname);
            serializer.Serialize(sw, instance_.theCatalog_);

            sw.Close();
        }

        public void Deserialize()
        {
            // With no file present, nothing changes and no exception is raised, so the current
            // catalog stays in place.
            if (File.Exists(CatalogPathname))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ACS_Drive));
                StreamReader sr = new StreamReader(CatalogPathname);
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are rejected and no resolver is set, so the reader does not fetch external
                // entities or documents referenced by the file.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(sr, settings);
                ACS_Drive catalog = (ACS_Drive)serializer.Deserialize(reader);
                // Replaces the whole catalog. Lookup dictionaries that were already built keep the
                // entries from the previous lists.
                instance_.theCatalog_ = catalog;

                reader.Close();
                sr.Close();
            }
        }

        public ACS_Drive_Parameter GetDriveParameter(string Name)
        {
            // Built once from the catalog. Keys are case-sensitive, and a duplicate or null Name
            // makes Add throw.
            if (driveParameterLookup_ == null)
            {
                driveParameterLookup_ = new Dictionary<string, ACS_Drive_Parameter>();
                foreach (ACS_Drive_Parameter ps in theCatalog_.ACS_Drive_Parameters)
                {
                    driveParameterLookup_.Add(ps.Name, ps);
                }
            }

            // An unknown name returns null rather than throwing.
            if (driveParameterLookup_.ContainsKey(Name))
            {
                return driveParameterLookup_[Name];
            }

            return null;
        }

        /// <summary>
        /// Returns the catalog's own list, so changes made by the caller alter the catalog.
        /// </summary>
        public List<ACS_Drive_Parameter> GetDriveParameters()
        {
            return theCatalog_.ACS_Drive_Parameters;
        }

        public List<ACS_Drive_Parameter> GetDriveParameters(string DriveModel)
        {
            List<ACS_Drive_Parameter> retVal = new List<ACS_Drive_Parameter>();

            foreach (ACS_Drive_Parameter ps in theCatalog_.ACS_Drive_Parameters)
            {
                // Case-insensitive substring match on ModelSupport. With ModelSupport "ACS100,
                // ACS200", both "acs2" and "ACS200" match, and an empty DriveModel matches every
                // parameter.
                if (ps.ModelSupport.ToLower().Contains(DriveModel.ToLower()))
                {
                    retVal.Add(ps);
                }
            }

            return retVal;
        }
        public ACS_Drive_Error_Message GetErrorMessage(int BitNumber)
        {
            // BitNumber is stored as text. Convert.ToInt32 turns a null entry into 0 and throws on
            // non-numeric text, and a repeated bit number makes Add throw.
            if (driveErrorLookup_ == null)
            {
                driveErrorLookup_ = new Dictionary<int, ACS_Drive_Error_Message>();
                foreach (ACS_Drive_Error_Message ps in theCatalog_.ACS_Drive_Error_Messages)
                {
                    driveErrorLookup_.Add(Convert.ToInt32(ps.BitNumber), ps);
                }
            }

            if (driveErrorLookup_.ContainsKey(BitNumber))
            {
                return driveErrorLookup_[BitNumber];
            }

            // An unknown bit gets a new placeholder whose only set field is Message, so callers
            // can read Message without a null check.
            ACS_Drive_Error_Message retVal = new ACS_Drive_Error_Message();
            retVal.Message = "UNDEFINED ERROR";
            return retVal;
        }

        public ACS_Drive_PHY_FUNCTION GetPhyFunction(int CounterIndex)
        {
            // Same lazy pattern, keyed by CounterIndex parsed from text. An unknown index returns
            // null.
            if (drivePhyLookup_ == null)
            {
                drivePhyLookup_ = new Dictionary<int, ACS_Drive_PHY_FUNCTION>();
                foreach (ACS_Drive_PHY_FUNCTION phy in theCatalog_.ACS_Drive_PHY_MIB)
                {
                    drivePhyLookup_.Add(Convert.ToInt32(phy.CounterIndex), phy);
                }
            }

            if (drivePhyLookup_.ContainsKey(CounterIndex))
            {
                return drivePhyLookup_[CounterIndex];
            }

            return null;

        }
    }

    /// <summary>
    /// Root element of the catalog XML. XmlSerializer maps each list property to an element of the
    /// same name, and the constructor keeps the lists non-null when the file omits them.
    /// </summary>
    public class ACS_Drive
    {
        public List<ACS_Drive_Parameter> ACS_Drive_Parameters { get; set; }
        public List<ACS_Drive_Error_Message> ACS_Drive_Error_Messages { get; set; }
        public List<ACS_Drive_PHY_FUNCTION> ACS_Drive_PHY_MIB { get; set; }
        public ACS_Drive()
        {
            ACS_Drive_Parameters = new List<ACS_Drive_Parameter>();
            ACS_Drive_Error_Messages = new List<ACS_Drive_Error_Message>();
            ACS_Drive_PHY_MIB = new List<ACS_Drive_PHY_FUNCTION>();
        }

    }

    /// <summary>
    /// One parameter row. Every value, numeric limits included, is held as text exactly as read
    /// from the XML.
    /// </summary>
    public class ACS_Drive_Parameter
    {
        public string Name { get; set; }
        public string Group { get; set; }
        public string DataType { get; set; }
        public string Description { get; set; }
        public string Min { get; set; }
        public string Max { get; set; }
        public string Units { get; set; }
        /// <summary>
        /// Defaults to empty, so GetDriveParameters(string) can call ToLower even when the XML
        /// omits ModelSupport.
        /// </summary>
        private string modelSuppport_ = string.Empty;

        public string ModelSupport
        {
            get { return modelSuppport_; }
            set { modelSuppport_ = value; }
        }
        public string Token { get; set; }
        public ACS_Drive_Parameter()
        {
        }
    }

    /// <summary>
    /// One error definition. BitNumber must parse as an integer for GetErrorMessage to index it.
    /// </summary>
    public class ACS_Drive_Error_Message
    {
        public string Message { get; set; }
        public string BitNumber { get; set; }
        public string DecVal { get; set; }
        public string HexVal { get; set; }
        public string Priority { get; set; }
        public string RealTime { get; set; }
        public ACS_Drive_Error_Message()
        {
        }
    }

    /// <summary>
    /// One PHY counter definition. CounterIndex must parse as an integer for GetPhyFunction to
    /// index it.
    /// </summary>
    public class ACS_Drive_PHY_FUNCTION
    {
        public string CounterIndex { get; set; }
        public string PortNumber { get; set; }
        public string Name { get; set; }
        public string Function { get; set; }
        public ACS_Drive_PHY_FUNCTION()
        {
        }
    }
}
