/*
 * Computes a trapezoidal motion profile, meaning accelerate, cruise, then decelerate, from a
 * stroke, acceleration, deceleration and cruise velocity given through the setters. Calculate
 * fills the public time and distance fields. When a positive cruise distance remains, it samples
 * the motion every TimeStepS seconds into three zones, one each for acceleration, cruise and
 * deceleration. SetDirection only flips the sign of the sampled positions; velocities stay
 * positive.
 */
using System;

namespace IxdaTra
{
    public class ProfileCalculationTrapezoidal : IProfileCalculation
    {
        double stroke_ = 0.0; // [units]
        public void SetStroke(double value) { stroke_ = value; }

        double accel_ = 0.0; // [units/s^2]
        public void SetAccel(double value) { accel_ = value; }

        double decel_ = 0.0; // [units/s^2]
        public void SetDecel(double value) { decel_ = value; }

        double constv_ = 0.0; // [units/s]
        public void SetConstV(double value) { constv_ = value; }

        /// <summary>
        /// This is the sampling step in seconds used by generateZones. It must be positive, or the
        /// sampling loop never advances.
        /// </summary>
        public double TimeStepS = 0.004; // hard-coded for now...

        public double TimeToAccel; // [s]
        public double TimeToDecel; // [s]
        public double AccelDistance; // [units]
        public double DecelDistance; // [units]
        public double TotalAccAndDecDistance; // [units]
        public double ConstVelocityDistance; // [units]
        public double TimeAtConstVelocity; // [s]

        /// <summary>
        /// The zones are null until the first successful Calculate, and each success replaces them.
        /// Their TransitionTimeSeconds is always 0.
        /// </summary>
        public Zone Zone1;
        public Zone Zone2;
        public Zone Zone3;

        private bool PositiveDir = true;

        public void SetDirection(bool value)
        {
            PositiveDir = value;
        }

        /// <summary>
        /// Example: stroke 100, accel 10, decel 10, velocity 10 gives 1 s to accelerate, 1 s to
        /// decelerate, 5 units for each ramp, 90 units of cruise and 9 s of cruise, so the motion
        /// lasts 11 s. With a stroke of 8, the cruise distance is -2, so the result is
        /// ERROR_PROFILE_INVALID. The public fields are still overwritten, but the old zones are
        /// kept.
        /// </summary>
        public ProfileCalculationResults Calculate()
        {
            try
            {
                // Division by zero on doubles gives Infinity or NaN instead of throwing, so the
                // catch does not reject a zero accel, decel or velocity; the infinite cruise time
                // of a zero velocity is rejected below.
                TimeToAccel = constv_ / accel_;
                TimeToDecel = constv_ / decel_;
                // a·t²/2 with t = v/a equals v²/(2a).
                AccelDistance = Convert.ToDouble(accel_) * Math.Pow(Convert.ToDouble(TimeToAccel), 2) / 2.0;
                DecelDistance = Convert.ToDouble(decel_) * Math.Pow(Convert.ToDouble(TimeToDecel), 2) / 2.0;
                TotalAccAndDecDistance = AccelDistance + DecelDistance;
                ConstVelocityDistance = stroke_ - AccelDistance - DecelDistance;
                TimeAtConstVelocity = ConstVelocityDistance / constv_;
                // A zero accel gives an infinite TimeToAccel, then a NaN distance and a NaN cruise
                // time. NaN is not infinite, so it passes this test and fails the > 0 test below
                // instead, returning ERROR_PROFILE_INVALID.
                if (double.IsInfinity(TimeAtConstVelocity)) return ProfileCalculationResults.ERROR_INPUT;
            }
            catch { return ProfileCalculationResults.ERROR_INPUT; }

            // The cruise distance must be strictly positive. A move that only just reaches the
            // velocity, with zero cruise, is rejected.
            if (ConstVelocityDistance > 0)
            {
                // valid profile input
                generateZones();
                return ProfileCalculationResults.SUCCESS;
            }
            else
            {
                // too short
                return ProfileCalculationResults.ERROR_PROFILE_INVALID;
            }
        }

        /// <summary>
        /// Steps a clock from 0 toward the end of the move and adds a sample to every zone whose
        /// time window holds the current time. Positions are measured from the start of the move,
        /// not from the start of each zone.
        /// </summary>
        private void generateZones()
        {
            // order is important! must do after accel, decel segments
            double accelEnd = TimeToAccel;
            // With the example above, the zones end at 1 s, 10 s and 11 s.
            double constvEnd = TimeToAccel + TimeAtConstVelocity;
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

            // This equals AccelDistance, negated for a negative direction, and is where the cruise
            // starts.
            double accelDistance_PosDir = 0.5 * accel_ * Math.Pow(TimeToAccel, 2);

            if (!PositiveDir)
            {
                accelDistance_PosDir *= -1;
            }

            // This is where the cruise ends and deceleration starts, for example 95, or -95 in the
            // negative direction.
            double decelDistance_PosDir;
            if (PositiveDir)
                decelDistance_PosDir = accelDistance_PosDir + ConstVelocityDistance;
            else
                decelDistance_PosDir = accelDistance_PosDir - ConstVelocityDistance;

            // Sampling stops strictly before decelEnd, so the last point falls short of the full
            // stroke by up to one step.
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

                    if (!PositiveDir)
                    {
                        p.Position *= -1;
                    }

                    Zone1.Points.Add(p); // add to zone

                    accelTime += timeDelta;
                }

                // MIDDLE
                if (accelEnd <= curTime && curTime <= constvEnd)
                {
                    // Both branches use accel·TimeToAccel as the velocity, which equals constv_
                    // when accel is not zero.
                    if (PositiveDir)
                    {
                        p = new ZonePoint()
                        {
                            StartTime = curTime,
                            Duration = timeDelta,
                            Velocity = accel_ * TimeToAccel,
                            Position = accelDistance_PosDir + constv_ * constTime
                        }; 
                    }
                    else
                    {
                        p = new ZonePoint()
                        {
                            StartTime = curTime,
                            Duration = timeDelta,
                            Velocity = accel_ * TimeToAccel,
                            Position = accelDistance_PosDir - constv_ * constTime
                        };
                    }


                    Zone2.Points.Add(p); // add to zone

                    constTime += timeDelta;
                }

                // END
                if (constvEnd <= curTime && curTime < decelEnd)
                {
                    // Example: stroke 100, accel and decel 10, velocity 10, with decelTime 0.5
                    // gives velocity 10 − 5 = 5 and position 95 + 5 − 1.25 = 98.75.
                    if (PositiveDir)
                    {
                        p = new ZonePoint()
                        {
                            StartTime = curTime,
                            Duration = timeDelta,
                            Velocity = accel_ * TimeToAccel - decel_ * decelTime,
                            Position = decelDistance_PosDir + constv_ * decelTime - 0.5 * decel_ * Math.Pow(decelTime, 2) // use old position up to this point
                        };
                    }
                    else
                    {
                        p = new ZonePoint()
                        {
                            StartTime = curTime,
                            Duration = timeDelta,
                            Velocity = accel_ * TimeToAccel - decel_ * decelTime,
                            Position = decelDistance_PosDir - constv_ * decelTime + 0.5 * decel_ * Math.Pow(decelTime, 2) // use old position up to this point
                        };
                    }

                    Zone3.Points.Add(p); // add to zone

                    decelTime += timeDelta;
                }

                curTime += timeDelta; // (s)
            }
        }
    }
}
