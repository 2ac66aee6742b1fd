/*
 * Computes a triangular motion profile, where the move accelerates straight into deceleration with
 * no cruise, from a stroke, acceleration and deceleration. Calculate solves for the ramp times,
 * distances and peak velocity, then samples the motion every TimeStepS seconds into zones. Only
 * ERROR_INPUT or SUCCESS can be returned, never ERROR_PROFILE_INVALID. The cruise velocity set by
 * SetConstV plays no part in the times.
 */
using System;

namespace IxdaTra
{
    public class ProfileCalculationTriangular : IProfileCalculation
    {
        double stroke_ = 0.0;
        public void SetStroke(double value) { stroke_ = value; }

        double accel_ = 0.0;
        public void SetAccel(double value) { accel_ = value; }

        double decel_ = 0.0;
        public void SetDecel(double value) { decel_ = value; }

        double constv_ = 0.0;
        public void SetConstV(double value) { constv_ = value; }
      
        public double TimeStepS = 0.004; // hard-coded for now...

        public double TimeToAccel;
        public double TimeToDecel;
        public double AccelDistance;
        public double DecelDistance;
        public double TotalAccAndDecDistance;
        /// <summary>
        /// This is the peak velocity, reached at TimeToAccel, where acceleration ends.
        /// </summary>
        public double MaxVelocityReached;

        public Zone Zone1;
        public Zone Zone2;
        public Zone Zone3;

        private bool PositiveDir = true;

        public void SetDirection(bool value)
        {
            PositiveDir = value;
        }

        public ProfileCalculationResults Calculate()
        {
            try
            {
                // With equal peaks, a·ta = d·td, the stroke is td²/2·(d²/a + d). Example: stroke
                // 100 with accel and decel of 10 gives td = √(200/20) ≈ 3.162 s.
                TimeToDecel = Math.Sqrt(2 * (stroke_ / (Math.Pow(decel_, 2) / accel_ + decel_)));
                // This makes both ramps reach the same peak. With the example above, ta ≈ 3.162 s,
                // each ramp covers 50 units and the peak is about 31.62.
                TimeToAccel = decel_ / accel_ * TimeToDecel;
                AccelDistance = accel_ / 2d * Math.Pow(TimeToAccel, 2);
                DecelDistance = decel_ / 2d * Math.Pow(TimeToDecel, 2);
                TotalAccAndDecDistance = AccelDistance + DecelDistance;
                MaxVelocityReached = accel_ * TimeToAccel;
                // A zero accel or decel gives NaN or infinite times and peak. The input is refused
                // only after the peak is set, so a caller that caps its velocity by it sees NaN
                // and keeps its velocity.
                if (accel_ == 0 || decel_ == 0) return ProfileCalculationResults.ERROR_INPUT;
            }
            catch { return ProfileCalculationResults.ERROR_INPUT; }

            generateZones();

            return ProfileCalculationResults.SUCCESS;
        }

        private void generateZones()
        {
            // order is important! must do after accel, decel segments
            double accelEnd = TimeToAccel;
            // The middle window has zero width, so Zone2 gets a point only when a sample lands
            // exactly on TimeToAccel, and it is usually empty.
            double constvEnd = TimeToAccel;
            double decelEnd = constvEnd + TimeToDecel;

            double curTime = 0.0;

            double timeDelta = TimeStepS;

            Zone1 = new Zone(0.0);
            Zone2 = new Zone(0.0);
            Zone3 = new Zone(0.0);

            // generate points
            double accelTime = 0; // (s) time over zone time (s)
            double constTime = 0;
            double decelTime = 0;

            ZonePoint p = new ZonePoint();

            double accelDistance = 0.5 * accel_ * Math.Pow(TimeToAccel, 2);
            // Deceleration starts where acceleration ended, which is 50 in the example.
            double decelDistance = accelDistance;

            while (curTime < decelEnd)
            {
                // BEGINNING
                if (0.0 <= curTime && curTime <= accelEnd)
                {
                    p = new ZonePoint()
                    {
                        StartTime = curTime,
                        Duration = timeDelta,
                        Position = 0.5 * accel_ * Math.Pow(accelTime, 2), // zone start is zero
                        Velocity = accel_ * accelTime
                    };

                    Zone1.Points.Add(p); // add to zone

                    accelTime += timeDelta;
                }

                // MIDDLE
                if (accelEnd <= curTime && curTime <= constvEnd)
                {
                    p = new ZonePoint()
                    {
                        StartTime = curTime,
                        Duration = timeDelta,
                        Velocity = accel_ * TimeToAccel,
                        Position = accelDistance + constv_ * constTime
                    };

                    Zone2.Points.Add(p); // add to zone

                    constTime += timeDelta;
                }

                // END
                if (constvEnd <= curTime && curTime < decelEnd)
                {
                    // Example: with a peak of 31.62, decel 10 and decelTime 1, the velocity is
                    // 21.62 and the position is 50 + 31.62 − 5 = 76.62.
                    p = new ZonePoint()
                    {
                        StartTime = curTime,
                        Duration = timeDelta,
                        Velocity = accel_ * TimeToAccel - decel_ * decelTime,
                        Position = decelDistance + MaxVelocityReached * decelTime - 0.5 * decel_ * Math.Pow(decelTime, 2) // use old position up to this point
                    };

                    Zone3.Points.Add(p); // add to zone

                    decelTime += timeDelta;
                }

                curTime += timeDelta; // (s)
            }
        }
    }
}
