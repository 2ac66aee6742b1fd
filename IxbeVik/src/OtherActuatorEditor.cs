/*
 * Connects the shared catalog editor to OtherActuatorCatalog. The form is handed an OtherActuator
 * built from the one given, or from a new one, and the overrides look entries up, fetch them and
 * remove them by name.
 */
using Fenlenex.ACSModel;

namespace IxbeVik
{
    /// <summary>
    /// Defines or edits a third-party actuator of the OtherActuatorCatalog.
    /// </summary>
    public class OtherActuatorEditor : OtherCatalogEditor
    {
        public OtherActuatorEditor()
            : this(new OtherActuator())
        {
        }

        public OtherActuatorEditor(OtherActuator actuator)
            : base("Other Actuator", new OtherActuator(actuator))
        {
        }

        protected override bool CatalogContains(string name) { return OtherActuatorCatalog.Instance._theCatalog.ContainsKey(name); }
        protected override object CatalogGet(string name) { return OtherActuatorCatalog.Instance.Get(name); }
        protected override void CatalogRemove(string name) { OtherActuatorCatalog.Instance.RemoveActuator(name); }

        protected override void CatalogSave(string name, object item)
        {
            OtherActuator actuator = (OtherActuator)item;
            // Saving passes the name typed in the form with the actuator's fields, then writes the
            // catalog out.
            OtherActuatorCatalog.Instance.AddActuator(name, actuator.Description, actuator.Stroke, actuator.RatioDistance, actuator.RatioRevolutions, actuator.IsRotary);
            OtherActuatorCatalog.Instance.Serialize();
        }
    }
}
