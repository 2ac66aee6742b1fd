using System;
using System.Collections.Generic;
using Fenlenex.ACSModel.Servo;

namespace Fenlenex.ACSModel
{
    [Serializable]
    public class OtherMotorActuatorCatalogs
    {
        private OtherActuatorCatalog _actuatorCatalog = new OtherActuatorCatalog();
        private OtherStepperMotorCatalog _stepperMotorCatalog = new OtherStepperMotorCatalog();
        private OtherServoMotorCatalog _servoMotorCatalog = new OtherServoMotorCatalog();

        /// <summary>
        /// The ACS Actuator Catalogs
        /// </summary>
        public OtherActuatorCatalog ActuatorCatalog
        {
            get { return _actuatorCatalog; }
            set { _actuatorCatalog = value; }
        }

        /// <summary>
        /// The ACS Stepper Motor Catalog
        /// </summary>
        public OtherStepperMotorCatalog StepperMotorCatalog
        {
            get { return _stepperMotorCatalog; }
            set { _stepperMotorCatalog = value; }
        }

        /// <summary>
        /// The ACS Servo Motor Catalog
        /// </summary>
        public OtherServoMotorCatalog ServoMotorCatalog
        {
            get { return _servoMotorCatalog; }
            set { _servoMotorCatalog = value; }
        }

        /// <summary>
        /// Builds a list of actuators in the current catalog that are missing
        /// from the other catalog.
        /// </summary>
        /// <param name="destination">the other catalog to compare</param>
        /// <returns>a list of actuators that are not in the other catalog</returns>
        public List<OtherActuator> checkActuatorDifferences(OtherActuatorCatalog destination)
        {
            // Keys are compared only, not values; an entry under the same key but with different
            // contents is not reported.
            List<OtherActuator> removeThese = new List<OtherActuator>();

            // Returns an empty list when every key is present in destination; entries found only
            // in destination are never reported.
            foreach (KeyValuePair<string, OtherActuator> current in _actuatorCatalog._theCatalog)
            {
                if (!destination._theCatalog.ContainsKey(current.Key))
                {
                    removeThese.Add(current.Value);
                }

            }
            return removeThese;
        }

        /// <summary>
        /// Builds a list of stepper motors in the current catalog that are missing
        /// from the other catalog.
        /// </summary>
        /// <param name="destination">the other catalog to compare</param>
        /// <returns>a list of motors that are not in the other catalog</returns>
        public List<MotorStepper> checkStepperDifferences(OtherStepperMotorCatalog destination)
        {
            List<MotorStepper> removeThese = new List<MotorStepper>();

            // Same key-only comparison as for actuators, applied to the stepper catalog.
            foreach (KeyValuePair<string, MotorStepper> current in _stepperMotorCatalog._theCatalog)
            {
                if (!destination._theCatalog.ContainsKey(current.Key))
                {
                    removeThese.Add(current.Value);
                }

            }
            return removeThese;
        }

        /// <summary>
        /// Builds a list of servo motors in the current catalog that are missing
        /// from the other catalog.
        /// </summary>
        /// <param name="destination">the other catalog to compare</param>
        /// <returns>a list of motors that are not in the other catalog</returns>
        public List<MotorServo> checkServoDifferences(OtherServoMotorCatalog destination)
        {
            List<MotorServo> removeThese = new List<MotorServo>();

            // Same key-only comparison, applied to the servo catalog.
            foreach (KeyValuePair<string, MotorServo> current in _servoMotorCatalog._theCatalog)
            {
                if (!destination._theCatalog.ContainsKey(current.Key))
                {
                    removeThese.Add(current.Value);
                }

            }
            return removeThese;
        }
    }
}
