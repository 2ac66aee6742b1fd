/*
 * Declares the set-then-calculate contract shared by both profile calculators and the result codes
 * that Calculate reports.
 */
namespace IxdaTra
{
    internal interface IProfileCalculation
    {
        void SetStroke(double value);
        void SetAccel(double value);
        void SetDecel(double value);
        void SetConstV(double value);
        ProfileCalculationResults Calculate();
    }

    public enum ProfileCalculationResults
    {
        SUCCESS = 0,
        ERROR_INPUT = 1,
        ERROR_PROFILE_INVALID = 2
    }
}
