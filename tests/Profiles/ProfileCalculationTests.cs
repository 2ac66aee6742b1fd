/*
 * Tests trapezoidal and triangular move profiles and the import of control-panel CSV logs. Setup
 * gives both shapes the same acceleration of 500, deceleration of 500, constant velocity of 100
 * and the given stroke. The test then checks zone contents and results against hand-worked motion
 * numbers. The CSV test writes a temporary file and always deletes it.
 */
using System.IO;
using System.Linq;
using IxdaTra;
using Xunit;

namespace IxbeVik.Tests.Profiles
{
    public class ProfileCalculationTests
    {
        private static ProfileCalc Setup(double stroke)
        {
            // As FormIxbeVik.ModeSetupMoveTable.cs fills both shapes with one move's values.
            var calc = new ProfileCalc();
            calc.TrapProf.SetAccel(500); calc.TrapProf.SetDecel(500); calc.TrapProf.SetConstV(100); calc.TrapProf.SetStroke(stroke);
            calc.TriProf.SetAccel(500); calc.TriProf.SetDecel(500); calc.TriProf.SetConstV(100); calc.TriProf.SetStroke(stroke);
            return calc;
        }

        [Fact]
        public void TrapezoidalFillsThreeZonesToTheStroke()
        {
            var trap = Setup(50).TrapProf;

            Assert.Equal(ProfileCalculationResults.SUCCESS, trap.Calculate());
            // Reaching 100 at 500 takes 0.2 s and covers 10, and slowing down covers another 10,
            // so a stroke of 50 leaves 30 at 100, which is 0.3 s.
            Assert.Equal(0.3, trap.TimeAtConstVelocity, 6);
            Assert.Equal(50, trap.Zone1.Points.Count);
            Assert.Equal(100, trap.Zone2.Points.First().Velocity, 6);
            Assert.Equal(50, trap.Zone3.Points.Last().Position, 1);

            // A move with no velocity never cruises to the stroke, and is refused.
            trap.SetConstV(0);
            Assert.Equal(ProfileCalculationResults.ERROR_INPUT, trap.Calculate());
        }

        [Fact]
        public void StrokeTooShortToCruiseNeedsTheTriangle()
        {
            // Cruising needs 10 + 10 = 20 of stroke, so a stroke of 4 is too short for the
            // trapezoid.
            var calc = Setup(4);

            Assert.Equal(ProfileCalculationResults.ERROR_PROFILE_INVALID, calc.TrapProf.Calculate());
            Assert.Equal(ProfileCalculationResults.SUCCESS, calc.TriProf.Calculate());
            // With equal acceleration and deceleration, the peak is sqrt(500 × 4) = sqrt(2000).
            Assert.Equal(System.Math.Sqrt(2000), calc.TriProf.MaxVelocityReached, 6);
            Assert.NotEmpty(calc.TriProf.Zone1.Points);
            Assert.Equal(4, calc.TriProf.Zone3.Points.Last().Position, 1);
        }

        [Fact]
        public void ControlPanelCsvGivesOneSeriesPerCommandAndSkipsMalformedRows()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] {
                "Time,Iteration,Line,ToDrive,FromDrive",
                "2020-01-01 10:00:00.000,1,1,?CPOS;?VEL,10;1",
                "2020-01-01 10:00:01.500,2,1,?CPOS;?VEL,12;x",
                "2020-01-01 10:00:02.000,3,1,?CPOS,13,extra",
            });
            try
            {
                // X values are seconds from the first row (0 and 1.5). The third row, with an
                // extra column, is dropped, and the non-numeric "x" adds no VEL point.
                var series = ERDControlPanelLibrary.ImportCPanelCSV(file);

                Assert.Equal(new[] { "CPOS", "VEL" }, series.Keys.ToArray());
                Assert.Equal(new[] { 0, 1.5 }, series["CPOS"].Points.Select(p => p.XValue).ToArray());
                Assert.Equal(12, series["CPOS"].Points[1].YValues[0]);
                Assert.Single(series["VEL"].Points);
            }
            finally
            {
                // The file is deleted in finally even when an assertion fails.
                File.Delete(file);
            }
        }
    }
}
