/* ACS03-MKT-003_SPE_0089_Rev_3.0_CD3100_CPM_Model_Software_Specification_SV2048_ST1048
 * Requirements:
 * DR-1 PositionFeedback
 * DR-1 GearRatio
 * DR-1 EndPointCorrection
 * DR-1 ContinuousCurrentLimit
 * DR-1 InMotionCurrentLimit
 * DR-1 InPositionSettleTime
 * DR-1 ForceMoveSettleTime
 * DR-1 PeakCurrentDuration
 * DR-1 PeakCurrentMaxUpdate
 * DR-1 FullRangeForcePercent
 * DR-1 BusVoltageUpdate
 * DR-1 BrakeOutputConfiguration
 * DR-1 _manufacturingMode
 * DR-1 ForceResetOnEncoderGateConfigUpdate
 * DR-1 ForceResetOnEncoderResolutionUpdate
 * DR-1 ForceResetOnMotorPoleUpdate
 * DR-1 ForceResetOnEncoderOffsetUpdate
 * DR-1 ManufPartNumber
 * DR-1 CurrentVelocity
 * DR-1 ShortCircuitFault
 * DR-1 Sampling
 * DR-1 NetworkCounters
 * 
 * Notes:
 * - for tracking what drive version all the hwstat bits were added to it may be better to use a string
 *   however these additions are in _hwStat, but simply have a range defined since its being used lke a custom enum
 * 
*/

using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Linq;

using ACSCommLink;
using Fenlenex.ACSModel;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// Answers, one feature at a time, whether the drive held by
    /// DriveActuatorMotorAssembly.Instance qualifies, and returns the two-valued Support enum. Most
    /// features pair a string[] of model names with a get-only Support property. That getter
    /// lowercases the drive's DriveModel.Value and returns Supported as soon as a list entry
    /// contains it. Lists whose entries carry a ":major.minor" suffix go through checkSupport,
    /// which also compares Drive.Version numerically. A few getters read hardware-status flags, the
    /// motor class or the actuator type instead. Every list has a public setter, so Serialize and
    /// Deserialize can store the lists as XML and replace the shared instance at run time.
    /// </summary>
    public class DriveRuleSet
    {
        /// <summary>
        /// Singleton
        /// </summary>
        public static DriveRuleSet Instance
        {
            // Creates the shared instance on first read when none has been set. Without a prior
            // Deserialize, every getter therefore works from the default lists in the field
            // initializers below.
            get 
            {
                if (_instance == null)
                {
                    _instance = new DriveRuleSet();
                }
                return _instance;
            }
            // Lets Deserialize install an object read from XML. Code that reaches the rules
            // through Instance sees the new lists from then on, but a reference kept to the
            // previous object still answers from that object's own lists.
            set 
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Null until Instance is first read or assigned; because it is static, XmlSerializer never
        /// writes it.
        /// </summary>
        private static DriveRuleSet _instance;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object during
        /// Deserialize. Field initializers run before it, so a list missing from an XML file keeps
        /// its compiled-in default.
        /// </summary>
        public DriveRuleSet()
        {
            //Initilization of data to defaults
        }

        /// <summary>
        /// Only two distinct underlying values exist: NotSupported is 0 and Supported is 1, and
        /// every other member is an alias of one of them.
        /// </summary>
        public enum Support
        {
            /// <summary>
            /// Being 0, this is also the value of an uninitialized Support field or of a cast from
            /// zero.
            /// </summary>
            NotSupported,
            Supported,

            // Main form (FormIxbeVik): each rule is either met or not
            No = NotSupported,
            /// <summary>
            /// Aliases share the underlying value, so Disabled == NotSupported and No ==
            /// NotAvailable are both true. Compare by value, because turning a value back into text
            /// may give any of the names that share it.
            /// </summary>
            Disabled = NotSupported,
            NotAvailable = NotSupported,
            /// <summary>
            /// Each alias from here down equals Supported, so a getter that returns Supported also
            /// compares equal to Yes, Enabled or Required.
            /// </summary>
            Yes = Supported,
            Supports = Supported,
            Enabled = Supported,
            Available = Supported,
            Required = Supported,
            kRequired = Supported,
            MustBe = Supported,
            Include = Supported,
            Full = Supported
        };

        //DR-14 StopMotionInputStatus
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST1048ED
        //          -  ST1048MD
        //          -  ST1048UD
        private string[] _stopMotionInputStatusSupportString = { "SV2048UD", 
                                                                 "SV2048ED", 
                                                                 "SV2048MD",
                                                                 "ST1048ED",
                                                                 "ST1048MD",
                                                                 "ST1048UD"};
        /// <summary>
        /// Public get and set let XmlSerializer write and restore this list and let callers swap
        /// it. StopMotionInputStatus reads it on every call, so a replaced list takes effect at
        /// once.
        /// </summary>
        public string[] StopMotionInputStatusSupportString 
        { 
            // Hands out the field itself, not a copy, so changing an element of the returned array
            // changes later answers of StopMotionInputStatus.
            get { return this._stopMotionInputStatusSupportString; }
            set { this._stopMotionInputStatusSupportString = value; } 
        }

        /// <summary>
        /// Matches the drive model against StopMotionInputStatusSupportString; ST0324 models are
        /// absent from the default list and so get NotSupported.
        /// </summary>
        public Support StopMotionInputStatus
        {
            get
            {
                // Any exception raised while reading Instance.Drive.DriveModel is swallowed by the
                // empty catch, so the getter falls through to NotSupported instead of throwing.
                try
                {
                    // Entries are tried in list order and the first entry that contains the model
                    // decides; the model is read again for every entry.
                    foreach (string m in StopMotionInputStatusSupportString)
                    {
                        // Both sides are lowercased, so case does not matter, and the test asks
                        // whether the entry contains the model. "ST1048MD" becomes "st1048md" and
                        // is found in the fifth entry, giving Supported; "ST0324ED" is in no
                        // entry, so the loop ends without a match.
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                }
                catch
                {
                    
                }
                // Reached when no entry contained the model or when the catch swallowed an
                // exception.
                return Support.NotSupported;
            }
        }

        //DR-14 ManufPartNumber
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST1048ED
        //          -  ST1048MD
        //          -  ST1048UD
        private string[] _manufPartNumberSupportString = {"SV2048UD", 
                                                          "SV2048ED", 
                                                          "SV2048MD",
                                                          "ST1048ED",
                                                          "ST1048MD",
                                                          "ST1048UD"};
        /// <summary>
        /// Serializable list behind ManufPartNumber. It starts with the same six models as the
        /// stop-motion list but is a separate array, so replacing one leaves the other unchanged.
        /// </summary>
        public string[] ManufPartNumberSupportString
        {
            get { return this._manufPartNumberSupportString; }
            set { this._manufPartNumberSupportString = value; }
        }

        /// <summary>
        /// Same substring lookup as StopMotionInputStatus, run over ManufPartNumberSupportString; a
        /// drive of the ST0324 family finds no entry and is reported NotSupported.
        /// </summary>
        public Support ManufPartNumber
        {
            get
            {
                // Exceptions from the model lookup are swallowed here too, so a failure reads as
                // NotSupported.
                try
                {
                    foreach (string m in ManufPartNumberSupportString)
                    {
                        // Example: model "sv2048md" is found in the third entry, and the getter
                        // returns at once without checking the rest.
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                }
                catch
                {

                }
                return Support.NotSupported;
            }
        }
        
        //DR-1 CurrentVelocity
        //Not supported by ST0324 - Stepper Drive and ST-Linear Act.
        private string[] _currentVelocitySupportString = { "SV2048UD",
                                                           "SV2048ED",
                                                           "SV2048MD",
                                                           "ST1048ED",
                                                           "ST1048MD",
                                                           "ST1048UD"};
        /// <summary>
        /// Backs CurrentVelocity; changing it through the setter or an XML file changes which
        /// models report velocity support.
        /// </summary>
        public string[] CurrentVelocitySupportString
        {
            get { return this._currentVelocitySupportString; }
            set { this._currentVelocitySupportString = value; }
        }

        /// <summary>
        /// Returns Supported for any SV2048 or ST1048 variant in the default list, and NotSupported
        /// for the ST0324 family or any unmatched model.
        /// </summary>
        public Support CurrentVelocity
        {
            get
            {
                // The try/catch turns an exception from reading the drive model into a
                // NotSupported result.
                try
                {
                    foreach (string m in CurrentVelocitySupportString)
                    {
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                }
                catch
                {

                }
                return Support.NotSupported;
            }
        }

        //DR-1 StallDetection
        //Supported   -   N/A
        private string[] _stallDetectionSupportString = { "N/A"};
        /// <summary>
        /// The default content is the single entry "N/A", which matches none of the model names
        /// used in the other lists.
        /// </summary>
        public string[] StallDetectionSupportString
        {
            get { return this._stallDetectionSupportString; }
            set { this._stallDetectionSupportString = value; }
        }

        /// <summary>
        /// With the default list no real drive model is contained in "n/a". This returns
        /// NotSupported until the list is replaced through its setter or by Deserialize.
        /// </summary>
        public Support StallDetectionSupport
        {
            get
            {
                // Exceptions raised while reading the model are swallowed, which gives
                // NotSupported.
                try
                {
                    foreach (string m in StallDetectionSupportString)
                    {
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                }
                catch
                {
                    
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ShortCircuitFault
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        private string[] _shortCircuitFaultSupportString = { "SV2048UD", 
                                                             "SV2048ED", 
                                                             "SV2048MD", 
                                                             "ST0324ED", 
                                                             "ST0324MD",
                                                             "ST0324SD"};
        /// <summary>
        /// Backs ShortCircuitFaultSupport; unlike most six-entry lists here, its defaults name the
        /// ST0324 variants instead of the ST1048 ones.
        /// </summary>
        public string[] ShortCircuitFaultSupportString
        {
            get { return this._shortCircuitFaultSupportString; }
            set { this._shortCircuitFaultSupportString = value; }
        }

        /// <summary>
        /// Example: model "ST1048ED" is in no default entry and yields NotSupported, while
        /// "ST0324SD" matches the last entry and yields Supported.
        /// </summary>
        public Support ShortCircuitFaultSupport
        {
            get
            {
                // A failure to read the drive model is caught and reported as NotSupported.
                try
                {
                    foreach (string m in ShortCircuitFaultSupportString)
                    {
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                }
                catch
                {
                    
                }
                return Support.NotSupported;
            }
        }

        //DR-1 Sampling
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST1048ED
        //          -  ST1048MD
        //          -  ST1048UD
        private string[] _samplingSupportString = { "SV2048UD", 
                                                    "SV2048ED", 
                                                    "SV2048MD",
                                                    "ST1048ED",
                                                    "ST1048MD",
                                                    "ST1048UD"};

        /// <summary>
        /// Backs OnboardSampling, whose getter name differs from this list's name; the XML element
        /// is named after this property.
        /// </summary>
        public string[] SamplingSupportString
        {
            get { return this._samplingSupportString; }
            set { this._samplingSupportString = value; }
        }

        /// <summary>
        /// Substring lookup of the drive model in SamplingSupportString: an SV2048 or ST1048 model
        /// returns Supported, an ST0324 model NotSupported.
        /// </summary>
        public Support OnboardSampling
        {
            get 
            {
                // Exceptions while reading the drive model are swallowed, so the result falls back
                // to NotSupported.
                try
                {
                    foreach (string m in SamplingSupportString)
                    {
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                }
                catch
                {

                }
                return Support.NotSupported;
            }
        }

        //DR-1 NetworkCounters
        //NotSupported - Settings that don't have Ethernet
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST1048ED
        //          -  ST1048MD
        //          -  ST1048UD
        private string[] _networkCountersSupportString = { "SV2048UD", 
                                                           "SV2048ED", 
                                                           "SV2048MD",
                                                           "ST1048ED",
                                                           "ST1048MD",
                                                           "ST1048UD"};

        /// <summary>
        /// Backs NetworkCountersSupport; a model in this list still has to pass the Ethernet check
        /// in the getter.
        /// </summary>
        public string[] NetworkCountersSupportString
        {
            get { return this._networkCountersSupportString; }
            set { this._networkCountersSupportString = value; }
        }

        /// <summary>
        /// Two conditions must both hold: the drive reports Ethernet through
        /// driveSupportsEthernet(), and its model appears in NetworkCountersSupportString.
        /// </summary>
        public Support NetworkCountersSupport
        {
            get
            {
                // Evaluated first, so a drive without Ethernet returns NotSupported before the
                // model list is read. This getter has no try/catch, so exceptions from these calls
                // reach the caller.
                if (DriveActuatorMotorAssembly.Instance.Drive.driveSupportsEthernet())
                {
                    foreach (string m in NetworkCountersSupportString)
                    {
                        // Example: an Ethernet-capable "SV2048ED" drive matches the second entry
                        // and returns Supported.
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                    // Ethernet is present but the model is not listed.
                    return Support.NotSupported;
                }
                else
                {
                    return Support.NotSupported;
                }
            }
        }

        //DR-1 PhyOverI2C
        public Support PhyOverI2C
        {
            // Uses no model list: the answer comes from the drive's HWStatus bit field, so it
            // cannot be changed through XML.
            get
            {
                // HasFlag is true only when every bit of HWSTAT_I2C_EXTENDER_MISSING is set in
                // HWStatus. That case yields Supported; any other status yields NotSupported.
                if (DriveActuatorMotorAssembly.Instance.Drive.HWStatus.HasFlag(ACSCommAPI.HWSTATType.HWSTAT_I2C_EXTENDER_MISSING))
                {
                    return Support.Supported;
                }
                else
                {
                    return Support.NotSupported;
                }
            }
        }

        //DR-1 TuningParameters
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _tuningParametersSupportString = { "SV2048UD", 
                                                            "SV2048ED", 
                                                            "SV2048MD"};

        /// <summary>
        /// Backs TuningParameters; the three default entries are the SV2048 variants only.
        /// </summary>
        public string[] TuningParametersSupportString
        {
            get { return this._tuningParametersSupportString; }
            set { this._tuningParametersSupportString = value; }
        }

        /// <summary>
        /// Plain substring lookup without try/catch, so an exception while reading the drive model
        /// goes to the caller instead of becoming NotSupported.
        /// </summary>
        public Support TuningParameters
        {
            get
            {
                foreach (string m in TuningParametersSupportString)
                {
                    // Example: model "ST1048UD" matches none of the three entries, so the loop
                    // ends and NotSupported is returned.
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 DecayTuningParameters
        //Unsupported - 
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        //          -  all others
        private string[] _decayTuningParametersSupportString = { "ST1048UD", 
                                                                 "ST1048ED", 
                                                                 "ST1048MD"};

        /// <summary>
        /// Serializable list for DecayTuningParameters, holding the ST1048 variants by default; its
        /// setter and XML element work like those of the other lists.
        /// </summary>
        public string[] DecayTuningParametersSupportString
        {
            get { return this._decayTuningParametersSupportString; }
            set { this._decayTuningParametersSupportString = value; }
        }

        public Support DecayTuningParameters
        {
            get
            {
                foreach (string m in DecayTuningParametersSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.NotSupported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ServoSpecific
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _servoSupportString = { "SV2048UD", 
                                                 "SV2048ED", 
                                                 "SV2048MD"};

        /// <summary>
        /// Backs ServoSpecific; because it lists the SV2048 variants, servo-only features are told
        /// apart by model name, not by motor class.
        /// </summary>
        public string[] ServoSupportString
        {
            get { return this._servoSupportString; }
            set { this._servoSupportString = value; }
        }

        /// <summary>
        /// Returns Supported when the model is one of the listed servo variants; exceptions from
        /// the model lookup are not caught.
        /// </summary>
        public Support ServoSpecific
        {
            get
            {
                foreach (string m in ServoSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 EthernetStatistics
        //Supported -  SV2048ED
        //          -  SV2048MD
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST1048ED
        //          -  ST1048MD
        //Unsupported - 
        //          -  SV2048UD
        //          -  ST0324SD
        //          -  ST1048UD
        private string[] _ethernetStatsSupportString = { "SV2048ED", 
                                                         "SV2048MD", 
                                                         "ST0324ED", 
                                                         "ST0324MD", 
                                                         "ST1048ED", 
                                                         "ST1048MD"};

        /// <summary>
        /// Backs EthernetStatistics; the defaults are the ED and MD variants of all three families,
        /// so UD and SD variants are left out.
        /// </summary>
        public string[] EthernetStatsSupportString
        {
            get { return this._ethernetStatsSupportString; }
            set { this._ethernetStatsSupportString = value; }
        }

        /// <summary>
        /// Substring lookup of the drive model. Example: "ST0324MD" matches the fourth entry and
        /// returns Supported, while "ST0324SD" matches nothing.
        /// </summary>
        public Support EthernetStatistics
        {
            get
            {
                // Unlike the empty catch blocks above, this catch returns NotSupported explicitly,
                // which has the same outcome as falling out of the loop.
                try
                {
                    foreach (string m in EthernetStatsSupportString)
                    {
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                }
                catch
                {
                    return Support.NotSupported;
                }
                return Support.NotSupported;
            }
        }

        //DR-1 Ethernet
        //Supported -  SV2048ED
        //          -  SV2048MD
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST1048ED
        //          -  ST1048MD
        //Unsupported - 
        //          -  SV2048UD
        //          -  ST0324SD
        //          -  ST1048UD
        private string[] _ethernetSupportString = { "SV2048ED", 
                                                    "SV2048MD", 
                                                    "ST0324ED", 
                                                    "ST0324MD", 
                                                    "ST1048ED", 
                                                    "ST1048MD"};

        /// <summary>
        /// Backs Ethernet; it starts with the same entries as EthernetStatsSupportString but is a
        /// separate array, so the two can differ once replaced through their setters or XML.
        /// </summary>
        public string[] EthernetSupportString
        {
            get { return this._ethernetSupportString; }
            set { this._ethernetSupportString = value; }
        }

        /// <summary>
        /// Reports Supported when the model appears in EthernetSupportString. This answer comes
        /// from the name list alone and is separate from the driveSupportsEthernet() call used by
        /// NetworkCountersSupport.
        /// </summary>
        public Support Ethernet
        {
            get
            {
                // Any exception during the lookup ends in NotSupported through the catch.
                try
                {
                    foreach (string m in EthernetSupportString)
                    {
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            return Support.Supported;
                        }
                    }
                }
                catch
                {
                    return Support.NotSupported;
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ResetReasonQuery
        private string[] _resetReasonQueryString = { "SV2048UD", 
                                                     "SV2048ED", 
                                                     "SV2048MD",
                                                     "ST1048ED",
                                                     "ST1048MD",
                                                     "ST1048UD"};

        /// <summary>
        /// Backs ResetReasonQuery; the defaults cover the SV2048 and ST1048 variants.
        /// </summary>
        public string[] ResetReasonQueryString
        {
            get { return this._resetReasonQueryString; }
            set { this._resetReasonQueryString = value; }
        }

        /// <summary>
        /// No try/catch here, so a failure reading the drive model reaches the caller; otherwise
        /// NotSupported means no entry contained the model.
        /// </summary>
        public Support ResetReasonQuery
        {
            get
            {
                foreach (string m in ResetReasonQueryString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 DriveProtocolQuery
        private string[] _driveProtocolQueryString = { "SV2048UD",
                                                       "SV2048ED",
                                                       "SV2048MD",
                                                       "ST1048ED",
                                                       "ST1048MD",
                                                       "ST1048UD"};

        /// <summary>
        /// Backs DriveProtocolQuery; it has the same six defaults as ResetReasonQueryString but can
        /// be replaced on its own.
        /// </summary>
        public string[] DriveProtocolQueryString
        {
            get { return this._driveProtocolQueryString; }
            set { this._driveProtocolQueryString = value; }
        }

        /// <summary>
        /// Substring lookup of the model. Example: "SV2048UD" matches the first entry and returns
        /// Supported immediately.
        /// </summary>
        public Support DriveProtocolQuery
        {
            get
            {
                foreach (string m in DriveProtocolQueryString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 UdpConnectionSupport
        private string[] _udpConnectionSupportString = { "SV2048UD", 
                                                         "SV2048ED", 
                                                         "SV2048MD",
                                                         "ST1048ED",
                                                         "ST1048MD",
                                                         "ST1048UD"};

        /// <summary>
        /// Backs UdpConnectionSupport; ST0324 models are absent from the defaults.
        /// </summary>
        public string[] UdpConnectionSupportString
        {
            get { return this._udpConnectionSupportString; }
            set { this._udpConnectionSupportString = value; }
        }

        /// <summary>
        /// Returns Supported at the first entry that contains the lowercased model; exceptions are
        /// not caught.
        /// </summary>
        public Support UdpConnectionSupport
        {
            get
            {
                foreach (string m in UdpConnectionSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 UdpAndNetworkControlSupport
        private string[] _udpAndNetworkControlSupportString = { "SV2048UD", 
                                                                "SV2048ED", 
                                                                "SV2048MD",
                                                                "ST1048ED",
                                                                "ST1048MD",
                                                                "ST1048UD"};

        /// <summary>
        /// Backs UdpAndNetworkControlSupport; it is a separate list from the plain UDP one, so each
        /// can be changed without the other.
        /// </summary>
        public string[] UdpAndNetworkControlSupportString
        {
            get { return this._udpAndNetworkControlSupportString; }
            set { this._udpAndNetworkControlSupportString = value; }
        }

        /// <summary>
        /// Same lookup as UdpConnectionSupport over its own list; with the defaults both getters
        /// give the same answer for every model.
        /// </summary>
        public Support UdpAndNetworkControlSupport
        {
            get
            {
                foreach (string m in UdpAndNetworkControlSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ThirdPartyMotors
        //Supported -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048MD
        //          -  ST1048ED
        //          -  SV2048UD:1.17
        //          -  SV2048ED:1.17
        //          -  SV2048MD:1.17
        //Unsupported - 
        //          -  SV2048UD(below 1.17)
        //          -  SV2048MD(below 1.17)
        //          -  SV2048ED(below 1.17)
        private string[] _thirdPartyMotorsSupport = { "ST0324ED", 
                                                      "ST0324MD", 
                                                      "ST0324SD",
                                                      "ST1048UD",
                                                      "ST1048MD",
                                                      "ST1048ED",
                                                      "SV2048UD:1.17", 
                                                      "SV2048ED:1.17", 
                                                      "SV2048MD:1.17" };

        /// <summary>
        /// Backs ThirdPartyMotors; this property's name lacks the usual String ending, and that
        /// name is also the name of its XML element.
        /// </summary>
        public string[] ThirdPartyMotorsSupport
        {
            get { return this._thirdPartyMotorsSupport; }
            set { this._thirdPartyMotorsSupport = value; }
        }

        /// <summary>
        /// Substring lookup over ThirdPartyMotorsSupport. Example: "ST0324SD" matches the third
        /// entry and returns Supported, and the ST1048 variants match their own entries.
        /// </summary>
        public Support ThirdPartyMotors
        {
            get
            {
                foreach (string m in ThirdPartyMotorsSupport)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ThirdPartyMotorsEdit
        //Supported -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048MD
        //          -  ST1048ED
        //Unsupported - 
        //          -  SV2048UD
        //          -  SV2048MD
        //          -  SV2048ED
        private string[] _thirdPartyMotorsEditSupportString = { "ST0324ED", 
                                                                "ST0324MD", 
                                                                "ST0324SD",
                                                                "ST1048UD",
                                                                "ST1048MD",
                                                                "ST1048ED"};

        /// <summary>
        /// Backs ThirdPartyMotorsEditSupport; the defaults hold stepper variants only.
        /// </summary>
        public string[] ThirdPartyMotorsEditSupportString
        {
            get { return this._thirdPartyMotorsEditSupportString; }
            set { this._thirdPartyMotorsEditSupportString = value; }
        }

        /// <summary>
        /// Example: "ST1048MD" is the fifth entry and returns Supported; any SV2048 model returns
        /// NotSupported.
        /// </summary>
        public Support ThirdPartyMotorsEditSupport
        {
            get
            {
                foreach (string m in ThirdPartyMotorsEditSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 StepperSpecific
        //Supported -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048MD
        //          -  ST1048ED
        //Unsupported - 
        //          -  SV2048UD
        //          -  SV2048MD
        //          -  SV2048ED
        private string[] _stepperSupportString = { "ST0324ED", 
                                                   "ST0324MD", 
                                                   "ST0324SD",
                                                   "ST1048UD",
                                                   "ST1048MD",
                                                   "ST1048ED"};

        /// <summary>
        /// Backs StepperSpecific; by default it is identical to the third-party-edit list, but it
        /// is a separate array.
        /// </summary>
        public string[] StepperSupportString
        {
            get { return this._stepperSupportString; }
            set { this._stepperSupportString = value; }
        }

        /// <summary>
        /// Classifies by model name alone: any ST0324 or ST1048 variant in the list counts here,
        /// independent of Drive.SupportedMotorClass().
        /// </summary>
        public Support StepperSpecific
        {
            get
            {
                foreach (string m in StepperSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 MicrostepUpdate
        //Supported -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        //Unsupported - 
        //          -  SV2048UD
        //          -  SV2048MD
        //          -  SV2048ED
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        private string[] _microstepUpdateSupportString = { "ST1048UD", 
                                                           "ST1048MD", 
                                                           "ST1048ED"};

        /// <summary>
        /// Backs MicrostepUpdate; by default it holds only the ST1048 variants.
        /// </summary>
        public string[] MicrostepUpdateSupportString
        {
            get { return this._microstepUpdateSupportString; }
            set { this._microstepUpdateSupportString = value; }
        }

        /// <summary>
        /// Example: "ST0324ED" is not contained in any ST1048 entry and yields NotSupported.
        /// </summary>
        public Support MicrostepUpdate
        {
            get
            {
                foreach (string m in MicrostepUpdateSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 MotorGearRatioSupport
        //Supported -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST1048UD
        //          -  ST1048MD
        //          -  ST1048ED
        private string[] _motorGearRatioSupportString = { "ST0324ED", 
                                                          "ST0324MD", 
                                                          "ST0324SD",
                                                          "SV2048UD",
                                                          "SV2048ED",
                                                          "SV2048MD",
                                                          "ST1048UD",
                                                          "ST1048MD",
                                                          "ST1048ED"};

        /// <summary>
        /// Backs MotorGearRatioSupport; by default it lists all nine models of the three families.
        /// </summary>
        public string[] MotorGearRatioSupportString
        {
            get { return this._motorGearRatioSupportString; }
            set { this._motorGearRatioSupportString = value; }
        }

        /// <summary>
        /// With the default list every SV2048, ST0324 and ST1048 variant returns Supported, while
        /// other model names, such as the ACSI ones, return NotSupported.
        /// </summary>
        public Support MotorGearRatioSupport
        {
            get
            {
                foreach (string m in MotorGearRatioSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 MotorOvertemp
        //Supported - N/A
        private string[] _motorOvertempSupportString = { "N/A"};

        /// <summary>
        /// The default is the single entry "N/A", which matches no real model name.
        /// </summary>
        public string[] MotorOvertempSupportString
        {
            get { return this._motorOvertempSupportString; }
            set { this._motorOvertempSupportString = value; }
        }

        /// <summary>
        /// Gives NotSupported for real drives until the list is replaced through its setter or XML;
        /// exceptions are not caught.
        /// </summary>
        public Support MotorOvertemp
        {
            get
            {
                foreach (string m in MotorOvertempSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 PositionFeedback
        //Supported - All Servos
        //Supported - Steppers with Encoder Motors
        public Support PositionFeedback
        {
            // Decided by motor class instead of a list. Steppers qualify only when the configured
            // stepper motor has an encoder, servos qualify unconditionally, and anything else gets
            // NotSupported.
            get
            {
                //Steppers only support position feedback for encoder motors
                if ((DriveActuatorMotorAssembly.Instance.Drive.SupportedMotorClass() == Drive.SupportedMotorClassEnum.Stepper) &&
                    (DriveActuatorMotorAssembly.Instance.StepperMotor.HasEncoder.Value == true))
                {
                    // Reached only for a stepper whose StepperMotor.HasEncoder is true; the &&
                    // means HasEncoder is not read for servos or other classes.
                    return Support.Supported;
                }

                //Servos always support position feedback
                if (DriveActuatorMotorAssembly.Instance.Drive.SupportedMotorClass() == Drive.SupportedMotorClassEnum.Servo)
                {
                    // The servo class qualifies without any motor check.
                    return Support.Supported;
                }

                // The drive is neither a stepper with an encoder nor a servo.
                return Support.NotSupported;
            }
        }

        //DR-1 EndpointCorrection
        //Supported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048ED
        //          -  ST1048MD
        //          -  ST1048UD
        //Unsupported - 
        //          -  SV2048UD
        //          -  SV2048MD
        //          -  SV2048ED
        private string[] _endpointCorrectionSupport = { "ST0324ED", 
                                                        "ST0324MD", 
                                                        "ST0324SD",
                                                        "ST1048ED",
                                                        "ST1048MD",
                                                        "ST1048UD"};

        /// <summary>
        /// Backs EndPointCorrection; this property spells Endpoint while the getter spells
        /// EndPoint, and the XML element uses this property's spelling.
        /// </summary>
        public string[] EndpointCorrectionSupport
        {
            get { return this._endpointCorrectionSupport; }
            set { this._endpointCorrectionSupport = value; }
        }

        /// <summary>
        /// Stepper variants match their entries; an SV2048 model returns NotSupported.
        /// </summary>
        public Support EndPointCorrection
        {
            get
            {
                foreach (string m in EndpointCorrectionSupport)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ContinuousCurrentLimit
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _contCurrSupportString = { "SV2048UD", 
                                                    "SV2048ED", 
                                                    "SV2048MD"};

        /// <summary>
        /// Backs ContinuousCurrentLimit; SV2048 variants only.
        /// </summary>
        public string[] ContCurrSupportString
        {
            get { return this._contCurrSupportString; }
            set { this._contCurrSupportString = value; }
        }

        /// <summary>
        /// Example: "SV2048ED" matches the second entry, while "ST1048ED" matches nothing and
        /// returns NotSupported.
        /// </summary>
        public Support ContinuousCurrentLimit
        {
            get
            {
                foreach (string m in ContCurrSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 InMotionCurrentLimit
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _contCurrMaxSupportString = { "SV2048UD", 
                                                       "SV2048ED", 
                                                       "SV2048MD"};

        /// <summary>
        /// Backs InMotionCurrentLimit despite its ContCurrMax name; the XML element carries this
        /// name.
        /// </summary>
        public string[] ContCurrMaxSupportString
        {
            get { return this._contCurrMaxSupportString; }
            set { this._contCurrMaxSupportString = value; }
        }

        /// <summary>
        /// Looks the model up in ContCurrMaxSupportString, not ContCurrSupportString, so the
        /// continuous and in-motion limits can be enabled for different models.
        /// </summary>
        public Support InMotionCurrentLimit
        {
            get
            {
                foreach (string m in ContCurrMaxSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 EcoMode
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        private string[] _ecoModeSupportString = { "SV2048UD", 
                                                   "SV2048ED", 
                                                   "SV2048MD"};

        /// <summary>
        /// Backs EcoMode; SV2048 variants only by default.
        /// </summary>
        public string[] EcoModeSupportString
        {
            get { return this._ecoModeSupportString; }
            set { this._ecoModeSupportString = value; }
        }

        /// <summary>
        /// Servo variants return Supported; any stepper model falls through to NotSupported.
        /// </summary>
        public Support EcoMode
        {
            get
            {
                foreach (string m in EcoModeSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ContinuousCurMaxUpdate
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _contCurMaxUpdateSupportString = { "SV2048UD", 
                                                            "SV2048ED", 
                                                            "SV2048MD"};

        /// <summary>
        /// Backs ContinuousCurrentMaxUpdate; it is a separate array from ContCurrMaxSupportString,
        /// even though both start with the SV2048 variants.
        /// </summary>
        public string[] ContCurMaxUpdateSupportString
        {
            get { return this._contCurMaxUpdateSupportString; }
            set { this._contCurMaxUpdateSupportString = value; }
        }

        /// <summary>
        /// Substring lookup with no exception handling; the first entry that contains the model
        /// returns Supported.
        /// </summary>
        public Support ContinuousCurrentMaxUpdate
        {
            get
            {
                foreach (string m in ContCurMaxUpdateSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 HoldingCurrent
        //Supported -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        //Unsupported - 
        //          -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        private string[] _holdingCurrentSupportString = { "ST0324ED", 
                                                          "ST0324MD", 
                                                          "ST0324SD",
                                                          "ST1048ED",
                                                          "ST1048MD",
                                                          "ST1048UD"};

        /// <summary>
        /// Backs HoldingCurrent; the defaults are the stepper variants, and the servo variants are
        /// left out.
        /// </summary>
        public string[] HoldingCurrentSupportString
        {
            get { return _holdingCurrentSupportString; }
            set { _holdingCurrentSupportString = value; }
        }

        /// <summary>
        /// Example: "ST0324MD" matches the second entry and returns Supported, while "SV2048UD"
        /// returns NotSupported.
        /// </summary>
        public Support HoldingCurrent
        {
            get
            {
                foreach (string m in HoldingCurrentSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 InPositionSettleTime
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _inPosSettleTimeSupportString = { "SV2048UD", 
                                                           "SV2048ED", 
                                                           "SV2048MD"};

        /// <summary>
        /// Backs InPositionSettleTime; SV2048 variants only.
        /// </summary>
        public string[] InPosSettleTimeSupportString
        {
            get { return this._inPosSettleTimeSupportString; }
            set { this._inPosSettleTimeSupportString = value; }
        }

        /// <summary>
        /// Returns at the first entry that contains the lowercased model; a stepper model reaches
        /// the NotSupported at the end.
        /// </summary>
        public Support InPositionSettleTime
        {
            get
            {
                foreach (string m in InPosSettleTimeSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ForceMoveSettleTime
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _forceSettleTimeSupportString = { "SV2048UD", 
                                                           "SV2048ED",
                                                           "SV2048MD"};

        /// <summary>
        /// Backs ForceMoveSettleTime; this list is independent of the in-position settle list even
        /// though the defaults match.
        /// </summary>
        public string[] ForceSettleTimeSupportString
        {
            get { return this._forceSettleTimeSupportString; }
            set { this._forceSettleTimeSupportString = value; }
        }

        /// <summary>
        /// Example: "SV2048MD" matches the third entry, while stepper models fall through to
        /// NotSupported.
        /// </summary>
        public Support ForceMoveSettleTime
        {
            get
            {
                foreach (string m in ForceSettleTimeSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 PeakCurrentDuration
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _peakDurationSupportString = { "SV2048UD", 
                                                        "SV2048ED", 
                                                        "SV2048MD" };

        /// <summary>
        /// Backs PeakCurrentDuration; SV2048 variants by default.
        /// </summary>
        public string[] PeakDurationSupportString
        {
            get { return this._peakDurationSupportString; }
            set { this._peakDurationSupportString = value; }
        }

        /// <summary>
        /// Substring lookup without try/catch, so errors reading the model reach the caller.
        /// </summary>
        public Support PeakCurrentDuration
        {
            get
            {
                foreach (string m in PeakDurationSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 PeakCurrentMaxUpdate
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _peakCurrentMaxUpdateSupportString = { "SV2048UD",
                                                                "SV2048ED", 
                                                                "SV2048MD" };

        /// <summary>
        /// Backs PeakCurrentMaxUpdate; it is a separate array from PeakDurationSupportString, so
        /// duration and maximum can be enabled for different models.
        /// </summary>
        public string[] PeakCurrentMaxUpdateSupportString
        {
            get { return this._peakCurrentMaxUpdateSupportString; }
            set { this._peakCurrentMaxUpdateSupportString = value; }
        }

        /// <summary>
        /// Supported only for a model contained in one of the servo entries; "ST1048MD" gives
        /// NotSupported.
        /// </summary>
        public Support PeakCurrentMaxUpdate
        {
            get
            {
                foreach (string m in PeakCurrentMaxUpdateSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 FullRangeForcePercent
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        private string[] _fullRangeForceSupportString = { "SV2048UD",
                                                          "SV2048ED",
                                                          "SV2048MD"};

        /// <summary>
        /// Backs FullRangeForcePercent; SV2048 variants by default.
        /// </summary>
        public string[] FullRangeForceSupportString
        {
            get { return this._fullRangeForceSupportString; }
            set { this._fullRangeForceSupportString = value; }
        }

        /// <summary>
        /// Same substring lookup as the other servo-only current settings, over
        /// FullRangeForceSupportString.
        /// </summary>
        public Support FullRangeForcePercent
        {
            get
            {
                foreach (string m in FullRangeForceSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 BusVoltageUpdate
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        private string[] _busVoltageUpdateSupportString = { "SV2048UD",
                                                            "SV2048ED", 
                                                            "SV2048MD",
                                                            "ST1048UD",
                                                            "ST1048ED",
                                                            "ST1048MD" };

        /// <summary>
        /// Backs BusVoltageUpdate; the defaults include the ST1048 variants but not the ST0324
        /// ones.
        /// </summary>
        public string[] BusVoltageUpdateSupportString
        {
            get { return this._busVoltageUpdateSupportString; }
            set { this._busVoltageUpdateSupportString = value; }
        }

        /// <summary>
        /// Example: "ST1048UD" matches the fourth entry and returns Supported, while "ST0324ED"
        /// returns NotSupported.
        /// </summary>
        public Support BusVoltageUpdate
        {
            get
            {
                foreach (string m in BusVoltageUpdateSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-16 BrakeOutput
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD

        //Behavioral change:
        //With the brake internally software controlled we need to physically see if the 
        //hardware version is there and NOT assume its based on just the product model
        private string[] _BrakeSupportString = { "SV2048UD",
                                                "SV2048ED", 
                                                "SV2048MD",
                                                "ST1048UD",
                                                "ST1048ED",
                                                "ST1048MD" };

        /// <summary>
        /// Backs BrakeOutput; the XML element uses this property's name, not the name of the
        /// backing field.
        /// </summary>
        public string[] BrakeOutputSupportString
        {
            get { return this._BrakeSupportString; }
            set { this._BrakeSupportString = value; }
        }

        /// <summary>
        /// Combines the model list with a live hardware check. While the current link is connected,
        /// a listed model counts only if HWStatus carries HWSTAT_REVISED_BRAKE_CIRCUIT; with no
        /// connection the model list alone decides.
        /// </summary>
        public Support BrakeOutput
        {
            get
            {
                // Exceptions from the link manager, the link or the drive are swallowed and end in
                // NotSupported.
                try
                {
                    foreach (string m in BrakeOutputSupportString)
                    {
                        // The connection and hardware checks below run only for an entry that
                        // contains the model.
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            // The connection state chooses between the hardware check and the
                            // model-only answer. If CurrentLink() yields no link, the resulting
                            // exception is caught and gives NotSupported.
                            if (ACSLinkManager.Instance.CurrentLink().IsConnected())
                            {
                                // A connected drive whose status lacks the revised-brake-circuit
                                // flag does not qualify, even though its model is listed.
                                if (DriveActuatorMotorAssembly.Instance.Drive.HWStatus.HasFlag(ACSCommAPI.HWSTATType.HWSTAT_REVISED_BRAKE_CIRCUIT))
                                {
                                    return Support.Supported;
                                }
                                else
                                {
                                    // Moves on to the next entry; only another entry that also
                                    // contains the same model could still return Supported,
                                    // otherwise the loop ends in NotSupported.
                                    continue;
                                }
                            }
                            else
                            {
                                // Offline, the model list is the only evidence, so a listed model
                                // is reported Supported.
                                return Support.Supported;
                            }
                        }
                    }
                }
                catch
                {
                    
                }
                // Reached for an unlisted model, a connected drive without the flag, or a
                // swallowed exception.
                return Support.NotSupported;
            }
        }

        //DR-1 _manufacturingMode
        //Supported -  SV2048UD
        //          -  SV2048ED
        //          -  SV2048MD
        //          -  ST1048UD
        //          -  ST1048ED
        //          -  ST1048MD
        //          -  ACSI-BASE
        //          -  ACSI-EIP
        //          -  ACSI-MBTCP
        //Unsupported - 
        //          -  ST0324ED
        //          -  ST0324MD
        //          -  ST0324SD
        private string[] _manufacturingModeSupportString = { "SV2048UD", 
                                                             "SV2048ED", 
                                                             "SV2048MD",
                                                             "ST1048UD",
                                                             "ST1048ED",
                                                             "ST1048MD",
                                                             "ACSI-BASE",
                                                             "ACSI-EIP",
                                                             "ACSI-MBTCP"};

        /// <summary>
        /// Backs ManufacturingMode; this is the first list here with ACSI entries, so those model
        /// names match as well.
        /// </summary>
        public string[] ManufacturingModeSupportString
        {
            get { return this._manufacturingModeSupportString; }
            set { this._manufacturingModeSupportString = value; }
        }

        /// <summary>
        /// Example: model "ACSI-EIP" lowercases to "acsi-eip" and is found in the eighth entry, so
        /// Supported; "ST0324SD" gets NotSupported.
        /// </summary>
        public Support ManufacturingMode
        {
            get
            {
                foreach (string m in ManufacturingModeSupportString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ForceResetOnEncoderGateConfigUpdate
        //Supported   -    SV2048UD
        //            -    SV2048ED
        //            -    SV2048MD
        //            -    ACSI-BASE
        //            -    ACSI-EIP
        //            -    ACSI-MBTCP
        //Unsupported -    ST0324UD
        //            -    ST0324ED
        //            -    ST0324MD
        //            -    ST0324SD
        //            -    ST1048UD
        //            -    ST1048ED
        //            -    ST1048MD
        //            -    ACSI-ECAT
        //            -    ACSI-PNET
        private string[] _forceResetEncoderGateConfigurationSupportString = { "SV2048UD", 
                                                                              "SV2048ED", 
                                                                              "SV2048MD",
                                                                              "ACSI-BASE",
                                                                              "ACSI-EIP",
                                                                              "ACSI-MBTCP"};

        /// <summary>
        /// Backs ForceResetOnEncoderGateConfigUpdate; the XML element carries this property's
        /// String-suffixed name.
        /// </summary>
        public string[] ForceResetOnEncoderGateConfigUpdateString
        {
            get { return this._forceResetEncoderGateConfigurationSupportString; }
            set { this._forceResetEncoderGateConfigurationSupportString = value; }
        }

        /// <summary>
        /// Supported means the model is one of the listed servo or ACSI variants. ST0324, ST1048,
        /// ACSI-ECAT and ACSI-PNET models return NotSupported.
        /// </summary>
        public Support ForceResetOnEncoderGateConfigUpdate
        {
            get
            {
                foreach (string m in ForceResetOnEncoderGateConfigUpdateString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ForceResetOnEncoderResolutionUpdate
        //Supported   -    SV2048UD
        //            -    SV2048ED
        //            -    SV2048MD
        //            -    ACSI-BASE
        //            -    ACSI-EIP
        //            -    ACSI-MBTCP
        //Unsupported -    ST0324UD
        //            -    ST0324ED
        //            -    ST0324MD
        //            -    ST0324SD
        //            -    ST1048UD
        //            -    ST1048ED
        //            -    ST1048MD
        //            -    ACSI-ECAT
        //            -    ACSI-PNET
        private string[] _forceResetOnEncoderResolutionUpdateString = { "SV2048UD", 
                                                                        "SV2048ED", 
                                                                        "SV2048MD",
                                                                        "ACSI-BASE",
                                                                        "ACSI-EIP",
                                                                        "ACSI-MBTCP"};

        /// <summary>
        /// Backs ForceResetOnEncoderResolutionUpdate; it has the same defaults as the
        /// gate-configuration list but is a separate array.
        /// </summary>
        public string[] ForceResetOnEncoderResolutionUpdateString
        {
            get { return this._forceResetOnEncoderResolutionUpdateString; }
            set { this._forceResetOnEncoderResolutionUpdateString = value; }
        }

        /// <summary>
        /// Example: "ACSI-MBTCP" matches the sixth entry and returns Supported, while "ACSI-PNET"
        /// matches none.
        /// </summary>
        public Support ForceResetOnEncoderResolutionUpdate
        {
            get
            {
                foreach (string m in ForceResetOnEncoderResolutionUpdateString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ForceResetOnMotorPolePairsUpdate
        //Supported   -    SV2048UD
        //            -    SV2048ED
        //            -    SV2048MD
        //            -    ACSI-BASE
        //            -    ACSI-EIP
        //            -    ACSI-MBTCP
        //Unsupported -    ST0324UD
        //            -    ST0324ED
        //            -    ST0324MD
        //            -    ST0324SD
        //            -    ST1048UD
        //            -    ST1048ED
        //            -    ST1048MD
        //            -    ACSI-ECAT
        //            -    ACSI-PNET
        private string[] _forceResetOnMotorPolePairsUpdateString = { "SV2048UD", 
                                                                     "SV2048ED", 
                                                                     "SV2048MD",
                                                                     "ACSI-BASE",
                                                                     "ACSI-EIP",
                                                                     "ACSI-MBTCP"};

        /// <summary>
        /// Backs ForceResetOnMotorPolePairsUpdate; servo and three ACSI models by default.
        /// </summary>
        public string[] ForceResetOnMotorPolePairsUpdateString
        {
            get { return this._forceResetOnMotorPolePairsUpdateString; }
            set { this._forceResetOnMotorPolePairsUpdateString = value; }
        }

        /// <summary>
        /// Substring lookup with no exception handling; the first entry that contains the model
        /// decides.
        /// </summary>
        public Support ForceResetOnMotorPolePairsUpdate
        {
            get
            {
                foreach (string m in ForceResetOnMotorPolePairsUpdateString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 ForceResetOnEncoderOffsetUpdate
        //Supported   -    SV2048UD
        //            -    SV2048ED
        //            -    SV2048MD
        //            -    ACSI-BASE
        //            -    ACSI-EIP
        //            -    ACSI-MBTCP
        //Unsupported -    ST0324UD
        //            -    ST0324ED
        //            -    ST0324MD
        //            -    ST0324SD
        //            -    ST1048UD
        //            -    ST1048ED
        //            -    ST1048MD
        private string[] _forceResetOnEncoderOffsetUpdate = { "SV2048UD",
                                                              "SV2048ED",
                                                              "SV2048MD",
                                                              "ACSI-BASE",
                                                               "ACSI-EIP",
                                                               "ACSI-MBTCP"};

        /// <summary>
        /// Backs ForceResetOnEncoderOffsetUpdate; the property adds a String ending that the
        /// backing field lacks, and the XML element uses the property name.
        /// </summary>
        public string[] ForceResetOnEncoderOffsetUpdateString
        {
            get { return this._forceResetOnEncoderOffsetUpdate; }
            set { this._forceResetOnEncoderOffsetUpdate = value; }
        }

        /// <summary>
        /// Example: "SV2048UD" matches the first entry and returns Supported, while "ST1048UD"
        /// matches none and returns NotSupported.
        /// </summary>
        public Support ForceResetOnEncoderOffsetUpdate
        {
            get
            {
                foreach (string m in ForceResetOnEncoderOffsetUpdateString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 EthernetSpeedDuplexConfig
        //Supported   -    SV2048UD
        //            -    SV2048ED
        //            -    SV2048MD
        //            -    ST1048UD
        //            -    ST1048ED
        //            -    ST1048MD
        //Unsupported -    ST0324UD
        //            -    ST0324ED
        //            -    ST0324MD
        //            -    ST0324SD
        private string[] _ethernetSpeedDuplexConfigString = { "SV2048UD", 
                                                              "SV2048ED", 
                                                              "SV2048MD", 
                                                              "ST1048UD",
                                                              "ST1048ED",
                                                              "ST1048MD"};

        /// <summary>
        /// Backs EthernetSpeedDuplexConfig; servo and ST1048 variants by default.
        /// </summary>
        public string[] EthernetSpeedDuplexConfigString
        {
            get { return this._ethernetSpeedDuplexConfigString; }
            set { this._ethernetSpeedDuplexConfigString = value; }
        }

        /// <summary>
        /// Servo and ST1048 variants match; ST0324 models return NotSupported.
        /// </summary>
        public Support EthernetSpeedDuplexConfig
        {
            get
            {
                foreach (string m in EthernetSpeedDuplexConfigString)
                {
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        return Support.Supported;
                    }
                }
                return Support.NotSupported;
            }
        }

        //DR-1 I2TSafetyFaultConfig
        //Supported   -    SV2048UD:1.9
        //            -    SV2048ED:1.9
        //            -    SV2048MD:1.9
        private string[] _i2TSafetyFaultConfigString = { "SV2048UD:1.9",
                                                         "SV2048ED:1.9",
                                                         "SV2048MD:1.9"};

        /// <summary>
        /// Backs I2TSafetyFaultConfig; each default entry carries a ":1.9" minimum firmware version
        /// that the getter compares against Drive.Version.
        /// </summary>
        public string[] I2TSafetyFaultConfigString
        {
            get { return this._i2TSafetyFaultConfigString; }
            set { this._i2TSafetyFaultConfigString = value; }
        }

        //check if I2T Safety Fault should be configured
        public Support I2TSafetyFaultConfig
        {
            // Follows the same steps as checkSupport, written inline: find the first entry that
            // contains the model, then compare firmware versions if that entry has one.
            get
            {
                foreach (string m in I2TSafetyFaultConfigString)
                {
                    // The first entry that contains the lowercased model decides the result; later
                    // entries are not examined.
                    if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                    {
                        // An entry without a colon qualifies on the model alone and skips to the
                        // final Supported.
                        if (m.ToLower().Contains(":"))
                        {
                            // Example: "sv2048ud:1.9" splits into "sv2048ud" and "1.9".
                            string[] strSplit = m.ToLower().Split(':');
                            // A suffix without a dot is not treated as a version, and the entry
                            // qualifies on the model alone.
                            if (strSplit.Length > 1 && strSplit[1].Contains('.'))
                            {
                                // "1.9" gives major "1" and minor "9"; any parts after the second
                                // are ignored.
                                string[] supportVersionSplit = strSplit[1].Split('.');
                                // Drive.Version is split the same way; for example, "1.21" gives
                                // "1" and "21".
                                string[] driveVersionSplit = DriveActuatorMotorAssembly.Instance.Drive.Version.Split('.');

                                // If either version has fewer than two parts, no comparison is
                                // made and the entry counts as supported.
                                if (supportVersionSplit.Length > 1 && (driveVersionSplit.Length > 1))
                                {
                                    // TryParse sets its out argument even when parsing fails, so
                                    // these starting values never reach the comparison.
                                    Int32 supportMajor = Int32.MaxValue;
                                    Int32 driveMajor = Int32.MinValue;
                                    Int32 supportMinor = Int32.MaxValue;
                                    Int32 driveMinor = Int32.MinValue;

                                    // All four parts must parse as integers, so numbers are
                                    // compared rather than text; if any part fails, control falls
                                    // through to Supported.
                                    if (Int32.TryParse(supportVersionSplit[0], out supportMajor) &&
                                        Int32.TryParse(driveVersionSplit[0], out driveMajor) &&
                                        Int32.TryParse(supportVersionSplit[1], out supportMinor) &&
                                        Int32.TryParse(driveVersionSplit[1], out driveMinor))
                                    {
                                        // Passes when the drive version is at or above the
                                        // minimum. "1.21" against "1.9" gives 1 == 1 and 21 >= 9,
                                        // so Supported; "2.0" passes on the major number alone;
                                        // "1.8" fails because 8 < 9.
                                        if ((driveMajor > supportMajor) ||
                                            ((driveMajor == supportMajor) && (driveMinor >= supportMinor)))
                                        {
                                            return Support.Supported;
                                        }
                                        else
                                        {
                                            // The model is listed, but the firmware is older than
                                            // the entry's minimum.
                                            return Support.NotSupported;
                                        }
                                    }
                                }
                            }
                        }

                        // The model matched, and there is no usable version to compare.
                        return Support.Supported;
                    }
                }
                // No entry contained the model.
                return Support.NotSupported;
            }
        }

        //DR-1 I2TSafetyFaultAllowDisable
        //Supported   -    none
        private string[] _i2TSafetyFaultAllowDisableString = { };

        /// <summary>
        /// Backs I2TSafetyFaultAllowDisable; it is empty by default, so the getter returns
        /// NotSupported until entries arrive through the setter or XML.
        /// </summary>
        public string[] I2TSafetyFaultAllowDisableString
        {
            get { return this._i2TSafetyFaultAllowDisableString; }
            set { this._i2TSafetyFaultAllowDisableString = value; }
        }

        //check if I2T Safety Fault Bit should be enable in _cfg
        public Support I2TSafetyFaultAllowDisable
        {
            // Needs both a supported I2TSafetyFaultConfig and the model's presence in
            // I2TSafetyFaultAllowDisableString; a versioned entry is checked with
            // checkVersionInString.
            get
            {
                // Evaluates I2TSafetyFaultConfig first, which repeats its model and version check;
                // if that fails, this list is not consulted.
                if (I2TSafetyFaultConfig == Support.NotSupported)
                {
                    return Support.NotSupported;
                }
                else
                {
                    // With the default empty list this loop does nothing, and control reaches the
                    // NotSupported below.
                    foreach (string m in I2TSafetyFaultAllowDisableString)
                    {
                        if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()))
                        {
                            // A colon marks a firmware suffix; an entry "sv2048ud:1.12" would
                            // require drive firmware 1.12 or later.
                            if (m.ToLower().Contains(":"))
                            {
                                // checkVersionInString compares only the version part, because the
                                // model match has already been made.
                                return checkVersionInString(m.ToLower());
                            }
                            // A listed model without a version suffix qualifies directly.
                            return Support.Supported;
                        }
                    }
                    return Support.NotSupported;
                }
            }
        }

        //DR-1, RotaryModeConfig
        //Supported   -    SV2048UD:1.10
        //            -    SV2048ED:1.10
        //            -    SV2048MD:1.10
        private string[] _rotaryModeConfigString = { "SV2048UD:1.10",
                                                     "SV2048ED:1.10",
                                                     "SV2048MD:1.10"};

        /// <summary>
        /// Backs RotaryModeConfig; its entries require firmware 1.10, and checkSupport compares the
        /// numbers, so 1.9 counts as older than 1.10.
        /// </summary>
        public string[] RotaryModeConfigString
        {
            get { return this._rotaryModeConfigString; }
            set { this._rotaryModeConfigString = value; }
        }

        /// <summary>
        /// Delegates to checkSupport: a listed servo model with Drive.Version 1.10 or later returns
        /// Supported, while 1.9 returns NotSupported because 9 &lt; 10.
        /// </summary>
        public Support RotaryModeConfig
        {
            get
            {
                return checkSupport(RotaryModeConfigString);
            }
        }

        //DR-1, RotaryMoveSupport
        //Supported   -    SV2048UD:1.10
        //            -    SV2048ED:1.10
        //            -    SV2048MD:1.10
        private string[] _rotaryMoveSupportString = { "SV2048UD:1.10",
                                                      "SV2048ED:1.10",
                                                      "SV2048MD:1.10"};

        /// <summary>
        /// Backs RotaryMoveSupport; it is version-suffixed like RotaryModeConfigString but a
        /// separate list.
        /// </summary>
        public string[] RotaryMoveSupportString
        {
            get { return this._rotaryMoveSupportString; }
            set { this._rotaryMoveSupportString = value; }
        }

        /// <summary>
        /// The configured actuator must count as rotary under checkIsRotary before the model and
        /// firmware list is consulted.
        /// </summary>
        public Support RotaryMoveSupport
        {
            get
            {
                // checkIsRotary also returns true for actuator types it does not recognize, so
                // those types reach the list check.
                if (checkIsRotary())
                {
                    return checkSupport(RotaryMoveSupportString);
                }
                else
                {
                    // Reached for a non-rotary Other or Fenlenex actuator, or when there is no
                    // DriveActuatorMotorAssembly instance.
                    return Support.NotSupported;
                }
            }
        }

        //DR-1, StopMoveSupport
        //Supported   -    ACSI-BASE
        //            -    ACSI-EIP
        //            -    ACSI-MBTCP
        private string[] _stopMoveSupportString = { "ACSI-BASE", 
                                                    "ACSI-EIP",
                                                    "ACSI-MBTCP"};

        /// <summary>
        /// Backs StopMoveSupport; ACSI models only, without version suffixes.
        /// </summary>
        public string[] StopMoveSupportString
        {
            get { return this._stopMoveSupportString; }
            set { this._stopMoveSupportString = value; }
        }

        /// <summary>
        /// checkSupport with plain entries: any model contained in an entry returns Supported
        /// whatever its firmware, while SV2048 and stepper models return NotSupported.
        /// </summary>
        public Support StopMoveSupport
        {
            get
            {
                return checkSupport(StopMoveSupportString);
            }
        }

        //DR-1, HomeToIndexPulseSupport
        //Supported   -    SV2048UD:1.10
        //            -    SV2048ED:1.10
        //            -    SV2048MD:1.10
        private string[] _homeToIndexPulseSupportString = {"SV2048UD:1.10",
                                                           "SV2048ED:1.10",
                                                           "SV2048MD:1.10"};

        /// <summary>
        /// Backs HomeToIndexPulseSupport; the servo variants need firmware 1.10 or later.
        /// </summary>
        public string[] HomeToIndexPulseSupportString
        {
            get { return this._homeToIndexPulseSupportString; }
            set { this._homeToIndexPulseSupportString = value; }
        }

        /// <summary>
        /// The rotary gate comes first, then the model and firmware check; a non-rotary actuator
        /// returns NotSupported whatever the drive.
        /// </summary>
        public Support HomeToIndexPulseSupport
        {
            get
            {
                if (checkIsRotary())
                {
                    return checkSupport(HomeToIndexPulseSupportString);
                }
                else
                {
                    return Support.NotSupported;
                }
            }
        }

        //DR-1, AdvanceTuningProfilesSupport
        //Supported   -    SV2048UD:1.11
        //            -    SV2048ED:1.11
        //            -    SV2048MD:1.11
        private string[] _advancedTuningProfilesSupportString = {"SV2048UD:1.11",
                                                                 "SV2048ED:1.11",
                                                                 "SV2048MD:1.11"};

        /// <summary>
        /// Backs AdvancedTuningProfilesSupport; servo variants at firmware 1.11 or later.
        /// </summary>
        public string[] AdvancedTuningProfilesSupportString
        {
            get { return this._advancedTuningProfilesSupportString; }
            set { this._advancedTuningProfilesSupportString = value; }
        }

        /// <summary>
        /// Example: Drive.Version "1.11" passes (11 &gt;= 11), "1.10" fails, and "2.3" passes on
        /// the major number.
        /// </summary>
        public Support AdvancedTuningProfilesSupport
        {
            get
            {
                return checkSupport(AdvancedTuningProfilesSupportString);
            }
        }

        //DR-1, VelocityTuningMoveSupport
        //Supported   -    SV2048UD:1.11
        //            -    SV2048ED:1.11
        //            -    SV2048MD:1.11
        private string[] _velocityTuningMoveSupportString = { "SV2048UD:1.11",
                                                              "SV2048ED:1.11",
                                                              "SV2048MD:1.11"};

        /// <summary>
        /// Backs VelocityTuningMoveSupport; servo variants with a 1.11 firmware minimum.
        /// </summary>
        public string[] VelocityTuningMoveSupportString
        {
            get { return this._velocityTuningMoveSupportString; }
            set { this._velocityTuningMoveSupportString = value; }
        }

        /// <summary>
        /// Uses the same rotary gate as RotaryMoveSupport, then requires firmware 1.11 on a listed
        /// servo variant.
        /// </summary>
        public Support VelocityTuningMoveSupport
        {
            get
            {
                if (checkIsRotary())
                {
                    return checkSupport(VelocityTuningMoveSupportString);
                }
                else
                {
                    return Support.NotSupported;
                }
            }
        }

        //DR-1, VelocityErrorSupport
        //Supported   -    SV2048UD:1.11
        //            -    SV2048ED:1.11
        //            -    SV2048MD:1.11
        private string[] _velocityErrorSupportString = { "SV2048UD:1.11",
                                                         "SV2048ED:1.11",
                                                         "SV2048MD:1.11"};

        /// <summary>
        /// Backs VelocityErrorSupport; servo variants with a 1.11 firmware minimum.
        /// </summary>
        public string[] VelocityErrorSupportString
        {
            get { return this._velocityErrorSupportString; }
            set { this._velocityErrorSupportString = value; }
        }

        /// <summary>
        /// Not gated by actuator type, unlike VelocityTuningMoveSupport; only the model and
        /// firmware decide.
        /// </summary>
        public Support VelocityErrorSupport
        {
            get
            {
                return checkSupport(VelocityErrorSupportString);
            }
        }

        //DR-1, ActualVelocityErrorParameterSupport
        //Supported   -    SV2048UD:1.13
        //            -    SV2048ED:1.13
        //            -    SV2048MD:1.13
        //            -    ACSI-BASE
        //            -    ACSI-EIP
        //            -    ACSI-MBTCP
        private string[] _actualVelocityErrorSupportString = { "SV2048UD:1.13",
                                                               "SV2048ED:1.13",
                                                               "SV2048MD:1.13",
                                                               "ACSI-BASE",
                                                               "ACSI-EIP",
                                                               "ACSI-MBTCP"};

        /// <summary>
        /// Backs ActualVelocityErrorParameterSupport; it mixes versioned servo entries with
        /// unversioned ACSI entries.
        /// </summary>
        public string[] ActualVelocityErrorSupportString
        {
            get { return this._actualVelocityErrorSupportString; }
            set { this._actualVelocityErrorSupportString = value; }
        }

        /// <summary>
        /// ACSI models match an entry without a colon and return Supported at any firmware. Servo
        /// models must be at 1.13 or later, so 1.12 gives NotSupported.
        /// </summary>
        public Support ActualVelocityErrorParameterSupport
        {
            get
            {
                return checkSupport(ActualVelocityErrorSupportString);
            }
        }

        //DR-1, AnalogVelocityModeSupport
        //Supported   -    SV2048UD:1.11
        //            -    SV2048ED:1.11
        //            -    SV2048MD:1.11
        private string[] _analogVelocityModeSupportString = { "SV2048UD:1.11",
                                                              "SV2048ED:1.11",
                                                              "SV2048MD:1.11"};

        /// <summary>
        /// Backs AnalogVelocityModeSupport; servo variants at firmware 1.11 or later.
        /// </summary>
        public string[] AnalogVelocityModeSupportString
        {
            get { return this._analogVelocityModeSupportString; }
            set { this._analogVelocityModeSupportString = value; }
        }

        /// <summary>
        /// Example: an "SV2048MD" drive at "1.10" gives 10 &lt; 11 and NotSupported, while at
        /// "1.11" it gives Supported.
        /// </summary>
        public Support AnalogVelocityModeSupport
        {
            get
            {
                return checkSupport(AnalogVelocityModeSupportString);
            }
        }

        //DR-1, NVMEthernetSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _nvmEthernetSupportString = { "ACSI-BASE", 
                                                       "ACSI-EIP",
                                                       "ACSI-MBTCP"};

        /// <summary>
        /// Backs NVMEthernetSupport; three ACSI models by default.
        /// </summary>
        public string[] NVMEthernetSupportString
        {
            get { return this._nvmEthernetSupportString; }
            set { this._nvmEthernetSupportString = value; }
        }

        /// <summary>
        /// Unversioned ACSI entries, so a listed model is enough; ACSI-ECAT and ACSI-PNET return
        /// NotSupported.
        /// </summary>
        public Support NVMEthernetSupport
        {
            get
            {
                return checkSupport(NVMEthernetSupportString);
            }
        }

        //DR-1, HostnameEthernetSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _hostnameEthernetSupportString = { "ACSI-BASE", 
                                                            "ACSI-EIP",
                                                            "ACSI-MBTCP"};

        /// <summary>
        /// Backs HostnameEthernetSupport; three ACSI models by default.
        /// </summary>
        public string[] HostnameEthernetSupportString
        {
            get { return this._hostnameEthernetSupportString; }
            set { this._hostnameEthernetSupportString = value; }
        }

        /// <summary>
        /// A model contained in one of the ACSI entries returns Supported at any firmware version.
        /// </summary>
        public Support HostnameEthernetSupport
        {
            get
            {
                return checkSupport(HostnameEthernetSupportString);
            }
        }

        //DR-1, Dns1EthernetSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _dns1EthernetSupportString = { "ACSI-BASE", 
                                                        "ACSI-EIP",
                                                        "ACSI-MBTCP"};

        /// <summary>
        /// Backs Dns1EthernetSupport; it has the same defaults as the hostname list but is kept
        /// separately.
        /// </summary>
        public string[] Dns1EthernetSupportString
        {
            get { return this._dns1EthernetSupportString; }
            set { this._dns1EthernetSupportString = value; }
        }

        /// <summary>
        /// Supported only for ACSI-BASE, ACSI-EIP or ACSI-MBTCP models; drives of the other
        /// families return NotSupported.
        /// </summary>
        public Support Dns1EthernetSupport
        {
            get
            {
                return checkSupport(Dns1EthernetSupportString);
            }
        }

        //DR-1, Dns2EthernetSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _dns2EthernetSupportString = { "ACSI-BASE", 
                                                        "ACSI-EIP",
                                                        "ACSI-MBTCP"};

        /// <summary>
        /// Backs Dns2EthernetSupport; it can be changed independently of the first DNS list.
        /// </summary>
        public string[] Dns2EthernetSupportString
        {
            get { return this._dns2EthernetSupportString; }
            set { this._dns2EthernetSupportString = value; }
        }

        /// <summary>
        /// Same unversioned ACSI lookup as Dns1EthernetSupport, over its own list.
        /// </summary>
        public Support Dns2EthernetSupport
        {
            get
            {
                return checkSupport(Dns2EthernetSupportString);
            }
        }

        //DR-1, EthernetStatusSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _ethernetStatusSupportString = { "ACSI-BASE", 
                                                          "ACSI-EIP",
                                                          "ACSI-MBTCP"};

        /// <summary>
        /// Backs EthernetStatusSupport; three ACSI models by default.
        /// </summary>
        public string[] EthernetStatusSupportString
        {
            get { return this._ethernetStatusSupportString; }
            set { this._ethernetStatusSupportString = value; }
        }

        /// <summary>
        /// Example: "ACSI-BASE" matches the first entry and returns Supported, while "SV2048ED"
        /// returns NotSupported.
        /// </summary>
        public Support EthernetStatusSupport
        {
            get
            {
                return checkSupport(EthernetStatusSupportString);
            }
        }

        //DR-1, CommandRegSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _commandRegSupportString = { "ACSI-BASE", 
                                                      "ACSI-EIP",
                                                      "ACSI-MBTCP"};

        /// <summary>
        /// Backs CommandRegSupport; three ACSI models by default.
        /// </summary>
        public string[] CommandRegSupportString
        {
            get { return this._commandRegSupportString; }
            set { this._commandRegSupportString = value; }
        }

        /// <summary>
        /// Unversioned lookup through checkSupport; a null Drive gives NotSupported.
        /// </summary>
        public Support CommandRegSupport
        {
            get
            {
                return checkSupport(CommandRegSupportString);
            }
        }

        //updated identify rotary, still does not handle if its not configured yet
        //there might be use cases where we need to know the product is not configured
        private bool checkIsRotary()
        {
            // Decides whether the configured actuator is rotary, as a gate for RotaryMoveSupport,
            // HomeToIndexPulseSupport and VelocityTuningMoveSupport; a null
            // DriveActuatorMotorAssembly.Instance gives false.
            if (DriveActuatorMotorAssembly.Instance != null)
            {
                // ConfiguredActuatorType chooses which actuator object's IsRotary flag is read.
                switch (DriveActuatorMotorAssembly.Instance.ConfiguredActuatorType)
                {
                    // Both Other enum values read OtherActuator.IsRotary.
                    case DriveActuatorMotorAssembly.ActuatorType.Other:
                    case DriveActuatorMotorAssembly.ActuatorType.OtherActuator:
                        // Only an explicit true counts; otherwise break leaves the switch and the
                        // method ends in false.
                        if(DriveActuatorMotorAssembly.Instance.OtherActuator.IsRotary.Value == true)
                        {
                            return true;
                        }
                        break;
                    // Both Fenlenex enum values read FenlenexActuator.IsRotary.
                    case DriveActuatorMotorAssembly.ActuatorType.Fenlenex:
                    case DriveActuatorMotorAssembly.ActuatorType.FenlenexActuator:
                        if(DriveActuatorMotorAssembly.Instance.FenlenexActuator.IsRotary.Value == true)
                        {
                            return true;
                        }
                        break;
                    // Any other actuator type is treated as rotary, so the rotary-gated getters go
                    // on to their list check.
                    default:
                        return true;
                }
            }

            // Reached for a non-rotary Other or Fenlenex actuator, or when no assembly instance
            // exists.
            return false;
        }
        //DR-1, DigitalOutputFourSupport
        //Supported -    ST0324ED
        //          -    ST0324MD
        //          -    ST0324SD
        //          -    SV2048UD
        //          -    SV2048ED
        //          -    SV2048MD
        //          -    ST1048UD
        //          -    ST1048MD
        //          -    ST1048ED
        private string[] _digitalOutputFourSupportString = { "ST0324ED", 
                                                             "ST0324MD", 
                                                             "ST0324SD", 
                                                             "SV2048UD", 
                                                             "SV2048ED", 
                                                             "SV2048MD", 
                                                             "ST1048UD",
                                                             "ST1048MD",
                                                             "ST1048ED"};

        /// <summary>
        /// Backs DigitalOutputFourSupport; the defaults are the nine models of the SV2048, ST0324
        /// and ST1048 families and no ACSI model.
        /// </summary>
        public string[] DigitalOutputFourSupportString
        {
            get { return this._digitalOutputFourSupportString; }
            set { this._digitalOutputFourSupportString = value; }
        }

        /// <summary>
        /// Plain entries through checkSupport: any listed model qualifies with no firmware
        /// condition, and ACSI models return NotSupported.
        /// </summary>
        public Support DigitalOutputFourSupport
        {
            get
            {
                return checkSupport(DigitalOutputFourSupportString);
            }
        }

        //DR-1, DigitalOutputTwoSupport
        //Supported -    ST0324ED
        //          -    ST0324MD
        //          -    ST0324SD
        //          -    SV2048UD
        //          -    SV2048ED
        //          -    SV2048MD
        //          -    ST1048UD
        //          -    ST1048MD
        //          -    ST1048ED
        //          -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _digitalOutputTwoSupportString = { "ST0324ED", 
                                                            "ST0324MD", 
                                                            "ST0324SD", 
                                                            "SV2048UD", 
                                                            "SV2048ED", 
                                                            "SV2048MD", 
                                                            "ST1048UD",
                                                            "ST1048MD",
                                                            "ST1048ED",
                                                            "ACSI-BASE",
                                                            "ACSI-EIP",
                                                            "ACSI-MBTCP"};

        /// <summary>
        /// Backs DigitalOutputTwoSupport; unlike the four-output list, its defaults include ACSI
        /// models.
        /// </summary>
        public string[] DigitalOutputTwoSupportString
        {
            get { return this._digitalOutputTwoSupportString; }
            set { this._digitalOutputTwoSupportString = value; }
        }

        /// <summary>
        /// Example: "ACSI-MBTCP" matches the last entry and returns Supported, while "ACSI-ECAT"
        /// matches none.
        /// </summary>
        public Support DigitalOutputTwoSupport
        {
            get
            {
                return checkSupport(DigitalOutputTwoSupportString);
            }
        }

        //DR-1, DigitalInputEightSupport
        //Supported -    ST0324ED
        //          -    ST0324MD
        //          -    ST0324SD
        //          -    SV2048UD
        //          -    SV2048ED
        //          -    SV2048MD
        //          -    ST1048UD
        //          -    ST1048MD
        //          -    ST1048ED
        private string[] _digitalInputEightSupportString = { "ST0324ED", 
                                                             "ST0324MD", 
                                                             "ST0324SD", 
                                                             "SV2048UD", 
                                                             "SV2048ED", 
                                                             "SV2048MD", 
                                                             "ST1048UD",
                                                             "ST1048MD",
                                                             "ST1048ED"};

        /// <summary>
        /// Backs DigitalInputEightSupport; ACSI models are not in the defaults.
        /// </summary>
        public string[] DigitalInputEightSupportString
        {
            get { return this._digitalInputEightSupportString; }
            set { this._digitalInputEightSupportString = value; }
        }

        /// <summary>
        /// Any listed drive model qualifies at any firmware; ACSI models get NotSupported.
        /// </summary>
        public Support DigitalInputEightSupport
        {
            get
            {
                return checkSupport(DigitalInputEightSupportString);
            }
        }

        //DR-1, DigitalInputFourSupport
        //Supported -    ST0324ED
        //          -    ST0324MD
        //          -    ST0324SD
        //          -    SV2048UD
        //          -    SV2048ED
        //          -    SV2048MD
        //          -    ST1048UD
        //          -    ST1048MD
        //          -    ST1048ED
        //          -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _digitalInputFourSupportString = { "ST0324ED", 
                                                            "ST0324MD", 
                                                            "ST0324SD", 
                                                            "SV2048UD", 
                                                            "SV2048ED", 
                                                            "SV2048MD", 
                                                            "ST1048UD",
                                                            "ST1048MD",
                                                            "ST1048ED",
                                                            "ACSI-BASE",
                                                            "ACSI-EIP",
                                                            "ACSI-MBTCP"};

        /// <summary>
        /// Backs DigitalInputFourSupport; the defaults are the nine drive models plus three ACSI
        /// models.
        /// </summary>
        public string[] DigitalInputFourSupportString
        {
            get { return this._digitalInputFourSupportString; }
            set { this._digitalInputFourSupportString = value; }
        }

        /// <summary>
        /// Example: "ACSI-BASE" matches its entry and returns Supported, as does "ST0324SD".
        /// </summary>
        public Support DigitalInputFourSupport
        {
            get
            {
                return checkSupport(DigitalInputFourSupportString);
            }
        }

        //DR-1, DigitalInputAnyMapSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _digitalInputAnyMapSupportString = { "ACSI-BASE",
                                                              "ACSI-EIP",
                                                              "ACSI-MBTCP"};

        /// <summary>
        /// Backs DigitalInputAnyMapSupport; ACSI models only.
        /// </summary>
        public string[] DigitalInputAnyMapSupportString
        {
            get { return this._digitalInputAnyMapSupportString; }
            set { this._digitalInputAnyMapSupportString = value; }
        }

        /// <summary>
        /// Unversioned lookup: an ACSI-BASE, ACSI-EIP or ACSI-MBTCP model qualifies, and every
        /// other model returns NotSupported.
        /// </summary>
        public Support DigitalInputAnyMapSupport
        {
            get
            {
                return checkSupport(DigitalInputAnyMapSupportString);
            }
        }

        //DR-1, DigitalOutputBrakeSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _digitalOutputBrakeSupportString = { "ACSI-BASE",
                                                              "ACSI-EIP",
                                                              "ACSI-MBTCP"};

        /// <summary>
        /// Backs DigitalOutputBrakeSupport; ACSI models only, separate from the BrakeOutput list.
        /// </summary>
        public string[] DigitalOutputBrakeSupportString
        {
            get { return this._digitalOutputBrakeSupportString; }
            set { this._digitalOutputBrakeSupportString = value; }
        }

        /// <summary>
        /// Uses no hardware-status check, unlike BrakeOutput; the list alone decides.
        /// </summary>
        public Support DigitalOutputBrakeSupport
        {
            get
            {
                return checkSupport(DigitalOutputBrakeSupportString);
            }
        }

        //DR-1, DigitalOutputAnyMapSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _digitalOutputAnyMapSupportString = { "ACSI-BASE",
                                                              "ACSI-EIP",
                                                              "ACSI-MBTCP"};

        /// <summary>
        /// Backs DigitalOutputAnyMapSupport; ACSI models only.
        /// </summary>
        public string[] DigitalOutputAnyMapSupportString
        {
            get { return this._digitalOutputAnyMapSupportString; }
            set { this._digitalOutputAnyMapSupportString = value; }
        }

        /// <summary>
        /// A model contained in an entry returns Supported at any firmware.
        /// </summary>
        public Support DigitalOutputAnyMapSupport
        {
            get
            {
                return checkSupport(DigitalOutputAnyMapSupportString);
            }
        }

        //DR-1, IntegratedServoMotorSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _integratedServoMotorSupportString = { "ACSI-BASE", 
                                                                "ACSI-EIP",
                                                                "ACSI-MBTCP"};

        /// <summary>
        /// Backs IntegratedServoMotorSupport; ACSI models only by default.
        /// </summary>
        public string[] IntegratedServoMotorSupportString
        {
            get { return this._integratedServoMotorSupportString; }
            set { this._integratedServoMotorSupportString = value; }
        }

        /// <summary>
        /// SV2048 drives are not in this list, so they return NotSupported here even though
        /// ServoSpecific reports them as Supported.
        /// </summary>
        public Support IntegratedServoMotorSupport
        {
            get
            {
                return checkSupport(IntegratedServoMotorSupportString);
            }
        }

        //DR-1, IndexerSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _indexerSupportString = { "ACSI-BASE", 
                                                   "ACSI-EIP",
                                                   "ACSI-MBTCP"};

        /// <summary>
        /// Backs IndexerSupport; ACSI models only.
        /// </summary>
        public string[] IndexerSupportString
        {
            get { return this._indexerSupportString; }
            set { this._indexerSupportString = value; }
        }

        /// <summary>
        /// Unversioned lookup through checkSupport; the first matching entry returns Supported.
        /// </summary>
        public Support IndexerSupport
        {
            get
            {
                return checkSupport(IndexerSupportString);
            }
        }

        //DR-1, Index8PosSupport
        //Supported -    ST0324ED
        //          -    ST0324MD
        //          -    ST0324SD
        //          -    SV2048UD
        //          -    SV2048ED
        //          -    SV2048MD
        //          -    ST1048UD
        //          -    ST1048MD
        //          -    ST1048ED
        private string[] _index8PosSupportString = { "ST0324ED", 
                                                     "ST0324MD", 
                                                     "ST0324SD", 
                                                     "SV2048UD", 
                                                     "SV2048ED", 
                                                     "SV2048MD", 
                                                     "ST1048UD",
                                                     "ST1048MD",
                                                     "ST1048ED",};

        /// <summary>
        /// Backs Index8PosSupport; the trailing comma in the initializer is legal C# and adds no
        /// entry, leaving nine.
        /// </summary>
        public string[] Index8PosSupportString
        {
            get { return this._index8PosSupportString; }
            set { this._index8PosSupportString = value; }
        }

        /// <summary>
        /// Any of the nine drive models qualifies; ACSI models return NotSupported.
        /// </summary>
        public Support Index8PosSupport
        {
            get
            {
                return checkSupport(Index8PosSupportString);
            }
        }

        //DR-1, Index16PosSupport
        //Supported -    ST0324ED
        //          -    ST0324MD
        //          -    ST0324SD
        //          -    SV2048UD
        //          -    SV2048ED
        //          -    SV2048MD
        //          -    ST1048UD
        //          -    ST1048MD
        //          -    ST1048ED
        private string[] _index16PosSupportString = { "ST0324ED", 
                                                      "ST0324MD", 
                                                      "ST0324SD", 
                                                      "SV2048UD", 
                                                      "SV2048ED", 
                                                      "SV2048MD", 
                                                      "ST1048UD",
                                                      "ST1048MD",
                                                      "ST1048ED"};

        /// <summary>
        /// Backs Index16PosSupport; the same nine drive models as the eight-position list, in a
        /// separate array.
        /// </summary>
        public string[] Index16PosSupportString
        {
            get { return this._index16PosSupportString; }
            set { this._index16PosSupportString = value; }
        }

        /// <summary>
        /// Example: "ST1048ED" matches the last entry and returns Supported.
        /// </summary>
        public Support Index16PosSupport
        {
            get
            {
                return checkSupport(Index16PosSupportString);
            }
        }

        //DR-1, MotorPartNumberCheckSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _motorPartNumberCheckSupportString = { "ACSI-BASE",
                                                                "ACSI-EIP",
                                                                "ACSI-MBTCP"};

        /// <summary>
        /// Backs MotorPartNumberCheckSupport; ACSI models only.
        /// </summary>
        public string[] MotorPartNumberCheckSupportString
        {
            get { return this._motorPartNumberCheckSupportString; }
            set { this._motorPartNumberCheckSupportString = value; }
        }

        /// <summary>
        /// Unversioned ACSI lookup; drive-family models get NotSupported.
        /// </summary>
        public Support MotorPartNumberCheckSupport
        {
            get
            {
                return checkSupport(MotorPartNumberCheckSupportString);
            }
        }

        //DR-1, IndexerOnPowerupSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP
        private string[] _indexerOnPowerupSupportString = { "ACSI-BASE",
                                                            "ACSI-EIP",
                                                            "ACSI-MBTCP"};

        /// <summary>
        /// Backs IndexerOnPowerupSupport; ACSI models only, without a firmware minimum.
        /// </summary>
        public string[] IndexerOnPowerupSupportString
        {
            get { return this._indexerOnPowerupSupportString; }
            set { this._indexerOnPowerupSupportString = value; }
        }

        /// <summary>
        /// A listed model qualifies at any firmware; compare IndexerOnPowerupRequiresHomeSupport,
        /// which adds a version check.
        /// </summary>
        public Support IndexerOnPowerupSupport
        {
            get
            {
                return checkSupport(IndexerOnPowerupSupportString);
            }
        }

        //DR-1, IndexerOnPowerupRequiresHomeSupport
        //Supported -    ACSI-BASE:1.1
        //          -    ACSI-EIP:1.1
        //          -    ACSI-MBTCP:1.1
        private string[] _indexerOnPowerupRequiresHomeSupportString = { "ACSI-BASE:1.1",
                                                                        "ACSI-EIP:1.1",
                                                                        "ACSI-MBTCP:1.1"};

        /// <summary>
        /// Backs IndexerOnPowerupRequiresHomeSupport; ACSI models at firmware 1.1 or later.
        /// </summary>
        public string[] IndexerOnPowerupRequiresHomeSupportString
        {
            get { return this._indexerOnPowerupRequiresHomeSupportString; }
            set { this._indexerOnPowerupRequiresHomeSupportString = value; }
        }

        /// <summary>
        /// Example: an "ACSI-BASE" drive at "1.0" gives 0 &lt; 1 and NotSupported, while at "1.1"
        /// or "1.12" it gives Supported.
        /// </summary>
        public Support IndexerOnPowerupRequiresHomeSupport
        {
            get
            {
                return checkSupport(IndexerOnPowerupRequiresHomeSupportString);
            }
        }

        //DR-1, ExpandedPneumaticModeSupport
        //Supported -    ACSI-BASE:1.1
        //          -    ACSI-EIP:1.1
        //          -    ACSI-MBTCP:1.1
        private string[] _expandedPneumaticModeString = { "ACSI-BASE:1.1",
                                                          "ACSI-EIP:1.1",
                                                          "ACSI-MBTCP:1.1"};

        /// <summary>
        /// Backs ExpandedPneumaticModeSupport; ACSI models at firmware 1.1 or later.
        /// </summary>
        public string[] ExpandedPneumaticModeString
        {
            get { return this._expandedPneumaticModeString; }
            set { this._expandedPneumaticModeString = value; }
        }

        /// <summary>
        /// A major version above 1 passes regardless of minor, so "2.0" qualifies.
        /// </summary>
        public Support ExpandedPneumaticModeSupport
        {
            get
            {
                return checkSupport(ExpandedPneumaticModeString);
            }
        }

        //DR-1 ButterworthFilterVelocityOutSupport
        //Supported -    ACSI-BASE:1.2
        //          -    ACSI-EIP:1.2
        //          -    ACSI-MBTCP:1.2
        private string[] _butterworthFilterVelocityOutSupportString = { "ACSI-BASE:1.2", 
                                                                        "ACSI-EIP:1.2",
                                                                        "ACSI-MBTCP:1.2"};

        /// <summary>
        /// Backs ButterworthFilterVelocityOutSupport; ACSI models at firmware 1.2 or later.
        /// </summary>
        public string[] ButterworthFilterVelocityOutSupportString
        {
            get { return this._butterworthFilterVelocityOutSupportString; }
            set { this._butterworthFilterVelocityOutSupportString = value; }
        }

        /// <summary>
        /// Example: "ACSI-EIP" at "1.2" is Supported, and at "1.1" it is NotSupported.
        /// </summary>
        public Support ButterworthFilterVelocityOutSupport
        {
            get
            {
                return checkSupport(ButterworthFilterVelocityOutSupportString);
            }
        }

        //DR-1, CheckACSIResSupport
        //Supported -    ACSI-BASE
        //          -    ACSI-EIP
        //          -    ACSI-MBTCP

        private string[] _checkACSIResSupportString = { "ACSI-BASE", 
                                                        "ACSI-EIP",
                                                        "ACSI-MBTCP"};

        /// <summary>
        /// Backs CheckACSIResSupport; unversioned ACSI entries.
        /// </summary>
        public string[] CheckACSIResSupportString
        {
            get { return this._checkACSIResSupportString; }
            set { this._checkACSIResSupportString = value; }
        }

        /// <summary>
        /// Any listed ACSI model qualifies at any firmware.
        /// </summary>
        public Support CheckACSIResSupport
        {
            get
            {
                return checkSupport(CheckACSIResSupportString);
            }
        }

        //DR-1, ACSI4096ResSupport
        //Supported -    ACSI-BASE:1.2
        //          -    ACSI-EIP:1.2
        //          -    ACSI-MBTCP:1.2
        private string[] _aCSI4096ResSupportString = { "ACSI-BASE:1.2", 
                                                       "ACSI-EIP:1.2",
                                                       "ACSI-MBTCP:1.2"};

        /// <summary>
        /// Backs ACSI4096ResSupport; ACSI models at firmware 1.2 or later.
        /// </summary>
        public string[] ACSI4096ResSupportString
        {
            get { return this._aCSI4096ResSupportString; }
            set { this._aCSI4096ResSupportString = value; }
        }

        /// <summary>
        /// Supported for a listed model whose Drive.Version is 1.2 or newer; older firmware gives
        /// NotSupported.
        /// </summary>
        public Support ACSI4096ResSupport
        {
            get
            {
                return checkSupport(ACSI4096ResSupportString);
            }
        }

        //DR-1, LowDragTuningSupport
        //Supported -    ACSI-BASE:1.2
        //          -    ACSI-EIP:1.2
        //          -    ACSI-MBTCP:1.2
        private string[] _lowDragTuningSupportString = { "ACSI-BASE:1.2",
                                                         "ACSI-EIP:1.2",
                                                         "ACSI-MBTCP:1.2"};

        /// <summary>
        /// Backs LowDragTuningSupport; ACSI models at firmware 1.2 or later.
        /// </summary>
        public string[] LowDragTuningSupportString
        {
            get { return this._lowDragTuningSupportString; }
            set { this._lowDragTuningSupportString = value; }
        }

        /// <summary>
        /// Same version rule as ACSI4096ResSupport, over its own list.
        /// </summary>
        public Support LowDragTuningSupport
        {
            get
            {
                return checkSupport(LowDragTuningSupportString);
            }
        }

        //DR-1, ServoDefaultTuning10to1AlgorithmUpdateSupport
        //Not Supported -   In 1.9 DT1 changed back to PT1
        private string[] _servoDefaultTuning10to1AlgorithmUpdateSupportString = { };

        /// <summary>
        /// Backs ServoDefaultTuning10to1AlgorithmUpdateSupport; empty by default.
        /// </summary>
        public string[] ServoDefaultTuning10to1AlgorithmUpdateSupportString
        {
            get { return this._servoDefaultTuning10to1AlgorithmUpdateSupportString; }
            set { this._servoDefaultTuning10to1AlgorithmUpdateSupportString = value; }
        }

        /// <summary>
        /// checkSupport over an empty list loops zero times and returns NotSupported for every
        /// drive until entries are supplied.
        /// </summary>
        public Support ServoDefaultTuning10to1AlgorithmUpdateSupport
        {
            get
            {
                return checkSupport(ServoDefaultTuning10to1AlgorithmUpdateSupportString);
            }
        }

        //DR-1, ForceNVM_EthernetSupport
        //Supported -    ACSI-ECAT
        //          -    ACSI-PNET
        private string[] _forceNVM_EthernetString = { "ACSI-ECAT", 
                                                      "ACSI-PNET"};

        /// <summary>
        /// Backs ForceNVM_EthernetSupport; it names the ACSI-ECAT and ACSI-PNET models, which most
        /// other ACSI lists leave out.
        /// </summary>
        public string[] ForceNVM_EthernetString
        {
            get { return this._forceNVM_EthernetString; }
            set { this._forceNVM_EthernetString = value; }
        }

        /// <summary>
        /// Unversioned entries: an ECAT or PNET model is supported at any firmware, while ACSI-BASE
        /// returns NotSupported.
        /// </summary>
        public Support ForceNVM_EthernetSupport
        {
            get
            {
                return checkSupport(ForceNVM_EthernetString);
            }
        }

        //DR-1, PneumaticMoveToInputAtPower
        //Supported -    ACSI-BASE:1.3
        //          -    ACSI-EIP:1.3
        //          -    ACSI-MBTCP:1.3
        //          -    ACSI-ECAT:1.3
        //          -    ACSI-PNET:1.3
        private string[] _pneumaticMoveToInputAtPowerString = { "ACSI-BASE:1.3",
                                                                "ACSI-EIP:1.3",
                                                                "ACSI-MBTCP:1.3",
                                                                "ACSI-ECAT:1.3",
                                                                "ACSI-PNET:1.3"};

        /// <summary>
        /// Backs PneumaticMoveToInputAtPower; all five ACSI models at firmware 1.3 or later.
        /// </summary>
        public string[] PneumaticMoveToInputAtPowerString
        {
            get { return this._pneumaticMoveToInputAtPowerString; }
            set { this._pneumaticMoveToInputAtPowerString = value; }
        }

        /// <summary>
        /// Example: "ACSI-PNET" at "1.3" gives Supported, and at "1.2" it gives NotSupported.
        /// </summary>
        public Support PneumaticMoveToInputAtPower
        {
            get
            {
                return checkSupport(PneumaticMoveToInputAtPowerString);
            }
        }

        //DR-1 EncoderHallOffsetSupport
        //Supported -    SV2048UD:1.17
        //          -    SV2048ED:1.17
        //          -    SV2048MD:1.17
        private string[] _encoderHallOffsetSupportString = { "SV2048UD:1.17", 
                                                             "SV2048ED:1.17",
                                                             "SV2048MD:1.17"};

        /// <summary>
        /// Backs EncoderHallOffsetSupport; servo variants at firmware 1.17 or later.
        /// </summary>
        public string[] EncoderHallOffsetSupportString
        {
            get { return this._encoderHallOffsetSupportString; }
            set { this._encoderHallOffsetSupportString = value; }
        }

        /// <summary>
        /// Example: a servo at "1.9" fails because 9 &lt; 17, while "1.17" or "1.20" passes.
        /// </summary>
        public Support EncoderHallOffsetSupport
        {
            get
            {
                return checkSupport(EncoderHallOffsetSupportString);
            }
        }

        //DR-1, NetworkIndexerSupport
        //Not Supported - (DR-1 relavent only in 1.2 - 1.6) Removed parameters in 1.7
        private string[] _networkindexerSupportString = { };

        /// <summary>
        /// Backs NetworkIndexerSupport; empty by default.
        /// </summary>
        public string[] NetworkIndexerSupportString
        {
            get { return this._networkindexerSupportString; }
            set { this._networkindexerSupportString = value; }
        }

        /// <summary>
        /// With an empty list checkSupport returns NotSupported for every drive.
        /// </summary>
        public Support NetworkIndexerSupport
        {
            get
            {
                return checkSupport(NetworkIndexerSupportString);
            }
        }


        //DR-1, BrakeOutputControlNetworkSupport
        //Not Supported - (DR-1 relavent only in 1.2 - 1.6) Removed parameters in 1.7
        private string[] _brakeOutputControlNetworkSupportString = { };

        /// <summary>
        /// Backs BrakeOutputControlNetworkSupport; empty by default.
        /// </summary>
        public string[] BrakeOutputControlNetworkSupportString
        {
            get { return this._brakeOutputControlNetworkSupportString; }
            set { this._brakeOutputControlNetworkSupportString = value; }
        }

        /// <summary>
        /// Returns NotSupported for every drive until the list is given entries.
        /// </summary>
        public Support BrakeOutputControlNetworkSupport
        {
            get
            {
                return checkSupport(BrakeOutputControlNetworkSupportString);
            }
        }

        //DR-1, NetworkInputRegisterUpdateSupport
        //Supported   -    ACSI-BASE:1.7
        //            -    ACSI-EIP:1.7
        //            -    ACSI-MBTCP:1.7
        //            -    ACSI-ECAT:1.7
        //            -    ACSI-PNET:1.7
        private string[] _networkInputRegisterUpdateSupportString = { 
                                                                      "ACSI-BASE:1.7", 
                                                                      "ACSI-EIP:1.7",
                                                                      "ACSI-MBTCP:1.7", 
                                                                      "ACSI-ECAT:1.7", 
                                                                      "ACSI-PNET:1.7", 
                                                                      "ACSI-ECAT:1.7"};

        /// <summary>
        /// Backs NetworkInputRegisterUpdateSupport; all ACSI models at firmware 1.7 or later.
        /// </summary>
        public string[] NetworkInputRegisterUpdateSupportString
        {
            get { return this._networkInputRegisterUpdateSupportString; }
            set { this._networkInputRegisterUpdateSupportString = value; }
        }

        /// <summary>
        /// checkSupport stops at the first entry that contains the model, so a later entry for the
        /// same model is never reached.
        /// </summary>
        public Support NetworkInputRegisterUpdateSupport
        {
            get
            {
                return checkSupport(NetworkInputRegisterUpdateSupportString);
            }
        }

        //DR-1, TwoBankFirmwareSupport
        //Supported  - SV2048UD:1.21
        //           - SV2048ED:1.21
        //           - SV2048MD:1.21
        //           - ST1048UD:1.9
        //           - ST1048MD:1.9
        //           - ST1048ED:1.9
        //           - ACSI-BASE:1.9
        //           - ACSI-EIP:1.9
        //           - ACSI-MBTCP:1.9
        //           - ACSI-PNET:1.9
        //           - ACSI-ECAT:1.9
        private string[] _twoBankFirmwareSupportString = { "SV2048UD:1.21", 
                                                           "SV2048ED:1.21",
                                                           "SV2048MD:1.21",
                                                           "ST1048UD:1.9", 
                                                           "ST1048MD:1.9", 
                                                           "ST1048ED:1.9",
                                                           "ACSI-BASE:1.9", 
                                                           "ACSI-EIP:1.9",
                                                           "ACSI-MBTCP:1.9", 
                                                           "ACSI-PNET:1.9", 
                                                           "ACSI-ECAT:1.9"};

        /// <summary>
        /// Backs TwoBankFirmwareSupport; the minimum firmware differs by family: 1.21 for SV2048,
        /// 1.9 for ST1048 and ACSI.
        /// </summary>
        public string[] TwoBankFirmwareSupportString
        {
            get { return this._twoBankFirmwareSupportString; }
            set { this._twoBankFirmwareSupportString = value; }
        }

        /// <summary>
        /// Example: "SV2048ED" at "1.20" gives 20 &lt; 21 and NotSupported, while "ST1048ED" at
        /// "1.9" gives Supported; ST0324 models are not listed.
        /// </summary>
        public Support TwoBankFirmwareSupport
        {
            get
            {
                return checkSupport(TwoBankFirmwareSupportString);
            }
        }

        //DR-1, HomeOnEnableSupport
        //Supported  - ACSI-BASE:1.10
        //           - ACSI-EIP:1.10
        //           - ACSI-MBTCP:1.10
        //           - ACSI-PNET:1.10
        //           - ACSI-ECAT:1.10
        private string[] _homeOnEnableSupportString = { "ACSI-BASE:1.10", 
                                                        "ACSI-EIP:1.10",
                                                        "ACSI-MBTCP:1.10",
                                                        "ACSI-PNET:1.10", 
                                                        "ACSI-ECAT:1.10"};

        /// <summary>
        /// Backs HomeOnEnableSupport; all five ACSI models at firmware 1.10 or later.
        /// </summary>
        public string[] HomeOnEnableSupportString
        {
            get { return this._homeOnEnableSupportString; }
            set { this._homeOnEnableSupportString = value; }
        }

        /// <summary>
        /// Example: "ACSI-ECAT" at "1.9" fails because 9 &lt; 10, and at "1.10" it passes.
        /// </summary>
        public Support HomeOnEnableSupport
        {
            get
            {
                return checkSupport(HomeOnEnableSupportString);
            }
        }

        //DR-1, InPositionOutputSupport
        //Supported  - ACSI-BASE:1.10
        //           - ACSI-EIP:1.10
        //           - ACSI-MBTCP:1.10
        //           - ACSI-PNET:1.10
        //           - ACSI-ECAT:1.10
        private string[] _inPositionOutputSupportString = { "ACSI-BASE:1.10", 
                                                            "ACSI-EIP:1.10",
                                                            "ACSI-MBTCP:1.10",
                                                            "ACSI-PNET:1.10", 
                                                            "ACSI-ECAT:1.10"};

        /// <summary>
        /// Backs InPositionOutputSupport; ACSI models at firmware 1.10 or later.
        /// </summary>
        public string[] InPositionOutputSupportString
        {
            get { return this._inPositionOutputSupportString; }
            set { this._inPositionOutputSupportString = value; }
        }

        /// <summary>
        /// Same version rule as HomeOnEnableSupport, over its own list.
        /// </summary>
        public Support InPositionOutputSupport
        {
            get
            {
                return checkSupport(InPositionOutputSupportString);
            }
        }

        /// <summary>
        /// Shared lookup for the list-driven getters from RotaryModeConfig onward. It finds the
        /// first entry that contains the drive model and, when that entry has a ":major.minor"
        /// suffix, requires Drive.Version to be at least that version.
        /// </summary>
        private Support checkSupport(string[] supportString)
        {
            // With no drive object there is no model to compare, so nothing is supported.
            if (DriveActuatorMotorAssembly.Instance.Drive == null)
            {
                return Support.NotSupported;
            }

            // Entries are checked in order and the first match decides, whatever follows it in the
            // list.
            foreach (string m in supportString)
            {
                // Tests case-insensitive containment of the model in the entry and also requires a
                // non-empty model. An entry such as "acsi-base:1.1" contains "acsi-base" because
                // the suffix comes after the model.
                if (m.ToLower().Contains(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value.ToLower()) &&
                    !string.IsNullOrEmpty(DriveActuatorMotorAssembly.Instance.Drive.DriveModel.Value))
                {
                    // Entries without a colon need no version and go straight to Supported.
                    if (m.ToLower().Contains(":"))
                    {
                        // Splits at the colon; index 1 holds the version text.
                        string[] strSplit = m.ToLower().Split(':');
                        // A suffix with no dot is not compared, and the entry is treated as
                        // unversioned.
                        if (strSplit.Length > 1 && strSplit[1].Contains('.'))
                        {
                            // "1.10" becomes "1" and "10".
                            string[] supportVersionSplit = strSplit[1].Split('.');
                            // Only the drive's first two dot-separated parts are compared, so
                            // "1.9.4" counts as 1.9.
                            string[] driveVersionSplit = DriveActuatorMotorAssembly.Instance.Drive.Version.Split('.');

                            // If either side has fewer than two version parts, the comparison is
                            // skipped and the entry counts as supported.
                            if (supportVersionSplit.Length > 1 && (driveVersionSplit.Length > 1))
                            {
                                // TryParse always writes its out argument, so these starting
                                // values never take part in the comparison.
                                Int32 supportMajor = Int32.MaxValue;
                                Int32 driveMajor = Int32.MinValue;
                                Int32 supportMinor = Int32.MaxValue;
                                Int32 driveMinor = Int32.MinValue;

                                // Parsing to integers makes 1.10 newer than 1.9, where a text
                                // comparison would order them the other way; any unparsable part
                                // ends in Supported below.
                                if (Int32.TryParse(supportVersionSplit[0], out supportMajor) &&
                                    Int32.TryParse(driveVersionSplit[0], out driveMajor) &&
                                    Int32.TryParse(supportVersionSplit[1], out supportMinor) &&
                                    Int32.TryParse(driveVersionSplit[1], out driveMinor))
                                {
                                    // Supported when the drive's major number is higher, or equal
                                    // with a minor at least the minimum: drive 1.10 against 1.10
                                    // passes, 1.9 against 1.10 fails, and 2.0 against 1.17 passes.
                                    if ((driveMajor > supportMajor) ||
                                        ((driveMajor == supportMajor) && (driveMinor >= supportMinor)))
                                    {
                                        return Support.Supported;
                                    }
                                    else
                                    {
                                        // The model is listed, but the firmware is below the
                                        // minimum; later entries are not consulted.
                                        return Support.NotSupported;
                                    }
                                }
                            }
                        }
                    }

                    // The entry matched but has no usable version, or its numbers did not parse.
                    return Support.Supported;
                }
            }
            // No entry contains the model, which includes the case of an empty list.
            return Support.NotSupported;
        }

        /// <summary>
        /// Compares a "model:major.minor" entry's version with Drive.Version by the same rules as
        /// checkSupport, without any model matching; I2TSafetyFaultAllowDisable calls it after
        /// matching the model itself.
        /// </summary>
        private Support checkVersionInString(string parameter)
        {
            // Index 1 of the split holds the text between the first and second colons, which is
            // the minimum version.
            string[] strSplit = parameter.ToLower().Split(':');
            // No version text, or text without a dot, falls through to Supported.
            if (strSplit.Length > 1 && strSplit[1].Contains('.'))
            {
                string[] supportVersionSplit = strSplit[1].Split('.');
                // Reads Drive.Version directly, so the drive must be present when this is called.
                string[] driveVersionSplit = DriveActuatorMotorAssembly.Instance.Drive.Version.Split('.');

                if (supportVersionSplit.Length > 1 && (driveVersionSplit.Length > 1))
                {
                    // TryParse overwrites these starting values whatever the parse outcome.
                    Int32 supportMajor = Int32.MaxValue;
                    Int32 driveMajor = Int32.MinValue;
                    Int32 supportMinor = Int32.MaxValue;
                    Int32 driveMinor = Int32.MinValue;

                    // Any part that is not an integer abandons the comparison, and the method ends
                    // in Supported.
                    if (Int32.TryParse(supportVersionSplit[0], out supportMajor) &&
                        Int32.TryParse(driveVersionSplit[0], out driveMajor) &&
                        Int32.TryParse(supportVersionSplit[1], out supportMinor) &&
                        Int32.TryParse(driveVersionSplit[1], out driveMinor))
                    {
                        // Example: with minimum 1.12, drive 1.12 gives Supported, drive 1.11 gives
                        // NotSupported, and drive 2.0 gives Supported.
                        if ((driveMajor > supportMajor) ||
                            ((driveMajor == supportMajor) && (driveMinor >= supportMinor)))
                        {
                            return Support.Supported;
                        }
                        else
                        {
                            return Support.NotSupported;
                        }
                    }
                }
            }

            // No comparable version was found.
            return Support.Supported;
        }

        /// <summary>
        /// Serialize the drive.
        /// </summary>
        /// <returns>true if successful.</returns>
        public static bool Serialize(string filename)
        {
            // Stays false unless every step below completes without an exception.
            bool ret = false;
            try
            {
                // XmlSerializer writes public read/write properties, so every list goes into the
                // file, while the get-only Support properties and the static Instance do not.
                XmlSerializer s = new XmlSerializer(typeof(DriveRuleSet));
                // A StreamWriter opened on a path creates the file or overwrites an existing one.
                System.IO.StreamWriter file = new System.IO.StreamWriter(filename);
                // Reading Instance here creates the default instance if none exists, so a file is
                // written even before any Deserialize.
                s.Serialize(file, Instance);
                // Closing flushes the buffered XML to disk; before that the file may be
                // incomplete.
                file.Close();
                ret = true;
            }
            catch (Exception e)
            {
                // Any exception, such as an unwritable path, is traced and the method returns
                // false.
                System.Diagnostics.Trace.WriteLine(String.Format("Serialize({0}: exception'{1}'", filename, e.Message.ToString()));
            }
            return ret;
        }

        /// <summary>
        /// Deserialize the drive.
        /// </summary>
        /// <returns>true if successful.</returns>
        public static bool Deserialize(string filename = "DriveRuleSet.xml")
        {
            // False unless an object was read and installed as Instance.
            bool ret = false;
            try
            {
                // Must use the same type as Serialize so the element names line up with the
                // properties.
                XmlSerializer s = new XmlSerializer(typeof(DriveRuleSet));
                // The default file name is relative, so it is resolved against the process's
                // current directory.
                System.IO.StreamReader file = new System.IO.StreamReader(filename);
                XmlReaderSettings settings = new XmlReaderSettings();
                // A document that contains a DTD makes the reader throw, and the catch turns that
                // into a false return.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                // With no resolver, external references in the document are not fetched.
                settings.XmlResolver = null;
                // XmlSerializer creates a DriveRuleSet through the parameterless constructor, then
                // sets each list present in the file through its setter.
                object o = s.Deserialize(XmlReader.Create(file, settings));
                // Only a non-null result replaces the shared instance.
                if (o != null)
                {
                    // From here on, every getter reached through Instance uses the lists from the
                    // file; lists absent from the file keep their defaults.
                    Instance = (DriveRuleSet)o;
                    ret = true;
                }
                // Closes the file underneath the reader.
                file.Close();
            }
            catch (Exception e)
            {
                // A missing file or malformed XML is traced and leaves the current Instance
                // unchanged.
                System.Diagnostics.Trace.WriteLine(String.Format("Deserialize({0}): exception'{1}'", filename, e.Message.ToString()));
            }
            return ret;

        }
    }
}
