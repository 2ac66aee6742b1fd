/*
 * Connects the shared catalog editor to OtherServoMotorCatalog for MotorServo entries; the form
 * edits a MotorServo built from the one given, and lookups go through the catalog's _theCatalog.
 */
using Fenlenex.ACSModel.Servo;

namespace IxbeVik
{
    /// <summary>
    /// Defines or edits a third-party servo motor of the OtherServoMotorCatalog.
    /// </summary>
    public class OtherServoMotorEditor : OtherCatalogEditor
    {
        public OtherServoMotorEditor(MotorServo motor)
            : base("Other Servo Motor", new MotorServo(motor))
        {
        }

        protected override bool CatalogContains(string name) { return OtherServoMotorCatalog.Instance._theCatalog.ContainsKey(name); }
        protected override object CatalogGet(string name) { return OtherServoMotorCatalog.Instance.Get(name); }
        protected override void CatalogRemove(string name) { OtherServoMotorCatalog.Instance.RemoveMotor(name); }

        protected override void CatalogSave(string name, object item)
        {
            MotorServo motor = (MotorServo)item;
            // AddMotor takes no name, so the name typed in the form is first written into the
            // motor's MotorModel.
            motor.MotorModel.Value = name;
            OtherServoMotorCatalog.Instance.AddMotor(motor);
            OtherServoMotorCatalog.Instance.Serialize();
        }
    }
}
