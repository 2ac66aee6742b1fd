/*
 * Holds one trapezoidal and one triangular profile calculator. Each is created with the holder and
 * can be swapped through its property.
 */
namespace IxdaTra
{
    public class ProfileCalc
    {
        private ProfileCalculationTrapezoidal _trapProf = new ProfileCalculationTrapezoidal();
        public ProfileCalculationTrapezoidal TrapProf
        {
            get { return _trapProf; }
            set { _trapProf = value; }
        }
        private ProfileCalculationTriangular _triProf = new ProfileCalculationTriangular();
        public ProfileCalculationTriangular TriProf
        {
            get { return _triProf; }
            set { _triProf = value; }
        }
    }
}
