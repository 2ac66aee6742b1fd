/*
 * Tests rules the model applies without a drive. They cover DriveRuleSet's feature support by
 * model and firmware version, XML round trips of scope presets, and MotionManager change
 * notifications. They also check the fault message for an unknown bit and how IOConfiguration
 * keeps or drops input functions when the mode changes. The results depend on the shared Drive's
 * model and version, so tests that change them put the old values back in a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.ModelParameterCatalog;
using Fenlenex.ACSModel.SoftScope;
using Xunit;
using Input = ACSCommLink.ACSCommAPI.DigitalInputConfiguration;
using Mode = ACSCommLink.ACSCommAPI.ModeSelectType;

namespace IxbeVik.Tests.Model
{
    /// <summary>
    /// The rules the drive model decides by itself: feature support by model and firmware, and
    /// which input functions each mode keeps or offers.
    /// </summary>
    public class ModelRulesTests
    {
        /// <summary>
        /// Sets the shared Drive's model and version, asks DriveRuleSet.Instance for the feature,
        /// and restores both even if the query throws.
        /// </summary>
        private static DriveRuleSet.Support SupportFor(string model, string version, System.Func<DriveRuleSet, DriveRuleSet.Support> feature)
        {
            Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
            string oldModel = drive.DriveModel.Value, oldVersion = drive.Version;
            try
            {
                drive.DriveModel.Value = model;
                drive.Version = version;
                return feature(DriveRuleSet.Instance);
            }
            finally
            {
                drive.DriveModel.Value = oldModel;
                drive.Version = oldVersion;
            }
        }

        [Fact]
        public void SupportFollowsModelAndFirmwareVersion()
        {
            System.Func<DriveRuleSet, DriveRuleSet.Support> rotary = r => r.RotaryModeConfig;
            // 1.10 counts as later than 1.9, which rules out comparing versions as text or as one
            // decimal number; ST1048ED gets no support even at 9.9, and neither does an empty
            // model.
            Assert.Equal(DriveRuleSet.Support.NotSupported, SupportFor("SV2048ED", "1.9", rotary));
            Assert.Equal(DriveRuleSet.Support.Supported, SupportFor("SV2048ED", "1.10", rotary));
            Assert.Equal(DriveRuleSet.Support.Supported, SupportFor("SV2048ED", "2.0", rotary));
            Assert.Equal(DriveRuleSet.Support.NotSupported, SupportFor("ST1048ED", "9.9", rotary));
            Assert.Equal(DriveRuleSet.Support.NotSupported, SupportFor("", "2.0", rotary));
            // StopMoveSupport holds for ACSI-EIP even at version 0.1.
            Assert.Equal(DriveRuleSet.Support.Supported, SupportFor("ACSI-EIP", "0.1", r => r.StopMoveSupport));
        }

        [Fact]
        public void EveryScopePresetSavesAndLoads()
        {
            // One serializer for the base type handles every preset, so it must know each
            // subclass, and deserializing must give back the same subclass.
            XmlSerializer serializer = new XmlSerializer(typeof(SoftScopeModel));
            foreach (SoftScopeModel preset in new SoftScopeModel[] { new SoftScopeCurrent(), new SoftScopeStepperDefault(),
                new SoftScopeNetworkDiagnostics(), new SoftScopePosition_Velocity() })
            {
                StringWriter saved = new StringWriter();
                serializer.Serialize(saved, preset);
                Assert.IsType(preset.GetType(), serializer.Deserialize(new StringReader(saved.ToString())));
            }
        }

        [Fact]
        public void MotionManagerNamesTheChangedProperty()
        {
            MotionManager motion = DriveActuatorMotorAssembly.Instance.MotionManager;
            List<string> names = new List<string>();
            System.ComponentModel.PropertyChangedEventHandler onChange = (s, e) => names.Add(e.PropertyName);
            motion.PropertyChanged += onChange;
            try
            {
                // Assigning a property its own value still raises PropertyChanged, as the expected
                // list shows; the handler is removed in finally so the shared MotionManager keeps
                // no test handler.
                motion.IncrementalMoveDelta = motion.IncrementalMoveDelta;
                motion.isMotionComplete = !motion.isMotionComplete;
            }
            finally
            {
                motion.PropertyChanged -= onChange;
            }
            Assert.Equal(new[] { "IncrementalMoveDelta", "isMotionComplete" }, names);
        }

        [Fact]
        public void UnknownFaultBitReadsAsUndefinedError()
        {
            // Code 999 has no catalog entry, so the message falls back to UNDEFINED ERROR.
            Assert.Equal("UNDEFINED ERROR", DriveActuatorModelParameterCatalog.Instance.GetErrorMessage(999).Message);
        }

        [Fact]
        public void ModeChangeUnmapsTheInputsTheModeTakesOver()
        {
            Drive drive = DriveActuatorMotorAssembly.Instance.Drive;
            string oldModel = drive.DriveModel.Value;
            // The servo model decides which inputs each mode takes over; the old model is restored
            // in finally.
            drive.DriveModel.Value = "SV2048ED";
            try
            {
                IOConfiguration io = new IOConfiguration();
                io.DigIn5 = Input.JogPlus;
                io.DigIn6 = Input.Marker;
                io.DigIn7 = Input.Load;
                io.DigIn8 = Input.InnerLimit;

                // Mode8 keeps all four mappings on inputs 5 to 8; Mode5 drops Marker on 6 and
                // InnerLimit on 8 but keeps JogPlus and Load; point table mode also drops JogPlus
                // on 5 while Load stays on Input7.
                io.ModeSelectType = Mode.PhoenixModePt9Inputs_Mode8;
                Assert.Equal(new[] { Input.JogPlus, Input.Marker, Input.Load, Input.InnerLimit }, new[] { io.DigIn5, io.DigIn6, io.DigIn7, io.DigIn8 });
                io.ModeSelectType = Mode.PhoenixModePtCES_Mode5;
                Assert.Equal(new[] { Input.JogPlus, Input.None, Input.Load, Input.None }, new[] { io.DigIn5, io.DigIn6, io.DigIn7, io.DigIn8 });
                io.ModeSelectType = Mode.Network_Point_Table;
                Assert.Equal(Input.None, io.DigIn5);
                Assert.Equal(ACSCommAPI.INPUTType.Input7, io.GetInput(Input.Load));

                io.ModeSelectType = Mode.CommandPositioning_Positioner_Mode14;
                // In Mode14 the unmapped input choices are None, StartMotion and DisplayEncoder,
                // in that order.
                Assert.Equal(new List<Input> { Input.None, Input.StartMotion, Input.DisplayEncoder }, io.UnmappedInputConfigSettings());
            }
            finally
            {
                drive.DriveModel.Value = oldModel;
            }
        }
    }
}
