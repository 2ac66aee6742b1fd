/*
 * Tests the shared UserUnits.Instance singleton, the measurement types that read it and its
 * versioned save file. Choosing a unit group loads that group's distance and force units and
 * raises OnUserUnitsChanged. Measurements store a system value and show it in whichever units are
 * current. Because the instance is shared across tests, each test sets the group back to US in
 * finally, and the first test also removes its handler.
 */
using System.ComponentModel;
using System.IO;
using Fenlenex.Units;
using Xunit;

namespace IxbeVik.Tests.Units
{
    public class UserUnitsTests
    {
        [Fact]
        public void GroupChangeLoadsPresetAndRaisesChange()
        {
            int changes = 0;
            // This counts change events, and the handler is removed in finally so that it does not
            // count other tests' changes.
            UserUnits.UserUnitsChangeHandler onChange = (s, e) => changes++;
            UserUnits.Instance.OnUserUnitsChanged += onChange;
            try
            {
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.SI;
                Assert.Equal(DistanceMeasurement.DistanceUnit.millimeter, UserUnits.Instance.DistanceUnit);
                Assert.Equal(ForceMeasurement.ForceUnit.N, UserUnits.Instance.ForceUnit);
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.US_Rotary;
                Assert.Equal(DistanceMeasurement.DistanceUnit.rev, UserUnits.Instance.DistanceUnit);
                Assert.Equal(ForceMeasurement.ForceUnit.lb, UserUnits.Instance.ForceUnit);
                // The test expects one event for each of its two group assignments.
                Assert.Equal(2, changes);
            }
            finally
            {
                UserUnits.Instance.OnUserUnitsChanged -= onChange;
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.US;
            }
        }

        [Fact]
        public void MeasurementsShowUserUnitsAndKeepSystemValue()
        {
            try
            {
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.US;
                var d = new UserDistanceMeasurement { DecimalPlaces = 1 };
                // In the US group, 2 inches gives a system value of 2 × 25.4 = 50.8, which later
                // reads back unchanged as 50.8 mm under SI.
                d.Value = 2m;
                Assert.Equal(50.8m, d.SystemValue);
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.SI;
                Assert.Equal(50.8m, d.Value);
                Assert.Equal("50.8 mm", d.ToStringExplicitUnits());

                var a = new UserAngleMeasurement { DecimalPlaces = 1 };
                a.Value = 90m;
                // The type converter writes the value with one decimal place and no unit suffix,
                // unlike ToStringExplicitUnits.
                Assert.Equal("90.0", TypeDescriptor.GetConverter(a).ConvertToInvariantString(a));
                // A mistyped number is refused, not taken as 0.
                Assert.ThrowsAny<System.Exception>(() => TypeDescriptor.GetConverter(a).ConvertFromInvariantString("9O"));
            }
            finally
            {
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.US;
            }
        }

        [Fact]
        public void UnitChoiceSavedAndLoadedOnlyWithItsVersion()
        {
            string file = Path.Combine(Path.GetTempPath(), "UserUnitsTests.xml");
            try
            {
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.SI;
                Assert.True(UserUnits.Instance.Serialize(file, "1.0.0.0"));
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.US;

                // A different version string is refused with false, and the current US units
                // (inches) stay in place.
                Assert.False(UserUnits.Instance.Deserialize(file, "2.0.0.0"));
                Assert.Equal(DistanceMeasurement.DistanceUnit.inch, UserUnits.Instance.DistanceUnit);

                // The matching version restores the SI group and, with it, millimetres.
                Assert.True(UserUnits.Instance.Deserialize(file, "1.0.0.0"));
                Assert.Equal(UserUnits.UserUnitGroup.SI, UserUnits.Instance.ConfiguredUserUnitGroup);
                Assert.Equal(DistanceMeasurement.DistanceUnit.millimeter, UserUnits.Instance.DistanceUnit);
            }
            finally
            {
                File.Delete(file);
                UserUnits.Instance.ConfiguredUserUnitGroup = UserUnits.UserUnitGroup.US;
            }
        }
    }
}
