/*
 * Holds the sampled motion profile. A ZonePoint is one sample, with its start time, step length,
 * position and velocity. A Zone groups its samples together with a transition time. Both Zone
 * constructors create an empty point list, so Points is not null unless the setter replaces it.
 */
using System.Collections.Generic;

namespace IxdaTra
{
    public class ZonePoint
    {
        public double StartTime { get; set; }
        public double Duration { get; set; }
        public double Position { get; set; }
        public double Velocity { get; set; }

        public ZonePoint()
        {

        }

        public ZonePoint(double startTime, double duration, double position, double velocity)
        {
            StartTime = startTime;
            Duration = duration;
            Position = position;
            Velocity = velocity;
        }
    }

    public class Zone
    {
        /// <summary>
        /// The profile calculators always create zones with this set to 0.
        /// </summary>
        public double TransitionTimeSeconds { get; set; } // [s]
        public List<ZonePoint> Points { get; set; }

        public Zone()
        {
            Points = new List<ZonePoint>();
        }

        public Zone(double transitionTime)
        {
            Points = new List<ZonePoint>();
            TransitionTimeSeconds = transitionTime;
        }
    }
}
