/*
 * Tests the assembly singleton in two ways. The first test checks that the servo tuner's computed
 * values reach the drive and that a changed drive value comes back into the motor. The second
 * checks that Serialize and Deserialize keep the assembly's settings. xUnit runs the constructor
 * before each test. It points Environment.ApplicationFolder at the test output and drops the servo
 * catalog and assembly singletons, so each test builds them anew.
 */
using System.IO;
using ACSCommLink;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Servo;
using Xunit;

namespace IxbeVik.Tests.Model
{
    /// <summary>
    /// The drive-actuator-motor assembly: servo tuning against the stand-in drive (a servo model)
    /// that .ci/run starts, and its configuration file.
    /// </summary>
    public class AssemblyTests
    {
        public AssemblyTests()
        {
            // Catalogs load from the folder that holds the test assembly.
            Environment.ApplicationFolder = Path.GetDirectoryName(typeof(AssemblyTests).Assembly.Location);
            FenlenexServoMotorCatalog.nullifyInstance();
            DriveActuatorMotorAssembly.nullifyInstance();
        }

        [Fact]
        public void ServoTuningValuesReachTheDriveThroughTheTuner()
        {
            // Connects over Ethernet UDP to StandIn.Address.
            ACSLinkManager.Instance.CurrentLinkType = ACSLinkManager.LinkSelectionType.Ethernet;
            ACSLinkManager.Instance.EthernetUDPLink().Connect(StandIn.Address);
            ACSCommAPI api = ACSCommAPI.Instance;
            // the loops' sample rates and the drive's voltage limit, as the drive reports them
            api.PWM.Set(20000);
            api.VLFREQ.Set(4000);
            api.PSFREQ.Set(1000);
            DriveActuatorMotorAssembly assembly = DriveActuatorMotorAssembly.Instance;
            // Reads the drive model first, so the assembly's Drive matches the connected drive
            // before the tuner uses it.
            assembly.Drive.ReadDriveModelFromDrive();
            assembly.ServoMotor = FenlenexServoMotorCatalog.Instance.Get("SERVO10");

            assembly.ServoTuner.UpdateAllLoopInputParameters(assembly.ServoMotor, assembly.Drive);
            // Writes the tuned values; the checks then read them back from the drive: FPT 1000,
            // JRATIO 5, and IKP within 0.000001 of the tuner's current-loop value.
            assembly.ServoTuner.SendSettingsToDrive(false);

            Assert.Equal(1000M, api.FPT.Get().ResponseValueDecimal());
            Assert.Equal(5M, api.JRATIO.Get().ResponseValueDecimal());
            decimal ikp = assembly.ServoTuner.currentLoop.IKP.Value;
            Assert.True(ikp > 0);
            Assert.InRange(api.IKP.Get().ResponseValueDecimal(), ikp - 0.000001M, ikp + 0.000001M);
            Assert.True(api.VKP.Get().ResponseValueDecimal() > 0);

            // Changing FPT on the drive and reading the settings back must show on the motor's
            // Fpi, so the tuner's read goes through to the motor object.
            api.FPT.Set(1200);
            assembly.ServoTuner.ReadSettingsFromDrive();
            Assert.Equal(1200M, assembly.ServoMotor.Fpi.Value);
        }

        [Fact]
        public void AssemblySavesToAndLoadsFromAConfigurationFile()
        {
            // A fixed name in the temp folder, so each run overwrites the same file.
            string file = Path.Combine(Path.GetTempPath(), "IxbeVikAssemblyTest.xml");
            DriveActuatorMotorAssembly assembly = DriveActuatorMotorAssembly.Instance;
            assembly.ConfiguredActuatorType = DriveActuatorMotorAssembly.ActuatorType.Other;
            assembly.ServoMotor = FenlenexServoMotorCatalog.Instance.Get("SERVO15");
            assembly.Drive.HomeSettings.AutomaticallyHomeOnEnable = true;
            assembly.Drive.SafetyAndMotionSettings.PositionError.Value = 7M;
            assembly.Serialize(file);

            // Dropping the singleton makes Instance build a new assembly, so the loaded values can
            // only come from the file, which NotSame confirms.
            DriveActuatorMotorAssembly.nullifyInstance();
            DriveActuatorMotorAssembly.Instance.Deserialize(file);

            DriveActuatorMotorAssembly loaded = DriveActuatorMotorAssembly.Instance;
            Assert.NotSame(assembly, loaded);
            Assert.Equal(DriveActuatorMotorAssembly.ActuatorType.Other, loaded.ConfiguredActuatorType);
            Assert.Equal("SERVO15", loaded.ServoMotor.MotorModel.Value);
            Assert.True(loaded.Drive.HomeSettings.AutomaticallyHomeOnEnable);
            Assert.Equal(7M, loaded.Drive.SafetyAndMotionSettings.PositionError.Value);
        }
    }
}
