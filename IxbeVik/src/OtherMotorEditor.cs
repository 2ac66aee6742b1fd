/*
 * Connects the shared catalog editor to OtherStepperMotorCatalog for MotorStepper entries; the
 * form edits a MotorStepper built from the one given.
 */
using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// Defines or edits a third-party stepper motor of the OtherStepperMotorCatalog.
    /// </summary>
    public class OtherMotorEditor : OtherCatalogEditor
    {
        public OtherMotorEditor(MotorStepper motor)
            : base("Other Stepper Motor", new MotorStepper(motor))
        {
        }

        protected override bool CatalogContains(string name) { return OtherStepperMotorCatalog.Instance.ContainsKey(name); }
        protected override object CatalogGet(string name) { return OtherStepperMotorCatalog.Instance.Get(name); }
        protected override void CatalogRemove(string name) { OtherStepperMotorCatalog.Instance.RemoveMotor(name); }

        protected override void CatalogSave(string name, object item)
        {
            MotorStepper motor = (MotorStepper)item;
            // AddMotor takes no name, so the name typed in the form is first written into the
            // motor's MotorModel.
            motor.MotorModel.Value = name;
            OtherStepperMotorCatalog.Instance.AddMotor(motor);
            OtherStepperMotorCatalog.Instance.Serialize();
        }
    }
}
