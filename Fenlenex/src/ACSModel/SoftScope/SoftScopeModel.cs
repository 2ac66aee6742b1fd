/*
 * Defines the saved settings of a soft scope window and a set of preset layouts. SoftScopeModel
 * holds panel visibility flags, sampling and hardware trigger settings, the chosen
 * SamplingChannels, a color theme and a ChannelDictionary that maps channel keys to display text.
 * Each preset subclass sets every property in its parameterless constructor and then builds its
 * ChannelDictionary from DriveActuatorModelParameterCatalog descriptions. The catalog must
 * therefore be ready before any preset is created, and some presets also need DriveRuleSet or the
 * current drive's model. All presets share the same sampling numbers and differ in whether motion
 * controls show and which channels are offered.
 */
using System;
using Fenlenex.ACSModel.ModelParameterCatalog;
using System.Collections.Generic;
using System.Linq;
namespace Fenlenex.ACSModel.SoftScope
{

    /// <summary>
    /// XmlInclude lets a serialized SoftScopeModel hold any of the presets below.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(SoftScopeDefault))]
    [System.Xml.Serialization.XmlInclude(typeof(SoftScopeServoNoMotionDefault))]
    [System.Xml.Serialization.XmlInclude(typeof(SoftScopeDriveModelDefault))]
    [System.Xml.Serialization.XmlInclude(typeof(SoftScopeCurrent))]
    [System.Xml.Serialization.XmlInclude(typeof(SoftScopeNetworkDiagnostics))]
    [System.Xml.Serialization.XmlInclude(typeof(SoftScopeNoMotionDefault))]
    [System.Xml.Serialization.XmlInclude(typeof(SoftScopePosition_Velocity))]
    [System.Xml.Serialization.XmlInclude(typeof(SoftScopeStepperDefault))]
    public class SoftScopeModel
    {
        /// <summary>
        /// ModelName is written as an attribute of the root element rather than as a child element.
        /// Properties without an XmlElement rename serialize under their own property names.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ModelName")]
        public string ModelName { get; set; }
        public bool ShowSamplingControls { get; set; }
        public bool ShowMotionControls { get; set; }
        public bool ShowMenuStripTop { get; set; }
        public bool ShowStatusStripBottom { get; set; }
        public bool SamplingControls_AutoUpdateChecked { get; set; }
        public string SamplingControls_HardwareTriggerChannel { get; set; }
        public int SamplingControls_HardwareTriggerType { get; set; }
        public double SamplingControls_HardwareTriggerValue { get; set; }
        public bool SamplingControls_HardwareTriggerActive { get; set; }

        /// <summary>
        /// The XmlElement names decouple the XML from the property names, so a property can be
        /// renamed freely. Changing a quoted name means existing files no longer fill that
        /// property, and it keeps the value its constructor set.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SampleBufferSize")]
        public int SamplingControls_BufferSize { get; set; }

        [System.Xml.Serialization.XmlElement("PreBufferSize")]
        public int SamplingControls_PrebufferSize { get; set; }

        /// <summary>
        /// Stored as a double, unlike the two int sizes above, so a fractional value survives a
        /// save and load.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SampleRateMS")]
        public double SamplingControls_SampleRate { get; set; }
        /// <summary>
        /// Null on a plain SoftScopeModel, because the base class has no constructor and only the
        /// preset constructors create the list.
        /// </summary>
        public List<ScopeChannelModel> SamplingChannels { get; set; }

        [System.Xml.Serialization.XmlElement("ChartColorTheme")]
        public ScopeColorThemeModel ColorThemeModel { get; set; }

        /// <summary>
        /// Likewise null unless a preset constructor or deserialization sets it.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ChannelDictionaryItem")]
        public ScopeChannelDictionary ChannelDictionary { get; set; }
    }

    /// <summary>
    /// Full layout with motion controls and a fixed channel list. Every listed catalog parameter
    /// must exist, or the constructor throws.
    /// </summary>
    public class SoftScopeDefault : SoftScopeModel
    {
        /// <summary>
        /// XmlSerializer creates objects through this parameterless constructor. The catalog
        /// lookups in loadDefaultChannels therefore also run when a saved SoftScopeDefault is read
        /// back.
        /// </summary>
        public SoftScopeDefault()
        {
            this.ModelName = String.Empty;
            this.ShowSamplingControls = true;
            this.ShowMotionControls = true;
            this.ShowMenuStripTop = true;
            this.ShowStatusStripBottom = true;
            this.SamplingControls_AutoUpdateChecked = false;
            this.SamplingControls_HardwareTriggerChannel = string.Empty;
            this.SamplingControls_HardwareTriggerType = 0;
            // The float literals 0.0f here and 20.0f below are widened to double and convert
            // exactly, so the stored values are 0.0 and 20.0.
            this.SamplingControls_HardwareTriggerValue = 0.0f;
            this.SamplingControls_BufferSize = 100;
            this.SamplingControls_PrebufferSize = 10;
            this.SamplingControls_SampleRate = 20.0f;
            this.SamplingChannels = new List<ScopeChannelModel>();
            this.ColorThemeModel = new ScopeColorTheme_LowLight();

            // Runs after every other property is set. It replaces ChannelDictionary with a new
            // instance rather than adding to an existing one.
            loadDefaultChannels();
        }

        private void loadDefaultChannels()
        {
            DriveActuatorModelParameterCatalog catalog = DriveActuatorModelParameterCatalog.Instance;

            this.ChannelDictionary = new ScopeChannelDictionary();
            // The empty key is the "Select Channel" placeholder, so no real channel may use an
            // empty name.
            this.ChannelDictionary.Add(string.Empty, "Select Channel");
            this.ChannelDictionary.Add("ACTI", catalog.GetDriveParameter("ACTI").Description);
            this.ChannelDictionary.Add("BVOL", catalog.GetDriveParameter("BVOL").Description);
            this.ChannelDictionary.Add("CPOS", catalog.GetDriveParameter("CPOS").Description);
            this.ChannelDictionary.Add("CPOSE", catalog.GetDriveParameter("CPOSE").Description);
            this.ChannelDictionary.Add("CVEL", catalog.GetDriveParameter("CVEL").Description);
            this.ChannelDictionary.Add("ADC", catalog.GetDriveParameter("ADC").Description);
            this.ChannelDictionary.Add("AOUT", catalog.GetDriveParameter("AOUT").Description);
            this.ChannelDictionary.Add("CMDP", catalog.GetDriveParameter("CMDP").Description);
            // The digital I/O entries use the dictionary's constants as keys while their text
            // comes from the catalog's INPUT and OUTPUT parameters, so the key is not the catalog
            // name.
            this.ChannelDictionary.Add(ScopeChannelDictionary.DIGITAL_INPUTS, catalog.GetDriveParameter("INPUT").Description);
            this.ChannelDictionary.Add(ScopeChannelDictionary.DIGITAL_OUTPUTS, catalog.GetDriveParameter("OUTPUT").Description);
            this.ChannelDictionary.Add("ITACC", catalog.GetDriveParameter("ITACC").Description);
            this.ChannelDictionary.Add("ITLIM", catalog.GetDriveParameter("ITLIM").Description);
            this.ChannelDictionary.Add("PVEL", catalog.GetDriveParameter("PVEL").Description);
            this.ChannelDictionary.Add("TEMP", catalog.GetDriveParameter("TEMP").Description);
        }
    }

    /// <summary>
    /// Uses the same sampling defaults as SoftScopeDefault but hides the motion controls. It offers
    /// a longer list that adds MRES and, when the rule set allows it, CVELE.
    /// </summary>
    public class SoftScopeServoNoMotionDefault : SoftScopeModel
    {
        public SoftScopeServoNoMotionDefault()
        {
            this.ModelName = String.Empty;
            this.ShowSamplingControls = true;
            this.ShowMotionControls = false;
            this.ShowMenuStripTop = true;
            this.ShowStatusStripBottom = true;
            this.SamplingControls_AutoUpdateChecked = false;
            this.SamplingControls_HardwareTriggerChannel = string.Empty;
            this.SamplingControls_HardwareTriggerType = 0;
            this.SamplingControls_HardwareTriggerValue = 0.0f;
            this.SamplingControls_BufferSize = 100;
            this.SamplingControls_PrebufferSize = 10;
            this.SamplingControls_SampleRate = 20.0f;
            this.SamplingChannels = new List<ScopeChannelModel>();
            this.ColorThemeModel = new ScopeColorTheme_LowLight();

            loadDefaultChannels();
        }

        private void loadDefaultChannels()
        {
            DriveActuatorModelParameterCatalog catalog = DriveActuatorModelParameterCatalog.Instance;

            this.ChannelDictionary = new ScopeChannelDictionary();
            this.ChannelDictionary.Add(string.Empty, "Select Channel");
            // As in SoftScopeDefault, each Description is read straight off the lookup, so if
            // GetDriveParameter returns null the constructor throws a NullReferenceException.
            this.ChannelDictionary.Add("ADC", catalog.GetDriveParameter("ADC").Description);
            this.ChannelDictionary.Add("AOUT", catalog.GetDriveParameter("AOUT").Description);
            this.ChannelDictionary.Add("CPOS", catalog.GetDriveParameter("CPOS").Description);
            this.ChannelDictionary.Add("CPOSE", catalog.GetDriveParameter("CPOSE").Description);
            this.ChannelDictionary.Add("CVEL", catalog.GetDriveParameter("CVEL").Description);
            // CVELE is offered only on drives whose rule set supports the actual velocity error
            // parameter.
            if (DriveRuleSet.Instance.ActualVelocityErrorParameterSupport == DriveRuleSet.Support.Supported)
            {
                this.ChannelDictionary.Add("CVELE", catalog.GetDriveParameter("CVELE").Description);
            }
            
            this.ChannelDictionary.Add("ACTI", catalog.GetDriveParameter("ACTI").Description);
            this.ChannelDictionary.Add("CMDP", catalog.GetDriveParameter("CMDP").Description);
            this.ChannelDictionary.Add("PVEL", catalog.GetDriveParameter("PVEL").Description);
            this.ChannelDictionary.Add("ITACC", catalog.GetDriveParameter("ITACC").Description);
            this.ChannelDictionary.Add("ITLIM", catalog.GetDriveParameter("ITLIM").Description);
            this.ChannelDictionary.Add("BVOL", catalog.GetDriveParameter("BVOL").Description);
            this.ChannelDictionary.Add("TEMP", catalog.GetDriveParameter("TEMP").Description);
            this.ChannelDictionary.Add(ScopeChannelDictionary.DIGITAL_INPUTS, catalog.GetDriveParameter("INPUT").Description);
            this.ChannelDictionary.Add(ScopeChannelDictionary.DIGITAL_OUTPUTS, catalog.GetDriveParameter("OUTPUT").Description);
            this.ChannelDictionary.Add("MRES", catalog.GetDriveParameter("MRES").Description);
        }
    }

    /// <summary>
    /// Hides the motion controls and, instead of a fixed list, offers every float or long parameter
    /// the catalog lists for the current drive's model.
    /// </summary>
    public class SoftScopeDriveModelDefault : SoftScopeModel
    {
        public SoftScopeDriveModelDefault()
        {
            this.ModelName = String.Empty;
            this.ShowSamplingControls = true;
            this.ShowMotionControls = false;
            this.ShowMenuStripTop = true;
            this.ShowStatusStripBottom = true;
            this.SamplingControls_AutoUpdateChecked = false;
            this.SamplingControls_HardwareTriggerChannel = string.Empty;
            this.SamplingControls_HardwareTriggerType = 0;
            this.SamplingControls_HardwareTriggerValue = 0.0f;
            this.SamplingControls_BufferSize = 100;
            this.SamplingControls_PrebufferSize = 10;
            this.SamplingControls_SampleRate = 20.0f;
            this.SamplingChannels = new List<ScopeChannelModel>();
            this.ColorThemeModel = new ScopeColorTheme_LowLight();

            loadDefaultChannels();
        }

        private void loadDefaultChannels()
        {

            // Reads no single parameter by name, so one missing catalog entry cannot make it fail.
            // It does depend on DriveActuatorMotorAssembly.Instance.Drive already holding a drive
            // model.
            this.ChannelDictionary = new ScopeChannelDictionary();
            this.ChannelDictionary.Add(string.Empty, "Select Channel");

            // Channels are sorted by description so the selection list appears in alphabetical
            // order.
            foreach (ACS_Drive_Parameter parameter in DriveActuatorModelParameterCatalog.Instance.GetDriveParameters(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value).OrderBy(element => element.Description))
            {
                String dType = parameter.DataType;
                // The match is an exact, case-sensitive string comparison. Only data types spelled
                // "float" or "long" are kept, and every other type, including a spelling such as
                // "Float", is skipped.
                switch (dType)
                {
                    case "float":
                    case "long":
                        {
                            // Double quote marks are stripped to form the key, so a catalog name
                            // stored as ABC wrapped in quotes is keyed as plain ABC.
                            String nameString =  parameter.Name.Replace("\"", String.Empty);
                            // Names containing "#" are excluded here, just as
                            // ScopeMeasurementDictionary excludes them, so both lists offer the
                            // same channels.
                            if (!nameString.Contains("#"))
                            {
                                this.ChannelDictionary.Add(nameString, parameter.Description);
                            }
                            break;
                        }
                }
            }
        }
    }

    /// <summary>
    /// Hides the motion controls and offers only the ACTI and CMDI channels. On servo drives it
    /// also starts with both of them already in SamplingChannels.
    /// </summary>
    public class SoftScopeCurrent : SoftScopeModel
    {
        public SoftScopeCurrent()
        {
            this.ModelName = String.Empty;
            this.ShowSamplingControls = true;
            this.ShowMotionControls = false;
            this.ShowMenuStripTop = true;
            this.ShowStatusStripBottom = true;
            this.SamplingControls_AutoUpdateChecked = false;
            this.SamplingControls_HardwareTriggerChannel = string.Empty;
            this.SamplingControls_HardwareTriggerType = 0;
            this.SamplingControls_HardwareTriggerValue = 0.0f;
            this.SamplingControls_BufferSize = 100;
            this.SamplingControls_PrebufferSize = 10;
            this.SamplingControls_SampleRate = 20.0f;
            this.SamplingChannels = new List<ScopeChannelModel>();
            this.ColorThemeModel = new ScopeColorTheme_LowLight();

            loadDefaultChannels();

            // Must come after SamplingChannels is created above, because loadSamplingChannels adds
            // to that list instead of creating it.
            loadSamplingChannels();
        }

        private void loadDefaultChannels()
        {
            DriveActuatorModelParameterCatalog catalog = DriveActuatorModelParameterCatalog.Instance;

            this.ChannelDictionary = new ScopeChannelDictionary();
            this.ChannelDictionary.Add(string.Empty, "Select Channel");
            this.ChannelDictionary.Add("ACTI", catalog.GetDriveParameter("ACTI").Description);
            this.ChannelDictionary.Add("CMDI", catalog.GetDriveParameter("CMDI").Description);

        }

        private void loadSamplingChannels()
        {
            DriveActuatorModelParameterCatalog catalog = DriveActuatorModelParameterCatalog.Instance;

            // The current channels are pre-selected only for servo drives. Otherwise the layout
            // starts with no channels.
            if (DriveRuleSet.Instance.ServoSpecific == DriveRuleSet.Support.Supported)
            {
                // ChannelName holds the catalog description, not the key ACTI, so this list stores
                // the same text that ChannelDictionary shows as its value. Both channels share
                // chart area 0, axis 0 on X and Y, and series color "0".
                this.SamplingChannels.Add(new ScopeChannelModel() { ChannelName = catalog.GetDriveParameter("ACTI").Description, ChartAreaIndex = 0, AxisX_Assignment = 0, AxisY_Assignment = 0, SeriesColor = "0" });
                this.SamplingChannels.Add(new ScopeChannelModel() { ChannelName = catalog.GetDriveParameter("CMDI").Description, ChartAreaIndex = 0, AxisX_Assignment = 0, AxisY_Assignment = 0, SeriesColor = "0" });
            }
        }
    }
}
