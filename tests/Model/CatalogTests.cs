/*
 * Tests the built-in motor and actuator catalogs and the user catalogs. xUnit builds a new
 * instance for each test. The constructor points XDG_DATA_HOME at a folder under the temp path and
 * creates the data folders there, so user catalogs save into it. Dispose restores the old variable
 * and the application folder, then drops the stepper and servo catalog singletons. Catalogs load
 * on first use of Instance, which is why the tests call nullifyInstance when they need a fresh
 * load.
 */
using System;
using System.IO;
using Fenlenex.ACSModel;
using Fenlenex.ACSModel.Servo;
using Fenlenex.Units;
using Xunit;

namespace IxbeVik.Tests.Model
{
    /// <summary>
    /// The motor and actuator catalogs the build copies to Catalogs next to the tests, and the
    /// user catalogs in a data folder of their own (XDG_DATA_HOME).
    /// </summary>
    public class CatalogTests : IDisposable
    {
        private readonly string appFolder = Path.GetDirectoryName(typeof(CatalogTests).Assembly.Location);
        /// <summary>
        /// The same folder serves every run, so user catalog files from earlier runs can still be
        /// there.
        /// </summary>
        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "IxbeVikCatalogTests");
        /// <summary>
        /// Saved for Dispose; if it was unset this is null, and setting null removes the variable
        /// again.
        /// </summary>
        private readonly string oldDataHome = System.Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public CatalogTests()
        {
            Environment.ApplicationFolder = appFolder;
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            // Runs after the variable is set, so the folders it creates follow the new value.
            Environment.CreateDataFolders();
        }

        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
            // Restores the application folder, which the missing-catalog test points at a folder
            // that doesn't exist.
            Environment.ApplicationFolder = appFolder;
            FenlenexStepperMotorCatalog.nullifyInstance();
            FenlenexServoMotorCatalog.nullifyInstance();
        }

        [Fact]
        public void MotorAndActuatorCatalogsLoad()
        {
            // Drops cached catalogs so this test loads them from the files in Catalogs.
            FenlenexStepperMotorCatalog.nullifyInstance();
            FenlenexServoMotorCatalog.nullifyInstance();
            FenlenexActuatorCatalog.nullifyInstance();

            MotorStepper stepper = FenlenexStepperMotorCatalog.Instance.Get("AMS1C1C1");
            Assert.Equal("AMS1C1C1", stepper.MotorModel.Value);
            Assert.True(stepper.IsValid());
            MotorServo servo = FenlenexServoMotorCatalog.Instance.Get("SERVO10");
            Assert.True(servo.IsValid());
            // The servo catalog also carries a tuning default, read here as 0.74.
            Assert.Equal(0.74M, FenlenexServoMotorCatalog.Instance.TuningDefaultLmDig);

            // Actuator entries are looked up by model and size: for ERD size 06, the first stroke
            // of the first screw configuration has a maximum of 8.
            FenlenexActuatorModelSizeCatalogEntry erd = FenlenexActuatorCatalog.Instance.Get("ERD", "06");
            Assert.Equal(8M, erd.SupportedNutScrewConfigurations[0].StrokeList[0].Stroke.Max);
            Assert.Contains("AMS1A1A1", erd.SupportedMotorOptions);
            FenlenexActuatorModelSizeCatalogEntry rotary = FenlenexActuatorCatalog.Instance.Get("ROTARY", "Degrees");
            Assert.True(rotary.IsRotary);
            Assert.Equal("Default", rotary.SupportedNutScrewConfigurations[0].Name);
        }

        [Fact]
        public void UserCatalogsAddRemoveAndSave()
        {
            MotorStepper stepper = new MotorStepper();
            stepper.MotorModel.Value = "MY-STEPPER";
            // Removing first clears any entry left by an earlier run before the add.
            OtherStepperMotorCatalog.Instance.RemoveMotor("MY-STEPPER");
            OtherStepperMotorCatalog.Instance.AddMotor(stepper);
            // Adding sets UnsavedChanges and Serialize clears it.
            Assert.True(OtherStepperMotorCatalog.Instance.UnsavedChanges);
            OtherStepperMotorCatalog.Instance.Serialize();
            Assert.False(OtherStepperMotorCatalog.Instance.UnsavedChanges);
            // The file is read by a new catalog object, while the check goes through Instance.
            new OtherStepperMotorCatalog().Deserialize();
            Assert.True(OtherStepperMotorCatalog.Instance.ContainsKey("MY-STEPPER"));

            MotorServo servo = new MotorServo();
            servo.MotorModel.Value = "MY-SERVO";
            OtherServoMotorCatalog.Instance.RemoveMotor("MY-SERVO");
            OtherServoMotorCatalog.Instance.AddMotor(servo);
            OtherServoMotorCatalog.Instance.Serialize();
            new OtherServoMotorCatalog().Deserialize();
            Assert.Equal("MY-SERVO", OtherServoMotorCatalog.Instance.Get("MY-SERVO").MotorModel.Value);
            // Removing, saving and reloading must take the entry out of the underlying
            // _theCatalog.
            OtherServoMotorCatalog.Instance.RemoveMotor("MY-SERVO");
            OtherServoMotorCatalog.Instance.Serialize();
            new OtherServoMotorCatalog().Deserialize();
            Assert.False(OtherServoMotorCatalog.Instance._theCatalog.ContainsKey("MY-SERVO"));

            OtherActuatorCatalog.Instance.RemoveActuator("MY-ACTUATOR");
            // The last argument is the rotary flag, set true here and checked after the reload.
            OtherActuatorCatalog.Instance.AddActuator("MY-ACTUATOR", "user actuator", new UserDistanceMeasurement(),
                new UserDistanceMeasurement(), new UserAngularMeasurement(), new BoolParameter { Value = true });
            OtherActuatorCatalog.Instance.Serialize();
            // Reloads with a null argument; afterwards there must be no unsaved changes.
            OtherActuatorCatalog.Instance.Deserialize(null);
            Assert.True(OtherActuatorCatalog.Instance.Get("MY-ACTUATOR").IsRotary.Value);
            Assert.False(OtherActuatorCatalog.Instance.UnsavedChanges);
        }

        [Fact]
        public void AMissingCatalogFileThrowsForStepperMotorsAndLeavesServoDefaults()
        {
            // A folder under the data home that doesn't exist, so no built-in catalog file can be
            // found.
            Environment.ApplicationFolder = Path.Combine(dataHome, "no-such-folder");
            FenlenexStepperMotorCatalog.nullifyInstance();
            FenlenexServoMotorCatalog.nullifyInstance();

            // The stepper catalog throws an IOException or subtype on first access, while the
            // servo catalog loads without SERVO10 and a new motor's tuner still has JRATIO 5.
            Assert.ThrowsAny<IOException>(() => FenlenexStepperMotorCatalog.Instance);
            Assert.False(FenlenexServoMotorCatalog.Instance.ContainsKey("SERVO10"));
            Assert.Equal(5M, new MotorServo().GetTuner().velocityLoop.JRATIO.Value);
        }
    }
}
