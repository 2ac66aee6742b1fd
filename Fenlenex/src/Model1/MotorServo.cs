/*
 * Plain data for a servo motor's electrical, mechanical and encoder constants, using the unit
 * measurement types for quantities. The only derived value is the encoder count per revolution,
 * computed from the line count.
 */
using Fenlenex.Units;

namespace Fenlenex.Model1
{
    public class MotorServo
    {
        public decimal Ke
        {
            get;
            set;
        }

        public decimal Kt
        {
            get;
            set;
        }

        public ResistanceMeasurement Resistance
        {
            get;
            set;
        }

        public InductanceMeasurement Inductance
        {
            get;
            set;
        }

        public InertiaMeasurement Inertia
        {
            get;
            set;
        }

        public AngularVelocityMeasurement MaxRPM
        {
            get;
            set;
        }

        public TorqueMeasurement ContinuousTorque
        {
            get;
            set;
        }

        public TorqueMeasurement PeakTorque
        {
            get;
            set;
        }

        public bool HasEncoder
        {
            get;
            set;
        }

        public decimal EncoderLinesPerRev
        {
            get;
            set;
        }

        public decimal EncoderCountsPerRev
        {
            get
            {
                // Four counts per encoder line, as in quadrature decoding. For example, 1000 lines
                // gives 4000 counts. The value is computed on each read and has no setter.
                return EncoderLinesPerRev * 4;
            }
        }
    }//class
}
