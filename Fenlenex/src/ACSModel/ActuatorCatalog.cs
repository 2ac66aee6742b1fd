/*
 * Describes an actuator catalog as nested data. A model entry holds an image file name and a
 * string-keyed dictionary of size entries. Each size entry lists nut/screw configurations (each
 * with its own stroke list), motor mounts (each with a Reduction ratio) and lists of motor option
 * names. Reduction records edits through IsModified, which XmlIgnore keeps out of the XML.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Fenlenex.Units;

namespace Fenlenex.ACSModel
{
    public class NutScrewConfiguration
    {
        /// <summary>
        /// Leaves StrokeList null; only the four-argument constructor creates the list.
        /// </summary>
        public NutScrewConfiguration()
        {
        }

        public NutScrewConfiguration(string name, decimal tpi, decimal maxSpeed)
        {
            Name = name;
            TurnsPerInch = tpi;
            MaxSpeedInchesPerSecond = maxSpeed;
            // Only this constructor creates StrokeList. Name and the two decimals are stored as
            // given, with no range or null check.
            StrokeList = new StrokeDefinitionList();
        }

        public string Name
        {
            get;
            set;
        }

        public decimal TurnsPerInch
        {
            get;
            set;
        }

        public decimal MaxSpeedInchesPerSecond
        {
            get;
            set;
        }

        public StrokeDefinitionList StrokeList
        {
            get;
            set;
        }
    };

    public class NutScrewConfigurationList : List<NutScrewConfiguration>
    {
        public NutScrewConfigurationList()
            : base()
        {
        }
    }

    public class Reduction
    {
        /// <summary>
        /// Defaults to 1:1, so the Numerator/Denominator ratio is 1 when nothing is set.
        /// </summary>
        public Reduction()
        {
            // These calls go through the setters, and the fields start at 0. Setting Numerator to
            // 1 therefore differs from 0, so IsModified is true as soon as construction ends.
            Numerator = 1;
            Denominator = 1;
        }

        decimal numerator_;
        decimal denominator_;

        /// <summary>
        /// Changing either part marks the reduction modified, so it is sent once more.
        /// </summary>
        public decimal Numerator
        {
            get { return numerator_; }
            set
            {
                // Assigning the value already held leaves IsModified as it is. The setters only
                // ever set the flag to true and never clear it.
                if (numerator_ != value)
                {
                    numerator_ = value;
                    IsModified = true;
                }
            }
        }

        public decimal Denominator
        {
            get { return denominator_; }
            set
            {
                if (denominator_ != value)
                {
                    denominator_ = value;
                    IsModified = true;
                }
            }
        }

        /// <summary>
        /// XmlSerializer builds a Reduction with this parameterless constructor, which already sets
        /// the flag. A loaded Reduction therefore also reads as modified until something clears the
        /// flag.
        /// </summary>
        [XmlIgnore]
        public bool IsModified { get; set; }
    }

    public class MotorMount
    {
        public MotorMount()
        {
            Name = "";
            // Each mount gets its own 1:1 Reduction, so Reduction is never null unless it is later
            // set to null.
            Reduction = new Reduction();
        }

        public string Name
        {
            get;
            set;
        }
        public Reduction Reduction
        {
            get;
            set;
        }
    }
    public class MotorMountList : List<MotorMount>
    {
    }

    public class FenlenexActuatorModelSizeCatalogEntry
    {
        /// <summary>
        /// This constructor leaves SupportedNutScrewConfigurations, SupportedMotorMounts and
        /// SupportedMotorOptions null. Only the two servo option lists start out as empty lists.
        /// </summary>
        public FenlenexActuatorModelSizeCatalogEntry() {}

        /// <summary>
        /// Copies the list references, so the copy and the original share the same lists and a
        /// change to one shows in both.
        /// </summary>
        public FenlenexActuatorModelSizeCatalogEntry(FenlenexActuatorModelSizeCatalogEntry val)
        {
            ModelName = val.ModelName;
            Size = val.Size;
            SupportedNutScrewConfigurations = val.SupportedNutScrewConfigurations;
            SupportedMotorMounts = val.SupportedMotorMounts;
            SupportedMotorOptions = val.SupportedMotorOptions;
            // The property initializers run before this body, so their fresh empty lists are
            // replaced by val's lists here.
            SupportedServoMotorOptions = val.SupportedServoMotorOptions;
            SupportedIntegratedServoMotorOptions = val.SupportedIntegratedServoMotorOptions;
            IsRotary = val.IsRotary;
        }

        public string ModelName
        {
            get;
            set;
        }

        public string Size
        {
            get;
            set;
        }

        public NutScrewConfigurationList SupportedNutScrewConfigurations
        {
            get;
            set;
        }

        public MotorMountList SupportedMotorMounts
        {
            get;
            set;
        }

        public List<string> SupportedMotorOptions
        {
            get;
            set;
        }

        public List<string> SupportedServoMotorOptions { get; set; } = new List<string>();

        public List<string> SupportedIntegratedServoMotorOptions { get; set; } = new List<string>();

        public bool IsRotary { get; set; }
    }

    public class FenlenexActuatorModelCatalogEntry
    {
        public FenlenexActuatorModelCatalogEntry()
        {
            ImageFileName = "";
            // SupportedSizes starts as an empty dictionary, so lookups and adds work on a new
            // entry without a null check.
            SupportedSizes = new SerializableDictionary<string, FenlenexActuatorModelSizeCatalogEntry>();
        }

        public SerializableDictionary<string, FenlenexActuatorModelSizeCatalogEntry> SupportedSizes
        {
            get;
            set;
        }

        /// <summary>
        /// A public field rather than a property; XmlSerializer still writes it.
        /// </summary>
        public string ImageFileName;
    }
}
